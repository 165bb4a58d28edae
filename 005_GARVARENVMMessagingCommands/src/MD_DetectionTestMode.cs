/*
 * Carries a camera UID and three integers, detectionTestMode, programmOffset and dspTestMode. All
 * are copied in unchanged and exposed through getters that have no setters. The base is tagged
 * XmlCommandID.MD_DetectionTestMode.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_DetectionTestMode: XmlCommand
	{
		uint cameraUID;
		int detectionTestMode;
		int programmOffset;
		int dspTestMode;
		
		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public int DetectionTestMode 
		{
			get { return detectionTestMode; }
		}
		
		[SoapIgnore]
		public int ProgrammOffset 
		{
			get { return programmOffset; }
		}
		
		[SoapIgnore]
		public int DspTestMode 
		{
			get { return dspTestMode; }
		}

		/// <summary>
		/// The three trailing parameters are all int, so a call that swaps them still compiles but
		/// puts the values into the wrong fields.
		/// </summary>
		public MD_DetectionTestMode(uint cameraUID, int detectionTestMode, int programmOffset, int dspTestMode)
			:base(XmlCommandID.MD_DetectionTestMode)
		{
			this.cameraUID = cameraUID;
			this.detectionTestMode = detectionTestMode;
			this.programmOffset = programmOffset;
			this.dspTestMode = dspTestMode;
		}

	}
}
