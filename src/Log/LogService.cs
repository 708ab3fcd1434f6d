/*
 * A static facade over a single Logger created for FilePath.LogFile. Each level (Debug, Info,
 * Warn, Error, Fatal) has three forms: message plus args, message plus exception, and format
 * string plus args. Each form passes its arguments unchanged to the Logger method of the same
 * name. The static constructor creates the logger before any member is first used. The forwarding
 * methods read the log field directly, and only the Log property re-creates it when it is null.
 */
using System;
using TORRORIX.Base.Utilities;
using MYLog;
using System.Windows.Forms;
namespace TORRORIX.Base.Log
{
	/// <summary>
	/// LogService
	/// </summary>
	public static class LogService
	{
        private static Logger log;
        public static Logger Log
        {            
                get
                {
                    // The static constructor has already assigned log, so this branch runs only if
                    // the field is null when the property is read.
                    if (log == null)
                    {
                        log = new Logger(FilePath.LogFile);
                    }
                    return log;
                }
           
        }
        /// <summary>
        /// Runs once, before the first access to any member. If the Logger constructor throws,
        /// later uses of LogService fail with TypeInitializationException.
        /// </summary>
        static LogService()
        {
            log = new Logger(FilePath.LogFile);
        }
        public static void AddLogWindow(LogWindow window)
        {
            // Windows registered here are attached to the same shared logger that every level
            // method writes through.
            log.AddLogWindow(window);
        }
        #region Debug
        /// <summary>
        /// A call whose second argument is an Exception binds to the (object, Exception) overload
        /// below, not to this params form.
        /// </summary>
        public static void Debug(object message, params object[] args)
        {
            log.Debug(message, args);
        }
        public static void Debug(object message, Exception ex)
        {
            log.Debug(message, ex);
        }
        /// <summary>
        /// The format string and args go to Logger.DebugFormat unchanged; the same pattern repeats
        /// for InfoFormat, WarnFormat, ErrorFormat and FatalFormat.
        /// </summary>
        public static void DebugFormat(string format, params object[] args)
        {
            log.DebugFormat(format, args);
        }
        #endregion

        #region Info
        public static void Info(object message, params object[] args)
        {
            log.Info(message, args);
        }
        public static void Info(object message, Exception ex)
        {
            log.Info(message, ex);
        }
        public static void InfoFormat(string format, params object[] args)
        {
            log.InfoFormat(format, args);
        }
        #endregion

        #region Warn
        public static void Warn(object message, params object[] args)
        {
            log.Warn(message, args);
        }
        public static void Warn(object message, Exception ex)
        {
            log.Warn(message, ex);
        }
        public static void WarnFormat(string format, params object[] args)
        {
            log.WarnFormat(format, args);
        }
        #endregion

        #region Error
        public static void Error(object message, params object[] args)
        {
            log.Error(message, args);
        }
        public static void Error(object message, Exception ex)
        {
            log.Error(message, ex);
        }
        public static void ErrorFormat(string format, params object[] args)
        {
            log.ErrorFormat(format, args);
        }
        #endregion

        #region Fatal
        public static void Fatal(object message, params object[] args)
        {
            log.Fatal(message, args);
        }
        public static void Fatal(object message, Exception ex)
        {
            log.Fatal(message, ex);
        }
        public static void FatalFormat(string format, params object[] args)
        {
            log.FatalFormat(format, args);
        }
        #endregion
    }
}
