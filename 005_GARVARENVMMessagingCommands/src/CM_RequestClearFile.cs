/*
 * Packages a file-clear request as an XmlCommand tagged CM_RequestClearFile. It identifies one
 * recording file by management, device server and camera UIDs, a recording type and a file index.
 * An int clear-type code accompanies them.
 */
using System;
using System.Xml.Serialization;

using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RequestClearFile.
	/// </summary>
	[Serializable()]
	public class CM_RequestClearFile : XmlCommand
	{
		private uint managementUID = 0;
		private uint deviceServerUID = 0;
		private uint cameraUID = 0;
        /// <summary>
        /// This is a plain int, and nothing here restricts it to a set of values.
        /// </summary>
        private int recType = 0;
		/// <summary>
		/// The field is a uint, so a negative index cannot be expressed, and zero is also the
		/// default.
		/// </summary>
		private uint recordingFileIndex = 0;
		/// <summary>
		/// This is an int code, and its range is not checked.
		/// </summary>
		private int recordingClearType = 0;

		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{
				return this.managementUID;
			}
		}

		[SoapIgnore]
		public uint DeviceServerUID
		{
			get
			{
				return this.deviceServerUID;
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
		public uint RecordingFileIndex
		{
			get
			{
				return this.recordingFileIndex;
			}
		}

		[SoapIgnore]
		public int RecordingClearType
		{
			get
			{
				return this.recordingClearType;
			}
		}

        public CM_RequestClearFile(uint managementUID, uint deviceServerUID, uint cameraUID, int recType, uint recordingFileIndex, int recordingClearType)
            : 
			base(XmlCommandID.CM_RequestClearFile)
		{
			this.managementUID = managementUID;
			this.deviceServerUID = deviceServerUID;
			this.cameraUID = cameraUID;
            this.recType = recType;
			this.recordingFileIndex = recordingFileIndex;
			this.recordingClearType = recordingClearType;
		}
	}
}
