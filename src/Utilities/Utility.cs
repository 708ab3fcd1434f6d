/*
 * Static text helpers: date formatting in numbered styles, including Chinese-numeral and weekday
 * forms, MD5 hashing to hyphenated hex, and conversion of full-width ASCII forms to half-width.
 * The numbered-style formatter relies on private helpers that spell numbers digit by digit in
 * Chinese numerals.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace TORRORIX.Base.Utilities
{
    public static class Utility
    {
        #region 时间格式化

        #region 不带格式化参数

        /// <summary>
        /// 格式化时间
        /// </summary>
        /// <param name="dateTime">时间</param>
        /// <returns>返回格式:yyyy-MM-dd HH:mm:ss</returns>
        public static string FormatDateTimeString(DateTime dateTime)
        {
            // Uses a 24-hour clock and zero-padded fields.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 格式化时间
        /// </summary>
        /// <param name="dateTimeText">如:2006-09-08 16:23:47</param>
        /// <returns>返回格式:yyyy-MM-dd HH:mm:ss</returns>
        public static string FormatDateTimeString(string dateTimeText)
        {
            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // read.
            return FormatDateTimeString(DateTime.Parse(dateTimeText));
        }
        #endregion

        #region 带格式化参数

        /// <summary>
        /// 语句自动提取指定时间串的时间
        /// </summary>
        /// <param name="dateTime">时间</param>
        /// <param name="iStyle">参数</param>
        /// <returns>格式化后的时程</returns>
        public static string FormatDateTimeString(DateTime dateTime, int iStyle)
        {
            // Styles 3 and 4 give the same output, and any number outside 1 to 16 falls back to
            // style 2's yyyy-MM-dd. Style 1 follows the current culture's short date pattern,
            // while the other styles use fixed patterns.
            switch (iStyle)
            {
                case 1:
                    return dateTime.ToShortDateString();
                case 2:
                    return dateTime.ToString("yyyy-MM-dd");
                case 3:
                case 4:
                    return dateTime.ToString("yyyy-M-d");
                case 5:
                    return dateTime.ToString("yy-M-d");
                case 6:
                    return dateTime.ToString("M-d-yy");
                case 7:
                    return dateTime.ToString("MM-dd-yy");
                case 8:
                    return dateTime.ToString("M-d");
                case 9:
                    return GetDate9(dateTime);
                case 10:
                    return GetDate10(dateTime);
                case 11:
                    return GetDate11(dateTime);
                case 12:
                    return dateTime.ToString("yyyy年M月d日");
                case 13:
                    return dateTime.ToString("yyyy年M月");
                case 14:
                    return dateTime.ToString("M月d日");
                case 15:
                    // Style 15 names the weekday. Style 16 gives one Chinese digit for it, with
                    // Sunday as 零 because DayOfWeek counts Sunday as 0.
                    return GetWeek(dateTime.DayOfWeek);
                case 16:
                    return GetChineseNum((int)dateTime.DayOfWeek);
                default:
                    return dateTime.ToString("yyyy-MM-dd");
            }
        }

        private static string GetDate9(DateTime dateTime)
        {
            return GetChineseNum(dateTime.Year) + "年" + GetChineseNum(dateTime.Month) + "月" + GetChineseNum(dateTime.Day) + "日";
        }

        private static string GetDate10(DateTime dateTime)
        {
            return GetChineseNum(dateTime.Year) + "年" + GetChineseNum(dateTime.Month) + "月";
        }

        private static string GetDate11(DateTime dateTime)
        {
            return GetChineseNum(dateTime.Month) + "月" + GetChineseNum(dateTime.Day) + "日";
        }

        private static string GetWeek(DayOfWeek week)
        {
            string[] weekStr = new string[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            // DayOfWeek values run from 0 for Sunday to 6 for Saturday, matching the array order.
            return weekStr[(int)week];
        }

        private static string GetChineseNum(int num)
        {
            string[] chineseStr = new string[] { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

            string retStr = "";

            // Each decimal digit maps to its own numeral with no place words, so 12 becomes 一二 and
            // 5 becomes 五.
            foreach (char chr in num.ToString())
            {
                retStr += chineseStr[Convert.ToInt32(chr.ToString())];
            }

            return retStr;
        }

        #endregion

        #endregion

        #region MD5 散列运算

        /// <summary>
        /// MD5 散列运算
        /// </summary>
        /// <param name="strValue">要计算MD5的字符串</param>
        public static string MD5Encrypt(string strValue)
        {
            // The text is hashed as UTF-8 bytes. The 16-byte digest is returned as uppercase hex
            // pairs joined by hyphens, 47 characters in all.
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(strValue);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] targetData = md5.ComputeHash(buffer);
            return BitConverter.ToString(targetData);
        }

        /// <summary>
        /// MD5 散列运算
        /// </summary>
        /// <param name="buffer">要计算MD5的字节集合</param>
        public static string MD5Encrypt(byte[] buffer)
        {
            // Gives the same output format as the string overload, hashing the bytes as given.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] targetData = md5.ComputeHash(buffer);
            return BitConverter.ToString(targetData);
        }
        #endregion

        #region 半角全角转换

        /// <summary>
        /// 全角转半角
        /// </summary>
        /// <param name="strSBC">全角</param>
        /// <returns>半角</returns>
        public static string SBC2DBC(string strSBC)
        {
            StringBuilder sb = new StringBuilder(strSBC);
            for (int i = 0; i < sb.Length; i++)
            {
                // Encoding.Unicode is little-endian UTF-16, so b[0] holds the low byte and b[1]
                // the high byte of the character.
                byte[] b = System.Text.Encoding.Unicode.GetBytes(new char[] { sb[i] }, 0, 1);
                if (b.Length == 2)
                {
                    // A high byte of 0xFF with a low byte from 0x01 to 0x5E marks the full-width
                    // forms of ASCII, U+FF01 to U+FF5E. Adding 32 to the low byte and
                    // clearing the high byte shifts the character by 0xFEE0, e.g. U+FF21 Ａ becomes
                    // U+0041 A. All other characters are left unchanged.
                    if (b[1] == 255 && b[0] >= 0x01 && b[0] <= 0x5E)
                    {
                        b[0] = (byte)(b[0] + 32);
                        b[1] = 0;
                        // The StringBuilder is edited in place, so the string keeps its length and
                        // every character keeps its position.
                        sb[i] = System.Text.Encoding.Unicode.GetChars(b)[0];
                    }
                }
            }
            return sb.ToString();
        }

        #endregion
    }
}
