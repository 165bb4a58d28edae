/*
 * Carries a camera UID, an integer program action and an integer ptPosition, stored as given and
 * returned through getters; tagged XmlCommandID.MD_StopLineDomTrack. Its fields and constructor
 * match MD_StartLineDomTrack; only the identifier differs.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_StopLineDomTrack: XmlCommand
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

		public MD_StopLineDomTrack(uint cameraUID,	int programAction, int ptPosition)
			:base(XmlCommandID.MD_StopLineDomTrack)
		{
			this.cameraUID = cameraUID;
			this.programAction = programAction;
			this.ptPosition = ptPosition;
		}

	}
}
