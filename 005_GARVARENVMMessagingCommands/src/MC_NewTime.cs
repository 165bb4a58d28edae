/*
 * Carries an MC_NewTime command with a current time, day mode, XDay and snow-possible flags, and
 * an int program action. Unlike most commands in this namespace, it has no management UID field.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_NewTime : XmlCommand
    {
        /// <summary>
        /// Built from the constructor's DateTime, and ActualDateTime returns its DateTime member on
        /// each read.
        /// </summary>
        private MessagingDateTime actualDateTime;
        private bool dayMode;
        private bool xDay;
        private int programAction;
        private bool snowPossible;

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
        
        /// <summary>
        /// All five values are set only here. programAction is an unchecked int, so any value
        /// reaches the ProgramAction getter.
        /// </summary>
        public MC_NewTime(DateTime actualDateTime, bool dayMode, bool xDay, int programAction, bool snowPossible)
            : base(XmlCommandID.MC_NewTime)
        {
            this.actualDateTime = new MessagingDateTime(actualDateTime);
            this.dayMode = dayMode;
            this.xDay = xDay;
            this.programAction = programAction;
            this.snowPossible = snowPossible;
        }
    }
}
