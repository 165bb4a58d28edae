/*
 * Reports a live streaming error for one camera as an XmlCommand tagged MC_LiveStreamingError.
 * Unlike MC_ArchiveStreamingError, the error here is a bool flag rather than an int value. All six
 * values are set in the constructor and only read afterwards.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_LiveStreamingError : XmlCommand
	{
		[System.Xml.Serialization.SoapIgnore]
		public uint ManagementUID
		{
			get { return this.managementUID; }
		}

		private uint managementUID;

		[System.Xml.Serialization.SoapIgnore]
		public uint CameraUID
		{
			get { return this.cameraUID; }
		}

		private uint cameraUID;

		/// <summary>
		/// ビデオストリームのハンドル
		/// </summary>
		[System.Xml.Serialization.SoapIgnore]
		public int VideoHandle
		{
			get { return this.videoHandle; }
		}

		private int videoHandle;

		[System.Xml.Serialization.SoapIgnore]
		public string Token
		{
			get { return this.token; }
		}

		private string token;

		[System.Xml.Serialization.SoapIgnore]
		public bool StreamingError
		{
			get { return this.streamingError; }
		}

		/// <summary>
		/// Only true or false; no error code travels with this message.
		/// </summary>
		private bool streamingError;

		[System.Xml.Serialization.SoapIgnore]
		public bool Overload
		{
			get { return this.overload; }
		}

		private bool overload;

		/// <summary>
		/// streamingError and overload are adjacent bool parameters, so swapping them still
		/// compiles and goes unnoticed.
		/// </summary>
		public MC_LiveStreamingError
			(
			uint managementUID,
			uint cameraUID,
			int videoHandle,
			string token,
			bool streamingError,
			bool overload
			)
			: base(XmlCommandID.MC_LiveStreamingError)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.videoHandle = videoHandle;
			this.token = token;
			this.streamingError = streamingError;
			this.overload = overload;
		}
	}
}
