// Stand-in for the outside Infralution localization library: only the ResourceEnumConverter
// that the library's LocalizedEnumConverter derives from, written from its callers.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Infralution.Localization
{
    /// <summary>
    /// Shows an enum value as the resource string named "EnumType_Member", or as the member name
    /// when the resources hold no such string.
    /// </summary>
    public class ResourceEnumConverter : EnumConverter
    {
        private readonly ResourceManager resourceManager;

        public ResourceEnumConverter(Type type, ResourceManager resourceManager)
            : base(type)
        {
            this.resourceManager = resourceManager;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            string name = value == null ? null : Enum.GetName(EnumType, value);
            if (destinationType != typeof(string) || name == null)
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }

            return resourceManager.GetString(EnumType.Name + "_" + name, culture) ?? name;
        }
    }
}
