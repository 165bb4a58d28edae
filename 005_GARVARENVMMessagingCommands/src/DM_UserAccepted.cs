/*
 * Has no payload; its only content is the identifier XmlCommandID.DM_UserAccepted, which it passes
 * to the base.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_UserAccepted : XmlCommand
	{
		public DM_UserAccepted()
			:base(XmlCommandID.DM_UserAccepted)
		{
		}
	}
}
