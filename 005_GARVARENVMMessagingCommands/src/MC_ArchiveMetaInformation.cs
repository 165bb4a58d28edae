/*
 * Packs one set of camera and archive state values into an XmlCommand tagged
 * MC_ArchiveMetaInformation. The constructor takes all nine values in one call and read-only
 * properties return them, so the message cannot be altered afterwards. Only the time stamp is
 * converted, into a MessagingDateTime, and it is converted back on each read.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_ArchiveMetaInformation : XmlCommand
	{
		[System.Xml.Serialization.SoapIgnore]
		public uint ManagementUID
		{
			get { return this.managementUID; }
		}

		private uint managementUID;

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get { return this.cameraUID; }
		}

		private uint cameraUID;

		[System.Xml.Serialization.SoapIgnore]
		public int ArchiveHandle
		{
			get { return this.archiveHandle; }
		}

		private int archiveHandle;

		[System.Xml.Serialization.SoapIgnore]
		public int ProgramAction
		{
			get { return this.programAction; }
		}

		private int programAction;

		/// <summary>
		/// Day and Activity are plain flags. The ints around them (program action, detection mode,
		/// camera state) are kept as raw numbers with no range check here.
		/// </summary>
		[System.Xml.Serialization.SoapIgnore]
		public bool Day
		{
			get { return this.day; }
		}

		private bool day;

		[System.Xml.Serialization.SoapIgnore]
		public int DetectionMode
		{
			get { return this.detectionMode; }
		}

		private int detectionMode;

		[System.Xml.Serialization.SoapIgnore]
		public int CameraState
		{
			get { return this.cameraState; }
		}

		private int cameraState;

		[System.Xml.Serialization.SoapIgnore]
		public bool Activity
		{
			get { return this.activity; }
		}

		private bool activity;

		[System.Xml.Serialization.SoapIgnore]
		public DateTime TimeStamp
		{
			get { return this.timeStamp.DateTime; }
		}

		private MessagingDateTime timeStamp;

		/// <summary>
		/// programAction, detectionMode and cameraState are all int and sit near each other, so a
		/// swapped argument among them still compiles.
		/// </summary>
		public MC_ArchiveMetaInformation
			(
			uint managementUID,
			uint cameraUID,
			int archiveHandle,
			int programAction,
			bool day,
			int detectionMode,
			int cameraState,
			bool activity,
			DateTime timeStamp
			)
			: base(XmlCommandID.MC_ArchiveMetaInformation)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.archiveHandle = archiveHandle;
			this.programAction = programAction;
			this.day = day;
			this.detectionMode = detectionMode;
			this.cameraState = cameraState;
			this.activity = activity;
			// The time stamp is the only wrapped value; the other eight are stored unchanged.
			this.timeStamp = new MessagingDateTime(timeStamp);
		}
	}
}
