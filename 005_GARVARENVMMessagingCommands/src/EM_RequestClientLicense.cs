/*
 * Asks for a client license. The constructor passes the fixed EM_RequestClientLicense id to the
 * XmlCommand base and stores the Java client ident and a LicenseClientType from
 * GARVAREN.VM.CommonEnums. Both are read-only afterwards.
 */
using System;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class EM_RequestClientLicense : XmlCommand
    {
        private int javaClientIdent;
        /// <summary>
        /// Stored as given; an enum value outside the defined members is not rejected.
        /// </summary>
        private LicenseClientType licenseClientType;

        [System.Xml.Serialization.SoapIgnore]
        public int JavaClientIdent
        {
            get { return javaClientIdent; }
        }

        [System.Xml.Serialization.SoapIgnore]
        public LicenseClientType LicenseClientType
        {
            get { return licenseClientType; }
        }

        public EM_RequestClientLicense(int javaClientIdent, LicenseClientType licenseClientType):
            base(XmlCommandID.EM_RequestClientLicense)
        {
            this.javaClientIdent = javaClientIdent;
            this.licenseClientType = licenseClientType;
        }
    }
}
