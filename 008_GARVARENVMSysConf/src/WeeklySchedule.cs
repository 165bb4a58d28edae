/*
 * Stores a weekly time plan as one byte array for each weekday plus one extra day array, together
 * with a UID, name, active flag and simple-mode flag. Each array starts with 288 entries, one for
 * each five-minute slot of a day (24 × 60 / 5 = 288), so slot i covers minutes 5i to 5i+4; for
 * example, slot 96 starts at 08:00. The byte values themselves are not interpreted here. Clone
 * copies every array so a copied plan can be edited slot by slot without changing the original.
 */
using System;

namespace GARVAREN.VM.SysConf
{
    public class WeeklySchedule : ICloneable
    {
        #region Private Member Attributes
        private uint weekPlanUID;
        private bool weekPlanActive;
        private string weekPlanName;
        /// <summary>
        /// Only a stored flag; setting it does not change how the arrays are sized or copied.
        /// </summary>
        private bool weekPlanSimple;
        private byte[] weekDayMonday;
        private byte[] weekDayTuesday;
        private byte[] weekDayWednesday;
        private byte[] weekDayThursday;
        private byte[] weekDayFriday;
        private byte[] weekDaySaturday;
        private byte[] weekDaySunday;
        /// <summary>
        /// Sized and cloned in the same way as the seven weekday arrays.
        /// </summary>
        private byte[] weekDayXDay;
        #endregion

        #region Public Properties
        public uint WeekPlanUID
        {
            get { return weekPlanUID; }
            set { weekPlanUID = value; }
        }
        public bool WeekPlanActive
        {
            get { return weekPlanActive; }
            set { weekPlanActive = value; }
        }
        public string WeekPlanName
        {
            get { return weekPlanName; }
            set { weekPlanName = value; }
        }
        public bool WeekPlanSimple
        {
            get { return weekPlanSimple; }
            set { weekPlanSimple = value; }
        }
        /// <summary>
        /// The day setters accept arrays of any length, or null, without checking, so the 288-slot
        /// layout holds only if callers supply 288-byte arrays.
        /// </summary>
        public byte[] WeekDayMonday
        {
            get { return weekDayMonday; }
            set { weekDayMonday = value; }
        }
        public byte[] WeekDayTuesday
        {
            get { return weekDayTuesday; }
            set { weekDayTuesday = value; }
        }
        public byte[] WeekDayWednesday
        {
            get { return weekDayWednesday; }
            set { weekDayWednesday = value; }
        }
        public byte[] WeekDayThursday
        {
            get { return weekDayThursday; }
            set { weekDayThursday = value; }
        }
        public byte[] WeekDayFriday
        {
            get { return weekDayFriday; }
            set { weekDayFriday = value; }
        }
        public byte[] WeekDaySaturday
        {
            get { return weekDaySaturday; }
            set { weekDaySaturday = value; }
        }
        public byte[] WeekDaySunday
        {
            get { return weekDaySunday; }
            set { weekDaySunday = value; }
        }
        public byte[] WeekDayXDay
        {
            get { return weekDayXDay; }
            set { weekDayXDay = value; }
        }
        #endregion

        #region Constructor
        public WeeklySchedule()
        {
            // Monday is set through its field and the other days through their properties; the
            // effect is the same because the setters only assign.
            weekDayMonday = new byte[288]; // 00:00-23:59 @ 5'
            WeekDayTuesday = new byte[288];
            WeekDayWednesday = new byte[288];
            WeekDayThursday = new byte[288];
            WeekDayFriday = new byte[288];
            WeekDaySaturday = new byte[288];
            WeekDaySunday = new byte[288];
            WeekDayXDay = new byte[288];
        }
        #endregion

        #region ICloneable Interface Implementation
        public object Clone()
        {
            // After MemberwiseClone the clone would share each day array with the original, so
            // every array is replaced below with its own copy.
            WeeklySchedule theClone = (WeeklySchedule)MemberwiseClone();

            theClone.weekDayMonday = new byte[288];
            // Array.Clone gives a copy with the source array's length, which is not necessarily
            // 288; if the source day array is null, this throws NullReferenceException.
            theClone.weekDayMonday = (byte[])weekDayMonday.Clone();

            theClone.weekDayTuesday = new byte[288];
            theClone.weekDayTuesday = (byte[])weekDayTuesday.Clone();

            theClone.weekDayWednesday = new byte[288];
            theClone.weekDayWednesday = (byte[])weekDayWednesday.Clone();

            theClone.weekDayThursday = new byte[288];
            theClone.weekDayThursday = (byte[])weekDayThursday.Clone();

            theClone.weekDayFriday = new byte[288];
            theClone.weekDayFriday = (byte[])weekDayFriday.Clone();

            theClone.weekDaySaturday = new byte[288];
            theClone.weekDaySaturday = (byte[])weekDaySaturday.Clone();

            theClone.weekDaySunday = new byte[288];
            theClone.weekDaySunday = (byte[])weekDaySunday.Clone();

            theClone.weekDayXDay = new byte[288];
            theClone.weekDayXDay = (byte[])weekDayXDay.Clone();

            return theClone;
        }
        #endregion
    }
}
