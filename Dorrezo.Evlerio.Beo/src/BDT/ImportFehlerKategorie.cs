namespace Dorrezo.Evlerio.Beo.BDT
{
  /// <summary>
  /// Festlegen, auf welcher Basis die Importfehler angezeigt werden//
  /// InfoType
  /// </summary>
  public enum ImportFehlerKategorie
  {
    /// <summary>
    /// Angaben nicht vollständig
    /// </summary>
    AngabenUnvollstaendig,
    /// <summary>
    /// Angaben fehlerhaft oder ungültig
    /// </summary>
    AngabenFehlerhaft
  }
}
