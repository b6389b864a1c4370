using System;

namespace Dorrezo.Evlerio.Beo.Common
{
    /// <summary>
    /// Lets callers write value.GetDisplayText() on an enum member: the text of its
    /// DisplayTextAttribute, or the member name where it has none.
    /// </summary>
    public static class EnumDisplayTextExtensions
    {
        public static string GetDisplayText(this Enum value)
        {
            return ContainerTools.GetDisplayText(value);
        }

        /// <summary>The text of its DisplayTextAttribute, localized through <paramref name="resourceManager"/> where the attribute says so.</summary>
        public static string GetDisplayText(this Enum value, System.Resources.ResourceManager resourceManager, System.Globalization.CultureInfo cultureInfo)
        {
            return ContainerTools.GetDisplayText(value, resourceManager, cultureInfo);
        }
    }
}
