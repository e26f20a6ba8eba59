/*
 * Declares the logging contract: five severity levels, each taking a message, an exception or
 * both, plus one formatted-info call and a call returning the log file's name.
 */
using System;

namespace WinPos.Log
{
    /// <summary>
    /// The logging service the program writes through (see <see cref="FileLogService" />).
    /// </summary>
    public interface ILogService
    {
        void Fatal(string errorMessage);
        void Fatal(string errorMessage, Exception exception);
        void Error(string errorMessage);
        /// <summary>
        /// Error is the only level with an exception-only overload; every other level needs a
        /// message text.
        /// </summary>
        void Error(Exception exception);
        void Error(string errorMessage, Exception exception);
        void Warn(string message);
        void Warn(string message, Exception exception);
        void Info(string message);
        void Info(string message, Exception exception);
        void Debug(string message);
        void Debug(string message, Exception exception);
        void InfoFormat(string message);
        string GetLogFileName();
    }
}
