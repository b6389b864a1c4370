using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Enumeration der Abrechnungsstati
  /// </summary>
  public enum AccountingTransferStatus
  {
    /// <summary>
    /// Enum - KeineAngabe
    /// </summary>
    KeineAngabe,

    /// <summary>
    /// Enum - OK
    /// </summary>
    OK,

    /// <summary>
    /// Enum - FachlicheVerletzung
    /// </summary>
    FachlicheVerletzung,

    /// <summary>
    /// Enum - KeineBerechtigungWebService
    /// </summary>
    KeineBerechtigungWebService,

    /// <summary>
    /// Enum - Wartung
    /// </summary>
    Wartung,

    /// <summary>
    /// Enum - InternerFehler
    /// </summary>
    InternerFehler,

    /// <summary>
    /// Enum - UngueltigeStammdaten
    /// </summary>
    UngueltigeStammdaten,
  }
}
