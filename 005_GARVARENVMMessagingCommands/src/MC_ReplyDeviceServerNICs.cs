using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ReplyDeviceServerNICs wird an den Management-Server gesendet 
	/// als Antwort auf den Management-Command MC_RequestDeviceServerNICs.
	/// Der DeviceServer liest die NICs aus.
	/// </summary>
	[Serializable()]
	public class MC_ReplyDeviceServerNICs : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der eindeutige Schlüssel des Device-Servers
        /// </summary>
        private uint deviceServerUID;
        /// <summary>
        /// die NIC-Liste des DeviceServers
        /// </summary>
        private NIC[] dviceServerNICList;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der eindeutige Schlüssel des Device-Servers
        /// </summary>
        [SoapIgnore()]
        public uint DeviceServerUID => deviceServerUID;

        /// <summary>
        /// die NIC-Liste des DeviceServers
        /// </summary>
        [SoapIgnore()]
        public NIC[] DeviceServerNICList => dviceServerNICList;

        /// <summary>
        /// Konstruktor MC_ReplyDeviceServerNICs
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="deviceServerUID">der eindeutige Schlüssel des Device-Servers</param>
        /// <param name="dviceServerNICList">die NIC-Liste des DeviceServers</param>
        public MC_ReplyDeviceServerNICs(uint managementUID, uint deviceServerUID, NIC[] dviceServerNICList) 
			: base(XmlCommandID.MC_ReplyDeviceServerNICs)
		{
			// This reply answers MC_RequestDeviceServerNICs. The management and device-server UIDs
			// let the management server match it to the device server it asked.
			this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            // The array is kept by reference and not checked. Null and empty arrays both pass
            // through, so the receiver has to handle a device server that reports no NICs.
            this.dviceServerNICList = dviceServerNICList;
		}
	}
}
