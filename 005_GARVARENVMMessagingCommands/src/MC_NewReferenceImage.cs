using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Mit dem MC_NewReferenceImage wird vom DeviceServer das aktuelle Referenzbild an allen Clients gesendet
	/// </summary>
	[Serializable()]
	public class MC_NewReferenceImage : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// der eindeutige Schlüssel der Kamera
        /// </summary>
        private uint cameraUID;
        /// <summary>
        /// die JPG-Image-Data
        /// </summary>
        private byte[] jpegImage;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// der eindeutige Schlüssel der Kamera
        /// </summary>
        [SoapIgnore()]
        public uint CameraUID => cameraUID;

        /// <summary>
        /// die JPG-Image-Data
        /// </summary>
        [SoapIgnore()]
        public byte[] JPEGImage => jpegImage;

        /// <summary>
        /// Konstruktor MC_NewReferenceImage
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="cameraUID">der eindeutige Schlüssel der Kamera</param>
        /// <param name="jpegImage">die JPG-Image-Data</param>
        public MC_NewReferenceImage(uint managementUID, uint cameraUID, byte[] jpegImage)
			: base(XmlCommandID.MC_NewReferenceImage)
		{
			// The JPEG bytes are stored by reference without any check on size or format. The same
			// array goes out to every client.
			this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.jpegImage = jpegImage;
		}
	}
}
