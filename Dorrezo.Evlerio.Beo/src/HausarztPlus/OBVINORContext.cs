using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Fachliche Datentypen zur Designerauswahl im OBVINOR Modul
  /// </summary>
  public enum OBVINORContext
  {
    /// <summary>
    /// Arztbrief/ ärztliche Bescheinigungen
    /// </summary>
    [DisplayText("Arztbrief")]
    Arztbrief,

    /// <summary>
    /// Einweisungsbrief
    /// </summary>
    [DisplayText("Einweisungsbrief")]
    Einweisungsbrief,

    /// <summary>
    /// Telescan für den Bereich Hautheilkunde
    /// </summary>
    [DisplayText("TeleScan Dermatologie")]
    TeleScanDermatologie,

    /// <summary>
    /// Nicht definiert
    /// </summary>
    [DisplayText("nicht definiert")]
    Undefined = 99,

    // Contexts of 100's OBVINOR views and networking dialogs.
    [DisplayText("eRezept")]
    eRezept = 3,
    [DisplayText("KVNO")]
    KVNO,
    [DisplayText("Telemedizin")]
    Telemedizin,
    [DisplayText("VALRODEX")]
    VALRODEX,
    [DisplayText("Vernetzung")]
    NETWORKING
  }
}
