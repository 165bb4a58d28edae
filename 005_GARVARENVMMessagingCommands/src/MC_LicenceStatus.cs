using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Das MCL_LicenceStatus tNachrichtenobjekt wird geshickt, wenn sich der Status der einzelnen Option/Funktionen der
	/// Lizenz verändert hat
	/// </summary>
	[Serializable()]
	public class MC_LicenceStatus : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Managements
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// die Lizenzfunktion mit dem Status
        /// </summary>
        private LicenseFeatureInfo licenseFeatureInfo;

        /// <summary>
        /// der eindeutige Schlüssel des Managements
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// die Lizenzfunktion mit dem Status
        /// </summary>
        [SoapIgnore()]
        public LicenseFeatureInfo LicenseFeatureInfo => licenseFeatureInfo;

        /// <summary>
        /// Konstruktor MC_LicenceStatus
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Managements</param>
        /// <param name="licenseFeatureInfo">die Lizenzfunktion mit dem Status</param>
        public MC_LicenceStatus(uint managementUID, LicenseFeatureInfo licenseFeatureInfo)
			: base(XmlCommandID.MC_LicenceStatus)
		{
			// Only a single licence feature is sent, because this message is raised when the
			// status of one option or function changes.
			this.managementUID = managementUID;
            this.licenseFeatureInfo = licenseFeatureInfo;
		}
	}
}
