using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
  /// <summary>
  /// Gruppen für zusätzliche Medikationsinformationen
  /// </summary>
  public enum EmergencyMedicationGroup
  {
    /// <summary>
    /// Keine Angabe
    /// </summary>
    [DisplayText(" ")]
    None,
    /// <summary>
    /// Beta-Blocker
    /// </summary>
    [DisplayText("Beta-Blocker")]
    BetaBlocker,
    /// <summary>
    /// ACE-Hemmer
    /// </summary>
    [DisplayText("ACE-Hemmer")]
    AceHemmer,
    /// <summary>
    /// Diuretika
    /// </summary>
    [DisplayText("Diuretika")]
    Diuretika,
    /// <summary>
    /// Calcium-Antagonist
    /// </summary>
    [DisplayText("Calcium-Antagonist")]
    CalciumAntagonist,
    /// <summary>
    /// Nitropräparat
    /// </summary>
    [DisplayText("Nitropräparat")]
    Nitropraeparat,
    /// <summary>
    /// Antiarrhythmikum
    /// </summary>
    [DisplayText("Antiarrhythmikum")]
    Antiarrhytmikum,
    /// <summary>
    /// Digitalis
    /// </summary>
    [DisplayText("Digitalis")]
    Digitalis,
    /// <summary>
    /// Beta-Mimetikum
    /// </summary>
    [DisplayText("Beta-Mimetikum")]
    BeraMiemtikum,
    /// <summary>
    /// Kortison
    /// </summary>
    [DisplayText("Kortison")]
    Kortison,
    /// <summary>
    /// Immunsuppressivum
    /// </summary>
    [DisplayText("Immunsuppressivum")]
    Immunsuppressivum,
    /// <summary>
    /// Aldosteron-Antagonist
    /// </summary>
    [DisplayText("Aldosteron-Antagonist")]
    AldosteronAntegonist,
    /// <summary>
    /// Antiepileptikum
    /// </summary>
    [DisplayText("Antiepileptikum")]
    Antiepileptikum,
    /// <summary>
    /// Antidepressivum
    /// </summary>
    [DisplayText("Antidepressivum")]
    Antidepressivum,
    /// <summary>
    /// Neuroleptikum
    /// </summary>
    [DisplayText("Neuroleptikum")]
    Neuroleptikum,
    /// <summary>
    /// Thrombozytenaggregationshemmer
    /// </summary>
    [DisplayText("Thrombozytenaggregationshemmer")]
    Thrombozytenaggregationshemmer,
    /// <summary>
    /// Phenprocoumon
    /// </summary>
    [DisplayText("Phenprocoumon, z.B. Marcumar®")]
    Phenprocoumon,
    /// <summary>
    /// Heparin
    /// </summary>
    [DisplayText("Heparin")]
    Heparin,
    /// <summary>
    /// Faktor VIII / IX
    /// </summary>
    [DisplayText("Faktor VIII / IX")]
    Fakor8,
    /// <summary>
    /// Desmopressin
    /// </summary>
    [DisplayText("Desmopressin, z.B. Minirin®")]
    Desmopressin,
    /// <summary>
    /// Insulin
    /// </summary>
    [DisplayText("Insulin")]
    Insulin,
    /// <summary>
    /// Cholinesterasehemmer
    /// </summary>
    [DisplayText("Cholinesterasehemmer")]
    Cholinesterasehemmer,
    /// <summary>
    /// Opiate
    /// </summary>
    [DisplayText("Opiate")]
    Opiate,
    /// <summary>
    /// NSAR
    /// </summary>
    [DisplayText("NSAR")]
    Nasr,
    /// <summary>
    /// Interne Medikativgruppe "Weitere Angaben"
    /// </summary>
    [DisplayText("Weitere Angaben")]
    WeitereAngaben
  }
}
