using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_RequestPCMonitorData</c>
	/// <para>
	/// Message code: <c>1880</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Request list of project PCs
	/// </para>
	/// <para>
	/// Expected response messages:
	/// <br></br>
	/// *[[SM_RequestPCMonitorData]]
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_RequestPCMonitorData : XmlCommand
	{
		/// <summary>
		/// ManagementUID is the only field; the request asks for the whole list of project PCs,
		/// with nothing to filter on.
		/// </summary>
		private uint managementUID;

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

        /// <summary>
        /// Message name: CM_RequestPCMonitorData
        /// <para>
        /// Message code: 1880
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Request list of project PCs
        /// </para>
        /// <para>
        /// Expected response messages:
        /// <br></br>
        /// * SM_RequestPCMonitorData
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
		public CM_RequestPCMonitorData(uint managementUID) : base(XmlCommandID.CM_RequestPCMonitorData)
		{
            // The UID is stored as given, and zero is accepted.
            this.managementUID = managementUID;
        }

    }

}
