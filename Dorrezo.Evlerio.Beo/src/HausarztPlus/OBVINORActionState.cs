namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Status von OBVINOR Aktionen 
  /// </summary>
  public enum OBVINORActionState
  {
    /// <summary>
    /// Vorgang wurde abgebrochen
    /// </summary>
    cancelled,

    /// <summary>
    /// Vorgang wurde erfolgreich abgeschlossen
    /// </summary>
    successfull,

    /// <summary>
    /// Vorgang wurde fehlerhaft abgeschlossen
    /// </summary>
    error
  }
}
