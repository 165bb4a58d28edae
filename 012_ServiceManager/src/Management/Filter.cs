/*
 * Holds on/off switches for filtering recording status, for disabling the reply watchdog, activity
 * status, JPEG transfer by alert and streaming reports, and for sending GPS SOAP commands and
 * screen notifications to MSM. Every Default constant is false. The constructor sets properties
 * from these constants, and a bool property that is not assigned is false as well, so a fresh
 * instance has every switch off. Clone copies the whole set.
 */
using System;

namespace Management
{
    public class Filter: ICloneable
    {
        public const bool DefaultFilterRecordingStatus = false;
        public const bool DefaultDisableReplyWatchDog = false;
        public const bool DefaultDisableActivityStatus = false;
        public const bool DefaultDisableTransferJpegImageByAlert = false;
        public const bool DefaultDisableStreamingReport = false;
        public const bool DefaultSendGPSSOAPCommandsToMSM = false;
        public const bool DefaultAutomaticNotificationOfScreensToMSM = false;

        /// <summary>
        /// These are plain settable bools with no checks, so any combination of them is allowed.
        /// </summary>
        public bool FilterRecordingStatus { get; set; }
        public bool DisableReplyWatchDog { get; set; }
        public bool DisableActivityStatus { get; set; }
        public bool DisableTransferJpegImageByAlert { get; set; }
        public bool DisableStreamingReport { get; set; }
        public bool SendGPSSOAPCommandsToMSM { get; set; }

        public bool AutomaticNotificationOfScreensToMSM { get; set; }
        //==========================================================================================================

        #region ctor

        public Filter()
        {
            this.FilterRecordingStatus = Filter.DefaultFilterRecordingStatus;
            this.DisableReplyWatchDog = Filter.DefaultDisableReplyWatchDog;
            this.DisableActivityStatus = Filter.DefaultDisableActivityStatus;
            this.DisableStreamingReport = Filter.DefaultDisableStreamingReport;
            this.SendGPSSOAPCommandsToMSM = Filter.DefaultSendGPSSOAPCommandsToMSM;
            this.AutomaticNotificationOfScreensToMSM = Filter.DefaultAutomaticNotificationOfScreensToMSM;
        }

        #endregion /ctor

        #region methods
        /// <summary>
        /// All properties are bools, so the memberwise copy is fully independent of this instance.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion /methods
    }
}
