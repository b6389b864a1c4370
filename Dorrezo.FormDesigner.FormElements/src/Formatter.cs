using System.Text;
using System.Text.RegularExpressions;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Formats a label's text by its format string: a regular expression whose groups take the
    /// text piece by piece, e.g. @"(\d\d)(\d\d)(\d\d\d\d\d)-(\d)" turns "9931225019" into
    /// "99 31 22501-9". Adjacent groups are joined with a space; characters outside the groups
    /// are written as they stand (and skipped in the text where it holds them). Text that does not
    /// fit the format is returned unchanged.
    /// </summary>
    internal static class Formatter
    {
        public static string Format(string formatString, string text)
        {
            if (string.IsNullOrEmpty(formatString) || string.IsNullOrEmpty(text))
            {
                return text;
            }

            StringBuilder result = new StringBuilder();
            int position = 0;
            bool lastWasGroup = false;
            int i = 0;
            while (i < formatString.Length)
            {
                char c = formatString[i];
                if (c == '(')
                {
                    int end = FindGroupEnd(formatString, i);
                    if (end < 0)
                    {
                        return text;
                    }
                    Match match = new Regex("\\G(?:" + formatString.Substring(i + 1, end - i - 1) + ")").Match(text, position);
                    if (!match.Success || match.Length == 0)
                    {
                        return text;
                    }
                    if (lastWasGroup)
                    {
                        result.Append(' ');
                    }
                    result.Append(match.Value);
                    position += match.Length;
                    lastWasGroup = true;
                    i = end + 1;
                }
                else
                {
                    if (c == '\\' && i + 1 < formatString.Length)
                    {
                        c = formatString[++i];
                    }
                    result.Append(c);
                    if (position < text.Length && text[position] == c)
                    {
                        position++;
                    }
                    lastWasGroup = false;
                    i++;
                }
            }
            return position == text.Length ? result.ToString() : text;
        }

        private static int FindGroupEnd(string formatString, int start)
        {
            int depth = 0;
            for (int i = start; i < formatString.Length; i++)
            {
                if (formatString[i] == '\\')
                {
                    i++;
                }
                else if (formatString[i] == '(')
                {
                    depth++;
                }
                else if (formatString[i] == ')' && --depth == 0)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
