/*
 * Description and DisplayName attributes whose text comes from a resource class. The constructor
 * stores the resource key as the ordinary attribute text. On the first read, that text is replaced
 * by the value of the property with that name on the given type. Later reads return the cached
 * result.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace System.ComponentModel
{
    public class DescriptionResAttribute : DescriptionAttribute
    {
        Type resourceType;
        /// <summary>
        /// Set after the first lookup, whether or not it found a property, so reflection runs once
        /// per attribute instance.
        /// </summary>
        bool readValue;

        public DescriptionResAttribute(Type ResourceType, string ResourceKey)
            : base(ResourceKey)
        {
            this.resourceType = ResourceType;
        }

        public override string Description
        {
            get
            {
                if (!readValue)
                {
                    // base.Description still holds the key at this point; if no public property
                    // has that name, the key itself is returned.
                    PropertyInfo pi = resourceType.GetProperty(base.Description);
                    if (pi != null)
                    {
                        // GetValue with a null target reads a static property, and the result must
                        // be a string for the cast to succeed.
                        base.DescriptionValue = (string)pi.GetValue(null, null);
                    }
                    readValue = true;
                }

                return base.Description;
            }
        }
    }

    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Method |
        AttributeTargets.Property |
        AttributeTargets.Field |
        AttributeTargets.Event)]
    public class DisplayNameResAttribute : DisplayNameAttribute
    {
        Type resourceType;
        bool readValue;

        public DisplayNameResAttribute(Type ResourceType, string ResourceKey)
            : base(ResourceKey)
        {
            this.resourceType = ResourceType;
        }

        public override string DisplayName
        {
            get
            {
                if (!readValue)
                {
                    // The same lookup as for descriptions: an unmatched key stays as the display
                    // name.
                    PropertyInfo pi = resourceType.GetProperty(base.DisplayName);
                    if (pi != null)
                    {
                        base.DisplayNameValue = (string)pi.GetValue(null, null);
                    }
                    readValue = true;
                }

                return base.DisplayName;
            }
        }
    }
}
