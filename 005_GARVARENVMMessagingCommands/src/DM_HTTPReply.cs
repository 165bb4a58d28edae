/*
 * Carries the outcome of one HTTP request: a request identifier, a subsystem UID, an IP string,
 * the reply text and an error text. All five are set once in the constructor and read back through
 * getters that have no setters. The base is tagged XmlCommandID.DM_HTTPReply.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_HTTPReply : XmlCommand
	{
		uint requestIdent;
		uint subsystemUID;
		string ip;
		string httpReply;
		string error;

		/// <summary>
		/// Each getter is marked [SoapIgnore], so SOAP-encoded XML serialization skips it; the
		/// private fields hold the message's data.
		/// </summary>
		[SoapIgnore]
		public uint RequestIdent 
		{
			get { return requestIdent; }
		}
		
		[SoapIgnore]
		public uint SubsystemUID 
		{
			get { return subsystemUID; }
		}
		
		[SoapIgnore]
		public string IP 
		{
			get { return ip; }
		}
		
		[SoapIgnore]
		public string HttpReply
		{
			get { return httpReply; }
		}
		
		[SoapIgnore]
		public string Error
		{
			get { return error; }
		}
		
		/// <summary>
		/// No argument is checked, so null strings are stored as given and come back as null.
		/// </summary>
		public DM_HTTPReply(uint requestIdent, uint subsystemUID, string ip, string httpReply, string error)
			:base(XmlCommandID.DM_HTTPReply)
		{
			this.requestIdent = requestIdent;
			this.subsystemUID = subsystemUID;
			this.ip = ip;
			this.httpReply = httpReply;
			this.error = error;
		}
	}
}
