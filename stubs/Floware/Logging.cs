// Working replacement of the maker's Floware.Logging (not served), on log4net.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace Floware.Logging
{
    public class Logger
    {
        readonly ILog log;

        Logger(ILog log) { this.log = log; }

        /// <summary>
        /// The logger of the class that asks for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Logger GetLogger() => new Logger(LogManager.GetLogger(new StackFrame(1).GetMethod().DeclaringType));

        public void I(object message) => log.Info(message);
        public void I(string format, params object[] args) => log.Info(Text(format, args));
        public void W(object message) => log.Warn(message);
        public void W(string format, params object[] args) => log.Warn(Text(format, args));
        public void E(object message) => log.Error(message);
        public void E(string format, params object[] args) => log.Error(Text(format, args));
        public void E(Exception e) => log.Error(e.Message, e);

        static string Text(string format, object[] args) => args.Length == 0 ? format : string.Format(format, args);
    }

    public static class LogUtils
    {
        static Hierarchy Root => (Hierarchy)LogManager.GetRepository(typeof(LogUtils).Assembly);

        public static void Configure()
        {
            Root.Root.Level = Level.All;
            Root.Configured = true;
        }

        public static IAppender CreateConsoleAppender() => new ConsoleAppender { Layout = new PatternLayout("%d{MM-dd HH:mm:ss.fff} %-5p %m%n") };

        public static void AddAppender(IAppender appender)
        {
            (appender as IOptionHandler)?.ActivateOptions();
            Root.Root.AddAppender(appender);
        }
    }

    public class FileAppender : log4net.Appender.FileAppender
    {
        /// <summary>
        /// A Windows path such as LOG\CatServer.log is taken with this system's separator.
        /// </summary>
        public override string File
        {
            get { return base.File; }
            set { base.File = value.Replace('\\', Path.DirectorySeparatorChar); }
        }

        public string Pattern { set { Layout = new PatternLayout(value); } }
    }
}
