using System;
using GARVAREN.VM.SysConf;

namespace GARVAREN.VM.EventLog
{
	#region "Table Log"
	/// <summary>
	/// One journal row per logged event. logLinkedEventTbl names the detail table that holds the
	/// rest of the event, so a consumer has to read both rows to see the whole event.
	/// </summary>
	public class LogTblEventEntry
	{
		public DateTime logDateTime;
		public LogEventType logEventType;
		/// <summary>
		/// LogLinkedEventTbl has no member with value 0, so on a newly created entry this field
		/// holds 0 and matches no table until it is set.
		/// </summary>
		public LogLinkedEventTbl logLinkedEventTbl;

	} //end of LogTblEventEntry

	/// <summary>
	/// One alarm row in the alert table. The logKey fields reference journal rows for the alarm
	/// itself, its acquisition, its quit and its clearing, so a single alarm can be linked to
	/// several log entries over its lifetime.
	/// </summary>
	public class LogTblAlertEntry
	{
		public Int64 alertKey;
		public Int64 subMngAlertKey;
		public Int64 foreignAlertCounter;
		public String foreignAlertKeyIdent;
		public DateTime alertDateTime;
		public AlertDeviceType alertDeviceType;
		public UInt32 alertDeviceUID;
		public UInt32 alertDeviceMngUID;
		public String alertDeviceName;
		public CameraFunctionModule cameraFunctionModule;
		public ObjectClassification alertObjectClassification;
		/// <summary>
		/// AlertType has no member with value 0, so a newly created entry holds an undefined alert
		/// type until it is assigned.
		/// </summary>
		public AlertType alertType;
		public Int32 alertActiveTime;
		public QuitCause alertQuitCause;
		public UInt32 quitUserUID;
		public String quitComment;
		public QuitMode quitMode;
		/// <summary>
		/// The four logKey fields for alert, acquire, quit and clear each default to 0 when the
		/// record is created. A row with only logKeyAlert filled in therefore still carries zeros
		/// in the other three.
		/// </summary>
		public Int64 logKeyAlert;
		public Int64 logKeyQuit;
		public String quitUserName;
		public Int64 logKeyAquire;
		public UInt32 aquireUserUID;
		public String aquireUserName;
		public Int64 logKeyClear;

	} //end of LogTblAlertEntry

	/// <summary>
	/// One recording clip row. It is identified by device, camera, recording type, file index and
	/// picture index, and it can point back to an alarm through alertKey.
	/// </summary>
	public class LogTblRecEntry
	{
		public Int64 recKey;
		public DateTime recFileDateTime;
		public UInt32 recFileIndex;
		public UInt32 recPicIndex;
		public DateTime recDateTime;
		public RecDeviceType recDeviceType;
		public UInt32 recDeviceMngUID;
		public UInt32 recDeviceUID;
		public UInt32 camMngUID;
		public UInt32 camUID;
		public String camName;
		/// <summary>
		/// RecMode, RecType and RecStatus all start at 1, so the default value 0 is not a valid
		/// stored state.
		/// </summary>
		public RecMode recMode;
		public RecType recType;
		public RecStatus recStatus;
		public Int32 recDuration;
		public Int32 recArchiv;
		public Int64 alertKey;
		public Int64 logKey;

	} //end of LogTblRecEntry

	/// <summary>
	/// One information row. The meaning of infoParam1 through infoParam4 and infoString depends on
	/// infoType and on the log event that references this row.
	/// </summary>
	public class LogTblInfoEntry
	{
		public Int64 infoKey;
		public InfoType infoType;
		public DeviceType deviceType;
		public UInt32 deviceMngUID;
		public UInt32 deviceUID;
		public String deviceName;
		public Int32 infoParam1;
		public Int32 infoParam2;
		public Int32 infoParam3;
		public Int32 infoParam4;
		public String infoString;
		public Int64 logKey;
	} //end of LogTblInfoEntry

	/// <summary>
	/// One alarm-forwarding row. logKeySubmit and logKeySubmitAck point to the journal entries for
	/// the forwarding and for its acknowledgement.
	/// </summary>
	public class LogTblSubmitEntry
	{
		public Int64 submitKey;
		public DateTime submitDateTime;
		public UInt32 submitCmsUID;
		public SubmitType submitType;
		public Int64 alertKeySubmit;
		public Int64 logKeySubmit;
		public Int64 logKeySubmitAck;

	} //end of LogTblSubmitEntry
	#endregion "Table Log"

