using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_RequestDeviceServerNICs</c>
	/// <para>
	/// Message code: <c>1620</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Request the DeviceServer NIC's
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_RequestDeviceServerNICs : XmlCommand
	{
		/// <summary>
		/// The class comment lists no response message, so the NIC list has to arrive on some other
		/// path.
		/// </summary>
		private uint managementUID;
		private uint deviceServerUID;

		/// <value>
		/// Element name: ManagementUID
		/// <para>
		/// Description: State this client is managed by
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint ManagementUID
		{
			get { return this.managementUID; }
		}
		
		/// <value>
		/// Element name: DeviceServerUID
		/// <para>
		/// Description: Server unit identification: UID=unique identifier
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint DeviceServerUID
		{
			get { return this.deviceServerUID; }
		}

        /// <summary>
        /// Message name: CM_RequestDeviceServerNICs
        /// <para>
        /// Message code: 1620
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Request the DeviceServer NIC's
        /// </para>
        /// <para>
        /// Expected response messages: none
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="deviceServerUID">'Server unit identification: UID=unique identifier'</param>
		public CM_RequestDeviceServerNICs(uint managementUID, uint deviceServerUID) : base(XmlCommandID.CM_RequestDeviceServerNICs)
		{
            // DeviceServerUID is stored unchecked; zero is not rejected.
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
        }

    }

}
