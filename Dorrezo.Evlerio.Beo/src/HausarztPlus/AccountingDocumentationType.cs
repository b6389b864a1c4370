namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Dokumentationsarten bei der Abrechnung
  /// </summary>
  public enum AccountingDocumentationType
  {
    /// <summary>
    /// Unfallkennzeichen
    /// </summary>
    Unfallkennzeichen,

    /// <summary>
    /// Darstellung der definierten Praxisgebühren
    /// </summary>
    Praxisgebuehren,

    /// <summary>
    /// Darstellung der angegebenen Diagnosen
    /// </summary>
    Diagnosen,

    /// <summary>
    /// Darstellung der angegebenen Leistungen
    /// </summary>
    Leistungen,

    /// <summary>
    /// Darstellung der angegebenen Verordnungen
    /// </summary>
    Verordnungen,

    /// <summary>
    /// Darstellung der zusätzlichenen Ausreichungsdaten
    /// </summary>
    Ueberweisungen
  }
}
