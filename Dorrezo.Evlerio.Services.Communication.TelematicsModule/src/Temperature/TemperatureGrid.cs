namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Temperature
{
	/// <summary>
	/// Represents a temperature grid creater.
	/// </summary>
	internal class TemperatureGrid : Grid
	{
		/// <summary>
		/// Initializes a new instance of <see cref="TemperatureGrid"/>.
		/// </summary>
		public TemperatureGrid()
		{
		}

		/// <summary>
		/// Initializes the grid.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			base.OnInitializeLayout(e);

			// With no bands, no data source is bound yet and the column lookups below would fail,
			// so layout setup is skipped.
			if (e.Layout.Bands.Count == 0)
			{
				return;
			}

			var band = e.Layout.Bands[0];

			// MeasureTime holds "dd.MM.yyyy HH:mm" strings; plain text order would put 02.01.2020
			// after 01.12.2021, so the comparer sorts by parsed date.
			band.Columns[SR.MeasureTime].SortComparer = new Gui.DateColumnComparer();
			// The second argument marks the sort as descending, so the newest reading is listed
			// first and is the one SelectFirstRow selects.
			band.SortedColumns.Add(SR.MeasureTime, true);
			// Min and max width are equal, pinning the icon column to 15 pixels so it cannot be
			// resized.
			band.Columns[SR.Source].MinWidth = 15;
			band.Columns[SR.Source].MaxWidth = 15;
			band.Columns[SR.MeasureTime].Width = 150;
			band.Columns[SR.Temperature].Width = 100;
			band.Columns[SR.Source]
				.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

			// These columns stay in the data source for the detail view but are not shown as grid
			// columns.
			band.Columns[SR.EntryId].Hidden = true;
			band.Columns[SR.Notes].Hidden = true;
			band.Columns[SR.MeasuredBy].Hidden = true;

			SelectFirstRow(band);
			SetBoldFontOfGridRows(band);
		}
	}
}
