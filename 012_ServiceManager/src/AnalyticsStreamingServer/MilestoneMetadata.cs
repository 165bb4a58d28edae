/*
 * Holds the settings of a metadata server: whether it is active, its port, its password and its
 * metadata type. The constructor starts it inactive on port 52123 with the OnvifMetadata type.
 * Clone is a memberwise copy, which is enough because the type property holds a const default and
 * so must be an enum.
 */
using System;

namespace AnalyticsStreamingServer
{
    public class MilestoneMetadata : ICloneable
    {
        #region members

        public bool MilestoneMetadataServerActive { get; set; }
        public int MilestoneMetadataPort { get; set; }
        public string MilestoneMetadataPassword { get; set; }
        public MilestoneMetadataType MilestoneMetadataType { get; set; }

        public const bool DefaultMilestoneMetadataServerActive = false;
        public const int DefaultMilestoneMetadataPort = 52123;
        public const string DefaultMilestoneMetadataPassword = "";
        public const MilestoneMetadataType DefaultMilestoneMetadataType = MilestoneMetadataType.OnvifMetadata;

        #endregion members

        #region constructors

        public MilestoneMetadata()
        {
            MilestoneMetadataServerActive = DefaultMilestoneMetadataServerActive;
            MilestoneMetadataPort = DefaultMilestoneMetadataPort;
            MilestoneMetadataPassword = DefaultMilestoneMetadataPassword;
            MilestoneMetadataType = DefaultMilestoneMetadataType;
        }

        #endregion constructors

        #region methods

        public object Clone() => MemberwiseClone();

        #endregion methods
    }
}
