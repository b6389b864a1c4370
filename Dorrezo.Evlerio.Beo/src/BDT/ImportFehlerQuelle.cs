namespace Dorrezo.Evlerio.Beo.BDT
{
  /// <summary>
  /// Herkunft eines Importfehlers
  /// </summary>
  public enum ImportFehlerQuelle
  {
    /// <summary>
    /// Patientenangaben
    /// </summary>
    Patient,
    /// <summary>
    /// Mandantenangaben
    /// </summary>
    Mandant,
    /// <summary>
    /// Behandlerangaben
    /// </summary>
    Behandler,
    /// <summary>
    /// Sonstige Angaben
    /// </summary>
    Sonstiges
  }
}
