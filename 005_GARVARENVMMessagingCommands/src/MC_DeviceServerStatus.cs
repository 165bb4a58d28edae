/*
 * Reports one device server's state as a command tagged MC_DeviceServerStatus: a connection flag,
 * a 64-bit status value and two parameter lists, alongside management and device server
 * identifiers. Values go in only through the constructor and come out through getter-only
 * properties. Nothing here interprets the status bits or inspects the lists.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_DeviceServerStatus: XmlCommand
	{
		private uint managementUID;
        private uint deviceServerUID;
        private bool deviceServerConnection;
        /// <summary>
        /// Kept as a raw ulong; this class neither splits nor validates its bits.
        /// </summary>
        private ulong deviceServerStatus;
        /// <summary>
        /// Both lists are held by reference, so later changes the sender makes to the same List
        /// objects show through the properties.
        /// </summary>
        private List<DeviceServerParameter> deviceServerParameterList;
		private List<DSRecordingParameter> recordingParameterList;
			
		#region Properties
		[SoapIgnore]
        public uint ManagementUID
		{
			get
			{ return this.managementUID; }
		}

		[SoapIgnore]
        public uint DeviceServerUID
        {
            get
            { return this.deviceServerUID; }
        }

        [SoapIgnore]
        public bool DeviceServerConnection
        {
            get
            { return this.deviceServerConnection; }
        }

        [SoapIgnore]
        public ulong DeviceServerStatus
		{
			get
            { return this.deviceServerStatus; }
		}

		[SoapIgnore]
        public List<DeviceServerParameter> DeviceServerParameterList
		{
			get
            { return this.deviceServerParameterList; }
		}

		[SoapIgnore]
		public List<DSRecordingParameter> RecordingParameterList
		{
			get
			{ return this.recordingParameterList; }
		}
		#endregion

		
		#region Constructor

        /// <summary>
        /// A null list argument is accepted and returned as null.
        /// </summary>
        public MC_DeviceServerStatus(uint managementUID, uint deviceServerUID, bool deviceServerConnection, ulong deviceServerStatus, List<DeviceServerParameter> deviceServerParameterList, List<DSRecordingParameter> recordingParameterList):
            base(XmlCommandID.MC_DeviceServerStatus)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
			this.deviceServerConnection = deviceServerConnection;
			this.deviceServerStatus = deviceServerStatus;
			this.deviceServerParameterList = deviceServerParameterList;
			this.recordingParameterList = recordingParameterList;
		}

		#endregion
	}
}
