using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_CamArchivMonOpened</c>
	/// <para>
	/// Message code: <c>1210</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Notify that requested camera archiv monitor opened
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_CamArchivMonOpened : XmlCommand
	{
		/// <summary>
		/// The fields are read-only from outside, so the notice carries exactly the values the
		/// sender passed in.
		/// </summary>
		private uint managementUID;
		private int requestClientIdent;
		private uint monitorUID;
		/// <summary>
		/// Only the reference is stored, so later changes to the passed CameraRecord3 object are
		/// seen through this message.
		/// </summary>
		private CameraRecord3 cameraRecord3;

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
		/// Element name: RequestClientIdent
		/// <para>
		/// Description: Identification of archiv monitor request
		/// </para>
		/// </value>
		[SoapIgnore]
		public int RequestClientIdent
		{
			get { return this.requestClientIdent; }
		}
		
		/// <value>
		/// Element name: MonitorUID
		/// <para>
		/// Description: Server UID of opened monitor
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint MonitorUID
		{
			get { return this.monitorUID; }
		}
		
		/// <value>
		/// Element name: CameraRecord3
		/// <para>
		/// Description: Camera database record which monitor is opened
		/// </para>
		/// </value>
		[SoapIgnore]
		public CameraRecord3 CameraRecord3
		{
			get { return this.cameraRecord3; }
		}

        /// <summary>
        /// Message name: CM_CamArchivMonOpened
        /// <para>
        /// Message code: 1210
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Notify that requested camera archiv monitor opened
        /// </para>
        /// <para>
        /// Expected response messages: none
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="requestClientIdent">'Identification of archiv monitor request'</param>
        /// <param name="monitorUID">'Server UID of opened monitor'</param>
        /// <param name="cameraRecord3">'Camera database record which monitor is opened'</param>
		public CM_CamArchivMonOpened(uint managementUID, int requestClientIdent, uint monitorUID, CameraRecord3 cameraRecord3) : base(XmlCommandID.CM_CamArchivMonOpened)
		{
            // RequestClientIdent lets the receiver match this notice to the archive monitor
            // request that produced it.
            this.managementUID = managementUID;
            this.requestClientIdent = requestClientIdent;
            this.monitorUID = monitorUID;
            this.cameraRecord3 = cameraRecord3;
        }

    }

}
