using System;
using System.Collections.Generic;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Per-camera holder; Active is never set here, so it stays false until set elsewhere.
    /// </summary>
    public class AnalyticsEventStream
    {
        public uint CameraUID { get; set; }
        public string CameraIP { get; set; }
        public bool Active { get; set; }
        public List<AnalyticsEventStreamData> StreamDataList { get; set; }
        // After an alert or activity for this camera, its frame current at that time is added to
        // the stream on the camera's next frame.
        public bool InsertLatestUpdateCall { get; set; }
        public byte[] DataOfLatestUpdateCall { get; set; }
        public DateTime LatestUpdateCallTime { get; set; }

        public AnalyticsEventStream(uint cameraUID, string cameraIP)
        {
            CameraUID = cameraUID;
            CameraIP = cameraIP;
            StreamDataList = new List<AnalyticsEventStreamData>();
        }
    }

    public class AnalyticsEventStreamData
    {
        public byte[] Data { get; set; }
        public DateTime FirstEventTime { get; set; }

        /// <summary>
        /// The timestamp is stored as FirstEventTime; the byte array is kept as given, not copied.
        /// </summary>
        public AnalyticsEventStreamData(byte[] data, DateTime timeStamp)
        {
            Data = data;
            FirstEventTime = timeStamp;
        }
    }
}
