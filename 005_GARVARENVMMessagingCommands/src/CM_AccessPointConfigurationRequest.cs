using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_AccessPointConfigurationRequest</c>
	/// <para>
	/// Message code: <c>1606</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Access point database list request
	/// </para>
	/// <para>
	/// Expected response messages:
	/// <br></br>
	/// *[[SM_AccessPointConfigurationRequest]]
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_AccessPointConfigurationRequest : XmlCommand
	{
		/// <summary>
		/// This class matches CM_DoorConfigurationRequest field for field; only the command ID
		/// differs.
		/// </summary>
		private uint managementUID;
		/// <summary>
		/// 1 means the primary database. The value is not validated.
		/// </summary>
		private int controllInstance;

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
		/// Element name: ControllInstance
		/// <para>
		/// Description: Database classification (1=primary)
		/// </para>
		/// </value>
		[SoapIgnore]
		public int ControllInstance
		{
			get { return this.controllInstance; }
		}

        /// <summary>
        /// Message name: CM_AccessPointConfigurationRequest
        /// <para>
        /// Message code: 1606
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Access point database list request
        /// </para>
        /// <para>
        /// Expected response messages:
        /// <br></br>
        /// * SM_AccessPointConfigurationRequest
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="controllInstance">'Database classification (1=primary)'</param>
		public CM_AccessPointConfigurationRequest(uint managementUID, int controllInstance) : base(XmlCommandID.CM_AccessPointConfigurationRequest)
		{
            // The ID passed to the base constructor is the only thing that tells the server this
            // is an access point request.
            this.managementUID = managementUID;
            this.controllInstance = controllInstance;
        }

    }

}
