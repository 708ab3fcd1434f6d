/*
 * Stores the command-line arguments, then runs the message loop on the single main window until
 * that window closes.
 */
using System;
using System.Windows.Forms;
using TORRORIX.Base;
using TORRORIX.Base.Utilities;

namespace Informant.TJ.Full
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            CommandLineArgs.SetCommandLineArgs(args);
            Application.Run(MainForm.Instance);
        }
    }
}