	#region "Table Record"
	/// <summary>
	/// Parameters for stopping a single recording. They carry the same identifying fields as the
	/// clip row plus the journal key of the stop event.
	/// </summary>
	public class RecordTableStopRecord
	{
        public RecDeviceType recDeviceType;
        public UInt32 recDeviceMngUID;
        public UInt32 recDeviceUID;
        public UInt32 camMngUID;
        public UInt32 camUID;
        public RecType recType;
		public UInt32 recFileIndex;
		public UInt32 recPicIndex;
		public DateTime recDateTime;
		public Int32 recDuration;
		public Int64 logKeyStop;
	}
	/// <summary>
	/// Parameters for clearing a single clip. The clip is selected by device, camera, type, file
	/// index and picture index, and recStatus gives the status to write.
	/// </summary>
	public class RecordTableClearRecord
	{
        public RecDeviceType recDeviceType;
        public UInt32 recDeviceMngUID;
        public UInt32 recDeviceUID;
        public UInt32 camMngUID;
        public UInt32 camUID;
        public RecType recType;
		public UInt32 recFileIndex;
		public UInt32 recPicIndex;
		public DateTime recDateTime;
		public RecStatus recStatus;
		public Int64 logKeyClear;
	}
	/// <summary>
	/// Parameters for clearing every clip in one recording file. There is no picture index, so the
	/// selection covers the whole file. recKeyCount holds an Int32 count of recording keys.
	/// </summary>
	public class RecordTableClearRecordFile
	{
		public RecDeviceType recDeviceType;
		public UInt32 recDeviceMngUID;
		public UInt32 recDeviceUID;
		public UInt32 camMngUID;
		public UInt32 camUID;
		public RecType recType;
		public UInt32 recFileIndex;
		public RecStatus recStatus;
		public Int64 logKeyClear;
		public Int32 recKeyCount;
	}
	/// <summary>
	/// Parameters for clearing the clips of one camera and recording type between fromDateTime and
	/// toDateTime.
	/// </summary>
	public class RecordTableClearRecordsTimeSpan
    {
		public RecDeviceType recDeviceType;
		public UInt32 recDeviceMngUID;
		public UInt32 recDeviceUID;
		public UInt32 camMngUID;
		public UInt32 camUID;
		public RecType recType;
		public DateTime fromDateTime;
		public DateTime toDateTime;
		public RecStatus recStatus;
		public Int32 recKeyCount;
		public Int64 logKeyClear;
	}
	/// <summary>
	/// Parameters for changing the status of one clip without writing a journal key.
	/// </summary>
	public class RecordTableUpdateStatus
	{
		public RecDeviceType recDeviceType;
		public UInt32 recDeviceMngUID;
		public UInt32 recDeviceUID;
		public UInt32 camMngUID;
		public UInt32 camUID;
		public RecType recType;
		public UInt32 recFileIndex;
		public UInt32 recPicIndex;
		public DateTime recDateTime;
		public RecStatus recStatus;
	}
	#endregion "Table Record"

	#region "Structure DB Function Parameter"
	/// <summary>
	/// Filter for queries on the log table. The event type and linked table are passed as plain
	/// Int32 values rather than as their enums, so a value outside the enum range can still be
	/// passed as a filter.
	/// </summary>
	public class LogTableRequest
	{
		public DateTime fromDateTime;
		public DateTime toDateTime;
		public Int32 logEventType;
		public Int32 linkedEventTbl;
	}

	/// <summary>
	/// Filter for queries on the alert table. Apart from the two DateTime bounds, the enum-valued
	/// criteria are typed as Int32 here.
	/// </summary>
	public class AlertTableRequest
	{
		public DateTime fromDateTime;
		public DateTime toDateTime;
		public Int32 alertDeviceType;
		public UInt32 alertDeviceMngUID;
		public UInt32 alertDeviceUID;
		public String alertDeviceName;
		public Int32 alertType;
		public Int32 alertActiveTime;
		public Int32 alertQuitCause;
		public Int32 quitMode;
		public Int64 foreignAlertCounter;
	}

	/// <summary>
	/// Filter for queries on the recording table. Apart from the range bounds, it adds
	/// recordingDateTime as a separate point in time.
	/// </summary>
	public class RecordTableRequest
	{
		public DateTime fromDateTime;
		public DateTime toDateTime;
		public Int32 recDeviceType;
		public UInt32 recDeviceMngUID;
		public UInt32 recDeviceUID;
		public Int32 camMngUID;
		public Int32 camUID;
		public String camName;
		public Int32 recMode;
		public Int32 recType;
		public Int32 recStatus;
		public DateTime recordingDateTime;
	}

