/*
 * Shows error message boxes titled with the application name; the exception overload puts the
 * exception's message on a new line after the given text.
 */
using System;
using System.Windows.Forms;
using TORRORIX.Base.Config;

namespace TORRORIX.Base.MsgBox
{
    /// <summary>
    /// 消息框
    /// </summary>
    public static class MessageBoxService
    {
        public static void Error(string message)
        {
            MessageBox.Show(message, ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Error(Exception ex, string message)
        {
            Error(message + Environment.NewLine + ex.Message);
        }
    }
}
