/*
 * Configures the first band of the document grid when its layout is initialized. It sorts by
 * creation date in descending order, fixes or presets column widths and applies a culture-based
 * date format. It disables sort indicators on Source and Notes and hides the id, author and notes
 * columns. Finally it selects the first row and bolds rows through the Grid helpers.
 */
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Document
{
    internal class DocumentGrid : Grid
    {
        public DocumentGrid()
        {
        }

        protected override void OnInitializeLayout(InitializeLayoutEventArgs e)
        {
            base.OnInitializeLayout(e);

            // A layout with no bands has nothing to configure.
            if (e.Layout.Bands.Count == 0)
            {
                return;
            }
            var band = e.Layout.Bands[0];

            band.SortedColumns.Add(SR.CreationDate, true);

            // Equal minimum and maximum widths pin the Source column at 15 pixels.
            band.Columns[SR.Source].MinWidth = 15;
            band.Columns[SR.Source].MaxWidth = 15;

            band.Columns[SR.CreationDate].Width = 104;
            band.Columns[SR.FileName].Width = 200;
            band.Columns[SR.DocumentType].Width = 150;

            band.Columns[SR.CreationDate].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // Under en-US, for example, this yields "M/d/yyyy h:mm tt".
            band.Columns[SR.CreationDate].Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

            band.Columns[SR.Source].SortIndicator = SortIndicator.Disabled;
            band.Columns[SR.Notes].SortIndicator = SortIndicator.Disabled;

            band.Columns[SR.EntryId].Hidden = true;
            band.Columns[SR.EntryId].Hidden = true;
            band.Columns[SR.Author].Hidden = true;
            band.Columns[SR.Notes].Hidden = true;

            SelectFirstRow(band);

            Grid.SetBoldFontOfGridRows(band);
        }
    }
}
