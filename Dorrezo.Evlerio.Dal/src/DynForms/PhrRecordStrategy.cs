using System.Data.Common;
using Dorrezo.Evlerio.Beo.DynForms;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Phr;

namespace Dorrezo.Evlerio.Dal.DynForms
{
    /// <summary>
    /// A DAL implementation of <see cref="IReferenceRecordStrategy"/> for the PHR related record instances.
    /// This strategy abstracts the access of reference entries and forms. This stratgegy relies on a reference to 
    /// a PHR entry, and one or more entries in the <see cref="FormSet"/> object aggregated in the DynFormsDataAccess class
    /// </summary>
    public class PhrRecordStrategy : IReferenceRecordStrategy
    {
        /// <summary>
        /// Initializes an instance of <see cref="PhrRecordStrategy"/>
        /// </summary>
        /// <param name="context">A <see cref="DbContext"/> instance to use</param>
        public PhrRecordStrategy(DbContext context)
        {
            Guard.ArgumentNotNull(context, "context");
            this._Context = context;
            this._PhrDataAccess = new PatientRecordEntryDataAccess(this._Context);
            this._EntryTypeDataAccess = new EntryTypeDataAccess(this._Context);
        }

        #region IReferenceRecordStrategy Members

        /// <summary>
        /// Loads a <see cref="ReferenceRecord"/>
        /// </summary>
        /// <param name="id">The identitifer of the reference record</param>
        /// <param name="detailId"><para>When this method returns, contains the id of the record that refers to <paramref name="id"/>.</para>
        /// <para>This parameter is passed uninitialized</para></param>
        /// <returns>
        /// A <see cref="ReferenceRecord"/> or <value>null</value> if not found
        /// </returns>
        public ReferenceRecord LoadRecord(long id, out long detailId)
        {
            // An id that is not found returns null as the interface describes.
            PatientRecordEntry entry = this._PhrDataAccess.GetPatientRecordEntryById(id);
            if (entry == null)
            {
                detailId = default(long);
                return null;
            }
            // The detail id is the form data row that belongs to the health record entry; the
            // caller uses it to load the form.
            detailId = entry.EntryDetail.IdDetail;
            return RecordEntryTranslator.Translate(entry);
        }

        /// <summary>
        /// Stores a reference record
        /// </summary>
        /// <param name="record">The record to store</param>
        /// <remarks>
        /// <para>If an error occurs while storing the record, the error should be handled by the underlying
        /// data access code</para>
        /// </remarks>
        /// <returns>The unique id of the stored record</returns>
        public long StoreRecord(ReferenceRecord record)
        {
            Guard.ArgumentNotNull(record, "record");

            PatientRecordEntry entry;
            // A null id means a new record, so a new entry is built; otherwise the stored entry is
            // loaded and only its user, texts and detail are updated.
            if (record.Id == null)
            {
                entry = new PatientRecordEntry();
                entry.CareProviderId = record.CareProviderId;
                entry.UserId = record.UserId;
                entry.CostCenterId = record.CostCenterId;
                // All four text fields are filled from the single Text value, so the short and
                // original texts start out the same.
                entry.DetailText = record.Text;
                entry.DetailTextShort = record.Text;
                entry.OrgDetailTextShort = record.Text;
                entry.OrgDetailText = record.Text;
                entry.PatientId = record.PatientId;
                // New entries start with no color marker, no third-party id, and are marked as not
                // imported from and not for export to Prg.
                entry.ColorMarker = System.Drawing.Color.Empty;
                entry.IsImportedFromPrg = false;
                entry.ExportStatusToPrg = PrgExportStatus.NotForPrg;
                // New entries always get the system form entry type, which is looked up from the
                // database on every call.
                entry.EntryType = this._EntryTypeDataAccess.GetEntryTypeBySystemEntryType(SystemEntryType.Form);
                entry.EntryDetail = record.Detail;
                // The inserted and updated times both come from the record's creation date, not
                // from the current clock.
                entry.TimeInserted = record.DateCreated;
                entry.TimeUpdated = record.DateCreated;
                entry.ThirdPartyId = string.Empty;
                entry.AccountingMode = record.AccountingMode;
            }
            else
            {
                // When updating, fields such as the patient, care provider and cost center keep
                // the values already stored and are not taken from the record.
                entry = this._PhrDataAccess.GetPatientRecordEntryById(record.Id.Value);
                entry.UserId = record.UserId;
                entry.DetailText = record.Text;
                entry.DetailTextShort = record.Text;
                entry.OrgDetailTextShort = record.Text;
                entry.OrgDetailText = record.Text;
                entry.EntryDetail = record.Detail;
            }

            // Store the entry
            return this._PhrDataAccess.SaveEntry(entry)[0];
        }

        #endregion

        #region members
        private readonly DbContext _Context;
        private readonly PatientRecordEntryDataAccess _PhrDataAccess;
        private readonly EntryTypeDataAccess _EntryTypeDataAccess;
        #endregion
    }
}
