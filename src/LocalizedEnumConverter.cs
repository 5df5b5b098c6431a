/*
 * Converts enum values to display text, using this assembly's resources for localization.
 */
using Infralution.Localization;

namespace Encore.BL.Infrastructure
{
    public class LocalizedEnumConverter : ResourceEnumConverter
    {
        public LocalizedEnumConverter(System.Type type)
            : base(type, Properties.Resources.ResourceManager)
        {
        }
    }
}
