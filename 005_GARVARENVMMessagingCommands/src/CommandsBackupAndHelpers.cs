/*
 * Defines the serializable message objects exchanged for video backup and backup deletion, plus
 * small data holders and a compression helper for binary payloads. Each command class passes its
 * own XmlCommandID to the XmlCommand base constructor, takes its values once in the constructor,
 * and exposes them through read-only properties. Date values go through MessagingDateTime, which
 * stores raw ticks, rejects Local-kind input and always hands back a Utc DateTime. Compression
 * turns strings (as UTF-8) or BinaryFormatter-serialized objects into a four-byte
 * uncompressed-length header followed by a GZip stream, and reverses that. The reverse methods
 * size their output buffer from that header alone.
 */
using System;
using GARVAREN.VM.CommonEnums;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
#pragma warning disable 1591

namespace GARVAREN.VM.Messaging.Commands
{
    #region ManagementBackup (MB) Commands
    /// <summary>
    /// Carries the settings for a video backup job: the time range, cameras and stream profiles,
    /// the hash, encryption and MP4 options, user credentials and the destination. The class has no
    /// setters, so every value is fixed at construction.
    /// </summary>
    [Serializable]
    public class MB_PrepareVideoBackup : XmlCommand
    {
        private uint   managementUID;
        private string managementName;
        private string backupTaskID;
        private uint   deviceServerUID;
        /// <summary>
        /// Dates are held as MessagingDateTime rather than DateTime, so a Local-kind value is
        /// rejected when the command is built and not when it is read.
        /// </summary>
        private MessagingDateTime fromDateTime;
        private MessagingDateTime toDateTime;
        /// <summary>
        /// The caller's array reference is stored as is, so the caller can still change the
        /// contents after construction. Null is accepted here and returned unchanged by the
        /// property.
        /// </summary>
        private uint[] cameraList;
        private int[]  streamProfileList;
        private bool   createBackupHashFile;
        private bool   encryptBackFiles;
        private string userName;
        private string userPassword;
        private bool   useSecondPassword;
        private string userSecondPassword;
        private bool   convertToMP4;
        private string destinationPath;
        private string destinationUserName;
        private string destinationPassword;

        /// <summary>
        /// SoapIgnore makes SOAP-encoded XML serialization skip these getters. Binary serialization
        /// of a [Serializable] class writes the private fields, so those fields are what actually
        /// carry the data.
        /// </summary>
        [SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        [SoapIgnore]
        public string ManagementName { get { return managementName; } }
        [SoapIgnore]
        public string BackupTaskID { get { return backupTaskID; } }
        [SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }
        /// <summary>
        /// Returns a DateTime rebuilt from the stored ticks with Kind Utc, whatever Kind the
        /// constructor received, as long as it was not Local.
        /// </summary>
        [SoapIgnore]
        public DateTime FromDateTime { get { return fromDateTime.DateTime; } }
        [SoapIgnore]
        public DateTime ToDateTime { get { return toDateTime.DateTime; } }
        [SoapIgnore]
        public uint[] CameraList { get { return cameraList; } }
        [SoapIgnore]
        public int[] StreamProfileList { get { return streamProfileList; } }
        [SoapIgnore]
        public bool CreateBackupHashFile { get { return createBackupHashFile; } }
        [SoapIgnore]
        public bool EncryptBackFiles { get { return encryptBackFiles; } }
        [SoapIgnore]
        public string UserName { get { return userName; } }
        [SoapIgnore]
        public string UserPassword { get { return userPassword; } }
        [SoapIgnore]
        public bool UseSecondPassword { get { return useSecondPassword; } }
        [SoapIgnore]
        public string UserSecondPassword { get { return userSecondPassword; } }
        [SoapIgnore]
        public bool ConvertToMP4 { get { return convertToMP4; } }
        [SoapIgnore]
        public string DestinationPath { get { return destinationPath; } }
        [SoapIgnore]
        public string DestinationUserName { get { return destinationUserName; } }
        [SoapIgnore]
        public string DestinationPassword { get { return destinationPassword; } }

        /// <summary>
        /// Parameters map one-to-one onto the private fields. Beyond the date kind check done by
        /// MessagingDateTime, nothing is validated: empty strings, null arrays and a from date
        /// later than the to date are all kept unchanged.
        /// </summary>
        public MB_PrepareVideoBackup(
         uint     managementUID,
         string   managementName,
         string   backupTaskID,
         uint     deviceServerUID,
         DateTime fromDateTime, 
         DateTime toDateTime,
         uint[]   cameraList,
         int[]    streamProfileList,
         bool     createBackupHashFile,
         bool     encryptBackFiles,
         string   userName,
         string   userPassword,
         bool     useSecondPassword,
         string   userSecondPassword,
         bool     convertToMP4,
         string   destinationPath,
         string   destinationUserName,
         string   destinationPassword)
         : base(XmlCommandID.MB_PrepareVideoBackup)
        {
            this.managementUID        = managementUID; 
            this.managementName       = managementName;
            this.backupTaskID         = backupTaskID;
            this.deviceServerUID      = deviceServerUID;
            // If fromDateTime is Local-kind, the MessagingDateTime constructor throws here, before
            // toDateTime or any later field is assigned, and the half-built command never reaches
            // the caller.
            this.fromDateTime         = new MessagingDateTime(fromDateTime);
            this.toDateTime           = new MessagingDateTime(toDateTime);
            this.cameraList           = cameraList;
            this.streamProfileList    = streamProfileList;
            this.createBackupHashFile = createBackupHashFile;
            this.encryptBackFiles     = encryptBackFiles;
            this.userName             = userName;
            this.userPassword         = userPassword;
            this.useSecondPassword    = useSecondPassword;
            this.userSecondPassword   = userSecondPassword;
            this.convertToMP4         = convertToMP4;
            this.destinationPath      = destinationPath;
            this.destinationUserName  = destinationUserName;
            this.destinationPassword  = destinationPassword;
        }
    }

