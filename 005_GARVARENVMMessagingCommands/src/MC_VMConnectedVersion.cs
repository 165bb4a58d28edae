/*
 * Carries one version string in an XmlCommand tagged MC_VMConnectedVersion. The string is stored
 * as given, null or empty included, and returned unchanged by VMVersion.
 */
using System;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Change, 6.1.0.0, Support "VideoManager Version" in Client
    /// </summary>
    [Serializable]
    public class MC_VMConnectedVersion : XmlCommand
    {
        [System.Xml.Serialization.SoapIgnore]
        public string VMVersion
        {
            get { return this.vmVersion; }
        }

        private string vmVersion;

        public MC_VMConnectedVersion(string vmVersion)
            : base(XmlCommandID.MC_VMConnectedVersion)
        {
            this.vmVersion = vmVersion;            
        }
    }
}
