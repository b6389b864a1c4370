using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
  /// <summary>
  /// Definieren Rabattkategorien
  /// </summary>
  public enum RebateCategories
  {
    /// <summary>
    /// Values are explicit and start at -1, so the order of the members can change without shifting
    /// stored or compared numbers.
    /// </summary>
    [DisplayText("Ohne Rabattkategorien")]
    NoRebateCategories = -1,
    [DisplayText("Alle Rabattkategorien")]
    All = 0,
    [DisplayText("Keine")]
    No = 1,
    [DisplayText("Gruen")]
    Green = 2,
    [DisplayText("GruenBerechnet")]
    GreenCalculated = 3,
    [DisplayText("Orange")]
    Orange = 4,
    [DisplayText("Rot")]
    Red = 5,
    [DisplayText("Blau")]
    Blue = 6,
  }
}
