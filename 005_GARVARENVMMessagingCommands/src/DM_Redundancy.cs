/*
 * Carries a redundancy state code and the UID of the failed device server in a read-only
 * DM_Redundancy command.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_Redundancy : XmlCommand
	{
		private int redundancyState;
		private uint failedDeviceServerUID;

		[SoapIgnore]
		public int RedundancyState { get { return redundancyState; } }
		[SoapIgnore]
		public uint FailedDeviceServerUID { get { return failedDeviceServerUID ; } }

		/// <summary>
		/// Both values are stored unchecked, and the state is a plain int rather than an enum.
		/// </summary>
		public DM_Redundancy(int redundancyState, uint failedDeviceServerUID)
			: base(XmlCommandID.DM_Redundancy)
		{
			this.redundancyState = redundancyState;
			this.failedDeviceServerUID = failedDeviceServerUID;
		}
	}
}
