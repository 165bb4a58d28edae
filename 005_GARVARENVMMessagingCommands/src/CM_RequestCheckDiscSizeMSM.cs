using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_RequestCheckDiscSizeMSM</c>
	/// <para>
	/// Message code: <c>1835</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Request the actual usage of the media storage in MSM environment
	/// </para>
	/// <para>
	/// Expected response messages:
	/// <br></br>
	/// *[[SM_RequestCheckDiscSizeMSM]]
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_RequestCheckDiscSizeMSM : XmlCommand
	{
		/// <summary>
		/// The request names a streaming server and a database instance; its answer is
		/// SM_RequestCheckDiscSizeMSM.
		/// </summary>
		private uint managementUID;
		private uint streamingServerUID;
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
		/// Element name: StreamingServerUID
		/// <para>
		/// Description: StreamingServerUID is unique identification
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint StreamingServerUID
		{
			get { return this.streamingServerUID; }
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
        /// Message name: CM_RequestCheckDiscSizeMSM
        /// <para>
        /// Message code: 1835
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Request the actual usage of the media storage in MSM environment
        /// </para>
        /// <para>
        /// Expected response messages:
        /// <br></br>
        /// * SM_RequestCheckDiscSizeMSM
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="streamingServerUID">'StreamingServerUID is unique identification'</param>
        /// <param name="controllInstance">'Database classification (1=primary)'</param>
		public CM_RequestCheckDiscSizeMSM(uint managementUID, uint streamingServerUID, int controllInstance) : base(XmlCommandID.CM_RequestCheckDiscSizeMSM)
		{
            // No check is made on either UID or on the instance.
            this.managementUID = managementUID;
            this.streamingServerUID = streamingServerUID;
            this.controllInstance = controllInstance;
        }

    }

}
