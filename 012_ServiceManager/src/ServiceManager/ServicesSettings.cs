using System;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace ServiceManager
{
    /// <summary>
    /// What the settings classes of all services share: the encryption marker of a settings file,
    /// the password mask of the grid, the version stamped on converted files, the labels of the
    /// password rows edited in the open dialog, and the password and address checks.
    /// </summary>
    public static class ServicesSettings
    {
        /// <summary>
        /// Whether the passwords of a settings file are stored encrypted. None marks a file
        /// written before encryption; IsEquals converts it.
        /// </summary>
        public enum CryptoInfo
        {
            None,
            EncType1
        }

        /// <summary>
        /// Shown in the grid for a password that is set; the stored text never shows.
        /// </summary>
        public static string passwordShort = "********";

        /// <summary>
        /// Version of this program, written into a settings file when it is converted.
        /// </summary>
        public static string version = typeof(ServicesSettings).Assembly.GetName().Version.ToString();

        /// <summary>
        /// Grid labels of the password rows edited in the open settings dialog. The dialog clears
        /// it when it opens and adds each label when its row is edited; IsEquals checks only the
        /// passwords whose labels it contains.
        /// </summary>
        public static string password = string.Empty;

        /// <summary>
        /// Checks a password against the guidelines. When it breaks them, the user is shown which
        /// ones, under the label of the password row, and false is returned.
        /// </summary>
        public static bool MeetPasswordGuidelines(string user, string plainPassword, string label)
        {
            PaswordError passwordError = PaswordError.CheckPassword(user, plainPassword);
            if (passwordError.IsValid())
                return true;
            using (PasswordGuidelinesMsgBox passwordGuidelinesMsgBox = new PasswordGuidelinesMsgBox(passwordError, label))
                passwordGuidelinesMsgBox.ShowDialog();
            return false;
        }

        /// <summary>
        /// Tells whether text is a usable IP address or DNS host name. It returns the kind of
        /// address the text was taken for: IPv4 for digits and dots, IPv6 for text with colons,
        /// else the kind Uri.CheckHostName finds; only a well-formed address of that kind, or a DNS
        /// name, is valid.
        /// </summary>
        public static UriHostNameType CheckValidIpOrDns(string address, out bool valid)
        {
            valid = false;
            if (string.IsNullOrEmpty(address))
                return UriHostNameType.Unknown;

            IPAddress ipAddress;
            if (address.Contains(":"))
            {
                valid = IPAddress.TryParse(address, out ipAddress) && ipAddress.AddressFamily == AddressFamily.InterNetworkV6;
                return UriHostNameType.IPv6;
            }

            if (Regex.IsMatch(address, @"^[0-9.]+$"))
            {
                string[] parts = address.Split('.');
                byte part;
                valid = parts.Length == 4 && Array.TrueForAll(parts, p => p.Length > 0 && p.Length <= 3 && byte.TryParse(p, out part));
                return UriHostNameType.IPv4;
            }

            UriHostNameType type = Uri.CheckHostName(address);
            valid = type == UriHostNameType.Dns;
            return type;
        }
    }
}
