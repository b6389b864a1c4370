namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
  /// <summary>
  /// Definiert die Reihenfolge der formatierten Ausgabe für das Patientenobjekt
  /// </summary>
  public enum CustomStringOrder
  {
    /// <summary>
    /// Vorname Nachname
    /// </summary>
    NormalOrder,
    /// <summary>
    /// Nachname Vorname
    /// </summary>
    FirstNameAndNameReversed,
    /// <summary>
    /// Nachname, Vorname
    /// </summary>
    FirstNameAndTitleReversed
  }
}
