/*
 * Lists rebate categories as named integer values, each with a German display text set through
 * DisplayText; NoRebateCategories is -1, All is 0, and the rest run without gaps from 1 (No) to 13
 * (RebateCategory11).
 */
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
  /// <summary>
  /// Definieren Rabattkategorien
  /// </summary>
  public enum RebateCategories
  {
    /// <summary>
    /// The only negative value, so it never equals All at 0 or any category value.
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
    // The numbered rebate categories the prescription statistic lists (it sends the display text).
    [DisplayText("Rabattkategorie 4")]
    RebateCategory4 = 7,
    /// <summary>
    /// The display numbers skip 5 while the integer values stay consecutive, so RebateCategory6 is
    /// 8, not 6.
    /// </summary>
    [DisplayText("Rabattkategorie 6")]
    RebateCategory6 = 8,
    [DisplayText("Rabattkategorie 7")]
    RebateCategory7 = 9,
    [DisplayText("Rabattkategorie 8")]
    RebateCategory8 = 10,
    [DisplayText("Rabattkategorie 9")]
    RebateCategory9 = 11,
    [DisplayText("Rabattkategorie 10")]
    RebateCategory10 = 12,
    [DisplayText("Rabattkategorie 11")]
    RebateCategory11 = 13,
  }
}
