/*
 * Converts the analytics VMS type setting between the numeric code it stores and the name the
 * property grid shows. The codes and names are parallel arrays paired by index. ConvertFrom takes
 * either a name in any case or an exact code, and it returns the code. ConvertTo turns a known
 * code back into its name. Unknown text is refused with an ArgumentException.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace ServiceManager
{
    /// <summary>
    /// The VMS type of the analytics streaming server's remote trigger. The setting holds the
    /// numeric code as text ("22001" to "22007", the service's TriggerRemoteVMSType values); the
    /// grid shows and takes the type's name.
    /// </summary>
    public class VMSTypeConverter : StringConverter
    {
        /// <summary>
        /// Both arrays must keep the same length and order, because entry i of codes pairs with
        /// entry i of names.
        /// </summary>
        private static readonly string[] codes = { "22001", "22002", "22003", "22004", "22005", "22006", "22007" };
        private static readonly string[] names =
        {
            "TCPNotification",
            "MADNotification",
            "MADNotification_Only_AlertObj",
            "MADNotification_Only_GARVAREN",
            "MAENotification",
            "MAENotification_Only_AlertObj",
            "MAENotification_Only_GARVAREN",
        };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        /// <summary>
        /// The drop-down lists the codes, and the grid displays each one through ConvertTo as its
        /// name.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new StandardValuesCollection(codes);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);
            text = text.Trim();
            // Names are tried first: " maenotification " trims to "maenotification", matches index
            // 4, and gives "22005". Failing that, an exact code such as "22003" is found at index
            // 2 and returned unchanged.
            int index = Array.FindIndex(names, n => string.Equals(n, text, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
                index = Array.IndexOf(codes, text);
            if (index < 0)
                throw new ArgumentException(string.Format("'{0}' is not a VMS type.", text));
            return codes[index];
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only a string that is a listed code is shown as a name; any other value falls
            // through to the base converter.
            if (destinationType == typeof(string) && value is string)
            {
                int index = Array.IndexOf(codes, (string)value);
                if (index >= 0)
                    return names[index];
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