    /// <summary>
    /// Holds exactly the same field set as MB_PrepareVideoBackup and differs only in the
    /// XmlCommandID it passes to the base. A field added to one class is not picked up by the
    /// other.
    /// </summary>
    [Serializable]
    public class MB_StartVideoBackup : XmlCommand
    {
        private uint   managementUID;
        private string managementName;
        private string backupTaskID;
        private uint   deviceServerUID;
        private MessagingDateTime fromDateTime;
        private MessagingDateTime toDateTime;
        private uint[] cameraList;
        private int[]  streamProfileList;
        private bool   createBackupHashFile;
        private bool   encryptBackFiles;
        private string userName;
        private string userPassword;
        private bool   useSecondPassword;
        private string userSecondPassword;
        private bool   convertToMP4;
        private string destinationPath;
        private string destinationUserName;
        private string destinationPassword;

        [SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        [SoapIgnore]
        public string ManagementName { get { return managementName; } }
        [SoapIgnore]
        public string BackupTaskID { get { return backupTaskID; } }
        [SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }
        [SoapIgnore]
        public DateTime FromDateTime { get { return fromDateTime.DateTime; } }
        [SoapIgnore]
        public DateTime ToDateTime { get { return toDateTime.DateTime; } }
        [SoapIgnore]
        public uint[] CameraList { get { return cameraList; } }
        [SoapIgnore]
        public int[] StreamProfileList { get { return streamProfileList; } }
        [SoapIgnore]
        public bool CreateBackupHashFile { get { return createBackupHashFile; } }
        [SoapIgnore]
        public bool EncryptBackFiles { get { return encryptBackFiles; } }
        [SoapIgnore]
        public string UserName { get { return userName; } }
        [SoapIgnore]
        public string UserPassword { get { return userPassword; } }
        [SoapIgnore]
        public bool UseSecondPassword { get { return useSecondPassword; } }
        [SoapIgnore]
        public string UserSecondPassword { get { return userSecondPassword; } }
        [SoapIgnore]
        public bool ConvertToMP4 { get { return convertToMP4; } }
        [SoapIgnore]
        public string DestinationPath { get { return destinationPath; } }
        [SoapIgnore]
        public string DestinationUserName { get { return destinationUserName; } }
        [SoapIgnore]
        public string DestinationPassword { get { return destinationPassword; } }

        public MB_StartVideoBackup(
         uint     managementUID,
         string   managementName,
         string   backupTaskID,
         uint     deviceServerUID,
         DateTime fromDateTime, 
         DateTime toDateTime,
         uint[]   cameraList,
         int[]    streamProfileList,
         bool     createBackupHashFile,
         bool     encryptBackFiles,
         string   userName,
         string   userPassword,
         bool     useSecondPassword,
         string   userSecondPassword,
         bool     convertToMP4,
         string   destinationPath,
         string   destinationUserName,
         string   destinationPassword)
         : base(XmlCommandID.MB_StartVideoBackup)
        {
            this.managementUID        = managementUID; 
            this.managementName       = managementName;
            this.backupTaskID         = backupTaskID;
            this.deviceServerUID      = deviceServerUID;
            this.fromDateTime         = new MessagingDateTime(fromDateTime);
            this.toDateTime           = new MessagingDateTime(toDateTime);
            this.cameraList           = cameraList;
            this.streamProfileList    = streamProfileList;
            this.createBackupHashFile = createBackupHashFile;
            this.encryptBackFiles     = encryptBackFiles;
            this.userName             = userName;
            this.userPassword         = userPassword;
            this.useSecondPassword    = useSecondPassword;
            this.userSecondPassword   = userSecondPassword;
            this.convertToMP4         = convertToMP4;
            this.destinationPath      = destinationPath;
            this.destinationUserName  = destinationUserName;
            this.destinationPassword  = destinationPassword;
        }
    }

    /// <summary>
    /// Identifies the backup to abort only by the management and device server UIDs. No task ID or
    /// time range is carried.
    /// </summary>
    [Serializable]
    public class MB_AbortVideoBackup : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;

