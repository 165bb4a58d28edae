/*
 * Carries a camera UID, an integer client identifier and absolute pan, tilt and mag floats. All
 * are copied in by the constructor and returned unchanged. Tagged
 * XmlCommandID.MD_RequestCalDomData.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_RequestCalDomData : XmlCommand
	{
		uint cameraUID;
		int clientIdent;
		float absPan;
		float absTilt;
		float absMag;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public int ClientIdent 
		{
			get { return clientIdent; }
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
		/// absPan, absTilt and absMag are adjacent floats, so the compiler does not check their
		/// order; each lands in the field of the same name.
		/// </summary>
		public MD_RequestCalDomData(uint cameraUID, int clientIdent, float absPan,	float absTilt, float absMag)
			:base(XmlCommandID.MD_RequestCalDomData)
		{
			this.cameraUID = cameraUID;
			this.clientIdent = clientIdent;
			this.absPan = absPan;
			this.absTilt = absTilt;
			this.absMag = absMag;
		}

	}
}
