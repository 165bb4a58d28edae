/*
 * Bundles one pan/tilt request for a camera: a command code, the request type and ID, X, Y and
 * zoom speeds, absolute pan, tilt, mag and zoom values, six general integers (addData and addData1
 * to addData5) and two strings. The constructor copies all nineteen arguments into fields in
 * parameter order, and the getters return them unchanged. AddString1 and AddString2 also have
 * setters, so those two can be replaced after construction while every other field stays as
 * constructed. The base is tagged XmlCommandID.MD_PanTiltControl.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_PanTiltControl : XmlCommand
	{
		uint cameraUID;
		int panTiltCommand;
		int addData;
		int requestType;
		int requestID;
		int speedX;
		int speedY;
		int speedZoom;
		float absPan;
		float absTilt;
		/// <summary>
		/// absPan, absTilt and absMag are float, but absZoom is int, so the zoom value never
		/// carries a fractional part in this message.
		/// </summary>
		float absMag;
		int absZoom;
		int addData1;
		int addData2;
		int addData3;
		int addData4;
		int addData5;
		string addString1;
		string addString2;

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
		
		[SoapIgnore]
		public int AddData1 
		{
			get { return addData1; }
		}
		
		[SoapIgnore]
		public int AddData2 
		{
			get { return addData2; }
		}
		
		[SoapIgnore]
		public int AddData3 
		{
			get { return addData3; }
		}
		
		[SoapIgnore]
		public int AddData4 
		{
			get { return addData4; }
		}
		
		[SoapIgnore]
		public int AddData5 
		{
			get { return addData5; }
		}
		
		[SoapIgnore]
		public string AddString1 
		{
			get { return addString1; }
			// Assigning here overwrites the value the constructor stored; later reads of
			// AddString1 return the new string.
			set { addString1 = value; }
		}
		
		[SoapIgnore]
		public string AddString2 
		{
			get { return addString2; }
			set { addString2 = value; }
		}

		/// <summary>
		/// Many neighbouring parameters share the type int or float, so a call with arguments in
		/// the wrong order still compiles; check the order against the assignments below.
		/// </summary>
		public MD_PanTiltControl(uint cameraUID, int panTiltCommand,	int addData, int requestType, int requestID,
			int speedX, int speedY,	int speedZoom, float absPan, float absTilt,	float absMag,	int absZoom,
			int addData1, int addData2,	int addData3, int addData4,	int addData5,
			string addString1, string addString2)
			:base(XmlCommandID.MD_PanTiltControl)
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
			this.addData1 = addData1;
			this.addData2 = addData2;
			this.addData3 = addData3;
			this.addData4 = addData4;
			this.addData5 = addData5;
			this.addString1 = addString1;
			this.addString2 = addString2;
		}	

	}
}