        [SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        [SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }

        public MB_AbortVideoBackup(
         uint managementUID,
         uint deviceServerUID)
         : base(XmlCommandID.MB_AbortVideoBackup)
        {
            this.managementUID   = managementUID;
            this.deviceServerUID = deviceServerUID;
        }
    }

    /// <summary>
    /// Has no payload, so the command is identified solely by the XmlCommandID passed to the base
    /// constructor.
    /// </summary>
    [Serializable]
    public class MB_ReplyWatchDog : XmlCommand
    {
        public MB_ReplyWatchDog() : base(XmlCommandID.MB_ReplyWatchDog)
        {}
    }

    /// <summary>
    /// Like the reply class above, it carries nothing but its XmlCommandID.
    /// </summary>
    [Serializable]
    public class MB_WatchDog : XmlCommand
    {
        public MB_WatchDog() : base(XmlCommandID.MB_WatchDog)
        {}
    }

    /// <summary>
    /// Carries a single flag that is set once in the constructor.
    /// </summary>
    [Serializable]
    public class MB_NewConfiguration : XmlCommand
    {
        /// <summary>
        /// Read back through Disconnect. This class never interprets the flag itself.
        /// </summary>
        private bool disconnect;

        [SoapIgnore]
        public bool Disconnect { get { return disconnect; } }

        public MB_NewConfiguration(
         bool disconnect)
         : base(XmlCommandID.MB_NewConfiguration)
        {
            this.disconnect = disconnect;
        }
    }

    /// <summary>
    /// Names the management and device server that a deletion check applies to. It carries no task
    /// ID, unlike the deletion result commands further down.
    /// </summary>
    [Serializable]
    public class MB_CheckDeletion : XmlCommand
    {
        private uint   managementUID;
        private string managementName;
        private uint   deviceServerUID;

        [SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        [SoapIgnore]
        public string ManagementName { get { return managementName; } }
        [SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }

        public MB_CheckDeletion(
         uint   managementUID,
         string managementName,
         uint   deviceServerUID)
         : base(XmlCommandID.MB_CheckDeletion)
        {
            this.managementUID   = managementUID;
            this.managementName  = managementName;
            this.deviceServerUID = deviceServerUID;
        }
    }
    #endregion

    #region VideoBackupManagement (BM) Commands
    /// <summary>
    /// Payload-free request whose meaning comes only from its XmlCommandID.
    /// </summary>
    [Serializable]
    public class BM_RequestXMLConfig : XmlCommand
    {
        public BM_RequestXMLConfig() : base(XmlCommandID.BM_RequestXMLConfig)
        {}
    }

    /// <summary>
    /// Reports totals as unsigned 32-bit counters, so negative values cannot be represented. The
    /// constructor stores them without any range or consistency checks.
    /// </summary>
    [Serializable]
    public class BM_VideoBackupPrepared : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private uint totalCameraBackups;
        private uint totalVideoFiles;
        private uint totalMB;
        private uint totalBackupTime;

        [SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        [SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }
        [SoapIgnore]
        public uint TotalCameraBackups { get { return totalCameraBackups; } }
        [SoapIgnore]
        public uint TotalVideoFiles { get { return totalVideoFiles; } }
        [SoapIgnore]
        public uint TotalMB { get { return totalMB; } }
        [SoapIgnore]
        public uint TotalBackupTime { get { return totalBackupTime; } }

        public BM_VideoBackupPrepared(
         uint managementUID, 
         uint deviceServerUID,
         uint totalCameraBackups, 
         uint totalVideoFiles,
         uint totalMB,
         uint totalBackupTime)
         : base(XmlCommandID.BM_VideoBackupPrepared)
        {
            this.managementUID        = managementUID;
            this.deviceServerUID      = deviceServerUID;
            this.totalCameraBackups   = totalCameraBackups;
            this.totalVideoFiles      = totalVideoFiles;
            this.totalMB              = totalMB;
            this.totalBackupTime      = totalBackupTime;
        }
    }

    /// <summary>
    /// The error is a plain int code. How it is interpreted is left to whoever reads
    /// BackupServiceError.
    /// </summary>
    [Serializable]
    public class BM_VideoBackupError : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        /// <summary>
        /// Stored as int rather than an enum, so any integer passes through unchanged.
        /// </summary>
        private int backupServiceError;

        [SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        [SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }
        [SoapIgnore]
        public int BackupServiceError { get { return backupServiceError; } }

        public BM_VideoBackupError(
         uint managementUID,
         uint deviceServerUID,
         int  backupServiceError)
         : base(XmlCommandID.BM_VideoBackupError)
        {
            this.managementUID       = managementUID;
            this.deviceServerUID     = deviceServerUID;
            this.backupServiceError  = backupServiceError;
        }
    }

