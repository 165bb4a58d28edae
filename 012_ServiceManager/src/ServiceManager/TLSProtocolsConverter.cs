using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Security.Authentication;

namespace ServiceManager
{
    /// <summary>
    /// A set of TLS protocols held as one space-separated string of SslProtocols names, such as
    /// "Tls Tls11 Tls12". The drop-down offers the usual sets; typed text must name protocols
    /// only, and is taken in the form "Tls Tls11 Tls12".
    /// </summary>
    public class TLSProtocolsConverter : StringConverter
    {
        private static readonly string[] protocolSets = { "Tls Tls11 Tls12", "Tls11 Tls12", "Tls12" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => false;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new StandardValuesCollection(protocolSets);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);

            List<string> protocols = new List<string>();
            foreach (string name in text.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                SslProtocols protocol;
                if (!Enum.TryParse(name, true, out protocol) || !Enum.IsDefined(typeof(SslProtocols), protocol) || protocol == SslProtocols.None || protocol == SslProtocols.Default)
                    throw new ArgumentException(string.Format("'{0}' is not a TLS protocol.", name));
                if (!protocols.Contains(protocol.ToString()))
                    protocols.Add(protocol.ToString());
            }
            if (protocols.Count == 0)
                throw new ArgumentException("At least one TLS protocol is needed.");
            return string.Join(" ", protocols);
        }
    }
}
