/*
 * Packages a time-based archive-open request as an XmlCommand tagged CM_OpenTimedArchive. It
 * carries the camera, handle, destination and WAN settings also found in CM_OpenRamArchive, plus a
 * recording type, a target time and a time tolerance. The time is held as a MessagingDateTime
 * built from the DateTime passed to the constructor. ArchiveDateTime reads the time back through
 * that wrapper.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Beschreibung für CM_OpenTimedArchive.
    /// </summary>
    [Serializable()]
    public class CM_OpenTimedArchive : XmlCommand
    {
        private uint managementUID = 0;
        private uint cameraUID = 0;
        private uint archiveHandle = 0;
        private string destinationIP = "";
        private int destinationPort = 0;
        private bool wanModeActive = false;
        private uint wanTransferRate = 0;
        private int recType = 0;
        /// <summary>
        /// The constructor always creates this wrapper, so it is non-null for any instance built
        /// through the constructor.
        /// </summary>
        private MessagingDateTime archiveDateTime = null;
        private int timeTolerance = 0;

        [SoapIgnore]
        public uint ManagementUID
        {
            get
            {
                return this.managementUID;
            }
        }

        [SoapIgnore]
        public uint CameraUID
        {
            get
            {
                return this.cameraUID;
            }
        }

        [SoapIgnore]
        public uint ArchiveHandle
        {
            get
            {
                return this.archiveHandle;
            }
        }

        [SoapIgnore]
        public string DestinationIP
        {
            get
            {
                return this.destinationIP;
            }
        }

        [SoapIgnore]
        public int DestinationPort
        {
            get
            {
                return this.destinationPort;
            }
        }

        [SoapIgnore]
        public bool WanModeActive
        {
            get
            {
                return this.wanModeActive;
            }
        }

        [SoapIgnore]
        public uint WanTransferRate
        {
            get
            {
                return this.wanTransferRate;
            }
        }

        [SoapIgnore]
        public int RecType
        {
            get
            {
                return this.recType;
            }
        }

        [SoapIgnore]
        public DateTime ArchiveDateTime
        {
            // Unwraps the stored MessagingDateTime on every call.
            get
            {
                return this.archiveDateTime.DateTime;
            }
        }

        [SoapIgnore]
        public int TimeTolerance
        {
            // This is a plain int, and no unit or range is enforced here.
            get
            {
                return this.timeTolerance;
            }
        }

        /// <summary>
        /// The parameter order differs from the field order: recType comes seventh and
        /// wanTransferRate eighth. For example, (…, true, 2, 512, …) sets recType to 2 and
        /// wanTransferRate to 512. CM_OpenRamArchive takes wanTransferRate before ramType, the
        /// reverse order. A non-negative constant int converts implicitly to uint, so literal
        /// arguments given in the wrong order still compile.
        /// </summary>
        public CM_OpenTimedArchive(uint managementUID, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort, bool wanModeActive, int recType, uint wanTransferRate, DateTime archiveDateTime, int timeTolerance) : 
            base(XmlCommandID.CM_OpenTimedArchive)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.wanModeActive = wanModeActive;
            this.wanTransferRate = wanTransferRate;
            this.recType = recType;
            this.archiveDateTime = new MessagingDateTime(archiveDateTime);
            this.timeTolerance = timeTolerance;
        }
    }
}
