/*
 * Describes one trap entry: trap OID, name, index, specific number, input offset and MIB file.
 * Clone is a memberwise copy, which is complete because every field is a string or an int.
 */
#region usings

using System;
using ServiceManager;

#endregion usings

namespace Diagnostic
{
	public class TrapEntry : ICloneable
	{
		#region members

		public string TrapOID { get; set; }

		public string Name { get; set; }

		public string Index { get; set; }

		public int Specific { get; set; }

		public int InputOffset { get; set; }

        public string MIBFile { get; set; }

		#endregion members

		#region methods

		public object Clone() => MemberwiseClone();

        #endregion methods
    }
}
