using System;
using System.Xml.Serialization;

using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ReplyHaspV2CFile wird mit der Antwort auf HaspV2C erzeugt.
	/// Wenn das wieder eingespielte License-Update funktioniert hat wird dies mit HaspStatus.Sata_Ok zurückgemeldet.
	/// </summary>
	[Serializable()]
	public class MC_ReplyHaspV2CFile : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Managements
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der Status des Vorganges
        /// </summary>
        private LicenseHaspStatus licenseHaspStatus;
        /// <summary>
        /// die Control Instanz
        /// </summary>
        private int controllInstance;

        /// <summary>
        /// der eindeutige Schlüssel des Managements
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der Status des Vorganges
        /// </summary>
        [SoapIgnore()]
        public LicenseHaspStatus LicenseHaspStatus => licenseHaspStatus;

        /// <summary>
        /// die Control Instanz
        /// </summary>
        [SoapIgnore()]
        public int ControllInstance => controllInstance;

        /// <summary>
        /// Konstruktor MC_ReplyHaspV2CFile
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Managements</param>
        /// <param name="licenseHaspStatus">der Status des Vorganges</param>
        /// <param name="controllInstance">die Control Instanz</param>
        public MC_ReplyHaspV2CFile(uint managementUID, LicenseHaspStatus licenseHaspStatus, int controllInstance)
			: base(XmlCommandID.MC_ReplyHaspV2CFile)
		{
			// The outcome of re-importing the licence update is reported through
			// LicenseHaspStatus. The control instance links the reply to the control that made the
			// request.
			this.managementUID = managementUID;
            this.licenseHaspStatus = licenseHaspStatus;
            this.controllInstance = controllInstance;
		}
	}
}
