using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_RequestReferenceImageList</c>
	/// <para>
	/// Message code: <c>1177</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Request reference image list
	/// </para>
	/// <para>
	/// Expected response messages:
	/// <br></br>
	/// *[[SM_RequestReferenceImageList]]
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_RequestReferenceImageList : XmlCommand
	{
		/// <summary>
		/// The fields and their order match CM_RequestImageList; only the command ID differs, so
		/// the two requests take the same three values.
		/// </summary>
		private uint managementUID;
		private int controllID;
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
		/// Element name: ControllID
		/// <para>
		/// Description: Event controlling event category ID
		/// </para>
		/// </value>
		[SoapIgnore]
		public int ControllID
		{
			get { return this.controllID; }
		}
		
		/// <value>
		/// Element name: ControllInstance
		/// <para>
		/// Description: Event controlling event category instance
		/// </para>
		/// </value>
		[SoapIgnore]
		public int ControllInstance
		{
			get { return this.controllInstance; }
		}

        /// <summary>
        /// Message name: CM_RequestReferenceImageList
        /// <para>
        /// Message code: 1177
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Request reference image list
        /// </para>
        /// <para>
        /// Expected response messages:
        /// <br></br>
        /// * SM_RequestReferenceImageList
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="controllID">'Event controlling event category ID'</param>
        /// <param name="controllInstance">'Event controlling event category instance'</param>
		public CM_RequestReferenceImageList(uint managementUID, int controllID, int controllInstance) : base(XmlCommandID.CM_RequestReferenceImageList)
		{
            // controllID and controllInstance together pick the event category, and both are
            // stored unchecked.
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
        }

    }

}
