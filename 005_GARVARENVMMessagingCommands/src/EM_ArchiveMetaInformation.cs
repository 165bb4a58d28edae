/*
 * Reports meta information about an archive stream for one client and camera: program action, day
 * flag, detection mode, camera state, activity flag and a time stamp. The constructor gives the
 * XmlCommand base the fixed EM_ArchiveMetaInformation id and writes every field once. The getters
 * only read these fields, so the message is read-only after it is built. The time stamp is kept
 * wrapped in a MessagingDateTime and unwrapped in TimeStamp.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_ArchiveMetaInformation : XmlCommand
    {
        private int clientIdent;
        private uint cameraUID;
        private int archiveHandle;
        /// <summary>
        /// programAction, detectionMode and cameraState are raw ints; no value is checked or mapped
        /// to a name here.
        /// </summary>
        private int programAction;
        private bool day;
        private int detectionMode;
        private int cameraState;
        private bool activity;
        private MessagingDateTime timeStamp;

        [System.Xml.Serialization.SoapIgnore]
        public int ClientIdent
        {
            get { return clientIdent; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int ArchiveHandle
        {
            get { return archiveHandle; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int ProgramAction
        {
            get { return programAction; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public bool Day
        {
            get { return day; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int DetectionMode
        {
            get { return detectionMode; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int CameraState
        {
            get { return cameraState; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public bool Activity
        {
            get { return activity; }
        }
        /// <summary>
        /// Returns the DateTime held by the MessagingDateTime that the constructor built from the
        /// timeStamp argument.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore]
        public DateTime TimeStamp
        {
            get { return timeStamp.DateTime; }
        }

        /// <summary>
        /// Argument order matters: day and activity are both bool and the three int codes sit side
        /// by side, so swapped arguments compile without error.
        /// </summary>
        public EM_ArchiveMetaInformation(int clientIdent, uint cameraUID, int archiveHandle, int programAction, bool day,
                                         int detectionMode, int cameraState, bool activity,
                                         DateTime timeStamp) : base(XmlCommandID.EM_ArchiveMetaInformation)
        {
            this.clientIdent = clientIdent;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.programAction = programAction;
            this.day = day;
            this.detectionMode = detectionMode;
            this.cameraState = cameraState;
            this.activity = activity;
            this.timeStamp = new MessagingDateTime(timeStamp);
        }
    }
}