	/// <summary>
	/// Filter for queries on the info table. Unlike the other requests, logEventType is typed as
	/// the LogEventType enum here and not as Int32.
	/// </summary>
	public class InfoTableRequest
	{
		public DateTime fromDateTime;
		public DateTime toDateTime;
		public LogEventType logEventType;
		public Int32 infoType;
		public Int32 deviceType;
		public UInt32 deviceMngUID;
		public UInt32 deviceUID;
		public String deviceName;
		public Int32 infoParam1;
		public Int32 infoParam2;
		public Int32 infoParam3;
		public Int32 infoParam4;
	}

	/// <summary>
	/// Filter for a combined query over alarms and their recordings. maxAlertEntry is an Int32
	/// limit on the number of alarm entries.
	/// </summary>
	public class AlertRecordTableRequest
	{
		public DateTime fromDateTime;
		public DateTime toDateTime;
		public Int32 alertDeviceType;
		public UInt32 alertDeviceMngUID;
		public UInt32 alertDeviceUID;
		public Int32 alertType;
		public Int32 alertQuitCause;
		public Int32 quitMode;
		public Int32 recStatus;
		public Int64 foreignAlertCounter;
		public CameraFunctionModule cameraFunctionModule;
        public Int32 alertObjectClassification;
        public Int32 maxAlertEntry;
    }

    #endregion "Structure DB Function Parameter"

    #region "DB Enum"
    /// <summary>
    /// The values of these enums are stored as numbers in the journal tables, so existing numbers
    /// must not be changed or reused, and new members need new explicit values.
    /// </summary>
    public enum LogLinkedEventTbl
	{
		LinkedTblAlert = 1, //Alert Tabelle
		LinkedTblRecord = 2, //Recording Tabelle
		LinkedTblInfo = 3, //Information Tabelle
		LinkedTblPlate = 4, //Autokennzeichen Tabelle
		LinkedTblSubmit = 5, //Submit Tabelle
	} //end of LogLinkedEventTable

	/// <summary>
	/// The values are grouped by hundreds and tens by topic. Alert events 1 to 27 use the same
	/// numbers as the matching AlertType members, and each quit event equals its alert event plus
	/// 300; for example, LogAlertFire 11 corresponds to LogQuitFire 311.
	/// </summary>
	public enum LogEventType
	{
		LogAlertUnknownType = 0, //0 unspecified
		LogAlertDetection = 1, //1 Detection Alarm
		LogAlertTestAlert = 2, //2 Test Alarm
		LogAlertVideoFail = 3, //3 Video Fail Alarm,0x00000001
		LogAlertVideoAlert = 4, //4 Video Alert Alarm,0x00000002
		LogAlertTechnic = 5, //5 Technical Alarm,0x00000004
		LogAlertSabotage = 6, //6 Sabotage Alarm,0x00000008
		LogAlertDataFail = 7, //7 Data Fail Alarm,0x00000010
		LogAlertControlDisp = 8, //8 Control Display Alarm,0x00000020
		LogAlertItemRemoved = 9, //9 Item Removed Alarm,0x00000040
		LogAlertItemLeft = 10, //10 Item Left Alarm,0x00000080
		LogAlertFire = 11, //11 Fire Alarm,0x00000100
		LogAlertSmoke = 12, //12 Smoke Alarm,0x00000200
		LogAlertEmergencyLane = 13, //13 Emergency Lane Alarm,0x00000400
		PreAlertTypeFire = 14, //14 PreAlarm Fire,0x00000800
		/// <summary>
		/// Values 16 to 20 are reserve entries here, while AlertType uses 16, 17 and 18 for named
		/// types. A conversion by number therefore maps those alert types onto the reserve log
		/// events.
		/// </summary>
		PreAlertTypeSmoke = 15, //15,PreAlarm Smoke,0x00001000 (...SMOKEPREALARM...)
		AlertReserve1 = 16, //16 Alarm Type Reserved1,0x00002000
		AlertReserve2 = 17, //17 Alarm Type Reserved2,0x00004000
		AlertReserve3 = 18, //18 Alarm Type Reserved3,0x00008000
		AlertReserve4 = 19, //19 Alarm Type Reserved4,0x00010000
		AlertReserve5 = 20, //20 Alarm Type Reserved5,0x00020000
		LogAlertDoorOpened = 21, //21 Alert door opened ,0x00040000 Input Alarm
		LogAlertDoorClosed = 22, //22 Alert door closed ,0x00080000 Input Alarm
		LogAlertDoorForcedOpen = 23, //23 Alert door forced open ,0x00100000 Input Alarm
		LogAlertDoorOpenTooLong = 24, //24 Alert door open too long ,0x00200000 Input Alarm
		LogAlertAccessGranted = 25, //25 Alert access granted ,0x00400000 Input Alarm
		LogAlertAccessDenied = 26, //26 Alert access denied ,0x00800000 Input Alarm
		LogAlertSafetyZone = 27, //27 Alert SafetyZone

