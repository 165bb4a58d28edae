/*
 * Carries a camera UID, an integer client identifier, two integer type codes (mouseTriggerType and
 * vidWinFunctionType) and an x, y coordinate pair. The constructor copies all of them in, and the
 * getters return them unchanged. The coordinates are plain ints with no bounds check, so negative
 * or very large values pass through. Tagged XmlCommandID.MD_VidWinAction.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_VidWinAction : XmlCommand
	{
		uint cameraUID;
		int clientIdent;
		int mouseTriggerType;
		int vidWinFunctionType;
		int xCoord;
		int yCoord;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
		}
		
		[SoapIgnore]
		public int ClientIdent 
		{
			get { return clientIdent; }
		}
		
		[SoapIgnore]
		public int MouseTriggerType 
		{
			get { return mouseTriggerType; }
		}
		
		[SoapIgnore]
		public int VidWinFunctionType 
		{
			get { return vidWinFunctionType; }
		}
		
		[SoapIgnore]
		public int XCoord 
		{
			get { return xCoord; }
		}
		
		[SoapIgnore]
		public int YCoord 
		{
			get { return yCoord; }
		}

		/// <summary>
		/// After cameraUID come five int parameters in a row, so a swapped pair still compiles.
		/// </summary>
		public MD_VidWinAction(uint cameraUID, int clientIdent, int mouseTriggerType, int vidWinFunctionType,
			int xCoord, int yCoord)
			:base(XmlCommandID.MD_VidWinAction)
		{
			this.cameraUID = cameraUID;
			this.clientIdent = clientIdent;
			this.mouseTriggerType = mouseTriggerType;
			this.vidWinFunctionType = vidWinFunctionType;
			this.xCoord = xCoord;
			this.yCoord = yCoord;
		}

	}
}
