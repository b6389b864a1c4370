namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Kennzeichnung einer Leistungsziffer
  /// </summary>
  public enum LeistungszifferDescriptor
  {
    /// <summary>
    /// Keine Kennzeichnung
    /// </summary>
    None = 0,

    /// <summary>
    /// Behandlerwechsel
    /// </summary>
    CareProviderSwap = 1,

    /// <summary>
    /// Pseudoziffer
    /// </summary>
    Pseudo = 2,

    /// <summary>
    /// DMP
    /// </summary>
    DMP = 3,

    /// <summary>
    /// Blanko
    /// </summary>
    Blanko = 4,

    /// <summary>
    /// Leistung vor der Einschreibung
    /// </summary>
    VorEinschreibeLeistung = 5,

    /// <summary>
    /// Wechsel des Behandlers
    /// </summary>
    CareProviderChange = 6,

    // Flat rates that 020's contract catalogue does not offer for selection.
    /// <summary>
    /// Wegeentfernungspauschale
    /// </summary>
    WegeentfernungsPauschale = 7,

    /// <summary>
    /// Besuchspauschale
    /// </summary>
    BesuchsPauschale = 8,

    /// <summary>
    /// weitere Besuchspauschale
    /// </summary>
    AdditionalBesuchsPauschale = 9
  }
}