		//logs for alert quit
		LogAquireAlert = 30, //...Quit alarm because aquired...
		LogReleaseAquiredAlert = 31, //...Quit alarm because released...
		LogClearAlert = 32, //...Quit alarm because cleared...

		//logs for recordings
		LogRecAlmCam = 51, //...Alarm recording for camera ...
		LogRecAlmPic = 52, //...Alarm recording for JPEG from camera...
		LogRecAlmHist = 53, //...Alarm recording for history from camera...
		LogRecManCam = 60, //...Manual recording for camera...
		LogRecManPic = 61, //...Manual recording for JPEG from camera...
		LogRecManHist = 62, //...Manual recording for history from camera...
		LogRecPermCam = 70, //...Permanent recording for camera...
		LogRecActCam = 71, //...Activity recording for camera...
		LogRecActPic = 72, //...Activity recording for JPEG from camera...
		LogRecActHist = 73, //...Activity recording for history from camera...

		//logs for clear recordings
		LogRecStopRec = 80, //...Recording for camera has to stop...
		LogRecClearRec = 81, //...Recording for camera has to cleared...
		LogRecClearTimeSpan = 82, //...Recording for camera has to cleared...

		//logs for program
		LogProgChanged = 100, //...Program from sensor or counter changed...
		LogProgDetectActive = 101, //...Program detection activated ...
		LogProgDetectInactive = 102, //...Program detection deactivated...
		LogProgDayMode = 103, //...Program change to day mode...
		LogProgNightMode = 104, //...Program change to night mode...
		LogProgXdayActivate = 105, //...Program X-Day mode activated...
		LogProgXdayDeactivated = 106, //...Program X-Day mode deactivate...
		LogProgKeyQuitAuto = 107, //...Program quit active alarm automatically...
		LogProgKeyQuitManuel = 108, //...Program quit active alarm manual...
		LogProgUpdated = 109, //...Program updated...
		LogProgRevision = 110, //...Program revision sensors...
		LogProgRevisionOff = 111, //...Program revision sensors off...
		LogProgExternalProgActivate = 112, //...External program activate...
		LogProgExternalProgDeactivate = 113, //...External program deactivate...
		LogProgSnowModePossibleActivate = 114, //...Snow Mode Possible Activate...
		LogProgSnowModePossibleDeactivate = 115, //...Snow Mode Possible Deactivate...
		LogProgChangeProg = 116, //...Program ....Program von Sensor oder Schaltuhr gewechselt...
								 //logs for system
		LogSystemError = 150, //...IP/S-VEC has error or has to stopped...
		LogSystemReady = 151, //...IP/S-VEC is running ready...

		//logs for device
		LogDeviceConnected = 160, //...Device connected
		LogDeviceDisconnected = 161, //...Device disconnected
		LogDeviceNotLicensedDevice = 170, //...Device not licensed
		LogDeviceNotLicensedDetection = 171, //...Detection not licensed
		LogLicenseFileNotFound = 172, //...License file not found
		LogLicenseInvalidSignatur = 173, //...License invalid signature
		LogLicenseFormatError = 174, //...License format error
		LogLicenseInvalidIdent = 175, //...License invalid ident
		LogCameraRecError = 176, //...Camera Recording Error
		LogCameraRecClearError = 177, //...Camera Recording Clear Error
		LogDeviceServerRedundancyOn = 178, //...Device Server Redundancy On
		LogDeviceServerRedundancyOff = 179, //...Device Server Redundancy Off
		LogCameraRecAgeWarning = 180, //...Camera Recording Age Warning
		LogCameraRecAgeWarningCleared = 181, //...Camera Recording Age Warning Cleared
		LogCameraRecAgeError = 182, //...Camera Recording Age Error
		LogCameraRecAgeErrorCleared = 183, //...Camera Recording Age Error Cleared

