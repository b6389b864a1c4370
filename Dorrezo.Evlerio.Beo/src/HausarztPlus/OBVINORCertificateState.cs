using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Der Status eines SMC-B-Zertifikats an der Telematikumgebung
  /// </summary>
  public enum OBVINORCertificateState
  {
    /// <summary>
    /// Aktiv
    /// </summary>
    [DisplayText("Aktiv")]
    Active,

    /// <summary>
    /// Gesperrt
    /// </summary>
    [DisplayText("Gesperrt")]
    Locked,

    /// <summary>
    /// Keine Information verfügbar
    /// </summary>
    [DisplayText("Keine Angabe")]
    NoInformation
  }
}
