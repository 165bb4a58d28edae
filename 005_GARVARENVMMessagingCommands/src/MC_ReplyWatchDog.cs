/*
 * Has no payload; the MC_ReplyWatchDog command ID passed to the base is all it carries.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyWatchDog : XmlCommand
	{
		public MC_ReplyWatchDog() 
			: base(XmlCommandID.MC_ReplyWatchDog)
		{
		}
	}

}
