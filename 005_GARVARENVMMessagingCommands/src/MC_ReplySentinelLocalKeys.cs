using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ReplySentinelLocalKeys wird mit der Antwort auf HaspLocalKeys erzeugt.
	/// Wenn keine Fehler gemeldet werden kann das C2V-File von dem Client ausgelesen werden.
	/// </summary>
	[Serializable()]
	public class MC_ReplySentinelLocalKeys : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Managements
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// die evtl. vorhandenen SentinelKeys
        /// </summary>
        private SentinelKey[] sentinelKeys;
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
        /// die evtl. vorhandenen SentinelKeys
        /// </summary>
        [SoapIgnore()]
        public SentinelKey[] SentinelKeys => sentinelKeys;

        /// <summary>
        /// die Control Instanz
        /// </summary>
        [SoapIgnore()]
        public int ControllInstance => controllInstance;

        /// <summary>
        /// Konstruktor MC_ReplySentinelLocalKeys
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Managements</param>
        /// <param name="sentinelKeys">die evtl. vorhandenen SentinelKeys</param>
        /// <param name="controllInstance">die Control Instanz</param>
        public MC_ReplySentinelLocalKeys(uint managementUID, SentinelKey[] sentinelKeys, int controllInstance)
			: base(XmlCommandID.MC_ReplySentinelLocalKeys)
		{
			// The SentinelKeys array is stored as given. It may be empty or null when no keys are
			// present, and receivers must allow for that.
			this.managementUID = managementUID;
            this.sentinelKeys = sentinelKeys;
            this.controllInstance = controllInstance;
		}
	}
}
