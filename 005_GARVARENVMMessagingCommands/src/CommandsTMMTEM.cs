using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/**********************************************************************
	 * Tracker/Management-Commands                                        *
	 **********************************************************************/
	/**********************************************************************
	 * TM_DisplayActuell3DObjMap
	 **********************************************************************/
	[Serializable]
	public class TM_DisplayActuell3DObjMap : XmlCommand
	{
		/// <summary>
		/// Every field is set only by the constructor and exposed through a read-only property, so
		/// a message is fixed once built; to change a value, build a new message.
		/// </summary>
		private uint   cameraUID;
		private int	   cameraFunctionModule;
		private uint   objectID;
		private int    objectClassification;
		private float xNormT0;
		private float yNormT0;
		private float zNormT0;
		private float xNormTn;
		private float yNormTn;
		private float zNormTn;
		private float hNorm;
		private float wNorm;
		/// <summary>
		/// E: UID of Camera with which we achievied this values.
		/// </summary>
		[SoapIgnore] public uint	  CameraUID			{get {return cameraUID;}}

		/// <summary>
		/// E: Camera function module.
		/// </summary>
		[SoapIgnore] public int    CameraFunctionModule	{get {return cameraFunctionModule;}}

		/// <summary>
		/// E: ID of this Object.
		/// </summary>
		[SoapIgnore] public uint   ObjectID				{get {return objectID;}}

		/// <summary>
		/// E: Classification of this Object, 0 for human, 1 for nodetype.
		/// </summary>
		[SoapIgnore] public int    ObjectClassification	{get {return objectClassification;}}

		/// <summary>
		/// E: normalizes x coordinate for begin position of object.
		/// </summary>
		[SoapIgnore] public float XNormT0				{get {return xNormT0;}}

		/// <summary>
		/// E: normalizes y coordinate for begin position of object.
		/// </summary>
		[SoapIgnore] public float YNormT0				{get {return yNormT0;}}

		/// <summary>
		/// E: normalizes z coordinate for begin position of object.
		/// </summary>
		[SoapIgnore] public float ZNormT0				{get {return zNormT0;}}

		/// <summary>
		/// E: normalizes x coordinate for end position of object.
		/// </summary>
		[SoapIgnore] public float XNormTn				{get {return xNormTn;}}

		/// <summary>
		/// E: normalizes y coordinate for end position of object.
		/// </summary>
		[SoapIgnore] public float YNormTn               {get {return yNormTn;}}

		/// <summary>
		/// E: normalizes z coordinate for end position of object.
		/// </summary>
		[SoapIgnore] public float ZNormTn               {get {return zNormTn;}}

		[SoapIgnore] public float HNorm				   {get {return hNorm;}}

		[SoapIgnore] public float WNorm				   {get {return wNorm;}}

		/// <summary>
		/// The argument order differs from the field order: cameraFunctionModule comes second,
		/// before objectID. Callers that pass positionally must follow this signature, not the
		/// field list.
		/// </summary>
		public TM_DisplayActuell3DObjMap(uint cameraUID, int cameraFunctionModule, uint objectID, int objectClassification, float xNormT0, float yNormT0, float zNormT0,
			                             float xNormTn, float yNormTn, float zNormTn, float hNorm, float wNorm) : base(XmlCommandID.TM_DisplayActuell3DObjMap)
		{
			this.cameraUID			  = cameraUID;
			this.cameraFunctionModule = cameraFunctionModule;
			this.objectID			  = objectID;
			this.objectClassification = objectClassification;
			// The T0 values are the begin position and the Tn values the end position of the
			// object, so one message carries a whole movement, not a single point.
			this.xNormT0               = xNormT0;
			this.yNormT0               = yNormT0;
			this.zNormT0               = zNormT0;
			this.xNormTn				= xNormTn;
			this.yNormTn               = yNormTn;
			this.zNormTn               = zNormTn;
			// HNorm and WNorm are passed through unchanged and are not checked against the
			// position values.
			this.hNorm                = hNorm;
			this.wNorm                = wNorm;
		}
	}// TM_DisplayActuell3DObjMap

	/**********************************************************************
	 * TM_ClearActuell3DObjMap
	 **********************************************************************/
	[Serializable]
	public class TM_ClearActuell3DObjMap : XmlCommand
	{
		private uint cameraUID;
		private uint objectID;
		private int	 cameraFunctionModule;

		/// <summary>
		/// E: UID of Camera with which we achievied these values.
		/// </summary>
		[SoapIgnore] public uint CameraUID {get {return cameraUID;}}

		/// <summary>
		/// E: ID of this Object.
		/// </summary>
		[SoapIgnore] public uint ObjectID {get {return objectID;}}

		/// <summary>
		/// E: Camera function module.
		/// </summary>
		[SoapIgnore] public int CameraFunctionModule {get {return cameraFunctionModule;}}

		/// <param name="cameraFunctionModule">
		/// Camera function module.
		/// </param>
		public TM_ClearActuell3DObjMap(uint cameraUID, int cameraFunctionModule, uint objectID) : base(XmlCommandID.TM_ClearActuell3DObjMap)
		{
			this.cameraUID = cameraUID;
			this.objectID  = objectID;
			this.cameraFunctionModule = cameraFunctionModule;
		}
	}// TM_ClearActuell3DObjMap

	/**********************************************************************
	 * TM_Object3DZoneAlert
	 **********************************************************************/
	[Serializable]
	public class TM_Object3DZoneAlert : XmlCommand
	{
		private uint cameraUID;
		private uint objectID;
		private int  cameraFunctionModule;

 		/// <summary>
		/// E: UID of Camera with which we achievied these values.
		/// </summary>
		[SoapIgnore] public uint CameraUID {get {return cameraUID;}}

        /// <summary>
		/// E: ID of this Object.
		/// </summary>
		[SoapIgnore] public uint ObjectID {get {return objectID;}}

		/// <summary>
		/// E: Camera function module.
		/// </summary>
		[SoapIgnore] public int CameraFunctionModule {get {return cameraFunctionModule;}}

		/// <param name="cameraFunctionModule">
		/// Camera function module.
		/// </param>
		public TM_Object3DZoneAlert(uint cameraUID, int cameraFunctionModule, uint objectID) : base(XmlCommandID.TM_Object3DZoneAlert)
		{
			this.cameraUID = cameraUID;
			this.objectID  = objectID;
			this.cameraFunctionModule = cameraFunctionModule;
		}
	}// TM_Object3DZoneAlert


	/**********************************************************************
	 * TM_DisplaySystem3DObjMap
	 **********************************************************************/
	[Serializable]
	public class TM_DisplaySystem3DObjMap : XmlCommand
	{
		private uint   cameraUID;
		private int	   cameraFunctionModule;
		private uint   objectID;
		private int    objectClassification;
		private int    mode3DObject;
		private float xNorm;
		private float yNorm;
		private float zNorm;
		private float hNorm;
		private float wNorm;
		private float xNormPredict;
		private float yNormPredict;
		private float zNormPredict;
		private bool  alert;
		private bool  leftDetArea;
		private uint alertCameraUID;

   		/// <summary>
		/// E: UID of Camera with which we achievied this values.
		/// </summary>
		[SoapIgnore] public uint CameraUID {get {return cameraUID;}}

        /// <summary>
		/// E: Camera function module.
		/// </summary>
		[SoapIgnore] public int CameraFunctionModule {get {return cameraFunctionModule;}}

        /// <summary>
		/// E: ID of this Object.
		/// </summary>
		[SoapIgnore] public uint ObjectID {get {return objectID;}}

        
		/// <summary>
		/// E: Classification of this Object, 0 for human, 1 for nodetype.
		/// </summary>
		[SoapIgnore] public int ObjectClassification	{get {return objectClassification;}}

		/// <summary>
		/// E: 3D-Object mode Normal, Overlap, Hole or Blind.
		/// </summary>
		[SoapIgnore] public int Mode3DObject {get {return mode3DObject;}}

		/// <summary>
		/// E: normalized x-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float XNorm {get {return xNorm;}}

		/// <summary>
		/// E: normalized y-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float YNorm {get {return yNorm;}}

		/// <summary>
		/// E: normalized z-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float ZNorm {get {return zNorm;}}

		[SoapIgnore] public float HNorm {get {return hNorm;}}

		[SoapIgnore] public float WNorm {get {return wNorm;}}

		/// <summary>
		/// E: predicted normalized x-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float XNormPredict {get {return xNormPredict;}}

		/// <summary>
		/// E: predicted normalized y-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float YNormPredict {get {return yNormPredict;}}

		/// <summary>
		/// E: predicted normalized z-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float ZNormPredict {get {return zNormPredict;}}

		[SoapIgnore] public bool  Alert      {get {return alert;}}

		[SoapIgnore] public bool LeftDetArea  {get {return leftDetArea;}}


        /// <summary>
		/// E: UID of Camera which makes an alert.
		/// </summary>
		[SoapIgnore] public uint AlertCameraUID {get {return alertCameraUID;}}

		/// <summary>
		/// This signature lists sixteen values in a fixed order; the three Predict coordinates come
		/// after HNorm and WNorm, and swapping positions of same-typed floats would compile but
		/// silently mix up values.
		/// </summary>
		public TM_DisplaySystem3DObjMap(uint cameraUID, int cameraFunctionModule, uint objectID, int objectClassification, int mode3DObject, float xNorm, float yNorm, float zNorm, 
			                            float hNorm, float wNorm, float xNormPredict, float yNormPredict, float zNormPredict, 
			                            bool alert, bool leftDetArea, uint alertCameraUID) : base(XmlCommandID.TM_DisplaySystem3DObjMap)
		{
			this.cameraUID         = cameraUID;
			this.cameraFunctionModule = cameraFunctionModule;
			this.objectID          = objectID;
			this.objectClassification = objectClassification;
			// Mode3DObject is a plain int; the meanings Normal, Overlap, Hole and Blind are held
			// by the receiver, not checked here.
			this.mode3DObject      = mode3DObject;
			this.xNorm             = xNorm;
			this.yNorm             = yNorm;
			this.zNorm             = zNorm;
            this.hNorm            = hNorm;
			this.wNorm			   = wNorm;
			this.xNormPredict      = xNormPredict;
			this.yNormPredict      = yNormPredict;
			this.zNormPredict      = zNormPredict;
            // Alert and LeftDetArea are independent flags; nothing here keeps them consistent with
            // each other or with AlertCameraUID.
            this.alert             = alert;
			this.leftDetArea       = leftDetArea;
			// AlertCameraUID names the camera that raised the alert and may differ from CameraUID,
			// the camera that measured the position.
			this.alertCameraUID    = alertCameraUID;
		}
	}// TM_DisplaySystem3DObjMap

	/**********************************************************************
	 * TM_ClearSystem3DObjMap
	 **********************************************************************/
	[Serializable]
	public class TM_ClearSystem3DObjMap : XmlCommand
	{
		private uint cameraUID;
		private int  cameraFunctionModule;
		private uint objectID;

		/// <summary>
		/// E: UID of Camera with which we achievied these values.
		/// </summary>
		[SoapIgnore] public uint CameraUID {get {return cameraUID;}}

         
		/// <summary>
		/// E: Camera function module.
		/// </summary>
		[SoapIgnore] public int CameraFunctionModule {get {return cameraFunctionModule;}}

        /// <summary>
		/// E: ID of this Object.
		/// </summary>
		[SoapIgnore] public uint ObjectID {get {return objectID;}}

		/// <param name="cameraFunctionModule">
		/// Camera function module.
		/// </param>
		public TM_ClearSystem3DObjMap(uint cameraUID, int cameraFunctionModule, uint objectID) : base(XmlCommandID.TM_ClearSystem3DObjMap)
		{
			this.cameraUID = cameraUID;
			this.cameraFunctionModule = cameraFunctionModule;
			this.objectID  = objectID;

		}
	}// TM_ClearSystem3DObjMap

	/**********************************************************************
	 * TM_UserRegistration
	 **********************************************************************/
	[Serializable]
	public class TM_UserRegistration : XmlCommand
	{
		private string userName;
		private string password;

		/// <summary>
		/// E: Name of the user.
		/// </summary>
		[SoapIgnore] public string UserName {get {return userName;}}

		/// <summary>
		/// E: Password of the user (deprecated).
		/// </summary>
		[SoapIgnore] public string Password {get {return password;}}

		/// <summary>
		/// The password is stored and sent exactly as given; no hashing is done in this class.
		/// </summary>
		public TM_UserRegistration(string userName, string password) : base(XmlCommandID.TM_UserRegistration)
		{
			this.userName = userName;
			this.password = password;
		}
	}// TM_UserRegistration

	/**********************************************************************
	 * TM_RequestXMLConfig
	 **********************************************************************/
	/// <summary>
	/// J: Anfragen der XML-Konfiguration vom Management, wird für den Austausch von neuen XML-
	/// Konfigurationen zwischen Tracker und Management bzw. beim Hochfahren eines Services benötigt.
	/// </summary>
	[Serializable]
	public class TM_RequestXMLConfig : XmlCommand
	{
		private int controllID;
		private int controllInstance;

		/// <summary>
		/// E: ID of the controller.
		/// </summary>
		[SoapIgnore] public int ControllID		{get {return controllID;}}

		/// <summary>
		/// E: Instance of the controller.
		/// </summary>
		[SoapIgnore] public int ControllInstance	{get {return controllInstance;}}

		public TM_RequestXMLConfig(int controllID, int controllInstance) : base(XmlCommandID.TM_RequestXMLConfig)
		{
			this.controllID      = controllID;
			this.controllInstance = controllInstance;
		}
	}// TM_RequestXMLConfig


	/**********************************************************************
	 * TM_RequestSalt
	 **********************************************************************/
	/// <summary>
	/// D: Fragt nach einem Salt-Wert für den Passwort-HAsh.
	/// J: Anfragen des benötigten Salt-Wertes zur Generierung des MD5-Hash vom Management
	/// wird für die Anmeldung/Registrierung am Management benötigt.
	/// </summary>
	[Serializable]
	public class TM_RequestSalt : XmlCommand
	{
		private string userName;

		/// <summary>
		/// E: Name of the user.
		/// </summary>
		[SoapIgnore] public string UserName {get {return userName;}}

		/// <summary>
		/// Asks for the salt value tied to this user name, which the reply in MT_ReplySalt carries
		/// back.
		/// </summary>
		public TM_RequestSalt(string userName) : base(XmlCommandID.TM_RequestSalt)
		{
			this.userName = userName;
		}
	}// TM_RequestSalt

	/**********************************************************************
	 * TM_WatchDog
	 **********************************************************************/
	[Serializable]
	public class TM_WatchDog : XmlCommand
	{
		/// <summary>
		/// Carries no data beyond its command ID; the matching answer is TM_ReplyWatchDog.
		/// </summary>
		public TM_WatchDog() : base(XmlCommandID.TM_WatchDog)
		{
		}
	}// TM_WatchDog
	/**********************************************************************
	 * TM_ReplyWatchDog
	 **********************************************************************/
	[Serializable]
	public class TM_ReplyWatchDog : XmlCommand
	{
		/// <summary>
		/// Sent in answer to TM_WatchDog and, like it, carries only the command ID.
		/// </summary>
		public TM_ReplyWatchDog() : base(XmlCommandID.TM_ReplyWatchDog)
		{
		}
	}// TM_ReplyWatchDog

	/**********************************************************************
	 * TM_StreamingCommand
	 **********************************************************************/
	[Serializable]
	public class TM_StreamingCommand : XmlCommand
	{
		private uint cameraUID;
		private int streamingCommand;
		private string destinationIP;
		private int destinationPort;
		private int transferRate;

		/// <summary>
		/// E: Unique ID of the camera.
		/// </summary>
		[SoapIgnore] public uint CameraUID			  {get {return cameraUID;}}

		/// <summary>
		/// E: 'TrackerDaemonConstants' Streaming command type.
		/// </summary>
		[SoapIgnore] public int StreamingCommand		  {get {return streamingCommand;}}

		/// <summary>
		/// E: Destination IP.
		/// </summary>
		[SoapIgnore] public string DestinationIP		  {get {return destinationIP;}}

		/// <summary>
		/// E: Destination Port.
		/// </summary>
		[SoapIgnore] public int DestinationPort			  {get {return destinationPort;}}

		/// <summary>
		/// E: Transfer rate in frames per second.
		/// </summary>
		[SoapIgnore] public int TransferRate			  {get {return transferRate;}}


		/// <summary>
		/// The destination IP is kept as a string and the port and rate as ints with no range
		/// check, so invalid values travel unchanged to the receiver.
		/// </summary>
		public TM_StreamingCommand(uint cameraUID,
			int streamingCommand,
			string destinationIP,
			int destinationPort,
			int transferRate) : base(XmlCommandID.TM_StreamingCommand)
		{
			this.cameraUID = cameraUID;
			this.streamingCommand = streamingCommand;
			this.destinationIP = destinationIP;
			this.destinationPort = destinationPort;
			this.transferRate = transferRate;
		}
	}

	/**********************************************************************
	 * TM_MetadataConnection
	 **********************************************************************/
	[Serializable]
	public class TM_MetadataConnection : XmlCommand
	{
		private uint cameraUID;
		private bool connected;

		/// <summary>
		/// E: Unique ID of the camera.
		/// </summary>
		[SoapIgnore] public uint CameraUID  {get {return cameraUID;}}

		/// <summary>
		/// E: Connected flag.
		/// </summary>
		[SoapIgnore] public bool Connected  {get {return connected;}}

		/// <summary>
		/// Reports whether the metadata connection for this camera is up (true) or down (false).
		/// </summary>
		public TM_MetadataConnection(uint cameraUID, bool connected) : base(XmlCommandID.TM_MetadataConnection)
		{
			this.cameraUID = cameraUID;
			this.connected = connected;
		}

	}

	/**********************************************************************
	 * TM_HandoverDome
	 **********************************************************************/
	[Serializable]
	public class TM_HandoverDome : XmlCommand
	{
		private uint cameraUID;
		private uint fromCameraUID;
		private uint alertCameraUID;
		private int  alertType;
		private float xNorm;
		private float yNorm;
		private float zNorm;
		private float hNorm;
		private float wNorm;
		private float xNormPredict;
		private float yNormPredict;
		private float zNormPredict;

 		/// <summary>
		/// E: UID of dome which receives handover.
		/// </summary>
		[SoapIgnore] public uint CameraUID {get {return cameraUID;}}

		/// <summary>
		/// E: UID of dome which send handover.
		/// </summary>
		[SoapIgnore] public uint FromCameraUID {get {return fromCameraUID;}}

		/// <summary>
		/// E: UID of camera which gets alert
		/// </summary>
		[SoapIgnore] public uint AlertCameraUID {get {return alertCameraUID;}}

		/// <summary>
		/// E: Alert type (corresponding to CameraManagerConstants - ALERT).
		/// </summary>
		[SoapIgnore] public int AlertType {get {return alertType;}}

		/// <summary>
		/// E: normalized x-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float XNorm {get {return xNorm;}}

		/// <summary>
		/// E: normalized y-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float YNorm {get {return yNorm;}}

		/// <summary>
		/// E: normalized z-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float ZNorm {get {return zNorm;}}

		[SoapIgnore] public float HNorm {get {return hNorm;}}

		[SoapIgnore] public float WNorm {get {return wNorm;}}

		/// <summary>
		/// E: predicted normalized x-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float XNormPredict {get {return xNormPredict;}}

		/// <summary>
		/// E: predicted normalized y-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float YNormPredict {get {return yNormPredict;}}

		/// <summary>
		/// E: predicted normalized z-coordinate for position of object.
		/// </summary>
		[SoapIgnore] public float ZNormPredict {get {return zNormPredict;}}

 		/// <summary>
 		/// CameraUID is the dome that receives the handover and FromCameraUID the one that hands it
 		/// over; both are uint, so swapping them compiles without error.
 		/// </summary>
 		public TM_HandoverDome(uint cameraUID, uint fromCameraUID, uint alertCameraUID, int alertType, float xNorm, float yNorm, float zNorm,
			float hNorm, float wNorm, float xNormPredict, float yNormPredict, float zNormPredict) : base(XmlCommandID.TM_HandoverDome)
		{
			this.cameraUID = cameraUID;
			this.fromCameraUID = fromCameraUID;
			this.alertCameraUID = alertCameraUID;
			// AlertType is a plain int whose meanings are held by the receiver, not checked here.
			this.alertType = alertType;
			this.xNorm = xNorm;
			this.yNorm = yNorm;
			this.zNorm = zNorm;
			this.hNorm = hNorm;
			this.wNorm = wNorm;
			this.xNormPredict = xNormPredict;
			this.yNormPredict = yNormPredict;
			this.zNormPredict = zNormPredict;
		}
	}
	/*********************************************************************
	 * Management to Tracker/Display Commands                            *
	 *********************************************************************/
	/**********************************************************************
	 * MT_ReplySalt
	 **********************************************************************/
	[Serializable]
	public class MT_ReplySalt : XmlCommand
	{
		private string salt;

		/// <summary>
		/// E: Value for salting the user password.
		/// </summary>
		[SoapIgnore] public string Salt {get {return salt;}}

		/// <summary>
		/// Answers TM_RequestSalt or EM_RequestSalt with the salt to use for the password hash.
		/// </summary>
		public MT_ReplySalt(string salt) : base(XmlCommandID.MT_ReplySalt)
		{
			this.salt = salt;
		}
	}

	/**********************************************************************
	 * MT_UserAccepted
	 **********************************************************************/
	[Serializable]
	public class MT_UserAccepted : XmlCommand
	{
		private int trackerIdent;

		/// <summary>
		/// E: Unique id of this tracker (corresponding to Managementconfig).
		/// </summary>
		[SoapIgnore] public int TrackerIdent {get {return trackerIdent;}}

		/// <summary>
		/// TrackerIdent is the ID the tracker should use from now on, as assigned by the management
		/// configuration.
		/// </summary>
		public MT_UserAccepted(int trackerIdent) : base(XmlCommandID.MT_UserAccepted)
		{
			this.trackerIdent = trackerIdent;
		}
	}

	/**********************************************************************
	 * MT_UserRefused
	 **********************************************************************/
	[Serializable]
	public class MT_UserRefused : XmlCommand
	{
		private int refuseReason;

		/// <summary>
		/// E: The reason of the refusion.
		/// </summary>
		[SoapIgnore] public int RefuseReason {get {return refuseReason;}}

		/// <summary>
		/// RefuseReason is a plain int code; its meanings are not defined in this file.
		/// </summary>
		public MT_UserRefused(int refuseReason) : base(XmlCommandID.MT_UserRefused)
		{
			this.refuseReason = refuseReason;
		}
	}

	/**********************************************************************
	 * MT_XMLConfiguration
	 **********************************************************************/
	[Serializable]
	public class MT_XMLConfiguration : XmlCommand
	{
		/// <summary>
		/// The control ID, 1 = Day DRS_Controll, 2 = RLD ILI_Controll.
		/// </summary>
		private int    controllID;
		/// <summary>
		/// The instance of the controller.
		/// </summary>
		private int    controllInstance;
		/// <summary>
		/// Holds the configuration as a byte array, not as text; any code that reads the raw field
		/// instead of XMLConfig gets the converted bytes, not the XML string.
		/// </summary>
		private byte[] xmlConfig;
		/// <summary>
		/// Version der XML-Konfiguration.
		/// </summary>
		private int    versionConfig;

		/// <summary>
		/// E: The control ID, 1 = Day DRS_Controll, 2 = RLD ILI_Controll.
		/// </summary>
		[SoapIgnore] public int ControllID     {get {return controllID;}}

		/// <summary>
		/// E: The instance of the controller.
		/// </summary>
		[SoapIgnore] public int ControllInstance {get {return controllInstance;}}

		/// <summary>
		/// E: The XML configuration.
		/// </summary>
		[SoapIgnore] public string XMLConfig {get {return Compression.ArrayToString(xmlConfig);}}

		/// <summary>
		/// E: Version der XML-Konfiguration.
		/// </summary>
		[SoapIgnore] public int VersionConfig {get {return versionConfig;}}

		/// <summary>
		/// ControllID and ControllInstance identify which controller this configuration belongs to,
		/// so they should carry the same values as the TM_RequestXMLConfig or EM_RequestXMLConfig
		/// that asked for it.
		/// </summary>
		public MT_XMLConfiguration(int controllID, int controllInstance, string xmlConfig, int versionConfig) : base(XmlCommandID.MT_XMLConfiguration)
		{
			this.controllID = controllID;
			this.controllInstance = controllInstance;
			// The configuration string is held only in the form Compression.StringToArray returns,
			// and XMLConfig turns it back on every read through Compression.ArrayToString, so the
			// two calls must stay a matching pair or readers get a different string than the
			// sender passed in.
			this.xmlConfig  = Compression.StringToArray(xmlConfig);
			this.versionConfig = versionConfig;
		}
	}// MT_XMLConfiguration

	/**********************************************************************
	 * MT_WatchDog
	 **********************************************************************/
	[Serializable]
	public class MT_WatchDog : XmlCommand
	{
		/// <summary>
		/// Keep-alive from the management side, answered by MT_ReplyWatchDog; neither carries data.
		/// </summary>
		public MT_WatchDog() : base(XmlCommandID.MT_WatchDog)
		{
		}
	}// MT_WatchDog
	/**********************************************************************
	 * MT_ReplyWatchDog
	 **********************************************************************/
	[Serializable]
	public class MT_ReplyWatchDog : XmlCommand
	{
		/// <summary>
		/// Answer to MT_WatchDog; carries only the command ID.
		/// </summary>
		public MT_ReplyWatchDog() : base(XmlCommandID.MT_ReplyWatchDog)
		{
		}
	}// MT_ReplyWatchDog

	/**********************************************************************
	 * MT_NewTime
	 **********************************************************************/
	[Serializable]
	public class MT_NewTime : XmlCommand
	{
		/// <summary>
		/// Kept as MessagingDateTime rather than DateTime; the public property unwraps it on every
		/// read.
		/// </summary>
		private MessagingDateTime actualDateTime;
		private bool dayMode;
		private bool xDay;
		private int  programAction;
		private bool snowPossible;

		/// <summary>
		/// E: Actual DateTime.
		/// </summary>
		[SoapIgnore] public DateTime ActualDateTime {get {return actualDateTime.DateTime;}}

		/// <summary>
		/// E: True if it is day (or dusk), false for nightmode.
		/// </summary>
		[SoapIgnore] public bool DayMode {get {return dayMode;}}

		/// <summary>
		/// E: Is it x-day, important for some switch countdown stuff.
		/// </summary>
		[SoapIgnore] public bool XDay {get {return xDay;}}

		/// <summary>
		/// E: Action that must be done by alarm program.
		/// </summary>
		[SoapIgnore] public int ProgramAction {get {return programAction;}}

		/// <summary>
		/// E: True if it is snow possible, is actual month equal from out manually setted month in snow section of settings.
		/// </summary>
		[SoapIgnore] public bool SnowPossible {get {return snowPossible;}}

		public MT_NewTime(DateTime actualDateTime, bool dayMode, bool xDay, int programAction, bool snowPossible)  : base(XmlCommandID.MT_NewTime)
		{
			// The DateTime is wrapped in MessagingDateTime at construction and ActualDateTime
			// reads it back through its DateTime property, so any loss or change of precision or
			// kind in that wrapper shows up in what receivers see.
			this.actualDateTime = new MessagingDateTime(actualDateTime);
			this.dayMode		  = dayMode;
			this.xDay		  = xDay;
			this.programAction  = programAction;
			this.snowPossible   = snowPossible;
		}
	}// MT_NewTime

	/**********************************************************************
	 * MT_NewConfiguration
	 **********************************************************************/
	[Serializable]
	public class MT_NewConfiguration : XmlCommand
	{
		private bool disconnect;

 		/// <summary>
		/// E: Flag if connection will be closed (after new configuration is written on tracker).
		/// </summary>
		[SoapIgnore] public bool Disconnect {get {return disconnect;}}


		/// <summary>
		/// When Disconnect is true, receivers are told the connection will be closed after the new
		/// configuration is written.
		/// </summary>
		public MT_NewConfiguration(bool disconnect) : base(XmlCommandID.MT_NewConfiguration)
		{
			this.disconnect = disconnect;
		}
	}// MT_NewConfiguration

	/**********************************************************************
	 * MT_AlertCam3DTracker
	 **********************************************************************/
    /// <summary>
	/// J: Kommando vom Management an den Tracker welches diesem sagt welche Kamera im Alarmfall
	/// durch das 3D-Tracking angesteuert werden soll.
	/// </summary>
	[Serializable]
	public class MT_AlertCam3DTracker : XmlCommand
	{
		private uint alertCameraUID;
		private uint ptCameraUID;

		[SoapIgnore] public uint AlertCameraUID {get {return alertCameraUID;}}

		[SoapIgnore] public uint PTCameraUID {get {return ptCameraUID;}}
 

		
		/// <summary>
		/// Names the pan-tilt camera that 3D tracking should steer when the given alert camera
		/// raises an alarm.
		/// </summary>
		public MT_AlertCam3DTracker(uint alertCameraUID, uint ptCameraUID)    : base(XmlCommandID.MT_AlertCam3DTracker)
		{
			this.alertCameraUID    = alertCameraUID;
			this.ptCameraUID       = ptCameraUID;
		}
	}// MT_AlertCam3DTracker

	/**********************************************************************
	 * MT_QuitCam3DTracker
	 **********************************************************************/
	/// <summary>
	/// J: Kommando vom Management an den Tracker welches diesem sagt welche Kamera im Alarmfall
	/// durch das 3D-Tracking nicht mehr angesteuert werden soll.
	/// </summary>
	[Serializable]
	public class MT_QuitCam3DTracker : XmlCommand
	{
		private uint alertCameraUID;

		[SoapIgnore] public uint AlertCameraUID {get {return alertCameraUID;}}

		/// <summary>
		/// Ends the pairing set by MT_AlertCam3DTracker for this alert camera.
		/// </summary>
		public MT_QuitCam3DTracker(uint alertCameraUID)    : base(XmlCommandID.MT_QuitCam3DTracker)
		{
			this.alertCameraUID    = alertCameraUID;
		}
	}// MT_QuitCam3DTracker

	/*********************************************************************
	 * Events to Management Commands                                     *
	 *********************************************************************/
	/**********************************************************************
	 * EM_Quit
	 **********************************************************************/
	[Serializable]
	public class EM_Quit : XmlCommand
	{
		/// <summary>
		/// AlertKey is a long while every device and camera UID here is a uint, so alert keys must
		/// not be squeezed into a UID field when passed on.
		/// </summary>
		private long alertKey;
		private MessagingDateTime alertDateTime;
		private int alertDeviceType;
		private uint alertDeviceUID;
		private int alertType;
		private int alertQuitCause;
		
		/// <summary>
		/// E: Key for alert event.
		/// </summary>
		[SoapIgnore] public long AlertKey {get {return alertKey;}}

		/// <summary>
		/// E: Date and time of the alert event.
		/// </summary>
		[SoapIgnore] public DateTime AlertDateTime {get {return alertDateTime.DateTime;}}

		/// <summary>
		/// E: Alert device type, 0 for tracker, 1 for sensor.
		/// </summary>
		[SoapIgnore] public int AlertDeviceType {get {return alertDeviceType;}}

		/// <summary>
		/// E: Alert device UID, 1-99 for Tracker, 1000-99999 for Sensor.
		/// </summary>
		[SoapIgnore] public uint AlertDeviceUID {get {return alertDeviceUID;}}

		/// <summary>
		/// E: Alert type, defined in tracker daemon constants.
		/// </summary>
		[SoapIgnore] public int AlertType {get {return alertType;}}

		/// <summary>
		/// E: Quit cause, alarm has left detection area.
		/// </summary>
		[SoapIgnore] public int AlertQuitCause {get {return alertQuitCause;}}


		/// <summary>
		/// The six values together describe which alert is being cleared and why; AlertDeviceType 0
		/// or 1 selects whether AlertDeviceUID is a tracker or a sensor UID.
		/// </summary>
		public EM_Quit(long alertKey, DateTime alertDateTime, int alertDeviceType,
			           uint alertDeviceUID, int alertType, int alertQuitCause) :  base(XmlCommandID.EM_Quit)
		{
			this.alertKey = alertKey;
			// Wrapped in MessagingDateTime the same way as MT_NewTime, and AlertDateTime unwraps
			// it on every read.
			this.alertDateTime = new MessagingDateTime(alertDateTime);
			this.alertDeviceType = alertDeviceType;
			this.alertDeviceUID = alertDeviceUID;
			this.alertType = alertType;
			this.alertQuitCause = alertQuitCause;
		}
	}// EM_Quit

	/**********************************************************************
	 * EM_UserRegistration
	 **********************************************************************/
	[Serializable]
	public class EM_UserRegistration : XmlCommand
	{
		/// <summary>
		/// Ein Bildschirmclient sendet zu Beginn dieses Paket. 
		/// Username und Passwort stehen in der "alarm.xml".
		/// Zudem sendet der BS seinen Prioritätsnummer im selben Kontext. 
		/// </summary>
		private string userName;
		private string password;
		private GARVAREN.VM.CommonEnums.Priority priority;
		private int javaClientIdent;

		/// <summary>
		/// E: Name of the user.
		/// </summary>
		[SoapIgnore] public string UserName {get {return userName;}}

		/// <summary>
		/// E: Password of the user (deprecated).
		/// </summary>
		[SoapIgnore] public string Password {get {return password;}}

		/// <summary>
		/// E: Priority of the client.
		/// </summary>
		[SoapIgnore] public GARVAREN.VM.CommonEnums.Priority Priority {get {return priority;}}

		/// <summary>
		/// E: Identifier of java client.
		/// </summary>
		[SoapIgnore] public int JavaClientIdent {get {return javaClientIdent;}}

		/// <summary>
		/// E: Constructor
		/// </summary>
		/// <param name="userName">user name</param>
		/// <param name="password">password</param>
		/// <param name="javaClientIdent">Client identifier.</param>
		/// <param name="priority">priority of client</param>
		public EM_UserRegistration(string userName, string password, int javaClientIdent, GARVAREN.VM.CommonEnums.Priority priority) : base(XmlCommandID.EM_UserRegistration)
		{
			this.userName         = userName;
			this.password         = password;
			this.priority         = priority;
			this.javaClientIdent = javaClientIdent;
		}
	}// EM_UserRegistration

	/**********************************************************************
	 * EM_RequestSalt
	 **********************************************************************/
	/// <summary>
	/// Übertragung des benötigten Salt-Wertes zur Generierung des MD5-Hash an den Management Server
	/// wird für die Anmeldung/Registrierung am Management benötigt.
	/// </summary>
	[Serializable]
	public class EM_RequestSalt : XmlCommand
	{
		private string userName;

		/// <summary>
		/// E: Name of the user.
		/// </summary>
		[SoapIgnore] public string UserName {get {return userName;}}

		/// <summary>
		/// The operator screen counterpart of TM_RequestSalt, with the same single user name.
		/// </summary>
		public EM_RequestSalt(string userName) : base(XmlCommandID.EM_RequestSalt)
		{
			this.userName = userName;
		}
	}// EM_RequestSalt

	/**********************************************************************
	 * EM_RequestXMLConfig
	 **********************************************************************/
	[Serializable]
	public class EM_RequestXMLConfig : XmlCommand
	{
		private int controllID;
		private int controllInstance;

 		/// <summary>
		/// E: ID of the controller.
		/// </summary>
		[SoapIgnore] public int ControllID      {get {return controllID;}}

		/// <summary>
		/// E: Instance of the controller.
		/// </summary>
		[SoapIgnore] public int ControllInstance {get {return controllInstance;}}

		/// <summary>
		/// The operator screen counterpart of TM_RequestXMLConfig, with the same controller ID and
		/// instance.
		/// </summary>
		public EM_RequestXMLConfig(int controllID, int controllInstance) : base(XmlCommandID.EM_RequestXMLConfig)
		{
			this.controllID      = controllID;
			this.controllInstance = controllInstance;
		}
	}// EM_RequestXMLConfig

	/**********************************************************************
	 * EM_RequestAlertStatus
	 **********************************************************************/
	[Serializable]
	public class EM_RequestAlertStatus : XmlCommand
	{
		private int javaClientIdent;

 		/// <summary>
		/// E: Identifier of java client.
		/// </summary>
		[SoapIgnore] public int JavaClientIdent {get {return javaClientIdent;}}

		/// <summary>
		/// Asks for the current alert status on behalf of the client with this identifier.
		/// </summary>
		public EM_RequestAlertStatus(int javaClientIdent)    : base(XmlCommandID.EM_RequestAlertStatus)
		{
			this.javaClientIdent = javaClientIdent;
		}
	}// EM_RequestAlertStatus

	/**********************************************************************
	 * EM_ButtonAction
	 **********************************************************************/
	[Serializable]
	public class EM_ButtonAction : XmlCommand
	{
		private int javaClientIdent;
		private int buttonTriggerType;
		private int buttonFunctionType;
		/// <summary>
		/// optional additional data.
		/// </summary>
		private int addData1;
		/// <summary>
		/// optional additional data.
		/// </summary>
		private int addData2;
		/// <summary>
		/// optional string.
		/// </summary>
		private string addString1;
		/// <summary>
		/// optional string.
		/// </summary>
		private string addString2;


		/// <summary>
		/// E: Identifier of java client.
		/// </summary>
		[SoapIgnore] public int JavaClientIdent {get {return javaClientIdent;}}

		/// <summary>
		/// E: Button action type: Norm, Configured or Alert.
		/// </summary>
		[SoapIgnore] public int ButtonTriggerType {get {return buttonTriggerType;}}

		/// <summary>
		/// E: Button event function: Class of Button (-1=undefined, 1=Reset, 2=ResetInitiationId, 3=SwitchPage, 4=ButtonActionSet).
		/// </summary>
		[SoapIgnore] public int ButtonFunctionType {get {return buttonFunctionType;}}

		/// <summary>
		/// E: optional additional data.
		/// </summary>
		[SoapIgnore] public int AddData1	{get {return addData1;}}

		/// <summary>
		/// E: optional additional data.
		/// </summary>
		[SoapIgnore] public int AddData2 {get {return addData2;}}

		/// <summary>
		/// E: optional string.
		/// </summary>
		[SoapIgnore] public string AddString1	{get {return addString1;}}

		/// <summary>
		/// E: optional string.
		/// </summary>
		[SoapIgnore] public string AddString2	{get {return addString2;}}

		/// <summary>
		/// AddData1, AddData2, AddString1 and AddString2 are optional; what they mean depends on
		/// ButtonFunctionType, and the strings may be null.
		/// </summary>
		public EM_ButtonAction(int javaClientIdent, int buttonTriggerType, int buttonFunctionType, int addData1, int addData2, string addString1, string addString2) : base(XmlCommandID.EM_ButtonAction)
		{
			this.javaClientIdent      = javaClientIdent;
			this.buttonTriggerType   = buttonTriggerType;
			this.buttonFunctionType  = buttonFunctionType;
			this.addData1			   = addData1;
			this.addData2			   = addData2;
			this.addString1 		   = addString1;
			this.addString2 		   = addString2;
		}
	}// EM_ButtonAction

	/**********************************************************************
	 * EM_UserButtonAction
	 **********************************************************************/
	[Serializable]
	public class EM_UserButtonAction : XmlCommand
	{
		private int javaClientIdent;
		private uint buttonUID;
		private int buttonTriggerType;
		/// <summary>
		/// optional additional data.
		/// </summary>
		private int addData1;
		/// <summary>
		/// optional additional data.
		/// </summary>
		private int addData2;

		/// <summary>
		/// E: Identifier of java client.
		/// </summary>
		[SoapIgnore] public int JavaClientIdent {get {return javaClientIdent;}}

		/// <summary>
		/// E: Type of clicked user button.
		/// </summary>
		[SoapIgnore] public uint ButtonUID {get {return buttonUID;}}

		/// <summary>
		/// E: Norm, Configured or Alert.
		/// </summary>
		[SoapIgnore] public int ButtonTriggerType {get {return buttonTriggerType;}}

		/// <summary>
		/// E: optional additional data.
		/// </summary>
		[SoapIgnore] public int AddData1 {get {return addData1;}}

		/// <summary>
		/// E: optional additional data.
		/// </summary>
		[SoapIgnore] public int AddData2 {get {return addData2;}}

		/// <summary>
		/// ButtonUID is a uint, unlike the int button types of EM_ButtonAction, so the two messages
		/// cannot share one field for it.
		/// </summary>
		public EM_UserButtonAction(int javaClientIdent, uint buttonUID, int buttonTriggerType, int addData1, int addData2) : base(XmlCommandID.EM_UserButtonAction)
		{
			this.javaClientIdent      = javaClientIdent;
			this.buttonUID          = buttonUID;
			this.buttonTriggerType   = buttonTriggerType;
			this.addData1			   = addData1;
			this.addData2			   = addData2;
		}
	}// EM_UserButtonAction

	/**********************************************************************
	 * EM_ContextAction
	 **********************************************************************/
	[Serializable]
	public class EM_ContextAction : XmlCommand
	{
		private int javaClientIdent;
		private int  contextActionType;
		private uint deviceUID;
		/// <summary>
		/// optional additional data.
		/// </summary>
		private int addData1;
		/// <summary>
		/// optional additional data.
		/// </summary>
		private int addData2;

 		/// <summary>
		/// E: Identifier of java client.
		/// </summary>
		[SoapIgnore] public int JavaClientIdent     {get {return javaClientIdent;}}

		/// <summary>
		/// E: Type of user interaction, possible values defined in Constants (Environment21Constants).
		/// </summary>
		[SoapIgnore] public int ContextActionType {get {return contextActionType;}}

		/// <summary>
		/// E: Unique UID of the device.
		/// </summary>
		[SoapIgnore] public uint DeviceUID {get {return deviceUID;}}

		/// <summary>
		/// E: optional additional data.
		/// </summary>
		[SoapIgnore] public int AddData1 {get {return addData1;}}

		/// <summary>
		/// E: optional additional data.
		/// </summary>
		[SoapIgnore] public int AddData2 {get {return addData2;}}

		/// <summary>
		/// AddData1 and AddData2 are optional and their meaning depends on ContextActionType.
		/// </summary>
		public EM_ContextAction(int javaClientIdent, int contextActionType, uint deviceUID,
			                        int addData1, int addData2) : base(XmlCommandID.EM_ContextAction)
		{
			this.javaClientIdent      = javaClientIdent;
			this.contextActionType   = contextActionType;
			this.deviceUID          = deviceUID;
			this.addData1             = addData1;
			this.addData2             = addData2;
		}
	}// EM_ContextAction

	/**********************************************************************
	 * EM_PanTiltSelect
	 **********************************************************************/
	/// <summary>
	/// D: Kamera vom Client ausgewählt.
	/// </summary>
	[Serializable]
	public class EM_PanTiltSelect : XmlCommand
	{
		private int javaClientIdent;
		private uint cameraUID;

		/// <summary>
		/// E: Identifier of java client.
		/// </summary>
		[SoapIgnore] public int JavaClientIdent {get {return javaClientIdent;}}

		/// <summary>
		/// E: UID of selected camera.
		/// </summary>
		[SoapIgnore] public uint CameraUID {get {return cameraUID;}}

		/// <summary>
		/// E: Constructor.
		/// </summary>
		public EM_PanTiltSelect(int javaClientIdent, uint cameraUID) : base(XmlCommandID.EM_PanTiltSelect)
		{
			this.javaClientIdent     = javaClientIdent;
			this.cameraUID         = cameraUID;
		}
	}// EM_PanTiltSelect

	/**********************************************************************
	 * EM_PanTiltDeselect
	 **********************************************************************/
	/// <summary>
	/// D: Kamera vom Client wieder abgewählt.
	/// </summary>
	[Serializable]
	public class EM_PanTiltDeselect : XmlCommand
	{
		private int javaClientIdent;
		private uint cameraUID;

		/// <summary>
		/// E: Identifier of java client.
		/// </summary>
		[SoapIgnore] public int JavaClientIdent {get {return javaClientIdent;}}

		/// <summary>
		/// E: UID of deselected camera.
		/// </summary>
		[SoapIgnore] public uint CameraUID {get {return cameraUID;}}

		/// <summary>
		/// Should name the same client and camera as the earlier EM_PanTiltSelect it undoes.
		/// </summary>
		public EM_PanTiltDeselect(int javaClientIdent, uint cameraUID) : base(XmlCommandID.EM_PanTiltDeselect)
		{
			this.javaClientIdent     = javaClientIdent;
			this.cameraUID           = cameraUID;
		}
	}// EM_PanTiltDeselect

	/**********************************************************************
	 * EM_WatchDog
	 **********************************************************************/
	[Serializable]
	public class EM_WatchDog : XmlCommand
	{
		/// <summary>
		/// Keep-alive from an operator screen, answered by EM_ReplyWatchDog; neither carries data.
		/// </summary>
		public EM_WatchDog() : base(XmlCommandID.EM_WatchDog)
		{
		}
	}// EM_WatchDog

	/**********************************************************************
	 * EM_ReplyWatchDog
	 **********************************************************************/
	[Serializable]
	public class EM_ReplyWatchDog : XmlCommand
	{
		/// <summary>
		/// Answer to EM_WatchDog; carries only the command ID.
		/// </summary>
		public EM_ReplyWatchDog() : base(XmlCommandID.EM_ReplyWatchDog)
		{
		}
	}// EM_ReplyWatchDog

	/**********************************************************************
	 * EM_StreamingCommand
	 **********************************************************************/
	[Serializable]
	public class EM_StreamingCommand : XmlCommand
	{
		private uint cameraUID;
		private int streamingCommand;
		private string destinationIP;
		private int destinationPort;
		private int transferRate;

		/// <summary>
		/// E: Unique ID of the camera.
		/// </summary>
		[SoapIgnore] public uint CameraUID			  {get {return cameraUID;}}

		/// <summary>
		/// E: 'TrackerDaemonConstants' Streaming command type.
		/// </summary>
		[SoapIgnore] public int StreamingCommand		  {get {return streamingCommand;}}

		/// <summary>
		/// E: Destination IP.
		/// </summary>
		[SoapIgnore] public string DestinationIP		  {get {return destinationIP;}}

		/// <summary>
		/// E: Destination Port.
		/// </summary>
		[SoapIgnore] public int DestinationPort			  {get {return destinationPort;}}

		/// <summary>
		/// E: Transfer rate in frames per second.
		/// </summary>
		[SoapIgnore] public int TransferRate			  {get {return transferRate;}}


		/// <summary>
		/// Same fields and order as TM_StreamingCommand, but sent with the EM command ID so
		/// receivers can tell which side asked for the stream.
		/// </summary>
		public EM_StreamingCommand(uint cameraUID,
			int streamingCommand,
			string destinationIP,
			int destinationPort,
			int transferRate) : base(XmlCommandID.EM_StreamingCommand)
		{
			this.cameraUID = cameraUID;
			this.streamingCommand = streamingCommand;
			this.destinationIP = destinationIP;
			this.destinationPort = destinationPort;
			this.transferRate = transferRate;
		}
	}// EM_StreamingCommand
}
