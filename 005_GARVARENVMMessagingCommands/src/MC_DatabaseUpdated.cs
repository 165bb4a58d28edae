/*
 * Sends a single uint under the MC_DatabaseUpdated command ID; the constructor stores it unchanged
 * and DatabaseUpdatedTables returns it, with no setter.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_DatabaseUpdated : XmlCommand
	{
        private uint  databaseUpdatedTables;

        [SoapIgnore]	
		public uint DatabaseUpdatedTables
		{
            get { return this.databaseUpdatedTables;	}
		}

		public MC_DatabaseUpdated(uint databaseUpdatedTables) 
			: base(XmlCommandID.MC_DatabaseUpdated)
		{
            this.databaseUpdatedTables = databaseUpdatedTables;
		}
	}

}
