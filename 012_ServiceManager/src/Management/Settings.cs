/*
 * Holds the management server's configuration as seven section objects plus a version string,
 * which XmlSerializer reads and writes under the root element named by XmlRootName. Each lowercase
 * property has no storage of its own: it reads and writes one member of a section, carries
 * component-model metadata (GlobalizedProperty resource keys, DefaultValue, TypeConverter,
 * ReadOnly) for editing, and is marked XmlIgnore so each value is serialized once, through the
 * public fields. IsEquals compares an edited copy with another instance field by field, then
 * validates any changed bind address and warns the user through a message box. Clone gives each
 * copy its own section objects, so editing a clone does not write through to the original.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Security;
using ServiceManager;
using ServiceManager.Properties;

namespace Management
{
    /// <summary>
    /// The root element name comes from the constant, so the serializer and any other code that
    /// uses XmlRootName stay in step.
    /// </summary>
    [XmlRoot(XmlRootName)]
    public class Settings : GlobalizedSettings, ICloneable
    {
        #region Constants

        /// <summary>
        /// XmlSerializer rejects a document whose root element has another name, so changing this
        /// string stops files written under the old name from loading.
        /// </summary>
        public const string XmlRootName = "ManagementServerSettings";
        /// <summary>
        /// FileVersion starts from this value in every new instance. A file that carries a
        /// FileVersion element overwrites it on load.
        /// </summary>
        public const string DefaultFileVersion = "";

        #endregion

        #region Properties

        /// <summary>
        /// This is a view of the FileVersion field. ReadOnly(true) makes property editors show it
        /// without letting the user change it, but code can still call the setter. XmlIgnore keeps
        /// it out of the XML because the FileVersion field is already serialized.
        /// </summary>
        [GlobalizedProperty("SettingsManagerCategory", "SettingsDescriptionVersion", "SettingsNameVersion")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public string version
        {
            get
            {
                return FileVersion;
            }
            set
            {
                FileVersion = value;
            }
        }

        /// <summary>
        /// The Filter-category flags start here, and each one forwards to a member of the Filter
        /// section. DefaultValue only tells editors which value counts as the default (for bold
        /// display and Reset). It never sets the field; the starting value comes from the Filter
        /// constructor. BoolConverter turns the edited text into a bool.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategoryFilter", "SettingsDescriptionManagerFilterRecordingStatus", "SettingsNameManagerFilterRecordingStatus")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool filterRecordingStatus
        {
            get
            {
                return this.Filter.FilterRecordingStatus;
            }
            set
            {
                this.Filter.FilterRecordingStatus = value;
            }
        }

        /// <summary>
        /// Forwards to Filter.DisableReplyWatchDog. Like every flag here, it is stored only in the
        /// section object, so replacing the Filter instance changes what this property reports.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategoryFilter", "SettingsDescriptionManagerDisableReplyWatchDog", "SettingsNameManagerDisableReplyWatchDog")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableReplyWatchDog
        {
            get
            {
                return this.Filter.DisableReplyWatchDog;
            }
            set
            {
                this.Filter.DisableReplyWatchDog = value;
            }
        }

        /// <summary>
        /// Forwards to Filter.DisableActivityStatus. IsEquals compares this value directly, so
        /// toggling it makes IsEquals return false.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategoryFilter", "SettingsDescriptionManagerDisableActivityStatus", "SettingsNameManagerDisableActivityStatus")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableActivityStatus
        {
            get
            {
                return this.Filter.DisableActivityStatus;
            }
            set
            {
                this.Filter.DisableActivityStatus = value;
            }
        }

        /// <summary>
        /// Forwards to Filter.DisableTransferJpegImageByAlert, with the same metadata pattern as
        /// the flags above.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategoryFilter", "SettingsDescriptionManagerDisableTransferJpegImageByAlert", "SettingsNameManagerDisableTransferJpegImageByAlert")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableTransferJpegImageByAlert
        {
            get
            {
                return this.Filter.DisableTransferJpegImageByAlert;
            }
            set
            {
                this.Filter.DisableTransferJpegImageByAlert = value;
            }
        }

        /// <summary>
        /// Forwards to Filter.DisableStreamingReport. DefaultValue(false) only affects how editors
        /// display it, not the stored value.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategoryFilter", "SettingsDescriptionManagerDisableStreamingReport", "SettingsNameManagerDisableStreamingReport")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableStreamingReport
        {
            get
            {
                return this.Filter.DisableStreamingReport;
            }
            set
            {
                this.Filter.DisableStreamingReport = value;
            }
        }

        /// <summary>
        /// Forwards to Filter.SendGPSSOAPCommandsToMSM. The resource keys in GlobalizedProperty
        /// must match this name pattern for the base class to find the localized text.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategoryFilter", "SettingsDescriptionManagerSendGPSSOAPCommandsToMSM", "SettingsNameManagerSendGPSSOAPCommandsToMSM")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool sendGPSSOAPCommandsToMSM
        {
            get
            {
                return this.Filter.SendGPSSOAPCommandsToMSM;
            }
            set
            {
                this.Filter.SendGPSSOAPCommandsToMSM = value;
            }
        }

        /// <summary>
        /// The last Filter flag. It forwards to Filter.AutomaticNotificationOfScreensToMSM and is
        /// compared in IsEquals with the other Filter values.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategoryFilter", "SettingsDescriptionManagerAutomaticNotificationOfScreensToMSM", "SettingsNameManagerAutomaticNotificationOfScreensToMSM")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool automaticNotificationOfScreensToMSM
        {
            get
            {
                return this.Filter.AutomaticNotificationOfScreensToMSM;
            }
            set
            {
                this.Filter.AutomaticNotificationOfScreensToMSM = value;
            }
        }

        /// <summary>
        /// Forwards to Process.RestartServiceTimeoutMsec. There is no TypeConverter, so editors use
        /// the standard Int32 conversion, and the setter accepts any int, including zero or
        /// negative values.
        /// </summary>
        [DefaultValue(500)]
        [GlobalizedProperty("SettingsManagerCategoryProcess", "SettingsDescriptionManagerRestartServiceTimeoutMsec", "SettingsNameManagerRestartServiceTimeoutMsec")]
        [XmlIgnore()]
        public int restartServiceTimeoutMsec
        {
            get
            {
                return this.Process.RestartServiceTimeoutMsec;
            }
            set
            {
                this.Process.RestartServiceTimeoutMsec = value;
            }
        }

        /// <summary>
        /// Forwards to Logging.LogServerPort. ReadOnly(true) hides editing in property editors
        /// only, and the setter still assigns whatever int it receives.
        /// </summary>
        [DefaultValue(7000)]
        [GlobalizedProperty("SettingsManagerCategoryLogging", "SettingsDescriptionDeviceServerLogServerPort", "SettingsNameManagerLogServerPort")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public int logServerPort
        {
            get
            {
                return this.Logging.LogServerPort;
            }
            set
            {
                this.Logging.LogServerPort = value;
            }
        }

        /// <summary>
        /// The property is long while the stored value takes a uint. The getter widens the stored
        /// value, and the setter narrows with an explicit cast that, in the default unchecked
        /// context, wraps out-of-range input: -1 is stored as 4294967295 and 4294967296 as 0.
        /// DefaultValue uses 64L so its type matches the long property; editors compare defaults
        /// with Equals, and an int 64 would not equal a long 64.
        /// </summary>
        [DefaultValue(64L)]
        [GlobalizedProperty("SettingsManagerCategoryLogging", "SettingsDescriptionDeviceServerBaseLogFileSizeMB", "SettingsNameDeviceServerBaseLogFileSizeMB")]
        [XmlIgnore()]
        public long baseLogFileSizeMB
        {
            get
            {
                return this.Logging.BaseLogFileSizeMB;
            }
            set
            {
                this.Logging.BaseLogFileSizeMB = (uint)value;
            }
        }

        /// <summary>
        /// Uses the same long-to-uint cast as baseLogFileSizeMB, so a negative or oversized value
        /// wraps instead of failing.
        /// </summary>
        [DefaultValue(64L)]
        [GlobalizedProperty("SettingsManagerCategoryLogging", "SettingsDescriptionDeviceServerRollingLogFileSizeMB", "SettingsNameDeviceServerRollingLogFileSizeMB")]
        [XmlIgnore()]
        public long rollingLogFileSizeMB
        {
            get
            {
                return this.Logging.RollingLogFileSizeMB;
            }
            set
            {
                this.Logging.RollingLogFileSizeMB = (uint)value;
            }
        }

        /// <summary>
        /// Uses the same long-to-uint narrowing. For example, setting 360 stores 360, while setting
        /// -360 stores 4294966936 and reads back as that positive long.
        /// </summary>
        [DefaultValue(360L)]
        [GlobalizedProperty("SettingsManagerCategoryLogging", "SettingsDescriptionManagerPerformanceLogIntervalMinutes", "SettingsNameManagerPerformanceLogIntervalMinutes")]
        [XmlIgnore()]
        public long performanceLogIntervalMinutes
        {
            get
            {
                return this.Logging.PerformanceLogIntervalMinutes;
            }
            set
            {
                this.Logging.PerformanceLogIntervalMinutes = (uint)value;
            }
        }

        /// <summary>
        /// The Security-category properties start here. This one forwards to
        /// Security.CertificateName. IsEquals compares certificate names with string ==, which is
        /// ordinal and case-sensitive, so a change of case alone counts as a change.
        /// </summary>
        [DefaultValue("VMSSLCertificate")]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionCertificateName", "SettingsNameCertificateName")]
        [XmlIgnore()]
        public string certificateName
        {
            get
            {
                return this.Security.CertificateName;
            }
            set
            {
                this.Security.CertificateName = value;
            }
        }

        /// <summary>
        /// Forwards to Security.AcceptSelfSignedCertificate. The property keeps its own spelling,
        /// while the stored member and resource keys use the section's names, so renaming the
        /// property does not change the XML.
        /// </summary>
        [DefaultValue(true)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionAcceptSelfSignedCertificate", "SettingsNameAcceptSelfSignedCertificate")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool scceptSelfSignedCertificate
        {
            get
            {
                return this.Security.AcceptSelfSignedCertificate;
            }
            set
            {
                this.Security.AcceptSelfSignedCertificate = value;
            }
        }

        /// <summary>
        /// Forwards to Security.SignatureCertificateName and is compared in IsEquals with the same
        /// ordinal string equality as certificateName.
        /// </summary>
        [DefaultValue("VMSignatureCertificate")]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionSignatureCertificateName", "SettingsNameSignatureCertificateName")]
        [XmlIgnore()]
        public string signatureCertificateName
        {
            get
            {
                return this.Security.SignatureCertificateName;
            }
            set
            {
                this.Security.SignatureCertificateName = value;
            }
        }

        /// <summary>
        /// Forwards to Security.AcceptSelfSignedSignatureCertificate. DefaultValue(true) marks true
        /// as the default in editors but does not initialize the field.
        /// </summary>
        [DefaultValue(true)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerAcceptSelfSignedSignatureCertificate", "SettingsNameManagerAcceptSelfSignedSignatureCertificate")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool acceptSelfSignedSignatureCertificate
        {
            get
            {
                return this.Security.AcceptSelfSignedSignatureCertificate;
            }
            set
            {
                this.Security.AcceptSelfSignedSignatureCertificate = value;
            }
        }

        /// <summary>
        /// The value is kept as one string and edited through TLSProtocolsConverter. IsEquals
        /// compares the whole string with ==, so the same protocols written in a different order or
        /// case count as different settings.
        /// </summary>
        [DefaultValue("Tls Tls11 Tls12")]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionDeviceServerUseTLSProtocols", "SettingsNameDeviceServerUseTLSProtocols")]
        [TypeConverter(typeof(TLSProtocolsConverter))]
        [XmlIgnore()]
        public string useTLSProtocols
        {
            get
            {
                return this.Security.UseTLSProtocols;
            }
            set
            {
                this.Security.UseTLSProtocols = value;
            }
        }

        /// <summary>
        /// The Security flags from here through disableCMSConnectionServerPortEncrypted each
        /// forward to the matching Security member. IsEquals compares each of them individually.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableNettermConnectionServerPort", "SettingsNameManagerDisableNettermConnectionServerPort")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableNettermConnectionServerPort
        {
            get
            {
                return this.Security.DisableNettermConnectionServerPort;
            }
            set
            {
                this.Security.DisableNettermConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Security.DisableClientConnectionServerPort. The encrypted variant below is a
        /// separate flag, and IsEquals compares the two independently.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableClientConnectionServerPort", "SettingsNameManagerDisableClientConnectionServerPort")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableClientConnectionServerPort
        {
            get
            {
                return this.Security.DisableClientConnectionServerPort;
            }
            set
            {
                this.Security.DisableClientConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Security.DisableClientConnectionServerPortEncrypted.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableClientConnectionServerPortEncrypted", "SettingsNameManagerDisableClientConnectionServerPortEncrypted")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableClientConnectionServerPortEncrypted
        {
            get
            {
                return this.Security.DisableClientConnectionServerPortEncrypted;
            }
            set
            {
                this.Security.DisableClientConnectionServerPortEncrypted = value;
            }
        }

        /// <summary>
        /// Forwards to Security.DisableTracker3DConnectionServerPort. The port number itself lives
        /// in Communication.Tracker3DConnectionServerPort, a different section.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableTracker3DConnectionServerPort", "SettingsNameManagerDisableTracker3DConnectionServerPort")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableTracker3DConnectionServerPort
        {
            get
            {
                return this.Security.DisableTracker3DConnectionServerPort;
            }
            set
            {
                this.Security.DisableTracker3DConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Security.DisableTranscoderConnectionServerPort. Its port number is held in
        /// the Communication section.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableTranscoderConnectionServerPort", "SettingsNameManagerDisableTranscoderConnectionServerPort")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableTranscoderConnectionServerPort
        {
            get
            {
                return this.Security.DisableTranscoderConnectionServerPort;
            }
            set
            {
                this.Security.DisableTranscoderConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Security.DisableASSConnectionServerPort. Its port number is held in the
        /// Communication section.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableASSConnectionServerPort", "SettingsNameManagerDisableASSConnectionServerPort")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableASSConnectionServerPort
        {
            get
            {
                return this.Security.DisableASSConnectionServerPort;
            }
            set
            {
                this.Security.DisableASSConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Security.DisableJsonConnectionServerPort. Its port number is held in the
        /// Communication section.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableJsonConnectionServerPort", "SettingsNameManagerDisableJsonConnectionServerPort")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableJsonConnectionServerPort
        {
            get
            {
                return this.Security.DisableJsonConnectionServerPort;
            }
            set
            {
                this.Security.DisableJsonConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Security.DisableCMSConnectionServerPort. The encrypted CMS port has its own
        /// flag below.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableCMSConnectionServerPort", "SettingsNameManagerDisableCMSConnectionServerPort")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableCMSConnectionServerPort
        {
            get
            {
                return this.Security.DisableCMSConnectionServerPort;
            }
            set
            {
                this.Security.DisableCMSConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Security.DisableCMSConnectionServerPortEncrypted, the last of the Security
        /// disable flags.
        /// </summary>
        [DefaultValue(false)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerDisableCMSConnectionServerPortEncrypted", "SettingsNameManagerDisableCMSConnectionServerPortEncrypted")]
        [TypeConverter(typeof(BoolConverter))]
        [XmlIgnore()]
        public bool disableCMSConnectionServerPortEncrypted
        {
            get
            {
                return this.Security.DisableCMSConnectionServerPortEncrypted;
            }
            set
            {
                this.Security.DisableCMSConnectionServerPortEncrypted = value;
            }
        }

        /// <summary>
        /// Forwards to Security.MaxLogInTimeSec. The setter accepts any int, because no range check
        /// is made here or in IsEquals.
        /// </summary>
        [DefaultValue(60)]
        [GlobalizedProperty("SettingsManagerCategorySecurity", "SettingsDescriptionManagerMaxLogInTimeSec", "SettingsNameManagerMaxLogInTimeSec")]
        [XmlIgnore()]
        public int maxLogInTimeSec
        {
            get
            {
                return this.Security.MaxLogInTimeSec;
            }
            set
            {
                this.Security.MaxLogInTimeSec = value;
            }
        }

        /// <summary>
        /// The Communication-category values start here. Each one forwards to a Communication
        /// member, and the setter does no range check.
        /// </summary>
        [DefaultValue(10)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerKeepAliveCMSConnectionSec", "SettingsNameManagerKeepAliveCMSConnectionSec")]
        [XmlIgnore()]
        public int keepAliveCMSConnectionSec
        {
            get
            {
                return this.Communication.KeepAliveCMSConnectionSec;
            }
            set
            {
                this.Communication.KeepAliveCMSConnectionSec = value;
            }
        }

        /// <summary>
        /// Forwards to Communication.KeepAliveConnectionSec, which is separate from the CMS
        /// keep-alive above.
        /// </summary>
        [DefaultValue(10)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerKeepAliveConnectionSec", "SettingsNameManagerKeepAliveConnectionSec")]
        [XmlIgnore()]
        public int keepAliveConnectionSec
        {
            get
            {
                return this.Communication.KeepAliveConnectionSec;
            }
            set
            {
                this.Communication.KeepAliveConnectionSec = value;
            }
        }

        /// <summary>
        /// Port values are plain ints. Nothing here limits them to 0–65535 or prevents two ports
        /// from sharing a number, so any such check has to happen elsewhere.
        /// </summary>
        [DefaultValue(15004)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerTracker3DConnectionServerPort", "SettingsNameManagerTracker3DConnectionServerPort")]
        [XmlIgnore()]
        public int tracker3DConnectionServerPort
        {
            get
            {
                return this.Communication.Tracker3DConnectionServerPort;
            }
            set
            {
                this.Communication.Tracker3DConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Communication.TranscoderConnectionServerPort.
        /// </summary>
        [DefaultValue(15006)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerTranscoderConnectionServerPort", "SettingsNameManagerTranscoderConnectionServerPort")]
        [XmlIgnore()]
        public int transcoderConnectionServerPort
        {
            get
            {
                return this.Communication.TranscoderConnectionServerPort;
            }
            set
            {
                this.Communication.TranscoderConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Communication.ASSConnectionServerPort.
        /// </summary>
        [DefaultValue(15008)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerASSConnectionServerPort", "SettingsNameManagerASSConnectionServerPort")]
        [XmlIgnore()]
        public int assConnectionServerPort
        {
            get
            {
                return this.Communication.ASSConnectionServerPort;
            }
            set
            {
                this.Communication.ASSConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Communication.JsonConnectionServerPort.
        /// </summary>
        [DefaultValue(15010)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerJsonConnectionServerPort", "SettingsNameManagerJsonConnectionServerPort")]
        [XmlIgnore()]
        public int jsonConnectionServerPort
        {
            get
            {
                return this.Communication.JsonConnectionServerPort;
            }
            set
            {
                this.Communication.JsonConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Communication.CMSConnectionServerPort. The property name's first letter is
        /// lowercase, but the Communication member keeps the uppercase form.
        /// </summary>
        [DefaultValue(21000)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerCMSConnectionServerPort", "SettingsNameManagerCMSConnectionServerPort")]
        [XmlIgnore()]
        public int cMSConnectionServerPort
        {
            get
            {
                return this.Communication.CMSConnectionServerPort;
            }
            set
            {
                this.Communication.CMSConnectionServerPort = value;
            }
        }

        /// <summary>
        /// Forwards to Communication.CMSConnectionServerPortEncrypted, which is independent of the
        /// unencrypted CMS port.
        /// </summary>
        [DefaultValue(21100)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerCMSConnectionServerPortEncrypted", "SettingsNameManagerCMSConnectionServerPortEncrypted")]
        [XmlIgnore()]
        public int cMSConnectionServerPortEncrypted
        {
            get
            {
                return this.Communication.CMSConnectionServerPortEncrypted;
            }
            set
            {
                this.Communication.CMSConnectionServerPortEncrypted = value;
            }
        }

        /// <summary>
        /// Forwards to Communication.MessageFileStackMB, an int with no range check.
        /// </summary>
        [DefaultValue(20)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerMessageFileStackMB", "SettingsNameManagerMessageFileStackMB")]
        [XmlIgnore()]
        public int messageFileStackMB
        {
            get
            {
                return this.Communication.MessageFileStackMB;
            }
            set
            {
                this.Communication.MessageFileStackMB = value;
            }
        }

        /// <summary>
        /// Forwards to Communication.MaxTCPChannelsClient. It is separate from maxTCPChannels
        /// below, and IsEquals compares the two independently.
        /// </summary>
        [DefaultValue(64)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerMaxTCPChannelsClient", "SettingsNameManagerMaxTCPChannelsClient")]
        [XmlIgnore()]
        public int maxTCPChannelsClient
        {
            get
            {
                return this.Communication.MaxTCPChannelsClient;
            }
            set
            {
                this.Communication.MaxTCPChannelsClient = value;
            }
        }

        /// <summary>
        /// Forwards to Communication.MaxTCPChannels.
        /// </summary>
        [DefaultValue(10)]
        [GlobalizedProperty("SettingsManagerCategoryCommunication", "SettingsDescriptionManagerMaxTCPChannels", "SettingsNameManagerMaxTCPChannels")]
        [XmlIgnore()]
        public int maxTCPChannels
        {
            get
            {
                return this.Communication.MaxTCPChannels;
            }
            set
            {
                this.Communication.MaxTCPChannels = value;
            }
        }

        /// <summary>
        /// The bind addresses start here. Unlike the other values, they are validated in IsEquals,
        /// and only when non-empty and different from the compared instance.
        /// </summary>
        [DefaultValue("")]
        [GlobalizedProperty("SettingsManagerCategoryBindAddress", "SettingsDescriptionManagerBindAddressClients", "SettingsNameManagerBindAddressClients")]
        [XmlIgnore()]
        public string bindAddressClients
        {
            get
            {
                return this.BindAddress.BindAddressClients;
            }
            set
            {
                this.BindAddress.BindAddressClients = value;
            }
        }

        /// <summary>
        /// Forwards to BindAddress.BindAddessCMS. The member, the property and the resource keys
        /// all share this spelling, so all of them must change together.
        /// </summary>
        [DefaultValue("")]
        [GlobalizedProperty("SettingsManagerCategoryBindAddress", "SettingsDescriptionManagerBindAddessCMS", "SettingsNameManagerBindAddessCMS")]
        [XmlIgnore()]
        public string bindAddessCMS
        {
            get
            {
                return this.BindAddress.BindAddessCMS;
            }
            set
            {
                this.BindAddress.BindAddessCMS = value;
            }
        }

        /// <summary>
        /// Forwards to BindAddress.BindAddressSubSystems, the third address IsEquals validates,
        /// after the clients and CMS addresses.
        /// </summary>
        [DefaultValue("")]
        [GlobalizedProperty("SettingsManagerCategoryBindAddress", "SettingsDescriptionManagerBindAddressSubSystems", "SettingsNameManagerBindAddressSubSystems")]
        [XmlIgnore()]
        public string bindAddressSubSystems
        {
            get
            {
                return this.BindAddress.BindAddressSubSystems;
            }
            set
            {
                this.BindAddress.BindAddressSubSystems = value;
            }
        }

        /// <summary>
        /// Forwards to Sentinel.SentinelStartDirectory and is read-only in editors. IsEquals
        /// compares no Sentinel values, so a change made here through code does not affect its
        /// result.
        /// </summary>
        [DefaultValue("/ems/v70/ws/")]
        [GlobalizedProperty("SettingsManagerCategorySentinel", "SettingsDescriptionSentinelStartDirectory", "SettingsNameSentinelStartDirectory")]
        [ReadOnly(true)]
        [XmlIgnore()]
        public string sentinelStartDirectory
        {
            get
            {
                return this.Sentinel.SentinelStartDirectory;
            }
            set
            {
                this.Sentinel.SentinelStartDirectory = value;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Returns true when this instance and settings hold the same values. valid starts true and
        /// becomes false only when a changed bind address of this instance fails CheckValidIpOrDns.
        /// In that case the method shows a warning and returns true at once, so a caller must check
        /// valid before treating true as "unchanged". A null settings throws a
        /// NullReferenceException at the first comparison.
        /// </summary>
        public bool IsEquals(Settings settings, out bool valid)
        {
            valid = true;
            // The scalar comparisons run in declaration order and return at the first difference
            // with valid still true. Because of this, bind addresses are only validated when every
            // other compared value is equal.
            if (FileVersion != settings.FileVersion)
                return false;
            if (this.Filter.FilterRecordingStatus != settings.Filter.FilterRecordingStatus)
                return false;
            if (this.Filter.DisableReplyWatchDog != settings.Filter.DisableReplyWatchDog)
                return false;
            if (this.Filter.DisableActivityStatus != settings.Filter.DisableActivityStatus)
                return false;
            if (this.Filter.DisableTransferJpegImageByAlert != settings.Filter.DisableTransferJpegImageByAlert)
                return false;
            if (this.Filter.DisableStreamingReport != settings.Filter.DisableStreamingReport)
                return false;
            if (this.Filter.SendGPSSOAPCommandsToMSM != settings.Filter.SendGPSSOAPCommandsToMSM)
                return false;
            if (this.Filter.AutomaticNotificationOfScreensToMSM != settings.Filter.AutomaticNotificationOfScreensToMSM)
                return false;
            if (this.Process.RestartServiceTimeoutMsec != settings.Process.RestartServiceTimeoutMsec)
                return false;
            if (this.Logging.LogServerPort != settings.Logging.LogServerPort)
                return false;
            if (this.Logging.BaseLogFileSizeMB != settings.Logging.BaseLogFileSizeMB)
                return false;
            if (this.Logging.RollingLogFileSizeMB != settings.Logging.RollingLogFileSizeMB)
                return false;
            if (this.Logging.PerformanceLogIntervalMinutes != settings.Logging.PerformanceLogIntervalMinutes)
                return false;
            if (this.Security.CertificateName != settings.Security.CertificateName)
                return false;
            if (this.Security.AcceptSelfSignedCertificate != settings.Security.AcceptSelfSignedCertificate)
                return false;
            if (this.Security.SignatureCertificateName != settings.Security.SignatureCertificateName)
                return false;
            if (this.Security.AcceptSelfSignedSignatureCertificate != settings.Security.AcceptSelfSignedSignatureCertificate)
                return false;
            if (this.Security.UseTLSProtocols != settings.Security.UseTLSProtocols)
                return false;
            if (this.Security.DisableNettermConnectionServerPort != settings.Security.DisableNettermConnectionServerPort)
                return false;
            if (this.Security.DisableClientConnectionServerPort != settings.Security.DisableClientConnectionServerPort)
                return false;
            if (this.Security.DisableClientConnectionServerPortEncrypted != settings.Security.DisableClientConnectionServerPortEncrypted)
                return false;
            if (this.Security.DisableTracker3DConnectionServerPort != settings.Security.DisableTracker3DConnectionServerPort)
                return false;
            if (this.Security.DisableTranscoderConnectionServerPort != settings.Security.DisableTranscoderConnectionServerPort)
                return false;
            if (this.Security.DisableASSConnectionServerPort != settings.Security.DisableASSConnectionServerPort)
                return false;
            if (this.Security.DisableJsonConnectionServerPort != settings.Security.DisableJsonConnectionServerPort)
                return false;
            if (this.Security.DisableCMSConnectionServerPort != settings.Security.DisableCMSConnectionServerPort)
                return false;
            if (this.Security.DisableCMSConnectionServerPortEncrypted != settings.Security.DisableCMSConnectionServerPortEncrypted)
                return false;
            if (this.Security.MaxLogInTimeSec != settings.Security.MaxLogInTimeSec)
                return false;
            if (this.Communication.KeepAliveCMSConnectionSec != settings.Communication.KeepAliveCMSConnectionSec)
                return false;
            if (this.Communication.KeepAliveConnectionSec != settings.Communication.KeepAliveConnectionSec)
                return false;
            if (this.Communication.Tracker3DConnectionServerPort != settings.Communication.Tracker3DConnectionServerPort)
                return false;
            if (this.Communication.TranscoderConnectionServerPort != settings.Communication.TranscoderConnectionServerPort)
                return false;
            if (this.Communication.ASSConnectionServerPort != settings.Communication.ASSConnectionServerPort)
                return false;
            if (this.Communication.JsonConnectionServerPort != settings.Communication.JsonConnectionServerPort)
                return false;
            if (this.Communication.CMSConnectionServerPort != settings.Communication.CMSConnectionServerPort)
                return false;
            if (this.Communication.CMSConnectionServerPortEncrypted != settings.Communication.CMSConnectionServerPortEncrypted)
                return false;
            if (this.Communication.MessageFileStackMB != settings.Communication.MessageFileStackMB)
                return false;
            if (this.Communication.MaxTCPChannelsClient != settings.Communication.MaxTCPChannelsClient)
                return false;
            if (this.Communication.MaxTCPChannels != settings.Communication.MaxTCPChannels)
                return false;
            // changed records a bind address difference without returning. That way all three
            // addresses get checked, and any of them can still stop the method with a validation
            // warning.
            bool changed = false;
            // An address that was cleared to null or empty, for example from "hostA" to empty,
            // counts as a change without validation. Note that string == treats null and empty as
            // different, so going from null to empty also sets changed.
            if (string.IsNullOrEmpty(this.BindAddress.BindAddressClients) && (this.BindAddress.BindAddressClients != settings.BindAddress.BindAddressClients))
                changed = true;
            // Only this instance's address is validated, not the one in settings. For example,
            // with every other value equal and "hostA" here against "hostB" there, a valid result
            // sets changed, and the method later returns false with valid true.
            if (!string.IsNullOrEmpty(this.BindAddress.BindAddressClients) && (this.BindAddress.BindAddressClients != settings.BindAddress.BindAddressClients))
            {
                // CheckValidIpOrDns sets valid through its out parameter, overwriting the earlier
                // true. The returned host type chooses the message text.
                UriHostNameType check = ServicesSettings.CheckValidIpOrDns(this.BindAddress.BindAddressClients, out valid);
                if (valid == false)
                {
                    // When the address was recognized as IPv4 or IPv6, the warning formats
                    // IPAddressInvalid with that type. Any other type shows HostNameInvalid. The
                    // caption names the setting.
                    MessageBox.Show((check == UriHostNameType.IPv4) || (check == UriHostNameType.IPv6) ? string.Format(Resources.IPAddressInvalid, check).ToString() : Resources.HostNameInvalid
                        , Resources.SettingsNameManagerBindAddressClients, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // Returns true with valid false, so the caller keeps the dialog open rather
                    // than treating the values as different. The CMS and subsystem addresses are
                    // not checked in this case.
                    return true;
                }
                changed = true;
            }
            // This is the same cleared-address rule, applied to the CMS bind address.
            if (string.IsNullOrEmpty(this.BindAddress.BindAddessCMS) && (this.BindAddress.BindAddessCMS != settings.BindAddress.BindAddessCMS))
                changed = true;
            if (!string.IsNullOrEmpty(this.BindAddress.BindAddessCMS) && (this.BindAddress.BindAddessCMS != settings.BindAddress.BindAddessCMS))
            {
                // Reaching this point means the clients address was unchanged or valid, so valid
                // is true before this call overwrites it.
                UriHostNameType check = ServicesSettings.CheckValidIpOrDns(this.BindAddress.BindAddessCMS, out valid);
                if (valid == false)
                {
                    MessageBox.Show((check == UriHostNameType.IPv4) || (check == UriHostNameType.IPv6) ? string.Format(Resources.IPAddressInvalid, check).ToString() : Resources.HostNameInvalid,
                        Resources.SettingsNameManagerBindAddessCMS, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // An invalid CMS address returns before the subsystem address is examined.
                    return true;
                }
                changed = true;
            }
            // This is the same cleared-address rule, applied to the subsystem bind address.
            if (string.IsNullOrEmpty(this.BindAddress.BindAddressSubSystems) && (this.BindAddress.BindAddressSubSystems != settings.BindAddress.BindAddressSubSystems))
                changed = true;
            if (!string.IsNullOrEmpty(this.BindAddress.BindAddressSubSystems) && (this.BindAddress.BindAddressSubSystems != settings.BindAddress.BindAddressSubSystems))
            {
                // This is the last validation. If it passes, valid stays true for the final
                // return.
                UriHostNameType check = ServicesSettings.CheckValidIpOrDns(this.BindAddress.BindAddressSubSystems, out valid);
                if (valid == false)
                {
                    MessageBox.Show((check == UriHostNameType.IPv4) || (check == UriHostNameType.IPv6) ? string.Format(Resources.IPAddressInvalid, check).ToString() : Resources.HostNameInvalid,
                        Resources.SettingsNameManagerBindAddressSubSystems, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return true;
                }
                changed = true;
            }
            // Reached when every other value is equal and no changed bind address was invalid.
            return !changed;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// MemberwiseClone copies FileVersion and all seven section references. Each section is
        /// then replaced with its own Clone result, so the copy and the original no longer share
        /// those section instances. A section field added later must be cloned here too, or both
        /// instances will share it. The as casts yield null if a section's Clone returns an
        /// unexpected type.
        /// </summary>
        public object Clone()
        {
            Settings settings = this.MemberwiseClone() as Settings;
            settings.Filter = this.Filter.Clone() as Filter;
            settings.Process = this.Process.Clone() as Process;
            settings.Logging = this.Logging.Clone() as Logging;
            settings.Security = this.Security.Clone() as Security;
            settings.Communication = this.Communication.Clone() as Communication;
            settings.BindAddress = this.BindAddress.Clone() as BindAddress;
            settings.Sentinel = this.Sentinel.Clone() as Sentinel;
            return settings;
        }
        #endregion

        #region Variables
        /// <summary>
        /// The public fields are what XmlSerializer writes, each as a child element named after the
        /// field. On load, the serializer runs these initializers through the parameterless
        /// constructor and then overwrites only the elements present in the file, so an element
        /// missing from a file keeps its initializer value.
        /// </summary>
        public string FileVersion = DefaultFileVersion;
        /// <summary>
        /// Each section is created here so the forwarding properties never start out with a null
        /// section. Clone relies on every section being non-null.
        /// </summary>
        public Filter Filter = new Filter();
        public Process Process = new Process();
        public Logging Logging = new Logging();
        public Security Security = new Security();
        public Communication Communication = new Communication();
        public BindAddress BindAddress = new BindAddress();
        public Sentinel Sentinel = new Sentinel();
        #endregion
    }
}
