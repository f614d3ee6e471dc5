/*
 * Appends timestamped, level-tagged lines to one text file whose path comes from the LogFilePath
 * app setting. The static constructor runs once, before the first Log call. It resolves a relative
 * setting against the executing assembly's folder and creates that folder if it is missing. Both
 * Log overloads add one entry per call, and the exception overload writes the message and stack
 * trace as an ERROR entry.
 */
using System;
using System.IO;
using System.Configuration;
using System.Reflection;

namespace DORDANOR.Service
{
    public enum LogType
    {
        INFO,
        DEBUG,
        ERROR
    }

    public static class Logger
    {
        private readonly static string _logFilePath;

        static Logger()
        {
            _logFilePath = ConfigurationManager.AppSettings["LogFilePath"];

            if (!Path.IsPathRooted(_logFilePath))
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                _logFilePath = Path.Combine(path, _logFilePath);
            }

            if (!Directory.Exists(Path.GetDirectoryName(_logFilePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_logFilePath));
            }
        }

        public static void Log(LogType logType, string message)
        {
            // The file is opened, appended to and closed on every call, so no handle stays open
            // between entries.
            File.AppendAllText(_logFilePath,
                        string.Format("{0} {1} - {2}{3}",
                                                    DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss"),
                                                    logType.ToString(),
                                                    message,
                                                    Environment.NewLine));
        }

        public static void Log(Exception exception)
        {
            Log(LogType.ERROR, string.Format("{0}{1}{2}", exception.Message, Environment.NewLine, exception.StackTrace));
        }
    }
}
