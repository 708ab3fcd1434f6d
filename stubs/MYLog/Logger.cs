// Stand-in for the outside MYLog library: a logger that hands its writing on to log4net,
// with a file appender on the given file and, once AddLogWindow is called, a LogWindow too.
using System;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace MYLog
{
    public class Logger
    {
        private readonly Hierarchy repository;
        private readonly ILog log;

        public Logger(string file)
        {
            repository = (Hierarchy)LogManager.CreateRepository(Guid.NewGuid().ToString());
            FileAppender appender = new FileAppender();
            appender.File = file;
            appender.AppendToFile = true;
            appender.LockingModel = new FileAppender.MinimalLock();
            appender.Layout = NewLayout();
            appender.ActivateOptions();
            repository.Root.AddAppender(appender);
            repository.Root.Level = Level.All;
            repository.Configured = true;
            log = LogManager.GetLogger(repository.Name, "MYLog");
        }

        internal static PatternLayout NewLayout()
        {
            PatternLayout layout = new PatternLayout("%date [%thread] %-5level - %message%newline");
            layout.ActivateOptions();
            return layout;
        }

        public void AddLogWindow(LogWindow window)
        {
            repository.Root.AddAppender(new LogWindowAppender(window));
        }

        private static object Text(object message, object[] args)
        {
            return args == null || args.Length == 0 ? message : string.Format(Convert.ToString(message), args);
        }

        public void Debug(object message, params object[] args) { log.Debug(Text(message, args)); }
        public void Debug(object message, Exception ex) { log.Debug(message, ex); }
        public void DebugFormat(string format, params object[] args) { log.DebugFormat(format, args); }

        public void Info(object message, params object[] args) { log.Info(Text(message, args)); }
        public void Info(object message, Exception ex) { log.Info(message, ex); }
        public void InfoFormat(string format, params object[] args) { log.InfoFormat(format, args); }

        public void Warn(object message, params object[] args) { log.Warn(Text(message, args)); }
        public void Warn(object message, Exception ex) { log.Warn(message, ex); }
        public void WarnFormat(string format, params object[] args) { log.WarnFormat(format, args); }

        public void Error(object message, params object[] args) { log.Error(Text(message, args)); }
        public void Error(object message, Exception ex) { log.Error(message, ex); }
        public void ErrorFormat(string format, params object[] args) { log.ErrorFormat(format, args); }

        public void Fatal(object message, params object[] args) { log.Fatal(Text(message, args)); }
        public void Fatal(object message, Exception ex) { log.Fatal(message, ex); }
        public void FatalFormat(string format, params object[] args) { log.FatalFormat(format, args); }

        private class LogWindowAppender : AppenderSkeleton
        {
            private readonly LogWindow window;

            public LogWindowAppender(LogWindow window)
            {
                this.window = window;
                Layout = NewLayout();
            }

            protected override void Append(LoggingEvent loggingEvent)
            {
                string exception = loggingEvent.GetExceptionString();
                window.AddMessage(RenderLoggingEvent(loggingEvent).TrimEnd() + (string.IsNullOrEmpty(exception) ? "" : " " + exception.TrimEnd()));
            }
        }
    }
}
