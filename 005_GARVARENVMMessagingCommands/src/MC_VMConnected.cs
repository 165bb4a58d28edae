/*
 * A signal-only XmlCommand tagged MC_VMConnected; it carries no data beyond its command ID.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
	public class MC_VMConnected : XmlCommand
	{
		public MC_VMConnected() : base(XmlCommandID.MC_VMConnected)
		{
		}
	}
}
