/*
 * Pairs an input number with a text description. Clone is a memberwise copy, which is complete
 * because the fields are a number and a string.
 */
#region usings

using ServiceManager;
using System;

#endregion usings

namespace Diagnostic
{
    public class AgentInput : ICloneable
	{
		#region members

		public uint InputNumber { get; set; }

		public string InputDescription { get; set; }

		#endregion members

		#region methods

		public object Clone() => MemberwiseClone();

        #endregion methods
    }
}