    /// <summary>
    /// Progress report holding pairs of total and done counters for camera backups, video files,
    /// megabytes and time, plus the camera being processed and a state code.
    /// </summary>
    [Serializable]
    public class BM_VideoBackupStatus : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private uint cameraUID;
        private uint totalCameraBackups;
        private uint doneCameraBackups;
        private uint totalVideoFiles;
        private uint doneVideoFiles;
        private uint totalMB;
        private uint doneMB;
        private uint totalBackupTime;
        private uint doneBackupTime;
        /// <summary>
        /// Kept as a raw int, like the error codes in this file, so values are not checked against
        /// any enum.
        /// </summary>
        private int backupState;

        [SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        [SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }
        [SoapIgnore]
        public uint CameraUID { get { return cameraUID; } }
        [SoapIgnore]
        public uint TotalCameraBackups { get { return totalCameraBackups; } }
        [SoapIgnore]
        public uint DoneCameraBackups { get { return doneCameraBackups; } }
        [SoapIgnore]
        public uint TotalVideoFiles { get { return totalVideoFiles; } }
        [SoapIgnore]
        public uint DoneVideoFiles { get { return doneVideoFiles; } }
        [SoapIgnore]
        public uint TotalMB { get { return totalMB; } }
        [SoapIgnore]
        public uint DoneMB { get { return doneMB; } }
        [SoapIgnore]
        public uint TotalBackupTime { get { return totalBackupTime; } }
        [SoapIgnore]
        public uint DoneBackupTime { get { return doneBackupTime; } }
        [SoapIgnore]
        public int BackupState { get { return backupState; } }

        /// <summary>
        /// Nothing here checks that a done value stays at or below its matching total. For example,
        /// doneVideoFiles 12 with totalVideoFiles 10 is stored as given.
        /// </summary>
        public BM_VideoBackupStatus(
         uint managementUID, 
         uint deviceServerUID,
         uint cameraUID,
         uint totalCameraBackups, 
         uint doneCameraBackups, 
         uint totalVideoFiles,
         uint doneVideoFiles,
         uint totalMB,
         uint doneMB,
         uint totalBackupTime,
         uint doneBackupTime,
         int  backupState)
         : base(XmlCommandID.BM_VideoBackupStatus)
        {
            this.managementUID        = managementUID;
            this.deviceServerUID      = deviceServerUID;
            this.cameraUID            = cameraUID;
            this.totalCameraBackups   = totalCameraBackups;
            this.doneCameraBackups    = doneCameraBackups;
            this.totalVideoFiles      = totalVideoFiles;
            this. doneVideoFiles      = doneVideoFiles;
            this. totalMB             = totalMB;
            this.doneMB               = doneMB;
            this.totalBackupTime      = totalBackupTime;
            this.doneBackupTime       = doneBackupTime;
            this.backupState          = backupState;
        }    
    }

    [Serializable]
    public class BM_ReplyWatchDog : XmlCommand
    {
        public BM_ReplyWatchDog() : base(XmlCommandID.BM_ReplyWatchDog)
        {}
    }

    [Serializable]
    public class BM_WatchDog : XmlCommand
    {
        public BM_WatchDog() : base(XmlCommandID.BM_WatchDog)
        {}
    }
    #endregion

    #region VideoBackupDeletion (BD) Commands

    /// <summary>
    /// Reports a completed deletion, identified by management UID, device server UID and backup
    /// task ID.
    /// </summary>
    [Serializable]
    public class BM_BackupsDeleted : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private string backupTaskID;

        [SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        [SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }
        [SoapIgnore]
        public string BackupTaskID { get { return backupTaskID; } }

        public BM_BackupsDeleted(
         uint managementUID,
         uint deviceServerUID,
         string backupTaskID)
         : base(XmlCommandID.BM_BackupsDeleted)
        {
            this.managementUID   = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.backupTaskID    = backupTaskID;
        }
    }

    /// <summary>
    /// Pairs an int error code with the management, device server and task identifiers of the
    /// failed deletion.
    /// </summary>
    [Serializable]
    public class BM_DeleteError : XmlCommand
    {
        private uint managementUID;
        private uint deviceServerUID;
        private int deleteError;
        private string backupTaskID;

        [SoapIgnore]
        public uint ManagementUID { get { return managementUID; } }
        [SoapIgnore]
        public uint DeviceServerUID { get { return deviceServerUID; } }
        [SoapIgnore]
        public int DeleteError { get { return deleteError; } }
        [SoapIgnore]
        public string BackupTaskID { get { return backupTaskID; } }

        public BM_DeleteError(
         uint   managementUID,
         uint   deviceServerUID,
         int    deleteError,
         string backupTaskID)
         : base(XmlCommandID.BM_DeleteError)
        {
            this.managementUID   = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.deleteError     = deleteError;
            this.backupTaskID    = backupTaskID;
        }
    }
    #endregion

    #region Helper Classes for Commands

    /// <summary>
    /// Plain data holder with public fields and two date properties backed by MessagingDateTime.
    /// Those backing fields start out null, so reading EventDateTime or FileDateTime before setting
    /// it throws NullReferenceException.
    /// </summary>
    [Serializable]
    public class RecordingEvent
    {
        public uint FileUID;
        public uint FrameNumber;
        public uint EventType;
        public uint AlertType;
        /// <summary>
        /// The only 64-bit field in this class. All other identifiers here are uint.
        /// </summary>
        public long AlertKey;
        public uint AlertDeviceUID;
        public uint AlertDeviceType;

