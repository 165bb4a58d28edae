using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_Onvif_Command</c>
	/// <para>
	/// Message code: <c>1250</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Call an ONVIF command with binary parameter
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_Onvif_Command : XmlCommand
	{
		private uint managementUID;
		/// <summary>
		/// DeviceServerUID 0 selects the GenICam device server, and 0xffffffff (uint.MaxValue)
		/// selects the unit that plays out the request.
		/// </summary>
		private uint deviceServerUID;
		private uint cameraUID;
		/// <summary>
		/// ControllID 0 marks an unknown camera in an independent view.
		/// </summary>
		private int controllID;
		private int controllInstance;
		/// <summary>
		/// OnvifService and OnvifCommand are plain ints meant to hold SMCOnvifService and
		/// SMCOnvifCommand values; the compiler cannot check them against those enums.
		/// </summary>
		private int onvifService;
		private int onvifCommand;
		private string onvifCameraIP;
		private string onvifUserName;
		/// <summary>
		/// The camera login user name and password are kept as plain strings in the message fields.
		/// </summary>
		private string onvifPassword;
		private ServicePaths servicePaths;
		/// <summary>
		/// OnvifObject carries the serialized request matching OnvifCommand; its byte layout is
		/// given by the command and is opaque here.
		/// </summary>
		private byte[] onvifObject;
		/// <summary>
		/// UseHTTPS true means the camera login uses HTTPS.
		/// </summary>
		private bool useHTTPS;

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
		/// Element name: DeviceServerUID
		/// <para>
		/// Description: UID of device server unit which delivers the request. UID=0 indicates the GenICam device server and UID=0xffffffff indicates the unit which plays out the request
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint DeviceServerUID
		{
			get { return this.deviceServerUID; }
		}
		
		/// <value>
		/// Element name: CameraUID
		/// <para>
		/// Description: Camera identification: UID=unique identifier
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint CameraUID
		{
			get { return this.cameraUID; }
		}
		
		/// <value>
		/// Element name: ControllID
		/// <para>
		/// Description: Event controlling event category ID: ControllID=0 indicates an unknown camera in an independent view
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
		
		/// <value>
		/// Element name: OnvifService
		/// <para>
		/// Description: Value from enum [SMCOnvifService](SMCOnvifService.html)
		/// </para>
		/// </value>
		[SoapIgnore]
		public int OnvifService
		{
			get { return this.onvifService; }
		}
		
		/// <value>
		/// Element name: OnvifCommand
		/// <para>
		/// Description: Value from enum [SMCOnvifCommand](SMCOnvifCommand.html)
		/// </para>
		/// </value>
		[SoapIgnore]
		public int OnvifCommand
		{
			get { return this.onvifCommand; }
		}
		
		/// <value>
		/// Element name: OnvifCameraIP
		/// <para>
		/// Description: IP address of the camera
		/// </para>
		/// </value>
		[SoapIgnore]
		public string OnvifCameraIP
		{
			get { return this.onvifCameraIP; }
		}
		
		/// <value>
		/// Element name: OnvifUserName
		/// <para>
		/// Description: User name for login in camera
		/// </para>
		/// </value>
		[SoapIgnore]
		public string OnvifUserName
		{
			get { return this.onvifUserName; }
		}
		
		/// <value>
		/// Element name: OnvifPassword
		/// <para>
		/// Description: Password for login in camera
		/// </para>
		/// </value>
		[SoapIgnore]
		public string OnvifPassword
		{
			get { return this.onvifPassword; }
		}
		
		/// <value>
		/// Element name: ServicePaths
		/// <para>
		/// Description: [ServicePaths](ServicePaths.html)
		/// </para>
		/// </value>
		[SoapIgnore]
		public ServicePaths ServicePaths
		{
			get { return this.servicePaths; }
		}
		
		/// <value>
		/// Element name: OnvifObject
		/// <para>
		/// Description: [SetDiscoveryModeRequest](SetDiscoveryModeRequest.html) or [SetScopeParameters](SetScopeParameters.html) or [SetScopes](SetScopes.html) or [AddScopes](AddScopes.html) or [RemoveScopes](RemoveScopes.html) or [StartFirmwareUpgrade](StartFirmwareUpgrade.html) or [GetDeviceInformation](GetDeviceInformation.html) or [GetDeviceCapabilities](GetDeviceCapabilities.html) or [GetSystemTimestamp](GetSystemTimestamp.html) or [SetSystemTimestamp](SetSystemTimestamp.html) or [GetImagingSettings](GetImagingSettings.html) or [SetImagingSettings](SetImagingSettings.html) or [GetImagingOptions](GetImagingOptions.html) or [Move](Move.html) or [GetMoveOptions](GetMoveOptions.html) or [ContinousMove](ContinousMove.html) or [Stop](Stop.html) or [GetPresets](GetPresets.html) or [GetPreset](GetPreset.html) or [SetPreset](SetPreset.html) or [RemovePreset](RemovePreset.html) or [GotoPreset](GotoPreset.html) or [HomePosition](HomePosition.html) or [SetHomePosition](SetHomePosition.html) or [GetMedia1](GetMedia1.html) or [GetMedia2](GetMedia2.html) or [GetVideoEncoderConfigurationOptions](GetVideoEncoderConfigurationOptions.html)
		/// </para>
		/// </value>
		[SoapIgnore]
		public byte[] OnvifObject
		{
			get { return this.onvifObject; }
		}
		
		/// <value>
		/// Element name: UseHTTPS
		/// <para>
		/// Description: True=camera login with HTTPS
		/// </para>
		/// </value>
		[SoapIgnore]
		public bool UseHTTPS
		{
			get { return this.useHTTPS; }
		}

        /// <summary>
        /// Message name: CM_Onvif_Command
        /// <para>
        /// Message code: 1250
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Call an ONVIF command with binary parameter
        /// </para>
        /// <para>
        /// Expected response messages: none
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="deviceServerUID">'UID of device server unit which delivers the request. UID=0 indicates the GenICam device server and UID=0xffffffff indicates the unit which plays out the request'</param>
        /// <param name="cameraUID">'Camera identification: UID=unique identifier'</param>
        /// <param name="controllID">'Event controlling event category ID: ControllID=0 indicates an unknown camera in an independent view'</param>
        /// <param name="controllInstance">'Event controlling event category instance'</param>
        /// <param name="onvifService">'Value from enum SMCOnvifService'</param>
        /// <param name="onvifCommand">'Value from enum SMCOnvifCommand'</param>
        /// <param name="onvifCameraIP">'IP address of the camera'</param>
        /// <param name="onvifUserName">'User name for login in camera'</param>
        /// <param name="onvifPassword">'Password for login in camera'</param>
        /// <param name="servicePaths">'ServicePaths'</param>
        /// <param name="onvifObject">'SetDiscoveryModeRequest or SetScopeParameters or SetScopes or AddScopes or RemoveScopes or StartFirmwareUpgrade or GetDeviceInformation or GetDeviceCapabilities or GetSystemTimestamp or SetSystemTimestamp or GetImagingSettings or SetImagingSettings or GetImagingOptions or Move or GetMoveOptions or ContinousMove or Stop or GetPresets or GetPreset or SetPreset or RemovePreset or GotoPreset or HomePosition or SetHomePosition or GetMedia1 or GetMedia2 or GetVideoEncoderConfigurationOptions'</param>
        /// <param name="useHTTPS">'True=camera login with HTTPS'</param>
		public CM_Onvif_Command(uint managementUID, uint deviceServerUID, uint cameraUID, int controllID, int controllInstance, int onvifService, int onvifCommand, string onvifCameraIP, string onvifUserName, string onvifPassword, ServicePaths servicePaths, byte[] onvifObject, bool useHTTPS) : base(XmlCommandID.CM_Onvif_Command)
		{
            // Thirteen values are stored in argument order without checks; several neighbouring
            // parameters share a type, so swapping them still compiles.
            this.managementUID = managementUID;
            this.deviceServerUID = deviceServerUID;
            this.cameraUID = cameraUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.onvifService = onvifService;
            this.onvifCommand = onvifCommand;
            this.onvifCameraIP = onvifCameraIP;
            this.onvifUserName = onvifUserName;
            this.onvifPassword = onvifPassword;
            this.servicePaths = servicePaths;
            // Only the byte array reference is stored, so the caller must not reuse the buffer
            // while the message is alive.
            this.onvifObject = onvifObject;
            this.useHTTPS = useHTTPS;
        }

    }

}
