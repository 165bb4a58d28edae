/*
 * Base for every command message: it fixes the command identifier and the library version when a
 * subclass is built, and exposes both through read-only properties.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public abstract class XmlCommand
    {
        #region members

        protected readonly XmlCommandID id;
        protected readonly string version = String.Empty;

        #endregion

        #region properties

        [SoapIgnore]
        public string Version
        {
            get
            {
                return version;
            }
        }
        [SoapIgnore]
        public XmlCommandID ID
        {
            get
            {
                return id;
            }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Being internal, this constructor can only be called by types in this assembly, so
        /// outside code cannot derive new commands.
        /// </summary>
        internal XmlCommand( XmlCommandID id )
        {
            this.id = id;
            this.version = Assembly.GetExecutingAssembly().GetName().Version.ToString(4);
        }

        #endregion
    }
}
