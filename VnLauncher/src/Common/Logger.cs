using System;
using System.IO;

namespace VnLauncher.Common
{
    /// <summary>
    /// Appends time-stamped lines to one log file; the syncer's thread logs too, hence the lock.
    /// </summary>
    public static class Logger
    {
        private static readonly object _lock = new();
        private static string _logFilePath;

        public static void Configure(string name, string directory)
        {
            Directory.CreateDirectory(directory);
            _logFilePath = Path.Combine(directory, name + ".log");
        }

        public static void Info(string message)
        {
            lock (_lock)
            {
                File.AppendAllText(_logFilePath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {message}{Environment.NewLine}");
            }
        }
    }
}
