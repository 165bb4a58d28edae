/*
 * Packages a clear request as an XmlCommand tagged CM_RequestClearRecording. It names a camera and
 * a recording type under a management UID. A cut-off time is held as a MessagingDateTime built
 * from the constructor's DateTime.
 */
using System;
using System.Xml.Serialization;

using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RequestClearRecording.
	/// </summary>
	[Serializable()]
	public class CM_RequestClearRecording : XmlCommand
	{
		private uint managementUID = 0;
		private uint cameraUID = 0;
        private int recType = 0;
		private MessagingDateTime untilDateTime = null;

		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{
				return this.managementUID;
			}
		}

		[SoapIgnore]
		public uint CameraUID
		{
			get
			{
				return this.cameraUID;
			}
		}

		[SoapIgnore]
        public int RecType
        {
            get
            {
                return this.recType;
            }
        }

		[SoapIgnore]
		public DateTime UntilDateTime
		{
			get
			{
				// Unwraps the stored MessagingDateTime on each read. The constructor always sets
				// the wrapper, so instances built through the constructor never reach this getter
				// with the null default.
				return this.untilDateTime.DateTime;
			}
		}

        public CM_RequestClearRecording(uint managementUID, uint cameraUID, int recType, DateTime untilDateTime)
            : 
			base(XmlCommandID.CM_RequestClearRecording)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
            this.recType = recType;
			this.untilDateTime = new MessagingDateTime(untilDateTime);
		}
	}
}
