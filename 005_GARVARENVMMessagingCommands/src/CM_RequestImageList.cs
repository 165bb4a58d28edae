using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_RequestImageList</c>
	/// <para>
	/// Message code: <c>1208</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Event image list request
	/// </para>
	/// <para>
	/// Expected response messages:
	/// <br></br>
	/// *[[SM_RequestImageList]]
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_RequestImageList : XmlCommand
	{
		/// <summary>
		/// Fields are only set by the constructor and exposed through getters, so a message's
		/// values never change after it is built.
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
			// SoapIgnore keeps this property out of SOAP encoding; the value still travels in the
			// private field.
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
        /// Message name: CM_RequestImageList
        /// <para>
        /// Message code: 1208
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Event image list request
        /// </para>
        /// <para>
        /// Expected response messages:
        /// <br></br>
        /// * SM_RequestImageList
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="controllID">'Event controlling event category ID'</param>
        /// <param name="controllInstance">'Event controlling event category instance'</param>
		public CM_RequestImageList(uint managementUID, int controllID, int controllInstance) : base(XmlCommandID.CM_RequestImageList)
		{
            // Values are stored as given; no range check is made here, so any validation has to
            // happen before construction or on the receiving side.
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
        }

    }

}