		//logs for info
		LogInfoReset = 200, //...System has been reset...
		LogInfoClearSabo = 201, //...clear sabotage...
		LogInfoUserLogin = 202, //...User login...
		LogInfoUserRefused = 203, //...User login refused...
		LogInfoUserNotFound = 204, //...User login user not found...
		LogInfoUserLoggedOut = 205, //...User logged out...
		LogInfoSuppAlarm = 206, //...Suppress alarm...
		LogInfoExportError = 207, //...Export Error...
		LogInfoExportFinished = 208, //...Export Finished...
		LogInfoFreeText = 209, //...FreeText...
		LogInfoOutputActivated = 210, //...Output Activated...
		LogInfoOutputDeactivated = 211, //...Output deactivated...
		LogInfoInputActivated = 212, //...Input activated...
		LogInfoInputDeactivated = 213, //...Input deactivated...
		LogInfoUserButtonActivated = 214, //...User Button activated...
		LogInfoUserButtonDeactivated = 215, //...User Button deactivated...
		LogInfoTimerActivated = 216, //...Timer activated...
		LogInfoTimerDeactivated = 217, //...Timer deactivated...
		LogInfoCameraEnabled = 218, //...Camera enabled ...
		LogInfoCameraDisabled = 219, //...Camera disabled...
		LogInfoPTSelected = 220, //...PT selected...
		LogInfoPTDeselected = 221, //...PT deselected...
		LogInfoCameraAlert = 222, //...Camera Alert validated ...
		LogInfoCameraLiveDisplayed = 223, //...Camera Live displayed ...
		LogInfoCameraLiveCleared = 224, //...Camera Live cleared ...
		LogInfoSequenceDisplayed = 225, //...Sequence displayed...
		LogInfoSequenceCleared = 226, //...Sequence cleared...
		LogInfoCameraControlDisplayed = 227, //...Camera Control displayed ...
		LogInfoCameraControlCleared = 228, //...Camera Control cleared ...
		LogInfoCameraQuitted = 229, //...Camera Quitted ...
		LogManagementConnected = 230, //...Management connected
		LogManagementDisconnected = 231, //...Management disconnected
		LogManagementNotLicensedManagement = 232, //...Management not licensed
		LogInfoXMLConfChanged = 233, //...XML configuration changed...
		LogInfoSensorProgChanged = 234, //...Sensor Program changed...
		LogManagementActive = 235, //...Management active !...
		LogManagementRevision = 236, //...Management entered revision...
		LogInfoUserChanged = 237, //...User with username ... changed...
		LogInfoUserGroupChanged = 238, //...User group with Name ... changed...

		//logs for alert submit
		LogSubmitAlert = 240, //...Submit mode alert received...
		LogSubmitAck = 241, //...Submit mode acknowledge received...
		LogInfoPermArchivStatus = 250, //...Permanent archive status changed ...
		LogInfoRemoveWriteProtectionFile = 251, //...Remove write protection for file...
		LogInfoSetWriteProtectionFile = 252, //...Set write protection for file...
		LogInfoManuellClearFile = 253, //...File Cleared Manuell...
		LogInfoRecordingCleared = 254, //...Recording with ID ... cleared...
		LogInfoUserAquireAlert = 255, //...User aquire alert ...
		LogInfoUserReleaseAquiredAlert = 256, //...User release aquired alert ...
		LogInfoRecordExportUser = 257, //...Record Export User ...
		LogInfoRecordExportFile = 258, //...Record Export File ...
		LogInfoDoorAccessed = 261, //...Door accessed
		LogInfoDoorLocked = 262, //...Door locked
		LogInfoDoorUnlocked = 263, //...Door unlocked
		LogInfoDoorBlocked = 264, //...Door blocked 
		LogInfoDoorOpened = 265, //...Door opened 
		LogInfoDoorClosed = 266, //...Door closed
		LogInfoDoorForcedOpen = 267, //...Door forced open
		LogInfoDoorOpenTooLong = 268, //...Door open too long
		LogInfoDoorTamper = 269, //...Door tamper
		LogInfoDoorFault = 270, //...Door fault
		LogInfoAccessPointEnabled = 271, //...AccessPoint enabled
		LogInfoAccessPointDisabled = 272, //...AccessPoint disabled
		LogInfoExternalAuthorization = 273, //...external authorization
		LogInfoAccessPointGranted = 274, //...AccessPoint access granted
		LogInfoAccessPointDenied = 275, //...AccessPoint access denied

		//logs for camera live/plaback streams
		LogInfoCameraMonitoredDisplayed = 281, //...Camera monitored video displayed
		LogInfoCameraMonitoredCleared = 282, //...Camera monitored video cleared
		LogInfoCameraMonitoredTimeout = 283, //...Camera monitored video timeout
		LogInfoCameraLiveStreamTimeout = 284, //...Camera live video stream timeout
		LogInfoCameraPlaybackStreamTimeout = 285, //...Camera playback video stream timeout

		//logs for live/plaback single pictures
		LogInfoSinglePictureLiveSaved = 290, //...Stream single picture from live saved to disk
		LogInfoSinglePictureLivePrinted = 291, //...Stream single picture from live sent to printer
		LogInfoSinglePicturePlaybackSaved = 293, //...Stream single picture from playback saved to disk
		LogInfoSinglePicturePlaybackPrinted = 294, //...Stream single picture from playback sent to printer

