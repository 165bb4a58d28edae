/*
 * A signal-only XmlCommand tagged MC_VMDisconnected; it carries no data beyond its command ID.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_VMDisconnected : XmlCommand
	{
		public MC_VMDisconnected()
			: base(XmlCommandID.MC_VMDisconnected)
		{
		}
	}
}
