namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
  using Dorrezo.Evlerio.Beo.Forms;

  /// <summary>
  /// Enum MessageType
  /// </summary>
  public enum MessageType
  {
    /// <summary>
    /// undefiniert
    /// </summary>
    [DisplayText("Unbekannt")]
    Undefined = 0,

    /// <summary>
    /// Information
    /// </summary>
    [DisplayText("Information")]
    Information,

    /// <summary>
    /// Warnung
    /// </summary>
    [DisplayText("Warnung")]
    Warning,

    /// <summary>
    /// Fehler
    /// </summary>
    [DisplayText("Fehler")]
    Error
  }
}
