/*
 * Defines a timer-driven event profile: an activation flag, a name, the UID of a weekly schedule,
 * and two action lists, one for when the timer activates and one for when it deactivates. The
 * constructor starts both lists empty. Clone rebuilds both lists by cloning each action, so a
 * copied profile's actions can be edited without changing the original's. The schedule is referred
 * to only by its UID, so cloning a profile does not copy the schedule.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Registers EventAction with XmlSerializer so that the type can be handled when this class is
    /// serialized.
    /// </summary>
    [XmlInclude(typeof(EventAction))]
    public class TimerEventProfile : ICloneable
    {
        #region Private Member Attributes
        private uint eventProfileUID;
        private bool eventProfileActive;
        private string eventProfileName;
        private uint eventWeeklyScheduleUID;
        private List<EventAction> eventTimerActivatedList;
        private List<EventAction> eventTimerDeactivatedList;
        #endregion

        #region Public Properties
        public uint EventProfileUID
        {
            get { return eventProfileUID; }
            set { eventProfileUID = value; }
        }
        public bool EventProfileActive
        {
            get { return eventProfileActive; }
            set { eventProfileActive = value; }
        }
        public string EventProfileName
        {
            get { return eventProfileName; }
            set { eventProfileName = value; }
        }
        public uint EventWeeklyScheduleUID
        {
            get { return eventWeeklyScheduleUID; }
            set { eventWeeklyScheduleUID = value; }
        }
        public List<EventAction> EventTimerActivatedList
        {
            get { return eventTimerActivatedList; }
            set { eventTimerActivatedList = value; }
        }
        public List<EventAction> EventTimerDeactivatedList
        {
            get { return eventTimerDeactivatedList; }
            set { eventTimerDeactivatedList = value; }
        }
        #endregion

        #region Constructor
        public TimerEventProfile()
        {
            eventTimerActivatedList = new List<EventAction>();
            eventTimerDeactivatedList = new List<EventAction>();
        }
        #endregion

        #region ICloneable Interface Implementation
        public object Clone()
        {
            // MemberwiseClone copies the UIDs, flag and name; the two list references it also
            // copies are replaced below.
            TimerEventProfile theClone = (TimerEventProfile)MemberwiseClone();

            // Clone EventTimerActivatedList
            theClone.eventTimerActivatedList = new List<EventAction>();
            // Each action is replaced by the result of its own Clone, cast back to EventAction; a
            // null list or a null entry makes this throw.
            foreach (EventAction evtTimAct in eventTimerActivatedList)
            {
                theClone.eventTimerActivatedList.Add((EventAction)evtTimAct.Clone());
            }

            // Clone EventTimerDeactivatedList
            theClone.eventTimerDeactivatedList = new List<EventAction>();
            foreach (EventAction evtTimDeact in eventTimerDeactivatedList)
            {
                theClone.eventTimerDeactivatedList.Add((EventAction)evtTimDeact.Clone());
            }

            return theClone;
        }
        #endregion
    }
}
