/*
 * Sets up the diagnosis grid's first band whenever its layout initializes. It sorts by
 * first-diagnose day, pins the source icon column to 15 pixels, sets column widths and shows the
 * date in the current culture's short date pattern. It also disables sorting on source and notes
 * and hides the entry id and the fields that DiagnosisDetailControl shows.
 */
namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Diagnosis
{
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using Infragistics.Win.UltraWinGrid;

    /// <summary>
    /// The general grid we use for presenting results
    /// </summary>
    internal class DiagnosisGrid : Grid
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagnosisGrid"/> class.
        /// </summary>
        public DiagnosisGrid()
        {
        }
        #endregion Constructors and Destructors

        #region Methods

        /// <summary>
        /// The on initialize layout.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        protected override void OnInitializeLayout(InitializeLayoutEventArgs e)
        {
            base.OnInitializeLayout(e);
            
            // With no band there is nothing to configure, and Bands[0] would fail.
            if (e.Layout.Bands.Count == 0)
            {
                return;
            }

            var band = e.Layout.Bands[0];
            // The second argument asks for a descending sort, so the newest first diagnosis comes
            // first.
            band.SortedColumns.Add(SR.FirstDiagnoseDay, true);
            // The same minimum and maximum fix the icon column at 15 pixels wide.
            band.Columns[SR.Source].MinWidth = 15;
            band.Columns[SR.Source].MaxWidth = 15;
            
            band.Columns[SR.FirstDiagnoseDay].Width = 95;
            band.Columns[SR.DiagnoseCode].Width = 60;
            band.Columns[SR.Addendum].Width = 125;
            band.Columns[SR.DiagnoseName].Width = 250;

            band.Columns[SR.FirstDiagnoseDay].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // The column holds DateTime values, so this format shows only the date part.
            band.Columns[SR.FirstDiagnoseDay].Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            band.Columns[SR.Source].SortIndicator = SortIndicator.Disabled;
            band.Columns[SR.Notes].SortIndicator = SortIndicator.Disabled;

            band.Columns[SR.EntryId].Hidden = true;
            band.Columns[SR.Notes].Hidden = true;
            band.Columns[SR.DiagnosedBy].Hidden = true;
            band.Columns[SR.Longterm].Hidden = true;
            band.Columns[SR.DiagnoseEndDate].Hidden = true;
            band.Columns[SR.Type].Hidden = true;
            band.Columns[SR.Localization].Hidden = true;
            // This runs after the sort, so the row it picks is the top row in sorted order.
            SelectFirstRow(band);
            SetBoldFontOfGridRows(band);
        }

        #endregion Methods
    }
}
