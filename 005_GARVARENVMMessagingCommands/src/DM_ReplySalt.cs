/*
 * Carries a single salt string, set in the constructor and read through Salt; the base is tagged
 * XmlCommandID.DM_ReplySalt.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplySalt : XmlCommand
	{
		string salt;

		[SoapIgnore]
		public string Salt 
		{
			get { return salt; }
		}


		public DM_ReplySalt(string salt)
			:base(XmlCommandID.DM_ReplySalt)
		{
			this.salt = salt;
		}

	}
}
