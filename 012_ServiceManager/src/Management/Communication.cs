/*
 * Holds port numbers, keep-alive periods, a message file stack size and TCP channel limits as
 * settable integers, and the constructor starts each one at its matching Default constant. There
 * are two sets of ports, the Default_ properties and the plain ones. For every port the two
 * constants hold the same number, so a fresh instance has both sets equal. Clone returns an
 * independent copy because every property is a value type.
 */
using System;

namespace Management
{
    public class Communication: ICloneable
    {
        /// <summary>
        /// The DefaultDefault_ constants seed the Default_ properties, and each equals the plain
        /// Default constant for the same port below; for example, both Tracker3D constants are
        /// 15004.
        /// </summary>
        public const int DefaultDefault_Tracker3DConnectionServerPort = 15004;
        public const int DefaultDefault_TranscoderConnectionServerPort = 15006;
        public const int DefaultDefault_ASSConnectionServerPort = 15008;
        public const int DefaultDefault_JsonConnectionServerPort = 15010;
        public const int DefaultDefault_CMSConnectionServerPort = 21000;
        public const int DefaultDefault_CMSConnectionServerPortEncrypted = 21100;
        /// <summary>
        /// Keep-alive periods are in seconds, as the Sec suffix says, and both start at 10.
        /// </summary>
        public const int DefaultKeepAliveCMSConnectionSec = 10;
        public const int DefaultKeepAliveConnectionSec = 10;
        public const int DefaultTracker3DConnectionServerPort = 15004;
        public const int DefaultTranscoderConnectionServerPort = 15006;
        public const int DefaultASSConnectionServerPort = 15008;
        public const int DefaultJsonConnectionServerPort = 15010;
        public const int DefaultCMSConnectionServerPort = 21000;
        public const int DefaultCMSConnectionServerPortEncrypted = 21100;
        /// <summary>
        /// Size in megabytes, as the MB suffix says; it starts at 20.
        /// </summary>
        public const int DefaultMessageFileStackMB = 20;
        /// <summary>
        /// The client channel limit starts at 64, higher than the general limit of 10.
        /// </summary>
        public const int DefaultMaxTCPChannelsClient = 64;
        public const int DefaultMaxTCPChannels = 10;

        /// <summary>
        /// Nothing in this class links a Default_ port to its plain port after construction, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public int Default_Tracker3DConnectionServerPort { get; set; }
        public int Default_TranscoderConnectionServerPort { get; set; }
        public int Default_ASSConnectionServerPort { get; set; }
        public int Default_JsonConnectionServerPort { get; set; }
        public int Default_CMSConnectionServerPort { get; set; }
        public int Default_CMSConnectionServerPortEncrypted { get; set; }
        public int KeepAliveCMSConnectionSec { get; set; }
        public int KeepAliveConnectionSec { get; set; }
        public int Tracker3DConnectionServerPort { get; set; }
        public int TranscoderConnectionServerPort { get; set; }
        public int ASSConnectionServerPort { get; set; }
        public int JsonConnectionServerPort { get; set; }
        public int CMSConnectionServerPort { get; set; }
        public int CMSConnectionServerPortEncrypted { get; set; }
        public int MessageFileStackMB { get; set; }
        public int MaxTCPChannelsClient { get; set; }
        public int MaxTCPChannels { get; set; }
        //==========================================================================================================

        #region ctor

        public Communication()
        {
            // Each property takes only its own constant and none reads another, so the order of
            // these assignments has no effect.
            this.Default_Tracker3DConnectionServerPort = Communication.DefaultDefault_Tracker3DConnectionServerPort;
            this.Default_TranscoderConnectionServerPort = Communication.DefaultDefault_TranscoderConnectionServerPort;
            this.Default_ASSConnectionServerPort = Communication.DefaultDefault_ASSConnectionServerPort;
            this.Default_JsonConnectionServerPort = Communication.DefaultDefault_JsonConnectionServerPort;
            this.Default_CMSConnectionServerPort = Communication.DefaultDefault_CMSConnectionServerPort;
            this.Default_CMSConnectionServerPortEncrypted = Communication.DefaultDefault_CMSConnectionServerPortEncrypted;
            this.KeepAliveCMSConnectionSec = Communication.DefaultKeepAliveCMSConnectionSec;
            this.KeepAliveConnectionSec = Communication.DefaultKeepAliveConnectionSec;
            this.Tracker3DConnectionServerPort = Communication.DefaultTracker3DConnectionServerPort;
            this.TranscoderConnectionServerPort = Communication.DefaultTranscoderConnectionServerPort;
            this.ASSConnectionServerPort = Communication.DefaultASSConnectionServerPort;
            this.JsonConnectionServerPort = Communication.DefaultJsonConnectionServerPort;
            this.CMSConnectionServerPort = Communication.DefaultCMSConnectionServerPort;
            this.CMSConnectionServerPortEncrypted = Communication.DefaultCMSConnectionServerPortEncrypted;
            MessageFileStackMB = Communication.DefaultMessageFileStackMB;
            MaxTCPChannelsClient = Communication.DefaultMaxTCPChannelsClient;
            MaxTCPChannels = DefaultMaxTCPChannels;
        }

        #endregion /ctor

        #region methods
        /// <summary>
        /// MemberwiseClone copies every int property, so the copy can be changed without touching
        /// this instance.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion /methods
    }
}
