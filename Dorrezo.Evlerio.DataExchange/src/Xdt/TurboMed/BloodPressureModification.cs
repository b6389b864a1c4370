namespace Dorrezo.Evlerio.DataExchange.Xdt.TurboMed
{
  using System.Text.RegularExpressions;

  /// <summary>
  /// Modification interface used to modify values.
  /// </summary>
  internal class BloodPressureModification : IModification
  {
    /// <summary>
    /// Returns the value without modification.
    /// </summary>
    /// <param name="field">Input value</param>
    /// <returns>Nonmodifyed value</returns>
    public string ModifyField(string field)
    {
      return field;
    }

    /// <summary>
    /// Bloodpressure gets input in form syst/diast
    /// and should be returned in form syst:diast.
    /// </summary>
    /// <param name="value">Input value</param>
    /// <returns>Modifyed value</returns>
    public string ModifyValue(string value)
    {
      // RightToLeft takes the last slash in the value. "120/80" gives "120:80".
      Regex r = new Regex(".*(?<syst>\\d{2,3})/", RegexOptions.RightToLeft);
      Match m = r.Match(value);
      Regex r2 = new Regex("/(?<diast>\\d{2,3})", RegexOptions.RightToLeft);
      Match m2 = r2.Match(value);
      // If there is no match, the groups are empty and the result is just ":".
      return m.Groups["syst"].Value + ":" + m2.Groups["diast"].Value;
    }
  }
}
