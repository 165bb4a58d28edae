/*
 * Holds the editable settings of one streaming server as a plain data object: identity and
 * activation, network address and ports, access credentials, recording and disc limits, and a list
 * of numeric sub-management IDs. The parameterless constructor sets defaults for the ports,
 * credentials and recording and disc fields and creates an empty ID list. The name, address, main
 * port and UIDs stay at their type defaults. The properties read and write the fields directly
 * with no validation, so callers must keep any range or consistency rule themselves. Clone gives a
 * copy whose ID list is separate from the original's.
 */
using System;
using System.Collections.Generic;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Implementing ICloneable lets callers copy a configured server and edit the copy without
    /// touching the original; Clone returns object, so callers cast the result back to this type.
    /// </summary>
    public class MultiSiteStreamingServer : ICloneable
    {
        #region Private Member Attributes
        private uint    multiSiteStreamingServerUID;
        private bool    multiSiteStreamingServerActive;
        private string  multiSiteStreamingServerName;
        private uint    multiSiteStreamingServerNumber;
        private string  multiSiteStreamingServerIP;
        private Int32   multiSiteStreamingServerPort;
        private Int32   multiSiteStreamingServerRtspPort;
        /// <summary>
        /// Kept apart from the plain RTSP port: the constructor sets this one to 556 and the plain
        /// RTSP port to 554, the usual RTSP port.
        /// </summary>
        private Int32   multiSiteStreamingServerRtspPortArchiveReplay;
        private uint    multiSiteStreamingServerFailedInputUID;
        private bool    multiSiteStreamingServerAuthentification;
        private string  multiSiteStreamingServerAccessUser;
        private string  multiSiteStreamingServerAccessPassword;
        /// <summary>
        /// The constructor sets this to 10; nothing in this class states or converts its unit.
        /// </summary>
        private uint    multiSiteStreamingServerMaxDiscSize;
        /// <summary>
        /// The two percentage fields default to 80 and 20, which add up to 100, but no code here
        /// enforces that sum or keeps either value between 0 and 100; uint only rules out negative
        /// values.
        /// </summary>
        private uint    multiSiteStreamingServerMaxSizeRecordingsPercent;
        private uint    multiSiteStreamingServerMinFreeDiscSpacePercent;
        /// <summary>
        /// This limit and the flag on the next field go together: the constructor sets the limit to
        /// 7 and the flag to true, and nothing here stops a limit from staying set while the flag
        /// is false.
        /// </summary>
        private Int32   multiSiteStreamingServerRecordingTimeLimit;
        private bool    multiSiteStreamingServerRecordingTimeLimited;
        private uint    multiSiteStreamingServerRecordingMaxClipsCamera;
        /// <summary>
        /// Stored independently of the ID list below; setting this flag neither clears nor fills
        /// the list.
        /// </summary>
        private bool    multiSiteStreamingServerAllSubManagements;
        /// <summary>
        /// Starts empty from the constructor; the setter stores whatever reference it is given,
        /// including null, so later changes the caller makes to that list are visible here.
        /// </summary>
        private List<uint> multiSiteStreamingServerSubManagementList;
        #endregion 

        #region Public Properties
        public uint MultiSiteStreamingServerUID
        {
            get { return multiSiteStreamingServerUID; }
            set { multiSiteStreamingServerUID = value; }
        }
        public bool MultiSiteStreamingServerActive
        {
            get { return multiSiteStreamingServerActive; }
            set { multiSiteStreamingServerActive = value; }
        }
        public string MultiSiteStreamingServerName
        {
            get { return multiSiteStreamingServerName; }
            set { multiSiteStreamingServerName = value; }
        }
        public uint MultiSiteStreamingServerNumber
        {
            get { return multiSiteStreamingServerNumber; }
            set { multiSiteStreamingServerNumber = value; }
        }
        public string MultiSiteStreamingServerIP
        {
            get { return multiSiteStreamingServerIP; }
            set { multiSiteStreamingServerIP = value; }
        }
        public Int32 MultiSiteStreamingServerPort
        {
            get { return multiSiteStreamingServerPort; }
            set { multiSiteStreamingServerPort = value; }
        }
        public Int32 MultiSiteStreamingServerRtspPort
        {
            get
            {
                return multiSiteStreamingServerRtspPort;
            }
            set
            {
                multiSiteStreamingServerRtspPort = value;
            }
        }
        public Int32 MultiSiteStreamingServerRtspPortArchiveReplay
        {
            get
            {
                return multiSiteStreamingServerRtspPortArchiveReplay;
            }
            set
            {
                multiSiteStreamingServerRtspPortArchiveReplay = value;
            }
        }
        public uint MultiSiteStreamingServerFailedInputUID
        {
            get { return multiSiteStreamingServerFailedInputUID; }
            set { multiSiteStreamingServerFailedInputUID = value; }
        }
        public bool MultiSiteStreamingServerAuthentification
        {
            get
            {
                return multiSiteStreamingServerAuthentification;
            }
            set
            {
                multiSiteStreamingServerAuthentification = value;
            }
        }
        public string MultiSiteStreamingServerAccessUser
        {
            get
            {
                return multiSiteStreamingServerAccessUser;
            }
            set
            {
                multiSiteStreamingServerAccessUser = value;
            }
        }
        public string MultiSiteStreamingServerAccessPassword
        {
            get
            {
                return multiSiteStreamingServerAccessPassword;
            }
            set
            {
                multiSiteStreamingServerAccessPassword = value;
            }
        }
        public uint MultiSiteStreamingServerMaxDiscSize
        {
            get
            {
                return multiSiteStreamingServerMaxDiscSize;
            }
            set
            {
                multiSiteStreamingServerMaxDiscSize = value;
            }
        }
        public uint MultiSiteStreamingServerMaxSizeRecordingsPercent
        {
            get
            {
                return multiSiteStreamingServerMaxSizeRecordingsPercent;
            }
            set
            {
                multiSiteStreamingServerMaxSizeRecordingsPercent = value;
            }
        }
        public uint MultiSiteStreamingServerMinFreeDiscSpacePercent
        {
            get
            {
                return multiSiteStreamingServerMinFreeDiscSpacePercent;
            }
            set
            {
                multiSiteStreamingServerMinFreeDiscSpacePercent = value;
            }
        }
        public Int32 MultiSiteStreamingServerRecordingTimeLimit
        {
            get
            {
                return multiSiteStreamingServerRecordingTimeLimit;
            }
            set
            {
                multiSiteStreamingServerRecordingTimeLimit = value;
            }
        }
        public bool MultiSiteStreamingServerRecordingTimeLimited
        {
            get
            {
                return multiSiteStreamingServerRecordingTimeLimited;
            }
            set
            {
                multiSiteStreamingServerRecordingTimeLimited = value;
            }
        }
        public uint MultiSiteStreamingServerRecordingMaxClipsCamera
        {
            get
            {
                return multiSiteStreamingServerRecordingMaxClipsCamera;
            }
            set
            {
                multiSiteStreamingServerRecordingMaxClipsCamera = value;
            }
        }
        public bool MultiSiteStreamingServerAllSubManagements
        {
            get
            {
                return multiSiteStreamingServerAllSubManagements;
            }
            set
            {
                multiSiteStreamingServerAllSubManagements = value;
            }
        }
        public List<uint> MultiSiteStreamingServerSubManagementList
        {
            get { return multiSiteStreamingServerSubManagementList; }
            set { multiSiteStreamingServerSubManagementList = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Only these fields get explicit values; the UID, active flag, name, number, address, main
        /// port, failed input UID and the all-sub-managements flag keep zero, false or null.
        /// </summary>
        public MultiSiteStreamingServer()
        {
            multiSiteStreamingServerRtspPort = 554;
            multiSiteStreamingServerRtspPortArchiveReplay = 556;
            multiSiteStreamingServerAuthentification = true;
            // Authentication is on by default, with preset user name and password strings that the
            // setters can replace for each server.
            multiSiteStreamingServerAccessUser = "admin";
            multiSiteStreamingServerAccessPassword = "root";
            multiSiteStreamingServerMaxDiscSize = 10;
            multiSiteStreamingServerMaxSizeRecordingsPercent = 80;
            multiSiteStreamingServerMinFreeDiscSpacePercent = 20;
            multiSiteStreamingServerRecordingTimeLimit = 7;
            multiSiteStreamingServerRecordingTimeLimited = true;
            multiSiteStreamingServerRecordingMaxClipsCamera = 10;
            // Creating the list here lets Clone and callers iterate over it or add to it without a
            // null check on a newly constructed object.
            multiSiteStreamingServerSubManagementList = new List<uint>();
        }
        #endregion

        #region ICloneable Interface Implementation
        public object Clone() 
        {
            // MemberwiseClone copies every field: value fields become independent, and the strings
            // can be shared because .NET strings are immutable, so only the list needs replacing.
            MultiSiteStreamingServer theClone = (MultiSiteStreamingServer)MemberwiseClone();

            // A fresh list is built so that adding or removing IDs on the clone leaves the
            // original untouched, and each uint element is copied by value; if null was stored
            // through the setter, the foreach below throws NullReferenceException.
            theClone.multiSiteStreamingServerSubManagementList = new List<uint>(); 
            foreach (var mgmt in multiSiteStreamingServerSubManagementList)
            {
                theClone.multiSiteStreamingServerSubManagementList.Add(mgmt);
            } 

            return theClone;
        }
        #endregion
    }
}
