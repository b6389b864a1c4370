namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Allergy
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using Dorrezo.Evlerio.Services.Communication.Telematics;
    using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
    using Dorrezo.Common;
    using Dorrezo.Communication;
    using Dorrezo.Communication.Data;
    using Dorrezo.Communication.Data.AllergyObservation;
    // The module's own strings (Dorrezo.Common and the telematics services have an SR too).
    using SR = Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR;

    #endregion

    /// <summary>
    /// Wraps an allergen's display name with the code it was resolved from, so the grid can show
    /// and compare allergens by value.
    /// </summary>
    internal class AllergyDescription : IEntryDescription
    {
        public AllergyDescription()
        {
        }

        /// <summary>
        /// Used when no code resolved, so Code is set to an empty string rather than left null,
        /// keeping Equals comparisons consistent.
        /// </summary>
        public AllergyDescription(string name)
        {
            Name = name;
            Code = "";
        }

        #region IEntryDescription members

        public string Name { get; set; }

        public string Code { get; set; }

        #endregion

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            var otherDescription = obj as AllergyDescription;
            if (otherDescription == null)
            {
                return false;
            }
            // Two descriptions are equal only when both Name and Code match, so a coded allergen
            // never equals an uncoded one with the same name.
            return (otherDescription.Name == Name && otherDescription.Code == Code);
        }

        public override int GetHashCode()
        {
            int hash = Name == null ? 0 : Name.GetHashCode();
            return (hash * 31) ^ (Code == null ? 0 : Code.GetHashCode());
        }
    }

    /// <summary>
    /// Serves one allergy storage as a grid view and builds a fresh data set from the stored
    /// entries on each grid request.
    /// </summary>
    internal class AllergyPlugin : Plugin, ICommunicationViewPlugin
    {
        #region Instance Variables

        private readonly Storage<AllergyObservation> _Storage;
        private readonly CodeResolver<AllergyDescription> _CodeResolver;
        #endregion Instance Variables

        #region Constructors/Destructors

        /// <summary>
        /// Initializes a new instance of the AllergyPlugin class.
        /// </summary>
        /// <param name ="storage"> The allergies storage used by the plugin</param>
        /// <param name="codeResolver">The resolver for the code entries described in the allergies</param>
        public AllergyPlugin(Storage<AllergyObservation> storage, CodeResolver<AllergyDescription> codeResolver)
        {
            Guard.ArgumentNotNull(storage, "storage");
            Guard.ArgumentNotNull(codeResolver, "codeResolver");
            _Storage = storage;
            _CodeResolver = codeResolver;
            // The adapters must exist before any grid request, because GetGridElement uses them
            // without checking for null.
            InitializeControl();
            InitializeSubCategory();
        }

        #endregion Constructors/Destructors

        #region Public Members

        /// <summary>
        /// Gets the time the storage was last loaded.
        /// </summary>
        public DateTime? LastUpdated
        {
            get { return _Storage.LastLoadDate; }
        }

        /// <summary>
        /// Gets the container containing the records this details are for.
        /// </summary>
        public RecordEntriesContainer RecordContainer
        {
            get { return _Storage.RecordContainer; }
        }

        /// <summary>
        /// Gets the record entry type this plugin retrieves.
        /// </summary>
        public HealthRecordEntryType RecordEntryType
        {
            get { return HealthRecordEntryType.Allergy; }
        }

        /// <summary>
        /// Must be impelemented from <see cref="Plugin"/>. Returns the entire grid that lists all the valid
        /// allergies from this plugin instance's entries.
        /// </summary>
        /// <returns>Returns the plugin's detail and grid data.</returns>
        public IGridElement GetGridElement()
        {
            // Every call rebuilds the whole data set from storage and clears the detail pane, so a
            // stale row selection never stays shown against new data.
            List<AllergyObservation> allergies = _Storage.GetEntries();
            DataSet ds = CreateDataSetFromAllergies(allergies);
            _DetailControl.EmptyDetail();
            _GridControl.DataSource = ds;
            return _GridControl;
        }

        public void RefreshDataSource()
        {
            // Only reloads storage; the grid shows the new entries only after the next
            // GetGridElement call.
            _Storage.Refresh();
        }

        #endregion Public Members

        #region Instance Methods

        /// <summary>
        /// Instansiate the controls used in this plugin detail and grid.
        /// </summary>
        private void InitializeControl()
        {
            var detailControl = new AllergyDetailControl();
            _DetailControl = new DetailAdapter<AllergyDetailControl>(detailControl);
            var gridControl = new AllergyGrid();
            _GridControl = new GridAdapter<AllergyGrid>(gridControl);
        }

        private void InitializeSubCategory()
        {
            var sub = new Category();
            sub.Name = SR.Allergies;
            sub.Image = SR.allergien;
            SubCategory = sub;
        }

        /// <summary>
        /// Converts a list of allergies to a dataset, so it can be shown properly in the grid.
        /// </summary>
        /// <param name="allergies">The allergies to convert</param>
        /// <returns>Returns the created dataset</returns>
        private DataSet CreateDataSetFromAllergies(IEnumerable<AllergyObservation> allergies)
        {
            var ds = new DataSet();
            // The AllergicTo column holds AllergyDescription objects rather than strings, so a
            // cell keeps both the name and the code; ToString supplies the displayed text.
            var dataTable = new PluginDataTable();

            dataTable.Columns.Add(SR.EntryId, typeof(string));
            dataTable.Columns.Add(SR.FirstObserved, typeof(DateTime));
            dataTable.Columns.Add(SR.AllergicTo, typeof(AllergyDescription));
            dataTable.Columns.Add(SR.Notes, typeof(string));
            dataTable.Columns.Add(SR.DiagnosedBy, typeof(string));

            foreach (AllergyObservation allergy in allergies)
            {
                DataRow r = dataTable.NewRow();
                r[SR.EntryId] = allergy.EntryId;
                r[SR.Source] = Utils.GetSourceIconWithTooltip(allergy.Source);
                // Only the DateTime part of FirstObservedDate is kept, so the cell has the
                // column's DateTime type.
                r[SR.FirstObserved] = allergy.FirstObservedDate.DateTime;
                r[SR.AllergicTo] = GetAllergyDescription(allergy);
                r[SR.Notes] = allergy.Text;
                r[SR.DiagnosedBy] = Utils.GetContactInfo(allergy.DiagnosedBy);
                r[SR.IsReaded] = allergy.IsRead;
                dataTable.Rows.Add(r);
            }

            ds.Tables.Add(dataTable);
            return ds;
        }

        private AllergyDescription GetAllergyDescription(AllergyObservation allergy)
        {
            // A missing or empty code falls back to the free-text identifier, and the resolver is
            // not asked.
            if (allergy.Code == null || string.IsNullOrEmpty(allergy.Code.Value))
            {
                return new AllergyDescription(allergy.AllergyIdentifier);
            }
            string name = _CodeResolver.GetDisplayNameForAllergyCode(allergy.Code.Value);
            // An empty name from the resolver means the code is unknown, so the identifier is
            // shown instead of a blank cell.
            if (name == "")
            {
                return new AllergyDescription(allergy.AllergyIdentifier);
            }
            // Only here does the description carry a non-empty Code, because only here was the
            // code resolved to a name.
            return new AllergyDescription() { Name = name, Code = allergy.Code.Value };
        }

        #endregion Instance Methods
    }
}
