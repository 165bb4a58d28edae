/*
 * Links a remote user UID to a monitor number and name as a small settings record that supports
 * copying.
 */
using System;

namespace GARVAREN.VM.SysConf
{    
    public class RemoteClientControl : ICloneable
    {
        #region Private Member Attributes

        private uint remoteUserUID;

        private uint remoteMonitorNumber;

        private string remoteMonitorName;

        #endregion

        public uint RemoteUserUID
        {
            get { return remoteUserUID; }
            set { remoteUserUID = value; }
        }

        public uint RemoteMonitorNumber
        {
            get { return remoteMonitorNumber; }
            set { remoteMonitorNumber = value; }
        }

        public string RemoteMonitorName
        {
            get { return remoteMonitorName; }
            set { remoteMonitorName = value; }
        }

        /// <summary>
        /// A shallow copy is enough because the fields are two uints and an immutable string, so
        /// the copy shares nothing that can change.
        /// </summary>
        public object Clone()
        {
           return MemberwiseClone();
        }
    }
}
