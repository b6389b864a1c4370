namespace Dorrezo.Evlerio.Beo.Common
{
  /// <summary>
  /// Quartalsindex
  /// </summary>
  public enum QuarterIndex
  {
    /// <summary>
    /// Nicht definiert
    /// </summary>
    Undefined = 0,
    /// <summary>
    /// Erstes Quartal
    /// </summary>
    First = 1,
    /// <summary>
    /// Zweites Quartal
    /// </summary>
    Second = 2,
    /// <summary>
    /// Drittes Quartal
    /// </summary>
    Third = 3,
    /// <summary>
    /// Viertes Quartal
    /// </summary>
    Fourth = 4
  }
}
