/*
 * Pairs a camera UID with an integer service number, both set once in the constructor and returned
 * unchanged by their getters; tagged XmlCommandID.MD_ServiceNumber.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_ServiceNumber: XmlCommand
	{
		uint cameraUID;
		int serviceNumber;

		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}
		[SoapIgnore]
		public int ServiceNumber
		{
			get { return serviceNumber; }
		}

		public MD_ServiceNumber(uint cameraUID, int serviceNumber)
			:base(XmlCommandID.MD_ServiceNumber)
		{
			this.cameraUID = cameraUID;
			this.serviceNumber = serviceNumber;
		}

	}
}
