/*
 * Asks that one camera's pan/tilt head move to an absolute pan, tilt and magnification under
 * XmlCommandID.DM_PanTiltGoAbsPosition; the four values are set only by the constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_PanTiltGoAbsPosition : XmlCommand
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

		/// <summary>
		/// The floats are stored exactly as passed; no range or NaN check happens in this class.
		/// </summary>
		public DM_PanTiltGoAbsPosition(uint cameraUID, float absPan, float absTilt, float absMag)
			: base(XmlCommandID.DM_PanTiltGoAbsPosition)
		{
			this.cameraUID = cameraUID;
			this.absPan = absPan;
			this.absTilt = absTilt;
			this.absMag = absMag;
		}
	}
}
