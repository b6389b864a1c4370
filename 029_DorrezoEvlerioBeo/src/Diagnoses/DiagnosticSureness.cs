using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
  /// <summary>
  /// Gibt die Art der Diagnosensicherheit an und wird in DiagnoseSatz als solcher definiert
  /// </summary>
  public enum DiagnosticSureness
  {
    /// <summary>
    /// no value
    /// </summary>
    [DisplayText("")]
    None,
    /// <summary>
    /// Gesicherte Diagnose, nachgewiesen, das erkannte Krankheitsbild ist tatsächlich vorhanden
    /// Stammdatenfelder: FK6003
    /// </summary>
    [DisplayText("G")]
    Assured,
    /// <summary>
    /// Zusatzkennzeichnung gemäß EBM, ist bei der Diagnose Z oder G vorzusehen, und zwar dann, wenn ein vorliegendes
    /// Krankheitsbild nicht den Grad oder das Ausmaß einer Erkrankung im versicherungsrechtlichen Sinne erreicht. Wird von
    /// DMP genutzt.
    /// </summary>
    [DisplayText("Z")]
    ConditionAfter,
    /// <summary>
    /// Ausgeschlossene Diagnose, die (mit hoher Wahrscheinlichkeit) sicher ist, mit der die Nichtexistenz einer Erkrankung
    /// festgestellt wird. Wird von DMP genutzt.
    /// Stammdatenfelder: FK6003
    /// </summary>
    [DisplayText("A")]
    ExclusionOf,
    /// <summary>
    /// (V-Vermutete) Verdachtsdiagnose, deren Richtigkeit nachgewiesen werden soll. Formal kann jede Diagnoseart als
    /// Verdachtsdiagnose gekennzeichnet werden, inhaltlich wird jedoch die Z-Kennzeichnung hauptsächlich dafür verwendet.
    /// Stammdatenfelder: FK6003
    /// </summary>
    [DisplayText("V")]
    SuspicionOf
  }
}
