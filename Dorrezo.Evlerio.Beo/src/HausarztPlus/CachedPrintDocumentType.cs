namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// DokumentArt
  /// </summary>
  public enum CachedPrintDocumentType
  {
    /// <summary>
    /// Unbekannt
    /// </summary>
    Unknown,

    /// <summary>
    /// Abrechnung
    /// </summary>
    ShippingProtocol
  }
}
