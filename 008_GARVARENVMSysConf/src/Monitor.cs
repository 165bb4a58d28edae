using System;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Daten der ExterneMonitore
    /// </summary>
    public class Monitor : ICloneable
    {
        /// <summary>
        /// Each property reads and writes only its backing field with no checks. Any value,
        /// including null texts and duplicate monitor numbers, is stored as given. The empty
        /// constructor leaves every field at its language default.
        /// </summary>
        private uint monitorUID;

        /// <summary>
        /// UID des Monitors
        /// </summary>
        public uint MonitorUID
        {
            get { return monitorUID; }
            set { monitorUID = value; }
        }
        private bool monitorActive;

        /// <summary>
        /// Schaltet den Monitor im MonitorServer aktiv/inaktiv
        /// </summary>
        public bool MonitorActive
        {
            get { return monitorActive; }
            set { monitorActive = value; }
        }
        private string monitorName;

        /// <summary>
        /// Bezeichnung des Monitor
        /// </summary>
        public string MonitorName
        {
            get { return monitorName; }
            set { monitorName = value; }
        }
        private uint monitorNumber;

        /// <summary>
        /// Eindeutige Nummer des Monitor
        /// </summary>
        public uint MonitorNumber
        {
            get { return monitorNumber; }
            set { monitorNumber = value; }
        }
        private bool monitorForeignDevice;

        /// <summary>
        /// Schaltet vorhandenen devices in der Anlage um
        /// </summary>
        public bool MonitorForeignDevice
        {
            get { return monitorForeignDevice; }
            set { monitorForeignDevice = value; }
        }
        private string monitorForeignID;

        /// <summary>
        /// ID der KME bzw. Autonomen Arbeitsplatzes
        /// </summary>
        public string MonitorForeignID
        {
            get { return monitorForeignID; }
            set { monitorForeignID = value; }
        }
        private bool monitorOwnLocation;

        /// <summary>
        /// Umschaltung Ort des Monitor auf eigene Ortsangabe
        /// </summary>
        public bool MonitorOwnLocation
        {
            get { return monitorOwnLocation; }
            set { monitorOwnLocation = value; }
        }
        private string monitorLocationCity;

        /// <summary>
        /// Ort des Monitor
        /// </summary>
        public string MonitorLocationCity
        {
            get { return monitorLocationCity; }
            set { monitorLocationCity = value; }
        }
        private string monitorLocationStreat;

        /// <summary>
        /// Straße des Monitor
        /// </summary>
        public string MonitorLocationStreat
        {
            get { return monitorLocationStreat; }
            set { monitorLocationStreat = value; }
        }
        private string monitorLocationHouseNumber;

        /// <summary>
        /// Hausnummer des Monitor
        /// </summary>
        public string MonitorLocationHouseNumber
        {
            get { return monitorLocationHouseNumber; }
            set { monitorLocationHouseNumber = value; }
        }

        /// <summary>
        /// Clone the current instance
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // All fields are uint, bool or string, so the memberwise copy shares nothing mutable
            // with the original.
            return MemberwiseClone();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Monitor() { }
    }
}