        private MessagingDateTime eventDateTime;
        public DateTime EventDateTime
        {
            get { return eventDateTime.DateTime; }
            // Each set replaces the wrapper with a new MessagingDateTime, so assigning a
            // Local-kind value throws and leaves the previous value in place.
            set { eventDateTime = new MessagingDateTime(value); }
        }

        private MessagingDateTime fileDateTime;
        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
            set { fileDateTime = new MessagingDateTime(value); }
        }
    }

    /// <summary>
    /// Describes one database file by type, name, version string, size and last change time. The
    /// size is a uint, so it cannot represent values of 4 GiB or more.
    /// </summary>
    [Serializable]
    public class DataBaseFile
    {
        public int DataBaseType;
        public string DataBaseFileName;
        public string DataBaseVersion;
        public uint   DataBaseSize;

        /// <summary>
        /// Null until DataBaseLastChange is assigned, so the getter throws if read first.
        /// </summary>
        private MessagingDateTime dataBaseLastChange;
        public DateTime DataBaseLastChange
        {
            get { return dataBaseLastChange.DateTime; }
            set { dataBaseLastChange = new MessagingDateTime(value); }
        }
    }

    /// <summary>
    /// Wraps a DateTime as a bare tick count so that it serializes as a single Int64 field. Kind is
    /// not stored at all and is always restored as Utc.
    /// </summary>
    [Serializable]
    public class MessagingDateTime
    {
        /// <summary>
        /// Holds DateTime.Ticks, that is 100-nanosecond intervals since the start of year 1. The
        /// value 0 reads back as DateTime.MinValue.
        /// </summary>
        private Int64 ticks;

        public DateTime DateTime
        {
            // Builds a new DateTime on every read and forces Kind to Utc. A value stored from an
            // Unspecified-kind input therefore comes back labelled Utc with the same ticks.
            get { return new DateTime(ticks, DateTimeKind.Utc); }
        }

        /// <summary>
        /// Accepts Utc and Unspecified kinds. Only Local throws, and it throws a plain Exception
        /// rather than an ArgumentException.
        /// </summary>
        public MessagingDateTime(DateTime dateTime)
        {
            DateTime dt = DateTime.MinValue;
            ticks = dt.Ticks;
            // The check looks only at Kind, not at the value, so an Unspecified DateTime that
            // actually holds local wall-clock time passes and is later read as UTC.
            if (dateTime.Kind == DateTimeKind.Local)
            {
                throw new Exception("Invalid DateTimeKind! Only UTC time supported.");
            }
            // Copies the ticks unchanged, with no conversion: a Utc value of 0 ticks is stored as
            // 0 and read back as DateTime.MinValue with Kind Utc.
            ticks = dateTime.Ticks;
        }
    }

    /// <summary>
    /// Pairs an input UID with a boolean level.
    /// </summary>
    [Serializable]
    public class InputStatusEntry
    {
        public uint InputUID;
        public bool Level;
    }

    /// <summary>
    /// Same shape as InputStatusEntry, but for an output UID.
    /// </summary>
    [Serializable]
    public class OutputLevelEntry
    {
        public uint OutputUID;
        public bool Level;
    }

    /// <summary>
    /// Describes an export request by recording type, starting file index and three dates. All
    /// three date backing fields are null until their properties are set.
    /// </summary>
    [Serializable]
    public class RecordingExportTask
    {
        public int RecType;
        public uint BeginFileIndex;

        /// <summary>
        /// Must be set before BeginFileDateTime is read, because no initializer creates the
        /// wrapper.
        /// </summary>
        private MessagingDateTime beginFileDateTime;
        public DateTime BeginFileDateTime
        {
            get { return beginFileDateTime.DateTime; }
            set { beginFileDateTime = new MessagingDateTime(value); }
        }        

        private MessagingDateTime beginDateTime;
        public DateTime BeginDateTime
        {
            get { return beginDateTime.DateTime; }
            set { beginDateTime = new MessagingDateTime(value); }
        }

        private MessagingDateTime endDateTime;
        public DateTime EndDateTime
        {
            get { return endDateTime.DateTime; }
            set { endDateTime = new MessagingDateTime(value); }
        }
    }

    /// <summary>
    /// Embeds the originating RecordingExportTask as a reference alongside the fragment count and
    /// the actual file dates. Serializing the result also serializes that nested task.
    /// </summary>
    [Serializable]
    public class RecordingExportTaskResult
    {
        public RecordingExportTask RecordingExportTask;
        /// <summary>
        /// Unsigned count, stored as given.
        /// </summary>
        public uint ExportFileFragments;

        private MessagingDateTime exportFileDateTime;
        public DateTime ExportFileDateTime
        {
            get { return exportFileDateTime.DateTime; }
            set { exportFileDateTime = new MessagingDateTime(value); }
        }        

