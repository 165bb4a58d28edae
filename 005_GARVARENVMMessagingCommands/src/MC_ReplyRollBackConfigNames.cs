/*
 * Sends a list of configuration names with a management UID and a controll instance number in a
 * command tagged MC_ReplyRollBackConfigNames. The constructor stores all three, and getter-only
 * properties return them.
 */
using System;
using System.Xml.Serialization;


namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_ReplyRollBackConfigNames: XmlCommand
    {
        private uint managementUID;
        private int  controllInstance;
        /// <summary>
        /// The array is kept by reference, so edits made to it after construction are visible
        /// through ConfigNames; null and empty arrays are stored as given.
        /// </summary>
        private string[] configNames;
            
        #region Properties
        [SoapIgnore]
        public uint ManagementUID
        {
            get
            { return this.managementUID; }
        }

        [SoapIgnore]
        public int ControllInstance
        {
            get
            { return this.controllInstance; }
        }

        [SoapIgnore]
        public string[] ConfigNames
        {
            get
            { return this.configNames; }
        }
        #endregion


        #region Constructor

        public MC_ReplyRollBackConfigNames(uint managementUID, int controllInstance, string[] configNames) :
            base(XmlCommandID.MC_ReplyRollBackConfigNames)
        {
            this.managementUID = managementUID;
            this.controllInstance = controllInstance;
            this.configNames = configNames;
        }

        #endregion
    }
}
