namespace Dorrezo.Evlerio.Beo.Gdt
{
  /// <summary>
  /// Aufgezählter Typ der unterstützten GDT-Clients
  /// </summary>
  public enum GdtClient
  {
    /// <summary>
    /// Albis GdtClient
    /// </summary>
    Albis,

    /// <summary>
    /// TurboMed GdtClient
    /// </summary>
    TurboMed,

    /// <summary>
    /// Quincy GdtClient
    /// </summary>
    Quincy,

    /// <summary>
    /// Medical-Center-Software GdtClient
    /// </summary>
    MCS,

    /// <summary>
    /// Medistar GdtClient
    /// </summary>
    Medistar,

    /// <summary>
    /// Dent-3 GdtClient: carries the probe time in field 6227 instead of 8432.
    /// </summary>
    Dent3,

    /// <summary>
    /// Erweiterter Client für weitere GDT-Clients
    /// </summary>
    ExtendedGdtClient,
    BDT,
    Lauer,
    Evlerio,
    // No client set: the GDT client is detected (049's form driver default).
    AutoDetect
  }
}