		//logs for view recordings
		LogInfoPlaybackDataBaseSearch = 295, //...Record database search
		LogInfoPlaybackStarted = 296, //...Playback started
		LogInfoEventListOpened = 297, //...Event List opened
		LogInfoTimeMachineStarted = 298, //...Time machine started

		//logs for alert quit
		LogQuitUnknownType = 300, //...Quit alert of unknown type...
		LogQuitDetection = 301, //...Quit detection alert...
		LogQuitTestAlert = 302, //...Quit test alert...
		LogQuitVideoFail = 303, //...Quit video fail alert...
		LogQuitVideoAlert = 304, //...Quit video alert alert...
		LogQuitTechnic = 305, //...Quit technical alert...
		LogQuitSabotage = 306, //...Quit sabotage alert
		LogQuitDataFail = 307, //...Quit data fail alert
		LogQuitControlDisp = 308, //...Quit control display alert
		LogQuitItemRemoved = 309, //...Quit item removed alert
		LogQuitItemLeft = 310, //...Quit item left alert
		LogQuitFire = 311, //...Quit fire alert
		LogQuitSmoke = 312, //...Quit smoke alert
		LogQuitEmergencyLane = 313, //...Quit emergency lane alert
		LogQuitPreTypeFire = 314, //...Quit PreAlarm fire alert
		LogQuitPreTypeSmoke = 315, //...Quit PreAlarm smoke alert
		LogQuitReserve1 = 316, //...Quit Type Reserved 1 alert
		LogQuitReserve2 = 317, //...Quit Type Reserved 2 alert
		LogQuitReserve3 = 318, //...Quit Type Reserved 3 alert
		LogQuitReserve4 = 319, //...Quit Type Reserved 4 alert
		LogQuitReserve5 = 320, //...Quit Type Reserved 5 alert
		LogQuitDoorOpened = 321, //...Quit Type Door opened alert
		LogQuitDoorClosed = 322, //...Quit Type Door closed alert
		LogQuitDoorForcedOpen = 323, //...Quit Type Door forced open alert
		LogQuitDoorOpenTooLong = 324, //...Quit Type Door open too long alert
		LogQuitAccessGranted = 325, //...Quit Type access granted alert
		LogQuitAccessDenied = 326, //...Quit Type access denied alert
		LogQuitSafetyZone = 327, //...Quit Type safety zone alert

		//logs for database backup and restore
		LogInfoBackupDataBase = 330, //...Backup database done...
		LogInfoBackupDataBaseError = 331, //...Backup database error...
		LogInfoRestoreDataBase = 332, //...Restore database done...
		LogInfoRestoreDataBaseError = 333, //...Restore database error...
		LogInfoBackupConfig = 334, //...Backup pro.xml done...
		LogInfoBackupConfigError = 335, //...Backup pro.xml error...
		LogInfoRestoreConfig = 336, //...Restore pro.xml done...
		LogInfoRestoreConfigError = 337, //...Restore pro.xml error...
		LogInfoBackupMediaFile = 338, //...Backup media file done...
		LogInfoBackupMediaFileError = 339, //...Backup media file error...
		LogInfoRestoreMediaFile = 340, //...Restore media file done...
		LogInfoRestoreMediaFileError = 341, //...Restore media file error...

		//logs for video backup
		LogInfoPrepareVideoBackup = 350, //...Prepare video backup...
		LogInfoVideoBackupPrepared = 351, //...Video Backup prepared...
		LogInfoStartVideoBackup = 352, //...Start video backup...
		LogInfoVideoBackupFinished = 353, //...Video Backup finished...
		LogInfoVideoBackupError = 354, //...Video Backup error...
		LogInfoVideoBackupStartDelete = 355, //...Start video backup delete...
		LogInfoVideoBackupDeleted = 356, //...Video Backup deleted...
		LogInfoVideoBackupDeleteError = 357, //...Video Backup delete error...

		//logs for user
		LogInfoUserPasswordChanged = 360, //...User password changed...

		//logs for camera direct record (for rtsp and onvif)
		LogInfoCameraManualRecStarted = 371, //...Camera Manual Record Started...
		LogInfoCameraManualRecStopped = 372, //...Camera Manual Record Stopped...

		//logs for camera direct stream (for rtsp and onvif)
		LogInfoCameraStreamRequested = 381, //...Camera Stream requested ...
		LogInfoCameraStreamCleared = 382, //...Camera Stream cleared ...

