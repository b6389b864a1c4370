/*
 * Sets up the allergy grid's first band whenever the grid lays out its columns. The band is sorted
 * by the first-observed column in descending order, and the icon column gets a fixed width. The
 * date column uses the current culture's short date format. EntryId and DiagnosedBy are hidden
 * from the list, and DiagnosedBy is shown in the allergy detail control instead.
 */
namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Allergy
{
    #region Usings

    using System.Globalization;
    using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    #endregion

    /// <summary>
    /// Grid containing all Allergy msg from the telematics container.
    /// </summary>
    internal class AllergyGrid : Grid
    {
        /// <summary>
        /// Initializes a new instance of the AllergyGrid class.
        /// The public constructor.
        /// </summary>
        public AllergyGrid()
            : base()
        {
        }

        /// <summary>
        /// Handles <see cref="Infragistics.Win.UltraWinGrid.UltraGrid.InitializeLayout"/> event.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnInitializeLayout(InitializeLayoutEventArgs e)
        {
            base.OnInitializeLayout(e);

            // With no data source bound there is no band, and indexing Bands[0] below would fail,
            // so the layout is left unchanged.
            if (e.Layout.Bands.Count == 0)
            {
                return;
            }

            UltraGridBand band = e.Layout.Bands[0];
            // The second argument makes this sort descending, so the latest first-observed entry
            // comes first.
            band.SortedColumns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.FirstObserved, true);

            // Equal minimum and maximum widths pin the Source column to 15 pixels, enough for the
            // source icon and no wider.
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source].MinWidth = 15;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source].MaxWidth = 15;

            // set default column width
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.FirstObserved].Width = 116;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.AllergicTo].Width = 250;

            // set the format
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.FirstObserved].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // Format only takes effect because the display style above is FormattedText, and the
            // short date pattern follows the current user culture rather than a fixed layout.
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.FirstObserved].Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            // hide columns
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source].SortIndicator = SortIndicator.Disabled;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Notes].SortIndicator = SortIndicator.Disabled;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.EntryId].Hidden = true;
            band.Columns[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DiagnosedBy].Hidden = true;

            // Runs only after the sort and column setup above, at the end of the layout pass.
            SelectFirstRow(band);

            SetBoldFontOfGridRows(band);
        }

    }
}
