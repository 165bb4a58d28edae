/*
 * Carries an MC_UserAccepted command with a client ident and an array of LicenseFeatureInfo
 * entries, both set once by the constructor.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class MC_UserAccepted : XmlCommand
    {
        private int clientIdent;
        private LicenseFeatureInfo[] licenseFeatureInfos;

        [SoapIgnore]
        public int ClientIdent
        {
            get { return clientIdent; }
        }

        [SoapIgnore]
        public LicenseFeatureInfo[] LicenseFeatureInfos
        {
            get { return licenseFeatureInfos; }
        }

        public MC_UserAccepted(int clientIdent, LicenseFeatureInfo[] licenseFeatureInfos)
            : base(XmlCommandID.MC_UserAccepted)
        {
            this.clientIdent = clientIdent;
            // The array reference is kept as passed, so later changes by the caller or by readers
            // of LicenseFeatureInfos alter this command.
            this.licenseFeatureInfos = licenseFeatureInfos;
        }
    }
}
