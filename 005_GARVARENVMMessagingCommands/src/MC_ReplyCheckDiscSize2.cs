/*
 * Replies under the MC_ReplyCheckDiscSize2 command ID with the same identifiers and drive letter
 * as MC_ReplyCheckDiscSize. Instead of three fixed size fields, it carries a list of
 * DSRecordingParameter entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyCheckDiscSize2 : XmlCommand
    {


		private uint managementUID;

		private uint deviceServerUID;

		private int  controllInstance;

        /// <summary>
        /// The list is kept by reference, and the getter returns that same instance. Changes made
        /// by the sender or any reader after construction therefore show in the message.
        /// </summary>
        private List < DSRecordingParameter> recordingParameterList;	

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
        public List <DSRecordingParameter> RecordingParameterList
		{
			get	{	return this.recordingParameterList;	}
		}

        [SoapIgnore]	
			public string DriveLetter
			{
				get	{	return this.driveLetter;	}
			}

		public MC_ReplyCheckDiscSize2(uint managementUID,
										uint deviceServerUID,
										int controllInstance,
										List<DSRecordingParameter> recordingParameterList,
										string driveLetter) 
            : base(XmlCommandID.MC_ReplyCheckDiscSize2)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
			this.controllInstance = controllInstance;
			// No copy or null check is made; passing null leaves RecordingParameterList null for
			// every reader.
			this.recordingParameterList = recordingParameterList;
			this.driveLetter = driveLetter;
		}
	}

}
