/*
 * Carries the management and camera UIDs, a recording type, a cutoff date and time, and an error
 * code under the MC_ReplyClearRecording command ID; the constructor fixes all of them.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.Messaging.Commands;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyClearRecording : XmlCommand
	{
		private uint managementUID;

		private uint cameraUID;

		private int  recType;

		/// <summary>
		/// The cutoff is stored as a MessagingDateTime rather than a DateTime, and the
		/// UntilDateTime property unwraps it through its DateTime property on every read.
		/// </summary>
		private MessagingDateTime untilDateTime;

		private int  recordingClearError;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public uint CameraUID
		{
			get	{	return this.cameraUID;	}
		}

        [SoapIgnore]	
		public int RecType
        {
            get { return this.recType; }
        }

        [SoapIgnore]	
        public DateTime UntilDateTime
		{
			get	{	return untilDateTime.DateTime;	}
		}

        [SoapIgnore]	
		public int RecordingClearError
		{
			get	{	return this.recordingClearError;	}
		}	


		public MC_ReplyClearRecording(uint managementUID, uint cameraUID, int recType, DateTime untilDateTime, int recordingClearError) 
			: base(XmlCommandID.MC_ReplyClearRecording)
		{
			this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.recType = recType;
            // The DateTime is wrapped here, once, so the field is set for every constructed
            // instance.
            this.untilDateTime = new MessagingDateTime(untilDateTime);
            this.recordingClearError = recordingClearError;
			
			
		}
	}

}
