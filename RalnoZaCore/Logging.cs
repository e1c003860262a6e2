using System;
using System.IO;

namespace RalnoZa
{
    /// <summary>
    /// Appends timestamped lines to log files under LogRoot. A Write with a type and a name goes
    /// to LogRoot\&lt;type&gt;\&lt;name&gt;\&lt;category&gt;.log; without them to
    /// LogRoot\&lt;category&gt;.log (so an unhandled exception lands in Exception.log).
    /// </summary>
    public static class Logging
    {
        public enum Level { DEBUG, INFO, WARNING, ERROR }

        static readonly object s_lock = new object();

        /// <summary>
        /// Folder of the log files; the framework sets it when it starts. Until then the logs go
        /// to the temporary folder.
        /// </summary>
        public static string LogRoot { get; set; }

        public static void Write(string type, string name, string category, string text)
        {
            string folder = LogRoot ?? Path.GetTempPath();
            if (!string.IsNullOrEmpty(type))
                folder = Path.Combine(folder, type);
            if (!string.IsNullOrEmpty(name))
                folder = Path.Combine(folder, name);
            string file = Path.Combine(folder, (string.IsNullOrEmpty(category) ? "General" : category) + ".log");
            lock (s_lock)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
            }
        }

        public static void Debug(Level level, string category, string text)
        {
            Write(null, null, "Debug", level + ": " + category + ": " + text);
        }
    }
}
