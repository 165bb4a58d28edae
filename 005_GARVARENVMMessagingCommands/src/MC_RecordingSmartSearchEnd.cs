/*
 * Holds a management UID, a camera UID and a smart search identifier in a command tagged
 * MC_RecordingSmartSearchEnd. The constructor sets them once, and they are exposed read-only.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_RecordingSmartSearchEnd: XmlCommand
	{
		private uint managementUID;
		private uint cameraUID;
		/// <summary>
		/// The same three identifiers also lead MC_RecordingSmartSearchError and
		/// MC_RecordingSmartSearchStatus.
		/// </summary>
		private uint smartSearchIdent;
		
		#region Properties
		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{ return this.managementUID; }
		}

		[SoapIgnore]
		public uint CameraUID
		{
			get
			{ return this.cameraUID; }
		}

		[SoapIgnore]
		public uint SmartSearchIdent
		{
			get
			{ return this.smartSearchIdent; }
		}
		#endregion

		
		#region Constructor

		public MC_RecordingSmartSearchEnd(uint managementUID, uint cameraUID, uint smartSearchIdent):
			base(XmlCommandID.MC_RecordingSmartSearchEnd)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.smartSearchIdent = smartSearchIdent;
		}

		#endregion
	}
}