		//logs camera recording started/stopped
		LogInfoCameraRecStarted = 383, //...Camera Recording started...
		LogInfoCameraRecStopped = 384, //...Camera Recording stopped...

		//logs camera output set/reset
		LogInfoCameraOutputSet = 385, //...Output set...
		LogInfoCameraOutputReset = 386, //...Output reset...

		//logs ptz camera
		LogInfoPTLocked = 392, //...PT locked...
		LogInfoPTUnlocked = 393, //...PT unlocked...
		/// <summary>
		/// 391 is declared after 392 and 393. Because every member has an explicit value, the order
		/// of declaration does not affect any number.
		/// </summary>
		LogInfoXMLSignatureError = 391,//...XML Signature error...
		
		//LPR list 
		LogInfoLPRListAdded = 401,//...LPR List added...
		LogInfoLPRListDeleted = 402,//...LPR List deleted...
		LogInfoLPRListChanged = 403,//...LPR List changed...
		LogInfoConfigAnprOpened = 404,//...Config ANPR opened...

		//System
		LogInfoSystemConfigOpened = 411, //...System Config opened...
		LogInfoSystemConfigImported = 412, //...System Config Import...
		LogInfoSystemConfigStored = 413, //...System Config Stored...
		LogInfoSystemConfigExported = 414, //...System Config Exported...
		LogInfoSystemPasswordRuleChanged = 415, //...System Password Rule Changed...

	} //end of LogEventType

	/// <summary>
	/// This enum has no member with value 0, so default(AlertDeviceType) matches no device type.
	/// </summary>
	public enum AlertDeviceType
	{
		AlertDeviceCam = 1, //cameras
		AlertDeviceInput = 2, //sensors or alarm buttons
		AlertDeviceCar = 3,//car access points
		AlertDeviceDoor = 4, //access door
		AlertDeviceAccessPoint = 5, //access point
	} //end of LogAlertDeviceType

	/// <summary>
	/// The values 1 to 27 match the alert event numbers in LogEventType except for 16, 17 and 18.
	/// Values 28 to 30 have no counterpart in LogEventType.
	/// </summary>
	public enum AlertType
	{
		AlertTypeDetection = 1, //alert typ detection
		AlertTypeTestAlert = 2, //alert typ test alert
		AlertTypeVideoFail = 3, //alert typ video failure
		AlertTypeVideoAlert = 4, //alert typ video alert
		AlertTypeTechnic = 5, //alert typ technical
		AlertTypeSabotage = 6, //alert typ sabotage
		AlertTypeDataFail = 7, //alert typ data failure
		AlertTypeControlDisp = 8, //alert typ control display
		AlertTypeItemRemoved = 9, //alert typ item removed
		AlertTypeItemLeft = 10, //alert typ item left
		AlertTypeFire = 11, //alert typ fire
		AlertTypeSmoke = 12, //alert typ smoke
		AlertEmergencyLane = 13, //alert emergency lane
		PreAlertTypeFire = 14, //alert typ PreAlarm fire
		PreAlertTypeSmoke = 15, //alert typ PreAlarm smoke
		AlertType3DZoneDetection = 16, //alert typ 3D Zone Detection
		AlertTypeCar = 17, //alert typ car access
		AlertTypeLoitering = 18, //alert typ Loitering
		AlertReserve4 = 19, //alert Reserve 4
		AlertReserve5 = 20, //alert Reserve 5
		AlertDoorOpened = 21, //alert typ door opened
		AlertDoorClosed = 22, //alert typ door closed
		AlertDoorForcedOpen = 23, //alert typ door forced open
		AlertDoorOpenTooLong = 24, //alert typ door open too long
		AlertAccessGranted = 25, //alert typ access granted
		AlertAccessDenied = 26, //alert typ access denied
		AlertTypeSafetyZone = 27, //alert typ safetyzone
		AlertLprBlackList = 28, //alert blacklist
		AlertLprWhiteList = 29, //alert whitelist
		AlertLprOtherList = 30, //alert other list
		AlertBarrierControlEmergencyLane = 31, //alert barrier control emergency lane
	} //end of LogAlertType

	public enum InfoType
	{
		Warning = 1,
		Error = 2,
		Status = 3,
	} //end of LogInfoType

