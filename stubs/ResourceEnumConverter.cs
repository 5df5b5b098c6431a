// Stand-in for Infralution's localization library, which no registry serves: an EnumConverter
// showing each value as the text its ResourceManager holds under TypeName_ValueName.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Infralution.Localization
{
    public class ResourceEnumConverter : EnumConverter
    {
        private ResourceManager resourceManager;

        public ResourceEnumConverter(Type type, ResourceManager resourceManager)
            : base(type)
        {
            this.resourceManager = resourceManager;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Enum)
            {
                return resourceManager.GetString(EnumType.Name + "_" + value, culture) ?? value.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            foreach (var enumValue in Enum.GetValues(EnumType))
            {
                if (Equals(ConvertTo(context, culture, enumValue, typeof(string)), value))
                {
                    return enumValue;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
