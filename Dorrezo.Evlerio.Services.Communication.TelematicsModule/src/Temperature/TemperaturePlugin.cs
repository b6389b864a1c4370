using System;
using System.Collections.Generic;
using System.Data;

using Dorrezo.Evlerio.Services.Communication.Telematics;

using Dorrezo.Common;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Temperature
{
	/// <summary>
	/// The Temperature plugin
	/// </summary>
	internal class TemperaturePlugin : Plugin, ICommunicationViewPlugin
	{
		/// <summary>
		/// Initializes a new instance of <see cref="TemperaturePlugin"/>.
		/// </summary>
		/// <param name="storage"></param>
		public TemperaturePlugin(Storage<Dorrezo.Communication.Data.Temperature> storage)
		{

			// The storage is the only source of entries, load date and container, so a null
			// storage is rejected at construction.
			Guard.ArgumentNotNull(storage, "storage");

			_Storage = storage;

			// The controls are created once here and reused; every GetGridElement call rebinds the
			// same grid.
			InitializeControl();
			InitializeSubMainCategory();
			InitializeSubCategory();
		}

		/// <summary>
		/// Initializes the details and grid controls.
		/// </summary>
		private void InitializeControl()
		{
			TemperatureDetailControl detailControl = new TemperatureDetailControl();
			_DetailControl = new Gui.DetailAdapter<TemperatureDetailControl>(detailControl);

			TemperatureGrid grid = new TemperatureGrid();
			_GridControl = new Gui.GridAdapter<TemperatureGrid>(grid);
		}

		/// <summary>
		/// Initializes the sub main category.
		/// </summary>
		private void InitializeSubMainCategory()
		{
			Category root = new Category();
			root.Name = SR.Observations;
			root.Image = SR.device;

			SubMainCategory = root;
		}

		/// <summary>
		/// Initializes the sub category.
		/// </summary>
		private void InitializeSubCategory()
		{
			Category cat = new Category();
			cat.Name = SR.Temperature;
			cat.Image = null;

			SubCategory = cat;
		}

		/// <summary>
		/// Creates the data source of the grid control containing the temperatures.
		/// </summary>
		/// <param name="temperatures"></param>
		/// <remarks>
		/// Adds all the temperatures to the corresponding table of the data source.
		/// </remarks>
		/// <returns>The data source containing all the temperatures.</returns>
		private DataSet CreateDataSetFromTemperatures(IEnumerable<Dorrezo.Communication.Data.Temperature> temperatures)
		{
			DataSet ds = new DataSet();
			DataTable dt = new PluginDataTable();

			// The Source and IsReaded columns are not added here; PluginDataTable must provide
			// them, or the row assignments below fail.
			dt.Columns.Add(SR.EntryId, typeof(string));
			dt.Columns.Add(SR.MeasureTime, typeof(string));
			dt.Columns.Add(SR.Temperature, typeof(string));
			dt.Columns.Add(SR.MeasuredBy, typeof(string));
			dt.Columns.Add(SR.Notes, typeof(string));

			foreach (var temperature in temperatures)
			{
				DataRow row = dt.NewRow();

				row[SR.EntryId] = temperature.EntryId;
				row[SR.Source] = Utils.GetSourceIconWithTooltip(temperature.Source);
				// The time is stored as a formatted string, e.g. 14:05 on 3 March 2021 becomes
				// "03.03.2021 14:05"; sorting relies on DateColumnComparer parsing it back.
				row[SR.MeasureTime] = temperature.MeasureTime.ToString("dd.MM.yyyy HH:mm");
				// The temperature is stored as text in the current culture's format, which the
				// detail view shows unchanged.
				row[SR.Temperature] = temperature.Temparature.ToString();
				row[SR.MeasuredBy] = Utils.GetContactInfo(temperature.MeasuredBy);
				row[SR.Notes] = temperature.Comment;
				// IsRead drives the bold font applied by SetBoldFontOfGridRows.
				row[SR.IsReaded] = temperature.IsRead;

				dt.Rows.Add(row);
			}
			ds.Tables.Add(dt);

			return ds;
		}

		/// <summary>
		/// Gets when the temperatures are loaded.
		/// </summary>
		public DateTime? LastUpdated
		{
			get { return _Storage.LastLoadDate; }
		}

		/// <summary>
		/// Gets the container instance.
		/// </summary>
		public RecordEntriesContainer RecordContainer
		{
			get
			{
				return _Storage.RecordContainer;
			}
		}

		/// <summary>
		/// Gets the record type of the temperature plugin.
		/// </summary>
		public HealthRecordEntryType RecordEntryType
		{
			get
			{
				return HealthRecordEntryType.Temparature;
			}
		}

		/// <summary>
		/// Gets the grid control.
		/// </summary>
		/// <returns>THe grid element containing the temperatures.</returns>
		public Gui.IGridElement GetGridElement()
		{
			var temperatures = _Storage.GetEntries();

			DataSet dataSource = CreateDataSetFromTemperatures(temperatures);

			// The detail is cleared before rebinding so it does not show a row from the previous
			// data set.
			_DetailControl.EmptyDetail();

			_GridControl.DataSource = dataSource;

			return _GridControl;
		}

		/// <summary>
		/// Refreshes the content of the grid.
		/// </summary>
		public void RefreshDataSource()
		{
			// This only reloads the storage; the grid shows the new entries after the next
			// GetGridElement call.
			_Storage.Refresh();
		}

		/// <summary>
		/// Storage of the temperature data.
		/// </summary>
		private readonly Storage<Dorrezo.Communication.Data.Temperature> _Storage;
	}
}
