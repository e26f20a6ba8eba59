using System;

namespace WinPos.Log
{
    public enum LogType
    {
        FILE
    }

    /// <summary>
    /// The log service the D2H screens ask for by type; FILE is the log4net file log.
    /// </summary>
    public class LogService : FileLogService
    {
        public static readonly ILogService GetInstance = new LogService(LogType.FILE);

        public LogService(Type logClass) : base(logClass)
        {
        }

        public LogService(LogType logType) : base(typeof(LogService))
        {
        }

        public static ILogService CreateLogger(Type logClass)
        {
            return new LogService(logClass);
        }
    }
}
