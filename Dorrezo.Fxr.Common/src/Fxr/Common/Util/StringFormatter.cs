/*
 * Fills numbered placeholders in a format string with single characters of the input, where
 * placeholder {i} becomes the i-th character. For example, format "{0}-{1}{2}" with input "AB"
 * gives "A-B{2}" after the first loop, and the leftover pass removes {2}, giving "A-B". The
 * leftover pass covers only {0} to {8}.
 */
using System.Globalization;
using System.Text;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Util
{
    public sealed class StringFormatter
    {
        public static string Format(string formatString, string input)
        {
            Guard.ArgumentNotNullOrEmptyString(formatString, nameof(formatString));
            Guard.ArgumentNotNullOrEmptyString(input, nameof(input));

            var builder = new StringBuilder();
            var chars = input.ToCharArray();
            string output = formatString;

            builder.Append(output);

            for (int i = 0, length = chars.Length; i < length; ++i)
            {
                string character = chars[i].ToString();
                // Replacing the whole builder content with the replaced string keeps the builder
                // and output in step.
                builder.Replace(output, output.Replace("{"  + i + "}", character));
                output = builder.ToString();
            }

            if (output.Contains("{"))
            {
                for (int i = 0; i < 9; ++i)  // replace leftovers
                {
                    builder.Replace(output, output.Replace("{" + i.ToString(CultureInfo.CurrentUICulture) + "}", string.Empty));
                    output = builder.ToString();
                }
            }

            return builder.ToString();
        }
    }
}
