/*
 * Carries the same camera UID and absolute pan, tilt and magnification fields as
 * DM_PanTiltGoAbsPosition but under its own command ID, DM_PanTiltGoesToAbsPosition, so the two
 * messages differ only in that ID.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_PanTiltGoesToAbsPosition : XmlCommand
	{
		private uint cameraUID;
		private float absPan;
		private float absTilt;
		private float absMag;

		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public float AbsPan
		{
			get { return absPan; }
		}

		[SoapIgnore]
		public float AbsTilt
		{
			get { return absTilt; }
		}

		[SoapIgnore]
		public float AbsMag
		{
			get { return absMag; }
		}

		public DM_PanTiltGoesToAbsPosition(uint cameraUID, float absPan, float absTilt, float absMag)
			: base(XmlCommandID.DM_PanTiltGoesToAbsPosition)
		{
			this.cameraUID = cameraUID;
			this.absPan = absPan;
			this.absTilt = absTilt;
			this.absMag = absMag;
		}
	}
}
