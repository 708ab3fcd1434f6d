/*
 * Switches MainForm.Instance's cursor to a busy cursor and back. Busy writes the Resources.Busy
 * bytes to a new temp file, loads it with the user32 LoadCursorFromFile call, and records the path
 * in cursorFile. Default restores the standard cursor and deletes the file at the path stored by
 * the latest Busy call.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using TORRORIX.Base.Properties;

namespace TORRORIX.Base.Cursor
{
	public static class CursorService
    {
        private static string cursorFile = null;
        [DllImport("user32.dll")]
        public static extern IntPtr LoadCursorFromFile(string s);

        // 设置为忙的黑白码
        public static void Busy()
        {
            cursorFile = Path.GetTempFileName();

            StreamWriter writer = new StreamWriter(cursorFile);
            writer.BaseStream.Write(Resources.Busy, 0, Resources.Busy.Length);
            writer.Close();

            IntPtr curHandle = LoadCursorFromFile(cursorFile);
            // A zero handle means loading failed, and the current cursor is kept.
            if (curHandle != IntPtr.Zero)
            {
                MainForm.Instance.Cursor = new System.Windows.Forms.Cursor(curHandle);
            }
        }
        // 重设正常鼠标
        public static void Default()
        {
            MainForm.Instance.Cursor = Cursors.Default;
            // File.Exists returns false for null, so calling Default before any Busy only resets
            // the cursor.
            if (File.Exists(cursorFile)) File.Delete(cursorFile);
        }
	}
}
