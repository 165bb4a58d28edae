/*
 * Has no payload; only the MC_WatchDog command ID passed to the base is carried.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_WatchDog : XmlCommand
	{
		public MC_WatchDog() : base(XmlCommandID.MC_WatchDog)
		{
		}
	}
}
