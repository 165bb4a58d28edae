using System;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Parameter für das Monitoring der Systemressourcen
    /// </summary>
    [Serializable]
    public class SystemMonitoring : ICloneable
    {
        /// <summary>
        /// All thresholds are uint and the setters store any value unchecked. Percentages above 100
        /// are accepted and negative values cannot occur. Nothing in this class makes a warning
        /// value stay below its error value.
        /// </summary>
        private uint cPULoadPercentPCWarning;

        /// <summary>
        /// Gesamt CPU Auslastung des Rechners in % bei der der Warnalarm ausgelöst wird
        /// </summary>
        public uint CPULoadPercentPCWarning
        {
            get { return cPULoadPercentPCWarning; }
            set { cPULoadPercentPCWarning = value; }
        }
        private uint physicalMemoryLoadPercentPCWarning;

        /// <summary>
        /// Physikalische Speicherauslastung in % bei der der Warnalarm ausgelöst wird
        /// </summary>
        public uint PhysicalMemoryLoadPercentPCWarning
        {
            get { return physicalMemoryLoadPercentPCWarning; }
            set { physicalMemoryLoadPercentPCWarning = value; }
        }
        private uint harddiscUsedPercentPCWarning;

        /// <summary>
        /// Speicherplatz im Datastore in % bei der der Warnalarm ausgelöst wird
        /// </summary>
        public uint HarddiscUsedPercentPCWarning
        {
            get { return harddiscUsedPercentPCWarning; }
            set { harddiscUsedPercentPCWarning = value; }
        }
        /// <summary>
        /// The reference is 10 Mbit/s of incoming data, so one percent equals 0.1 Mbit/s.
        /// </summary>
        private uint networkAdapterLoadWarning;

        /// <summary>
        /// Netzwerkauslastung in % vom 10MBit/s im zufließenden Datenstrom bei der der Warnalarm ausgelöst wird
        /// </summary>
        public uint NetworkAdapterLoadWarning
        {
            get { return networkAdapterLoadWarning; }
            set { networkAdapterLoadWarning = value; }
        }
        private uint cPULoadPercentPCError;

        /// <summary>
        /// Gesamt CPU Auslastung des Rechners in % bei der der Fehleralarm ausgelöst wird
        /// </summary>
        public uint CPULoadPercentPCError
        {
            get { return cPULoadPercentPCError; }
            set { cPULoadPercentPCError = value; }
        }
        private uint physicalMemoryLoadPercentPCError;

        /// <summary>
        /// Physikalische Speicherauslastung in % bei der der Fehleralarm ausgelöst wird
        /// </summary>
        public uint PhysicalMemoryLoadPercentPCError
        {
            get { return physicalMemoryLoadPercentPCError; }
            set { physicalMemoryLoadPercentPCError = value; }
        }
        private uint harddiscUsedPercentPCError;

        /// <summary>
        /// Speicherplatz im Datastore in % bei der der Fehleralarm ausgelöst wird
        /// </summary>
        public uint HarddiscUsedPercentPCError
        {
            get { return harddiscUsedPercentPCError; }
            set { harddiscUsedPercentPCError = value; }
        }
        private uint networkAdapterLoadError;

        /// <summary>
        /// Netzwerkauslastung in % vom 10MBit/s im zufließenden Datenstrom bei der der Fehleralarm ausgelöst wird
        /// </summary>
        public uint NetworkAdapterLoadError
        {
            get { return networkAdapterLoadError; }
            set { networkAdapterLoadError = value; }
        }
        private uint cPULoadPercentProcessWarning;

        /// <summary>
        /// Der Systemprozess überschreitet diesen systemweiten Wert hat ist also entweder falsch programmiert oder belegt einen Kern.
        /// Warning
        /// </summary>
        public uint CPULoadPercentProcessWarning
        {
            get { return cPULoadPercentProcessWarning; }
            set { cPULoadPercentProcessWarning = value; }
        }
        private uint memoryUsedPercentProcess32Warning;

        /// <summary>
        /// Der 32 bit Systemprozess überschreitet diesen systemweiten Wert hat also eine Speicherleck.
        /// Warning
        /// </summary>
        public uint MemoryUsedPercentProcess32Warning
        {
            get { return memoryUsedPercentProcess32Warning; }
            set { memoryUsedPercentProcess32Warning = value; }
        }
        private uint memoryUsedPercentProcess64Warning;

        /// <summary>
        /// Der 64 bit Systemprozess überschreitet diesen systemweiten Wert hat also eine Speicherleck.
        /// Warning
        /// </summary>
        public uint MemoryUsedPercentProcess64Warning
        {
            get { return memoryUsedPercentProcess64Warning; }
            set { memoryUsedPercentProcess64Warning = value; }
        }
        private uint cPULoadPercentProcessError;

        /// <summary>
        /// Der Systemprozess überschreitet diesen systemweiten Wert hat ist also entweder falsch programmiert oder belegt einen Kern.
        /// Error
        /// </summary>
        public uint CPULoadPercentProcessError
        {
            get { return cPULoadPercentProcessError; }
            set { cPULoadPercentProcessError = value; }
        }
        private uint memoryUsedPercentProcess32Error;

        /// <summary>
        /// Der 32 bit Systemprozess überschreitet diesen systemweiten Wert hat also eine Speicherleck.
        /// Error
        /// </summary>
        public uint MemoryUsedPercentProcess32Error
        {
            get { return memoryUsedPercentProcess32Error; }
            set { memoryUsedPercentProcess32Error = value; }
        }
        private uint memoryUsedPercentProcess64Error;

        /// <summary>
        /// Der 64 bit Systemprozess überschreitet diesen systemweiten Wert hat also eine Speicherleck.
        /// Error
        /// </summary>
        public uint MemoryUsedPercentProcess64Error
        {
            get { return memoryUsedPercentProcess64Error; }
            set { memoryUsedPercentProcess64Error = value; }
        }

        private uint usageVideoRecordsMBytesWarning;

        /// <summary>
        /// Profil immer 60min Wert wird in MBByte angegben
        /// ist einstellbar
        /// </summary>
        public uint UsageVideoRecordsMBytesWarning
        {
            get { return usageVideoRecordsMBytesWarning; }
            set { usageVideoRecordsMBytesWarning = value; }
        }

        private uint sizeEventDBMBytesWarning;

        /// <summary>
        ///  Wert wird in MBByte angegben
        ///  aktuell 1024MB
        /// </summary>
        public uint SizeEventDBMBytesWarning
        {
            get { return sizeEventDBMBytesWarning; }
            set { sizeEventDBMBytesWarning = value; }
        }

        private uint usageVideoRecordsMBytesError;

        /// <summary>
        /// Profil immer 60min Wert wird in MBByte angegben
        /// ist einstellbar
        /// </summary>
        public uint UsageVideoRecordsMBytesError
        {
            get { return usageVideoRecordsMBytesError; }
            set { usageVideoRecordsMBytesError = value; }
        }

        private uint sizeEventDBMBytesError;

        /// <summary>
        ///  Wert wird in MBByte angegben
        ///  aktuell 2048MB
        /// </summary>
        public uint SizeEventDBMBytesError
        {
            get { return sizeEventDBMBytesError; }
            set { sizeEventDBMBytesError = value; }
        }

        private uint monitoringWarningInputUID;

        /// <summary>
        /// Eingang auf dem bei Warnungen des Monitoring die Meldung geschaltet wird
        /// </summary>
        public uint MonitoringWarningInputUID
        {
            get { return monitoringWarningInputUID; }
            set { monitoringWarningInputUID = value; }
        }

        private uint monitoringErrorInputUID;

        /// <summary>
        /// Eingang auf dem bei Fehlern des Monitoring die Meldung geschaltet wird
        /// </summary>
        public uint MonitoringErrorInputUID
        {
            get { return monitoringErrorInputUID; }
            set { monitoringErrorInputUID = value; }
        }

        private uint generalThresholdPercent;

        /// <summary>
        ///  Tastigkeit in Prozent bei Wertüberschreitung der Warnung und des Fehlers
        /// </summary>
        public uint GeneralThresholdPercent
        {
            get { return generalThresholdPercent; }
            set { generalThresholdPercent = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SystemMonitoring()
        {
            // The defaults keep each warning below its error value: CPU 60 and 80, physical memory
            // 50 and 70, disk 70 and 80, network 20 and 30 percent.
            cPULoadPercentPCWarning = 60;
            physicalMemoryLoadPercentPCWarning = 50;
            harddiscUsedPercentPCWarning = 70;
            // With the 10 Mbit/s reference, 20 percent means a warning at 2 Mbit/s and the error
            // default of 30 percent means an error at 3 Mbit/s.
            networkAdapterLoadWarning = 20;

            cPULoadPercentPCError = 80;
            physicalMemoryLoadPercentPCError = 70;
            harddiscUsedPercentPCError = 80;
            networkAdapterLoadError = 30;

            // Per-process limits are CPU 60 and 70, 32-bit memory 40 and 50, and 64-bit memory 20
            // and 30 percent. The 64-bit memory limits are the lowest of the three pairs.
            cPULoadPercentProcessWarning = 60;
            memoryUsedPercentProcess32Warning = 40;
            memoryUsedPercentProcess64Warning = 20;

            cPULoadPercentProcessError = 70;
            memoryUsedPercentProcess32Error = 50;
            memoryUsedPercentProcess64Error = 30;

            // These two values are in MByte, not percent, even though they equal the disk
            // percentages 70 and 80.
            usageVideoRecordsMBytesWarning = 70;
            // 1024 MB and 2048 MB are 1 GB and 2 GB, so the error value is twice the warning
            // value.
            sizeEventDBMBytesWarning = 1024;

            usageVideoRecordsMBytesError = 80;
            sizeEventDBMBytesError = 2048;

            // Both input UIDs are set to 0 explicitly, which is also the uint default.
            monitoringWarningInputUID = 0;
            monitoringErrorInputUID = 0;

            // General threshold defaults to 5 percent, a single value shared by all warning and
            // error thresholds.
            generalThresholdPercent = 5;            
        }
        /// <summary>
        /// Clone the current instance
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // All fields are uint, so the memberwise copy is complete. ManagementServerCnf.Clone
            // relies on this to give its copy independent thresholds.
            return MemberwiseClone();
        }
    }
}
