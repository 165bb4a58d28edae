/*
 * Carries data about one recording file under the MC_ReplyClearedFile command ID: camera and
 * recording identifiers, a clear type, two error codes, and the user name, IP string and port of a
 * playback client. The constructor copies every value in, and the properties expose them
 * read-only.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyClearedFile : XmlCommand
	{
		private uint managementUID;

		private uint cameraUID;

		private int  recType;

		private uint recordingFileIndex;

		private int  recordingClearType;

		private int  recordingClearError;

		/// <summary>
		/// windowsError is kept separate from recordingClearError, which is an int code while this
		/// one is a uint. Both are passed through unchanged.
		/// </summary>
		private uint windowsError;

		private string playbackUserName;

		/// <summary>
		/// The IP is a plain string and the port an int. Neither is parsed or range-checked here,
		/// so an empty string or a negative port is stored as given.
		/// </summary>
		private string playbackClientIP;

		private int  playbackClientPort;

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
			get	{	return this.recType;	}
		}

        [SoapIgnore]	
		public uint RecordingFileIndex
		{
			get	{	return this.recordingFileIndex;	}
		}

        [SoapIgnore]	
		public int RecordingClearType
		{
			get	{	return this.recordingClearType;	}
		}

        [SoapIgnore]	
		public int RecordingClearError
		{
			get	{	return this.recordingClearError;	}
		}

        [SoapIgnore]	
		public uint WindowsError
		{
			get	{	return this.windowsError;	}
		}

        [SoapIgnore]	
		public string PlaybackUserName
		{
			get	{	return this.playbackUserName;	}
		}

        [SoapIgnore]	
		public string PlaybackClientIP
		{
			get	{	return this.playbackClientIP;	}
		}

        [SoapIgnore]	
		public int PlaybackClientPort
		{
			get	{	return this.playbackClientPort;	}
		}


		/// <summary>
		/// recType, recordingClearType and recordingClearError are ints, while recordingFileIndex
		/// and windowsError are uints. The compiler therefore catches some swaps of typed
		/// variables, but not swaps among the three adjacent ints or between the two trailing
		/// strings.
		/// </summary>
		public MC_ReplyClearedFile(uint managementUID, 
			                       uint cameraUID, 
			                       int recType, 
			                       uint recordingFileIndex, 
			                       int recordingClearType, 
			                       int recordingClearError, 
			                       uint windowsError, 
			                       string playbackUserName, 
			                       string playbackClientIP, 
			                       int playbackClientPort) 
			: base(XmlCommandID.MC_ReplyClearedFile)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.recType = recType;
			this.recordingFileIndex = recordingFileIndex;
			this.recordingClearType = recordingClearType;
			this.recordingClearError = recordingClearError;
			this.windowsError = windowsError;
			this.playbackUserName = playbackUserName;
			this.playbackClientIP = playbackClientIP;
			this.playbackClientPort = playbackClientPort;
		}
	}

}
