/*
 * Carries an MC_ReplyLiveJpegPicture command: a JPEG frame from one camera with the controll ID
 * and instance it answers and a management UID. It also holds a horizontal and vertical resolution
 * pair together with a specifiedResolution flag. The constructor sets every value, and the getters
 * only read them.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplyLiveJpegPicture : XmlCommand
    {
        private uint managementUID;
        private int controllID;
        private int controllInstance;
        private uint cameraUID;
        /// <summary>
        /// Stored beside the two resolution ints. When the flag is false the constructor neither
        /// zeroes nor validates them, so they hold whatever the caller passed.
        /// </summary>
        private bool specifiedResolution;
        private int resolutionHorizontal;
        private int resolutionVertikal;
        /// <summary>
        /// The caller's byte array reference is kept, so changes to that array after construction
        /// show through JPEGImage.
        /// </summary>
        private byte[] jPEGImage;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        
        [SoapIgnore]
        public int ControllID
        {
            get { return controllID; }
        }
        
        [SoapIgnore]
        public int ControllInstance
        {
            get { return controllInstance; }
        }
        
        [SoapIgnore]
        public uint CameraUID
        {
            get { return cameraUID; }
        }
        
        [SoapIgnore]
        public bool SpecifiedResolution
        {
            get { return specifiedResolution; }
        }

        [SoapIgnore]
        public int ResolutionHorizontal
        {
            get { return resolutionHorizontal; }
        }
        
        [SoapIgnore]
        public int ResolutionVertikal
        {
            get { return resolutionVertikal; }
        }
        
        [SoapIgnore]
        public byte[] JPEGImage
        {
            get { return jPEGImage; }
        }

        /// <summary>
        /// Several integer parameters sit side by side: controllID, controllInstance, cameraUID and
        /// the two resolutions. Argument order must therefore be kept exactly, because a swap still
        /// compiles.
        /// </summary>
        public MC_ReplyLiveJpegPicture(uint managementUID, int controllID, int controllInstance, uint cameraUID, bool specifiedResolution, int resolutionHorizontal, int resolutionVertikal, byte[] jPEGImage)
            : base(XmlCommandID.MC_ReplyLiveJpegPicture)
        {
            this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
            this.cameraUID = cameraUID;
            this.specifiedResolution = specifiedResolution;
            this.resolutionHorizontal = resolutionHorizontal;
            this.resolutionVertikal = resolutionVertikal;
            this.jPEGImage = jPEGImage;
        }
    }
}
