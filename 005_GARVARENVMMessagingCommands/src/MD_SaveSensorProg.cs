/*
 * Pairs a camera UID with a sensor program string. The string is stored as a byte array through
 * Compression.StringToArray and rebuilt with Compression.ArrayToString on every SensorProg read.
 * Tagged XmlCommandID.MD_SaveSensorProg.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_SaveSensorProg : XmlCommand
	{
		uint cameraUID;
		byte[] sensorProg;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public string SensorProg 
		{
			get {	return Compression.ArrayToString(sensorProg);}
		}

		public MD_SaveSensorProg(uint cameraUID, string sensorProg)
			:base(XmlCommandID.MD_SaveSensorProg)
		{
			this.cameraUID = cameraUID;
			this.sensorProg = Compression.StringToArray(sensorProg);
		}

	}
}
