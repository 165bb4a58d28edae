/*
 * Carries a date and time, the flags dayMode, xDay and snowPossible, and an integer program
 * action. The constructor wraps the time in a MessagingDateTime, and ActualDateTime unwraps it to
 * a DateTime on each read. The other values are stored and returned unchanged. Tagged
 * XmlCommandID.MD_NewTime.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_NewTime: XmlCommand
	{
		MessagingDateTime actualDateTime;
		bool dayMode;
		bool xDay;
		int programAction;
		bool snowPossible;

		[SoapIgnore]
		public DateTime ActualDateTime
		{
			get { return actualDateTime.DateTime; }
		}
		
		[SoapIgnore]
		public bool DayMode
		{
			get { return dayMode; }
		}
		
		[SoapIgnore]
		public bool XDay
		{
			get { return xDay; }
		}
		
		[SoapIgnore]
		public int ProgramAction
		{
			get { return programAction; }
		}
		
		[SoapIgnore]
		public bool SnowPossible
		{
			get { return snowPossible; }
		}

		public MD_NewTime(DateTime actualDateTime,  bool dayMode, bool xDay, 
			int programAction, bool snowPossible)
			:base(XmlCommandID.MD_NewTime)
		{
			this.actualDateTime = new MessagingDateTime(actualDateTime);
			this.dayMode = dayMode;
			this.xDay = xDay;
			this.programAction = programAction;
			this.snowPossible = snowPossible;
		}
	}
}
