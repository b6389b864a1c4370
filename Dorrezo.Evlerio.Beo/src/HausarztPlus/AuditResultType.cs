namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Bezug des Prüfergebnisses
  /// </summary>
  public enum AuditResultType
  {
    /// <summary>
    /// Leistung
    /// </summary>
    Leistung = 0,

    /// <summary>
    /// Schein
    /// </summary>
    Schein = 1
  }
}
