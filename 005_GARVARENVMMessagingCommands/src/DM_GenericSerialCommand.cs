/*
 * Packs a serial-device message into a DM_GenericSerialCommand: a device UID, four integer slots,
 * one string and a timestamp. Nothing can change it after construction.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_GenericSerialCommand : XmlCommand
	{
		private uint serialDeviceUID;
		private int addData1;
		private int addData2;
		private int addData3;
		private int addData4;
		private string addString;
		/// <summary>
		/// Kept as a MessagingDateTime rather than a DateTime; the GenericDateTime getter converts
		/// it back through its DateTime property on every read.
		/// </summary>
		private MessagingDateTime genericDateTime;

		/// <summary>
		/// SoapIgnore keeps SOAP-encoded XML serialization away from these getters, while
		/// Serializable runtime serialization carries the private fields instead.
		/// </summary>
		[SoapIgnore]
		public uint SerialDeviceUID { get { return serialDeviceUID; } }
		[SoapIgnore]
		public int AddData1 { get { return addData1; } }
		[SoapIgnore]
		public int AddData2 { get { return addData2; } }
		[SoapIgnore]
		public int AddData3 { get { return addData3; } }
		[SoapIgnore]
		public int AddData4 { get { return addData4; } }
		[SoapIgnore]
		public string AddString { get { return addString; } }
		[SoapIgnore]
		public DateTime GenericDateTime { get { return genericDateTime.DateTime; } }

		public DM_GenericSerialCommand(uint serialDeviceUID, 
			int addData1, 
			int addData2, 
			int addData3, 
			int addData4, 
			string addString, 
			DateTime genericDateTime)
			: base(XmlCommandID.DM_GenericSerialCommand)
		{
			this.serialDeviceUID = serialDeviceUID;
			this.addData1 = addData1;
			this.addData2 = addData2;
			this.addData3 = addData3;
			this.addData4 = addData4;
			this.addString = addString;
			this.genericDateTime = new MessagingDateTime(genericDateTime);
		}
	}
}
