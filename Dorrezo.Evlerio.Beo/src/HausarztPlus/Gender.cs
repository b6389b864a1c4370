namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Geschlecht
  /// </summary>
  public enum Gender
  {
    /// <summary>
    /// Männlich
    /// </summary>
    Male = 0,

    /// <summary>
    /// Weiblich
    /// </summary>
    Female = 1,

    /// <summary>
    /// Beide
    /// </summary>
    Both = 2,
    Undefined
  }
}
