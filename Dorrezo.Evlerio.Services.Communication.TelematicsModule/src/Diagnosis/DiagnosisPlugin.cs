namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Diagnosis
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Dorrezo.Evlerio.Services.Communication.Telematics;
    using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;

    using Dorrezo.Common;
    using Dorrezo.Communication.Data;
    // The module's own strings (Dorrezo.Common and the telematics services have an SR too).
    using SR = Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR;

    /// <summary>
    /// The plugin.
    /// </summary>
    internal class DiagnosisPlugin : Plugin, ICommunicationViewPlugin
    {
        #region Constants and Fields

        /// <summary>
        /// The storage.
        /// </summary>
        private readonly Storage<Dorrezo.Communication.Data.Diagnosis> _Storage;
        
        /// <summary>
        /// A list of Diagnosis Addendums
        /// </summary>
        private List<CodeNamePair> DiagnosisAddendums = DiagnosisCodeFactory.GetDiagnosisAddendumCodes();

        /// <summary>
        /// A list of Diagnosis Types.
        /// </summary>
        private List<CodeNamePair> DiagnosisTypes = DiagnosisCodeFactory.GetDiagnosisTypeCodes();

        /// <summary>
        /// A list of Diagnosis Localizations.
        /// </summary>
        private List<CodeNamePair> DiagnosisLocalizations = DiagnosisCodeFactory.GetDiagnosisLocalizationCodes();

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagnosisPlugin"/> class.
        /// </summary>
        /// <param name="storage">
        /// The storage that this plugin should use for all it's information requirements.
        /// Must not be null.
        /// </param>
        public DiagnosisPlugin(Storage<Dorrezo.Communication.Data.Diagnosis> storage)
        {
            // The argument is checked before anything else, because every member reads _Storage.
            Guard.ArgumentNotNull(storage, "storage");
            _Storage = storage;
            // The controls are created here so that GetGridElement can use them on its first call.
            InitializeControl();
            InitializeSubCategory();
        }

        #endregion

       
        #region Public Properties

        /// <summary>
        /// Gets LastUpdated.
        /// </summary>
        public DateTime? LastUpdated
        {
            get
            {
                return _Storage.LastLoadDate;
            }
        }
        
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Gets the element which this plugin wants to present in the ViewExtender.
        /// </summary>
        /// <returns>
        /// The element containing presentation data.
        /// </returns>
        public IGridElement GetGridElement()
        {
            // Each call rebuilds the whole DataSet from the stored entries.
            List<Dorrezo.Communication.Data.Diagnosis> diagnosises = _Storage.GetEntries();
           
            DataSet set = CreateDataSetFromDiagnosises(diagnosises);
            // The detail panel is cleared before the new data is bound, so it never shows an entry
            // from the previous data set.
            _DetailControl.EmptyDetail();
            _GridControl.DataSource = set;

            return _GridControl;
        }

        /// <summary>
        /// Refreshes the data source. Called when we need to perform a refresh.
        /// </summary>
        public void RefreshDataSource()
        {
            // This call only reloads the storage. The grid shows the new entries on the next
            // GetGridElement call.
            _Storage.Refresh();
        }

        /// <summary>
        /// Gets the <see cref="RecordContainer"/>.
        /// </summary>
        public RecordEntriesContainer RecordContainer
        {
            get
            {
                return _Storage.RecordContainer;
            }
        }

        /// <summary>
        /// Gets the <see cref="HealthRecordEntryType"/>.
        /// </summary>
        public HealthRecordEntryType RecordEntryType
        {
            get
            {
                return HealthRecordEntryType.Diagnosis;
            }
        }

        #endregion

        #region Methods

       

        /// <summary>
        /// Initialize the grid control and detail control.
        /// </summary>
        private void InitializeControl()
        {
            var detailControl = new DiagnosisDetailControl();
            _DetailControl = new DetailAdapter<DiagnosisDetailControl>(detailControl);

            var grid = new DiagnosisGrid();
            _GridControl = new GridAdapter<DiagnosisGrid>(grid);
        }

        /// <summary>
        /// Initializes the sub category.
        /// </summary>
        private void InitializeSubCategory()
        {
            Category category = new Category
                                    {
                                        Name = SR.Diagnosises,
                                        Image = SR.diagnosen
                                    };

            this.SubCategory = category;
        }

        /// <summary>
        /// Create a DataSet from the supplied helper structure.
        /// </summary>
        /// <param name="diagnosises">
        /// The diagnoses.
        /// </param>
        /// <returns>
        /// A DataSet from the supplied helper structure.
        /// </returns>
        private DataSet CreateDataSetFromDiagnosises(IEnumerable<Dorrezo.Communication.Data.Diagnosis> diagnosises)
        {
            DataSet dataSet = new DataSet();

            // Column names must match the keys read by DiagnosisGrid and DiagnosisDetailControl.
            // The order of the columns sets the default order in the grid.
            PluginDataTable diagnosisTable = new PluginDataTable();
            diagnosisTable.Columns.Add(SR.EntryId, typeof(string));
            diagnosisTable.Columns.Add(SR.FirstDiagnoseDay, typeof(DateTime));
            diagnosisTable.Columns.Add(SR.DiagnoseCode, typeof(string));
            diagnosisTable.Columns.Add(SR.DiagnoseName, typeof(string));
            diagnosisTable.Columns.Add(SR.Addendum, typeof(CodeNamePair));
            diagnosisTable.Columns.Add(SR.Notes, typeof(string));
            diagnosisTable.Columns.Add(SR.DiagnosedBy, typeof(string));
            diagnosisTable.Columns.Add(SR.DiagnoseEndDate, typeof(DateTime));
            diagnosisTable.Columns.Add(SR.Longterm, typeof(bool));
            diagnosisTable.Columns.Add(SR.Type, typeof(CodeNamePair));
            diagnosisTable.Columns.Add(SR.Localization, typeof(CodeNamePair));
           
            foreach (Dorrezo.Communication.Data.Diagnosis diagnosis in diagnosises)
            {
                DataRow row = diagnosisTable.NewRow();

                row[SR.EntryId] = diagnosis.EntryId;
                row[SR.Source] = Utils.GetSourceIconWithTooltip(diagnosis.Source);
                // Only the DateTime part of the stored value goes into the column typed as
                // DateTime.
                row[SR.FirstDiagnoseDay] = diagnosis.FirstDiagnoseDate.DateTime;
                row[SR.DiagnoseName] = diagnosis.Text;
                row[SR.DiagnoseCode] = diagnosis.Code.Value;
                row[SR.Notes] = diagnosis.Note;
                row[SR.DiagnosedBy] = Utils.GetContactInfo(diagnosis.DiagnosedBy);
                row[SR.DiagnoseEndDate] = diagnosis.EndDate.DateTime;
                row[SR.Longterm] = diagnosis.Longterm;
                // Each enum value is stored as a CodeNamePair. The detail panel shows only its
                // Name.
                row[SR.Addendum] = DiagnosisCodeFactory.FindAddendumFromEnum(diagnosis.Addendum);
                row[SR.Type] = DiagnosisCodeFactory.FindTypeFromEnum(diagnosis.Type);
                row[SR.Localization] = DiagnosisCodeFactory.FindLocalizationFromEnum(diagnosis.Localization);
                row[SR.IsReaded] = diagnosis.IsRead;
                diagnosisTable.Rows.Add(row);
            }

            dataSet.Tables.Add(diagnosisTable);
            
            return dataSet;
        }

        #endregion
    }
}
