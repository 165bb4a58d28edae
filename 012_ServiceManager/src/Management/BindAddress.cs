/*
 * Holds three bind-address strings, for clients, CMS and sub-systems, each starting from its
 * Default constant, and hands out copies through Clone.
 */
using System;

namespace Management
{
    public class BindAddress: ICloneable
    {
        /// <summary>
        /// All three defaults are the same empty string, and the constructor copies them into the
        /// properties.
        /// </summary>
        public const string DefaultBindAddressClients = "";
        public const string DefaultBindAddessCMS = "";
        public const string DefaultBindAddressSubSystems = "";

        public string BindAddressClients { get; set; }
        public string BindAddessCMS { get; set; }
        public string BindAddressSubSystems { get; set; }
        //==========================================================================================================

        #region ctor

        public BindAddress()
        {
            this.BindAddressClients = BindAddress.DefaultBindAddressClients;
            this.BindAddessCMS = BindAddress.DefaultBindAddessCMS;
            this.BindAddressSubSystems = BindAddress.DefaultBindAddressSubSystems;
        }

        #endregion /ctor

        #region methods
        /// <summary>
        /// MemberwiseClone makes a shallow copy, but the properties are immutable strings, so
        /// changing a property on the copy never alters the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion /methods
    }
}
