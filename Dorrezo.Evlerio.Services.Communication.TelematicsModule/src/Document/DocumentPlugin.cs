/*
 * Plugs documents into the communication view by supplying the grid and detail controls, a
 * sub-category entry and a data set built from document storage. The constructor rejects null
 * arguments, then creates the controls and the sub-category. GetGridElement reads the stored
 * entries on every call, while RefreshDataSource only asks the storage to reload, so new data
 * appears after the next GetGridElement call. The column names written here are the keys that
 * DocumentGrid and DocumentDetailControl read back.
 */
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Document
{
    internal class DocumentPlugin : Plugin, ICommunicationViewPlugin
    {
        private readonly Storage<DocumentInfo> _Storage;
        private readonly TelematicsContainer _Telematics;

        public DocumentPlugin(Storage<DocumentInfo> storage, TelematicsContainer telematics)
        {
            Guard.ArgumentNotNull(storage,"storage");
            Guard.ArgumentNotNull(telematics,"telematics");
            _Storage = storage;
            _Telematics = telematics;
            InitializeControl();
            InitializeSubCategory();
        }

        /// <summary>
        /// Nullable, passed straight through from the storage's LastLoadDate.
        /// </summary>
        public System.DateTime? LastUpdated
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

        public HealthRecordEntryType RecordEntryType
        {
            get
            {
                return HealthRecordEntryType.Document;
            }
        }

        public IGridElement GetGridElement()
        {
            var documents = _Storage.GetEntries();

            var documentData = CreateDataSetFromDocuments(documents);

            // Clearing the detail first keeps it from showing a row from the data set being
            // replaced.
            _DetailControl.EmptyDetail();

            // A new DataSet is bound on every call, while the same grid adapter is returned each
            // time.
            _GridControl.DataSource = documentData;

            return _GridControl;
        }

        public void RefreshDataSource()
        {
            _Storage.Refresh();
        }

        private void InitializeControl()
        {
            var detailControl = new DocumentDetailControl(_Telematics);
            // _DetailControl and _GridControl are not declared in this class, so they come from
            // the Plugin base; the constructor sets them before GetGridElement can use them.
            _DetailControl = new DetailAdapter<DocumentDetailControl>(detailControl);

            var gridControl = new DocumentGrid();
            _GridControl = new GridAdapter<DocumentGrid>(gridControl);
        }

        private void InitializeSubCategory()
        {
            var category = new Category();
            category.Name = SR.Documents;
            category.Image = SR.dokumente;
            SubCategory = category;
        }

        /// <summary>
        /// An empty sequence yields one table with every column and no rows.
        /// </summary>
        private DataSet CreateDataSetFromDocuments(IEnumerable<DocumentInfo> documents)
        {
            var dataSet = new DataSet();
            var dataTable = new PluginDataTable();
            // These column names must stay in step with the SR keys that DocumentGrid and
            // DocumentDetailControl look up; renaming a key here breaks their lookups.
            dataTable.Columns.Add(SR.EntryId, typeof(string));
            // Typed as DateTime, so the grid can sort the column and apply its date format, and
            // the detail control can convert it back.
            dataTable.Columns.Add(SR.CreationDate, typeof(System.DateTime));
            dataTable.Columns.Add(SR.FileName, typeof(string));
            dataTable.Columns.Add(SR.DocumentType, typeof(string));
            dataTable.Columns.Add(SR.Description, typeof(string));
            dataTable.Columns.Add(SR.Notes, typeof(string));
            dataTable.Columns.Add(SR.Author, typeof(string));

            foreach (var document in documents)
            {
                var dataRow = dataTable.NewRow();
                dataRow[SR.EntryId] = document.EntryId;
                dataRow[SR.CreationDate] = document.CreationDate;
                dataRow[SR.FileName] = document.FileName;
                // The raw type is replaced here by its display name, so the grid and the detail
                // receive only text.
                dataRow[SR.DocumentType] = DocumentTypeCatalog.GetDisplayNameFor(document.Type);
                dataRow[SR.Description] = document.Description;
                dataRow[SR.Notes] = document.Note;
                // The author is stored as contact text from Utils.GetContactInfo; the grid hides
                // this column and the detail control shows it in its Source field.
                dataRow[SR.Author] = Utils.GetContactInfo(document.Author);
                dataRow[SR.IsReaded] = document.IsRead;

                dataTable.Rows.Add(dataRow);
            }

            dataSet.Tables.Add(dataTable);
            return dataSet;
        }
    }
}
