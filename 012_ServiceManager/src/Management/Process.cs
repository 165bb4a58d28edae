/*
 * Holds one setting, the service restart timeout in milliseconds, which starts at 500 ms; Clone
 * returns an independent copy because the only property is an int.
 */
using System;

namespace Management
{
    public class Process: ICloneable
    {
        public const int DefaultRestartServiceTimeoutMsec = 500;

        public int RestartServiceTimeoutMsec { get; set; }        

        #region ctor

        public Process()
        {
            this.RestartServiceTimeoutMsec = Process.DefaultRestartServiceTimeoutMsec;
        }

        #endregion ctor
                
        #region methods
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion /methods
    }
}
