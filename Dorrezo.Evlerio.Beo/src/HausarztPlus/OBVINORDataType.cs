using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Dokumentarten
  /// </summary>
  public enum OBVINORDataType
  {
    /// <summary>
    /// unbekannt
    /// </summary>
    [DisplayText("Unbekannt")]
    Undefined = 0,

    /// <summary>
    /// eArbeitsunfähigkeit
    /// </summary>
    [DisplayText("eAU")]
    eAU = 1,

    /// <summary>
    /// eArztbrief
    /// </summary>
    [DisplayText("eArztbrief")]
    eAB = 2,

    /// <summary>
    /// Einweisungsbrief
    /// </summary>
    [DisplayText("Einweisungsbrief")]
    EB = 3,

    /// <summary>
    /// Eingehender Arztbrief empfangen
    /// </summary>
    [DisplayText("eEmpfangenerArztbrief")]
    eEAB = 5,
    /// <summary>
    /// eAU as CDA document
    /// </summary>
    eAUCDA,
    CDACCPXML,
    // 100's eAB view: any data type, and the radiology report.
    ALL,
    ZRAD,
    // 049's HVG search: a saved medication plan (MRP, MMP), listed with no sender.
    [DisplayText("Medikationsplan (MRP)")]
    MRPSaved,
    [DisplayText("Medikationsplan (MMP)")]
    MMPSaved
  }
}
