using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_StreamingServerLiveRequest</c>
	/// <para>
	/// Message code: <c>1800</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Command to StreamingServer (Live)
	/// </para>
	/// <para>
	/// Expected response messages:
	/// <br></br>
	/// *[[SM_StreamingServerRequestReply]]
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_StreamingServerLiveRequest : XmlCommand
	{
		/// <summary>
		/// The live and archive streaming requests share these leading fields and their order.
		/// </summary>
		private uint managementUID;
		private uint cameraUID;
		private int requestHandle;
		/// <summary>
		/// StreamingServerCommand 1 loads the camera and 2 unloads it. Nothing rejects other
		/// values.
		/// </summary>
		private int streamingServerCommand;
		/// <summary>
		/// The stream profile must be 1..4; no check is done here.
		/// </summary>
		private int streamProfileNumber;
		private string deviceServerIP;
		/// <summary>
		/// The RTSP port is an int, so out-of-range values such as 0 or 70000 are stored as given.
		/// </summary>
		private int deviceServerRtspPort;
		private bool deviceServerAuthentification;
		/// <summary>
		/// The RTSP user name and password are kept as plain strings.
		/// </summary>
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
        /// Message name: CM_StreamingServerLiveRequest
        /// <para>
        /// Message code: 1800
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Command to StreamingServer (Live)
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
        /// <param name="deviceServerIP">'Camera's server IP address'</param>
        /// <param name="deviceServerRtspPort">'Camera's server RTSP port'</param>
        /// <param name="deviceServerAuthentification">'Camera's server RTSP authentification'</param>
        /// <param name="deviceServerAccessUser">'Camera's server RTSP user'</param>
        /// <param name="deviceServerAccessPassword">'Camera's server RTSP password'</param>
		public CM_StreamingServerLiveRequest(uint managementUID, uint cameraUID, int requestHandle, int streamingCommand, int streamProfileNumber, string deviceServerIP, int deviceServerRtspPort, bool deviceServerAuthentification, string deviceServerAccessUser, string deviceServerAccessPassword) : base(XmlCommandID.CM_StreamingServerLiveRequest)
		{
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.requestHandle = requestHandle;
            // The constructor parameter is named streamingCommand but fills
            // streamingServerCommand; the XML docs list it under the parameter name.
            this.streamingServerCommand = streamingCommand;
            this.streamProfileNumber = streamProfileNumber;
            this.deviceServerIP = deviceServerIP;
            this.deviceServerRtspPort = deviceServerRtspPort;
            this.deviceServerAuthentification = deviceServerAuthentification;
            this.deviceServerAccessUser = deviceServerAccessUser;
            this.deviceServerAccessPassword = deviceServerAccessPassword;
        }

    }

}
