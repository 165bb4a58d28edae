/*
 * Keeps a list of dates and twelve monthly flags, and copies both when cloned so the copy's list
 * and array are independent of the original's.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Registers DateTime with XmlSerializer for serializing this class.
    /// </summary>
    [XmlInclude(typeof(DateTime))]
    public class YearPlan : ICloneable
    {
        #region Private Member Attributes
        private List<DateTime> yearPlanDateList;
        private bool[] snowMonthList;
        #endregion

        #region Public Properties
        public List<DateTime> YearPlanDateList
        {
            get { return yearPlanDateList; }
            set { yearPlanDateList = value; }
        }

        public bool[] SnowMonthList
        {
            get { return snowMonthList; }
            set { snowMonthList = value; }
        }
        #endregion

        #region Constructor
        public YearPlan()
        {
            yearPlanDateList = new List<DateTime>();
            snowMonthList = new bool[12];
        }
        #endregion

        #region ICloneable Interface Implementation
        public object Clone()
        {
            YearPlan theClone = (YearPlan)MemberwiseClone();

            // Clone list
            theClone.yearPlanDateList = new List<DateTime>();
            // DateTime is a value type, so adding each entry copies the date itself; a null list
            // stored through the setter makes this loop throw.
            foreach (DateTime day in yearPlanDateList)
            {
                theClone.yearPlanDateList.Add(day);
            }

            // Clone bool[]
            theClone.snowMonthList = new bool[12];
            // The cloned array keeps the source's length, so a different-length array stored
            // through the setter is kept as it is rather than resized to twelve.
            theClone.snowMonthList = (bool[])snowMonthList.Clone();

            return theClone;
        }
        #endregion
    }
}
