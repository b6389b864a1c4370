namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
  using Dorrezo.Evlerio.Beo.Forms;

  /// <summary>
  /// Die Meldungskategorie
  /// </summary>
  public enum MessageCategory
  {
    /// <summary>
    /// Keine Angaben
    /// </summary>
    [DisplayText("Keine Angaben")]
    NoInfo = 0,

    /// <summary>
    /// Validierungsmeldung
    /// </summary>
    [DisplayText("Validierung")]
    Validation = 1,

    /// <summary>
    /// Laufzeitmeldung
    /// </summary>
    [DisplayText("Laufzeit")]
    Runtime = 2,

    /// <summary>
    /// Rechenzentrum
    /// </summary>
    [DisplayText("Rechenzentrum")]
    DataProcessingCenter = 3
  }
}
