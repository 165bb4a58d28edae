/*
 * Carries a lock flag for one camera, plus a management identifier, in a command tagged
 * MC_PTCamLock. The constructor fixes the three values, and after that they are only read.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_PTCamLock : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        /// <summary>
        /// A single bool carries both states, so true and false are the same command type, told
        /// apart only by this field.
        /// </summary>
        private bool locked;

        #region Properties
        [SoapIgnore]
        public uint ManagementUID
        {
            get
            { return this.managementUID; }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get
            { return this.cameraUID; }
        }

        [SoapIgnore]
        public bool Locked
        {
            get
            { return this.locked; }
        }
        #endregion


        #region Constructor

        public MC_PTCamLock(uint managementUID, uint cameraUID, bool locked) :
            base(XmlCommandID.MC_PTCamLock)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.locked = locked;
        }

        #endregion
    }
}
