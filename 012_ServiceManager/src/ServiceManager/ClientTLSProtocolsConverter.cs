using System.ComponentModel;

namespace ServiceManager
{
    /// <summary>
    /// The TLS protocol choice of a web service client, held as one name such as "TLS10_11_12"
    /// (TLS 1.0, 1.1 and 1.2). Only the names of the list can be chosen.
    /// </summary>
    public class ClientTLSProtocolsConverter : StringConverter
    {
        private static readonly string[] protocolChoices = { "TLS10_11_12", "TLS11_12", "TLS12" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new StandardValuesCollection(protocolChoices);
    }
}
