/*
 * Holds a username and password for analytics events, and the constructor sets each one from its
 * constant default. Clone is a memberwise copy, which fully separates the two objects because both
 * fields are strings.
 */
using System;

namespace AnalyticsStreamingServer
{
    public class MilestoneAnalyticsEvent : ICloneable
    {
        #region members

        public string MilestoneAnalyticsEventUsername { get; set; }
        public string MilestoneAnalyticsEventPassword { get; set; }

        public const string DefaultMilestoneAnalyticsEventUsername = "";
        public const string DefaultMilestoneAnalyticsEventPassword = "";

        #endregion members

        #region constructors

        public MilestoneAnalyticsEvent()
        {
            MilestoneAnalyticsEventUsername = DefaultMilestoneAnalyticsEventUsername;
            MilestoneAnalyticsEventPassword = DefaultMilestoneAnalyticsEventPassword;
        }

        #endregion constructors


        #region methods

        public object Clone() => MemberwiseClone();

        #endregion methods
    }
}
