/*
 * Holds the log server port, the base and rolling log file sizes in megabytes and the performance
 * log interval in minutes, each starting from a Default constant in the constructor; Clone returns
 * an independent copy.
 */
using System;

namespace Management
{
    public class Logging: ICloneable
    {
        public const int DefaultLogServerPort = 7000;
        /// <summary>
        /// The sizes and the interval are uint, so negative values cannot be stored; the default of
        /// 360 minutes is six hours.
        /// </summary>
        public const uint DefaultBaseLogFileSizeMB = 64;
        public const uint DefaultRollingLogFileSizeMB = 64;
        public const uint DefaultPerformanceLogIntervalMinutes = 360;

        public int LogServerPort { get; set; }
        public uint BaseLogFileSizeMB { get; set; }
        public uint RollingLogFileSizeMB { get; set; }
        public uint PerformanceLogIntervalMinutes { get; set; }
        //==========================================================================================================

        #region ctor

        public Logging()
        {
            LogServerPort = Logging.DefaultLogServerPort;
            BaseLogFileSizeMB = Logging.DefaultBaseLogFileSizeMB;
            RollingLogFileSizeMB = Logging.DefaultRollingLogFileSizeMB;
            PerformanceLogIntervalMinutes = Logging.DefaultPerformanceLogIntervalMinutes;
        }

        #endregion /ctor

        #region methods
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion /methods
    }
}
