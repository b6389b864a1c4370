namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  using Dorrezo.Evlerio.Beo.Forms;

  /// <summary>
  /// Type für den Fehler bei der Abrechnung
  /// </summary>
  public enum AccountingErrorType
  {
    /// <summary>
    /// Keine Angaben
    /// </summary>
    [DisplayText("Keine Angabe")]
    KeineAngabe = 0,

    /// <summary>
    /// Validiertung
    /// </summary>
    [DisplayText("Validierung")]
    Validierung,

    /// <summary>
    /// Runtime
    /// </summary>
    [DisplayText("Laufzeit")]
    Laufzeit,

    /// <summary>
    /// Rechenzentrum
    /// </summary>
    [DisplayText("Rechenzentrum")]
    Rechenzentrum
  }
}
