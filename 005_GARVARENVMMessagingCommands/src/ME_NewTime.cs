/*
 * Carries a time together with a day mode flag, a flag named xDay, a program action code and a
 * snow flag, under the fixed ME_NewTime id passed to the XmlCommand base. The time is wrapped in a
 * MessagingDateTime on construction and unwrapped by ActualDateTime. The other fields are copied
 * as given and only read afterwards.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class ME_NewTime : XmlCommand
    {
        private MessagingDateTime actualDateTime;
        private bool dayMode;
        private bool xDay;
        private int programAction;
        private bool snowPossible;

        [System.Xml.Serialization.SoapIgnore]
        public System.DateTime ActualDateTime
        {
            get { return actualDateTime.DateTime; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public bool DayMode
        {
            get { return dayMode; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public bool XDay
        {
            get { return xDay; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public int ProgramAction
        {
            get { return programAction; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public bool SnowPossible
        {
            get { return snowPossible; }
        }

        /// <summary>
        /// The bools dayMode, xDay and snowPossible share a type, so swapping them still compiles;
        /// keep the argument order.
        /// </summary>
        public ME_NewTime(DateTime actualDateTime, bool dayMode, bool xDay, int programAction, bool snowPossible) : base(XmlCommandID.ME_NewTime)
        {
            this.actualDateTime = new MessagingDateTime(actualDateTime);
            this.dayMode = dayMode;
            this.xDay = xDay;
            this.programAction = programAction;
            this.snowPossible = snowPossible;
        }
    }
}
