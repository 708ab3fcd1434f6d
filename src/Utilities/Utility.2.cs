using System;
using System.Text;
using System.Security.Cryptography;

namespace TORRORIX.Base.Utilities
{
    /// <summary>
    /// 实用类
    /// </summary>
    public static class Utility
    {
        public static string FormatDateTimeString(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }
        public static string FormatDateTimeString(string dateTimeText)
        {
            // DateTime.Parse follows the current culture and throws FormatException on text it
            // cannot parse.
            return FormatDateTimeString(DateTime.Parse(dateTimeText));
        }

        /// <summary>
        /// 格式化日期显示（增加多个形式显示）
        /// </summary>
        /// <param name="dateTime">要格式化的日期</param>
        /// <param name="iStyle">要返回的格式标识</param>
        /// <returns>返回格式化后的日期字符串</returns>
        public static string FormatDateTimeString(DateTime dateTime, int iStyle)
        {
            // Styles outside 1 to 16 fall back to yyyy-MM-dd. Styles 3 and 4 give the same output.
            switch (iStyle)
            { 
                case 1:
                    return dateTime.ToShortDateString();
                case 2:
                    return dateTime.ToString("yyyy-MM-dd");
                case 3:
                    return dateTime.ToString("yyyy-M-d");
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
                    return dateTime.ToString(@"yyyy年M月d日");
                case 13:
                    return dateTime.ToString(@"yyyy年M月");
                case 14:
                    return dateTime.ToString(@"M月d日");
                case 15:
                    return GetWeek(dateTime.DayOfWeek);
                case 16:
                    // Uses DayOfWeek's number, so Sunday comes out as 零 and Saturday as 六.
                    return GetChineseNum((int)dateTime.DayOfWeek);

            }
            return dateTime.ToString("yyyy-MM-dd");
        }

        // 汉字表示的年月日
        private static string GetDate9(DateTime dateTime)
        {
            string sShortDate;
            // Each number is spelled digit by digit, not as a counted number. For example,
            // 2024-12-25 becomes 二零二四年一二月二五日.
            sShortDate = GetChineseNum(dateTime.Year) + "年" + GetChineseNum(dateTime.Month) + "月" + GetChineseNum(dateTime.Day) + "日";
            return sShortDate;
        }

        // 汉字表示的年月
        private static string GetDate10(DateTime dateTime)
        {
            string sShortDate2;
            sShortDate2 = GetChineseNum(dateTime.Year) + "年" + GetChineseNum(dateTime.Month) + "月";
            return sShortDate2;
        }

        // 汉字表示的月日
        private static string GetDate11(DateTime dateTime)
        {
            string sShortDate3;
            sShortDate3 = GetChineseNum(dateTime.Month) + "月" + GetChineseNum(dateTime.Day) + "日";
            return sShortDate3;
        }

        // 得到汉字星期的字符
        private static string GetWeek(DayOfWeek week)
        {
            string[] weeks = new string[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            // The array order matches DayOfWeek, where Sunday is 0.
            return weeks[(int)week];
        }

        // 得到汉字表示的数字字符
        private static string GetChineseNum(int num)
        {
            string[] num_temp = new string[10] { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

            string result = "";
            string num_str = num.ToString();

            // Each digit character maps by its offset from '0'. A negative number fails here,
            // because '-' gives a negative index.
            foreach (char c in num_str)
                result += num_temp[c - '0'];

            return result;

        }

        /// <summary>
        /// MD5 加密
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string strValue)
        {
            Byte[] buffer = System.Text.Encoding.UTF8.GetBytes(strValue);
            MD5CryptoServiceProvider md5pro = new MD5CryptoServiceProvider(); 
            Byte[] re = md5pro.ComputeHash(buffer);
            // The output is 16 hash bytes as uppercase hex pairs joined by hyphens, for example
            // "D4-1D-…", 47 characters in all.
            return BitConverter.ToString(re);
        }

        /// <summary>
        /// MD5 加密
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static string MD5Encrypt(Byte[] buffer)
        {       
            MD5CryptoServiceProvider md5pro = new MD5CryptoServiceProvider(); 
            Byte[] re = md5pro.ComputeHash(buffer);
            return BitConverter.ToString(re);
        }

        /// <summary>
        /// 将全角字符串转换成半角
        /// </summary>
        /// <param name="strSBC"></param>
        /// <returns></returns>
        public static string SBC2DBC(string strSBC)
        {
            // Full-width forms U+FF01 to U+FF5E move down by 0xFEE0 to ASCII. For example, U+FF21
            // (Ａ) becomes 0x41 (A).
            StringBuilder bufSBC = new StringBuilder(strSBC);
            for (int i = 0; i < bufSBC.Length; i++)
            {
                Byte[] byteChar = System.Text.Encoding.Unicode.GetBytes(new Char[] { bufSBC[i] }, 0, 1);
                if (byteChar.Length == 2)
                {
                    // In UTF-16LE, index 1 is the high byte. A high byte of 0xFF marks the
                    // full-width block.
                    if (byteChar[1] == 255)
                    {
                        // Adding 32 to the low byte and then clearing the high byte takes off
                        // 0xFEE0 in total. A low byte above 0xDF wraps around when 32 is added.
                        byteChar[0] = (byte)(byteChar[0] + 32);
                        byteChar[1] = 0;

                        bufSBC[i] = System.Text.Encoding.Unicode.GetChars(byteChar)[0];
                    }
                }
            }

            return bufSBC.ToString();
        }
    }
}
