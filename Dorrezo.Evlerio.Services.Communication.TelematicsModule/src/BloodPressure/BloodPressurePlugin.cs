/*
 * Connects a blood pressure storage to the telematics communication view. The constructor checks
 * the storage, then builds the detail and grid adapters and the two navigation categories.
 * GetGridElement reads the current entries from storage, converts them into a one-table DataSet,
 * clears the detail pane and binds the grid. The thresholds of 140 systolic and 90 diastolic are
 * applied twice: once as a " (+)" text marker in the visible cells, and once as boolean flags that
 * the grid uses to colour cells red. RefreshDataSource only reloads storage, so the grid shows new
 * data only after GetGridElement is called again.
 */
namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.BloodPressure
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Gui;
    using Dorrezo.Evlerio.Services.Communication.Telematics;
    using Dorrezo.Communication.Data;

    /// <summary>
    /// Plugin for displaying blood pressure msg.
    /// </summary>
    internal class BloodPressurePlugin : Plugin, ICommunicationViewPlugin
    {
        /// <summary>
        /// Supplies the entries, the last load date and the record container; it is set once in the
        /// constructor.
        /// </summary>
        private readonly Storage<Dorrezo.Communication.Data.BloodPressure> _Storage;

        /// <summary>
        /// Initializes a new instance of the <see cref="BloodPressurePlugin"/> class.
        /// </summary>
        /// <param name="storage">An instance of the storage class that is used to persist the blood pressures.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="storage"/> is null.
        /// </exception>
        public BloodPressurePlugin(Storage<Dorrezo.Communication.Data.BloodPressure> storage)
        {
            // Throws ArgumentNullException before any control is created when no storage is given.
            Dorrezo.Common.Guard.ArgumentNotNull(storage, "storage");
            _Storage = storage;

            // Fills the _DetailControl, _GridControl, SubMainCategory and SubCategory members,
            // which are not declared in this class.
            InitializeControl();
            InitializeSubMainCategory();
            InitializeSubCategory();
        }

        /// <summary>
        /// initialize the view controls.
        /// </summary>
        private void InitializeControl()
        {
            BloodPressureDetailControl dctrl = new BloodPressureDetailControl();
            // The adapters wrap the concrete WinForms controls, so the rest of the plugin works
            // only through the detail and grid interfaces.
            _DetailControl = new DetailAdapter<BloodPressureDetailControl>(dctrl);

            BloodPressureGrid grid = new BloodPressureGrid();
            _GridControl = new GridAdapter<BloodPressureGrid>(grid);
        }

        /// <summary>
        /// Create the sub main category which holds information about the blood pressure msg.
        /// </summary>
        private void InitializeSubMainCategory()
        {
            Category smc = new Category();
            smc.Name = Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Observations;
            smc.Image = Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.device;
            SubMainCategory = smc;
        }

        /// <summary>
        /// Create the sub category which holds information about the blood pressure msg.
        /// </summary>
        private void InitializeSubCategory()
        {
            Category sc = new Category();
            sc.Name = Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressure;
            // Only the parent Observations category carries an icon.
            sc.Image = null;
            SubCategory = sc;
        }

        /// <summary>
        /// Fills the data set with blood pressures from a database.
        /// </summary>
        /// <param name="bloodPressures">
        /// List of blood pressures.
        /// </param>
        /// <returns>
        /// The populated DataSet This indicates that this method will create
        /// a DataSet and fill it with the blood pressures.
        /// </returns>
        private DataSet CreateDataSetFromBloodPressures(IEnumerable<Dorrezo.Communication.Data.BloodPressure> bloodPressures)
        {
            DataSet dataSet = new DataSet();
            // The rows below also write the Source and IsReaded columns, which are not added here.
            // A DataRow throws when given an unknown column name, so these two columns must
            // already be defined by PluginDataTable.
            DataTable dataTable = new PluginDataTable();

            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.EntryId, typeof(string));
            // The date is stored as text, which is why the grid attaches its own date comparer for
            // sorting.
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDate, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSyst, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiast, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Pulse, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.MeasuredBy, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Notes, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookMedication, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookAlcohol, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookTobacco, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookSport, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookRelaxation, typeof(string));
            // The flags are real booleans because the grid unboxes them with a (bool) cast.
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSystMax, typeof(bool));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiastMax, typeof(bool));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSystRaw, typeof(string));
            dataTable.Columns.Add(Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiastRaw, typeof(string));

            foreach (var bp in bloodPressures)
            {
                DataRow row = dataTable.NewRow();
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.EntryId] = bp.EntryId;
                // The detail control later casts this value to Image for the pictogram and also
                // derives the tooltip from it.
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source] = Utils.GetSourceIconWithTooltip(bp.Source);
                // The fixed dd.MM.yyyy HH:mm pattern ignores the user culture and uses a 24-hour
                // clock, and the detail control shows this same text.
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDate] = bp.MeasureTime.ToString("dd.MM.yyyy HH:mm");

                // Shown values carry the high marker: a systolic of 145 becomes "145 (+)", and 139
                // stays "139".
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSyst] = GetBloodPressureSystolic(bp);
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiast] = GetBloodPressureDiastolic(bp);
                
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Pulse] = bp.Pulse.ToString();
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.MeasuredBy] = Utils.GetContactInfo(bp.MeasuredBy);
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Notes] = bp.Comment;

                // When there is no daily book, the five daily-book columns stay DBNull instead of
                // holding Yes or No.
                if (bp.DailyBook != null)
                {
                    row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookMedication] = bp.DailyBook.TookMedication ? Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Yes : Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.No;
                    row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookAlcohol] = bp.DailyBook.ConsumedAlcohol ? Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Yes : Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.No;
                    row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookTobacco] = bp.DailyBook.ConsumedTobacco ? Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Yes : Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.No;
                    row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookSport] = bp.DailyBook.DidSports ? Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Yes : Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.No;
                    row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DailyBookRelaxation] = bp.DailyBook.HaveRelaxed ? Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Yes : Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.No;
                }

                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.IsReaded] = bp.IsRead;
                // Uses the same thresholds as the text markers, so the red colouring and the "
                // (+)" suffix always agree for a row.
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSystMax] = bp.Systolic >= 140;
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiastMax] = bp.Diastolic >= 90;
                // The plain numbers without a marker are what the detail control puts into its
                // systolic and diastolic text boxes.
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSystRaw] = bp.Systolic.ToString();
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiastRaw] = bp.Diastolic.ToString();
                dataTable.Rows.Add(row);
            }

            dataSet.Tables.Add(dataTable);

            return dataSet;
        }

        /// <summary>
        /// Appends " (+)" when the systolic value is 140 or more.
        /// </summary>
        private string GetBloodPressureSystolic(Dorrezo.Communication.Data.BloodPressure bloodPressure)
        {
            string highMark = bloodPressure.Systolic >= 140 ? " (+)" : string.Empty;
            return string.Format("{0}{1}", bloodPressure.Systolic, highMark);
        }

        /// <summary>
        /// Appends " (+)" when the diastolic value is 90 or more: 90 gives "90 (+)", and 89 gives
        /// "89".
        /// </summary>
        private string GetBloodPressureDiastolic(Dorrezo.Communication.Data.BloodPressure bloodPressure)
        {
            string highMark = bloodPressure.Diastolic >= 90 ? " (+)" : string.Empty;
            return string.Format("{0}{1}", bloodPressure.Diastolic, highMark);
        }

        #region ICommunicationViewPlugin Members

        /// <summary>
        /// Null is passed through from storage as is.
        /// </summary>
        public DateTime? LastUpdated
        {
            get
            {
                return _Storage.LastLoadDate;
            }
        }

        public RecordEntriesContainer RecordContainer
        {
            get
            {
                return _Storage.RecordContainer;
            }
        }

        /// <summary>
        /// Constant, so this plugin always reports blood pressure entries whatever its storage
        /// holds.
        /// </summary>
        public HealthRecordEntryType RecordEntryType
        {
            get
            {
                return HealthRecordEntryType.BloodPressure;
            }
        }

        /// <summary>
        /// Every call rebuilds the whole DataSet from the storage's current entries.
        /// </summary>
        public IGridElement GetGridElement()
        {
            List<Dorrezo.Communication.Data.BloodPressure> entries = _Storage.GetEntries();
            DataSet ds = this.CreateDataSetFromBloodPressures(entries);
            // Clears the detail pane before rebinding, so it does not keep showing a row from the
            // previous data.
            _DetailControl.EmptyDetail();
            _GridControl.DataSource = ds;
            return _GridControl;
        }

        public void RefreshDataSource()
        {
            // Only reloads the storage; the grid is not rebound here, so new entries appear only
            // on the next GetGridElement call.
            _Storage.Refresh();
        }

        #endregion
    }

}