        private MessagingDateTime exportFileBeginDateTime;
        public DateTime ExportFileBeginDateTime
        {
            get { return exportFileBeginDateTime.DateTime; }
            set { exportFileBeginDateTime = new MessagingDateTime(value); }
        }

        private MessagingDateTime exportFileEndDateTime;
        public DateTime ExportFileEndDateTime
        {
            get { return exportFileEndDateTime.DateTime; }
            set { exportFileEndDateTime = new MessagingDateTime(value); }
        }
    }

    /// <summary>
    /// Public-field container with no behaviour of its own. AddData1 and AddData2 are untyped int
    /// slots whose meaning this class does not define.
    /// </summary>
    [Serializable]
    public class WindowState
    {
        public int viewWindowsType;
        public string viewWindowFileName;
        public uint viewWindowDisplayedUID;
        public uint ViewWindowManagementUID;
        public int AddData1;
        public int AddData2;
    }


    #region Compression

    // The Compression helper class is used to compress and decompress
    // the binary data inside messaging commands. The class is used to
    // reduce the network load.

    internal class Compression
    {

        //
        // Methods for compressing/decompressing string type to/from byte[] type
        //

        /// <summary>
        /// Creates byte[] type data from string input data using the GZip algorithm.
        /// </summary>
        /// <param name="inputString">The input data string.</param>
        /// <returns>The compressed byte[] type data. If the input string is null, the return value will also be null.</returns>
        public static byte[] StringToArray(string inputString)
        {
            // Null in gives null out, so callers can tell a null string apart from an empty one.
            if (inputString == null)
            { return null; }

            // An empty string becomes a zero-length array with no four-byte header. ArrayToString
            // maps a zero-length array back to "", so the round trip still holds.
            if (inputString.Length == 0)
            { return new byte[0]; }

            // convert the string to UTF8
            byte[] buffer = Encoding.UTF8.GetBytes(inputString);

            // compress data using GZip stream
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true so that ms stays usable after the GZipStream is disposed. Disposal
            // is what writes the GZip footer, which is why ms is read only after this block.
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true))
            {
                zip.Write(buffer, 0, buffer.Length);
            }

            // Rewinds past the data just written so that the whole compressed stream can be copied
            // out into compressed.
            ms.Position = 0;
            byte[] compressed = new byte[ms.Length];
            ms.Read(compressed, 0, compressed.Length);
            ms.Close();
            // Reserves four leading bytes for the uncompressed length, and the compressed bytes go
            // after them at offset 4.
            byte[] gzBuffer = new byte[compressed.Length + 4];
            System.Buffer.BlockCopy(compressed, 0, gzBuffer, 4, compressed.Length);
            // The header holds the UTF-8 byte count, not the character count. For "abc" it is 3,
            // written as 03 00 00 00 on a little-endian machine; for "é" it is 2 even though
            // Length is 1. BitConverter uses machine byte order, so both ends must share it.
            System.Buffer.BlockCopy(BitConverter.GetBytes(buffer.Length), 0, gzBuffer, 0, 4);

            return gzBuffer;
        }

        /// <summary>
        /// Creates string type data from byte[] input data using the GZip algorithm.
        /// </summary>
        /// <param name="gzBuffer">The input byte[] data.</param>
        /// <returns>The decompressed string data. If the input data are null, the return value will be also null.</returns>
        public static string ArrayToString(byte[] gzBuffer)
        {
            // Null maps back to null, mirroring StringToArray.
            if (gzBuffer == null)
            { return null; }

            // Matches the headerless empty array that StringToArray produces for "".
            if (gzBuffer.Length == 0)
            { return ""; }
            
            // Strips the four-byte header. A non-empty buffer shorter than four bytes makes this
            // size negative, and the allocation throws OverflowException.
            byte[] compressed = new byte[gzBuffer.Length - 4];
            System.Buffer.BlockCopy(gzBuffer, 4, compressed, 0, gzBuffer.Length - 4);
            // The output buffer is sized from this header and not from the stream, so a header of
            // 3 yields exactly 3 bytes of output.
            int decompressedSize = BitConverter.ToInt32(gzBuffer, 0);

            // decompress the byte[] data
            MemoryStream ms = new MemoryStream();
            ms.Write(compressed, 0, compressed.Length);
            ms.Position = 0;

            // A negative header value makes this allocation throw. A very large one allocates that
            // much memory before any data has been read.
            byte[] decompressed = new byte[decompressedSize];
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Decompress, true))
            {
                int offset = 0;
                int read;
                // GZipStream may return fewer bytes than requested, so the loop keeps reading
                // until the header size is reached or Read returns 0. If the stream ends early,
                // the remaining bytes stay zero and decode as '\0' characters.
                while (offset < decompressedSize && (read = zip.Read(decompressed, offset, decompressedSize - offset)) > 0)
                { offset += read; }
            }
            ms.Close();

