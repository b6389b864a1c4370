/*
 * Names the reference points a period search can use: the current day, day, month, quarter and
 * year, and the start and end of each of the last three, plus undefined and unendlich.
 */
using System.Linq;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Analyses
{
  /// <summary>
  /// Time Operator to be used for period search (i.e. from-to values)
  /// </summary>
  public enum TimeOperator
  {
    // Searching 
    [DisplayText("Keine Auswahl")]
    undefined,
    [DisplayText("Aktueller Tag (AT)")]
    AT,
    [DisplayText("Tag (T)")]
    T,
    [DisplayText("Monat (M)")]
    M,
    [DisplayText("Monatsanfang (MA)")]
    MA,
    [DisplayText("Monatsende (ME)")]
    ME,
    [DisplayText("Quartal (Q)")]
    Q,
    [DisplayText("Quartalsanfang (QA)")]
    QA,
    [DisplayText("Quartalsende (QE)")]
    QE,
    [DisplayText("Jahr (J)")]
    J,
    [DisplayText("Jahresanfang (JA)")]
    JA,
    [DisplayText("Jahresende (JE)")]
    JE,
    /// <summary>
    /// Last member, implicit value 12; its display text carries no abbreviation.
    /// </summary>
    [DisplayText("Unendlich")]
    unendlich
  }
}
