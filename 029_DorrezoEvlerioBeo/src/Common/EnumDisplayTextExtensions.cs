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
    }
}
