using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Klasse der Einstelungen des Managementservers
    /// </summary>
    [XmlInclude(typeof(SendMailType))]
    public class ManagementServerCnf : ICloneable
    {
        /// <summary>
        /// UID des Managementservers
        /// </summary>
        public uint ManagementUID { get; set; }

        /// <summary>
        /// Schaltet den Managementserver aktiv/inaktiv
        /// </summary>
        public bool ManagementActive { get; set; }

        /// <summary>
        /// Bezeichnung des Managementservers
        /// </summary>
        public string ManagementName { get; set; }

        /// <summary>
        /// IP des Managementservers
        /// </summary>
        public string ManagementIP { get; set; }

        /// <summary>
        /// Ort des Managementservers
        /// </summary>
        public string ManagementLocationCity { get; set; }

        /// <summary>
        /// Strasse des Managementservers
        /// </summary>
        public string ManagementLocationStreat { get; set; }

        /// <summary>
        /// Hausnr des Managementservers
        /// </summary>
        public string ManagementLocationHouseNumber { get; set; }
        
        /// <summary>
        /// Port des Managementservers
        /// </summary>
        public int ManagementPort { get; set; }

        /// <summary>
        /// Port des Managementservers für eine verschlüsselte Kommunikation
        /// </summary>
        public int ManagementPortEncrypted { get; set; }

        /// <summary>
        /// Schaltet externe IP und Port Einstellung ein/aus
        /// </summary>
        public bool UseExternalIPPort { get; set; }

        /// <summary>
        /// Externe IP des Managementservers
        /// </summary>
        public string ManagementExternalIP { get; set; }

        /// <summary>
        /// Externer Port des Managementservers
        /// </summary>
        public int ManagementExternalPort { get; set; }

        /// <summary>
        /// Externer FTP Port der Datenbank
        /// </summary>
        public int ManagementExternalFTPPort { get; set; }

        /// <summary>
        /// Externer SQL Port der Datenbank
        /// </summary>
        public int ManagementExternalSQLPort { get; set; }

        /// <summary>
        /// Sprache des Managementservers
        /// </summary>
        public ClientLanguage ManagementLanguage { get; set; }

        /// <summary>
        /// Schaltet die automatische Zeitsynchronisation für Geräte und Anlage aus/ein
        /// </summary>
        public bool ManagementDisableTimeSynch { get; set; }

        /// <summary>
        /// Schaltet Verschlüsselung der Kommunikation mit den Client- und Devices ein/aus
        /// </summary>
        public bool ManagementUseEncryptedCommunication { get; set; }

        /// <summary>
        /// UID des Alarmeingang für Fehlermeldung wenn ein Client ein ungültiges Zertificat erhält
        /// </summary>
        public uint ManagementCertificateErrorInputUID { get; set; }

        /// <summary>
        /// Exportierte Konfigurationsdateien verschlüsseln
        /// </summary>
        public bool ManagementExportConfigEncrypted { get; set; }

        /// <summary>
        /// Passwort des Managementservers mit dem die exportierten Konfigurationsdateien verschlüsselt werden
        /// </summary>
        public string ManagementExportConfigPassword { get; set; }

        /// <summary>
        /// Exportierte Systemreports verschlüsseln
        /// </summary>
        public bool ManagementExportSystemReportEncrypted { get; set; }

        /// <summary>
        /// Passwort des Managementservers mit dem die exportierten Systemreports verschlüsselt werden
        /// </summary>
        public string ManagementExportSystemReportPassword { get; set; }

        /// <summary>
        /// Exportierte Backup- und Konfigurationsdateien verschlüsseln
        /// </summary>
        public bool ManagementExportBackupConfigEncrypted { get; set; }

        /// <summary>
        /// Passwort des Managementservers mit denen die exportierten Backup- und Konfigurationsdateien verschlüsselt werden
        /// </summary>
        public string ManagementExportBackupConfigPassword { get; set; }

        /// <summary>
        /// Passwortvorgabe für das System Administratorkonto: Passwortlänge in Zeichen
        /// </summary>
        public uint PasswordGuidelinesPasswordLength { get; set; }

        /// <summary>
        /// Passwortvorgabe für das System Administratorkonto: Gültigkeitsdauer in Tagen
        /// </summary>
        public uint PasswordGuidelinesValidityPeriodDays { get; set; }

        /// <summary>
        /// Passwortvorgabe für das System Administratorkonto: Großbuchstaben sind zwingend notwendig
        /// </summary>
        public bool PasswordGuidelinesUppercaseLetters { get; set; }

        /// <summary>
        /// Passwortvorgabe für das System Administratorkonto: Kleinbuchstaben sind zwingend notwendig
        /// </summary>
        public bool PasswordGuidelinesLowercaseLetters { get; set; }

        /// <summary>
        /// Passwortvorgabe für das System Administratorkonto: Nummern sind zwingend notwendig
        /// </summary>
        public bool PasswordGuidelinesNumbers { get; set; }

        /// <summary>
        /// Passwortvorgabe für das System Administratorkonto: Sonderzeichen sind zwingend notwendig
        /// </summary>
        public bool PasswordGuidelinesSpecialCharacters { get; set; }

        /// <summary>
        /// Passwortvorgabe für das System Administratorkonto: Passwort und Accountname dürfen nicht identisch sein
        /// </summary>
        public bool PasswordGuidelinesDifferentUserAndPassword { get; set; }

        /// <summary>
        /// Passwortvorgabe für das System Administratorkonto: Es muss dauerhaft ein unterschiedliches Password eingesetzt werden
        /// </summary>
        public bool PasswordGuidelinesDifferentOldAndNewPassword { get; set; }

        /// <summary>
        /// Basis IP des Managementservers für die Videoverteilung in ein separates Multicast Netzwerk
        /// </summary>
        public string SystemMulticastBaseIP { get; set; }

        /// <summary>
        /// Port des Managementservers für die Videoverteilung in ein separates Multicast Netzwerk
        /// </summary>
        public int SystemMulticastPort { get; set; }

        /// <summary>
        /// Schaltet die Verteilung der Videodaten in ein separates Multicast Netzwerk aus/ein
        /// </summary>
        public bool SystemUseMulticast { get; set; }

        /// <summary>
        /// Basisport für die Client/Netterm
        /// </summary>
        public int SystemNettermBasePort { get; set; }

        /// <summary>
        /// Username des Netterm Accounts
        /// Wird in der Tabelle principal als USER abgelegt
        /// da dieser Account in der principal Tabelle gespiegelt wird
        /// </summary>
        public string SystemNettermUserName { get; set; }

        /// <summary>
        /// Passwort des Netterm Accounts
        /// Wird in der Tabelle principal als PASSWORD abgelegt
        /// da dieser Account in der principal Tabelle gespiegelt wird.
        /// das Password in der Datenbank ist verschlüsselt dieses ist im Klartext
        /// </summary>
        public string SystemNettermPassword { get; set; }

        /// <summary>
        /// Dateiname der Vorgabedatei der Videoanalyse Programmierung
        /// </summary>
        public string FilenameVideoanalyseDefaultFile { get; set; }

        /// <summary>
        /// Dateiname der Vorgabedatei der Varianten der Videoanalyse Programmierung
        /// </summary>
        public string FilenameVideoanalyseVariantsFile { get; set; }

        /// <summary>
        /// Dateiname der Vorgabedatei der Kunden spezifischen Varianten der Videoanalyse Programmierung
        /// </summary>
        public string FilenameVideoanalyseCustomerVariantsFile { get; set; }

        /// <summary>
        /// Dateiname der Videoanalyse Programmierung
        /// </summary>
        public string FilenameVideoanalyseDefaultProgramming { get; set; }

        /// <summary>
        /// Anlagenkalibrierung durchgeführt
        /// such prüft auf erfolgreiche 3 D Kalibrierung
        /// </summary>
        public bool System3DCalibrated { get; set; }

        /// <summary>
        /// Dateiname der Datenbank des DomainModule für die EVENT Datenbank
        /// </summary>
        public string FilenameEventLogDB { get; set; }

        /// <summary>
        /// Dateiname der Datenbank des DomainModule für die STATISTIC Datenbank
        /// </summary>
        public string FilenameStatisticDB { get; set; }

        /// <summary>
        /// Pfad in dem die automatischen Datenbank Backups abgelegt sind
        /// </summary>
        public string PathBackupDataBases { get; set; }

        /// <summary>
        /// Uhrzeit des automatischen DataBases Backup
        ///  Wird in der Tabelle principal als BACKUP_TIME abgelegt
        ///  um innerhalb der Datenbank des DomainModule eingesetzt zu werden.
        /// </summary>
        public DateTime AutomaticBackupTime { get; set; }

        /// <summary>
        /// Schaltet die Rolling der Datenbank ein/aus
        /// </summary>
        public bool DataBasesRolling { get; set; }

        /// <summary>
        /// Anzahl Tage die Datenbank Backups 
        /// </summary>
        public int DataBasesDays { get; set; }

        /// <summary>
        /// Schaltet das Kopieren der Konfigurationsdateien in den Backupordner ein/aus
        /// </summary>
        public bool AutomaticBackupConfigMediaFiles { get; set; }

        /// <summary>
        /// Gibt an ob und wie der SQL_Service der Datenbank im laufenden Betrieb neu gestartet werden soll
        /// Die Statusprüfung wird durchgeführt wenn die Schreibzeit der Alarmdatenbank 5 Minuten unterschreitet
        /// </summary>
        public ServiceActions DataBaseServiceActions { get; set; }

        /// <summary>
        /// Schaltet um ob die EventDatenbank externe angesprochen wird
        /// </summary>
        public bool DataBaseExternal { get; set; }

        /// <summary>
        /// IP Adresse des Managementservers in den Connection Strings der LocalDb
        /// </summary>
        public string DataBaseExternalIP { get; set; }

        /// <summary>
        /// Schaltet die Verwendung einer DataBase N SQLEXPRESS ein/aus
        /// </summary>
        public bool DataBaseNotSQLEXPRESS { get; set; }

        /// <summary>
        /// Name der Datenbank
        /// </summary>
        public string DataBaseName { get; set; }

        /// <summary>
        /// Schaltet den Zugriff auf die Datenbank mittels SQL Authentifizierung ein/aus
        /// </summary>
        public bool DataBaseSqlAuthentification { get; set; }

        /// <summary>
        /// Username des SQL_Benutzers
        /// </summary>
        public string DataBaseSqlAuthUserName { get; set; }

        /// <summary>
        /// Passwort des DBLine_SYSTEM_OWNER
        /// </summary>
        public string DataBaseSqlAuthPassword { get; set; }

        /// <summary>
        /// Schaltet den Zugriff auf die Datenbank mittels anderen Useraccounts ein/aus
        /// </summary>
        public bool DataBaseClientUser { get; set; }

        /// <summary>
        /// Username des DBLine_Client
        /// </summary>
        public string DataBaseClientUserName { get; set; }

        /// <summary>
        /// Password des DBLine_Client
        /// </summary>
        public string DataBasePassword { get; set; }

        /// <summary>
        /// Schaltet das Monitoring der Datenbank aus/ein
        /// </summary>
        public bool DataBaseDisableMonitoring { get; set; }

        /// <summary>
        /// Schaltet das Schreiben externer Log Files in die Datenbank aus/ein
        /// </summary>
        public bool WriteExternalLogFiles { get; set; }

        /// <summary>
        /// Schaltet den Zugriff auf die Datenbank mittels Static Port ein/aus
        /// </summary>
        public bool SQLUseStaticPort { get; set; }

        /// <summary>
        /// Angabe des Static Ports
        /// </summary>
        public int SQLStaticPort { get; set; }

        #region email parameter

        /// <summary>
        /// Schaltet den Upload von Alarmmeldungen per SMTP ein/aus
        /// </summary>
        public bool UseSMTPUpload { get; set; }

        /// <summary>
        /// Name des SMTP_Severs
        /// </summary>
        public string SmtpMailServer { get; set; }

        /// <summary>
        /// Schaltet Verschlüsselung der SMTP Email ein/aus
        /// </summary>
        public bool SmtpUseEncryption { get; set; }

        /// <summary>
        /// Port des SMTP_Servers
        /// </summary>
        public int SmtpPort { get; set; }

        /// <summary>
        /// Schaltet eine SMTP Authentifizierung ein/aus
        /// </summary>
        public bool SmtpNeedAuthentification { get; set; }
        
        /// <summary>
        /// Username für die SMTP Authentifizierung
        /// </summary>
        public string SmtpUserName { get; set; }

        /// <summary>
        /// Passwort für die SMTP Authentifizierung
        /// </summary>
        public string SmtpPassword { get; set; }

        /// <summary>
        /// Absenderadresse für Alarmemails
        /// </summary>
        public string SmtpFromEmailAddress { get; set; }

        /// <summary>
        /// Subject der Alarmemails
        /// </summary>
        public string SmtpSubject { get; set; }

        /// <summary>
        /// Text im Alarmemail
        /// </summary>
        public string SmtpBody { get; set; }

        /// <summary>
        /// Darstellungsart der Alarm Emails
        /// </summary>
        public SendMailType SmtpSendMailType { get; set; }

        #endregion
        #region ftp parameter

        /// <summary>
        /// Schaltet den Upload von Alarmmeldungen per FTP ein/aus
        /// <para> wird nicht von alle Servicesn unterstützt!</para>
        /// </summary>
        public bool UseFTPUpload { get; set; }

        /// <summary>
        /// IP Adresse des FTP_Servers
        /// </summary>
        public string FTPServerIP { get; set; }

        /// <summary>
        /// Port des FTP_Servers
        /// </summary>
        public int FTPServerPort { get; set; }

        /// <summary>
        /// Schaltet FTP Authentifizierung ein/aus
        /// </summary>
        public bool FTPNeedAuthentification { get; set; }

        /// <summary>
        /// FTP Username
        /// </summary>
        public string FTPServerUser { get; set; }

        /// <summary>
        /// FTP Passwort
        /// </summary>
        public string FTPServerPassword { get; set; }

        /// <summary>
        /// FTP Verzeichnis in dem die Alarmimages abgelegt werden
        /// </summary>
        public string FTPServerDirectory { get; set; }

        /// <summary>
        /// Formatstring für Dateinamen
        /// </summary>
        public string FTPFileNameFormat { get; set; }

        /// <summary>
        /// Anzeigen der Linien im Bild
        /// </summary>
        public bool FTPShowPictureDecorations { get; set; }

        /// <summary>
        /// Bilder skalieren ein/aus
        /// </summary>
        public bool FTPResizeUploadImages { get; set; }

        /// <summary>
        /// Faktor der prozentualen Verkleinerung
        /// </summary>
        public int FTPResizePercent { get; set; }

        /// <summary>
        /// ServerActiveMode ein/aus
        /// </summary>
        public bool FTPServerActiveMode { get; set; }

        /// <summary>
        /// Schaltet den Zugriff auf einen Proxyserver für die FTP Übertragung ein/aus
        /// </summary>
        public bool FTPServerUseProxy { get; set; }

        /// <summary>
        /// Name des benutzen Proxyservers
        /// </summary>
        public string FTPServerProxy { get; set; }

        /// <summary>
        /// Portnummer für FTP Anbindung über Proxyserver
        /// </summary>
        public int FTPProxyPort { get; set; }

        /// <summary>
        /// interner FTP Username für DLINE
        /// </summary>
        public string FTPInternalServerUser { get; set; }

        /// <summary>
        /// interner FTP Passwort für DLINE
        /// </summary>
        public string FTPInternalServerPassword { get; set; }
        #endregion

        #region snmp parameter

        /// <summary>
        /// Schaltet das pollen und melden der Kamera snmp Fehler im Monitor ein/aus
        /// </summary>
        public bool SnmpPollingCameraErrors { get; set; }

        /// <summary>
        /// Schaltet die Meldung eines Videoverlust einer Kamera an ein überwachungsystem ein/aus
        /// </summary>
        public bool SnmpTrapCamerasVideoFail { get; set; }

        /// <summary>
        /// Schaltet die Meldung eines Videoalert einer Kamera an ein überwachungsystem ein/aus
        /// </summary>
        public bool SnmpTrapCamerasVideoAlert { get; set; }

        /// <summary>
        /// Schaltet die Meldung einer Kamera Technic einer Kamera an ein überwachungsystem ein/aus
        /// </summary>
        public bool SnmpTrapCamerasTechnic { get; set; }
        
        /// <summary>
        /// Schaltet die Meldung eines Datalose einer Kamera an ein überwachungsystem ein/aus
        /// </summary>
        public bool SnmpTrapCamerasDataFail { get; set; }

        /// <summary>
        /// Schaltet die Meldung eines Videoaufzeichnungsfehlers an ein überwachungsystem ein/aus
        /// </summary>
        public bool SnmpTrapCamerasRecordingError { get; set; }

        /// <summary>
        /// Schaltet die Meldung einer Videoaufzeichnungswarnung an ein überwachungsystem ein/aus
        /// </summary>
        public bool SnmpTrapCamerasRecordingWarning { get; set; }

        #endregion
        #region email to parameter

        /// <summary>
        /// EMail Empfängeradressen
        /// </summary>
        public List<string> EmailAdressAlerts { get; set; }

        /// <summary>
        /// EMail Empfängeradressen
        /// </summary>
        public List<string> EmailAdressService { get; set; }

        /// <summary>
        /// Email Empfängeradresse warwnungen
        /// </summary>
        public List<string> EmailBlackBarryAlerts { get; set; }

        /// <summary>
        /// Email Empfängeradresse Service
        /// </summary>
        public List<string> EmailBlackBarrySevice { get; set; }

        /// <summary>
        /// Schaltet eine Anfügung an die Service Email ein/aus
        /// </summary>
        public bool EmailServiceAppendLog { get; set; }

        #endregion
        #region SMS Parameter

        /// <summary>
        /// Schaltet die Verwendung von SMS Übertragungen eien/aus 
        /// </summary>
        public bool SMSServiceActive { get; set; }

        /// <summary>
        /// Telefonnummern der SMS Empfänger
        /// </summary>
        public List<string> SMSService { get; set; }

        /// <summary>
        /// SMS Gateway IP des Clients vom ClientSupportService
        /// </summary>
        public SMSGatewayType SMSGatewayType { get; set; }

        /// <summary>
        /// SMS Gateway Username des verwendeten Accounts
        /// </summary>
        public string SMSGatewayUser { get; set; }

        /// <summary>
        /// SMS Gateway Password des verwendeten Accounts
        /// </summary>
        public string SMSGatewayPassword { get; set; }

        /// <summary>
        /// SMS Gateway API ID
        /// </summary>
        public string SMSGatewayAPIID { get; set; }

        #endregion
        /// <summary>
        /// Gibt an ob und wie der GARVAREN_MANAGEMENT_SERVICE im laufenden Betrieb neu gestartet
        /// werden soll
        /// <para>
        /// unterstütze Anwendungen :
        /// </para>
        /// <para>
        /// DB_CHECK_LOOP_CYCLIC_EXT
        /// </para>
        /// <para>
        /// Cyclic_EventCheck
        /// </para>
        /// <para>
        /// LNP_tcpManagementServer
        /// </para>
        /// </summary>
        public ServiceActions ManagementServiceActions { get; set; }

        /// <summary>
        /// Gibt an ob und wie der DeviceServer im laufenden Betrieb neu gestartet
        /// werden soll
        /// </summary>
        public ServiceActions DeviceServerServiceActions { get; set; }

        /// <summary>
        /// Gibt an ob und wie der SubSystemService im laufenden Betrieb neu gestartet
        /// werden soll
        /// </summary>
        public ServiceActions SubSystemServiceActions { get; set; }

        /// <summary>
        /// Gibt an ob und wie die IODevice_Services im laufenden Betrieb neu gestartet
        /// werden sollen
        /// </summary>
        public ServiceActions IODeviceServiceActions { get; set; }

        /// <summary>
        /// Maximale Alarmstandzeit. (wird auch für das Monitoring der Warnungsrücknahme verwendet (Standzeit*2)
        /// </summary>
        public int MaxAlertTime { get; set; }
        
        /// <summary>
        /// Schaltet die automatische Rücknahme und Verschwinden eines abgeschlossenen Alarms ein/aus 
        /// </summary>
        public bool ManagementQuitAutomatic { get; set; }

        /// <summary>
        /// Zeit in s die die Automatische Rücknahme eines abgeschlossenen Alarm 
        /// wartet ob der Bediener von ihm Kenntnis nimmt.
        /// Gibt der Bediener den Alarm manuel zurück wird der Timer neu gestartet.
        /// <para>Wird nicht von allen Clients unterstützt!</para>
        /// </summary>
        public int ManagementAutomaticQuitTime { get; set; }

        /// <summary>
        /// Maximale Anzahl an zurücknehmbare Alarme wird der Wert überschritten, 
        /// nimmt der Management das System in den Zustand: 
        /// ReadyForQuit=false 
        /// </summary>
        public int ManagementMaxAlertsQuitQueue { get; set; }

        /// <summary>
        /// Minimale Anzahl an zurücknehmbare Alarme wird der Wert unterschritten, 
        /// nimmt der Management das System in den Zustand: 
        /// ReadyForQuit=true 
        /// </summary>
        public int ManagementMinAlertsQueueReady { get; set; }

        /// <summary>
        /// Schaltet die Verwendung von UTC basierten Weekplan_Timern ein/aus
        /// </summary>
        public bool UseUTCWeekplanTimer { get; set; }

        /// <summary>
        /// UID des Alarmeingang für Fehlermeldung wenn ein Client und Device den Kontakt verliert
        /// </summary>
        public uint ManagementFailedInputUID { get; set; }

        /// <summary>
        /// UID des Alarmeingang für Fehlermeldung wenn ein die Videoaufzeichnung des Managementserver 
        /// den Kontakt verliert
        /// </summary>
        public uint ManagementCentralVideoFailedInputUID { get; set; }

        /// <summary>
        /// UID des Alarmeingang für Fehlermeldung wenn ein der Datenbankserver den Kontakt verliert
        /// </summary>
        public uint ManagementDataBaseFailedInputUID { get; set; }

        /// <summary>
        /// Schaltet die Weiterleitung von nicht eingetragene Alarmen in die Alarmstatistik ein/aus
        /// </summary>
        public bool ManagementForwardNotSubmittedAlerts { get; set; }

        /// <summary>
        /// Zeit in Stunden  innerhalb der die nicht eingetragenen Alarmen in die Alarmstatistik 
        /// gezählt werden dürfen.
        /// </summary>
        public int ManagementForwardNotSubmittedAlertsHours { get; set; }

        /// <summary>
        /// Maximale Anzahl an Videorohdaten, die von den Hauptcliens des Systems ohne Skalierung abgerufenen werden dürfen.
        /// Ist der Systemparameter überschritten, werden alle Kameras automatisch von den Hauptclients mit der
        /// Skalierung
        /// <para> Server Full </para>
        /// <para> Overview </para>
        /// abgerufen. Ein Abrufen der Kamera in der generellen Auflösung
        /// <para> Server 1 </para>
        /// <para> Client HD </para>
        /// ist damit nicht mehr möglich.
        /// </summary>
        public int MaxNumberWANStreams { get; set; }

        /// <summary>
        /// Maximale Anzahl an Videorohdaten, die von Center Clients im System ohne Skalierung abgerufenen werden dürfen.
        /// Ist der Systemparameter überschritten, werden alle Kameras automatisch von den Center Clients mit der
        /// Skalierung
        /// <para> Server Full </para>
        /// <para> Overview </para>
        /// abgerufen. Ein Abrufen der Kamera in der generellen Auflösung
        /// <para> Server 1 </para>
        /// <para> Client HD </para>
        /// ist damit nicht mehr möglich.
        /// </summary>
        public int MaxNumberWANStreamsCentral { get; set; }

        /// <summary>
        /// Die Branding Einstellungen
        /// </summary>
        public Branding ClientBranding { get; set; }

        /// <summary>
        /// Alle allgemeinen Systemparameter für das Monitoring
        /// </summary>
        public SystemMonitoring SystemMonitoring { get; set; }

        /// <summary>
        /// Die Port des Monitor_Servers
        /// </summary>
        public int MonitorServicePort { get; set; }

        /// <summary>
        /// UID des Alarmeingang für Fehlermeldung wenn ein der Monitor_Server den Kontakt verliert
        /// </summary>
        public uint MonitoringServiceFailedInputUID { get; set; }

        /// <summary>
        /// Die BackupServerCnf
        /// </summary>
        public BackupServer BackupServerCnf { get; set; }

        /// <summary>
        /// Clone the current instance
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies every value-type property and every reference unchanged, so
            // right after this line the copy and the original share all lists and nested objects.
            // The steps below replace the lists and the nested objects with independent copies,
            // so a change made through the copy is not seen through the original.
            var copy = (ManagementServerCnf)MemberwiseClone();

            // Each recipient list gets a new List instance, so adding or removing an address on
            // the copy leaves the original list unchanged. The items are strings, which are
            // immutable, so copying the references gives a fully independent list. The foreach
            // needs EmailAdressAlerts to be non-null. A null list throws NullReferenceException
            // and the clone fails part way, with no copy returned.
            copy.EmailAdressAlerts = new List<string>();
            foreach (string item in EmailAdressAlerts)
            {
                copy.EmailAdressAlerts.Add(item);
            }

            // The service recipients follow the same pattern. An empty source list gives an empty
            // new list, never a shared one, and duplicate addresses are copied as they are.
            copy.EmailAdressService = new List<string>();
            foreach (string item in EmailAdressService)
            {
                copy.EmailAdressService.Add(item);
            }

            // The order of these five blocks does not matter. Each block reads only its own source
            // list and writes only its own property on the copy. Order within each list is kept,
            // because items are added in enumeration order.
            copy.EmailBlackBarryAlerts = new List<string>();
            foreach (string item in EmailBlackBarryAlerts)
            {
                copy.EmailBlackBarryAlerts.Add(item);
            }

            // Like the other lists, this one must be non-null. The constructor ensures that for
            // new instances. A list replaced by null through its public setter would make the
            // clone throw here.
            copy.EmailBlackBarrySevice = new List<string>();
            foreach (string item in EmailBlackBarrySevice)
            {
                copy.EmailBlackBarrySevice.Add(item);
            }

            // SMSService holds phone numbers as strings and is copied the same way, so the copy
            // can change its recipients without touching the original.
            copy.SMSService = new List<string>();
            foreach (string item in SMSService)
            {
                copy.SMSService.Add(item);
            }

            // SystemMonitoring is cloned rather than shared, so threshold changes on the copy do
            // not reach the original. Its Clone is a MemberwiseClone and all its fields are uint,
            // so one level of copying is enough. A null SystemMonitoring throws here.
            copy.SystemMonitoring = (SystemMonitoring)SystemMonitoring.Clone();

            // BackupServerCnf is cloned the same way; its Clone is a MemberwiseClone of value
            // fields and strings. ClientBranding is an enum and is copied by MemberwiseClone.
            copy.BackupServerCnf = (BackupServer)BackupServerCnf.Clone();

            // The return type is object, as ICloneable requires, so callers cast the result back
            // to ManagementServerCnf.
            return copy;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ManagementServerCnf()
        {
            // XmlSerializer builds the object through this parameterless constructor and then
            // assigns only the elements present in the XML. Every value set here is therefore what
            // a stored file without that element ends up with. Properties not set here keep the
            // language defaults: 0 for numbers, false for bools, null for strings and
            // DateTime.MinValue for AutomaticBackupTime. This includes MaxAlertTime, DataBasesDays
            // and all input UIDs.
            SQLUseStaticPort = false;
            // 1433 is the standard SQL Server TCP port. It is filled in while SQLUseStaticPort is
            // still false, so a port is already present when the flag is switched on.
            SQLStaticPort = 1433;

            // The encrypted port and the external port both start at 15100, so with
            // UseExternalIPPort switched on and nothing else changed, the external port equals the
            // encrypted one. ManagementPort itself is not set and stays 0 until configured.
            ManagementPortEncrypted = 15100;
            // The external SQL port also defaults to 1433, the same value as SQLStaticPort. These
            // are separate properties, and changing one never changes the other.
            ManagementExternalSQLPort = 1433;
            ManagementExternalPort = 15100;
            // 21 is the standard FTP control port. FTPServerPort is not set here and stays 0, so
            // the external FTP port and the upload port start out with different values.
            ManagementExternalFTPPort = 21;

            // 25 is the standard SMTP port. SmtpUseEncryption stays false, so the default
            // describes an unencrypted connection. Switching encryption on does not change this
            // port.
            SmtpPort = 25;

            // All five lists start empty rather than null, which Clone depends on because it
            // iterates each list without a null check.
            EmailAdressAlerts = new List<string>();
            EmailAdressService = new List<string>();
            EmailBlackBarryAlerts = new List<string>();
            EmailBlackBarrySevice = new List<string>();
            SMSService = new List<string>();

            // The nested monitoring object is created here so that a new instance never holds
            // null, because Clone calls SystemMonitoring.Clone without a check. Its own
            // constructor supplies all threshold defaults.
            SystemMonitoring = new SystemMonitoring();

            // MonitoringServiceFailedInputUID is not set alongside this port and stays 0.
            MonitorServicePort = 19110;

            // BackupServerCnf is created so it is never null on a new instance. Clone gives each
            // copy its own instance of it.
            BackupServerCnf = new BackupServer();

            // A new instance always carries these fixed netterm account values until they are
            // overwritten from stored XML or changed by the user.
            SystemNettermUserName = "admin";
            SystemNettermPassword = "<NETTERM_PASSWORD>";
            // The multicast port is set while SystemUseMulticast stays false and
            // SystemMulticastBaseIP stays null.
            SystemMulticastPort = 5052;

            // The password guidelines start at their strictest combination: a length of 8
            // characters, a validity of 60 days, and all four character classes and both
            // difference rules switched on. Length and validity are uint, so negative values
            // cannot be stored, but 0 can.
            PasswordGuidelinesPasswordLength = 8;
            PasswordGuidelinesValidityPeriodDays = 60;
            PasswordGuidelinesUppercaseLetters = true;
            PasswordGuidelinesLowercaseLetters = true;
            PasswordGuidelinesNumbers = true;
            PasswordGuidelinesSpecialCharacters = true;
            PasswordGuidelinesDifferentUserAndPassword = true;
            PasswordGuidelinesDifferentOldAndNewPassword = true;
            
        }
    }
}
