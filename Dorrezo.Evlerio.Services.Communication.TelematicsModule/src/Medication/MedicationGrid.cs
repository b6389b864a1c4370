/*
 * Shows the medication list in a grid and shapes its layout when the layout is initialized. Band 0
 * is sorted by intake begin date with the newest first. The Source column is pinned to 15 pixels
 * and the other widths are set. Both date columns show the current culture's short date.
 * Bookkeeping and detail-only columns are hidden, because the detail control shows them. It then
 * calls the base helpers to select the first row and to bold unread rows, so these steps run after
 * sorting. Every column named here must exist in band 0.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Medication
{
    internal class MedicationGrid : Grid
    {
        public MedicationGrid()
        {
        }

        
        protected override void OnInitializeLayout(InitializeLayoutEventArgs e)
        {
            base.OnInitializeLayout(e);

            // if no bands in grid, return immediately
            if (e.Layout.Bands.Count == 0)
                return;

            UltraGridBand band = e.Layout.Bands[0];

            // The second argument is `descending`, so the latest intake begin date is listed
            // first.
            band.SortedColumns.Add(SR.MedicationIntakeBeginDate, true);

            // Equal MinWidth and MaxWidth fix the icon column at 15 pixels, so the user cannot
            // resize it.
            band.Columns[SR.Source].MinWidth = 15;
            band.Columns[SR.Source].MaxWidth = 15;
            band.Columns[SR.MedicationIntakeBeginDate].Width = 101;
            band.Columns[SR.MedicationIntakeEndDate].Width = 83;
            band.Columns[SR.MedicationPZNCode].Width = 65;
            band.Columns[SR.MedicationName].Width = 200;
            band.Columns[SR.Notes].Width = 116;

            band.Columns[SR.MedicationIntakeBeginDate].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns[SR.MedicationIntakeEndDate].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // The format comes from CurrentCulture when the layout is initialized, so a culture
            // change shows only after the next layout.
            band.Columns[SR.MedicationIntakeBeginDate].Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            band.Columns[SR.MedicationIntakeEndDate].Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            // Sorting is switched off for the image column and the notes column.
            band.Columns[SR.Source].SortIndicator = SortIndicator.Disabled;
            band.Columns[SR.Notes].SortIndicator = SortIndicator.Disabled;

            band.Columns[SR.EntryId].Hidden = true;
            band.Columns[SR.MedicationDate].Hidden = true;
            band.Columns[SR.MedicationPrescribedBy].Hidden = true;
            band.Columns[SR.MedicationLongTerm].Hidden = true;
            band.Columns[SR.MedicationManufacturer].Hidden = true;
            band.Columns[SR.Notes].Hidden = true;

            // select first row
            SelectFirstRow(band);
            // set bold font to grid rows, where IsRead flag is false
            SetBoldFontOfGridRows(band);        }
    }
}
