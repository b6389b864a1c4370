/*
 * Supplies vaccination entries to the communication view. The constructor checks its storage and
 * code resolver, creates the grid and detail controls behind adapters, and sets the category name
 * and icon. GetGridElement reads the stored entries and turns them into a DataSet. It uses the SR
 * column keys that VaccinationGrid and VaccinationDetailControl read, then clears the detail panel
 * and binds the grid. RefreshDataSource only refreshes the storage, so new data reaches the grid
 * on the next GetGridElement call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Data.Vaccination;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Vaccination
{
    internal class VaccinationPlugin : Plugin, ICommunicationViewPlugin
    {
        private readonly Storage<Dorrezo.Communication.Data.Vaccination.Vaccination> _Storage;
        private readonly CodeResolver<VaccinationDescription> _CodeResolver;

        public VaccinationPlugin(Storage<Dorrezo.Communication.Data.Vaccination.Vaccination> storage, CodeResolver<VaccinationDescription> codeResolver)
        {
            Guard.ArgumentNotNull(storage, "storage");
            Guard.ArgumentNotNull(codeResolver, "codeResolver");

            _Storage = storage;
            _CodeResolver = codeResolver;
            // The controls are created once here and reused by every later GetGridElement call.
            InitializeControl();
            InitializeSubCategory();
        }

        #region ICommunicationViewPlugin

        public DateTime? LastUpdated
        {
            get { return _Storage.LastLoadDate; }
        }

        public RecordEntriesContainer RecordContainer
        {
            get { return _Storage.RecordContainer; }
        }

        public HealthRecordEntryType RecordEntryType
        {
            get { return HealthRecordEntryType.Vaccination; }
        }

        public IGridElement GetGridElement()
        {
            // A fresh DataSet is built on each call, so the grid always shows the entries the
            // storage returns at that moment.
            List<Dorrezo.Communication.Data.Vaccination.Vaccination> vaccinations = _Storage.GetEntries();
            DataSet vaccinationDataSet = CreateDataSetFromVaccinations(vaccinations);

            // Clears the detail panel before rebinding, so it does not keep showing a record from
            // the previous data.
            _DetailControl.EmptyDetail();
            _GridControl.DataSource = vaccinationDataSet;

            return _GridControl;
        }

        public void RefreshDataSource()
        {
            _Storage.Refresh(); // Refresh the data
        }
        #endregion 

        #region Private Methodes

        private void InitializeControl()
        {
            VaccinationDetailControl detailControl = new VaccinationDetailControl();
            _DetailControl = new DetailAdapter<VaccinationDetailControl>(detailControl);
            VaccinationGrid grid = new VaccinationGrid();
            _GridControl = new GridAdapter<VaccinationGrid>(grid);
        }

        private void InitializeSubCategory()
        {
            Category category = new Category();
            category.Name = SR.Vaccinations;
            category.Image = SR.impfungen;
            SubCategory = category;
        }

        /// <summary>
        /// Builds one table with one row per vaccination, keyed by SR column names. An empty
        /// sequence yields a table with columns and no rows.
        /// </summary>
        private DataSet CreateDataSetFromVaccinations(IEnumerable<Dorrezo.Communication.Data.Vaccination.Vaccination> vaccinations)
        {
            DataSet set = new DataSet();
            PluginDataTable table = new PluginDataTable();

            table.Columns.Add(SR.EntryId, typeof(string));
            table.Columns.Add(SR.VaccinationDate, typeof(DateTime));
            table.Columns.Add(SR.VaccinationTo, typeof(string));
            table.Columns.Add(SR.VaccinationReaction, typeof(string));
            table.Columns.Add(SR.VaccinationProduct, typeof(string));
            table.Columns.Add(SR.ChargeNumber, typeof(string));
            table.Columns.Add(SR.Notes, typeof(string));
            table.Columns.Add(SR.PerformedBy, typeof(string));

            foreach (Dorrezo.Communication.Data.Vaccination.Vaccination vac in vaccinations)
            {
                DataRow row = table.NewRow();

                row[SR.EntryId] = vac.EntryId;
                row[SR.Source] = Utils.GetSourceIconWithTooltip(vac.Source);
                row[SR.VaccinationDate] = vac.Date.DateTime;
                // A vaccination with several types gets all of them in this one cell as a
                // comma-separated text.
                row[SR.VaccinationTo] = GetVaccinationDescription(vac);
                row[SR.VaccinationReaction] = vac.AdverseReaction;
                row[SR.VaccinationProduct] = vac.Product.Name;
                row[SR.ChargeNumber] = vac.Product.LotNumber;
                row[SR.Notes] = vac.Note;
                row[SR.PerformedBy] = Utils.GetContactInfo(vac.PerformedBy);
                row[SR.IsReaded] = vac.IsRead;

                table.Rows.Add(row);

            }
            set.Tables.Add(table);
            return set;
        }

        /// <summary>
        /// Builds the display text for every vaccination type of one entry. The original
        /// description is used when the code is missing or empty, or when the code is "UNK" and a
        /// description exists. Otherwise the resolver's display name is used together with the
        /// code, falling back to the description when the resolver returns "". Each item is
        /// appended through string concatenation, so its text comes from
        /// VaccinationDescription.ToString.
        /// </summary>
        private string GetVaccinationDescription(Dorrezo.Communication.Data.Vaccination.Vaccination vaccination)
        {
            StringBuilder builder = new StringBuilder();
            String richToken = string.Empty;

            for (int count = 0; count < vaccination.VaccinationType.Count; count++)
            {
                // The separator depends on the text already built: the first item gets none and
                // later ones get ", ". For types rendering as "A" and "B" this gives "A, B". If
                // the first item renders empty, the second also gets no separator.
                if (builder.Length != 0)
                {
                    richToken = ", ";
                }

                // Wenn kein Codewert mitgegeben wurde, Originalbeschreibung anzeigen
                if (vaccination.VaccinationType[count].Code == null ||
                    String.IsNullOrEmpty(vaccination.VaccinationType[count].Code.Value) ||
                        (vaccination.VaccinationType[count].Code != null &&
                         vaccination.VaccinationType[count].Code.Value == "UNK" &&
                         !String.IsNullOrEmpty(vaccination.VaccinationType[count].Description)))
                {
                    // Example: code "UNK" with the description "Tetanus" shows "Tetanus". Code
                    // "UNK" with an empty description goes to the resolver instead.
                    builder.Append(richToken + new VaccinationDescription(vaccination.VaccinationType[count].Description));
                }
                else
                {
                    var vaccineDisplayName = _CodeResolver.GetDisplayNameForVaccinationCode(vaccination.VaccinationType[count].Code.Value);
                    
                    // Only the empty string triggers the fallback; a null display name goes to the
                    // else branch.
                    if (vaccineDisplayName == "")
                    {
                        builder.Append(richToken + new VaccinationDescription(vaccination.VaccinationType[count].Description));
                    }
                    else
                    {
                        // Mit Codewert kann enumeriert zugeordnet werden
                        builder.Append(richToken + new VaccinationDescription
                        {
                            Name = vaccineDisplayName,
                            Code = vaccination.VaccinationType[count].Code.Value
                        });
                    }
                }
            }
            // An entry with no vaccination types yields an empty string.
            return builder.ToString();
        }         
    
        #endregion
    }
}
