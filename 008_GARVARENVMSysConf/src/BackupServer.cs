using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Einstellung des Backupserver
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(PathType))]
    public class BackupServer : ICloneable
    {
        private int backupServerPort;
        /// <summary>
        /// Port des Backup_Servers
        /// </summary>
        public int BackupServerPort
        {
            get { return backupServerPort; }
            set { backupServerPort = value; }
        }
        private bool backupServerOwnPath;
        /// <summary>
        /// Schaltet einen eigenen Backuppfad ein/aus
        /// </summary>
        public bool BackupServerOwnPath
        {
            get { return backupServerOwnPath; }
            set { backupServerOwnPath = value; }
        }
        private PathType backupServerPathType;
        /// <summary>
        /// Zuweisung um welchen Typ Pfad es sich handelt
        /// </summary>
        public PathType BackupServerPathType
        {
            get { return backupServerPathType; }
            set { backupServerPathType = value; }
        }
        private string backupServerDestinationPath;
        /// <summary>
        /// Eigener Pfad für die Ablage der komprimierten Backupdateien
        /// </summary>
        public string BackupServerDestinationPath
        {
            get { return backupServerDestinationPath; }
            set { backupServerDestinationPath = value; }
        }
        private string backupServerDestinationUserName;
        /// <summary>
        /// Username des Zugriff auf den eigenen Backuppfad
        /// </summary>
        public string BackupServerDestinationUserName
        {
            get { return backupServerDestinationUserName; }
            set { backupServerDestinationUserName = value; }
        }
        private string backupServerDestinationPassword;
        /// <summary>
        /// Pasword des Zugriff auf den eigenen Backuppfad
        /// </summary>
        public string BackupServerDestinationPassword
        {
            get { return backupServerDestinationPassword; }
            set { backupServerDestinationPassword = value; }
        }
        private uint backupServerReadingMBytes;
        /// <summary>
        /// Backup_Server liest die Daten in MByte Blöcke in den RAM ein
        /// </summary>
        public uint BackupServerReadingMBytes
        {
            get { return backupServerReadingMBytes; }
            set { backupServerReadingMBytes = value; }
        }
        private uint backupServerFailedInputUID;
        /// <summary>
        /// Gibt den Alarmeigang an der in als Systemfehler in den Managementserver 
        /// geschaltet wird, wenn der Backupserver nicht mehr funktionsbereit ist
        /// </summary>
        public uint BackupServerFailedInputUID
        {
            get { return backupServerFailedInputUID; }
            set { backupServerFailedInputUID = value; }
        }
        private int backupServerPrepareTimeout;
        /// <summary>
        /// Timeout in s für das Backup DB Prepare
        /// </summary>
        public int BackupServerPrepareTimeout
        {
            get { return backupServerPrepareTimeout; }
            set { backupServerPrepareTimeout = value; }
        }

        private int backupServerBackupTimeout;
        /// <summary>
        /// Timeout in s für das Backup DB Backup
        /// </summary>
        public int BackupServerBackupTimeout
        {
            get { return backupServerBackupTimeout; }
            set { backupServerBackupTimeout = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public BackupServer()
        {
            // A new backup server listens on port 18010 and reads data in blocks of 10 MByte.
            backupServerPort = 18010;
            backupServerReadingMBytes = 10;
            // The path type defaults to a local path. BackupServerOwnPath stays false, and the
            // destination path, user name and password stay null until set.
            backupServerPathType = PathType.LocalPath;
            // Timeouts are in seconds. 300 s is 5 minutes for prepare, and 1200 s is 20 minutes
            // for backup, four times the prepare timeout.
            backupServerPrepareTimeout = 300;
            backupServerBackupTimeout = 1200;
        }
        /// <summary>
        /// Clone the current instance
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // All members are int, uint, bool, an enum or strings, so the memberwise copy is
            // complete and independent.
            return MemberwiseClone();
        }
    }
}
