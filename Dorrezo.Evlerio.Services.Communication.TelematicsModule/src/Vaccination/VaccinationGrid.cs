/*
 * Sets the column layout of the vaccination list each time the grid initialises its layout. It
 * sorts rows newest date first, pins the source icon column to 15 pixels, sets widths and a
 * short-date format, disables sort indicators on the source and notes columns, and hides the id,
 * performer and notes columns. It then selects the first row and applies bold fonts through
 * base-class helpers.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Vaccination
{
	[CLSCompliant( false )]
	internal class VaccinationGrid : Grid
	{
		
		public VaccinationGrid()
		{
			
		}

		protected override void OnInitializeLayout(InitializeLayoutEventArgs e)
		{
			base.OnInitializeLayout (e);
			
			// With no bands, no data is bound yet, and Bands[0] would throw.
			if ( e.Layout.Bands.Count == 0 ) 
			{
				return;
			}

			UltraGridBand band = e.Layout.Bands [ 0 ];

			// The second argument true makes the sort descending, so the latest vaccination
			// appears on top.
			band.SortedColumns.Add( SR.VaccinationDate, true ); // descending sorted
		    band.Columns[SR.Source].MinWidth = 15;
		    band.Columns[SR.Source].MaxWidth = 15;

		    band.Columns[ SR.VaccinationDate ].Width = 70;
			band.Columns[ SR.VaccinationTo ].Width = 116;
		    band.Columns[ SR.VaccinationProduct ].Width = 125;

		    band.Columns[SR.VaccinationDate].CellDisplayStyle = CellDisplayStyle.FormattedText;
			// The pattern comes from the current culture when the layout is built; for en-US this
			// is M/d/yyyy.
			band.Columns[ SR.VaccinationDate ].Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            
			band.Columns[ SR.Source ].SortIndicator = SortIndicator.Disabled;
			band.Columns[ SR.Notes ].SortIndicator = SortIndicator.Disabled;

			// Hidden columns stay in the bound rows, so the detail panel can still read them.
			band.Columns[ SR.EntryId ].Hidden = true;
			band.Columns[ SR.PerformedBy ].Hidden = true;
			band.Columns[ SR.Notes ].Hidden = true;

			SelectFirstRow( band );
			SetBoldFontOfGridRows( band );
		}
		
	}
}
