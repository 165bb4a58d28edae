using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_StreamingServerArchivRequest</c>
	/// <para>
	/// Message code: <c>1801</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Command to streaiming server (Archive)
	/// </para>
	/// <para>
	/// Expected response messages:
	/// <br></br>
	/// *[[SM_StreamingServerRequestReply]]
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_StreamingServerArchivRequest : XmlCommand
	{
		private uint managementUID;
		private uint cameraUID;
		private int requestHandle;
		/// <summary>
		/// 1 loads the camera and 2 unloads it, the same as the live request.
		/// </summary>
		private int streamingServerCommand;
		/// <summary>
		/// The stream profile is expected to be 1..4, but the value is stored unchecked.
		/// </summary>
		private int streamProfileNumber;
		/// <summary>
		/// FileDateTime is stored as MessagingDateTime and read back as a DateTime through its
		/// getter.
		/// </summary>
		private MessagingDateTime fileDateTime;
		/// <summary>
		/// RecordingFileIndex picks the sequence in the system database, and RecordingPicIndex
		/// picks a picture within it.
		/// </summary>
		private uint recordingFileIndex;
		private uint recordingPicIndex;
		private string deviceServerIP;
		private int deviceServerRtspPort;
		private bool deviceServerAuthentification;
		private string deviceServerAccessUser;
		private string deviceServerAccessPassword;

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
		/// Element name: CameraUID
		/// <para>
		/// Description: DeviceServerUID of the camera
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint CameraUID
		{
			get { return this.cameraUID; }
		}
		
		/// <value>
		/// Element name: RequestHandle
		/// <para>
		/// Description: Request handle
		/// </para>
		/// </value>
		[SoapIgnore]
		public int RequestHandle
		{
			get { return this.requestHandle; }
		}
		
		/// <value>
		/// Element name: StreamingServerCommand
		/// <para>
		/// Description: 
		/// <br></br>
		/// Streaming server command:
		/// <para>
		/// 1=load camera
		/// </para>
		/// <para>
		/// 2=unload camera
		/// </para>
		/// </para>
		/// </value>
		[SoapIgnore]
		public int StreamingServerCommand
		{
			get { return this.streamingServerCommand; }
		}
		
		/// <value>
		/// Element name: StreamProfileNumber
		/// <para>
		/// Description: No of stream profile (1..4)
		/// </para>
		/// </value>
		[SoapIgnore]
		public int StreamProfileNumber
		{
			get { return this.streamProfileNumber; }
		}
		
		/// <value>
		/// Element name: FileDateTime
		/// <para>
		/// Description: [MessagingDateTime](MessagingDateTime.html)
		/// </para>
		/// </value>
		[SoapIgnore]
		public DateTime FileDateTime
		{
			get { return this.fileDateTime.DateTime; }
		}
		
		/// <value>
		/// Element name: RecordingFileIndex
		/// <para>
		/// Description: Index of requested sequence in system database
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint RecordingFileIndex
		{
			get { return this.recordingFileIndex; }
		}
		
		/// <value>
		/// Element name: RecordingPicIndex
		/// <para>
		/// Description: Index of requested picture
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint RecordingPicIndex
		{
			get { return this.recordingPicIndex; }
		}
		
		/// <value>
		/// Element name: DeviceServerIP
		/// <para>
		/// Description: Camera's server IP address
		/// </para>
		/// </value>
		[SoapIgnore]
		public string DeviceServerIP
		{
			get { return this.deviceServerIP; }
		}
		
		/// <value>
		/// Element name: DeviceServerRtspPort
		/// <para>
		/// Description: Camera's server RTSP port
		/// </para>
		/// </value>
		[SoapIgnore]
		public int DeviceServerRtspPort
		{
			get { return this.deviceServerRtspPort; }
		}
		
		/// <value>
		/// Element name: DeviceServerAuthentification
		/// <para>
		/// Description: Camera's server RTSP authentification
		/// </para>
		/// </value>
		[SoapIgnore]
		public bool DeviceServerAuthentification
		{
			get { return this.deviceServerAuthentification; }
		}
		
		/// <value>
		/// Element name: DeviceServerAccessUser
		/// <para>
		/// Description: Camera's server RTSP user
		/// </para>
		/// </value>
		[SoapIgnore]
		public string DeviceServerAccessUser
		{
			get { return this.deviceServerAccessUser; }
		}
		
		/// <value>
		/// Element name: DeviceServerAccessPassword
		/// <para>
		/// Description: Camera's server RTSP password
		/// </para>
		/// </value>
		[SoapIgnore]
		public string DeviceServerAccessPassword
		{
			get { return this.deviceServerAccessPassword; }
		}

        /// <summary>
        /// Message name: CM_StreamingServerArchivRequest
        /// <para>
        /// Message code: 1801
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Command to streaiming server (Archive)
        /// </para>
        /// <para>
        /// Expected response messages:
        /// <br></br>
        /// * SM_StreamingServerRequestReply
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="cameraUID">'DeviceServerUID of the camera'</param>
        /// <param name="requestHandle">'Request handle'</param>
        /// <param name="streamingCommand">'Streaming server command: 1=load camera 2=unload camera'</param>
        /// <param name="streamProfileNumber">'No of stream profile (1..4)'</param>
        /// <param name="fileDateTime">'[MessagingDateTime](MessagingDateTime.html)'</param>
        /// <param name="recordingFileIndex">'Index of requested sequence in system database'</param>
        /// <param name="recordingPicIndex">'Index of requested picture'</param>
        /// <param name="deviceServerIP">'Camera's server IP address'</param>
        /// <param name="deviceServerRtspPort">'Camera's server RTSP port'</param>
        /// <param name="deviceServerAuthentification">'Camera's server RTSP authentification'</param>
        /// <param name="deviceServerAccessUser">'Camera's server RTSP user'</param>
        /// <param name="deviceServerAccessPassword">'Camera's server RTSP password'</param>
		public CM_StreamingServerArchivRequest(uint managementUID, uint cameraUID, int requestHandle, int streamingCommand, int streamProfileNumber, System.DateTime fileDateTime, uint recordingFileIndex, uint recordingPicIndex, string deviceServerIP, int deviceServerRtspPort, bool deviceServerAuthentification, string deviceServerAccessUser, string deviceServerAccessPassword) : base(XmlCommandID.CM_StreamingServerArchivRequest)
		{
            // The archive request has the same fields as the live request, with FileDateTime,
            // RecordingFileIndex and RecordingPicIndex inserted after the profile number.
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.requestHandle = requestHandle;
            // streamingCommand is stored into streamingServerCommand.
            this.streamingServerCommand = streamingCommand;
            this.streamProfileNumber = streamProfileNumber;
            // The DateTime is wrapped once here for transport.
            this.fileDateTime = new MessagingDateTime(fileDateTime);
            this.recordingFileIndex = recordingFileIndex;
            this.recordingPicIndex = recordingPicIndex;
            this.deviceServerIP = deviceServerIP;
            this.deviceServerRtspPort = deviceServerRtspPort;
            this.deviceServerAuthentification = deviceServerAuthentification;
            this.deviceServerAccessUser = deviceServerAccessUser;
            this.deviceServerAccessPassword = deviceServerAccessPassword;
        }

    }

}
