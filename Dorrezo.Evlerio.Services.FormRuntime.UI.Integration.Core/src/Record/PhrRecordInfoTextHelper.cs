/*
 * Static string helpers that join two optional values into an info fragment and strip a trailing
 * separator. CreateInfoText treats null or empty values as absent. It ends any non-empty result
 * with the outer separator, so fragments can be placed one after another and the last separator
 * removed with RemoveTrailingString.
 */
using System.Text;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    internal class PhrRecordInfoTextHelper
    {
        private const string _DefaultInnerSeperator = ", ";

        private const string _DefaultOuterSeperator = "; ";
        
        public static string CreateInfoText(string a, string b)
        {
            return CreateInfoText(a, b, _DefaultInnerSeperator, _DefaultOuterSeperator);
        }

        public static string CreateInfoText(string a, string b, string notStartsWith)
        {
            return CreateInfoText(a, b, notStartsWith, _DefaultInnerSeperator, _DefaultOuterSeperator);
        }

        /// <summary>
        /// With the default separators: if both are present the result is "a, b; ", only b gives
        /// "b; ", only a gives "a; ", and neither gives an empty string.
        /// </summary>
        public static string CreateInfoText(string a, string b, string innerSeperator, string outerSeperator)
        {
            StringBuilder result = new StringBuilder();
            if (IsNotNullOrEmpty(a))
            {
                result.Append(a);
            }
            if (IsNotNullOrEmpty(b))
            {
                if (IsNotNullOrEmpty(a))
                {
                    result.Append(innerSeperator).Append(b).Append(outerSeperator);
                }
                else
                {
                    result.Append(b).Append(outerSeperator);    
                }
            }
            else if (IsNotNullOrEmpty(a))
            {
                result.Append(outerSeperator);
            }

            return result.ToString();
        }

        /// <summary>
        /// Follows the same table as the overload above, but a value that starts with notStartsWith
        /// counts as absent. StartsWith(string) compares culture-sensitively and throws for a null
        /// notStartsWith once the value is non-empty.
        /// </summary>
        public static string CreateInfoText(string a, string b, string notStartsWith, string innerSeperator, string outerSeperator)
        {
            StringBuilder result = new StringBuilder();
            if (IsNotNullOrEmptyAndDoesNotStartsWith(a, notStartsWith))
            {
                result.Append(a);
            }
            if (IsNotNullOrEmptyAndDoesNotStartsWith(b, notStartsWith))
            {
                if (IsNotNullOrEmptyAndDoesNotStartsWith(a, notStartsWith))
                {
                    result.Append(innerSeperator).Append(b).Append(outerSeperator);
                }
                else
                {
                    result.Append(b).Append(outerSeperator);
                }
            }
            else if (IsNotNullOrEmptyAndDoesNotStartsWith(a, notStartsWith))
            {
                result.Append(outerSeperator);
            }

            return result.ToString();
        }

        /// <summary>
        /// Removes one trailing occurrence only, so "a; b; " with "; " becomes "a; b". value must
        /// not be null.
        /// </summary>
        public static string RemoveTrailingString(string value, string stringToRemove)
        {
            if (value.EndsWith(stringToRemove))
            {
                return value.Substring(0, value.Length - stringToRemove.Length);
            }
            return value;
        }

        public static bool IsNotNullOrEmpty(string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        private static bool IsNotNullOrEmptyAndDoesNotStartsWith(string value, string notStartsWith)
        {
            return IsNotNullOrEmpty(value) && !value.StartsWith(notStartsWith);
        }
    }
}
