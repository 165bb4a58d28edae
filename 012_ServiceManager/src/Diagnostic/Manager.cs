/*
 * Holds the address, UDP port, SNMP type and community string of one manager entry, defaulting to
 * port 162, SNMPv2 and community "public". Clone copies it, and CompareTo returns 0 only when all
 * four fields match, otherwise -1.
 */
#region usings

using ServiceManager;
using System;

#endregion usings

namespace Diagnostic
{
    public class Manager : ICloneable, IComparable<Manager>
    {
        #region members

        public const string DefaultHostIPAddress = "0.0.0.0";
        /// <summary>
        /// This int constant is assigned to the uint UDPPort; the implicit constant conversion
        /// compiles because 162 is non-negative.
        /// </summary>
        public const int DefaultUDPPort = 162;
        public const SNMPType DefaultType = SNMPType.SNMPv2;
        public const string DefaultCommunity = "public";

        public string HostIPAddress { get; set; }

        public uint UDPPort { get; set; }

        public SNMPType Type { get; set; }

        public string Community { get; set; }

        #endregion members

        #region constructors

        public Manager()
        {
            HostIPAddress = DefaultHostIPAddress;
            UDPPort = DefaultUDPPort;
            Type = DefaultType;
            Community = DefaultCommunity;
        }

        #endregion constructors

        #region methods

        public object Clone() => MemberwiseClone();

        /// <summary>
        /// Checks address, port, community and then type. The first mismatch returns -1, and no
        /// path returns 1, so only the equality result carries meaning.
        /// </summary>
        public int CompareTo(Manager other)
        {
            if (HostIPAddress != other.HostIPAddress)
            {
                return -1;
            }

            if (UDPPort != other.UDPPort)
            {
                return -1;
            }

            if (Community != other.Community)
            {
                return -1;
            }

            if (Type != other.Type)
            {
                return -1;
            }

            return 0;
        }

        #endregion methods
    }
}
