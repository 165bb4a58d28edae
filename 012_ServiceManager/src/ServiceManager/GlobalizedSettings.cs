/*
 * Gives settings objects a custom type descriptor for the property grid. Every descriptor call
 * except GetProperties hands over to TypeDescriptor's default lookup. GetProperties wraps each
 * property that carries GlobalizedProperty in a descriptor that swaps in texts from
 * Properties.Resources. That wrapper forwards everything else to the original descriptor.
 */
using System;
using System.ComponentModel;
using ServiceManager.Properties;

namespace ServiceManager
{
    /// <summary>
    /// Base of the settings classes shown in the property grid. Its type descriptor gives each
    /// property marked with GlobalizedProperty the category, description and display name read
    /// from Properties.Resources by the attribute's keys. It adds no serialized member.
    /// </summary>
    public class GlobalizedSettings : ICustomTypeDescriptor
    {
        public GlobalizedSettings()
        {
        }

        /// <summary>
        /// Passing true tells TypeDescriptor to ignore this custom descriptor, so these calls do
        /// not come back into this class and loop.
        /// </summary>
        AttributeCollection ICustomTypeDescriptor.GetAttributes() => TypeDescriptor.GetAttributes(this, true);
        string ICustomTypeDescriptor.GetClassName() => TypeDescriptor.GetClassName(this, true);
        string ICustomTypeDescriptor.GetComponentName() => TypeDescriptor.GetComponentName(this, true);
        TypeConverter ICustomTypeDescriptor.GetConverter() => TypeDescriptor.GetConverter(this, true);
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() => TypeDescriptor.GetDefaultProperty(this, true);
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() => TypeDescriptor.GetEvents(this, true);
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(this, attributes, true);
        /// <summary>
        /// The grid reads and writes values on this object itself.
        /// </summary>
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) => this;

        /// <summary>
        /// The parameterless form goes through the filtered one with no filter, so both return the
        /// same wrapped set.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() => ((ICustomTypeDescriptor)this).GetProperties(null);

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this, attributes, true);
            // The result has the same length and order as the default collection; properties
            // without the attribute are kept as they are.
            PropertyDescriptor[] globalized = new PropertyDescriptor[properties.Count];
            for (int i = 0; i < properties.Count; i++)
            {
                GlobalizedPropertyAttribute keys = properties[i].Attributes[typeof(GlobalizedPropertyAttribute)] as GlobalizedPropertyAttribute;
                globalized[i] = keys == null ? properties[i] : new GlobalizedPropertyDescriptor(properties[i], keys);
            }
            return new PropertyDescriptorCollection(globalized);
        }

        /// <summary>
        /// Passes every call to the property's own descriptor and only replaces the texts. A key
        /// that has no resource text shows as the key itself.
        /// </summary>
        private class GlobalizedPropertyDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor basePropertyDescriptor;
            private readonly GlobalizedPropertyAttribute keys;

            /// <summary>
            /// The base constructor copies the name and attributes of the wrapped descriptor.
            /// </summary>
            public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor, GlobalizedPropertyAttribute keys)
                : base(basePropertyDescriptor)
            {
                this.basePropertyDescriptor = basePropertyDescriptor;
                this.keys = keys;
            }

            /// <summary>
            /// Looked up under Resources.Culture; when no resource has the key, the lookup gives
            /// null and the raw key is returned.
            /// </summary>
            private static string Text(string key) => Resources.ResourceManager.GetString(key, Resources.Culture) ?? key;

            public override string DisplayName => Text(keys.NameKey);
            public override string Description => Text(keys.DescriptionKey);
            /// <summary>
            /// A null or empty category key keeps the category taken from the property's own
            /// attributes.
            /// </summary>
            public override string Category => string.IsNullOrEmpty(keys.CategoryKey) ? base.Category : Text(keys.CategoryKey);

            /// <summary>
            /// Value access, type and converter go to the wrapped descriptor, so the property's own
            /// TypeConverter, such as BoolConverter, still applies.
            /// </summary>
            public override Type ComponentType => basePropertyDescriptor.ComponentType;
            public override bool IsReadOnly => basePropertyDescriptor.IsReadOnly;
            public override Type PropertyType => basePropertyDescriptor.PropertyType;
            public override TypeConverter Converter => basePropertyDescriptor.Converter;
            public override bool CanResetValue(object component) => basePropertyDescriptor.CanResetValue(component);
            public override object GetValue(object component) => basePropertyDescriptor.GetValue(component);
            public override void ResetValue(object component) => basePropertyDescriptor.ResetValue(component);
            public override void SetValue(object component, object value) => basePropertyDescriptor.SetValue(component, value);
            public override bool ShouldSerializeValue(object component) => basePropertyDescriptor.ShouldSerializeValue(component);
        }
    }
}
