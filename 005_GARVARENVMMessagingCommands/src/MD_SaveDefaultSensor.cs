/*
 * Carries two strings, a default sensor text and a default programming text, held internally as
 * byte arrays. The constructor converts each string with Compression.StringToArray. Each getter
 * converts back with Compression.ArrayToString, so that conversion runs again on every read.
 * Tagged XmlCommandID.MD_SaveDefaultSensor.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_SaveDefaultSensor : XmlCommand
	{
		byte[] defaultSensor;
		byte[] defaulProgramming;

		[SoapIgnore]
		public string DefaultSensor 
		{
			get {	return Compression.ArrayToString(defaultSensor);}
		}

		[SoapIgnore]
		public string DefaulProgramming 
		{
			get {	return Compression.ArrayToString(defaulProgramming);}
		}

		public MD_SaveDefaultSensor( string defaultSensor, string defaulProgramming)
			:base(XmlCommandID.MD_SaveDefaultSensor)
		{
			this.defaultSensor = Compression.StringToArray(defaultSensor);
			this.defaulProgramming = Compression.StringToArray(defaulProgramming);
		}

	}
}
