using System;

namespace Bellanix.Lib
{
    /// <summary>
    /// Lenient number conversions for attribute values, CDA time stamps and field ids.
    /// </summary>
    public class Conversions
    {
        /// <summary>
        /// Reads an optional sign and the digits at the start of the value and stops at the first
        /// other character, so "12.5" gives 12, "0315+01" gives 315 and "" or "abc" give 0.
        /// </summary>
        public static int AsInteger(string value)
        {
            if (value == null) return 0;
            string s = value.Trim();
            int i = 0;
            bool negative = false;
            if (i < s.Length && (s[i] == '-' || s[i] == '+'))
            {
                negative = s[i] == '-';
                i++;
            }
            long result = 0;
            while (i < s.Length && Char.IsDigit(s[i]) && result <= int.MaxValue)
            {
                result = result * 10 + (s[i] - '0');
                i++;
            }
            if (negative) result = -result;
            return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, result));
        }

        /// <summary>
        /// The number a form field's name starts with, after any non-digit prefix:
        /// "10_7_3.0" gives 10, "fld12" gives 12; a name without digits gives 0.
        /// </summary>
        public static int FieldIdAsInteger(string fieldId)
        {
            if (fieldId == null) return 0;
            int i = 0;
            while (i < fieldId.Length && !Char.IsDigit(fieldId[i])) i++;
            return AsInteger(fieldId.Substring(i));
        }
    }
}
