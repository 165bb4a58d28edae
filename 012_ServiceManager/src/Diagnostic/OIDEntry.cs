#region usings

using System;
using ServiceManager;

#endregion usings

namespace Diagnostic
{
    /// <summary>
    /// One polled OID with up to two comparison operations joined by Logic.
    /// </summary>
    public class OIDEntry : ICloneable
	{
		#region members

		public string OID { get; set; }

		public string Index { get; set; }

		public string MIBFile { get; set; }

		public string Name { get; set; }

		public int InputOffset { get; set; }

		public Operation Operation1 { get; set; }

		public string Operation1Value { get; set; }

		public bool UseOperation2 { get; set; }

		public Logic Logic { get; set; }

		public Operation Operation2 { get; set; }

		public string Operation2Value { get; set; }

		#endregion members

		#region methods

		/// <summary>
		/// All members are strings, ints, bools or enums, so a shallow copy is enough.
		/// </summary>
		public object Clone() => MemberwiseClone();

        #endregion methods
    }
}
