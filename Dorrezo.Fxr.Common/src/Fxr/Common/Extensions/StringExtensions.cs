using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Extensions
{
  public static class StringExtensions
  {
    /// <summary>
    ///  Returns true, if the String-Object is null or empty.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool IsNullOrEmpty(this string value)
    {
      return string.IsNullOrEmpty(value);
    }

    /// <summary>
    /// Returns true, if a string is well-formed XML.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool IsXml(this string value)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(value);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    public static bool IsNotNullOrEmpty(this string value)
    {
      return !IsNullOrEmpty(value);
    }

    /// <summary>
    /// Compares two string objects literally.
    /// </summary>
    /// <param name="leftValue"></param>
    /// <param name="rightValue"></param>
    /// <returns>Boolean midifying, if the values are not equal.</returns>
    public static bool NotEqualsOrdinal(this string leftValue, string rightValue)
    {
      return String.Compare(leftValue, rightValue, StringComparison.Ordinal) != 0;
    }

    public static bool EqualsOrdinalIgnoreCase(this string leftValue, string rightValue)
    {
      return String.Compare(leftValue, rightValue, StringComparison.OrdinalIgnoreCase) == 0;
    }

    /// <summary>
    /// Compares two string objects literally.
    /// </summary>
    /// <param name="leftValue"></param>
    /// <param name="rightValue"></param>
    /// <returns>Boolean midifying, if the values are equal.</returns>
    public static bool EqualsOrdinal(this string leftValue, string rightValue)
    {
      return String.Compare(leftValue, rightValue, StringComparison.Ordinal) == 0;
    }

    /// <summary>
    /// Sorts the array alphabetically
    /// </summary>
    public static string[] Sort(this string[] value)
    {
      List<string> list = new List<string>(value);
      list.Sort();
      return list.ToArray();
    }

    /// <summary>
    /// Returns the string inclusively but excludes any <i>committed line</i>. This kind
    /// of cropping returns what the current line would hold by the position of <paramref name="position" />.
    /// It makes sense to perform this crop to get the <b>current</b> line.
    /// </summary>
    public static string CutSafelyWithouthCarriageReturnAfter(this string text, int position)
    {
      if (string.IsNullOrEmpty(text)) return "";
      // Only "\r\n" splits lines. A lone "\n" stays inside its line and counts as an ordinary
      // character.
      String[] lines = text.Split(new string[] {"\r\n"}, StringSplitOptions.None);
      String retval = "";
      int i = 0;
      for (int j = 0; j < lines.Length; j++)
      {
        // i counts characters without the line breaks, so position ignores the two-character
        // separators. Example: "ab\r\ncd" at position 3 gives "ab\r\nc" (i reaches 4 on line two,
        // which keeps 2 - (4 - 3) = 1 character).
        i += lines[j].Length;
        lines[j] = i > position ? lines[j].Substring(0, Math.Max(0, lines[j].Length - (i - position))) : lines[j];

        retval += lines[j];                
        if (j+1 < lines.Length) 
          retval += "\r\n";
      }
      return retval;
    }

    public static bool IsNumeric(this string value)
    {
      if (string.IsNullOrEmpty(value)) return false;
      // The patterns are not anchored, so any value containing a digit counts as numeric. For
      // example, "a1b" is true.
      Regex integer = new Regex(@"\d+");
      Regex real = new Regex(@"\d+(" + System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + @")?(\d+)*");
      String fneu = value.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
      fneu = value.Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
      return integer.IsMatch(value) || real.IsMatch(fneu);
    }

    public static bool IsNumericInt(this string value)
    {
      bool isnum = false;
      if (string.IsNullOrEmpty(value)) return false;
      int result = 0;
      // Uses the current culture. A sign and surrounding white space are accepted. Decimals and
      // values outside the Int32 range are rejected.
      if (int.TryParse(value, out result))
        isnum = true;
      return isnum;
    }

    /// <summary>
    /// Crops the <see cref="string"/> to a maxLength.
    /// </summary>
    /// <param name="value">The <see cref="string"/> to crop.</param>
    /// <param name="maxLength">The maximum length.</param>
    public static string TrimToLength(this string value, int maxLength)
    {
      // Null comes back as an empty string. A negative maxLength throws once the value is
      // non-empty.
      var s = value ?? string.Empty;
      if (!string.IsNullOrEmpty(value) && value.Length > maxLength)
      {
        s = value.Substring(0, maxLength);
      }
      return s;
    }

    public static string CropInsertedText(this string value, string text, int endIndex, int maxLength, out int cursorIndex)
    {
      string s;
      // Example: text "abc", value "abXYZc", endIndex 5, maxLength 5. Then len = 3, endIndex
      // becomes 2, substr = "XYZ" and maxTextLength = 2. The result is "abXYc" with cursorIndex 4.
      int len = value.Length >= text.Length ? value.Length - text.Length : 0;
      endIndex = endIndex - len > 0 ? endIndex - len : 0;
      string substr = value.Length > endIndex ? value.Substring(endIndex, len) : text;
      int maxTextLength = maxLength - (value.Length - len);
      if (maxTextLength > 0 && substr.Length > maxTextLength)
      {
        string remainingText = substr.Substring(0, maxTextLength);
        s = text.Insert(endIndex, remainingText);
        cursorIndex = endIndex + remainingText.Length;
      }
      else
      {
        // If the room is zero or less, or the substring fits, text is returned unchanged and the
        // cursor is placed at the adjusted endIndex.
        s = text;
        cursorIndex = endIndex;
      }
      return s;
    }

    /// <summary>
    /// Returns the string exclusively everything behind <paramref name="position" />.
    /// </summary>
    /// <param name="value"></param>
    /// <param name="position"></param>
    /// <returns></returns>
    public static string CutSafelyAfter(this string value, int position)
    {
      if (string.IsNullOrEmpty(value)) return "";
      // Keeps the first position characters: "abcdef" with 3 gives "abc". A negative position
      // throws.
      return position < value.Length ? value.Remove(position) : value;
    }

    /// <summary>
    /// Converts a string to another.
    /// </summary>
    /// <remarks>
    /// The use of this method could be a magnitude slower than basic
    /// string concatenation.  However, using StringBuilder within this
    /// method means we get high performance output for large outputs.
    /// </remarks>
    /// <param name="input">A regular string that serves as input.</param>
    /// <param name="formatInstructions">
    /// A string containing instructions describing how to convert
    /// the string chars to other chars (or whatever).
    /// </param>
    /// <returns>Formatted output as instructed.</returns>
    /// <example>
    /// To convert...
    /// "1234567"
    /// ...to...
    /// "87654321"
    /// ...we'd use a string like...
    /// "{6}{5}{4}{3}{2}{1}{0}"
    /// </example>
    /// <example>
    /// To convert...
    /// "1234567"
    /// ...to...
    /// "923456784"
    /// ...we'd use a string like...
    /// "9{0}{1}{2}{3}{4}{5}{6}84"
    /// </example>
    public static string Format(this string input, string formatInstructions)
    {
      Guard.ArgumentNotNullOrEmptyString(formatInstructions, "formatInstructions");
      Guard.ArgumentNotNullOrEmptyString(input, "input");
      //
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      char[] inputChars = input.ToCharArray();
      string workString = formatInstructions;
      // initialize the sb with the base workString
      sb.Append(workString);
      // for each char out input, find markers of that char position
      // in the form of {x} where x is the position in inputChars.
      for (int i = 0, len = inputChars.Length; i < len; i++)
      {
        string charAsString = inputChars[i].ToString();
        // sb always holds exactly workString, so this swaps the whole buffer for the version with
        // marker {i} filled in. Because markers are filled in index order, an inserted '{' or
        // digit can join literal text into a later marker.
        sb.Replace(workString, workString.Replace(
           // char marker to search and replace
           "{" + i.ToString(System.Globalization.CultureInfo.CurrentUICulture) + "}",
           // the actual char as a string as replacement
           charAsString)
           // set this as current workstring
           );
        workString = sb.ToString();
      }
      // strip out any remaining {n} tokens
      if (workString.Contains("{"))
      {
        // scan for placeholders that don't have a corresponding input char and empty them
        for (int j = 0; j < 20; j++)
        {
          sb.Replace(workString, workString.Replace("{" + j.ToString(System.Globalization.CultureInfo.CurrentUICulture) + "}", string.Empty));
          workString = sb.ToString();
        }
      }
      // return as string
      return sb.ToString();
    }
  }
}
