using System.Collections.Generic;
using System.Text;
using System.ComponentModel; //Noetig fuer die Description Attribute.
using System.Reflection;
using System.Linq;

namespace Dorrezo.Common.Util
{
    /// <summary>
    /// Null-tolerant helpers for collections and enums.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Returns whether the collection is null or has no elements
        /// </summary>
        /// <typeparam name="T"> Type ob elements </typeparam>
        /// <param name="enumerable"> Collection</param>
        /// <returns> true is list is null or empty</returns>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> enumerable)
        {
            if (enumerable == null)
                return true;
            return !enumerable.Any();
        }

        /// <summary>
        /// Converts the elements in a collection to a a single content string
        /// </summary>
        /// <typeparam name="T">Type of elements</typeparam>
        /// <param name="enumerable">Collection</param>
        /// <param name="separator">Separator</param>
        /// <returns>ContentString</returns>
        public static string ToContentString<T>(this IEnumerable<T> enumerable, string separator = ", ")
        {
            // Null elements are skipped entirely. No separator is written for them, so [a, null,
            // b] gives "a, b".
            var sb = new StringBuilder();
            // A null or empty collection yields an empty string, not null.
            if (!enumerable.IsNullOrEmpty())
            {
                foreach (var element in enumerable)
                {
                    if (element == null)
                    {
                        continue;
                    }

                    if (sb.Length > 0)
                        sb.Append(separator);
                    sb.Append(element.ToString());
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Ueber GetCustomAttributes holen wir uns die Description zurueck, da wir bei den Enums fuer jeden Wert eine Description besitzen.
        /// Der Enum-Wert wird mit dessen Description ersetzt (sprechenderer Text); ohne Description wird der Enum-Name geliefert.
        /// </summary>
        /// <param name="enumerationValue">Enum-Wert</param>
        public static string ToDescription(this System.Enum enumerationValue)
        {
            System.Type type = enumerationValue.GetType();
            // Looks the member up by the enum's string name. A combined flags value or an
            // undefined value has no matching member, so its ToString() text is returned.
            MemberInfo[] memInfo = type.GetMember(enumerationValue.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }
            return enumerationValue.ToString();
        }

    }


}
