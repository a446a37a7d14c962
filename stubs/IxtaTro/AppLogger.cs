// Stand-in for the maker's utility library (not served by any registry): the application log.
// Only the members the code calls: AppLogger.Instance.Log.Info/Error/Debug/Fatal(string).
// Each call appends one timestamped line to app.log beside the running program.
using System;
using System.IO;
using System.Threading;

namespace IxtaTro.Utils.Log
{
    public class AppLogger
    {
        private static readonly AppLogger instance = new AppLogger();

        public static AppLogger Instance
        {
            get { return instance; }
        }

        private readonly Logger log = new Logger(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "app.log"));

        public Logger Log
        {
            get { return log; }
        }
    }

    public class Logger
    {
        private readonly string path;
        private readonly object fileLock = new object();

        public Logger(string path)
        {
            this.path = path;
        }

        public void Debug(string message) { Write("DEBUG", message); }

        public void Info(string message) { Write("INFO", message); }

        public void Error(string message) { Write("ERROR", message); }

        public void Fatal(string message) { Write("FATAL", message); }

        private void Write(string level, string message)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff") + " [" + Thread.CurrentThread.ManagedThreadId + "] "
                + level + " " + message + Environment.NewLine;
            try
            {
                lock (fileLock)
                {
                    File.AppendAllText(path, line);
                }
            }
            catch (IOException)
            {
                // Callers log from their catch blocks: a log that cannot be written must not throw into them.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
