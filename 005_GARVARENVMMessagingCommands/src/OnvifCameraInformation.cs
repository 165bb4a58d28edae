/*
 * Carries a camera's ONVIF description as serializable data: manufacturer, type, PTZ service path
 * and flag, a list of streaming protocol numbers, and a list of media profiles. Each profile holds
 * a token, name, RTSP URI and video resolution. Both types implement ICloneable. A profile copies
 * itself field by field. The camera information builds fresh lists when cloned, copying the
 * protocol ints and cloning each profile, so a clone can be edited without touching the original's
 * lists or profiles.
 */
using System;
using System.Collections.Generic;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Flat holder of one media profile; all five fields are strings or ints, so the constructor
    /// and properties just store what they get.
    /// </summary>
    [Serializable]
    public class OnvifCameraProfile : ICloneable
    {
        #region Private and Public fields

        private string mediaProfilToken;

        public string MediaProfilToken
        {
            get { return mediaProfilToken; }
            set { mediaProfilToken = value; }
        }

        private string mediaProfilName;

        public string MediaProfilName
        {
            get { return mediaProfilName; }
            set { mediaProfilName = value; }
        }

        private string mediaRtspStreamUri;

        public string MediaRtspStreamUri
        {
            get { return mediaRtspStreamUri; }
            set { mediaRtspStreamUri = value; }
        }

        private int onvifVideoResolutionWidth;

        public int OnvifVideoResolutionWidth
        {
            get { return onvifVideoResolutionWidth; }
            set { onvifVideoResolutionWidth = value; }
        }

        private int onvifVideoResolutionHeight;

        public int OnvifVideoResolutionHeight
        {
            get { return onvifVideoResolutionHeight; }
            set { onvifVideoResolutionHeight = value; }
        }

        #endregion

        #region constructor

        public OnvifCameraProfile(string mediaProfilToken, string mediaProfilName, string mediaRtspStreamUri, int onvifVideoResolutionWidth, int onvifVideoResolutionHeight)
        {
            this.mediaProfilToken = mediaProfilToken;
            this.mediaProfilName = mediaProfilName;
            this.mediaRtspStreamUri = mediaRtspStreamUri;
            this.onvifVideoResolutionWidth = onvifVideoResolutionWidth;
            this.onvifVideoResolutionHeight = onvifVideoResolutionHeight;
        }

        #endregion

        /// <summary>
        /// MemberwiseClone is a full copy here because every field is an int or an immutable
        /// string; no field refers to shared mutable state.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    [Serializable]
    public class OnvifCameraInformation : ICloneable
    {
        #region Constructor

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public OnvifCameraInformation()
        {
            // Starts with two empty lists so Clone and callers can enumerate or add to them
            // without a null check.
            streamingProtocolList = new List<int>();
            onvifCameraProfiles = new List<OnvifCameraProfile>();
        }

        /// <summary>
        /// Constructor with Parameters
        /// </summary>
        public OnvifCameraInformation(string onvifManufacturer, string onvifType, string ptzServicePath, bool ptzType, List<int> streamingProtocolList, List<OnvifCameraProfile> onvifCameraProfiles)
        {
            this.onvifManufacturer = onvifManufacturer;
            this.onvifType = onvifType;
            this.ptzServicePath = ptzServicePath;
            this.ptzType = ptzType;
            // The caller's lists are kept by reference, not copied, so later changes the caller
            // makes to them show up in this object. Passing null here makes Clone throw when it
            // enumerates that list.
            this.streamingProtocolList = streamingProtocolList;
            this.onvifCameraProfiles = onvifCameraProfiles;
        }
        #endregion

        #region Fields

        private string onvifManufacturer;

        public string OnvifManufacturer
        {
            get { return onvifManufacturer; }
            set { onvifManufacturer = value; }
        }

        private string onvifType;

        public string OnvifType
        {
            get { return onvifType; }
            set { onvifType = value; }
        }

        private string ptzServicePath;

        public string PTZServicePath
        {
            get { return ptzServicePath; }
            set { ptzServicePath = value; }
        }

        private bool ptzType;

        public bool PTZType
        {
            get { return ptzType; }
            set { ptzType = value; }
        }

        private List<int> streamingProtocolList;

        public List<int> StreamingProtocolList
        {
            get { return streamingProtocolList; }
            set { streamingProtocolList = value; }
        }

        private List<OnvifCameraProfile> onvifCameraProfiles;

        public List<OnvifCameraProfile> OnvifCameraProfiles
        {
            get { return onvifCameraProfiles; }
            set { onvifCameraProfiles = value; }
        }

        #endregion

        #region Clone
        public object Clone()
        {
            // MemberwiseClone copies the four scalar fields and, for now, the two list references;
            // the steps below replace both references so the clone owns its own lists.
            OnvifCameraInformation tempClone = (OnvifCameraInformation)this.MemberwiseClone();

            tempClone.streamingProtocolList = new List<int>();
            // Ints are copied by value, so cloning an object with protocols 1 and 2 gives a new
            // list holding 1 and 2 that can be changed independently.
            foreach (int tempStreamingProtocol in this.streamingProtocolList)
            {
                tempClone.streamingProtocolList.Add(tempStreamingProtocol);
            }

            tempClone.onvifCameraProfiles = new List<OnvifCameraProfile>();

            foreach (OnvifCameraProfile tempCameraProfile in this.onvifCameraProfiles)
            {
                // Each profile is cloned, not shared: with three profiles the clone holds three
                // new OnvifCameraProfile objects in the same order.
                tempClone.onvifCameraProfiles.Add((OnvifCameraProfile)tempCameraProfile.Clone());
            }

            return tempClone;
        }
        #endregion
    }
}
