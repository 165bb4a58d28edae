/*
 * Carries an MC_ActivityStatus command that ties a boolean activity flag to one camera UID under
 * one management UID. The constructor sets all three values and the getters only read them.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ActivityStatus : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private bool activity;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }

        [SoapIgnore]
        public bool Activity
        {
            get { return activity; }
        }

        /// <summary>
        /// No validation is done: any pair of UIDs, zero included, is accepted as given.
        /// </summary>
        public MC_ActivityStatus(
            uint managementUID,
            uint cameraUID,
            bool activity)
            : base(XmlCommandID.MC_ActivityStatus)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.activity = activity;
        }
    }
}
