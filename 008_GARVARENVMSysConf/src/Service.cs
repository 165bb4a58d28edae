using System;
using System.Collections.Generic;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Klasse der Service_spezifischen Parameter im Management.cnf
    /// </summary>
    [Serializable]
    public class ServiceParameter : ICloneable
    {
        /// <summary>
        /// A parameter is a pair of strings with no checks. Null, empty and duplicate IDs are
        /// stored as given, and nothing in this class looks up a value by ID.
        /// </summary>
        private string serviceParameterID;
        /// <summary>
        /// Zeichnekette des Service_Parameters
        /// </summary>
        public string ServiceParameterID
        {
            get { return serviceParameterID; }
            set { serviceParameterID = value; }
        }
        private string serviceParameterValue;
        /// <summary>
        /// Inhalt des Service_Parameters
        /// </summary>
        public string ServiceParameterValue
        {
            get { return serviceParameterValue; }
            set { serviceParameterValue = value; }
        }
        /// <summary>
        /// Clone the current instance
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Both members are strings, so the memberwise copy is independent of the original.
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Klasse der Serviceparameter wird im DESKTOP Ordner als Startrelevant abgelegt
    /// </summary>
    [Serializable]
    public class Service : ICloneable
    {
        private uint vmProcessIdent;
        /// <summary>
        /// VM Prozessident des Services
        /// </summary>
        public uint VMProcessIdent
        {
            get { return vmProcessIdent; }
            set { vmProcessIdent = value; }
        }
        private string processName;
        /// <summary>
        /// Systemprozess Name des Systemdienstes
        /// </summary>
        public string ProcessName
        {
            get { return processName; }
            set { processName = value; }
        }
        private string serviceName;
        /// <summary>
        /// Servicename des Systemdienstes
        /// </summary>
        public string ServiceName
        {
            get { return serviceName; }
            set { serviceName = value; }
        }
        private string displayName;
        /// <summary>
        /// Darstellungsname des Systemdienstes
        /// </summary>
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
        private string serviceIP;
        /// <summary>
        /// Zugeordnete IP des Systemdienstes
        /// </summary>
        public string ServiceIP
        {
            get { return serviceIP; }
            set { serviceIP = value; }
        }
        private uint serviceInstance;
        /// <summary>
        /// Serviceinstanz
        /// <para>Bei mehreren Instanzen von z.B. Devicesevice</para>
        /// <para>0=Das ist Instanz 0</para>
        /// <para>1=Das ist Instanz 1 usw...</para>
        /// </summary>
        public uint ServiceInstance
        {
            get { return serviceInstance; }
            set { serviceInstance = value; }
        }
        private List<ServiceParameter> serviceParameterList;
        /// <summary>
        /// Liste der Serviceparameter wird im DESKTOP Ordner als Startrelevant abgelegt
        /// </summary>
        public List<ServiceParameter> ServiceParameterList
        {
            get { return serviceParameterList; }
            set { serviceParameterList = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Service()
        {
            // The list starts empty, never null. Clone needs this because it iterates the list
            // without a check.
            serviceParameterList = new List<ServiceParameter>();
        }
        /// <summary>
        /// Clone the current instance
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Until the next line replaces it, the memberwise copy still shares
            // serviceParameterList with the original.
            var copy = (Service)MemberwiseClone();

            copy.ServiceParameterList = new List<ServiceParameter>();
            // Each parameter is cloned rather than referenced, so editing a parameter on the copy
            // leaves the original unchanged, and the list order is kept. A null list or a null
            // entry throws NullReferenceException.
            foreach (var item in serviceParameterList)
            {
                copy.ServiceParameterList.Add((ServiceParameter)item.Clone());
            }

            return copy;
        }
    }
}
