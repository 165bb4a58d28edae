/*
 * Notifies that a recording file of one camera and recording type was cleared, giving the file
 * index and an integer clear-type code, all fixed at construction.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_RecordClearedFile : XmlCommand
	{
		private uint cameraUID;
		private int recType;
		private uint recordingFileIndex;
		/// <summary>
		/// The clear type stays a raw int code; no enum conversion happens in this class.
		/// </summary>
		private int recordingClearType;
		
		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}
		[SoapIgnore]
		public int RecType
		{
			get { return recType; }
		}
		
		[SoapIgnore]
		public uint RecordingFileIndex
		{
			get { return recordingFileIndex; }
		}
		
		[SoapIgnore]
		public int RecordingClearType
		{
			get { return recordingClearType; }
		}
		
		public DM_RecordClearedFile(uint cameraUID, int recType, uint recordingFileIndex, int recordingClearType)
			: base(XmlCommandID.DM_RecordClearedFile)
		{
			this.cameraUID = cameraUID;
			this.recType = recType;
			this.recordingFileIndex = recordingFileIndex;
			this.recordingClearType = recordingClearType;
		}
	}
}
