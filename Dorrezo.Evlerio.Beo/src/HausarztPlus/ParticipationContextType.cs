namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Kontext der aktuellen einwilligung des Patienten
  /// bei Standard - sind alle Berechigungen gesetzt
  /// Bei Proxy -  gibt es eine Vertretungsregelung
  /// </summary>
  public enum ParticipationContextType
  {
    /// <summary>
    /// Kein Wert verfügbar
    /// </summary>
    None,

    /// <summary>
    /// Standard Context
    /// </summary>
    Normal,

    /// <summary>
    /// Proxy Context
    /// </summary>
    Proxy
  }
}
