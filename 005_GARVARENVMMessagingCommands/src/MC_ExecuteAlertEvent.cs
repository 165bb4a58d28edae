/*
 * Carries an alert, identified by key, time, device type, device UID and alert type, together with
 * an action to run for it, in a serializable message tagged XmlCommandID.MC_ExecuteAlertEvent. The
 * action is an integer type code, four integer parameters and two string parameters. The
 * constructor stores every value as passed, except the time, which it wraps in a MessagingDateTime
 * that the AlertDateTime getter unwraps.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ExecuteAlertEvent : XmlCommand
	{
		uint					managementUID;
		long					alertKey;
		/// <summary>
		/// Stored as MessagingDateTime; the AlertDateTime property converts it back through its
		/// DateTime property on every read.
		/// </summary>
		MessagingDateTime		alertDateTime;
		int						alertDeviceType;
		uint					alertDeviceUID;
		int						alertType;
		/// <summary>
		/// This class attaches no fixed meaning to eventActionInt1 to eventActionInt4 or to the two
		/// string fields; reading them correctly depends on eventActionType.
		/// </summary>
		int						eventActionType;
		int						eventActionInt1;
		int						eventActionInt2;
		int						eventActionInt3;
		int						eventActionInt4;
		string					eventActionSting1;
		string					eventActionSting2;
	

		#region Properties
		[SoapIgnore]
		public uint ManagementUID		{ get { return managementUID; } }
		[SoapIgnore]
		public long AlertKey			{ get { return alertKey; } }
		[SoapIgnore]
		public DateTime AlertDateTime	{ get { return alertDateTime.DateTime; } }
		[SoapIgnore]
		public int AlertDeviceType		{ get { return alertDeviceType; } }
		[SoapIgnore]
		public uint AlertDeviceUID		{ get { return alertDeviceUID; } }
		[SoapIgnore]
		public int AlertType			{ get { return alertType; } }
		[SoapIgnore]
		public int EventActionType		{ get { return eventActionType; } }
		[SoapIgnore]
		public int EventActionInt1		{ get { return eventActionInt1; } }
		[SoapIgnore]
		public int EventActionInt2		{ get { return eventActionInt2; } }
		[SoapIgnore]
		public int EventActionInt3		{ get { return eventActionInt3; } }
		[SoapIgnore]
		public int EventActionInt4		{ get { return eventActionInt4; } }
		[SoapIgnore]
		public string EventActionSting1	{ get { return eventActionSting1; } }
		[SoapIgnore]
		public string EventActionSting2	{ get { return eventActionSting2; } }
		#endregion

		
		/// <summary>
		/// Thirteen positional arguments, many of them int in a row, so swapping two of them
		/// compiles unnoticed. No value is checked, and the strings may be null.
		/// </summary>
		public MC_ExecuteAlertEvent(uint managementUID, long alertKey, DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID, int alertType,
									int eventActionType, int eventActionInt1, int eventActionInt2, int eventActionInt3, int eventActionInt4, 
									string eventActionSting1, string eventActionSting2) :
			base(XmlCommandID.MC_ExecuteAlertEvent )
		{
			this.managementUID				= managementUID;
			this.alertKey					= alertKey;
			this.alertDateTime				= new MessagingDateTime(alertDateTime);	
			this.alertDeviceType			= alertDeviceType;
			this.alertDeviceUID				= alertDeviceUID;
			this.alertType					= alertType;
			this.eventActionType			= eventActionType;
			this.eventActionInt1			= eventActionInt1;
			this.eventActionInt2			= eventActionInt2;
			this.eventActionInt3			= eventActionInt3;
			this.eventActionInt4			= eventActionInt4;
			this.eventActionSting1			= eventActionSting1;
			this.eventActionSting2			= eventActionSting2;
		}

	}
}
