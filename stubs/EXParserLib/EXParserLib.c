/* Replacement for the outside native EXParserLib.dll: evaluates an arithmetic expression
 * (decimal numbers, + - * /, unary minus, parentheses, spaces). Evaluate returns its value,
 * NaN for a malformed expression; EvaluateS returns the value as text in its shortest form,
 * an empty string for a malformed one, in memory from malloc that the caller frees. */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { const char *p; int error; } Parser;

static double parse_sum(Parser *ps);

static void skip_spaces(Parser *ps)
{
    while (*ps->p == ' ' || *ps->p == '\t') ps->p++;
}

static double parse_factor(Parser *ps)
{
    double value;
    char number[64], *end;
    int length, points;
    skip_spaces(ps);
    if (*ps->p == '-') { ps->p++; return -parse_factor(ps); }
    if (*ps->p == '+') { ps->p++; return parse_factor(ps); }
    if (*ps->p == '(') {
        ps->p++;
        value = parse_sum(ps);
        skip_spaces(ps);
        if (*ps->p != ')') { ps->error = 1; return NAN; }
        ps->p++;
        return value;
    }
    /* Only plain decimal digits with at most one point are taken, not strtod's other forms. */
    for (length = 0, points = 0; (ps->p[length] >= '0' && ps->p[length] <= '9') || ps->p[length] == '.'; length++) {
        if (ps->p[length] == '.') points++;
    }
    if (length == 0 || length >= (int)sizeof(number) || points > 1) { ps->error = 1; return NAN; }
    memcpy(number, ps->p, length);
    number[length] = '\0';
    value = strtod(number, &end);
    if (*end != '\0') { ps->error = 1; return NAN; }
    ps->p += length;
    return value;
}

static double parse_product(Parser *ps)
{
    double value = parse_factor(ps);
    for (;;) {
        skip_spaces(ps);
        if (*ps->p == '*') { ps->p++; value *= parse_factor(ps); }
        else if (*ps->p == '/') { ps->p++; value /= parse_factor(ps); }
        else return value;
    }
}

static double parse_sum(Parser *ps)
{
    double value = parse_product(ps);
    for (;;) {
        skip_spaces(ps);
        if (*ps->p == '+') { ps->p++; value += parse_product(ps); }
        else if (*ps->p == '-') { ps->p++; value -= parse_product(ps); }
        else return value;
    }
}

double Evaluate(const char *expression)
{
    Parser ps;
    double value;
    if (expression == NULL) return NAN;
    ps.p = expression;
    ps.error = 0;
    value = parse_sum(&ps);
    skip_spaces(&ps);
    if (ps.error || *ps.p != '\0') return NAN;
    return value;
}

char *EvaluateS(const char *expression)
{
    double value = Evaluate(expression);
    char *text = malloc(32);
    int precision;
    if (text == NULL) return NULL;
    text[0] = '\0';
    if (isnan(value)) return text;
    for (precision = 1; precision <= 17; precision++) {
        snprintf(text, 32, "%.*g", precision, value);
        if (strtod(text, NULL) == value) break;
    }
    return text;
}
