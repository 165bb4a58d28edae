using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ClearConfiguration wird zum Client mit dem eindeutigen Schlüssel der Management gesendet
	/// um die Konfiguration komplett neu einzulesen
	/// </summary>
	[Serializable()]
	public class MC_ClearConfiguration : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// Konstruktor MC_ClearConfiguration
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        public MC_ClearConfiguration(uint managementUID)
			: base(XmlCommandID.MC_ClearConfiguration)
		{
			// The only field is the management UID. Receiving this message is itself the signal to
			// read the whole configuration again.
			this.managementUID = managementUID;
		}
	}
}