            // return the decompressed byte[] represented as UTF8 string
            return Encoding.UTF8.GetString(decompressed);
        }


        //
        // Methods for compressing/decompressing object type to/from byte[] type
        //

        /// <summary>
        /// Creates byte[] type data from object input data using the GZip algorithm.
        /// </summary>
        /// <param name="data">The input data object.</param>
        /// <returns>The compressed byte[] type data. If the input object is null, the return value will also be null.</returns>
        public static byte[] Compress(object data)
        {
            // Null maps to null. Unlike StringToArray, every non-null object yields a header plus
            // GZip data, never an empty array.
            if (data == null)
            { return null; }

            // serialize data into byte[] type data
            MemoryStream ms = new MemoryStream();
            // BinaryFormatter requires the object graph to be [Serializable], which is why the
            // classes in this file carry that attribute. A non-serializable member makes Serialize
            // throw.
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, data);
            var buffer = ms.ToArray();
            ms.Close();

            // compress the byte[] data
            MemoryStream m = new MemoryStream();
            // leaveOpen is true so that m survives disposal of the GZip stream and can be read
            // afterwards.
            using (GZipStream zip = new GZipStream(m, CompressionMode.Compress, true))
            {
                zip.Write(buffer, 0, buffer.Length);
                // Closing here flushes the GZip footer into m. The Dispose call at the end of the
                // using block then has nothing left to do.
                zip.Close();
            }

            // Rewinds m so that its full length can be copied into compressed.
            m.Position = 0;
            byte[] compressed = new byte[m.Length];
            m.Read(compressed, 0, compressed.Length);
            m.Close();
            byte[] gzBuffer = new byte[compressed.Length + 4];
            System.Buffer.BlockCopy(compressed, 0, gzBuffer, 4, compressed.Length);
            // Writes the serialized (uncompressed) byte count into the first four bytes, using the
            // same layout as StringToArray.
            System.Buffer.BlockCopy(BitConverter.GetBytes(buffer.Length), 0, gzBuffer, 0, 4);
            return gzBuffer;
        }

        /// <summary>
        /// Creates object type data from byte[] input data using the GZip algorithm.
        /// </summary>
        /// <param name="gzBuffer">The input byte[] data.</param>
        /// <returns>The decompressed object data. If the input data are null, the return value will be also null.</returns>
        public static object Decompress(byte[] gzBuffer)
        {
            // Treats both null and empty input as null, because Compress never produces an empty
            // array for a real object.
            if (gzBuffer == null || gzBuffer.Length == 0)
            { return null; }

            // Drops the four-byte header, with the same negative-size failure as ArrayToString for
            // inputs of one to three bytes.
            byte[] compressed = new byte[gzBuffer.Length - 4];
            System.Buffer.BlockCopy(gzBuffer, 4, compressed, 0, gzBuffer.Length - 4);
            int decompressedSize = BitConverter.ToInt32(gzBuffer, 0);

            // decompress the byte[] data
            var ms = new MemoryStream();
            ms.Write(compressed, 0, compressed.Length);
            ms.Position = 0;

            // Sized from the header. Fewer decompressed bytes than announced leave trailing zeros,
            // which the formatter may then fail to parse.
            byte[] decopmressed = new byte[decompressedSize];
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Decompress, true))
            {
                int offset = 0;
                int read;
                // Loops because a single Read can return only part of the data. It stops at the
                // announced size or when the stream is exhausted.
                while (offset < decompressedSize && (read = zip.Read(decopmressed, offset, decompressedSize - offset)) > 0)
                { offset += read; }
            }
            ms.Close();

            // deserialize data into an object type data
            MemoryStream dms = new MemoryStream(decopmressed);
            // The stream is freshly built over the array, so its position is already 0. This line
            // makes that explicit before deserializing.
            dms.Position = 0;

            // Setting Binder makes the formatter consult XmlCommandBinder when resolving the type
            // names recorded in the stream.
            BinaryFormatter bf = new BinaryFormatter { Binder = new XmlCommandBinder() };
            // Returns an untyped object, so the caller must cast it to the expected type.
            // Malformed data makes Deserialize throw.
            var data = bf.Deserialize(dms);
            dms.Close();

            // return the deserialized object
            return data;
        }

    }
    #endregion

    /// <summary>
    /// Describes one stream destination: the client identifier, content type, IP string, port, WAN
    /// and multicast flags, and transfer rate.
    /// </summary>
    [Serializable]
    public class StreamingReportEntry
    {
        public int clientIdent;
        public StreamContentType streamContentType;
        public string destinationIP;
        public int destinationPort;
        public bool wanStream;
        public bool multicastStream;
        public int transferRate;
    }

    /// <summary>
    /// Groups the StreamingReportEntry records for one camera together with its multicast address
    /// and port. The report array may be null or empty.
    /// </summary>
    [Serializable]
    public class StreamingReport
    {
        public uint cameraUID;
        public string multicastIP;
        public int multicastPort;
        public StreamingReportEntry[] report;
    }

    /// <summary>
    /// Unlike most holders in this file, both dates are initialized, so reading them before
    /// assignment returns DateTime.MinValue with Kind Utc instead of throwing.
    /// </summary>
    [Serializable]
    public class LicenseFeatureInfo
    {
        /// <summary>
        /// default(DateTime) has Kind Unspecified and 0 ticks, so it passes the MessagingDateTime
        /// kind check.
        /// </summary>
        private MessagingDateTime licenseBegin = new MessagingDateTime(default(DateTime));
        public DateTime LicenseBegin
        {
            get { return licenseBegin.DateTime; }
            set { licenseBegin = new MessagingDateTime(value); }
        }

        private MessagingDateTime licenseEnd = new MessagingDateTime(default(DateTime));
        public DateTime LicenseEnd
        {
            get { return licenseEnd.DateTime; }
            set { licenseEnd = new MessagingDateTime(value); }
        }

        /// <summary>
        /// Stored independently of LicenseEnd and RemainingDays. Nothing here keeps these three
        /// values consistent with each other.
        /// </summary>
        public bool Expired;
        public int HaspFeature_ID;
        public int Hasp_LicenseType;
        public int Hasp_LockingType;
        public uint RemainingDays;
        public uint LicenseCount;
        public uint LicenseFree;
    }

    /// <summary>
    /// Carries the stream resolution and video type, plus raw H.264 SPS and PPS byte arrays.
    /// </summary>
    [Serializable]
    public class StreamingReply
    {
        public int ResolutionHorizontal;
        public int ResolutionVertical;
        public VideoType VideoType;

        /// <summary>
        /// The arrays are stored as references and not copied, and either one may be null.
        /// </summary>
        public byte[] H264Sps;
        public byte[] H264Pps;
    }

    /// <summary>
    /// Describes a file by name, length and last write time. The date is initialized, so a freshly
    /// created instance reads DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class ImageInfo
    {
        public string Name;
        public long Length;

        private MessagingDateTime lastWriteTime = new MessagingDateTime(default(DateTime));
        public DateTime LastWriteTime
        {
            get { return lastWriteTime.DateTime; }
            set { lastWriteTime = new MessagingDateTime(value); }
        }

        /// <summary>
        /// Declaring the three-argument constructor removes the implicit parameterless one, so this
        /// line keeps a no-argument constructor available.
        /// </summary>
        public ImageInfo() { }

        public ImageInfo(string name, long length, DateTime lastWriteTime)
        {
            this.Name = name;
            this.Length = length;
            // Goes through the property setter, so a Local-kind lastWriteTime throws here and the
            // instance is never returned.
            this.LastWriteTime = lastWriteTime;
        }
    }

    /// <summary>
    /// Identifies a recording position by management and camera UIDs, type, mode, file index and
    /// picture index. FileDateTime must be set before it is read.
    /// </summary>
    [Serializable]
    public class CameraRecord
    {
        public uint ManagementUID;
        public uint CameraUID;
        public int RecType;
        public int RecMode;
        public uint RecordingFileIndex;
        public uint RecordingPicIndex;

        private MessagingDateTime fileDateTime;
        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
            set { fileDateTime = new MessagingDateTime(value); }
        }
    }

    /// <summary>
    /// Same as CameraRecord, with an additional RecDateTime. Both date fields start null.
    /// </summary>
    [Serializable]
    public class CameraRecord2
    {
        public uint ManagementUID;
        public uint CameraUID;
        public int RecType;
        public int RecMode;
        public uint RecordingFileIndex;
        public uint RecordingPicIndex;

        private MessagingDateTime fileDateTime;
        private MessagingDateTime recDateTime;

        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
            set { fileDateTime = new MessagingDateTime(value); }
        }
        public DateTime RecDateTime
        {
            get { return recDateTime.DateTime; }
            set { recDateTime = new MessagingDateTime(value); }
        }
    }

    /// <summary>
    /// Extends CameraRecord2 with a DeviceServerUID field, as a separate class rather than a
    /// subclass, so none of the three record types can be used in place of another.
    /// </summary>
    [Serializable]
    public class CameraRecord3
    {
        public uint ManagementUID;
        public uint DeviceServerUID;
        public uint CameraUID;
        public int RecType;
        public int RecMode;
        public uint RecordingFileIndex;
        public uint RecordingPicIndex;

        private MessagingDateTime fileDateTime;
        private MessagingDateTime recDateTime;

        public DateTime FileDateTime
        {
            get { return fileDateTime.DateTime; }
            set { fileDateTime = new MessagingDateTime(value); }
        }
        public DateTime RecDateTime
        {
            get { return recDateTime.DateTime; }
            set { recDateTime = new MessagingDateTime(value); }
        }
    }

    /// <summary>
    /// Pairs a VersionType with a System.Version, which may be null.
    /// </summary>
    [Serializable]
    public class VersionInfo
    {
        public VersionType VersionType;
        public Version Version;
    }

    /// <summary>
    /// Holds the addresses as plain strings. They are not parsed or validated here.
    /// </summary>
    [Serializable]
    public class NIC
    {
        public string IPAddressDeviceServer;
        public string NetworkMask;
        public string NetworkName;
    }

    #endregion
}
