/*
 * Holds the Sentinel start directory as one string, which defaults to a fixed absolute path
 * written with forward slashes and a trailing slash; Clone returns an independent shallow copy.
 */
using System;

namespace Management
{
    public class Sentinel: ICloneable
    {
        public const string DefaultSentinelStartDirectory = "/ems/v70/ws/";

        public string SentinelStartDirectory { get; set; }
        //==========================================================================================================

        #region ctor

        public Sentinel()
        {
            this.SentinelStartDirectory = Sentinel.DefaultSentinelStartDirectory;
        }

        #endregion /ctor

        #region methods
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion /methods
    }
}
