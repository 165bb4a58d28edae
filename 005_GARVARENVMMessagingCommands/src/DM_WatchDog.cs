/*
 * An empty DM_WatchDog command that carries only its XmlCommandID and no data.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_WatchDog : XmlCommand
	{
		public DM_WatchDog()
			: base(XmlCommandID.DM_WatchDog)
		{
		}
	}
}
