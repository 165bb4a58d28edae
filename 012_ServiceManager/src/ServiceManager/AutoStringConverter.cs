/*
 * Serves as the TypeConverter of a string setting, so the grid shows a drop-down of suggestions
 * while still allowing any typed value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace ServiceManager
{
    /// <summary>
    /// A free text setting whose drop-down offers the property's default value (its DefaultValue
    /// attribute) beside the current one. Typed text is taken without surrounding blanks.
    /// </summary>
    public class AutoStringConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        /// <summary>
        /// Not exclusive, so the grid also accepts text that is not in the list.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => false;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The default comes first, then the current value unless it equals the default.
            // Without a context both lookups give nothing and the list is empty.
            List<string> values = new List<string>();
            DefaultValueAttribute defaultValue = context?.PropertyDescriptor?.Attributes[typeof(DefaultValueAttribute)] as DefaultValueAttribute;
            if (defaultValue?.Value is string)
                values.Add((string)defaultValue.Value);
            if (context?.Instance != null && context.PropertyDescriptor != null)
            {
                string current = context.PropertyDescriptor.GetValue(context.Instance) as string;
                if (current != null && !values.Contains(current))
                    values.Add(current);
            }
            return new StandardValuesCollection(values);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Input that is not a string is passed on to StringConverter unchanged.
            if (value is string)
                return ((string)value).Trim();
            return base.ConvertFrom(context, culture, value);
        }
    }
}
