/*
 * Defines the command messages exchanged between the management and monitoring sides, one class
 * per XmlCommandID. Every class derives from XmlCommand, passes the ID of the same name to the
 * base constructor, copies its arguments into private fields and exposes them through read-only
 * getters, so a message cannot be changed after it is built. The fields are what runtime
 * serialization ([Serializable]) writes, while each getter carries [SoapIgnore] and is skipped by
 * SOAP-encoded XmlSerializer output. Values pass through unchanged, with two exceptions: DateTime
 * arguments are wrapped in MessagingDateTime and unwrapped on read, and MC_ReplyRecordingEvents
 * compresses its event list on construction and decompresses it on read.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	//**********************************************************************************************
	// Management
	//**********************************************************************************************

	//==============================================================================================
	// XmlRequest => XmlReply
	//==============================================================================================

	#region Page monitor handling

	[Serializable]
	public class MC_PageMonRequest : XmlCommand
	{
		/// <summary>
		/// Fields have no initializers and no setters; only the constructor assigns them, so their
		/// values are exactly what the sender passed in. Renaming a field changes its name in the
		/// runtime-serialized form, which both ends must agree on.
		/// </summary>
		private uint	managementUID;
		/// <summary>
		/// Stored as a plain int; this class gives it no meaning and does no range check.
		/// </summary>
		private	int		requestClientIdent;
		private	uint	remoteUserUID;
		private	uint	remoteMonitorNumber;
		private	uint	monitorPageLocalUID;
		/// <summary>
		/// The page command is a raw int rather than an enum, so any value, including negative
		/// ones, is stored and sent unchanged; validity has to be judged by whoever handles the
		/// request.
		/// </summary>
		private	int		monitorPageCmd;
		private	uint	clientViewMngUID;
		private	uint	clientViewUID;
		/// <summary>
		/// Signed, unlike the UID fields, so a negative offset can be carried.
		/// </summary>
		private	int		windowOffset;
		private	uint	deviceMngUID;
		private	uint	deviceUID;
		/// <summary>
		/// The five int add-ons and the two strings below are generic extra slots: this class
		/// attaches no meaning to them and passes them on as given.
		/// </summary>
		private	int		addData1;
		private	int		addData2;
		private	int		addData3;
		private	int		addData4;
		private	int		addData5;
		/// <summary>
		/// A null string is stored as null; nothing here substitutes an empty string.
		/// </summary>
		private	string	addString1;
		private	string	addString2;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		/// <summary>
		/// Like every getter in this file it only returns the field; there is no lazy work or
		/// conversion for the plain values.
		/// </summary>
		[SoapIgnore] public int RequestClientIdent { get { return this.requestClientIdent; } }
		[SoapIgnore] public uint RemoteUserUID { get { return this.remoteUserUID; } }
		[SoapIgnore] public uint RemoteMonitorNumber { get { return this.remoteMonitorNumber; } }
		[SoapIgnore] public uint MonitorPageLocalUID { get { return this.monitorPageLocalUID; } }
		[SoapIgnore] public int MonitorPageCmd { get { return this.monitorPageCmd; } }
		[SoapIgnore] public uint ClientViewMngUID { get { return this.clientViewMngUID; } }
		[SoapIgnore] public uint ClientViewUID { get { return this.clientViewUID; } }
		[SoapIgnore] public int WindowOffset { get { return this.windowOffset; } }
		[SoapIgnore] public uint DeviceMngUID { get { return this.deviceMngUID; } }
		[SoapIgnore] public uint DeviceUID { get { return this.deviceUID; } }
		[SoapIgnore] public int AddData1 { get { return this.addData1; } }
		[SoapIgnore] public int AddData2 { get { return this.addData2; } }
		[SoapIgnore] public int AddData3 { get { return this.addData3; } }
		[SoapIgnore] public int AddData4 { get { return this.addData4; } }
		[SoapIgnore] public int AddData5 { get { return this.addData5; } }
		[SoapIgnore] public string AddString1 { get { return this.addString1; } }
		[SoapIgnore] public string AddString2 { get { return this.addString2; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_PageMonRequest(
			uint		managementUID, 
			int			requestClientIdent,
			uint		remoteUserUID, 
			uint		remoteMonitorNumber, 
			uint		monitorPageLocalUID, 
			int			monitorPageCmd, 
			uint		clientViewMngUID, 
			uint		clientViewUID, 
			int			windowOffset, 
			uint		deviceMngUID, 
			uint		deviceUID, 
			int			addData1, 
			int			addData2, 
			int			addData3, 
			int			addData4, 
			int			addData5, 
			string		addString1, 
			string		addString2) 
			: base(XmlCommandID.MC_PageMonRequest)
		{
			// Each argument goes into the field of the same name, in parameter order, with no
			// checks; swapping two same-typed uint arguments at a call site compiles silently, so
			// argument order must match this signature exactly.
			this.managementUID					= managementUID;
			this.requestClientIdent				= requestClientIdent;
			this.remoteUserUID					= remoteUserUID;
			this.remoteMonitorNumber			= remoteMonitorNumber;
			this.monitorPageLocalUID			= monitorPageLocalUID;
			this.monitorPageCmd					= monitorPageCmd;
			this.clientViewMngUID				= clientViewMngUID;
			this.clientViewUID					= clientViewUID;
			this.windowOffset					= windowOffset;
			this.deviceMngUID					= deviceMngUID;
			this.deviceUID						= deviceUID;
			this.addData1						= addData1;
			this.addData2						= addData2;
			this.addData3						= addData3;
			this.addData4						= addData4;
			this.addData5						= addData5;
			// Strings are kept by reference; since .NET strings are immutable this cannot be
			// altered through the caller's variable afterwards.
			this.addString1						= addString1;
			this.addString2						= addString2;
		}
	}

	/// <summary>
	/// Reply to MC_PageMonRequest. It repeats the request's management, remote user, monitor, page
	/// and client view fields, but nothing here copies them from a request; the sender fills them.
	/// It replaces requestClientIdent with a reply state and adds a window state list, and does not
	/// echo the device or add-on fields.
	/// </summary>
	[Serializable]
	public class MC_PageMonReply : XmlCommand
	{
		private uint	managementUID;
		/// <summary>
		/// An int state code with no enum or range check in this class.
		/// </summary>
		private	int		pageMonReplyState ;
		private	uint	remoteUserUID;
		private	uint	remoteMonitorNumber;
		private	uint	monitorPageLocalUID;
		private	int		monitorPageCmd;
		private	uint	clientViewMngUID;
		private	uint	clientViewUID;
		/// <summary>
		/// The array reference itself is stored, not a copy, so later changes to the caller's array
		/// are visible through ViewWindowStateList; null and empty arrays are both accepted.
		/// </summary>
		private	WindowState[]	viewWindowStateList;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public int PageMonReplyState { get { return this.pageMonReplyState; } }
		[SoapIgnore] public uint RemoteUserUID { get { return this.remoteUserUID; } }
		[SoapIgnore] public uint RemoteMonitorNumber { get { return this.remoteMonitorNumber; } }
		[SoapIgnore] public uint MonitorPageLocalUID { get { return this.monitorPageLocalUID; } }
		[SoapIgnore] public int MonitorPageCmd { get { return this.monitorPageCmd; } }
		[SoapIgnore] public uint ClientViewMngUID { get { return this.clientViewMngUID; } }
		[SoapIgnore] public uint ClientViewUID { get { return this.clientViewUID; } }
		/// <summary>
		/// Returns the stored array reference, so a reader that modifies the elements modifies the
		/// message.
		/// </summary>
		[SoapIgnore] public WindowState[] ViewWindowStateList { get { return this.viewWindowStateList; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_PageMonReply(
			uint			managementUID, 
			int				pageMonReplyState, 
			uint			remoteUserUID,
			uint			remoteMonitorNumber, 
			uint			monitorPageLocalUID, 
			int				monitorPageCmd, 
			uint			clientViewMngUID, 
			uint			clientViewUID, 
			WindowState[]	viewWindowStateList) 
			: base(XmlCommandID.MC_PageMonReply)
		{
			this.managementUID				= managementUID;
			this.pageMonReplyState			= pageMonReplyState;
			this.remoteUserUID				= remoteUserUID;
			this.remoteMonitorNumber		= remoteMonitorNumber;
			this.monitorPageLocalUID		= monitorPageLocalUID;
			this.monitorPageCmd				= monitorPageCmd;
			this.clientViewMngUID			= clientViewMngUID;
			this.clientViewUID				= clientViewUID;
			// Plain reference assignment, as with the other fields; no defensive copy is made.
			this.viewWindowStateList		= viewWindowStateList;
		}
	}

	#endregion

	#region Pan tilt alarm handling

	//==============================================================================================
	// XmlNotAsnwered
	//==============================================================================================

	[Serializable]
	public class MC_SetPTSelect : XmlCommand
	{
		/// <summary>
		/// Identifies the management instance the command belongs to; it leads almost every message
		/// in this file, MC_ExecuteEvent being the exception.
		/// </summary>
		private uint	managementUID;
		/// <summary>
		/// The camera the pan tilt selection applies to.
		/// </summary>
		private uint	cameraUID;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_SetPTSelect(uint managementUID, uint cameraUID) 
			: base(XmlCommandID.MC_SetPTSelect)
		{
			// Only the command ID separates this message from MC_DisablePTSelect, which has the
			// same two fields, so a receiver must tell them apart by type or ID.
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
		}
	}

	/// <summary>
	/// Same shape as MC_SetPTSelect and MC_PTCamDelPosition; only the XmlCommandID passed to the
	/// base differs.
	/// </summary>
	[Serializable]
	public class MC_DisablePTSelect : XmlCommand
	{
		private uint	managementUID;
		private uint	cameraUID;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_DisablePTSelect(uint managementUID, uint cameraUID) 
			: base(XmlCommandID.MC_DisablePTSelect)
		{
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
		}
	}

	/// <summary>
	/// Carries a camera's placement and view geometry as floats. The values are stored as given,
	/// with no ordering or range check between them, so for example a minimum visible distance
	/// larger than the maximum is accepted.
	/// </summary>
	[Serializable]
	public class MC_PTCamPosition : XmlCommand
	{
		private uint	managementUID;
		private uint	cameraUID;
		/// <summary>
		/// No unit or range is enforced here; the value is sent as the caller supplies it.
		/// </summary>
		private float	rotationAngle;
		private float	openAngleVert;
		private float	openAngleHorz;
		private float	focalDist;
		/// <summary>
		/// Paired with maxVisibleDistance below; the two are independent fields and nothing here
		/// relates them.
		/// </summary>
		private float	minVisibleDistance;
		private float	maxVisibleDistance;
		private float	gradient;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public float RotationAngle { get { return this.rotationAngle; } }
		[SoapIgnore] public float OpenAngleVert { get { return this.openAngleVert; } }
		[SoapIgnore] public float OpenAngleHorz { get { return this.openAngleHorz; } }
		[SoapIgnore] public float FocalDist { get { return this.focalDist; } }
		[SoapIgnore] public float MinVisibleDistance { get { return this.minVisibleDistance; } }
		[SoapIgnore] public float MaxVisibleDistance { get { return this.maxVisibleDistance; } }
		[SoapIgnore] public float Gradient { get { return this.gradient; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_PTCamPosition(uint	managementUID, 
								uint	cameraUID,
								float	rotationAngle,
								float	openAngleVert,
								float	openAngleHorz,
								float	focalDist,
								float	minVisibleDistance,
								float	maxVisibleDistance,
								float	gradient) 
			: base(XmlCommandID.MC_PTCamPosition)
		{
			// All nine values are assigned unchanged, so float values such as NaN pass straight
			// through.
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.rotationAngle				= rotationAngle;
			this.openAngleVert				= openAngleVert;
			this.openAngleHorz				= openAngleHorz;
			this.focalDist					= focalDist;
			this.minVisibleDistance			= minVisibleDistance;
			this.maxVisibleDistance			= maxVisibleDistance;
			this.gradient					= gradient;
		}
	}

	/// <summary>
	/// Removal counterpart to MC_PTCamPosition, keyed only by management and camera UID; it carries
	/// none of the geometry.
	/// </summary>
	[Serializable]
	public class MC_PTCamDelPosition : XmlCommand
	{
		private uint	managementUID;
		private uint	cameraUID;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_PTCamDelPosition(uint	managementUID, uint cameraUID) 
			: base(XmlCommandID.MC_PTCamDelPosition)
		{
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
		}
	}

	/// <summary>
	/// Update for a pan tilt preset. It combines a preset identity (number and name), two mode
	/// flags and a set of absolute values, all passed through without checks.
	/// </summary>
	[Serializable]
	public class MC_PanTiltUpdatePos : XmlCommand
	{
		private uint	managementUID;
		private uint	cameraUID;
		/// <summary>
		/// Preset number as an unsigned value; zero is accepted like any other.
		/// </summary>
		private uint	pTPreSetNumber;
		/// <summary>
		/// May be null; it is stored as given.
		/// </summary>
		private string	pTPreSetPositionName;
		/// <summary>
		/// This flag and pTPreRelativPos are independent bools, and nothing here prevents both
		/// being true or ties them to the absolute values that follow.
		/// </summary>
		private bool	pTPreClearPos;
		private bool	pTPreRelativPos;
		private float	absPan;
		private float	absTilt;
		/// <summary>
		/// The magnification is a float, while zoom and focus below are ints.
		/// </summary>
		private float	absMag;
		private int		absZoom;
		private int		absFocus;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public uint PTPreSetNumber { get { return this.pTPreSetNumber; } }
		[SoapIgnore] public string PTPreSetPositionName { get { return this.pTPreSetPositionName; } }
		[SoapIgnore] public bool PTPreClearPos { get { return this.pTPreClearPos; } }
		[SoapIgnore] public bool PTPreRelativPos { get { return this.pTPreRelativPos; } }
		[SoapIgnore] public float AbsPan { get { return this.absPan; } }
		[SoapIgnore] public float AbsTilt { get { return this.absTilt; } }
		[SoapIgnore] public float AbsMag { get { return this.absMag; } }
		[SoapIgnore] public int AbsZoom { get { return this.absZoom; } }
		[SoapIgnore] public int AbsFocus { get { return this.absFocus; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_PanTiltUpdatePos(uint	managementUID, 
									uint	cameraUID,
									uint	pTPreSetNumber,
									string	pTPreSetPositionName,
									bool	pTPreClearPos,
									bool	pTPreRelativPos,
									float	absPan,
									float	absTilt,
									float	absMag,
									int		absZoom,
									int		absFocus) 
			: base(XmlCommandID.MC_PanTiltUpdatePos)
		{
			// Argument order here mirrors the parameter list; the three float values sit next to
			// each other, so passing them in the wrong order would not be caught by the compiler.
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.pTPreSetNumber				= pTPreSetNumber;
			this.pTPreSetPositionName		= pTPreSetPositionName;
			this.pTPreClearPos				= pTPreClearPos;
			this.pTPreRelativPos			= pTPreRelativPos;
			this.absPan						= absPan;
			this.absTilt					= absTilt;
			this.absMag						= absMag;
			this.absZoom					= absZoom;
			this.absFocus					= absFocus;
		}
	}

	//==============================================================================================
	// Notification from GARVAREN_VM_Management => GARVAREN_VM_Monitoring
	//==============================================================================================

	[Serializable]
	public class MC_CamMon : XmlCommand
	{
		/// <summary>
		/// Notification tying a camera to a monitor.
		/// </summary>
		private uint managementUID;
		private uint cameraUID;
		private uint monitorUID;
		/// <summary>
		/// Signed int with no enum, so its interpretation rests entirely with the receiver.
		/// </summary>
		private int	displayType;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public uint MonitorUID { get { return this.monitorUID; } }
		[SoapIgnore] public int DisplayType { get { return this.displayType; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_CamMon(uint managementUID, uint cameraUID, uint monitorUID, int displayType)
			: base(XmlCommandID.MC_CamMon)
		{
			// Pure field copy; no lookup or validation of the camera or monitor UIDs happens here.
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.monitorUID					= monitorUID;
			this.displayType				= displayType;
		}
	}

	//==============================================================================================
	// Notification from GARVAREN_VM_Management => GARVAREN_VM_Monitoring
	//==============================================================================================

	[Serializable]
	public class MC_ErrorPTSelect : XmlCommand
	{
		/// <summary>
		/// Error notice for a pan tilt selection, keyed the same way as MC_SetPTSelect.
		/// </summary>
		private uint managementUID;
		private uint cameraUID;
		/// <summary>
		/// Error code as a raw int; this class defines no codes and does not check them.
		/// </summary>
		private	int panTiltSelectError;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public int PanTiltSelectError { get { return this.panTiltSelectError; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_ErrorPTSelect(uint managementUID, uint cameraUID, int panTiltSelectError)
			: base(XmlCommandID.MC_ErrorPTSelect)
		{
			// The error code is stored as passed; zero is not treated specially here.
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.panTiltSelectError			= panTiltSelectError;
		}
	}


	#endregion

	#region Display Camera In Monitor or PT Window

	//-----------------------------------------------------------------------------------------------------------
	// XmlNotAsnwered  GARVAREN_VM_Management => GARVAREN_VM_Monitoring
	//-----------------------------------------------------------------------------------------------------------

	[Serializable]
	public class MC_DisplayCamAutoView : XmlCommand
	{
		/// <summary>
		/// Carries the same three UIDs as MC_ClearCamAutoView; only the command ID distinguishes
		/// showing from clearing.
		/// </summary>
		private uint	managementUID;
		private	uint	cameraUID;
		/// <summary>
		/// The device UID travels alongside the camera UID; this class does not check that the two
		/// belong together.
		/// </summary>
		private	uint	deviceUID;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public uint DeviceUID { get { return this.deviceUID; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_DisplayCamAutoView(uint managementUID, uint cameraUID, uint deviceUID)
			: base(XmlCommandID.MC_DisplayCamAutoView)
		{
			// Field copy only; nothing is displayed or looked up by constructing this message.
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.deviceUID					= deviceUID;
		}
	}

	//-----------------------------------------------------------------------------------------------------------
	// XmlNotAsnwered  GARVAREN_VM_Management => GARVAREN_VM_Monitoring
	//-----------------------------------------------------------------------------------------------------------

	[Serializable]
	public class MC_ClearCamAutoView : XmlCommand
	{
		/// <summary>
		/// Clear counterpart of MC_DisplayCamAutoView with identical fields, so a receiver must
		/// branch on the command ID.
		/// </summary>
		private uint	managementUID;
		private	uint	cameraUID;
		private	uint	deviceUID;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public uint DeviceUID { get { return this.deviceUID; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_ClearCamAutoView(uint managementUID, uint cameraUID, uint deviceUID)
			: base(XmlCommandID.MC_ClearCamAutoView)
		{
			// Same assignment pattern as the display message.
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.deviceUID					= deviceUID;
		}
	}

	#endregion

	#region Event execution handling

	//-----------------------------------------------------------------------------------------------------------
	// XmlNotAsnwered  GARVAREN_VM_Management => GARVAREN_VM_Monitoring
	//-----------------------------------------------------------------------------------------------------------

	[Serializable]
	public class MC_ExecuteEvent : XmlCommand
	{
		/// <summary>
		/// Unlike the other messages this one carries no management or camera UID; everything about
		/// the event is in these generic slots.
		/// </summary>
		private int eventActionType;
		/// <summary>
		/// The four int parameters are opaque slots whose meaning depends on eventActionType, which
		/// this class does not interpret.
		/// </summary>
		private int eventActionInt1;
		private int eventActionInt2;
		private int eventActionInt3;
		private int eventActionInt4;
		/// <summary>
		/// String slot; null is stored as null.
		/// </summary>
		private	string eventActionSting1;
		private	string eventActionSting2;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public int EventActionType { get { return this.eventActionType; } }
		[SoapIgnore] public int EventActionInt1 { get { return this.eventActionInt1; } }
		[SoapIgnore] public int EventActionInt2 { get { return this.eventActionInt2; } }
		[SoapIgnore] public int EventActionInt3 { get { return this.eventActionInt3; } }
		[SoapIgnore] public int EventActionInt4 { get { return this.eventActionInt4; } }
		[SoapIgnore] public string EventActionSting1 { get { return this.eventActionSting1; } }
		[SoapIgnore] public string EventActionSting2 { get { return this.eventActionSting2; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_ExecuteEvent(int eventActionType, 
								int eventActionInt1, 
								int eventActionInt2, 
								int eventActionInt3, 
								int eventActionInt4, 
								string eventActionSting1, 
								string eventActionSting2) 
			: base(XmlCommandID.MC_ExecuteEvent)
		{
			// Values are copied in order; with four ints in a row, their positions at the call
			// site decide which slot each lands in.
			this.eventActionType			= eventActionType;
			this.eventActionInt1			= eventActionInt1;
			this.eventActionInt2			= eventActionInt2;
			this.eventActionInt3			= eventActionInt3;
			this.eventActionInt4			= eventActionInt4;
			this.eventActionSting1			= eventActionSting1;
			this.eventActionSting2			= eventActionSting2;
		}
	}

	#endregion

	#region Archiv handling

	//==============================================================================================
	// XmlNotAsnwered
	//==============================================================================================

	[Serializable]
	public class MC_ArchiveOpened : XmlCommand
	{
		/// <summary>
		/// Sent when an archive is opened for a camera; the handle below is what the later archive
		/// messages in this region also carry.
		/// </summary>
		private uint	managementUID;
		private	uint	cameraUID;
		/// <summary>
		/// The same archive handle appears in MC_ArchiveError and MC_ArchivFrameEvent, so a
		/// receiver can match those messages to this one by handle.
		/// </summary>
		private	uint	archiveHandle;
		private	int		videoType;
		/// <summary>
		/// Width and height are unsigned, so negative sizes cannot be expressed; zero is still
		/// accepted.
		/// </summary>
		private	uint	videoWidth;
		private	uint	videoHeight;
		/// <summary>
		/// Two generic int slots with no meaning assigned in this class.
		/// </summary>
		private	int		addData1;
		private	int		addData2;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public uint ArchiveHandle { get { return this.archiveHandle; } }
		[SoapIgnore] public int VideoType { get { return this.videoType; } }
		[SoapIgnore] public uint VideoWidth { get { return this.videoWidth; } }
		[SoapIgnore] public uint VideoHeight { get { return this.videoHeight; } }
		[SoapIgnore] public int AddData1 { get { return this.addData1; } }
		[SoapIgnore] public int AddData2 { get { return this.addData2;} }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_ArchiveOpened(uint managementUID, 
			uint cameraUID, 
			uint archiveHandle,
			int videoType,
			uint videoWidth,
			uint videoHeight,
			int addData1,
			int addData2) 
			: base(XmlCommandID.MC_ArchiveOpened)
		{
			// Plain field copy of all eight arguments.
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.archiveHandle				= archiveHandle;
			this.videoType					= videoType;
			this.videoWidth					= videoWidth;
			this.videoHeight				= videoHeight;
			this.addData1					= addData1;
			this.addData2					= addData2;
		}
	}

	/// <summary>
	/// Error for an archive, identified by management, camera and archive handle.
	/// </summary>
	[Serializable]
	public class MC_ArchiveError : XmlCommand
	{
		private uint managementUID;
		private	uint cameraUID;
		private	uint archiveHandle;
		/// <summary>
		/// Raw int error code, stored without interpretation.
		/// </summary>
		private	int	archiveError;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public uint ArchiveHandle { get { return this.archiveHandle; } }
		[SoapIgnore] public int ArchiveError { get { return this.archiveError; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_ArchiveError(uint managementUID, 
								uint cameraUID,
								uint archiveHandle,
								int archiveError) 
			: base(XmlCommandID.MC_ArchiveError)
		{
			// Plain field copy; no state is kept beyond these four values.
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.archiveHandle				= archiveHandle;
			this.archiveError				= archiveError;
		}
	}

	//==============================================================================================
	// XmlReply
	//==============================================================================================

	[Serializable]
	public class MC_ReplyStartRecordingEvents : XmlCommand
	{
		/// <summary>
		/// Reply describing whether recordings exist for a camera and when recording starts.
		/// </summary>
		private uint			managementUID;
		private	uint			cameraUID;
		/// <summary>
		/// Stored independently of startRecording; this class does not clear or adjust the start
		/// time when this flag is false.
		/// </summary>
		private	bool			recordsAvailable;
		/// <summary>
		/// Held as a MessagingDateTime wrapper rather than a DateTime; the getter unwraps it, so
		/// callers only ever see DateTime.
		/// </summary>
		private	MessagingDateTime	startRecording;
		private	int				recType;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public bool RecordsAvailable { get { return this.recordsAvailable; } }
		/// <summary>
		/// Each read returns the DateTime property of the wrapper built in the constructor.
		/// </summary>
		[SoapIgnore] public DateTime StartRecording { get { return this.startRecording.DateTime; } }
		[SoapIgnore] public int RecType { get { return this.recType; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_ReplyStartRecordingEvents(uint managementUID, 
											uint cameraUID,
											bool recordsAvailable,
											DateTime startRecording,
											int recType) 
			: base(XmlCommandID.MC_ReplyStartRecordingEvents)
		{
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.recordsAvailable			= recordsAvailable;
			// The DateTime argument is wrapped here; the same wrap-on-write and unwrap-on-read
			// pattern is used for every date field in this file.
			this.startRecording				= new MessagingDateTime(startRecording);
			this.recType					= recType;
		}
	}

	/// <summary>
	/// Reply carrying a list of recording events for a camera, along with the request date,
	/// recording type and start time. The list is the only field in this file that is compressed
	/// before storage.
	/// </summary>
	[Serializable]
	public class MC_ReplyRecordingEvents : XmlCommand
	{
		private uint					managementUID;
		private	uint					cameraUID;
		private	MessagingDateTime			requestDate;
		private	int						recType;
		private	MessagingDateTime			startRecording;
		/// <summary>
		/// Typed as object so it can hold whatever Compression.Compress returns; the
		/// RecordingEvents getter checks the runtime type to decide how to read it.
		/// </summary>
		private	object					recordingEvents;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		/// <summary>
		/// Unwraps the request date stored as a MessagingDateTime.
		/// </summary>
		[SoapIgnore] public DateTime RequestDate { get { return this.requestDate.DateTime; } }
		[SoapIgnore] public int RecType { get { return this.recType; } }
		[SoapIgnore] public DateTime StartRecording { get { return this.startRecording.DateTime; } }
		/// <summary>
		/// Decompression happens on every read when the field holds a byte array, so a caller that
		/// reads this repeatedly pays that cost each time and should keep the result in a local.
		/// </summary>
		[SoapIgnore] public RecordingEvent[] RecordingEvents
		{
			get
			{
				// This branch is taken when the stored value is a byte array, as produced by
				// compression.
				if (this.recordingEvents is byte[])
				{
					// The result of Decompress is cast to RecordingEvent[]; a result of any other
					// type raises InvalidCastException here.
					return (RecordingEvent[])Compression.Decompress((byte[])this.recordingEvents);
				}
				else
				{
					// Covers a stored value that is not a byte array: a RecordingEvent[] is
					// returned as is and null casts to null, while any other type raises
					// InvalidCastException.
					return (RecordingEvent[])this.recordingEvents;
				}
			}
		}

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_ReplyRecordingEvents(uint managementUID, 
										uint cameraUID,
										DateTime requestDate,
										int recType,
										DateTime startRecording,
										RecordingEvent[] recordingEvents) 
			: base(XmlCommandID.MC_ReplyRecordingEvents)
		{
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.requestDate				= new MessagingDateTime(requestDate);
			this.recType					= recType;
			this.startRecording				= new MessagingDateTime(startRecording);
			// The event array is passed to Compression.Compress rather than stored directly, so
			// the field holds the compressed form and the RecordingEvents getter must reverse it.
			this.recordingEvents			= Compression.Compress(recordingEvents);
		}
	}

	/// <summary>
	/// Reply carrying one recorded picture, located by file index and picture index, with its file
	/// time and an optional overlay string.
	/// </summary>
	[Serializable]
	public class MC_ReplyRecordingJpeg : XmlCommand
	{
		private uint			managementUID;
		private	uint			cameraUID;
		private	int				recType;
		private	MessagingDateTime		fileDateTime;
		private	uint			recordingFileIndex;
		private	uint			recordingPicIndex;
		/// <summary>
		/// A separate flag beside jpegImage; nothing here ties the two together, so the flag and
		/// the image array are both sent as given.
		/// </summary>
		private	bool			jpegUsed;
		/// <summary>
		/// Raw image bytes kept by reference, not copied; the getter hands out the same array.
		/// </summary>
		private	byte[]			jpegImage;
		/// <summary>
		/// Overlay text stored as given; null is allowed.
		/// </summary>
		private	string			svgOverlay;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public int RecType { get { return this.recType; } }
		[SoapIgnore] public DateTime FileDateTime { get { return this.fileDateTime.DateTime; } }
		[SoapIgnore] public uint RecordingFileIndex { get { return this.recordingFileIndex; } }
		[SoapIgnore] public uint RecordingPicIndex { get { return this.recordingPicIndex; } }
		[SoapIgnore] public bool JPEGUsed { get { return this.jpegUsed; } }
		/// <summary>
		/// Returns the stored byte array itself, so changing its contents changes the message.
		/// </summary>
		[SoapIgnore] public byte[] JPEGImage { get { return this.jpegImage; } }
		[SoapIgnore] public string SVGOverlay { get { return this.svgOverlay; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_ReplyRecordingJpeg(uint managementUID, 
										uint cameraUID,
										int recType,
										DateTime fileDateTime,
										uint recordingFileIndex,
										uint recordingPicIndex,
										bool jpegUsed,
										byte[] jpegImage,
										string svgOverlay) 
			: base(XmlCommandID.MC_ReplyRecordingJpeg)
		{
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.recType					= recType;
			// The file time is wrapped like the other dates in this file.
			this.fileDateTime				= new MessagingDateTime(fileDateTime);
			this.recordingFileIndex			= recordingFileIndex;
			this.recordingPicIndex			= recordingPicIndex;
			this.jpegUsed					= jpegUsed;
			// Reference assignment; the caller's array and the message share storage.
			this.jpegImage					= jpegImage;
			this.svgOverlay					= svgOverlay;
		}
	}

	//==============================================================================================
	// XmlNotAsnwered
	//==============================================================================================

	[Serializable]
	public class MC_ArchivFrameEvent : XmlCommand
	{
		/// <summary>
		/// Per-frame notice for an open archive, identified by the archive handle also used by
		/// MC_ArchiveOpened.
		/// </summary>
		private uint managementUID;
		private	uint cameraUID;
		private	uint archiveHandle;
		/// <summary>
		/// Frame event kind as a raw int; this class defines no values for it.
		/// </summary>
		private	int	frameEvent;
		/// <summary>
		/// File and picture indexes use the same names as in MC_ReplyRecordingJpeg; this class does
		/// not check them against any archive.
		/// </summary>
		private	uint recordingFileIndex;
		private	uint recordingPicIndex;
		/// <summary>
		/// Stored wrapped; the PictureDateTime getter returns it as a DateTime.
		/// </summary>
		private	MessagingDateTime pictureDateTime;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public uint ArchiveHandle { get { return this.archiveHandle; } }
		[SoapIgnore] public int FrameEvent { get { return this.frameEvent; } }
		[SoapIgnore] public uint RecordingFileIndex { get { return this.recordingFileIndex; } }
		[SoapIgnore] public uint RecordingPicIndex { get { return this.recordingPicIndex; } }
		[SoapIgnore] public DateTime PictureDateTime { get { return this.pictureDateTime.DateTime; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_ArchivFrameEvent(uint managementUID, 
									uint cameraUID,
									uint archiveHandle,
									int	frameEvent,
									uint recordingFileIndex,
									uint recordingPicIndex,
									DateTime pictureDateTime) 
			: base(XmlCommandID.MC_ArchivFrameEvent)
		{
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.archiveHandle				= archiveHandle;
			this.frameEvent					= frameEvent;
			this.recordingFileIndex			= recordingFileIndex;
			this.recordingPicIndex			= recordingPicIndex;
			// The picture time is wrapped last; the other six values are plain copies.
			this.pictureDateTime			= new MessagingDateTime(pictureDateTime);
		}
	}

	#endregion

	#region Transcoding

	//-----------------------------------------------------------------------------------------------------------
	// XmlNotAsnwered GARVAREN_VM_Management => GARVAREN_VM_Monitoring
	//-----------------------------------------------------------------------------------------------------------

	[Serializable]
	public class MC_RecordingExportError : XmlCommand
	{
		/// <summary>
		/// Error for a recording export, identified by exportIdent and carrying the export tasks
		/// involved.
		/// </summary>
		private uint managementUID;
		private	uint cameraUID;
		private uint exportIdent;
		/// <summary>
		/// The array reference is stored as passed, so null and empty arrays are both accepted and
		/// nothing here checks the contents.
		/// </summary>
		private	RecordingExportTask[] recordingExportTask;
		/// <summary>
		/// Raw int error code with no interpretation here.
		/// </summary>
		private	int	recordingExportError;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public uint ExportIdent { get { return this.exportIdent; } }
		/// <summary>
		/// The property shares its name with the RecordingExportTask element type; inside this
		/// class the name refers to the property.
		/// </summary>
		[SoapIgnore] public RecordingExportTask[] RecordingExportTask { get { return this.recordingExportTask; } }
		[SoapIgnore] public int RecordingExportError { get { return this.recordingExportError; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_RecordingExportError(uint managementUID, 
										uint cameraUID,
										uint exportIdent,
										RecordingExportTask[] recordingExportTask,
										int recordingExportError) 
			: base(XmlCommandID.MC_RecordingExportError)
		{
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.exportIdent				= exportIdent;
			// Reference assignment, no copy of the task array.
			this.recordingExportTask		= recordingExportTask;
			this.recordingExportError		= recordingExportError;
		}
	}

	//-----------------------------------------------------------------------------------------------------------
	// XmlNotAsnwered GARVAREN_VM_Management => GARVAREN_VM_Monitoring
	//-----------------------------------------------------------------------------------------------------------

	[Serializable]
	public class MC_RecordingExportTaskFinished : XmlCommand
	{
		/// <summary>
		/// Reports the results of an export, keyed by the same exportIdent as
		/// MC_RecordingExportError and MC_RecordingExportEnd.
		/// </summary>
		private uint managementUID;
		private	uint cameraUID;
		private	uint exportIdent;
		/// <summary>
		/// Results are kept as the caller's array reference, without copying.
		/// </summary>
		private	RecordingExportTaskResult[] recordingExportTaskResult;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public uint ExportIdent { get { return this.exportIdent; } }
		/// <summary>
		/// Returns the stored array, so readers see any later changes the sender makes to it.
		/// </summary>
		[SoapIgnore] public RecordingExportTaskResult[] RecordingExportTaskResult { get { return this.recordingExportTaskResult; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_RecordingExportTaskFinished(uint managementUID, 
												uint cameraUID,
												uint exportIdent,
												RecordingExportTaskResult[] recordingExportTaskResult) 
			: base(XmlCommandID.MC_RecordingExportTaskFinished)
		{
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.exportIdent				= exportIdent;
			// Plain reference assignment; a null result list is stored as null.
			this.recordingExportTaskResult	= recordingExportTaskResult;
		}
	}

	//-----------------------------------------------------------------------------------------------------------
	// XmlNotAsnwered GARVAREN_VM_Management => GARVAREN_VM_Monitoring
	//-----------------------------------------------------------------------------------------------------------

	[Serializable]
	public class MC_RecordingExportEnd : XmlCommand
	{
		/// <summary>
		/// End marker for an export, carrying only the identifiers shared with the other export
		/// messages.
		/// </summary>
		private uint managementUID;
		private	uint cameraUID;
		/// <summary>
		/// The export identifier a receiver can use to match this end marker to the error and
		/// result messages for the same export.
		/// </summary>
		private uint exportIdent;

		//------------------------------------------------------------------------------------------
		// Getter
		//------------------------------------------------------------------------------------------

		[SoapIgnore] public uint ManagementUID { get { return this.managementUID; } }
		[SoapIgnore] public uint CameraUID { get { return this.cameraUID; } }
		[SoapIgnore] public uint ExportIdent { get { return this.exportIdent; } }

		//------------------------------------------------------------------------------------------
		// Constructor
		//------------------------------------------------------------------------------------------

		public MC_RecordingExportEnd(uint managementUID, uint cameraUID, uint exportIdent) 
			: base(XmlCommandID.MC_RecordingExportEnd)
		{
			// Field copy only; constructing this message does not finish or release anything by
			// itself.
			this.managementUID				= managementUID;
			this.cameraUID					= cameraUID;
			this.exportIdent				= exportIdent;
		}
	}

	#endregion
}
