/*
 * Pairs a camera UID with an integer program action. Both are copied in by the constructor and
 * returned unchanged by getters, with no range check on the action. Tagged
 * XmlCommandID.MD_ChangeDetectProg.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_ChangeDetectProg: XmlCommand
	{
		uint cameraUID;
		int programAction;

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

		public MD_ChangeDetectProg(uint cameraUID, int programAction)
			:base(XmlCommandID.MD_ChangeDetectProg)
		{
			this.cameraUID = cameraUID;
			this.programAction = programAction;
		}

	}
}
