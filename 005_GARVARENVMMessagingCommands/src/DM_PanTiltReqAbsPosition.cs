/*
 * Requests the current absolute position of one camera's pan/tilt head; the camera UID is its only
 * payload.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_PanTiltReqAbsPosition : XmlCommand
	{
		private uint cameraUID;

		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}
		
		public DM_PanTiltReqAbsPosition(uint cameraUID)
			: base(XmlCommandID.DM_PanTiltReqAbsPosition)
		{
			this.cameraUID = cameraUID;
		}
	}
}
