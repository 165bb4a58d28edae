/*
 * Returns disc size figures for a device server under the MC_ReplyCheckDiscSize command ID: UIDs,
 * a control instance number, three UInt64 sizes and a drive letter string. The constructor stores
 * each value, and getter-only properties read it back.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyCheckDiscSize : XmlCommand
    {
		private uint managementUID;

		private uint deviceServerUID;

		private int  controllInstance;

		/// <summary>
		/// The three UInt64 sizes are independent fields. Nothing here requires DiscSize to equal
		/// UsedSizeRecords plus FreeSizeOnDisc, and no unit is enforced.
		/// </summary>
		private UInt64 discSize;

		private UInt64 usedSizeRecords;

		private UInt64 freeSizeOnDisc;	

		/// <summary>
		/// The drive letter is held as a string rather than a char, so null, empty or
		/// multi-character values are stored unchanged.
		/// </summary>
		private string driveLetter;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public uint DeviceServerUID
		{
			get	{	return this.deviceServerUID;	}
		}

        [SoapIgnore]	
		public int ControllInstance
		{
			get	{	return this.controllInstance;	}
		}

        [SoapIgnore]	
        public UInt64 DiscSize
        {
            get { return this.discSize; }
        }

        [SoapIgnore]	
        public UInt64 UsedSizeRecords
        {
            get { return this.usedSizeRecords; }
        }

        [SoapIgnore]	
        public UInt64 FreeSizeOnDisc
        {
            get { return this.freeSizeOnDisc; }
        }

        [SoapIgnore]	
		public string DriveLetter
		{
			get	{	return this.driveLetter;	}
		}




		public MC_ReplyCheckDiscSize(uint managementUID,
									 uint deviceServerUID,
									 int controllInstance,
									 UInt64 discSize,
									 UInt64 usedSizeRecords,
									 UInt64 freeSizeOnDisc,
									 string driveLetter) 
			: base(XmlCommandID.MC_ReplyCheckDiscSize)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
			this.controllInstance = controllInstance;
			this.discSize = discSize;
			this.usedSizeRecords = usedSizeRecords;
			this.freeSizeOnDisc = freeSizeOnDisc;
			this.driveLetter = driveLetter;
		}
	}

}
