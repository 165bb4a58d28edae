using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_CamArchivMonError</c>
	/// <para>
	/// Message code: <c>1211</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Notify that creation of requested camera archiv monitor failed
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_CamArchivMonError : XmlCommand
	{
		/// <summary>
		/// This failure notice has the same fields as CM_CamArchivMonOpened plus ArchiveError, so
		/// one handler can read both messages alike.
		/// </summary>
		private uint managementUID;
		private int requestClientIdent;
		private uint monitorUID;
		/// <summary>
		/// Only the reference is stored; a null record is accepted and passed on as null.
		/// </summary>
		private CameraRecord3 cameraRecord3;
		private int archiveError;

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
		/// Description: Server UID of requested monitor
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
		/// Description: Camera database record which monitor is requested
		/// </para>
		/// </value>
		[SoapIgnore]
		public CameraRecord3 CameraRecord3
		{
			get { return this.cameraRecord3; }
		}
		
		/// <value>
		/// Element name: ArchiveError
		/// <para>
		/// Description: Archive error condition
		/// </para>
		/// </value>
		[SoapIgnore]
		public int ArchiveError
		{
			get { return this.archiveError; }
		}

        /// <summary>
        /// Message name: CM_CamArchivMonError
        /// <para>
        /// Message code: 1211
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Notify that creation of requested camera archiv monitor failed
        /// </para>
        /// <para>
        /// Expected response messages: none
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="requestClientIdent">'Identification of archiv monitor request'</param>
        /// <param name="monitorUID">'Server UID of requested monitor'</param>
        /// <param name="cameraRecord3">'Camera database record which monitor is requested'</param>
        /// <param name="archiveError">'Archive error condition'</param>
		public CM_CamArchivMonError(uint managementUID, int requestClientIdent, uint monitorUID, CameraRecord3 cameraRecord3, int archiveError) : base(XmlCommandID.CM_CamArchivMonError)
		{
            // No check is made that archiveError holds a nonzero or known value; it is stored
            // exactly as given.
            this.managementUID = managementUID;
            this.requestClientIdent = requestClientIdent;
            this.monitorUID = monitorUID;
            this.cameraRecord3 = cameraRecord3;
            this.archiveError = archiveError;
        }

    }

}
