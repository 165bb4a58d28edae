using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Der MC_ReplyHaspC2VFile wird mit der Antwort auf HaspC2V/HaspRehost erzeugt.
	/// Wenn keine Fehler gemeldet werden kann das C2V-File von dem Client ausgelesen werden.
	/// </summary>
	[Serializable()]
    public class MC_ReplyHaspC2VFile : XmlCommand
    {
        /// <summary>
        /// der eindeutige Schlüssel des Managements
        /// </summary>
        private uint managementUID;
        /// <summary>
        /// das generierte HaspC2VFile
        /// </summary>
        private string c2vFile = string.Empty;
        /// <summary>
        /// die Control Instanz
        /// </summary>
        private int controllInstance;

        /// <summary>
        /// der eindeutige Schlüssel des Managements
        /// </summary>
        [SoapIgnore()]
        public uint ManagementUID => managementUID;

        /// <summary>
        /// das generierte HaspC2VFile
        /// </summary>
        [SoapIgnore()]
        public string C2VFile => c2vFile;

        /// <summary>
        /// die Control Instanz
        /// </summary>
        [SoapIgnore()]
        public int ControllInstance => controllInstance;

        /// <summary>
        /// Konstruktor MC_ReplyHaspC2VFile
        /// </summary>
        /// <param name="managementUID">der eindeutige Schlüssel des Managements</param>
        /// <param name="c2vFile">das generierte HaspC2VFile</param>
        /// <param name="controllInstance">die Control Instanz</param>
        public MC_ReplyHaspC2VFile(uint managementUID, string c2vFile, int controllInstance)
			: base(XmlCommandID.MC_ReplyHaspC2VFile)
		{
			// The field starts as string.Empty, but the constructor always overwrites it, so a
			// null argument leaves C2VFile null. The file is only meaningful when no error was
			// reported.
			this.managementUID = managementUID;
            this.c2vFile = c2vFile;
            this.controllInstance = controllInstance;
		}
	}
}
