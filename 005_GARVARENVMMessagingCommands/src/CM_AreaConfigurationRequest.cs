using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_AreaConfigurationRequest</c>
	/// <para>
	/// Message code: <c>1607</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Area database list request
	/// </para>
	/// <para>
	/// Expected response messages:
	/// <br></br>
	/// *[[SM_AreaConfigurationRequest]]
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_AreaConfigurationRequest : XmlCommand
	{
		/// <summary>
		/// This class has the same layout as the door and access point requests; only
		/// XmlCommandID.CM_AreaConfigurationRequest distinguishes it.
		/// </summary>
		private uint managementUID;
		/// <summary>
		/// ControllInstance 1 means the primary database.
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
        /// Message name: CM_AreaConfigurationRequest
        /// <para>
        /// Message code: 1607
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Area database list request
        /// </para>
        /// <para>
        /// Expected response messages:
        /// <br></br>
        /// * SM_AreaConfigurationRequest
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="controllInstance">'Database classification (1=primary)'</param>
		public CM_AreaConfigurationRequest(uint managementUID, int controllInstance) : base(XmlCommandID.CM_AreaConfigurationRequest)
		{
            // Values are stored unchecked.
            this.managementUID = managementUID;
            this.controllInstance = controllInstance;
        }

    }

}
