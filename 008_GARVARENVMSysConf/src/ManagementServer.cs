using System;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Daten der vorhandenen Managementserver
    /// <para> 
    /// es werden die Managementserver mit der höheren Konfigurationsversion eingelesen 
    /// daher dürfen die Konfigurationsklassen nachdem sie in der Version freigegeben sind 
    /// nicht verändert werden
    /// </para>
    /// </summary>
    public class ManagementServer : ICloneable
    {
        /// <summary>
        /// UID des Managementservers
        /// </summary>
        public uint ManagementServerUID { get; set; }

        /// <summary>
        /// Laufende Nummer des Managementservers
        /// </summary>
        public uint ManagementServerNumber { get; set; }

        /// <summary>
        /// Bezeichnung des Managementservers
        /// </summary>
        public string ManagementServerName { get; set; }

        /// <summary>
        /// IP des Managementservers
        /// </summary>
        public string ManagementServerIP { get; set; }

        /// <summary>
        /// Port des Managementservers
        /// </summary>
        public int ManagementServerPort { get; set; }

        /// <summary>
        /// Port des Managementservers für eine verschlüsselte Kommunikation
        /// </summary>
        public int ManagementServerPortEncrypted { get; set; }

        /// <summary>
        /// Schaltet externe IP und Port Einstellung ein/aus
        /// </summary>
        public bool ManagementServerUseExternalIPPort { get; set; }

        /// <summary>
        /// Externe IP des Managementservers
        /// </summary>
        public string ManagementServerExternalIP { get; set; }

        /// <summary>
        /// Externer Port des Managementservers
        /// </summary>
        public int ManagementServerExternalPort { get; set; }

        /// <summary>
        /// Loginname des Managementservers für die Übertragung der Alarmimages
        /// </summary>
        public string ManagementServerAccountUser { get; set; }

        /// <summary>
        /// Passwort des Managementservers für die Übertragung der Alarmimages
        /// </summary>
        public string ManagementServerAccountPassword { get; set; }

        /// <summary>
        /// Softwareversion des Managementservers
        /// </summary>
        public string ManagementServerVersion { get; set; }

        /// <summary>
        /// UID des Alarmeingangs der bei einer Störung des Managementservers in den Status Alarm geht
        /// </summary>
        public uint ManagementServerFailedInputUID { get; set; }

        /// <summary>
        /// Schaltet synchrone Alarmrücknahme ein/aus
        /// </summary>
        public bool ManagementServerQuitSynchrone { get; set; }

        /// <summary>
        /// Schaltet symetrische/asymetrischen Alarmrücknahme ein/aus
        /// </summary>
        public bool ManagementServerQuitAsymmetric { get; set; }

        /// <summary>
        /// Schaltet den Upload von Alarmimages per FTP mit einem Account des Managementservers ein/aus
        /// </summary>
        public bool ManagementServerUploadImagesWithFTP { get; set; }

        /// <summary>
        /// Schaltet den Managementserver aktiv/inaktiv
        /// </summary>
        public bool ManagementServerActive { get; set; }

        /// <summary>
        /// Schaltet Verschlüsselung der Kommunikation mit den Client- und Devices ein/aus
        /// </summary>
        public bool ManagementServerUseEncryptedCommunication { get; set; }

        /// <summary>
        /// UID des Alarmeingang für Fehlermeldung wenn ein Client ein ungültiges Zertifkat erhält
        /// </summary>
        public uint ManagementCertificateErrorInputUID { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ManagementServer()
        {
            // wird von API 3 nicht mehr ausgewertet... da immer 3 Root
            ManagementServerVersion = "3.0.0.0";
            // Both the encrypted port and the external port start at 21100, while
            // ManagementServerPort is not set and stays 0. ManagementServerCnf uses 15100 for the
            // same two roles, so the defaults of the two classes do not agree.
            ManagementServerPortEncrypted = 21100;
            ManagementServerExternalPort = 21100;
            // A new entry is active by default. In ManagementServerCnf, ManagementActive stays
            // false.
            ManagementServerActive = true;
        }

        /// <summary>
        /// Clone the current instance
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Every property is a uint, int, bool or string, so MemberwiseClone yields a fully
            // independent copy, since strings are immutable. A reference-type member added later
            // would be shared between the copy and the original unless it is copied here.
            return MemberwiseClone();
        }

    }
}
