using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ReplyVersionInfo wird an den Client gesendet als Antwort auf den Command MC_RequestVersionInfo.
	/// Die für den Client benötigten Versionsinformationen werden an den Client verschickt
	/// </summary>
	[Serializable()]
	public class MC_ReplyVersionInfo : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// das Builddatum des VideoManagers
        /// </summary>
        private MessagingDateTime vmReleaseDate;
        /// <summary>
        /// die Version der GARVAREN-Software
        /// </summary>
        private Version swVersion;
        /// <summary>
        /// das Enddatum des Softwarevertrags (SMA)
        /// </summary>
        private MessagingDateTime smaEndDate;
        /// <summary>
        /// das Productionsdatum des Management PCs
        /// </summary>
        private MessagingDateTime productionDate;
        /// <summary>
        /// die Liste von Versionsinformationen
        /// </summary>
        private VersionInfo[] versionInfos;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// das Builddatum des VideoManagers
        /// </summary>
        [SoapIgnore()]
        public DateTime VMReleaseDate => vmReleaseDate.DateTime;

        /// <summary>
        /// die Version der GARVAREN-Software
        /// </summary>
        [SoapIgnore()]
        public Version SWVersion => swVersion;

        /// <summary>
        /// das Enddatum des Softwarevertrags (SMA)
        /// </summary>
        [SoapIgnore()]
        public DateTime SMAEndDate => smaEndDate.DateTime;

        /// <summary>
        /// das Productionsdatum des Management PCs
        /// </summary>
        [SoapIgnore()]
        public DateTime ProductionDate => productionDate.DateTime;

        /// <summary>
        /// die Liste von Versionsinformationen
        /// </summary>
        [SoapIgnore()]
        public VersionInfo[] VersionInfos => versionInfos;

        /// <summary>
        /// Konstruktor MC_ReplyVersionInfo
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="vmReleaseDate">das Builddatum des VideoManagers</param>
        /// <param name="swVersion">die Version der GARVAREN-Software</param>
        /// <param name="smaEndDate">das Enddatum des Softwarevertrags (SMA)</param>
        /// <param name="productionDate">das Productionsdatum des Management PCs</param>
        /// <param name="versionInfos">die Liste von Versionsinformationen</param>
        public MC_ReplyVersionInfo(uint managementUID, DateTime vmReleaseDate, Version swVersion, 
			DateTime smaEndDate, DateTime productionDate, VersionInfo[] versionInfos)
			: base(XmlCommandID.MC_ReplyVersionInfo)
		{
			// Each of the three dates is wrapped in its own MessagingDateTime for transport. The
			// getters unwrap them through .DateTime.
			this.managementUID = managementUID;
            this.vmReleaseDate = new MessagingDateTime(vmReleaseDate);
            // The Version reference is stored as given, and a null value is not rejected.
            this.swVersion = swVersion;
            this.smaEndDate = new MessagingDateTime(smaEndDate);
            this.productionDate = new MessagingDateTime(productionDate);
            this.versionInfos = versionInfos;
		}
	}
}
