using Infragistics.Win.UltraWinGrid;
using System;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
  /// <summary>
  /// Class for comparing the birth date values ('dd.mm.yyyy', unknown parts as '00') of two <see cref="UltraGridCell"/>s.
  /// </summary>
  public class BirthDateGridCellComparer : System.Collections.IComparer
  {
    /// <summary>
    /// Implements the Compare method of <see cref="System.Collections.IComparer"/>.
    /// </summary>
    /// <param name="x">First cell to compare</param>
    /// <param name="y">Second cell to compare</param>
    /// <returns><c>value less than 0</c> if x is less than y; <c>0</c> if x equals y; <c>value greater than 0</c> if x is greater than y</returns>
    public int Compare(object x, object y)
    {
      var castX = x as UltraGridCell;
      var castY = y as UltraGridCell;

      // Cells that are missing, null, empty or invalid compare as equal, so their order is left to
      // the grid.
      if (castX == null || castX.Value == null || castY == null || castY.Value == null)
      {
        return 0;
      }

      string dateX = castX.Value as string;
      string dateY = castY.Value as string;

      if (string.IsNullOrEmpty(dateX) || string.IsNullOrEmpty(dateY))
      {
        return 0;
      }

      if (!CheckValidBirthDate(dateX, dateY))
      {
        return 0;
      }

      if (CheckSonderFormat(dateX, dateY))
      {
        return CompareSonderFormat(dateX, dateY);
      }

      DateTime dtX = Convert.ToDateTime(dateX);
      DateTime dtY = Convert.ToDateTime(dateY);

      return DateTime.Compare(dtX, dtY);
    }

    private bool CheckValidBirthDate(string dateX, string dateY)
    {
      // The dots in these patterns match any character. Each pattern allows a day and month of 00
      // only as shown: unknown day; unknown day and month; or a fully unknown 00.00.0000.
      string regExZeroWithType01 = @"^(0[1-9]|1[0-9]|2[0-9]|3[0-1]).(0[1-9]|1[0-2]).(19|20)\d{2}$";
      string regExZeroWithType02 = @"^(0{2}).(0[1-9]|1[0-2]).(19|20)\d{2}$";
      string regExZeroWithType03 = @"^0{2}.0{2}.(19|20)\d{2}$";
      string regExZeroWithType04 = @"^0{2}.0{2}.0{4}$";

      string regExPattern = $"{regExZeroWithType01}|{regExZeroWithType02}|{regExZeroWithType03}|{regExZeroWithType04}";
      Regex regEx = new Regex(regExPattern);

      Match matchX = regEx.Match(dateX);
      Match matchY = regEx.Match(dateY);

      // Match finds a substring, so comparing its value to the input requires the whole string to
      // match.
      if (!matchX.Value.Equals(dateX) || !matchY.Value.Equals(dateY))
      {
        return false;
      }

      // A full date must also exist in its month, for example 31.02 does not.
      DateTime parsed;
      if ((!dateX.StartsWith("00") && !DateTime.TryParse(dateX, out parsed)) || (!dateY.StartsWith("00") && !DateTime.TryParse(dateY, out parsed)))
      {
        return false;
      }

      return true;
    }

    private bool CheckSonderFormat(string dateX, string dateY)
    {
      // Takes the special path if either value lacks a day, so a partial date is never passed to
      // Convert.ToDateTime.
      if (dateX.StartsWith("00") || dateY.StartsWith("00"))
      {
        return true;
      }

      return false;
    }

    private int CompareSonderFormat(String dateX, String dateY)
    {
      if (dateX.Equals("00.00.0000") && dateY.Equals("00.00.0000"))
      {
        return 0;
      }

      // A fully unknown date sorts before every other date.
      if (dateX.Equals("00.00.0000") && !dateY.Equals("00.00.0000"))
      {
        return -1;
      }

      if (dateY.Equals("00.00.0000") && !dateX.Equals("00.00.0000"))
      {
        return 1;
      }

      DateTime dateTimeX = ConvertSonderFormat(dateX);
      DateTime dateTimeY = ConvertSonderFormat(dateY);

      return DateTime.Compare(dateTimeX, dateTimeY);
    }

    private DateTime ConvertSonderFormat(String date)
    {
      DateTime dateTime = DateTime.Now;
      // A missing part counts as the first of its period: 00.05.1980 becomes 1 May 1980 and
      // 00.00.1980 becomes 1 Jan 1980, so it ties with that real date.
      if (date.StartsWith("00.00"))
      {
        dateTime = new DateTime(Convert.ToInt32(date.Substring(6, 4)), 01, 01);
      }
      else if (date.StartsWith("00"))
      {
        dateTime = new DateTime(Convert.ToInt32(date.Substring(6, 4)), Convert.ToInt32(date.Substring(3, 2)), 01);
      }
      else
      {
        dateTime = Convert.ToDateTime(date);
      }

      return dateTime;
    }
  }
}
