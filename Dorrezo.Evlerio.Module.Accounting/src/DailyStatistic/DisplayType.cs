/*
 * Names the views a daily statistic can show, each with a German caption set through the
 * DisplayText attribute.
 */
namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    public enum DisplayType
    {
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Gesamtansicht")]
        All,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Scheinfehler")]
        ScheinErrors,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Leistungsverletzung")]
        LeistungErrors,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Diagnosenverletzung")]
        DiagnosisErrors,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Tagesübersicht")]
        DailyOverview,

        /// <summary>
        /// Members keep their declaration order, so cast to int, All is 0 and IvLeistungOverview is
        /// 6.
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Allgemein")]
        IvDailyStatistic,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("HÄVG Leistungsübersicht")]
        IvLeistungOverview,
    }
}
