using System;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Summary description for CM_ReplyWatchDog.
	/// </summary>
	[Serializable()]
	public class CM_ReplyWatchDog : XmlCommand
	{
		/// <summary>
		/// This carries no data; the reply ID alone answers the ping.
		/// </summary>
		public CM_ReplyWatchDog() : base(XmlCommandID.CM_ReplyWatchDog)
		{
		}
	}
}
