using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Mit dem MC_DisplaySequence wird vom Management an alle Clients gesendet, dass jetzt eine Sequenz angezeigt
	/// werden soll.
	/// </summary>
	[Serializable()]
	public class MC_DisplaySequence : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der eindeutige Schlüssel der Sequenz
        /// </summary>
        private uint sequenceUID;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der eindeutige Schlüssel der Sequenz
        /// </summary>
        [SoapIgnore()]
        public uint SequenceUID => sequenceUID;

        /// <summary>
        /// Konstruktor MC_DisplaySequence
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="sequenceUID">der eindeutige Schlüssel der Sequenz</param>
        public MC_DisplaySequence(uint managementUID, uint sequenceUID)
			: base(XmlCommandID.MC_DisplaySequence)
		{
			// The management UID and the sequence UID are enough for every client to display the
			// same sequence.
			this.managementUID = managementUID;
            this.sequenceUID = sequenceUID;
		}
	}
}