	/// <summary>
	/// These values do not match AlertDeviceType; for example, a camera is 1 in both, but a door is
	/// 16 here and 4 there. Each type has to be converted by name, not by number.
	/// </summary>
	public enum DeviceType
	{
		DeviceCam = 1,
		DeviceInput = 2,
		DeviceOutput = 3,
		DeviceServer = 4,
		FtpServer = 5,
		LanClient = 6,
		InternetClient = 7,
		Webserver = 8,
		Management = 9,
		SubSystem = 10,
		IODevice = 11,
		DeviceCar = 12,
		UserButton = 13,
		Timer = 14,
		DeviceSequence = 15,
		DeviceDoor = 16,
		AccessPoint = 17,
		MultiSiteStreamingServer = 18,
		MonitoringService = 19,
		BackupServer = 20,
		ANPR = 21,
		LPRList = 22,
	} //end of LogDeviceType

	/// <summary>
	/// QuitMode is separate from the quit log events 300 to 327. It records how an alarm was quit,
	/// not which kind of alarm it was.
	/// </summary>
	public enum QuitMode
	{
		LogQuitMan = 1, //...manual quit...
		LogQuitTimer = 2, //...auto quit with timer...
		LogQuitCause = 3, //...auto quit with cause...
		LogQuitAuto = 4, //...auto quit due program...
		LogQuitExtern = 5, //...external quit initiated by CMS...
	} //end of LogQuitMode

	/// <summary>
	/// Only two states exist, and both are non-zero, so a submit row with the default value 0 has
	/// no defined type.
	/// </summary>
	public enum SubmitType
	{
		NoSubmit = 1, //Loop2 relay at IP/S ServerClient PC does not change
		Submitted = 2, //Loop2 relay at IP/S ServerClient PC closes
	} //end of LogSubmitType
	#endregion "DB Enum"

	#region "Table Record Enum"
	/// <summary>
	/// The numbers differ from DeviceType, where DeviceServer is 4 and FtpServer is 5, so the two
	/// enums must not be cast into each other.
	/// </summary>
	public enum RecDeviceType
	{
		DeviceServer = 1, //Internal Video Medium
		FtpServer = 2, //Ftp Video Medium
	}
	public enum RecMode
	{
		AlarmRecording = 1, //Alarm recording
		ManuellRecording = 2, //Manuell recording
		PermRecording = 3, //Permanent recording
		ActivityRecording = 4, //Activity recording
	}
	/// <summary>
	/// Apart from the four base types 1 to 4, the number is built as block plus network profile:
	/// the tens digit gives the stream and its use, and the units digit gives the profile. Units 1,
	/// 4 and 7 mean LAN, units 2, 5 and 8 mean HD, and units 3, 6 and 9 mean WAN; for example, 25
	/// is LivePermArchiveStream1HD.
	/// </summary>
	public enum RecType
	{
		LiveRecording = 1,
		HistoryRecording = 2,
		JpegRecording = 3,
		LivePermArchiveRecording = 4,
		LiveDefaultLAN = 11,
		LiveDefaultHD = 12,
		LiveDefaultWAN = 13,
		LivePermArchiveDefaultLAN = 14,
		LivePermArchiveDefaultHD = 15,
		LivePermArchiveDefaultWAN = 16,
		HistoryDefaultLAN = 17,
		HistoryDefaultHD = 18,
		HistoryDefaultWAN = 19,
		LiveStream1LAN = 21,
		LiveStream1HD = 22,
		LiveStream1WAN = 23,
		LivePermArchiveStream1LAN = 24,
		LivePermArchiveStream1HD = 25,
		LivePermArchiveStream1WAN = 26,
		HistoryStream1LAN = 27,
		HistoryStream1HD = 28,
		HistoryStream1WAN = 29,
		LiveStream2LAN = 31,
		LiveStream2HD = 32,
		LiveStream2WAN = 33,
		LivePermArchiveStream2LAN = 34,
		LivePermArchiveStream2HD = 35,
		LivePermArchiveStream2WAN = 36,
		HistoryStream2LAN = 37,
		HistoryStream2HD = 38,
		HistoryStream2WAN = 39,
		/// <summary>
		/// The JPEG blocks use only units 1 to 3 in each group of ten, so 44 to 49, 54 to 59 and 64
		/// to 69 are free.
		/// </summary>
		JpegDefaultLAN = 41,
		JpegDefaultHD = 42,
		JpegDefaultWAN = 43,
		JpegStream1LAN = 51,
		JpegStream1HD = 52,
		JpegStream1WAN = 53,
		JpegStream2LAN = 61,
		JpegStream2HD = 62,
		JpegStream2WAN = 63,
    }
	/// <summary>
	/// A clip row starts as ClipAvailable. The two Cleared values tell apart a deletion done
	/// automatically from one done by hand.
	/// </summary>
	public enum RecStatus
	{
		ClipAvailable = 1,
		ClearedAuto = 2,
		ClearedMan = 3,
	}
    #endregion "Table Record Enum"
}
