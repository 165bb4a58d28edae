/*
 * An empty DM_RequestLevelAllOutputs command that carries only its command ID and no parameters.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_RequestLevelAllOutputs : XmlCommand
	{
		public DM_RequestLevelAllOutputs()
			: base(XmlCommandID.DM_RequestLevelAllOutputs)
		{

		}
	}
}
