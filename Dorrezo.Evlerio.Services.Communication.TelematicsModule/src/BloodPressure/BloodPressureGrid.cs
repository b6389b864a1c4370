/*
 * Lays out the blood pressure grid that is bound to the DataSet built by BloodPressurePlugin. The
 * date column holds preformatted "dd.MM.yyyy HH:mm" strings, so a DateColumnComparer is attached
 * before the descending sort on that column is added. Helper columns stay hidden: the Raw values
 * feed the detail control, and the two Max flags only drive row colouring. Each row is then
 * checked as it is initialised, and a systolic or diastolic cell whose flag is true gets red text.
 */
namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.BloodPressure
{
    using System.Drawing;
    using Infragistics.Win.UltraWinGrid;
    using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;

    /// <summary>
    /// Grid containing all blood pressure msg from the telematics container.
    /// </summary>
    internal class BloodPressureGrid : Grid
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BloodPressureGrid"/> class.
        /// </summary>
        public BloodPressureGrid() : base()
        {
        }

        /// <summary>
        /// Handles <see cref="Infragistics.Win.UltraWinGrid.UltraGrid.InitializeLayout"/> event.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnInitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            base.OnInitializeLayout(e);
            
            // Without a bound source there is no band to configure, and Bands[0] would throw.
            if (e.Layout.Bands.Count == 0)
            {
                return;
            }

            UltraGridBand band = e.Layout.Bands[0];
            // The comparer must be set before the sorted column is added, because the sort uses
            // it. A plain string comparison of dd.MM.yyyy text would compare the day digits first
            // and mix up months and years.
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDate].SortComparer = new DateColumnComparer();
            band.SortedColumns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDate, true);

            // Pins the icon column to 15 pixels.
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source].MinWidth = 15;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source].MaxWidth = 15;

            // set default column width
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDate].Width = 150;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSyst].Width = 100;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiast].Width = 100;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Pulse].Width = 100;

            // hide columns
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source].SortIndicator = SortIndicator.Disabled;
            // The hidden columns are still present in the bound data. The detail control reads
            // MeasuredBy, Notes and the Raw values from the row view, and OnInitializeRow reads
            // the Max flags from the row cells.
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.EntryId].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Notes].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.MeasuredBy].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookMedication].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookAlcohol].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookTobacco].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookSport].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookRelaxation].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSystMax].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiastMax].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSystRaw].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiastRaw].Hidden = true;

            SelectFirstRow(band);

            SetBoldFontOfGridRows(band);
        }

        /// <summary>
        /// Runs once per row. Exists guards against a source that lacks these columns. The (bool)
        /// unboxing needs a real boolean in the flag cell, and the plugin writes both flags for
        /// every row it creates.
        /// </summary>
        protected override void OnInitializeRow(InitializeRowEventArgs e)
        {
            base.OnInitializeRow(e);

            if (e.Row.Cells.Exists(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSystMax)
                && e.Row.Cells.Exists(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSyst)
                && (bool)e.Row.Cells[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSystMax].Value)
            {
                // Example: a systolic value of 145 is at least 140, so the plugin set the flag,
                // and the cell showing "145 (+)" is drawn in red.
                e.Row.Cells[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSyst].Appearance.ForeColor = Color.Red;
            }

            if (e.Row.Cells.Exists(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiastMax)
                && e.Row.Cells.Exists(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiast)
                && (bool)e.Row.Cells[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiastMax].Value)
            {
                // The same rule applies to diastolic, with a threshold of 90: a reading of 92 is
                // shown as "92 (+)" in red.
                e.Row.Cells[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiast].Appearance.ForeColor = Color.Red;
            }
        }

    }
}
