/*
 * Carries one integer refusal reason, fixed at construction and exposed through a getter; the base
 * is tagged XmlCommandID.DM_UserRefused.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_UserRefused : XmlCommand
	{
		int refuseReason;

		[SoapIgnore]
		public int RefuseReason 
		{
			get { return refuseReason; }
		}

		public DM_UserRefused(int refuseReason)
			:base(XmlCommandID.DM_UserRefused)
		{
			this.refuseReason = refuseReason;
		}
	}
}
