/*
 * Defines message objects for archive replay and recording queries, plus a live JPEG request.
 * CM_OpenArchive, CM_ArchiveCommand and CM_CloseArchive each carry a device server UID, a camera
 * UID and an archive handle. The three recording-event requests and CM_RequestRecordingJpeg select
 * recordings by camera, recording type and date or file/picture index. Each class copies its
 * constructor arguments into private fields, passes its XmlCommandID to the XmlCommand base, and
 * exposes the values only through [SoapIgnore] getter-only properties. DateTime arguments are
 * wrapped in a new MessagingDateTime and unwrapped through its DateTime property on read.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    //----------------------------------------------------------
    // Requesting of a replay for cameras
    //
    // Protocol:
    // XML: <VM_COMMAND COMMAND_ID="CM_OpenArchive" COMMAND_VERSION="2.0" MANAGEMENT_UID="0" DEVICE_SERVER_UID="0" CAMERA_UID="0" ARCHIVE_HANDLE="xxx" DESTINATION_IP="xxx" DESTINATION_PORT="xxx" WAN_MODE_ACTIVE="xxx" WAN_TRANSFER_RATE="xxx" REC_TYPE="xxx" FILE_DATE_TIME="xxx" RECORDING_FILE_INDEX="xxx" RECORDING_PIC_INDEX="xxx" BASE_PORT="xxx"/>
    // XML: <VM_COMMAND COMMAND_ID="CM_CloseArchive" COMMAND_VERSION="2.0" MANAGEMENT_UID="0" DEVICE_SERVER_UID="0" CAMERA_UID="0" ARCHIVE_HANDLE="0" DESTINATION_IP="0" DESTINATION_PORT="0" ADD_DATA_1="0" ADD_DATA_2="0"/>
    // XML: <VM_COMMAND COMMAND_ID="CM_ArchiveCommand" COMMAND_VERSION="2.0" MANAGEMENT_UID="0" DEVICE_SERVER_UID="0" CAMERA_UID="0" ARCHIVE_HANDLE="0" ARCHIVE_COMMAND="0" PLAY_SPEED="0" REPLAYLOOP="0" RECORDING_FILE_INDEX="0" RECORDING_PIC_INDEX="xxx" PIC_DATE_TIME="xxx" ADD_DATA_1="0" ADD_DATA_2="xxx" DESTINATION_IP="xxx" DESTINATION_PORT="xxx"/>
    // XML: <VM_COMMAND COMMAND_ID="CM_RequestStartRecordingEvents" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" CAMERA_UID="xxx" REC_TYPE="xxx"/>
    // XML: <VM_COMMAND COMMAND_ID="CM_RequestRecordingEvents" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" DEVICE_SERVER_UID="xxx" CAMERA_UID="xxx" REQUEST_DATE="xxx" REC_TYPE="xxx"/>
    // XML: <VM_COMMAND COMMAND_ID="CM_RequestRecordingEvents2" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" DEVICE_SERVER_UID="xxx" CAMERA_UID="xxx" REQUEST_DATE="xxx" REC_TYPE="xxx" RECORDING_FILE_INDEX="xxx"/>
    // XML: <VM_COMMAND COMMAND_ID="CM_RequestRecordingJpeg" COMMAND_VERSION="2.0" MANAGEMENT_UID="0" CAMERA_UID="0" REC_TYPE="xxx" FILE_DATE_TIME="xxx" RECORDING_FILE_INDEX="xxx" RECORDING_PIC_INDEX="xxx"/>
    //
    // Fehlerbehandlung:
    //	VMS-Manager->Client: Anwender erhï¿½lt einen Bearbeitungsfehler, der nicht aufgelï¿½st werden kann (z.B. Job nicht vom gewï¿½nschten Typ nicht erzeugt werden kann), keine Antwort notwendig
    [Serializable]
    public class CM_OpenArchive : XmlCommand
    {
        /// <summary>
        /// All eight classes in this file start with this management UID and also carry a camera
        /// UID.
        /// </summary>
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        /// <summary>
        /// The same field appears in CM_OpenArchive, CM_ArchiveCommand and CM_CloseArchive. Nothing
        /// in these classes ties the three together beyond callers passing equal values.
        /// </summary>
        private uint archiveHandle;
        /// <summary>
        /// Kept as a string and never parsed or checked. Null, empty or malformed addresses are
        /// stored unchanged.
        /// </summary>
        private string destinationIP;
        /// <summary>
        /// An int without range checks, so values outside 0–65535, such as -1 or 70000, are
        /// accepted.
        /// </summary>
        private int destinationPort;
        private bool wanModeActive;
        /// <summary>
        /// Unsigned here, whereas CM_StreamingCommand holds its transfer rate as a signed int.
        /// </summary>
        private uint wanTransferRate;
		private int recType;
		/// <summary>
		/// Stored as a MessagingDateTime rather than a DateTime. The FileDateTime property converts
		/// it back on each read.
		/// </summary>
		private MessagingDateTime fileDateTime;
        private uint recordingFileIndex;
        private uint recordingPicIndex;
		/// <summary>
		/// A second port value alongside destinationPort, likewise an unchecked int.
		/// </summary>
		private int basePort;
        /// <summary>
        /// [SoapIgnore] excludes the property from SOAP-encoded XmlSerializer output. It does not
        /// affect the private fields.
        /// </summary>
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint DeviceServerUID
        {
            get { return deviceServerUID; }
        }
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [SoapIgnore]
        public uint ArchiveHandle
        {
            get { return archiveHandle; }
        }
        [SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }
        [SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }
        [SoapIgnore]
        public bool WanModeActive
        {
            get { return wanModeActive; }
        }
        [SoapIgnore]
        public uint WanTransferRate
        {
            get { return wanTransferRate; }
        }
        [SoapIgnore]
        public int RecType
        {
            get { return recType; }
        }
        [SoapIgnore]
        public DateTime FileDateTime
        {
            // Returns the DateTime held inside the wrapper created in the constructor, not the
            // wrapper itself.
            get { return fileDateTime.DateTime; }
        }
        [SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }
        [SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }
        [SoapIgnore]
        public int BasePort
        {
            get { return basePort; }
        }

        /// <summary>
        /// The uint parameters managementUID, deviceServerUID, cameraUID and archiveHandle come one
        /// after another, so mixing up their order compiles silently. For example, (1, 2, 3, 4, …)
        /// yields deviceServerUID 2 and cameraUID 3.
        /// </summary>
        public CM_OpenArchive(uint managementUID, uint deviceServerUID, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort, bool wanModeActive, uint wanTransferRate, int recType, DateTime fileDateTime, uint recordingFileIndex, uint recordingPicIndex, int basePort) : base(XmlCommandID.CM_OpenArchive)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.wanModeActive = wanModeActive;
            this.wanTransferRate = wanTransferRate;
			this.recType = recType;
			// Builds a new wrapper from the DateTime value. DateTime is a struct, so a null cannot
			// reach this line.
			this.fileDateTime = new MessagingDateTime(fileDateTime);
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
            this.basePort = basePort;
        }
    }


    /// <summary>
    /// Carries no date or index fields, only addressing (UIDs, handle, destination) and two extra
    /// ints.
    /// </summary>
    [Serializable]
    public class CM_CloseArchive : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        private uint archiveHandle;
        private string destinationIP;
        private int destinationPort;
        private int addData1;
        private int addData2;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint DeviceServerUID
        {
            get { return deviceServerUID; }
        }
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [SoapIgnore]
        public uint ArchiveHandle
        {
            get { return archiveHandle; }
        }
        [SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }
        [SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }
        [SoapIgnore]
        public int AddData1
        {
            get { return addData1; }
        }
        [SoapIgnore]
        public int AddData2
        {
            get { return addData2; }
        }

        public CM_CloseArchive(uint managementUID, uint deviceServerUID, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort, int addData1, int addData2) : base(XmlCommandID.CM_CloseArchive)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
            this.addData1 = addData1;
            this.addData2 = addData2;
        }
    }


    /// <summary>
    /// The fullest archive message: it combines the handle, a command code, playback settings, a
    /// position (file index, picture index, picture time) and a destination.
    /// </summary>
    [Serializable]
    public class CM_ArchiveCommand : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        private uint archiveHandle;
        /// <summary>
        /// A plain int, so any command code is accepted without checks.
        /// </summary>
        private int archiveCommand;
        /// <summary>
        /// A float with no limits, so zero, negative or NaN values are stored as given.
        /// </summary>
        private float playSpeed;
        private bool replayLoop;
        private uint recordingFileIndex;
        private uint recordingPicIndex;
        /// <summary>
        /// Wrapped like the other date fields in this file. PicDateTime unwraps it on read.
        /// </summary>
        private MessagingDateTime picDateTime;
        private int addData1;
        private int addData2;
        private string destinationIP;
        private int destinationPort;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint DeviceServerUID
        {
            get { return deviceServerUID; }
        }
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [SoapIgnore]
        public uint ArchiveHandle
        {
            get { return archiveHandle; }
        }
        [SoapIgnore]
        public int ArchiveCommand
        {
            get { return archiveCommand; }
        }
        [SoapIgnore]
        public float PlaySpeed
        {
            get { return playSpeed; }
        }
        [SoapIgnore]
        public bool ReplayLoop
        {
            get { return replayLoop; }
        }
        [SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }
        [SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }
        [SoapIgnore]
        public DateTime PicDateTime
        {
            get { return picDateTime.DateTime; }
        }
        [SoapIgnore]
        public int AddData1
        {
            get { return addData1; }
        }
        [SoapIgnore]
        public int AddData2
        {
            get { return addData2; }
        }
        [SoapIgnore]
        public string DestinationIP
        {
            get { return destinationIP; }
        }
        [SoapIgnore]
        public int DestinationPort
        {
            get { return destinationPort; }
        }

        /// <summary>
        /// There are fourteen positional parameters. Besides the adjacent uint IDs,
        /// recordingFileIndex and recordingPicIndex are also neighbouring uints that can be swapped
        /// without a compile error.
        /// </summary>
        public CM_ArchiveCommand(uint managementUID, uint deviceServerUID, uint cameraUID, uint archiveHandle, int archiveCommand, float playSpeed, bool replayLoop, uint recordingFileIndex, uint recordingPicIndex, DateTime picDateTime, int addData1, int addData2, string destinationIP, int destinationPort) : base(XmlCommandID.CM_ArchiveCommand)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.archiveHandle = archiveHandle;
            this.archiveCommand = archiveCommand;
            this.playSpeed = playSpeed;
            this.replayLoop = replayLoop;
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
            // Converts the incoming DateTime into this class's stored MessagingDateTime. The other
            // arguments are stored as given.
            this.picDateTime = new MessagingDateTime(picDateTime);
            this.addData1 = addData1;
            this.addData2 = addData2;
            this.destinationIP = destinationIP;
            this.destinationPort = destinationPort;
        }
    }


    /// <summary>
    /// The smallest request here, with no device server UID and no date: just management, camera
    /// and recording type.
    /// </summary>
    [Serializable]
    public class CM_RequestStartRecordingEvents : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private int recType;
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
        public int RecType
        {
            get { return recType; }
        }

        public CM_RequestStartRecordingEvents(uint managementUID, uint cameraUID, int recType) : base(XmlCommandID.CM_RequestStartRecordingEvents)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.recType = recType;
        }
    }


    /// <summary>
    /// Selects recording events by device server, camera, date and recording type.
    /// CM_RequestRecordingEvents2 has the same fields plus a file index.
    /// </summary>
    [Serializable]
    public class CM_RequestRecordingEvents : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
		/// <summary>
		/// Stored as a MessagingDateTime. The RequestDate property returns the wrapped DateTime.
		/// </summary>
		private MessagingDateTime requestDate;
        private int recType;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint DeviceServerUID
        {
            get { return deviceServerUID; }
        }
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [SoapIgnore]
        public DateTime RequestDate
        {
            get { return requestDate.DateTime; }
        }
        [SoapIgnore]
        public int RecType
        {
            get { return recType; }
        }

        /// <summary>
        /// Wraps requestDate in a new MessagingDateTime. The other four values are copied
        /// unchanged.
        /// </summary>
        public CM_RequestRecordingEvents(uint managementUID, uint deviceServerUID, uint cameraUID, DateTime requestDate, int recType) : base(XmlCommandID.CM_RequestRecordingEvents)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.requestDate = new MessagingDateTime(requestDate);
            this.recType = recType;
        }
    }


    /// <summary>
    /// Repeats every field of CM_RequestRecordingEvents and adds recordingFileIndex, under its own
    /// XmlCommandID.
    /// </summary>
    [Serializable]
    public class CM_RequestRecordingEvents2 : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
		private MessagingDateTime requestDate;
        private int recType;
        /// <summary>
        /// The only field that distinguishes this class from CM_RequestRecordingEvents.
        /// </summary>
        private uint recordingFileIndex;
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint DeviceServerUID
        {
            get { return deviceServerUID; }
        }
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [SoapIgnore]
        public DateTime RequestDate
        {
            get { return requestDate.DateTime; }
        }
        [SoapIgnore]
        public int RecType
        {
            get { return recType; }
        }
        [SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }

        /// <summary>
        /// Same order as the CM_RequestRecordingEvents constructor, with recordingFileIndex added
        /// as the last argument.
        /// </summary>
        public CM_RequestRecordingEvents2(uint managementUID, uint deviceServerUID, uint cameraUID, DateTime requestDate, int recType, uint recordingFileIndex) : base(XmlCommandID.CM_RequestRecordingEvents2)
        {
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.requestDate = new MessagingDateTime(requestDate);
            this.recType = recType;
            this.recordingFileIndex = recordingFileIndex;
        }
    }


    /// <summary>
    /// Selects a single recorded picture by camera, recording type, file date/time, file index and
    /// picture index. It has no device server UID or destination.
    /// </summary>
    [Serializable]
    public class CM_RequestRecordingJpeg : XmlCommand
    {
        private uint managementUID;
        private uint cameraUID;
        private int recType;
        /// <summary>
        /// Wrapped in a MessagingDateTime. FileDateTime unwraps it on read.
        /// </summary>
        private MessagingDateTime fileDateTime;
        private uint recordingFileIndex;
        private uint recordingPicIndex;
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
        public int RecType
        {
            get { return recType; }
        }
        [SoapIgnore]
        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
        }
        [SoapIgnore]
        public uint RecordingFileIndex
        {
            get { return recordingFileIndex; }
        }
        [SoapIgnore]
        public uint RecordingPicIndex
        {
            get { return recordingPicIndex; }
        }

        public CM_RequestRecordingJpeg(uint managementUID, uint cameraUID, int recType, DateTime fileDateTime, uint recordingFileIndex, uint recordingPicIndex) : base(XmlCommandID.CM_RequestRecordingJpeg)
        {
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.recType = recType;
            this.fileDateTime = new MessagingDateTime(fileDateTime);
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
        }
    }


    /// <summary>
    /// Requests a live picture rather than a recording. It is the only class here with controllID
    /// and controllInstance fields.
    /// </summary>
    [Serializable]
    public class CM_RequestLiveJpegPicture : XmlCommand
    {
        private uint managementUID;
        private int controllID;
        private int controllInstance;
        private uint cameraUID;
        /// <summary>
        /// A flag stored alongside the two resolution values. Nothing here checks them against each
        /// other, so the resolutions are kept even when the flag is false.
        /// </summary>
        private bool specifiedResolution;
        private int resolutionHorizontal;
        /// <summary>
        /// Like resolutionHorizontal, a signed int with no range check, so 0 or negative sizes are
        /// accepted.
        /// </summary>
        private int resolutionVertikal;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public int ControllID
        {
            get { return controllID; }
        }
        [SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [SoapIgnore]
        public bool SpecifiedResolution
        {
            get { return specifiedResolution; }
        }
        [SoapIgnore]
        public int ResolutionHorizontal
        {
            get { return resolutionHorizontal; }
        }
        [SoapIgnore]
        public int ResolutionVertikal
        {
            get { return resolutionVertikal; }
        }

        /// <summary>
        /// Seven positional parameters, including two adjacent int resolutions. Passing (…, true,
        /// 480, 640) stores a horizontal resolution of 480 and a vertical one of 640.
        /// </summary>
        public CM_RequestLiveJpegPicture(uint managementUID, int controllID, int controllInstance, uint cameraUID, bool specifiedResolution, int resolutionHorizontal, int resolutionVertikal) : base(XmlCommandID.CM_RequestLiveJpegPicture)
        {
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.cameraUID = cameraUID;
            this.specifiedResolution = specifiedResolution;
            this.resolutionHorizontal = resolutionHorizontal;
            this.resolutionVertikal = resolutionVertikal;
		}
    }
}
