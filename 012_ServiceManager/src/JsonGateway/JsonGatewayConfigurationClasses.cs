using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JsonGateway
{
    /// <summary>
    /// WebSocket configuration settings
    /// </summary>
    public class WebSocketConfiguration : ICloneable
    {
        public const int DefaultNonSecurePort = 8100;
        public const int DefaultSecurePort = 8101;

        /// <summary>
        /// By default the socket server listens only on the loopback address, so other hosts cannot
        /// reach it until BindAddress is changed.
        /// </summary>
        public const string  DefaultBindAddress = "127.0.0.1";
        
        /// <summary>
        /// Non-secure server port.
        /// </summary>
        /// <value>The port.</value>
        public int NonSecurePort { get; set; }

        /// <summary>
        /// Secure server port.
        /// </summary>
        /// <value>The port.</value>
        public int SecurePort { get; set; }

        /// <summary>
        /// Server bind address.
        /// </summary>
        public string BindAddress { get; set; }

        public WebSocketConfiguration()
        {
            NonSecurePort = DefaultNonSecurePort;
            SecurePort = DefaultSecurePort;
            BindAddress = DefaultBindAddress;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Webserver configuration settings - Used to give access to rest API and HTML Pages
    /// </summary>
    public class WebserverConfiguration : ICloneable
    {
        public const bool DefaultUseHTTPSVideoStreaming = false;

        public const int DefaultReverseProxyPort = 8087;

        /// <summary>
        /// This default is an absolute path on drive D, so a machine without that folder needs
        /// WebserverRoot set in its configuration.
        /// </summary>
        public const string DefaultWebserverRoot = @"D:\Valdavia\VideoManager\JsonGatewayService\Webserver";

        public const int DefaultHttpPort = 8085;
        public const int DefaultHttpsPort = 8086;
        /// <summary>
        /// With false, the pages and paths in the free-access lists still ask for HTTP credentials
        /// until this flag is turned on.
        /// </summary>
        public const bool DefaultFullFreeAccess = false;

        public const string DefaultHttpServerUser = "root";
        /// <summary>
        /// The default password is empty, so the "root" account has no password until one is
        /// configured.
        /// </summary>
        public const string DefaultHttpServerUserPassword = "";

        public bool UseHTTPSVideoStreaming { get; set; }

        /// <summary>
        /// Reverse proxy port.
        /// </summary>
        /// <value>The port.</value>
        public int ReverseProxyPort { get; set; }

        /// <summary>
        /// The HTTP Server working folder
        /// </summary>
        public string WebserverRoot { get; set; }

        /// <summary>
        /// The page names that should be accessible without authentication
        /// (the name is without quotes, without http or https prefix, without port, without path)
        /// e.g.   for "http://127.0.0.1:8085/MyPage/VideoViewer.html", the expected name for this array would be "VideoViewer.html"
        /// </summary>
        public string[] FreeAccessPages
        {
            // The getter returns a fresh array, so editing that array leaves the settings
            // unchanged; add to FreeAccessPagesList or assign a whole new array instead.
            get { return FreeAccessPagesList.ToArray(); }
            // The setter copies the array into a new list, so later edits to the caller's array
            // are not seen. A null array makes the List constructor throw ArgumentNullException.
            set { FreeAccessPagesList = new List<string>(value); }
        }
        /// <summary>
        /// The page relative paths that should be accessible without authentication (List)
        /// </summary>
        public string[] FreeAccessPath {
            // Works like FreeAccessPages: the getter returns a copy and the setter replaces
            // FreeAccessPathList with a new list built from the array.
            get { return FreeAccessPathList.ToArray(); }
            set { FreeAccessPathList = new List<string>(value); }
        }

        /// <summary>
        /// The SSL certificate which is used to encrypt the HTTPS connections 
        /// </summary>
        public SSLCertificate SSLCertificate { get; set; }

        /// <summary>
        /// The HTTP Client port
        /// </summary>
        public int HttpPort { get; set; }

        /// <summary>
        /// The HTTPS Client port
        /// </summary>
        public int HttpsPort { get; set; }

        /// <summary>
        /// Should the HTTP/HTTPS Gateways allow access to FreeAccessPages and FreeAccessPath without http credentials?
        /// </summary>
        public bool FullFreeAccess { get; set; }

        /// <summary>
        /// The HTTP Server user name used for HTTP authentification
        /// </summary>
        public string HttpServerUser { get; set; }
        /// <summary>
        /// The HTTP Server user password used for HTTP authentification
        /// </summary>
        public string HttpServerUserPassword { get; set; }

        /// <summary>
        /// list containing the page name that can be access without authentication
        /// </summary>
        [XmlIgnore]
        public List<string> FreeAccessPagesList { get; set; }

        /// <summary>
        /// list containing the page relative path name that can be access without authentication
        /// </summary>
        [XmlIgnore]
        public List<string> FreeAccessPathList { get; set; }

        /// <summary>
        /// The XML serializer calls this constructor before reading, so any element missing from
        /// the file keeps the default set here. The array properties are what get serialized,
        /// because both lists are marked XmlIgnore.
        /// </summary>
        public WebserverConfiguration()
        {
            UseHTTPSVideoStreaming = DefaultUseHTTPSVideoStreaming;
            ReverseProxyPort = DefaultReverseProxyPort;
            WebserverRoot = DefaultWebserverRoot;
            // Assigning through the array properties, not the lists, is what creates the two
            // lists; without these two lines FreeAccessPagesList and FreeAccessPathList stay null
            // and both array getters throw.
            FreeAccessPages = new string[0];
            FreeAccessPath = new string[0];
            // Every new instance gets its own certificate settings.
            SSLCertificate = new SSLCertificate();
            HttpPort = DefaultHttpPort;
            HttpsPort = DefaultHttpsPort;
            FullFreeAccess = DefaultFullFreeAccess;
            HttpServerUser = DefaultHttpServerUser;
            HttpServerUserPassword = DefaultHttpServerUserPassword;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // MemberwiseClone is shallow, so the copy gets its own lists and certificate settings:
            // an edit to the copy must not change this object.
            WebserverConfiguration copy = (WebserverConfiguration)MemberwiseClone();
            copy.FreeAccessPagesList = new List<string>(FreeAccessPagesList);
            copy.FreeAccessPathList = new List<string>(FreeAccessPathList);
            copy.SSLCertificate = (SSLCertificate)SSLCertificate.Clone();
            return copy;
        }
    }

    /// <summary>
    /// SSL Certificate settings
    /// </summary>
    public class SSLCertificate : ICloneable
    {
        public const string DefaultCertificateName = "VMSSLCertificate.pfx";
        public const string DefaultCertificatePassword = "";

        /// <summary>
        /// The name of the certificate file.
        /// </summary>
        public string CertificateName { get; set; }

        /// <summary>
        /// The Password needed to use the certificate
        /// </summary>
        public string CertificatePassword { get; set; }

        public SSLCertificate()
        {
            CertificateName = DefaultCertificateName;
            CertificatePassword = DefaultCertificatePassword;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class ThumbnailSize : ICloneable
    {
        public const int DefaultWidth = 160;
        /// <summary>
        /// A height of 0 is the default while the width is 160, so whatever uses these settings has
        /// to handle a zero height.
        /// </summary>
        public const int DefaultHeight = 0;

        /// <summary>
        /// Width size in pixel
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Height size in pixel
        /// </summary>
        public int Height { get; set; }

        public ThumbnailSize()
        {
            Width = DefaultWidth;
            Height = DefaultHeight;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class AppleCertificate : ICloneable
    {
        public const string DefaultCertificateName = "Certificats_GARVAREN_VIDEOMANAGER_PUSH_PROD.p12";
        public const string DefaultCertificatePassword = "";
        /// <summary>
        /// The push certificate counts as production by default; set this to false when a
        /// development certificate is used.
        /// </summary>
        public const bool DefaultIsProduction = true;

        /// <summary>
        /// The Apple certificate file name
        /// </summary>
        public string CertificateName { get; set; }

        /// <summary>
        /// The Apple certificate password
        /// </summary>
        public string CertificatePassword { get; set; }

        /// <summary>
        /// Is production certificate
        /// </summary>
        public bool IsProduction { get; set; }

        public AppleCertificate()
        {
            CertificateName = DefaultCertificateName;
            CertificatePassword = DefaultCertificatePassword;
            IsProduction = DefaultIsProduction;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// No constructor is defined, so new instances start with 0 width and height, a null Technology
    /// and both flags false.
    /// </summary>
    public class AlertPictureScaling : ICloneable, IComparable<AlertPictureScaling>
    {
        /// <summary>
        /// The streaming image width  size used by JsonGateway to resize alert picture
        /// </summary>
        public int DestinationStreamingWidth { get; set; }

        /// <summary>
        /// The streaming image height size used by JsonGateway to resize alert picture
        /// </summary>
        public int DestinationStreamingHeight { get; set; }

        /// <summary>
        /// The technology CA4K, CA8K ... used as key to determine which scaling to use
        /// </summary>
        public string Technology { get; set; }

        /// <summary>
        /// Shortcut specifying whether the scaling operation must be performed.
        /// This is up to management tool to set this flag according to its resolution.
        /// </summary>
        public bool ScaleAlertPicture { get; set; }

        /// <summary>
        /// Whether the alert picture is skipped.
        /// </summary>
        public bool SkipAlertPicture { get; set; }
        
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // Every member is a value type or an immutable string, so this shallow copy is fully
            // independent of the original.
            return MemberwiseClone();
        }

        /// <summary>
        /// Returns 0 when all settings are equal, -1 otherwise.
        /// </summary>
        public int CompareTo(AlertPictureScaling other)
        {
            // This is only an equality test and not an ordering: any difference returns -1 in both
            // directions, so a.CompareTo(b) and b.CompareTo(a) both give -1. Sorting with it gives
            // no useful order. A null other throws NullReferenceException.
            if (DestinationStreamingHeight != other.DestinationStreamingHeight)
                return -1;
            if (DestinationStreamingWidth != other.DestinationStreamingWidth)
                return -1;
            if (ScaleAlertPicture != other.ScaleAlertPicture)
                return -1;
            if (SkipAlertPicture != other.SkipAlertPicture)
                return -1;
            // The string != operator compares by value and case-sensitively, so "ca4k" and "CA4K"
            // count as different.
            if (Technology != other.Technology)
                return -1;
            return 0;
        }
    }

    public class MasterLogin : ICloneable
    {
        /// <summary>
        /// The master password defaults to empty, the same as every other default secret in this
        /// file.
        /// </summary>
        public const string DefaultUsername = "json1";
        public const string DefaultPassword = "";

        /// <summary>
        /// The master login
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// The password
        /// </summary>
        public string Password { get; set; }

        public MasterLogin()
        {
            Username = DefaultUsername;
            Password = DefaultPassword;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

}
