/*
 * Reports whether the live stream of one camera UID is being viewed, as a read-only
 * DM_LiveStreamViewed command set in the constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_LiveStreamViewed : XmlCommand
	{
		private uint cameraUID;
		private bool streamViewed;

		[SoapIgnore]
		public uint CameraUID { get { return cameraUID; } }
		[SoapIgnore]
		public bool StreamViewed { get { return streamViewed; } }

		public DM_LiveStreamViewed(uint cameraUID, bool streamViewed)
			: base(XmlCommandID.DM_LiveStreamViewed)
		{
			this.cameraUID = cameraUID;
			this.streamViewed = streamViewed;
		}

	}
}
