namespace Dorrezo.Evlerio.Beo.Diagnoses
{
  /// <summary>
  /// Indiziert ob die Krankheit von einem bestimmten Geschlecht abhängig ist,
  /// beispielsweise für Morbus Basedow Diagnosen
  /// </summary>
  public enum SexRelative
  {
    /// <summary>
    /// None is the default, as it is zero; the remaining values keep their implicit order, so
    /// inserting one shifts the stored numbers.
    /// </summary>
    None,
    Mk,
    Mm,
    Wk,
    Wm
  }
}
