/*
 * Defines the payload classes for messaging commands, each built once through its constructor and
 * then only read. Every class derives from XmlCommand and passes its base constructor the
 * XmlCommandID member of the same name, so the command id is fixed before any field is set. Each
 * constructor copies its arguments into private fields without checks. The only other members are
 * get-only properties that return those fields, so nothing in these classes changes a value after
 * construction. DateTime arguments are wrapped in a MessagingDateTime when stored and unwrapped
 * through its DateTime property when read. All classes are marked Serializable, and every property
 * carries SoapIgnore, which keeps it out of SOAP-encoded XML produced by XmlSerializer.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Combines a camera UID with preset data (number, name, clear flag, relative flag) and target
	/// values: pan, tilt and magnification as float, zoom and focus as int. Unlike most commands in
	/// this file it carries no client connection id, only the camera it addresses.
	/// </summary>
	[Serializable()]
	public class MD_PanTiltUpdatePos: XmlCommand
	{
		private uint cameraUID;                      /* camera uid                                               */
		private uint pTPreSetNumber;                 /* Preset number (for user admin) (only for PTDomeDriver)   */
		/// <summary>
		/// Stored by reference exactly as passed, so a null or empty name is accepted and comes
		/// back unchanged from PTPreSetPositionName.
		/// </summary>
		private string pTPreSetPositionName;         /* Preset position name (for user admin) (only for PTDomeDriver)   */
		private bool pTPreClearPos;                  /* clear PT position some local                             */
		private bool pTPreRelativPos;                /* Preset is an relative position (only for PTDomeDriver) */
		private float absPan;                        /* new panoramic                                            */
		private float absTilt;                       /* new tilt                                                 */
		private float absMag;                        /* new magnification                                        */
		private int absZoom;                         /* new zoom factor                                          */
		private int absFocus;                        /* new focus                                                */
			
		/// <summary>
		/// The getters below return their backing fields unchanged. No setter exists, so these
		/// values can only be chosen through the constructor.
		/// </summary>
		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint PTPreSetNumber
		{
			get
			{
				return pTPreSetNumber;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public string PTPreSetPositionName
		{
			get
			{
				return pTPreSetPositionName;
			}
		}
		
		[System.Xml.Serialization.SoapIgnore]
		public bool PTPreClearPos
		{
			get
			{
				return pTPreClearPos;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public bool PTPreRelativPos
		{
			get
			{
				return pTPreRelativPos;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public float AbsPan
		{
			get
			{
				return absPan;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public float AbsTilt
		{
			get
			{
				return absTilt;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public float AbsMag
		{
			get
			{
				return absMag;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int AbsZoom
		{
			get
			{
				return absZoom;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int AbsFocus
		{
			get
			{
				return absFocus;
			}
		}

		/// <summary>
		/// Copies the ten arguments into fields in parameter order with no range checks. For
		/// example, absPan = -45.5f and absZoom = 0 are kept as given and returned by AbsPan and
		/// AbsZoom. The preset flags and the absolute values are stored side by side, and nothing
		/// here makes one group depend on the other.
		/// </summary>
		public MD_PanTiltUpdatePos(uint cameraUID, uint pTPreSetNumber, string pTPreSetPositionName, bool pTPreClearPos, bool pTPreRelativPos, float absPan, float absTilt, float absMag, int absZoom, int absFocus)
			: base(XmlCommandID.MD_PanTiltUpdatePos)
		{
			this.cameraUID = cameraUID;
			this.pTPreSetNumber = pTPreSetNumber;
			this.pTPreSetPositionName = pTPreSetPositionName;
			this.pTPreClearPos = pTPreClearPos;
			this.pTPreRelativPos = pTPreRelativPos;
			this.absPan = absPan;
			this.absTilt = absTilt;
			this.absMag = absMag;
			this.absZoom = absZoom;
			this.absFocus = absFocus;
		}
	}

	/// <summary>
	/// Pairs a signed controller connection id with an unsigned camera UID and nothing else. A
	/// negative connection id therefore passes through unchanged, while the camera UID cannot be
	/// negative.
	/// </summary>
	[Serializable()]
	public class MD_PanTiltRequestAbsPos: XmlCommand
	{
		private int clientIdent;    /* controller connection id */
		private uint cameraUID;         /* camera uid */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}


		/// <summary>
		/// Stores both values as given. Since the payload is so small, the command id chosen in the
		/// base call is what tells this request apart from other commands with similar fields.
		/// </summary>
		public MD_PanTiltRequestAbsPos(int clientIdent, uint cameraUID)
			: base(XmlCommandID.MD_PanTiltRequestAbsPos)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
		}
	}


	/// <summary>
	/// Describes one action on a camera's streaming channel: an int command code, a profile number,
	/// the IP and port to send to, and a transfer rate. The destination IP stays a string and is
	/// never parsed here, so its format is not checked.
	/// </summary>
	[Serializable()]
	public class MD_StreamingCommand: XmlCommand
	{
		private int clientIdent;       /* controller connection id */
		private uint cameraUID;            /* camera uid  */
		private int streamingCommand;  /* command for the streaming channel(I.e. STREAMING_START) */
		private int streamProfileNumber;   /* the desired streaming profile number */
		private string destinationIP;      /* destination IP address */
		private int destinationPort;       /* port number the device server has to stream to */
		private int transferRate;          /* desired transfer rate(may be error, resolution, frame rate dependent) */

		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int StreamingCommand
		{
			get
			{
				return streamingCommand;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int StreamProfileNumber
		{
			get
			{
				return streamProfileNumber;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public string DestinationIP
		{
			get
			{
				return destinationIP;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int DestinationPort
		{
			get
			{
				return destinationPort;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int TransferRate
		{
			get
			{
				return transferRate;
			}
		}

		/// <summary>
		/// Assigns all seven arguments without validation. destinationPort is an int, so values
		/// outside 0..65535, such as -1 or 70000, are stored and returned as they are. A null
		/// destinationIP is likewise kept.
		/// </summary>
		public MD_StreamingCommand(int clientIdent, uint cameraUID, int streamingCommand, int streamProfileNumber, string destinationIP, int destinationPort, int transferRate)
			: base(XmlCommandID.MD_StreamingCommand)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.streamingCommand = streamingCommand;
			this.streamProfileNumber = streamProfileNumber;
			this.destinationIP = destinationIP;
			this.destinationPort = destinationPort;
			this.transferRate = transferRate;
		}
	}

	/// <summary>
	/// Carries what is needed to open an archive handle for a camera and send it to a destination.
	/// It holds the stream target, WAN settings, a recording type, and a position given both as a
	/// picture timestamp and as file and picture indexes.
	/// </summary>
	[Serializable()]
	public class MD_OpenArchive: XmlCommand
	{
		private int clientIdent;        /* controller connection id */
		private uint cameraUID;             /* camera uid  */
		private uint archiveHandle;         /* archive handle to open */
		private string destinationIP;          /* destination IP address */
		private int destinationPort;       /* port number the device server has to stream to */
		private bool wanModeActive;         /* indicates if the wan mode is active */
		private uint wanTransferRate;       /* device server should stay below this rate in vanMode */
		private int recType;                /* recording type to play (i.e. REC_TYPE_TIMELINE) */
		/// <summary>
		/// Held as MessagingDateTime rather than DateTime. The constructor wraps the argument and
		/// FileDateTime unwraps it, so callers only ever pass and receive DateTime.
		/// </summary>
		private MessagingDateTime fileDateTime;           /* date/time of picture */
		private uint recordingFileIndex;    /* identification of the recording file */
		private uint recordingPicIndex;     /* identification number of the recording pic within the file */

	
		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint ArchiveHandle
		{
			get
			{
				return archiveHandle;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public string DestinationIP
		{
			get
			{
				return destinationIP;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int DestinationPort
		{
			get
			{
				return destinationPort;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public bool WanModeActive
		{
			get
			{
				return wanModeActive;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint WanTransferRate
		{
			get
			{
				return wanTransferRate;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecType
		{
			get
			{
				return recType;
			}
		}

		/// <summary>
		/// Reads through the wrapper created in the constructor. A new expression never yields
		/// null, so for any instance built with that constructor this property can be read without
		/// a null check.
		/// </summary>
		[System.Xml.Serialization.SoapIgnore]
		public DateTime FileDateTime
		{
			get
			{
				return fileDateTime.DateTime;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint RecordingFileIndex
		{
			get
			{
				return recordingFileIndex;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint RecordingPicIndex
		{
			get
			{
				return recordingPicIndex;
			}
		}
	
	
		/// <summary>
		/// The eleven arguments map one to one onto fields, and only fileDateTime is transformed by
		/// wrapping it in a new MessagingDateTime. wanTransferRate is stored whether wanModeActive
		/// is true or false, because nothing here ties the two together.
		/// </summary>
		public MD_OpenArchive(int clientIdent, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort, bool wanModeActive, uint wanTransferRate, int recType, DateTime fileDateTime, uint recordingFileIndex, uint recordingPicIndex)
			: base(XmlCommandID.MD_OpenArchive)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.destinationIP = destinationIP;
			this.destinationPort = destinationPort;
			this.wanModeActive = wanModeActive;
			this.wanTransferRate = wanTransferRate;
			this.recType = recType;
			this.fileDateTime = new MessagingDateTime(fileDateTime);
			this.recordingFileIndex = recordingFileIndex;
			this.recordingPicIndex = recordingPicIndex;
		}
	}

	/// <summary>
	/// Uses the same handle, camera, client and stream-target fields as MD_OpenArchive. It drops
	/// the WAN settings, recording type and position, so only those five values identify what is
	/// closed.
	/// </summary>
	[Serializable()]
	public class MD_CloseArchive: XmlCommand
	{
		private int clientIdent;       /* controller connection id */
		private uint cameraUID;            /* camera uid  */
		private uint archiveHandle;        /* archive handle to open */
		private string destinationIP;      /*  destination IP address */
		private int destinationPort;       /* port number the device server has to stream to */

	
		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint ArchiveHandle
		{
			get
			{
				return archiveHandle;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public string DestinationIP
		{
			get
			{
				return destinationIP;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int DestinationPort
		{
			get
			{
				return destinationPort;
			}
		}
	
	
		/// <summary>
		/// Stores the five values unchanged. Nothing in this class checks that the handle was
		/// opened earlier or that the target matches the one used when opening.
		/// </summary>
		public MD_CloseArchive(int clientIdent, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort)
			: base(XmlCommandID.MD_CloseArchive)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.destinationIP = destinationIP;
			this.destinationPort = destinationPort;
		}
	}

	/// <summary>
	/// Drives an already open archive handle. It carries an int command code, a play speed, a loop
	/// flag, and a position given as file index, picture index and picture time.
	/// </summary>
	[Serializable()]
	public class MD_ArchiveCommand: XmlCommand
	{
		private int clientIdent;             /* controller connection id */
		private uint cameraUID;              /* camera uid  */
		private uint archiveHandle;          /* archive handle  */
		private int archiveCommand;          /* command for the recording file (i.e. REPLAY_CMD_PAUSE) */
		private float playSpeed;             /* play factor for the clip to show (i.e. 0.5, 1.0, 2.0) */
		private bool replayLoop;             /* replay in loop mode (device sends automatically the clip to begin when it reached the end) */
		private uint recordingFileIndex;     /* identification of the recording file */
		private uint recordingPicIndex;      /* identification number of the recording pic within the file */
		private MessagingDateTime picDateTime;             /* date/time of the picture */

	
		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint ArchiveHandle
		{
			get
			{
				return archiveHandle;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int ArchiveCommand
		{
			get
			{
				return archiveCommand;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public float PlaySpeed
		{
			get
			{
				return playSpeed;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public bool ReplayLoop
		{
			get
			{
				return replayLoop;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint RecordingFileIndex
		{
			get
			{
				return recordingFileIndex;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint RecordingPicIndex
		{
			get
			{
				return recordingPicIndex;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public DateTime PicDateTime
		{
			get
			{
				return picDateTime.DateTime;
			}
		}
	
	
		/// <summary>
		/// Stores playSpeed as passed, so 0.5f, 1.0f or 2.0f come back unchanged from PlaySpeed.
		/// Zero, a negative value or NaN would come back the same way, since no check is made.
		/// picDateTime is the only argument that is not stored directly; it is wrapped in a new
		/// MessagingDateTime.
		/// </summary>
		public MD_ArchiveCommand(int clientIdent, uint cameraUID, uint archiveHandle, int archiveCommand, float playSpeed, bool replayLoop, uint recordingFileIndex, uint recordingPicIndex, DateTime picDateTime)
			: base(XmlCommandID.MD_ArchiveCommand)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.archiveCommand = archiveCommand;
			this.playSpeed = playSpeed;
			this.replayLoop = replayLoop;
			this.recordingFileIndex = recordingFileIndex;
			this.recordingPicIndex = recordingPicIndex;
			this.picDateTime = new MessagingDateTime(picDateTime);
		}
	}

	/// <summary>
	/// Shares the connection, stream-target and WAN fields of MD_OpenArchive. It selects the
	/// recording pool by an int ram type instead of a recording type and position, and it carries
	/// no timestamp.
	/// </summary>
	[Serializable()]
	public class MD_OpenRamArchive: XmlCommand
	{
		private int clientIdent;        /* controller connection id */
		private uint cameraUID;             /* camera uid  */
		private uint archiveHandle;         /* archive handle to open */
		private string destinationIP;          /*  destination IP address */
		private int destinationPort;       /* port number the device server has to stream to */
		private bool wanModeActive;         /* indicates if the wan mode is active */
		private uint wanTransferRate;       /* device server should stay below this rate in vanMode */
		private int ramType;                /* ram type of recording pool */

	
		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint ArchiveHandle
		{
			get
			{
				return archiveHandle;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public string DestinationIP
		{
			get
			{
				return destinationIP;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int DestinationPort
		{
			get
			{
				return destinationPort;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public bool WanModeActive
		{
			get
			{
				return wanModeActive;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint WanTransferRate
		{
			get
			{
				return wanTransferRate;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RamType
		{
			get
			{
				return ramType;
			}
		}


		/// <summary>
		/// Eight arguments fill eight fields with no conversion. Unlike the other archive-opening
		/// commands it has no DateTime, so nothing is wrapped.
		/// </summary>
		public MD_OpenRamArchive(int clientIdent, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort, bool wanModeActive, uint wanTransferRate, int ramType)
			: base(XmlCommandID.MD_OpenRamArchive)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.destinationIP = destinationIP;
			this.destinationPort = destinationPort;
			this.wanModeActive = wanModeActive;
			this.wanTransferRate = wanTransferRate;
			this.ramType = ramType;
		}
	}

	/// <summary>
	/// Requests a recording export for a camera, tagged with an unsigned export id and an array of
	/// RecordingExportTask entries. The follow-up command MD_RecordingExportCommand refers back to
	/// the export through the same exportIdent value.
	/// </summary>
	[Serializable()]
	public class MD_RecordingExportRequest: XmlCommand
	{
		private int clientIdent;                              /* controller connection id */
		private uint cameraUID;                                   /* camera uid  */
		private uint exportIdent;                                 /* identification of the export sequence (A running number) */
		private RecordingExportTask[] recordingExportTask;  /* Task identification and extra information for the single devices */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint ExportIdent
		{
			get
			{
				return exportIdent;
			}
		}

		/// <summary>
		/// Hands out the same array object the constructor received. Changing an element through
		/// this property changes it for every holder of this command, and a null or empty array
		/// comes back exactly as it was passed.
		/// </summary>
		[System.Xml.Serialization.SoapIgnore]
		public RecordingExportTask[] RecordingExportTask
		{
			get
			{
				return recordingExportTask;
			}
		}


		/// <summary>
		/// The array reference is stored, not copied. Later edits the caller makes to the passed
		/// array, whether element writes or replacements, show through RecordingExportTask.
		/// </summary>
		public MD_RecordingExportRequest(int clientIdent, uint cameraUID, uint exportIdent, RecordingExportTask[] recordingExportTask)
			: base(XmlCommandID.MD_RecordingExportRequest)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.exportIdent = exportIdent;
			this.recordingExportTask = recordingExportTask;
		}
	}

	/// <summary>
	/// Refers to an export only by the exportIdent value and adds an int command code. Nothing here
	/// checks that a matching MD_RecordingExportRequest with that id was ever sent.
	/// </summary>
	[Serializable()]
	public class MD_RecordingExportCommand: XmlCommand
	{
		private int clientIdent;                  /* controller connection id */
		private uint cameraUID;                       /* camera uid  */
		private uint exportIdent;                     /* identification of the export sequence (A running number) */
		private int recordingExportCommand;     /* command for the recording export sequence (i.e. RECORDING_EXPORT_CANCEL) */

	
		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint ExportIdent
		{
			get
			{
				return exportIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecordingExportCommand
		{
			get
			{
				return recordingExportCommand;
			}
		}


		/// <summary>
		/// Stores the four values unchanged. Because there is no array or DateTime here, every
		/// field is a plain value copy.
		/// </summary>
		public MD_RecordingExportCommand(int clientIdent, uint cameraUID, uint exportIdent, int recordingExportCommand)
			: base(XmlCommandID.MD_RecordingExportCommand)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.exportIdent = exportIdent;
			this.recordingExportCommand = recordingExportCommand;
		}
	}

	/// <summary>
	/// Asks to clear the recordings of one recording type for a camera, bounded by a cutoff time.
	/// The cutoff is kept as MessagingDateTime and returned as DateTime through UntilDateTime.
	/// </summary>
	[Serializable()]
	public class MD_RequestClearRecording: XmlCommand
	{
		private int clientIdent;       /* controller connection id */
		private uint cameraUID;            /* camera uid */
		private int recType;                /* recording type to clear(i.e. REC_TYPE_TIMELINE) */
		private MessagingDateTime untilDateTime;           /* delete files with older date time timestamps in the recording pool */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecType
		{
			get
			{
				return recType;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public DateTime UntilDateTime
		{
			get
			{
				return untilDateTime.DateTime;
			}
		}


		/// <summary>
		/// untilDateTime is wrapped once, here. Reading UntilDateTime later goes through that
		/// wrapper's DateTime property rather than through a DateTime stored in this class, so
		/// whatever the wrapper keeps is what callers receive.
		/// </summary>
		public MD_RequestClearRecording(int clientIdent, uint cameraUID, int recType, DateTime untilDateTime)
			: base(XmlCommandID.MD_RequestClearRecording)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.recType = recType;
			this.untilDateTime = new MessagingDateTime(untilDateTime);
		}
	}

	/// <summary>
	/// The widest alert-related command. It pairs an int recording command code with alert details:
	/// two long keys, a text key, the alert time, and the device type, device UID and alert type.
	/// </summary>
	[Serializable()]
	public class MD_RecordingCommand: XmlCommand
	{
		private int clientIdent;            /* controller connection id */
		private uint cameraUID;                   /* camera uid */
		private int recordingCommand;       /* command for the recording channel(i.e. REC_CMD_START) */
		private long alertKey;                    /* alert_key in database */
		private long alertKeySub;                 /* alert_key_sub in database */
		private string alertKeyIdent;             /* alert keys (as character e.g. "alert_setup:. 2147483648_255, rec_bw_action:R_BWACT_ON") */                             
		private MessagingDateTime alertDateTime;               /* Recording start date and time */
		private int alertDeviceType;            /* device type (refer to DT_UNDEFINED ...) */
		private uint alertDeviceUID;                /* device uid (if given by the alert type description) */
		private int alertType;                  /* alert type reason (refer to ALERT_UNDEFINED ...) */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecordingCommand
		{
			get
			{
				return recordingCommand;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public long AlertKey
		{
			get
			{
				return alertKey;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public long AlertKeySub
		{
			get
			{
				return alertKeySub;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public string AlertKeyIdent
		{
			get
			{
				return alertKeyIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public DateTime AlertDateTime
		{
			get
			{
				return alertDateTime.DateTime;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int AlertDeviceType
		{
			get
			{
				return alertDeviceType;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint AlertDeviceUID
		{
			get
			{
				return alertDeviceUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int AlertType
		{
			get
			{
				return alertType;
			}
		}


		/// <summary>
		/// Ten arguments are stored in order. alertKey and alertKeySub are long, so values beyond
		/// the int range, such as 3000000000, are kept exactly. alertKeyIdent is stored as the
		/// given string reference, and alertDateTime is wrapped in a new MessagingDateTime.
		/// </summary>
		public MD_RecordingCommand(int clientIdent, uint cameraUID, int recordingCommand, long alertKey, long alertKeySub, string alertKeyIdent, DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID, int alertType)
			: base(XmlCommandID.MD_RecordingCommand)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.recordingCommand = recordingCommand;
			this.alertKey = alertKey;
			this.alertKeySub = alertKeySub;
			this.alertKeyIdent = alertKeyIdent;
			this.alertDateTime = new MessagingDateTime(alertDateTime);
			this.alertDeviceType = alertDeviceType;
			this.alertDeviceUID = alertDeviceUID;
			this.alertType = alertType;
		}
	}

	/// <summary>
	/// The smallest recording-events request: client, camera and recording type only.
	/// MD_RequestRecordingEvents adds a start date, and MD_RequestRecordingEvents2 adds a file
	/// index on top of that.
	/// </summary>
	[Serializable()]
	public class MD_RequestStartRecordingEvents: XmlCommand
	{
		private int clientIdent;       /* controller connection id  */
		private uint cameraUID;                /* camera uid  */
		private int recType;                /* recording type to play (i.e. REC_TYPE_TIMELINE) */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecType
		{
			get
			{
				return recType;
			}
		}


		/// <summary>
		/// Stores the three values unchanged. This command has no date, so nothing is wrapped.
		/// </summary>
		public MD_RequestStartRecordingEvents(int clientIdent, uint cameraUID, int recType)
			: base(XmlCommandID.MD_RequestStartRecordingEvents)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.recType = recType;
		}
	}

	/// <summary>
	/// Extends the recording-events request with a requestDate bound, held as MessagingDateTime and
	/// read back as DateTime through RequestDate.
	/// </summary>
	[Serializable()]
	public class MD_RequestRecordingEvents: XmlCommand
	{
		private int clientIdent;           /* controller connection id */
		private uint cameraUID;                /* camera uid */
		private MessagingDateTime requestDate;             /* request Files with CreateTime >= requestDate */
		private int recType;                /* recording type to play (i.e. REC_TYPE_TIMELINE) */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public DateTime RequestDate
		{
			get
			{
				return requestDate.DateTime;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecType
		{
			get
			{
				return recType;
			}
		}


		/// <summary>
		/// requestDate comes before recType here, while MD_RequestClearRecording takes recType
		/// first. The two parameters differ in type (DateTime versus int), so passing them in the
		/// wrong order fails to compile rather than mixing them up silently.
		/// </summary>
		public MD_RequestRecordingEvents(int clientIdent, uint cameraUID, DateTime requestDate, int recType)
			: base(XmlCommandID.MD_RequestRecordingEvents)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.requestDate = new MessagingDateTime(requestDate);
			this.recType = recType;
		}
	}

	/// <summary>
	/// Holds the same fields as MD_RequestRecordingEvents plus a recording file index, under its
	/// own command id. It is a separate class that derives from XmlCommand directly, not a
	/// subclass, so code that tests for one type does not match the other.
	/// </summary>
	[Serializable()]
	public class MD_RequestRecordingEvents2: XmlCommand
	{
		private int clientIdent;     /* controller connection id */
		private uint cameraUID;          /* camera uid */
		private MessagingDateTime requestDate;       /* request Files with CreateTime >= requestDate */
		private int recType;          /* recording type to play (i.e. REC_TYPE_TIMELINE) */
		private uint recordingFileIndex;  /* identification of the recording file */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public DateTime RequestDate
		{
			get
			{
				return requestDate.DateTime;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecType
		{
			get
			{
				return recType;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint RecordingFileIndex
		{
			get
			{
				return recordingFileIndex;
			}
		}


		/// <summary>
		/// Stores five values, wrapping only requestDate. recordingFileIndex is a uint stored
		/// directly, and nothing here gives 0 a special meaning.
		/// </summary>
		public MD_RequestRecordingEvents2(int clientIdent, uint cameraUID, DateTime requestDate, int recType, uint recordingFileIndex)
			: base(XmlCommandID.MD_RequestRecordingEvents2)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.requestDate = new MessagingDateTime(requestDate);
			this.recType = recType;
			this.recordingFileIndex = recordingFileIndex;
		}
	}

	/// <summary>
	/// Identifies a single recorded picture by recording type, picture time, file index and picture
	/// index within that file. MD_OpenArchive carries the same position fields.
	/// </summary>
	[Serializable()]
	public class MD_RequestRecordingJpeg: XmlCommand
	{
		private int clientIdent;           /* controller connection id */
		private uint cameraUID;                /* camera uid */
		private int recType;                /* recording type */
		private MessagingDateTime fileDateTime;             /* date/time of picture */
		private uint recordingFileIndex;    /* identification of the recording file */
		private uint recordingPicIndex;     /* identification number of the recording pic within the file */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecType
		{
			get
			{
				return recType;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public DateTime FileDateTime
		{
			get
			{
				return fileDateTime.DateTime;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint RecordingFileIndex
		{
			get
			{
				return recordingFileIndex;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint RecordingPicIndex
		{
			get
			{
				return recordingPicIndex;
			}
		}


		/// <summary>
		/// Only fileDateTime is wrapped. The two uint indexes are stored directly, so any value,
		/// including 0, is kept without interpretation.
		/// </summary>
		public MD_RequestRecordingJpeg(int clientIdent, uint cameraUID, int recType, DateTime fileDateTime, uint recordingFileIndex, uint recordingPicIndex)
			: base(XmlCommandID.MD_RequestRecordingJpeg)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.recType = recType;
			this.fileDateTime = new MessagingDateTime(fileDateTime);
			this.recordingFileIndex = recordingFileIndex;
			this.recordingPicIndex = recordingPicIndex;
		}
	}

	/// <summary>
	/// Carries a camera, an archive handle and a recording type for the last RAM archive. Unlike
	/// MD_OpenRamArchive, it has a recording type rather than a ram type and no stream target or
	/// WAN settings.
	/// </summary>
	[Serializable()]
	public class MD_RequestLastRamArchive: XmlCommand
	{
		private int clientIdent;           /* controller connection id */
		private uint cameraUID;                /* camera uid */
		private uint archiveHandle;            /* archive handle to open */
		/// <summary>
		/// Int recording type selector, stored as passed and returned unchanged by RecType.
		/// </summary>
		private int recType;


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint ArchiveHandle
		{
			get
			{
				return archiveHandle;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecType
		{
			get
			{
				return recType;
			}
		}


		public MD_RequestLastRamArchive(int clientIdent, uint cameraUID, uint archiveHandle, int recType)
			: base(XmlCommandID.MD_RequestLastRamArchive)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.recType = recType;
		}
	}

	/// <summary>
	/// Payload-free request. The command id set in the base call is the entire message, so the
	/// parameterless constructor is all there is to build it.
	/// </summary>
	[Serializable()]
	public class MD_RequestRecordingStatus: XmlCommand
	{
		public MD_RequestRecordingStatus()
			: base(XmlCommandID.MD_RequestRecordingStatus)
		{
		}
	}

	/// <summary>
	/// Opens an archive at a point in time instead of by file and picture index. It has the same
	/// stream-target and WAN fields as MD_OpenArchive, plus archiveDateTime and an int
	/// timeTolerance.
	/// </summary>
	[Serializable()]
	public class MD_OpenTimedArchive: XmlCommand
	{
		private int clientIdent;            /* controller connection id */
		private uint cameraUID;                 /* camera uid  */
		private uint archiveHandle;             /* archive handle to open */
		private string destinationIP;          /*  destination IP address */
		private int destinationPort;       /* port number the device server has to stream to */
		private bool wanModeActive;             /* indicates if the wan mode is active */
		private uint wanTransferRate;           /* device server should stay below this rate in vanMode */
		private int recType;                    /* recording type to play (i.e. REC_TYPE_TIMELINE) */
		private MessagingDateTime archiveDateTime;               /* date/time to open */
		/// <summary>
		/// An int with no unit stated in this class. It is stored and returned without a range
		/// check, so zero or negative values pass through.
		/// </summary>
		private int timeTolerance;


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint ArchiveHandle
		{
			get
			{
				return archiveHandle;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public string DestinationIP
		{
			get
			{
				return destinationIP;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int DestinationPort
		{
			get
			{
				return destinationPort;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public bool WanModeActive
		{
			get
			{
				return wanModeActive;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint WanTransferRate
		{
			get
			{
				return wanTransferRate;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecType
		{
			get
			{
				return recType;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public DateTime ArchiveDateTime
		{
			get
			{
				return archiveDateTime.DateTime;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int TimeTolerance
		{
			get
			{
				return timeTolerance;
			}
		}

	
		/// <summary>
		/// Ten arguments are stored in field order. archiveDateTime is the only one wrapped, in a
		/// new MessagingDateTime; timeTolerance and the WAN values are kept as given.
		/// </summary>
		public MD_OpenTimedArchive(int clientIdent, uint cameraUID, uint archiveHandle, string destinationIP, int destinationPort, bool wanModeActive, uint wanTransferRate, int recType, DateTime archiveDateTime, int timeTolerance)
			: base(XmlCommandID.MD_OpenTimedArchive)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.destinationIP = destinationIP;
			this.destinationPort = destinationPort;
			this.wanModeActive = wanModeActive;
			this.wanTransferRate = wanTransferRate;
			this.recType = recType;
			this.archiveDateTime = new MessagingDateTime(archiveDateTime);
			this.timeTolerance = timeTolerance;
		}
	}

	/// <summary>
	/// Narrower than MD_RequestClearRecording: it targets one recording file by index rather than
	/// everything before a date. recordingClearType then selects which kind of data in that file
	/// the request concerns.
	/// </summary>
	[Serializable()]
	public class MD_RequestClearFile: XmlCommand
	{
		private int clientIdent;        /* controller connection id */
		private uint cameraUID;             /* camera uid */
		private int recType;                /* recording type */
		private uint recordingFileIndex;    /* identification of the recording file (lower 6 byte UID from*/
		/* the *.data file in the recording pool(e.g. 000039f3626a the file name is 000039f3626a_2.data) */
		private int recordingClearType;     /* specify what has to be deleted (video or alert data) */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return cameraUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecType
		{
			get
			{
				return recType;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint RecordingFileIndex
		{
			get
			{
				return recordingFileIndex;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int RecordingClearType
		{
			get
			{
				return recordingClearType;
			}
		}


		/// <summary>
		/// Stores the five values unchanged. No DateTime is involved, so nothing is wrapped, and
		/// recordingFileIndex is kept as the given uint.
		/// </summary>
		public MD_RequestClearFile(int clientIdent, uint cameraUID, int recType, uint recordingFileIndex, int recordingClearType)
			: base(XmlCommandID.MD_RequestClearFile)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.recType = recType;
			this.recordingFileIndex = recordingFileIndex;
			this.recordingClearType = recordingClearType;
		}
	}

	/// <summary>
	/// Carries only the disconnect flag, with no client, camera or device server id, so the command
	/// id and this flag make up the whole payload.
	/// </summary>
	[Serializable()]
	public class MD_NewConfiguration: XmlCommand
	{
		private bool disconnect;     /* disconnect or disable channel(export is running) */


		[System.Xml.Serialization.SoapIgnore]
		public bool Disconnect
		{
			get
			{
				return disconnect;
			}
		}


		public MD_NewConfiguration(bool disconnect)
			: base(XmlCommandID.MD_NewConfiguration)
		{
			this.disconnect = disconnect;
		}
	}

	/// <summary>
	/// Addresses a device server by UID instead of a camera and adds an int control instance. It
	/// has the same three fields as MD_RequestCheckDiscSize and differs only in the command id
	/// passed to the base.
	/// </summary>
	[Serializable()]
	public class MD_RequestDiagnosticDeviceServer: XmlCommand
	{
		private int clientIdent;          /* controller connection id */
		private uint deviceServerUID;         /* deviceServer uid */
		private int controllInstance;     /* characteristics dependent controll instance */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint DeviceServerUID
		{
			get
			{
				return deviceServerUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int ControllInstance
		{
			get
			{
				return controllInstance;
			}
		}


		public MD_RequestDiagnosticDeviceServer(int clientIdent, uint deviceServerUID, int controllInstance)
			: base(XmlCommandID.MD_RequestDiagnosticDeviceServer)
		{
			this.clientIdent = clientIdent;
			this.deviceServerUID = deviceServerUID;
			this.controllInstance = controllInstance;
		}
	}

	/// <summary>
	/// Reports that a client connection went away, giving its connection id and IP as text. The IP
	/// string is neither parsed nor checked, and a null value is stored as given.
	/// </summary>
	[Serializable()]
	public class MD_ClientDisconnected: XmlCommand
	{
		private int clientIdent;            /* controller connection id */
		private string clientIP; /* IP address of the disconnected client */

		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public string ClientIP
		{
			get
			{
				return clientIP;
			}
		}

		public MD_ClientDisconnected(int clientIdent, string clientIP)
			: base(XmlCommandID.MD_ClientDisconnected)
		{
			this.clientIdent = clientIdent;
			this.clientIP = clientIP;
		}

	}

	/// <summary>
	/// Holds only the requesting connection id. Unlike the diagnostic and disc-size commands, it
	/// names no device server UID.
	/// </summary>
	[Serializable()]
	public class MD_ResetDeviceServer: XmlCommand
	{
		private int clientIdent;            /* controller connection id  */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}


		public MD_ResetDeviceServer(int clientIdent)
			: base(XmlCommandID.MD_ResetDeviceServer)
		{
			this.clientIdent = clientIdent;
		}
	}

	/// <summary>
	/// No payload: the command id is the whole message. It pairs by name with MD_ReplyWatchDog, and
	/// the two differ only in the id they pass to the base constructor.
	/// </summary>
	[Serializable()]
	public class MD_WatchDog: XmlCommand
	{
		public MD_WatchDog()
			: base(XmlCommandID.MD_WatchDog)
		{
		}
	}

	/// <summary>
	/// Reply counterpart with no fields. Neither watchdog class carries an id, so nothing in these
	/// classes links a particular reply to a particular watchdog message.
	/// </summary>
	[Serializable()]
	public class MD_ReplyWatchDog: XmlCommand
	{
		public MD_ReplyWatchDog()
			: base(XmlCommandID.MD_ReplyWatchDog)
		{
		}
	}

	/// <summary>
	/// Same shape as MD_RequestDiagnosticDeviceServer: connection id, device server UID and control
	/// instance. Only the command id passed to the base tells the two apart.
	/// </summary>
	[Serializable()]
	public class MD_RequestCheckDiscSize: XmlCommand
	{
		private int clientIdent;          /* controller connection id */
		private uint deviceServerUID;         /* deviceServer uid */
		private int controllInstance;     /* characteristics dependent controll instance   */


		[System.Xml.Serialization.SoapIgnore]
		public int ClientIdent
		{
			get
			{
				return clientIdent;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public uint DeviceServerUID
		{
			get
			{
				return deviceServerUID;
			}
		}

		[System.Xml.Serialization.SoapIgnore]
		public int ControllInstance
		{
			get
			{
				return controllInstance;
			}
		}


		/// <summary>
		/// Stores the three values unchanged, with no check that deviceServerUID or
		/// controllInstance refer to anything that exists.
		/// </summary>
		public MD_RequestCheckDiscSize(int clientIdent, uint deviceServerUID, int controllInstance)
			: base(XmlCommandID.MD_RequestCheckDiscSize)
		{
			this.clientIdent = clientIdent;
			this.deviceServerUID = deviceServerUID;
			this.controllInstance = controllInstance;
		}
	}
}
