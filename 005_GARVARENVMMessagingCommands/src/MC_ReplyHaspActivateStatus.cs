using System;
using System.Xml.Serialization;

using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ReplyHaspActivateStatus wird mit der Antwort auf ein HaspActivate gesendet.
	/// Der Status des HaspActivate wird zurückgemeldet.
	/// </summary>
	[Serializable()]
	public class MC_ReplyHaspActivateStatus : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Managements
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der Status des HaspActivate
        /// </summary>
        private HaspActivateStatus haspActivateStatus;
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
        /// der Status des HaspActivate
        /// </summary>
        [SoapIgnore()]
        public HaspActivateStatus HaspActivateStatus => haspActivateStatus;

        /// <summary>
        /// die Control Instanz
        /// </summary>
        [SoapIgnore()]
        public int ControllInstance => controllInstance;

        /// <summary>
        /// Konstruktor MC_ReplyHaspActivateStatus
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Managements</param>
        /// <param name="haspActivateStatus">der Status des HaspActivate</param>
        /// <param name="controllInstance">die Control Instanz</param>
        public MC_ReplyHaspActivateStatus(uint managementUID, HaspActivateStatus haspActivateStatus, int controllInstance)
			: base(XmlCommandID.MC_ReplyHaspActivateStatus)
		{
			// The control instance is echoed back so that the client can tie this status to the
			// control that started the HaspActivate. The status value is passed through without
			// any check.
			this.managementUID = managementUID;
            this.haspActivateStatus = haspActivateStatus;
            this.controllInstance = controllInstance;
		}
	}
}
