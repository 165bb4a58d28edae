/*
 * Reports a camera's absolute pan, tilt and mag as floats together with its UID, all fixed at
 * construction and returned unchanged. Tagged XmlCommandID.MD_PanTiltReplyAbsPos. These three
 * fields have the same names and types as in MD_PanTiltControl and MD_RequestCalDomData.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_PanTiltReplyAbsPos : XmlCommand
	{
		uint cameraUID;
		float absPan;
		float absTilt;
		float absMag;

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
		

		public MD_PanTiltReplyAbsPos(uint cameraUID, float absPan, float absTilt, float absMag)
			:base(XmlCommandID.MD_PanTiltReplyAbsPos)
		{
			this.cameraUID = cameraUID;
			this.absPan = absPan;
			this.absTilt = absTilt;
			this.absMag = absMag;
		}
	}
}
