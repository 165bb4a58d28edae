/*
 * Replies to a pan/tilt control request for one camera, echoing the command, its extra data,
 * request type and ID, the three speeds, the absolute pan, tilt and magnification, an absolute
 * zoom value and two free strings. Everything is fixed by the constructor except AddString1 and
 * AddString2, which alone also have public setters and can be changed after construction.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_PanTiltControlReply : XmlCommand
	{
		private uint cameraUID;
		private int	 panTiltCommand;
		private int addData;
		private int requestType;
		private int requestID;
		private int speedX;
		private int speedY;
		private int speedZoom;
		/// <summary>
		/// The absolute pan, tilt and magnification values are floats, while absZoom is an int
		/// carried separately from absMag.
		/// </summary>
		private float absPan;
		private float absTilt;
		private float absMag;
		private int absZoom;
		private string addString1;
		private string addString2;
		
		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public int PanTiltCommand
		{
			get { return panTiltCommand; }
		}

		[SoapIgnore]
		public int AddData
		{
			get { return addData; }
		}

		[SoapIgnore]
		public int RequestType
		{
			get { return requestType; }
		}

		[SoapIgnore]
		public int RequestID
		{
			get { return requestID; }
		}

		[SoapIgnore]
		public int SpeedX
		{
			get { return speedX; }
		}

		[SoapIgnore]
		public int SpeedY
		{
			get { return speedY; }
		}

		[SoapIgnore]
		public int SpeedZoom
		{
			get { return speedZoom; }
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

		/// <summary>
		/// Unlike the other properties this one is writable; a set replaces whatever the
		/// constructor stored, and the constructor itself accepts null here without any check.
		/// </summary>
		[SoapIgnore]
		public string AddString1
		{
			get { return addString1; }
			set { addString1 = value; }
		}

		[SoapIgnore]
		public string AddString2
		{
			get { return addString2; }
			set { addString2 = value; }
		}

		public DM_PanTiltControlReply(uint cameraUID, int panTiltCommand, int addData, int requestType, int requestID, int speedX, int speedY, int speedZoom, float absPan, float absTilt, float absMag, int absZoom, string addString1, string addString2)
			: base(XmlCommandID.DM_PanTiltControlReply)
		{
			this.cameraUID = cameraUID;
			this.panTiltCommand = panTiltCommand;
			this.addData = addData;
			this.requestType = requestType;
			this.requestID = requestID;
			this.speedX = speedX;
			this.speedY = speedY;
			this.speedZoom = speedZoom;
			this.absPan = absPan;
			this.absTilt = absTilt;
			this.absMag = absMag;
			this.absZoom = absZoom;
			this.addString1 = addString1;
			this.addString2 = addString2;
		}
	}
}
