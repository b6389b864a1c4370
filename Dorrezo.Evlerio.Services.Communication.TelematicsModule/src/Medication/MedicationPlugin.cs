/*
 * Provides the medication category of the communication view from a storage of Medication entries.
 * The constructor builds the detail and grid adapters and the category, setting fields inherited
 * from Plugin. Each call to GetGridElement reads all entries from storage again and turns them
 * into a new DataSet with one PluginDataTable. It then empties the detail pane and binds the grid
 * to that data. The grid and detail controls read the column names defined here, so the three
 * files must use the same SR keys. RefreshDataSource only reloads storage, and the grid shows the
 * new entries only after GetGridElement runs again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo; 
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
using Dorrezo.Communication.Data;
using DateTime = System.DateTime;
using Dorrezo.Common;
using Dorrezo.Communication;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Medication
{
    internal class MedicationPlugin : Plugin, ICommunicationViewPlugin
    {
        private readonly Storage<Dorrezo.Communication.Data.Medication> _Storage;

        public MedicationPlugin(Storage<Dorrezo.Communication.Data.Medication> storage)
        {
            Guard.ArgumentNotNull(storage, "storage");
            _Storage = storage;
            // Both steps fill inherited members (_DetailControl, _GridControl, SubCategory) that
            // the other members use.
            InitializeControl();
            InitializeSubCategory();
        }

        /// <summary>
        /// is creating a new instance of DetailControl and GridControl
        /// and stores it inside the object. 
        /// </summary>
        [SuppressMessage("Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "these objects will be disposed with the disposing of the pane container")]
        private void InitializeControl()
        {
            // create detailpane
            var detailControl = new MedicationDetailControl();
            _DetailControl = new DetailAdapter<MedicationDetailControl>(detailControl);

            // create grid
            var gridControl = new MedicationGrid();
            _GridControl = new GridAdapter<MedicationGrid>(gridControl);
        }

        [SuppressMessage("Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "these objects will be disposed with category")]
        private void InitializeSubCategory()
        {
            var cat = new Category {Name = SR.Medications, Image = SR.medikamente};
            SubCategory = cat;
        }

        private DataSet CreateDataSetFromMedications(IEnumerable<Dorrezo.Communication.Data.Medication> medications)
        {
            var dataset = new DataSet();
            // SR.Source and SR.IsReaded are written to each row but not added here, so
            // PluginDataTable must already define them; otherwise the DataRow indexer throws
            // ArgumentException.
            var dataTable = new PluginDataTable();

            //Initialize DataTable
            dataTable.Columns.Add(SR.EntryId, typeof(string));
            // Typed as DateTime so the grid sorts these columns by date and applies its short-date
            // Format.
            dataTable.Columns.Add(SR.MedicationIntakeBeginDate, typeof(DateTime));
            dataTable.Columns.Add(SR.MedicationIntakeEndDate, typeof(DateTime));
            dataTable.Columns.Add(SR.MedicationDate, typeof(DateTime));
            dataTable.Columns.Add(SR.MedicationName, typeof(string));
            dataTable.Columns.Add(SR.MedicationPZNCode, typeof(string));
            dataTable.Columns.Add(SR.MedicationManufacturer, typeof(string));
            dataTable.Columns.Add(SR.MedicationLongTerm, typeof(bool));
            dataTable.Columns.Add(SR.MedicationDirections, typeof(string));
            dataTable.Columns.Add(SR.Notes, typeof(string));
            dataTable.Columns.Add(SR.MedicationPrescribedBy, typeof(string));

            foreach (Dorrezo.Communication.Data.Medication medication in medications)
            {
                DataRow row = dataTable.NewRow();
                row[SR.EntryId] = medication.EntryId;
                row[SR.Source] = Utils.GetSourceIconWithTooltip(medication.Source);
                row[SR.MedicationIntakeBeginDate] = medication.IntakeDate.DateTime;
                // The end date is stored only when its formatted text is non-empty; otherwise the
                // cell stays DBNull and the grid shows an empty cell.
                if (!string.IsNullOrEmpty(Utils.GetLifeSensorDateAsString(medication.IntakeEndDate.DateTime)))
                {
                    row[SR.MedicationIntakeEndDate] =medication.IntakeEndDate.DateTime;
                } 
                // MedicationDate repeats the intake begin date and is hidden in the grid.
                row[SR.MedicationDate] = medication.IntakeDate.DateTime;
                row[SR.MedicationName] = medication.MedicationName;
                row[SR.MedicationManufacturer] = medication.Manufacturer;
                row[SR.MedicationLongTerm] = medication.LongTerm;
                row[SR.MedicationPZNCode] = medication.Code;
                row[SR.MedicationDirections] = medication.Directions;
                row[SR.Notes] = medication.Note;
                // The prescriber is stored as the display string from Utils.GetContactInfo, not as
                // the contact object.
                row[SR.MedicationPrescribedBy] = Utils.GetContactInfo(medication.PrescribedBy);
                // The grid reads this flag to show unread entries in bold.
                row[SR.IsReaded] = medication.IsRead;

                dataTable.Rows.Add(row);
            }

            dataset.Tables.Add(dataTable);
            return dataset;
        }

        #region ICommunicationViewPlugin Members
        /// <summary>
        /// Gets the date when the data of the plugin was last updated.
        /// </summary>
        public DateTime? LastUpdated {
            get { return _Storage.LastLoadDate; }
        }

        public RecordEntriesContainer RecordContainer {
            get { return _Storage.RecordContainer; }
        }

        /// <summary>
        /// Gets the <see cref="HealthRecordEntryType"/> defining the kind of data the plugin provides.
        /// </summary>
        public HealthRecordEntryType RecordEntryType
        {
            get { return HealthRecordEntryType.Medication; }
        }

        /// <summary>
        /// Returns the <see cref="IGridElement"/> to be displayed inside the grid of the <see cref="CommunicationView"/>.
        /// </summary>
        public IGridElement GetGridElement()
        {
            // No caching: each call rereads storage and builds a new DataSet.
            List<Dorrezo.Communication.Data.Medication> medications = _Storage.GetEntries();
            DataSet dataSet = CreateDataSetFromMedications(medications);

            // The detail pane is cleared before rebinding, so it shows no values from the previous
            // data set.
            _DetailControl.EmptyDetail();
            _GridControl.DataSource = dataSet;

            return _GridControl;
        }

        #endregion

        public void RefreshDataSource()
        {
            // Only the storage is reloaded; the bound DataSet stays unchanged until GetGridElement
            // is called again.
            _Storage.Refresh();
        }
    }
}
