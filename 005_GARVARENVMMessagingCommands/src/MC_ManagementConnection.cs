using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ManagementConnection wird vom Management zum Client gesendet, wenn Änderungen im Management aufgetreten
	/// sind.
	/// </summary>
	[Serializable()]
	public class MC_ManagementConnection : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der eindeutige Schlüssel des Users
        /// </summary>
        private uint userUID;
        /// <summary>
        /// ob der Client connected oder diconnected hat
        /// </summary>
        private bool connected;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der eindeutige Schlüssel des Users
        /// </summary>
        [SoapIgnore()]
        public uint UserUID => userUID;

        /// <summary>
        /// ob der Client connected oder diconnected hat
        /// </summary>
        [SoapIgnore()]
        public bool Connected => connected;

        /// <summary>
        /// Konstruktor MC_ManagementConnection
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="userUID">der eindeutige Schlüssel des Users</param>
        /// <param name="connected">ob der Client connected oder diconnected hat</param>
        public MC_ManagementConnection(uint managementUID, uint userUID, bool connected)
			: base(XmlCommandID.MC_ManagementConnection)
		{
			// Connected reports a change in the management connection for the given user. No
			// client ident is carried here.
			this.managementUID = managementUID;
            this.userUID = userUID;
            this.connected = connected;
		}
	}
}
