/* Stand-in for the two Windows user32 calls that the program makes (GetKeyState,
 * LoadCursorFromFile), which Mono lacks: no key is ever on, and no cursor file is loaded,
 * so CursorService keeps the cursor it has. */
#include <stddef.h>

int GetKeyState(int nVirtKey)
{
    (void)nVirtKey;
    return 0;
}

void *LoadCursorFromFile(const char *fileName)
{
    (void)fileName;
    return NULL;
}
