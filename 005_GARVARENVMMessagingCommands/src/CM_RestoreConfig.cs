/*
 * Packages a request as an XmlCommand tagged CM_RestoreConfig. It carries a file name, a
 * management UID and a control instance, while CM_BackupConfig holds a destination path in the
 * matching position.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_RestoreConfig.
	/// </summary>
	[Serializable()]
	public class CM_RestoreConfig : XmlCommand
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
		/// The fileName is stored unchanged, and null or empty strings are not rejected.
		/// </summary>
		public CM_RestoreConfig(uint managementUID, string fileName, int controllInstance) : 
			base(XmlCommandID.CM_RestoreConfig)
		{
			this.managementUID = managementUID;
			this.fileName = fileName;
            this.controllInstance = controllInstance;
		}
	}
}
