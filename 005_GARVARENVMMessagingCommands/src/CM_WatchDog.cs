using System;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Summary description for CM_WatchDog.
	/// </summary>
	[Serializable()]
	public class CM_WatchDog : XmlCommand
	{
		/// <summary>
		/// This carries no data; the command ID alone marks the ping.
		/// </summary>
		public CM_WatchDog() : base(XmlCommandID.CM_WatchDog)
		{
		}
	}
}
