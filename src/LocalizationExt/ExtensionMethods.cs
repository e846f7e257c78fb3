/*
 * Extension methods that read display texts for types and properties from their DisplayName,
 * Description and Category attributes. They include inherited attributes and fall back to a
 * default when an attribute is absent. Because the lookup also matches subclasses, the
 * resource-backed attributes in System.ComponentModel are found as well.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace LocalizationExt
{
    public static class ExtensionMethods
    {
        public static string GetDisplayName(this Type aType)
        {
            DisplayNameAttribute attr = (DisplayNameAttribute)aType
                .GetCustomAttributes(typeof(DisplayNameAttribute), true).FirstOrDefault();
            if (attr == null)
            {
                return aType.Name;
            }
            return attr.DisplayName;
        }
        public static string GetDescription(this Type aType)
        {
            DescriptionAttribute attr = (DescriptionAttribute)aType
                .GetCustomAttributes(typeof(DescriptionAttribute), true).FirstOrDefault();
            if (attr == null)
            {
                // Unlike GetDisplayName, a missing attribute gives an empty string rather than the
                // type name.
                return String.Empty;
            }
            return attr.Description;
        }
        public static string GetDisplayName(this PropertyInfo aProperty)
        {
            DisplayNameAttribute attrDispName = (DisplayNameAttribute)aProperty
                .GetCustomAttributes(typeof(DisplayNameAttribute), true).FirstOrDefault();
            if (attrDispName == null)
            {
                return aProperty.Name;
            }
            // The category is prefixed only when a display name exists; e.g. Category "Layout"
            // with DisplayName "Width" gives "Layout. Width".
            CategoryAttribute attrCat = (CategoryAttribute)aProperty
                .GetCustomAttributes(typeof(CategoryAttribute), true).FirstOrDefault();
            if (attrCat == null)
            {
                return attrDispName.DisplayName;
            }
            return String.Format("{0}. {1}", attrCat.Category, attrDispName.DisplayName);
        }

    }
}
