using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ReplyImageList wird an den Client gesendet zur Anzeige mit dem Ess-Button des Parameter Dialoges.
	/// </summary>
	[Serializable()]
	public class MC_ReplyImageList : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// die eindeutige Schlüsselnummer der Controll "MC_ABSTRACT_ID=peIMAGE"
        /// </summary>
        private int controllID;
        /// <summary>
        /// die Control-Instanz
        /// </summary>
        private int controllInstance;
        /// <summary>
        /// die gefundenen Images
        /// </summary>
        private ImageInfo[] imageInfoList;

        /// <summary>
        /// der eindeutige Schlüssel des Management
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// die eindeutige Schlüsselnummer der Controll "MC_ABSTRACT_ID=peIMAGE"
        /// </summary>
        [SoapIgnore()]
        public int ControllID => controllID;

        /// <summary>
        /// die Control-Instanz
        /// </summary>
        [SoapIgnore()]
        public int ControllInstance => controllInstance;

        /// <summary>
        /// die gefundenen Images
        /// </summary>
        [SoapIgnore()]
        public ImageInfo[] ImageInfoList => imageInfoList;

        /// <summary>
        /// Konstruktor MC_ReplyImageList
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Management</param>
        /// <param name="controllID">die eindeutige Schlüsselnummer der Controll "MC_ABSTRACT_ID=peIMAGE"</param>
        /// <param name="controllInstance">die Control-Instanz</param>
        /// <param name="imageInfoList">die gefundenen Images</param>
        public MC_ReplyImageList(uint managementUID, int controllID, int controllInstance, ImageInfo[] imageInfoList)
			: base(XmlCommandID.MC_ReplyImageList)
		{
			// The control ID and control instance route the image list back to the requesting
			// parameter control. The ImageInfo array is kept by reference.
			this.managementUID = managementUID;
            this.controllID = controllID;
            this.controllInstance = controllInstance;
			this.imageInfoList = imageInfoList;
		}
	}
}
