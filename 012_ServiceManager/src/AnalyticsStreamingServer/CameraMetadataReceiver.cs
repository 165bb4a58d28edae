/*
 * Holds the metadata receiver settings: login name and password, TLS options and the list of
 * cameras to receive from. Clone copies the scalar settings and rebuilds CameraList from
 * per-camera clones.
 */
#region usings

using System;
using System.Collections.Generic;

#endregion usings

namespace AnalyticsStreamingServer
{
    public class CameraMetadataReceiver : ICloneable
    {
        #region members

        public string NettermUserName { get; set; }
        public string NettermPassword { get; set; }
        public bool AcceptSelfSignedCertificate { get; set; }
        public string TlsProtocols { get; set; }
        public List<Camera> CameraList { get; set; }

        /// <summary>
        /// NettermPassword has no default and starts as null. TlsProtocols keeps several protocol
        /// names in one space-separated string.
        /// </summary>
        public const string DefaultNettermUserName = "admin";
        public const bool DefaultAcceptSelfSignedCertificate = true;
        public const string DefaultTlsProtocols = "Tls Tls11 Tls12";

        #endregion members

        #region constructors

        public CameraMetadataReceiver()
        {
            NettermUserName = DefaultNettermUserName;
            AcceptSelfSignedCertificate = DefaultAcceptSelfSignedCertificate;
            TlsProtocols = DefaultTlsProtocols;
            CameraList = new List<Camera>();
        }

        #endregion constructors

        #region methods

        public object Clone()
        {
            // MemberwiseClone shares the original CameraList, so a fresh list of cloned cameras
            // replaces it. Adding, removing or editing a camera in the copy then leaves the
            // original untouched.
            CameraMetadataReceiver ret = (CameraMetadataReceiver)MemberwiseClone();
            ret.CameraList = new List<Camera>();

            foreach (Camera item in CameraList)
            {
                ret.CameraList.Add((Camera)item.Clone());
            }

            return ret;
        }

        #endregion methods
    }
}
