using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ReplyLicenseInfo wird an den Client gesendet als Antwort auf den Command MC_RequestLicenseInfo
	/// </summary>
	[Serializable()]
	public class MC_ReplyLicenseInfo : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Managements
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der Status des Dongle
        /// </summary>
        private int dongleState;
        /// <summary>
        /// die aktuelle Lizenzfunktionen
        /// </summary>
        private LicenseFeatureInfo[] licenseFeatureInfos;

        /// <summary>
        /// der eindeutige Schlüssel des Managements
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der Status des Dongle
        /// </summary>
        [SoapIgnore()]
        public int DongleState => dongleState;

        /// <summary>
        /// die aktuelle Lizenzfunktionen
        /// </summary>
        [SoapIgnore()]
        public LicenseFeatureInfo[] LicenseFeatureInfos => licenseFeatureInfos;

        /// <summary>
        /// Konstruktor MC_ReplyLicenseInfo
        /// </summary>
        public MC_ReplyLicenseInfo(uint managementUID, int dongleState, LicenseFeatureInfo[] licenseFeatureInfos)
			: base(XmlCommandID.MC_ReplyLicenseInfo)
		{
			// This is the reply to MC_RequestLicenseInfo. The dongle state is a raw int, and the
			// feature array is stored by reference without checks.
			this.managementUID = managementUID;
            this.dongleState = dongleState;
			this.licenseFeatureInfos = licenseFeatureInfos;
		}
	}
}
