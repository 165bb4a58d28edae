using System;

namespace ServiceManager
{
    /// <summary>
    /// Names the resource keys of a settings property's category, description and display name in
    /// Properties.Resources. GlobalizedSettings reads it to show the property in the grid. An empty
    /// category key leaves the property without a category of its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class GlobalizedPropertyAttribute : Attribute
    {
        public GlobalizedPropertyAttribute(string categoryKey, string descriptionKey, string nameKey)
        {
            CategoryKey = categoryKey;
            DescriptionKey = descriptionKey;
            NameKey = nameKey;
        }

        public string CategoryKey { get; }
        public string DescriptionKey { get; }
        public string NameKey { get; }
    }
}
