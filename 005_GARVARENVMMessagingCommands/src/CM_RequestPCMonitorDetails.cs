using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_RequestPCMonitorDetails</c>
	/// <para>
	/// Message code: <c>1881</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Request PC details and fetch status
	/// </para>
	/// <para>
	/// Expected response messages:
	/// <br></br>
	/// *[[SM_RequestPCMonitorDetails]]
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_RequestPCMonitorDetails : XmlCommand
	{
		/// <summary>
		/// The PC is named both by its Windows computer name and by its IP address; both are plain
		/// strings.
		/// </summary>
		private uint managementUID;
		private string windowsComputerName;
		/// <summary>
		/// ipAddress is a string, so its format is never validated here.
		/// </summary>
		private string ipAddress;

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
		/// Element name: WindowsComputerName
		/// <para>
		/// Description: Computer name
		/// </para>
		/// </value>
		[SoapIgnore]
		public string WindowsComputerName
		{
			get { return this.windowsComputerName; }
		}
		
		/// <value>
		/// Element name: IPAddress
		/// <para>
		/// Description: IP Address of the PC
		/// </para>
		/// </value>
		[SoapIgnore]
		public string IPAddress
		{
			get { return this.ipAddress; }
		}

        /// <summary>
        /// Message name: CM_RequestPCMonitorDetails
        /// <para>
        /// Message code: 1881
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Request PC details and fetch status
        /// </para>
        /// <para>
        /// Expected response messages:
        /// <br></br>
        /// * SM_RequestPCMonitorDetails
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="windowsComputerName">'Computer name'</param>
        /// <param name="ipAddress">'IP Address of the PC'</param>
		public CM_RequestPCMonitorDetails(uint managementUID, string windowsComputerName, string ipAddress) : base(XmlCommandID.CM_RequestPCMonitorDetails)
		{
            // Null or empty strings are stored unchanged; the receiver must decide how to handle
            // them.
            this.managementUID = managementUID;
            this.windowsComputerName = windowsComputerName;
            this.ipAddress = ipAddress;
        }

    }

}
