/*
 * Holds security settings: SSL and signature certificate names with flags for accepting
 * self-signed ones, a TLS protocol list, switches that disable individual ports, and a login time
 * limit. The constructor copies each Default constant into its property. A fresh instance
 * therefore accepts self-signed certificates and leaves every listed port enabled. Clone returns a
 * shallow copy, and since its string properties are immutable the copy is still independent.
 */
using System;

namespace Management
{
    public class Security: ICloneable
    {
        /// <summary>
        /// This class only stores the certificate names as strings; it does no lookup or validation
        /// on them.
        /// </summary>
        public const string DefaultCertificateName = "VMSSLCertificate";
        public const bool DefaultAcceptSelfSignedCertificate = true;
        public const string DefaultSignatureCertificateName = "VMSignatureCertificate";
        public const bool DefaultAcceptSelfSignedSignatureCertificate = true;
        /// <summary>
        /// A single string that lists protocol names separated by spaces; the class does not parse
        /// or check it, so any text can be set.
        /// </summary>
        public const string DefaultUseTLSProtocols = "Tls Tls11 Tls12";
        /// <summary>
        /// Every port-disable default is false, so each port starts enabled. Most names match ports
        /// that Communication holds; the Netterm and client ports have no property there.
        /// </summary>
        public const bool DefaultDisableNettermConnectionServerPort = false;
        public const bool DefaultDisableClientConnectionServerPort = false;
        public const bool DefaultDisableClientConnectionServerPortEncrypted = false;
        public const bool DefaultDisableTracker3DConnectionServerPort = false;
        public const bool DefaultDisableTranscoderConnectionServerPort = false;
        public const bool DefaultDisableASSConnectionServerPort = false;
        public const bool DefaultDisableJsonConnectionServerPort = false;
        public const bool DefaultDisableCMSConnectionServerPort = false;
        public const bool DefaultDisableCMSConnectionServerPortEncrypted = false;
        /// <summary>
        /// A time limit in seconds, as the Sec suffix says; it starts at 60.
        /// </summary>
        public const int DefaultMaxLogInTimeSec = 60;

        public string CertificateName { get; set; }
        public bool AcceptSelfSignedCertificate { get; set; }
        public string SignatureCertificateName { get; set; }
        public bool AcceptSelfSignedSignatureCertificate { get; set; }
        public string UseTLSProtocols { get; set; }
        public bool DisableNettermConnectionServerPort { get; set; }
        public bool DisableClientConnectionServerPort { get; set; }
        public bool DisableClientConnectionServerPortEncrypted { get; set; }
        public bool DisableTracker3DConnectionServerPort { get; set; }
        public bool DisableTranscoderConnectionServerPort { get; set; }
        public bool DisableASSConnectionServerPort { get; set; }
        public bool DisableJsonConnectionServerPort { get; set; }
        public bool DisableCMSConnectionServerPort { get; set; }
        public bool DisableCMSConnectionServerPortEncrypted { get; set; }
        public int MaxLogInTimeSec { get; set; }
        //==========================================================================================================

        #region ctor

        public Security()
        {
            this.CertificateName = Security.DefaultCertificateName;
            this.AcceptSelfSignedCertificate = Security.DefaultAcceptSelfSignedCertificate;
            this.SignatureCertificateName = Security.DefaultSignatureCertificateName;
            this.AcceptSelfSignedSignatureCertificate = Security.DefaultAcceptSelfSignedSignatureCertificate;
            this.UseTLSProtocols = Security.DefaultUseTLSProtocols;
            this.DisableNettermConnectionServerPort = Security.DefaultDisableNettermConnectionServerPort;
            this.DisableClientConnectionServerPort = Security.DefaultDisableClientConnectionServerPort;
            this.DisableClientConnectionServerPortEncrypted = Security.DefaultDisableClientConnectionServerPortEncrypted;
            this.DisableTracker3DConnectionServerPort = Security.DefaultDisableTracker3DConnectionServerPort;
            this.DisableTranscoderConnectionServerPort = Security.DefaultDisableTranscoderConnectionServerPort;
            this.DisableASSConnectionServerPort = Security.DefaultDisableASSConnectionServerPort;
            this.DisableJsonConnectionServerPort = Security.DefaultDisableJsonConnectionServerPort;
            this.DisableCMSConnectionServerPort = Security.DefaultDisableCMSConnectionServerPort;
            this.DisableCMSConnectionServerPortEncrypted = Security.DefaultDisableCMSConnectionServerPortEncrypted;
            this.MaxLogInTimeSec = Security.DefaultMaxLogInTimeSec;
        }

        #endregion /ctor

        #region methods
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion /methods
    }
}
