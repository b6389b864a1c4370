using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
  /// <summary>
  /// Gruppen für für zusätzliche Informationen zu Diagnosen 
  /// </summary>
  public enum EmergencyDiagnosisOpsGroups
  {
    /// <summary>
    /// Keine Angabe
    /// </summary>
    [DisplayText(" ")]
    None,
    /// <summary>
    /// Asthma bronchiale
    /// </summary>
    [DisplayText("Asthma bronchiale")]
    AsthmaBronchiale,
    /// <summary>
    /// COPD
    /// </summary>
    [DisplayText("COPD")]
    Copd,
    /// <summary>
    /// KHK
    /// </summary>
    [DisplayText("KHK")]
    Khk,
    /// <summary>
    /// Herzinsuffizienz
    /// </summary>
    [DisplayText("Herzinsuffizienz")]
    Herzinsuffizienz,
    /// <summary>
    /// Herzrhythmusstörungen
    /// </summary>
    [DisplayText("Herzrhythmusstörungen")]
    Herzrhythmusstoerungen,
    /// <summary>
    /// Herzschrittmacher
    /// </summary>
    [DisplayText("Herzschrittmacher")]
    Herzschrittmacher,
    /// <summary>
    /// Interner Defibrillator
    /// </summary>
    [DisplayText("Interner Defibrillator")]
    InternerDefibrillator,
    /// <summary>
    /// Zerebrale Krampfanfälle
    /// </summary>
    [DisplayText("Zerebrale Krampfanfälle")]
    ZerebraleKrampfanfaelle,
    /// <summary>
    /// Nervenleiden
    /// </summary>
    [DisplayText("Nervenleiden")]
    Nervenleiden,
    /// <summary>
    /// Angeborene Gerinnungsstörungen
    /// </summary>
    [DisplayText("Angeborene Gerinnungsstörungen")]
    AngeboreneGerinnungsstoerungen,
    /// <summary>
    /// Erworbene Gerinnungsstörungen
    /// </summary>
    [DisplayText("Erworbene Gerinnungsstörungen")]
    ErworbeneGerinnungsstoerungen,
    /// <summary>
    /// Medikamentös induzierte Gerinnungsstörungen
    /// </summary>
    [DisplayText("Medikamentös induzierte Gerinnungsstörungen")]
    MedikamentoesInduzierteGerinnungsstoerungen,
    /// <summary>
    /// Diabetis mellitus
    /// </summary>
    [DisplayText("Diabetes mellitus")]
    DiabetesMellitus,
    /// <summary>
    /// Morbus Addison
    /// </summary>
    [DisplayText("Morbus Addison")]
    MorbusAddison,
    /// <summary>
    /// Glaukom
    /// </summary>
    [DisplayText("Glaukom")]
    Glaukom,
    /// <summary>
    /// Glasauge
    /// </summary>
    [DisplayText("Glasauge")]
    Glasauge,
    /// <summary>
    /// Kontaktlinsen
    /// </summary>
    [DisplayText("Kontaktlinsen")]
    Kontaktlinsen,
    /// <summary>
    /// Dialysepflichtige Niereninsuffizienz
    /// </summary>
    [DisplayText("Dialysepflichtige Niereninsuffizienz")]
    DialysepflichtigeNiereninsuffizienz,
    /// <summary>
    /// Chronische Leberinsuffizienz
    /// </summary>
    [DisplayText("Chronische Leberinsuffizienz")]
    ChronischeLeberinsuffizienz,
    /// <summary>
    /// Relevante Infektionskrankheiten
    /// </summary>
    [DisplayText("Relevante Infektionskrankheiten")]
    RelevanteInfektionskrankheiten,
    /// <summary>
    /// Organtransplantation
    /// </summary>
    [DisplayText("Organtransplantation")]
    Organtransplantation,
    /// <summary>
    /// Bauchaortenaneurysma
    /// </summary>
    [DisplayText("Bauchaortenaneurysma")]
    Bauchaortenaneurysma,
    /// <summary>
    /// Weitere Angaben
    /// </summary>
    [DisplayText("Weitere Angaben")]
    WeitereAngaben
  }
}
