/*
 * Logging contract with five severity levels, Fatal, Error, Warn, Info and Debug. Each level takes
 * a message, or an exception plus a message; only Fatal also takes an exception by itself.
 * FileLogService implements it for ApiParsing.
 */
using System;

namespace DropoffOnCounter.Log
{
    public interface ILogService
    {
        void Fatal(string message);

        void Fatal(Exception exception);

        void Fatal(Exception exception, string message);

        void Error(string message);

        void Error(Exception exception, string message);

        void Warn(string message);

        void Warn(Exception exception, string message);

        void Info(string message);

        void Info(Exception exception, string message);

        void Debug(string message);

        void Debug(Exception exception, string message);
    }
}
