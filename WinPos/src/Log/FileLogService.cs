using log4net;
using WinPos.Extensions;
using System;
using LogAppFileAppender = log4net.Appender.FileAppender;
using LogAppRollingFileAppender = log4net.Appender.RollingFileAppender;

namespace WinPos.Log
{
    /// <summary>
    /// Implements the <see cref="ILogService" /> interface.
    /// Imports the log4net logger.
    /// </summary>
    public class FileLogService : ILogService
    {
        /// <summary>
        /// The logger
        /// </summary>
        private readonly ILog _logger;

        /// <summary>
        /// Initializes the FileLogService class.
        /// </summary>
        static FileLogService()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileLogService" /> class.
        /// </summary>
        /// <param name="logClass">The logClass instance</param>
        public FileLogService(Type logClass)
        {
            // The logger is named after the given type, which decides which configured loggers and
            // levels apply.
            _logger = LogManager.GetLogger(logClass);
        }

        /// <summary>
        /// Loggings the specified fatal error.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        public void Fatal(string errorMessage)
        {
            // Masking runs before log4net sees the text, so appenders only receive the masked
            // form.
            _logger.Fatal(errorMessage.Masking());
        }

        /// <summary>
        /// Loggings the specified fatal error with exception.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        /// <param name="exception">The exception.</param>
        public void Fatal(string errorMessage, Exception exception)
        {
            _logger.Fatal(errorMessage.Masking(), exception);
        }

        /// <summary>
        /// Looging the specified error.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        public void Error(string errorMessage)
        {
            _logger.Error(errorMessage.Masking());
        }

        /// <summary>
        /// Looging the specified error exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public void Error(Exception exception)
        {
            // No message is passed, so nothing is masked here; in every overload only the message
            // string goes through Masking and the exception text is logged as given.
            _logger.Error(null, exception);
        }

        /// <summary>
        /// Looging the specified error with exception.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        /// <param name="exception">The exception.</param>
        public void Error(string errorMessage, Exception exception)
        {
            _logger.Error(errorMessage.Masking(), exception);
        }

        /// <summary>
        /// Loggings the specified warn.
        /// </summary>
        /// <param name="message">The message.</param>
        public void Warn(string message)
        {
            _logger.Warn(message.Masking());
        }

        /// <summary>
        /// Loggings the specified warn with exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        public void Warn(string message, Exception exception)
        {
            _logger.Warn(message.Masking(), exception);
        }

        /// <summary>
        /// Loggings the specified information.
        /// </summary>
        /// <param name="message">The message.</param>
        public void Info(string message)
        {
            _logger.Info(message.Masking());
        }

        /// <summary>
        /// Loggings the specified information with exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        public void Info(string message, Exception exception)
        {
            _logger.Info(message.Masking(), exception);
        }

        /// <summary>
        /// Loggings the specified debug message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void Debug(string message)
        {
            _logger.Debug(message.Masking());
        }

        /// <summary>
        /// Loggings the specified debug message with exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        public void Debug(string message, Exception exception)
        {
            _logger.Debug(message.Masking(), exception);
        }

        /// <summary>
        /// Loggings the specified information.
        /// </summary>
        /// <param name="message">The message.</param>
        public void InfoFormat(string message)
        {
            // The masked text is used as the format string with no arguments, so any braces left
            // in it are read as format syntax.
            _logger.InfoFormat(message.Masking(), new object[]{});
        }

        public string GetLogFileName()
        {
            // Stays null when no file appender is configured, and callers get null back.
            string filename = null;
            // This lists every appender in the repository, not only those attached to this logger,
            // so the path may belong to an appender this logger never writes to.
            log4net.Appender.IAppender[] appenders = _logger.Logger.Repository.GetAppenders();
            foreach (log4net.Appender.IAppender appender in appenders)
            {
                Type type = appender.GetType();
                // The type test is an exact match, so an appender derived from FileAppender other
                // than RollingFileAppender is skipped, and the first match in repository order
                // wins.
                if (type.Equals(typeof(LogAppFileAppender)) || type.Equals(typeof(LogAppRollingFileAppender)))
                {
                    // The cast holds for both matched types because RollingFileAppender derives
                    // from FileAppender.
                    filename = ((LogAppFileAppender)appender).File;
                    break;
                }
            }
            return filename;
        }
    }          
}
