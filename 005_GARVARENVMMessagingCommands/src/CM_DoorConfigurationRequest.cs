using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_DoorConfigurationRequest</c>
	/// <para>
	/// Message code: <c>1605</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Door database list request
	/// </para>
	/// <para>
	/// Expected response messages:
	/// <br></br>
	/// *[[SM_DoorConfigurationRequest]]
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_DoorConfigurationRequest : XmlCommand
	{
		/// <summary>
		/// The same two-field layout is used for the door, access point and area requests.
		/// </summary>
		private uint managementUID;
		/// <summary>
		/// ControllInstance 1 selects the primary database. Other values are passed through
		/// unchecked.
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
        /// Message name: CM_DoorConfigurationRequest
        /// <para>
        /// Message code: 1605
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Door database list request
        /// </para>
        /// <para>
        /// Expected response messages:
        /// <br></br>
        /// * SM_DoorConfigurationRequest
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="controllInstance">'Database classification (1=primary)'</param>
		public CM_DoorConfigurationRequest(uint managementUID, int controllInstance) : base(XmlCommandID.CM_DoorConfigurationRequest)
		{
            // Zero or negative instances are not rejected here.
            this.managementUID = managementUID;
            this.controllInstance = controllInstance;
        }

    }

}
