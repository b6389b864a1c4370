using Dorrezo.Evlerio.Beo.Forms;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Fachliche Abrechnungsart-Status
  /// Siehe RZ-Anforderung-291
  /// </summary>
  [XmlType(Namespace = "Dorrezo.Evlerio.Beo.HausarztPlus")]
  [XmlRoot(ElementName = "AccountingType", Namespace = "Dorrezo.Evlerio.Beo.HausarztPlus")]
  public enum AccountingType
  {
    /// <summary>
    /// Enum - Abrechnung
    /// </summary>
    Accounting,

    /// <summary>
    /// Enum - Storno
    /// </summary>
    Storno,

    /// <summary>
    /// Enum - Copy
    /// </summary>
    Copy,

    /// <summary>
    /// Enum - TestRun
    /// </summary>
    TestRun,

    /// <summary>The audit of the IV daily statistic (104 DailyStatisticService).</summary>
    Ifl,
    Undetermined,
    // The audit of a patient's participation services (100).
    PatientParticipation,
    // The settlement (Bereinigung) of services billed in a selective contract (049's contract view).
    Bereinigung
  }
}
