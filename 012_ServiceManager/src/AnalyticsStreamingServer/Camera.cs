/*
 * Holds one camera's connection settings (address, ports, HTTPS choice, credentials, metadata
 * channel and analytics module choice), and the constructor fills each one from a fixed default.
 * Clone gives an independent copy, and CompareTo reports whether two cameras hold identical
 * settings.
 */
using System;

namespace AnalyticsStreamingServer
{
    public class Camera : ICloneable
    {
        #region members

        public uint CameraUID { get; set; }
        public string CameraIP { get; set; }
        public int HttpPort { get; set; }
        public int HttpsPort { get; set; }
        public bool UseHttps { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// Marks the password so component-model property views show it masked; the stored value is
        /// still a plain string.
        /// </summary>
        [System.ComponentModel.PasswordPropertyText(true)]
        public string Password { get; set; }
        public bool MetadataOnRequest { get; set; }
        public uint MetadataChannel { get; set; }
        public Module Module { get; set; }
        public CameraVAModulePlatform VAModulePlatform { get; set; }

        /// <summary>
        /// Defaults applied by the constructor; Username and Password have no default, so they
        /// start as null.
        /// </summary>
        private const uint DefaultCameraUID = 1900001;
        private const string DefaultCameraIP = "0.0.0.0";
        private const int DefaultHttpPort = 80;
        private const int DefaultHttpsPort = 443;
        private const bool DefaultUseHttps = false;
        private const bool DefaultMetadataOnRequest = false;
        private const uint DefaultMetadataChannel = 0;
        private const Module DefaultModule = Module.ipsintrusion;
        private const CameraVAModulePlatform DefaultVAModulePlatform = CameraVAModulePlatform.None;

        #endregion members

        #region constructors

        public Camera()
        {
            CameraUID = DefaultCameraUID;
            CameraIP = DefaultCameraIP;
            HttpPort = DefaultHttpPort;
            HttpsPort = DefaultHttpsPort;
            UseHttps = DefaultUseHttps;
            MetadataOnRequest = DefaultMetadataOnRequest;
            MetadataChannel = DefaultMetadataChannel;
            Module = DefaultModule;
            VAModulePlatform = DefaultVAModulePlatform;
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// A memberwise copy is fully independent here because every field is a string or a value
        /// type; Module and VAModulePlatform can hold const defaults, so they are enums.
        /// </summary>
        public object Clone() => MemberwiseClone();

        /// <summary>
        /// An equality test in the shape of a comparison. It checks the eleven properties in
        /// declaration order, returns -1 at the first difference and returns 0 only when all of
        /// them match. It never returns 1, so it cannot order cameras. Strings compare by value
        /// with ==, so two null usernames count as equal. A null other throws
        /// NullReferenceException.
        /// </summary>
        public int CompareTo(Camera other)
        {
            if (this.CameraUID != other.CameraUID)
            {
                return -1;
            }

            if (this.CameraIP != other.CameraIP)
            {
                return -1;
            }

            if (this.HttpPort != other.HttpPort)
            {
                return -1;
            }

            if (this.HttpsPort != other.HttpsPort)
            {
                return -1;
            }

            if (this.UseHttps != other.UseHttps)
            {
                return -1;
            }

            if (this.Username != other.Username)
            {
                return -1;
            }

            if (this.Password != other.Password)
            {
                return -1;
            }

            if (this.MetadataOnRequest != other.MetadataOnRequest)
            {
                return -1;
            }

            if (this.MetadataChannel != other.MetadataChannel)
            {
                return -1;
            }

            if (this.Module != other.Module)
            {
                return -1;
            }

            if (this.VAModulePlatform != other.VAModulePlatform)
            {
                return -1;
            }

            return 0;
        }

        #endregion methods
    }
}
