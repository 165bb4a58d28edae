/*
 * Packages a request as an XmlCommand tagged CM_RestoreMediaFile. It carries a file name, a
 * management UID and a control instance, while CM_BackupMedialFile holds a destination path in the
 * same position.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RestoreMediaFile.
	/// </summary>
	[Serializable()]
	public class CM_RestoreMediaFile : XmlCommand
	{
		private uint managementUID = 0;
        private string fileName = "";
        private int controllInstance = 0;

		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{
				return this.managementUID;
			}
		}

		[SoapIgnore]
		public string FileName
		{
			get
			{
				return this.fileName;
			}
		}

        [SoapIgnore]
        public int ControllInstance
        {
            get
            {
                return this.controllInstance;
            }
        }

		/// <summary>
		/// No argument is checked, and the file name is stored exactly as passed.
		/// </summary>
		public CM_RestoreMediaFile(uint managementUID, string fileName, int controllInstance) : 
			base(XmlCommandID.CM_RestoreMediaFile)
		{
			this.managementUID = managementUID;
            this.fileName = fileName;
            this.controllInstance = controllInstance;
		}
	}
}
