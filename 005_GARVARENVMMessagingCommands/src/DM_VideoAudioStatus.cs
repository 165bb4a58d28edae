/*
 * Reports, for one camera and stream profile number, whether video has failed and whether audio
 * has failed, as two independent flags set in the constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_VideoAudioStatus : XmlCommand
	{
		private uint cameraUID;
		private int streamProfileNumber;
		/// <summary>
		/// The two flags are separate, so video and audio failure can be reported in any
		/// combination, including both or neither.
		/// </summary>
		private bool videoFailed;
		private bool audioFailed;

		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public int StreamProfileNumber
		{
			get { return streamProfileNumber; }
		}
		
		[SoapIgnore]
		public bool VideoFailed
		{
			get { return videoFailed; }
		}
		
		[SoapIgnore]
		public bool AudioFailed
		{
			get { return audioFailed; }
		}
		
		public DM_VideoAudioStatus(uint cameraUID, int streamProfileNumber, bool videoFailed, bool audioFailed)
			: base(XmlCommandID.DM_VideoAudioStatus)
		{
			this.cameraUID = cameraUID;
			this.streamProfileNumber = streamProfileNumber;
			this.videoFailed = videoFailed;
			this.audioFailed = audioFailed;
		}
	}
}
