/*
 * Packages a request as an XmlCommand tagged CM_BackupMedialFile. It holds the management UID,
 * destination path and control instance passed to the constructor, and getters without setters
 * return them unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_BackupMedialFile.
	/// </summary>
	[Serializable()]
	public class CM_BackupMedialFile : XmlCommand
	{
		private uint managementUID = 0;
		private string destinationPath = "";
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
		public string DestinationPath
		{
			get
			{
				return this.destinationPath;
			}
		}

        /// <summary>
        /// Like the other getters, this property is marked SoapIgnore, so SOAP-encoded XML
        /// serialization skips it. The value itself stays in the private field.
        /// </summary>
        [SoapIgnore]
        public int ControllInstance
        {
            get
            {
                return this.controllInstance;
            }
        }

		public CM_BackupMedialFile(uint managementUID, string destinationPath, int controllInstance) : 
			base(XmlCommandID.CM_BackupMedialFile)
		{
			this.managementUID = managementUID;
			this.destinationPath = destinationPath;
            this.controllInstance = controllInstance;
		}
	}
}
