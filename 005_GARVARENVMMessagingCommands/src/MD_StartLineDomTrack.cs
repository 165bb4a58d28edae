/*
 * Carries a camera UID, an integer program action and an integer ptPosition, stored as given and
 * returned through getters; tagged XmlCommandID.MD_StartLineDomTrack. Its fields and constructor
 * match MD_StopLineDomTrack; only the identifier differs.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_StartLineDomTrack: XmlCommand
	{
		uint cameraUID;
		int programAction;
		int ptPosition;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public int ProgramAction 
		{
			get { return programAction; }
		}
		
		[SoapIgnore]
		public int PtPosition 
		{
			get { return ptPosition; }
		}

		public MD_StartLineDomTrack(uint cameraUID,  int programAction, int ptPosition)
			:base(XmlCommandID.MD_StartLineDomTrack)
		{
			this.cameraUID = cameraUID;
			this.programAction = programAction;
			this.ptPosition = ptPosition;
		}

	}
}
