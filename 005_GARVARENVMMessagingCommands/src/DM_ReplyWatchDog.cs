/*
 * An empty DM_ReplyWatchDog command whose only content is its XmlCommandID.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyWatchDog : XmlCommand
	{
		public DM_ReplyWatchDog()
			: base(XmlCommandID.DM_ReplyWatchDog)
		{

		}
	}
}
