/*
 * Implements ILogService on top of an NLog logger named after the full name of the type given to
 * the constructor, so every entry is attributed to that class. Each overload that takes a message
 * runs it through the Masking extension before passing it to NLog at the matching level. The Fatal
 * overload that takes only an exception forwards it unchanged.
 */
using DropoffOnCounter.Extension;
using System;
using NLog;

namespace DropoffOnCounter.Log
{
    public class FileLogService : ILogService
    {
        private readonly Logger _logger;

        static FileLogService()
        {

        }

        /// <summary>
        /// logClass must not be null, since FullName is read from it. Two instances built for the
        /// same type use the same NLog logger name and so follow the same configured rules.
        /// </summary>
        public FileLogService(Type logClass)
        {
            _logger = LogManager.GetLogger(logClass.FullName);
        }

        public void Fatal(string errorMessage)
        {
            _logger.Fatal(errorMessage.Masking());
        }

        /// <summary>
        /// This is the only overload with no message, so nothing it logs goes through Masking.
        /// </summary>
        public void Fatal(Exception exception)
        {
            _logger.Fatal(exception);
        }

        public void Fatal(Exception exception, string errorMessage)
        {
            _logger.Fatal(exception, errorMessage.Masking());
        }

        public void Error(string errorMessage)
        {
            _logger.Error(errorMessage.Masking());
        }

        public void Error(Exception exception, string errorMessage)
        {
            _logger.Error(exception, errorMessage.Masking());
        }

        public void Warn(string message)
        {
            _logger.Warn(message.Masking());
        }

        public void Warn(Exception exception, string message)
        {
            _logger.Warn(exception, message.Masking());
        }

        public void Info(string message)
        {
            _logger.Info(message.Masking());
        }

        public void Info(Exception exception, string message)
        {
            _logger.Info(exception, message.Masking());
        }

        public void Debug(string message)
        {
            _logger.Debug(message.Masking());
        }

        public void Debug(Exception exception, string message)
        {
            _logger.Debug(exception, message.Masking());
        }
    }
}
