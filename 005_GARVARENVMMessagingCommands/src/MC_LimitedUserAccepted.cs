using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Mit dem MC_LimitedUserAccepted wird ein eingeschränkter User beim Anmelden zugelassen.
	/// Der eingeschränkte User hat 15 Minuten Zeit, um sich mit den benötigten Rechten anzumelden.
	/// </summary>
	[Serializable()]
	public class MC_LimitedUserAccepted : XmlCommand
    {
        /// <summary>
        /// die RefuseReasons für die Control-Instanzen
        /// </summary>
        private int[] refuseReasons;
        /// <summary>
        /// die Lizenzfunktionen mit den einzelnen Status
        /// </summary>
        private LicenseFeatureInfo[] licenseFeatureInfos;

        /// <summary>
        /// die RefuseReasons für die Control-Instanzen
        /// </summary>
        [SoapIgnore()]
        public int[] RefuseReasons => refuseReasons;

        /// <summary>
        /// die Lizenzfunktionen mit den einzelnen Status
        /// </summary>
        [SoapIgnore()]
        public LicenseFeatureInfo[] LicenseFeatureInfos => licenseFeatureInfos;

        /// <summary>
        /// Konstruktor MC_LimitedUserAccepted
        /// </summary>
        /// <param name="refuseReasons">die RefuseReasons für die Control-Instanzen</param>
        /// <param name="licenseFeatureInfos">die Lizenzfunktionen mit den einzelnen Status</param>
        public MC_LimitedUserAccepted(int[] refuseReasons, LicenseFeatureInfo[] licenseFeatureInfos)
			: base(XmlCommandID.MC_LimitedUserAccepted)
		{
			// This message carries no management UID. The refuse reasons are meant to be read
			// against the control instances, and both arrays are stored by reference.
			this.refuseReasons = refuseReasons;
            this.licenseFeatureInfos = licenseFeatureInfos;
		}
	}
}
