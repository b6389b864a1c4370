using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Status des Versendevorganges
  /// in der Reihenfolge:
  /// 1. ausstehend
  /// 2. versendet - bedeutet, der Beleg war erfolgreich und soll nicht noch mal an der
  /// Abrechnungsstelle vorbei verwendet werden.
  /// 3. Fehler - zeigt an, daß ein konkreter Fehler vorlag.
  /// </summary>
  public enum DispatchStatus
  {
    /// <summary>
    /// Ausstehend
    /// </summary>
    [DisplayText("Ausstehend")]
    Pending,

    /// <summary>
    /// Versendet
    /// </summary>
    [DisplayText("Versendet")]
    Sent,

    /// <summary>
    /// Fehlerhaft
    /// </summary>
    [DisplayText("Fehler")]
    Failed,
    // An account whose dispatch was cancelled (100's shipping).
    Cancelled
  }
}
