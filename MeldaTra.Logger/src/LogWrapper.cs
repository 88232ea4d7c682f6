// log4net configures itself from the program's .config file when LogWrapper first asks for a logger.
[assembly: log4net.Config.XmlConfigurator]

namespace MeldaTra.Interfaces.Log
{
    using System;
    using System.IO;
    using log4net;

    /// <summary>
    /// The Log Wrapper. Please note that if there is no configuration file called [Service exe].config
    /// found, logs to the internal logger will not work. Calling LogWrapper.Logger.Debug() would have worked fine though.
    /// </summary>
    public class LogWrapper
    {
        /// <summary>
        /// Created lazily on the first read of Logger and then reused for the life of the process;
        /// there is no locking, so concurrent first reads may each call LogManager.GetLogger.
        /// </summary>
        private static ILog _logger;
        /// <summary>
        /// Null means the config check has not run yet; once set it never changes, so adding or
        /// removing the config file later has no effect.
        /// </summary>
        private static bool? _logEnabled;
        /// <summary>
        /// Gets the default logger.
        /// </summary>
        /// <value>The default Logger instance.</value>
        public static ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger("MeldaTra.Logger");
                }

                return _logger;
            }
        }

        /// <summary>
        /// Determines whether logging is enabled.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if logging is enabled; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsLogEnabled()
        {
            // For a service named Svc.exe this looks for Svc.exe.config in the application base
            // directory, giving a path like C:\App\Svc.exe.config when BaseDirectory ends with a
            // separator.
            string configFileName = string.Format("{0}.config", AppDomain.CurrentDomain.FriendlyName);
            string configFilePath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, configFileName);

            // The path is built on every call, but the file is checked only on the first call;
            // later calls just return the cached result.
            if (!_logEnabled.HasValue)
            {
                _logEnabled = File.Exists(configFilePath);
            }

            return (bool)_logEnabled;
        }

        /// <summary>
        /// Gets the logger.
        /// </summary>
        /// <param name="loggerName">Name of the logger.</param>
        /// <returns>A logger created based on the name given</returns>
        public static ILog GetLogger(string loggerName)
        {
            // Returns the logger directly, so messages sent through it skip the IsLogEnabled check
            // that the static helpers below apply.
            return LogManager.GetLogger(loggerName);
        }

        /// <summary>
        /// Log debug message to the default logger.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public static void Debug(string format, params object[] args)
        {
            // Every helper is silent when the config file is missing, even if log4net was
            // configured in some other way.
            if (IsLogEnabled())
            {
                Logger.DebugFormat(format, args);
            }
        }

        /// <summary>
        /// Log info message to the default logger.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public static void Info(string format, params object[] args)
        {
            if (IsLogEnabled())
            {
                Logger.InfoFormat(format, args);
            }
        }

        /// <summary>
        /// Log error message to the default logger.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public static void Error(string format, params object[] args)
        {
            if (IsLogEnabled())
            {
                Logger.ErrorFormat(format, args);
            }
        }

        /// <summary>
        /// Log fatal message to the default logger.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public static void Fatal(string format, params object[] args)
        {
            if (IsLogEnabled())
            {
                Logger.FatalFormat(format, args);
            }
        }

        /// <summary>
        /// Log warn message to the default logger.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public static void Warn(string format, params object[] args)
        {
            if (IsLogEnabled())
            {
                Logger.WarnFormat(format, args);
            }
        }
    }
}
