/*
 * Requests a single live JPEG picture from one camera, optionally at a chosen size. The
 * constructor gives the XmlCommand base the fixed EM_RequestLiveJpegPicture id and stores the
 * camera UID, a flag, and horizontal and vertical resolution. The getters return these values
 * unchanged.
 */
using System;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_RequestLiveJpegPicture : XmlCommand
    {
        private uint cameraUID;
        private bool specifiedResolution;
        private int resolutionHorizontal;
        private int resolutionVertical;

        [System.Xml.Serialization.SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public bool SpecifiedResolution
        {
            get { return specifiedResolution; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int ResolutionHorizontal
        {
            get { return resolutionHorizontal; }
        }
        [System.Xml.Serialization.SoapIgnore]
        public int ResolutionVertical
        {
            get { return resolutionVertical; }
        }

        /// <summary>
        /// The resolution values are stored whatever the flag says. For example,
        /// specifiedResolution false with 640 and 480 keeps both numbers. Zero or negative sizes
        /// are not rejected.
        /// </summary>
        public EM_RequestLiveJpegPicture(uint cameraUID, bool specifiedResolution, int resolutionHorizontal, int resolutionVertical):
            base(XmlCommandID.EM_RequestLiveJpegPicture)
        {
            this.cameraUID = cameraUID;
            this.specifiedResolution = specifiedResolution;
            this.resolutionHorizontal = resolutionHorizontal;
            this.resolutionVertical = resolutionVertical;
        }
    }
}
