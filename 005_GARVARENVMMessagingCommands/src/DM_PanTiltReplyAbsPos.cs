/*
 * Answers an absolute-position query for a camera with its current pan, tilt and magnification as
 * floats plus zoom and focus as ints. The client identifier travels with these values, and all
 * seven are read-only after construction.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_PanTiltReplyAbsPos : XmlCommand
	{
		private int clientIdent;
		private uint cameraUID;
		private float absPan;
		private float absTilt;
		private float absMag;
		/// <summary>
		/// Zoom and focus are ints, kept apart from the float absMag rather than derived from it.
		/// </summary>
		private int absZoom;
		private int absFocus;

		[SoapIgnore]
		public int ClientIdent
		{
			get { return clientIdent; }
		}
		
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

		[SoapIgnore]
		public int AbsZoom
		{
			get { return absZoom; }
		}

		[SoapIgnore]
		public int AbsFocus
		{
			get { return absFocus; }
		}

		public DM_PanTiltReplyAbsPos(int clientIdent, uint cameraUID, float absPan, float absTilt, float absMag, int absZoom, int absFocus)
			: base(XmlCommandID.DM_PanTiltReplyAbsPos)
		{
			this.clientIdent = clientIdent;
			this.cameraUID = cameraUID;
			this.absPan = absPan;
			this.absTilt = absTilt;
			this.absMag = absMag;
			this.absZoom = absZoom;
			this.absFocus = absFocus;
		}
	}
}
