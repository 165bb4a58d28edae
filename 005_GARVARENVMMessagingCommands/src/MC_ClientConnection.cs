using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ClientConnection wird vom Management zum Client gesendet, wenn Änderungen in der Liste der verbundenen
	/// Clients aufgetreten sind
	/// </summary>
	[Serializable()]
	public class MC_ClientConnection : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der eindeutige Schlüssel des Users, der die Connection genutzt hat
        /// </summary>
        private uint userUID;
        /// <summary>
        /// der eindeutige Schlüssel des Clients
        /// </summary>
        private int clientIdent;
        /// <summary>
        /// ob der Client connected oder diconnected hat
        /// </summary>
        private bool connected;
        /// <summary>
        /// der connected Client
        /// </summary>
        private string clientUser;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der eindeutige Schlüssel des Users, der die Connection genutzt hat
        /// </summary>
        [SoapIgnore()]
        public uint UserUID => userUID;

        /// <summary>
        /// der eindeutige Schlüssel des Clients
        /// </summary>
        [SoapIgnore()]
        public int ClientIdent => clientIdent;

        /// <summary>
        /// ob der Client connected oder diconnected hat
        /// </summary>
        [SoapIgnore()]
        public bool Connected => connected;

        /// <summary>
        /// der connected Client
        /// </summary>
        [SoapIgnore()]
        public string ClientUser => clientUser;

        /// <summary>
        /// Konstruktor MC_ClientConnection
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="userUID">der eindeutige Schlüssel des Users, der die Connection genutzt hat</param>
        /// <param name="clientIdent">der eindeutige Schlüssel des Clients</param>
        /// <param name="connected">ob der Client connected oder diconnected hat</param>
        /// <param name="clientUser">der connected Client</param>
        public MC_ClientConnection(uint managementUID, uint userUID, int clientIdent, bool connected, string clientUser)
			: base(XmlCommandID.MC_ClientConnection)
		{
			// The client ident and the user UID are both sent, so one user with several
			// connections can still be told apart.
			this.managementUID = managementUID;
            this.userUID = userUID;
            this.clientIdent = clientIdent;
            // True means the client connected and false means it disconnected. The same message
            // type is used for both.
            this.connected = connected;
			this.clientUser = clientUser;
		}
	}
}
