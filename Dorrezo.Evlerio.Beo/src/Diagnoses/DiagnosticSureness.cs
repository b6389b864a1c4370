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
    SuspicionOf,

    // Names the patient module's diagnosis dialogs, contract forms and coding checks use for the
    // same kinds (its option set lists G, A, V, Z; the FK6003 letters map as below). Each carries
    // its kind's display text, so a value shows the same letter under whichever name it prints.
    [DisplayText("")]
    NULL = None,
    [DisplayText("")]
    NoSpecification = None,
    [DisplayText("")]
    NotAssigned = None,
    [DisplayText("G")]
    Secure = Assured,
    [DisplayText("G")]
    Found = Assured,
    [DisplayText("Z")]
    Zustand = ConditionAfter,
    [DisplayText("Z")]
    TransInventione = ConditionAfter,
    [DisplayText("A")]
    Excluded = ExclusionOf,
    [DisplayText("A")]
    Ausschluss = ExclusionOf,
    [DisplayText("V")]
    NotExcluded = SuspicionOf,
    [DisplayText("V")]
    Vorstellungsanlass = SuspicionOf,
    // The acute diagnosis 100's participation sender sets.
    Acute = SuspicionOf + 1,
    // A diagnosis for the practice's own use, which 020's OMIM check does not count as coded.
    Internal
  }
}
