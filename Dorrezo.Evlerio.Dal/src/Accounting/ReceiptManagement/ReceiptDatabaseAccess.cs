using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dorrezo.Common.Data;

using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;

using Dorrezo.Evlerio.Dal.Common;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Dal.Accounting.ReceiptManagement
{
    /// <summary>
    /// DataAccess on the DataSource for patient receipts.<br/>
    /// Also provided are the necessary constants, which are used to do 
    /// the access on the underlying stored procedures.<br/>
    /// The DataAccess serves mainly to acquire the relevant table columns
    /// and to transfer the result in the BE object.
    /// </summary>
    public class ReceiptDatabaseAccess : DatabaseAccess
    {
        #region Constants

        /// <summary>
        /// Declaration of the used constants
        /// </summary>
        private class DbConstantValues
        {
            //Stored procedures
            internal const string spGetPatientReceiptByID = "ACC_SelectPatientReceiptByID";
            /// <summary>
            /// Receipt procedures follow an ACC_ prefix; the parameter names below must match the
            /// procedure signatures, since they are bound by name.
            /// </summary>
            internal const string spUpdatePatientReceiptByID = "ACC_UpdatePatientReceiptByID";
            internal const string spDeletePatientReceiptByID = "ACC_DeletePatientReceiptByID";
            internal const string spGetPatientReceiptsByPatientID = "ACC_SelectPatientReceiptsByPatientID";
            internal const string spInsertPatientReceipt = "ACC_InsertPatientReceipt";
            internal const string spGetAllPatientReceipts = "ACC_SelectPatientReceipt";
            internal const string spGetPatientReceiptsByScheinID = "ACC_SelectPatientReceiptsByScheinID";
            internal const string spGetPatientReceiptsByFilter = "ACC_SelectPatientReceiptsByFilter";

            //Parameters
            internal const string pPatientReceiptID = "patientReceiptID";
            internal const string pScheinID = "scheinID";
            internal const string pIsFeesFree = "isFeesFree";
            internal const string pIsPostalServiceRequested = "isPostalServiceRequested";
            internal const string pPrintDates = "printDates";
            internal const string pType = "type";
            internal const string pContentDate = "contentDate";
            internal const string pFileUri = "fileUri";
            internal const string pPatientID = "patientID";
            internal const string pFilter = "filter";
            internal const string pCostCenterName = "costCenterName";
            internal const string pLeistungenChecksum = "leistungenChecksum";
            /// <summary>
            /// Only this name is capitalised; SQL Server matches parameter names without regard to
            /// case, but the reader helper may not, so keep it as the result column spells it.
            /// </summary>
            internal const string pPrintContent = "PrintContent";
        }
        #endregion

        #region Konstruktoren
        /// <summary>
        /// ReceiptDatabaseAccess Constructor
        /// </summary>
        /// <param name="dbContext">Current DBContext, from which the <see cref="DataReader"/> is generated</param>
        public ReceiptDatabaseAccess(DbContext dbContext)
			: base(dbContext)
		{
		}
        #endregion

        #region public methods
        /// <summary>
        /// Obtains a patient receipt by the key.
        /// </summary>
        /// <param name="patientReceiptID">Key of Patient receipt</param>
        /// <returns>PatientReceipt that was searched for</returns>
        public PatientReceipt GetPatientReceiptByID(long patientReceiptID)
        {
            SqlParameter param = new SqlParameter(DbConstantValues.pPatientReceiptID, patientReceiptID);
            StoredProcedure sp = new StoredProcedure(DbConstantValues.spGetPatientReceiptByID, param, StoredProcedureExecutionType.IDataReader);

            using (System.Data.IDataReader reader = this.ExecuteStoredProcedure(sp) as System.Data.IDataReader)
            {
                // An unknown key yields null rather than an exception, so callers must check the
                // result.
                if (!reader.Read())
                {
                    return null;
                }

                PatientReceipt patientReceipt = new PatientReceipt();
                // Only the first row is read; any further rows for the same key are ignored.
                this.FillPatientReceipt(patientReceipt, new DataReaderHelper(reader));

                return patientReceipt;
            }
        }

        /// <summary>
        /// Update an PatientReceipt in Datasource
        /// </summary>
        /// <param name="entry">Entry containing PatientReceipt</param>
        public void UpdatePatientReceipt(PatientRecordEntry entry)
        {
            // Both the entry and its detail are required, since the receipt row and the record
            // entry are written together.
            if (entry == null)
                throw new ArgumentNullException("entry");

            PatientReceipt patientReceipt = entry.EntryDetail as PatientReceipt;
            if (patientReceipt == null)
                throw new ArgumentNullException("patientReceipt");

            // The receipt update and the record-entry save must share one transaction so they
            // cannot drift apart.
            this.dbContext.CheckRequiredTransaction();

            List<SqlParameter> pars = this.GetPatientReceiptInParameters(patientReceipt, true);
            StoredProcedure sp = new StoredProcedure(DbConstantValues.spUpdatePatientReceiptByID, pars.ToArray(), StoredProcedureExecutionType.NonQuery);
            this.ExecuteStoredProcedure(sp);

            PatientRecordEntryDataAccess da = new PatientRecordEntryDataAccess(dbContext);
            // The entry text is rebuilt from the receipt after the update so the record shows the
            // values just stored.
            entry.DetailText = patientReceipt.ToPatientRecordString();
            entry.EntryDetail = patientReceipt;
            da.SaveEntry(entry);
        }

        /// <summary>
        /// Delete an Entry in the datasource
        /// </summary>
        /// <param name="patientReceiptID">PatientReceiptID of Entry to be deleted</param>
        public void DeletePatientReceipt(long patientReceiptID)
        {
            // Deleting the record entry and the receipt row must happen in one transaction,
            // otherwise a failure in between would leave an entry pointing at a missing receipt.
            this.dbContext.CheckRequiredTransaction();

            PatientRecordEntryDataAccess da = new PatientRecordEntryDataAccess(this.dbContext);
            // A receipt may exist without a linked record entry; in that case only the receipt row
            // is removed.
            PatientRecordEntry entry = da.GetPatientRecordEntryByIdEntryDetail(patientReceiptID, SystemEntryType.Shopping);
            if (entry != null)
            {
                // The entry is deleted before the receipt row, so nothing ever refers to a receipt
                // that is already gone.
                da.DeleteEntry(entry.IdEntry);
            }
            
            SqlParameter param = new SqlParameter(DbConstantValues.pPatientReceiptID, patientReceiptID);
            StoredProcedure sp = new StoredProcedure(DbConstantValues.spDeletePatientReceiptByID, param, StoredProcedureExecutionType.NonQuery);
            this.ExecuteStoredProcedure(sp);
        }

        /// <summary>
        /// Creates a new entry in the DataSource for a patient receipt and returns the key of the new entry.
        /// </summary>
        /// <param name="patientReceipt">BE object that is to be newly created in the DataSource</param>
        /// <returns>Key of the new creation of an ID</returns>
        public long InsertPatientReceipt(PatientReceipt patientReceipt)
        {
            if (patientReceipt == null)
                throw new ArgumentNullException("patientReceipt");

            this.dbContext.CheckRequiredTransaction();
            // The key is left out because the database assigns it on insert.
            List<SqlParameter> pars = this.GetPatientReceiptInParameters(patientReceipt, false);            
            
            StoredProcedure sp = new StoredProcedure(DbConstantValues.spInsertPatientReceipt, pars.ToArray(), StoredProcedureExecutionType.Scalar);
            // The scalar result is unboxed straight to long, so the procedure must return a
            // bigint; an int or decimal result throws InvalidCastException.
            long insertId = (long)this.ExecuteStoredProcedure(sp);

            // The new key is written back so the caller's object can be used for a later update
            // without reloading.
            patientReceipt.PatientReceiptID = insertId;
            return insertId;
        }


        /// <summary>
        /// Obtains a list of patient receipts of a patient.
        /// </summary>
        /// <param name="patientID">patient ID</param>
        /// <returns>A list of every patient receipt of the patient</returns>
        public List<PatientReceipt> GetPatientReceiptsByPatientID(long patientID)
        {
            SqlParameter param = new SqlParameter(DbConstantValues.pPatientID, patientID);
            StoredProcedure sp = new StoredProcedure(DbConstantValues.spGetPatientReceiptsByPatientID, param, StoredProcedureExecutionType.IDataReader);

            // An unknown patient yields an empty list, never null.
            List<PatientReceipt> patientReceipts = new List<PatientReceipt>();

            using (System.Data.IDataReader reader = this.ExecuteStoredProcedure(sp) as System.Data.IDataReader)
            {
                DataReaderHelper drh = new DataReaderHelper(reader);

                while (reader.Read())
                {
                    PatientReceipt patientReceipt = new PatientReceipt();
                    this.FillPatientReceipt(patientReceipt, drh);
                    patientReceipts.Add(patientReceipt);
                }
            }
            return patientReceipts;
        }

        /// <summary>
        /// Obtains a list of every patient receipt in database.
        /// </summary>
        /// <returns>List of every patient receipt</returns>
        public List<PatientReceipt> GetAllPatientReceipts()
        {
            // This loads every receipt, and for each one its linked services, so the cost grows
            // with the whole table.
            StoredProcedure sp = new StoredProcedure(DbConstantValues.spGetAllPatientReceipts, StoredProcedureExecutionType.IDataReader);

            List<PatientReceipt> patientReceipts = new List<PatientReceipt>();

            using (System.Data.IDataReader reader = this.ExecuteStoredProcedure(sp) as System.Data.IDataReader)
            {
                DataReaderHelper drh = new DataReaderHelper(reader);

                while (reader.Read())
                {
                    PatientReceipt patientReceipt = new PatientReceipt();
                    this.FillPatientReceipt(patientReceipt, drh);
                    patientReceipts.Add(patientReceipt);
                }
            }
            return patientReceipts;
        }

        /// <summary>
        /// Obtains a list of patient receipts of a schein.
        /// </summary>
        /// <param name="scheinID">schein ID</param>
        /// <returns>A list of every patient receipt of the schein</returns>
        public List<PatientReceipt> GetPatientReceiptsByScheinID(long scheinID)
        {
            SqlParameter param = new SqlParameter(DbConstantValues.pScheinID, scheinID);
            StoredProcedure sp = new StoredProcedure(DbConstantValues.spGetPatientReceiptsByScheinID, param, StoredProcedureExecutionType.IDataReader);

            // An unknown schein yields an empty list, never null.
            List<PatientReceipt> patientReceipts = new List<PatientReceipt>();

            using (System.Data.IDataReader reader = this.ExecuteStoredProcedure(sp) as System.Data.IDataReader)
            {
                DataReaderHelper drh = new DataReaderHelper(reader);

                while (reader.Read())
                {
                    PatientReceipt patientReceipt = new PatientReceipt();
                    this.FillPatientReceipt(patientReceipt, drh);
                    patientReceipts.Add(patientReceipt);
                }
            }
            return patientReceipts;
        }

        /// <summary>
        /// Obtains a list of ReceiptManagementSearchResult satisfying the filter.  
        /// Convenience queries do not get included in the result.
        /// </summary>
        /// <param name="filter">ReceiptManagementSearchFilter<br/>
        /// Possible values:<br/>
        /// SearchText - theme for the convenience research.<br/>
        /// SearchScheinTypes - searched Scheintypes.<br/>
        /// FromScheinDate - from date, received receipt.<br/>
        /// ToScheinDate - to date, received receipt.<br/>
        /// SearchPatientReceiptTypes - searched PatientReceipt subtypes.<br/>
        /// FromPatientReceiptDate - from date, received PatientReceipt.<br/>
        /// ToPatientReceiptDate - until date, received PatientReceipt.</param>
        /// <returns>List of ReceiptManagementSearchResult</returns>
        public List<ReceiptManagementSearchResult> GetPatientReceiptsByFilter(ReceiptManagementSearchFilter filter)
        {
            if (filter == null)
                throw new ArgumentNullException("filter");

            // Exclude Scheins marked as deleted from the search
            filter.ShowAlsoDeletedScheine = false; 

            // The whole filter goes to the procedure as one XML string, so a change to the filter
            // class must be matched in the procedure's XML parsing.
            SqlParameter param = new SqlParameter(DbConstantValues.pFilter, ContainerTools.SerializeObjectToXml(filter));
            StoredProcedure sp = new StoredProcedure(DbConstantValues.spGetPatientReceiptsByFilter, param, StoredProcedureExecutionType.IDataReader);

            List<ReceiptManagementSearchResult> receiptManagementSearchResults = new List<ReceiptManagementSearchResult>();

            using (System.Data.IDataReader reader = this.ExecuteStoredProcedure(sp) as System.Data.IDataReader)
            {
                ScheinDataAccess scheinDataAccess = new ScheinDataAccess(this.dbContext);
                DataReaderHelper drh = new DataReaderHelper(reader);

                while (reader.Read())
                {
                    ReceiptManagementSearchResult item = new ReceiptManagementSearchResult();
                    item.PatientReceipt = new PatientReceipt();
                    // One result row holds the receipt, patient, schein and cost centre columns
                    // side by side; each reader picks its own columns from the same row.
                    this.FillPatientReceipt(item.PatientReceipt, drh);

                    item.Patient = new Patient();
                    DataAccessPatient.SetPatientData(item.Patient, reader);

                    // The schein type column chooses which schein subtype is created before its
                    // fields are filled from the same row.
                    item.Schein = scheinDataAccess.GetSchein((ScheinType)drh.GetInt32("ScheinType"));
                    scheinDataAccess.SetScheinParameter(item.Schein, drh);

                    // A missing cost centre name becomes an empty string rather than null.
                    item.CostCenterName = drh.GetString(DbConstantValues.pCostCenterName, string.Empty);

                    receiptManagementSearchResults.Add(item);
                }

                return receiptManagementSearchResults;
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Method allows to Fill a PatientReceipt with the data read of a datareader.
        /// </summary>
        /// <param name="patientReceipt">PatientReceipt to be filled</param>
        /// <param name="drh">Datareader read</param>
        private void FillPatientReceipt(
            PatientReceipt patientReceipt,
            DataReaderHelper drh)
        {
            if (patientReceipt == null)
                throw new ArgumentNullException("patientReceipt");
            if (drh == null)
                throw new ArgumentNullException("drh");

            patientReceipt.PatientReceiptID = drh.GetInt64(DbConstantValues.pPatientReceiptID);
            patientReceipt.ScheinID = drh.GetInt64(DbConstantValues.pScheinID);
            patientReceipt.IsFeesFree = drh.GetBoolean(DbConstantValues.pIsFeesFree);
            patientReceipt.IsPostalServiceRequested = drh.GetBoolean(DbConstantValues.pIsPostalServiceRequested);
            // Print dates are stored as XML text and turned back into an object here; the stored
            // form must stay compatible with the serializer.
            patientReceipt.PrintDates = ContainerTools.DeserializeObjectFromXml<ReceiptPrintDates>(drh.GetString(DbConstantValues.pPrintDates));
            // The type column is read as a byte, so ReceiptType values must fit in 0 to 255.
            patientReceipt.ReceiptType = (ReceiptType)drh.GetByte(DbConstantValues.pType);
            patientReceipt.Date = drh.GetDateTime(DbConstantValues.pContentDate);
            patientReceipt.FileUri = drh.GetString(DbConstantValues.pFileUri);
            // Setting the serialized checksum is expected to fill Checksum, which the check below
            // uses to load the linked services.
            patientReceipt.SerializedLeistungenChecksum = drh.GetString(DbConstantValues.pLeistungenChecksum);
            patientReceipt.PrintContent = drh.GetString(DbConstantValues.pPrintContent);

            // Services are loaded only when the checksum lists at least one service ID; otherwise
            // Leistungen is left as it was.
            if (patientReceipt.Checksum != null && patientReceipt.Checksum.LeistungIds != null && patientReceipt.Checksum.LeistungIds.Count > 0)
            {
                DataAccessBezifferung leistungsDataAccess = new DataAccessBezifferung(this.dbContext);
                if (leistungsDataAccess != null)
                {
                    if (patientReceipt.Leistungen == null)
                        patientReceipt.Leistungen = new System.Collections.Generic.List<Leistung>();

                    foreach (long leistungsID in patientReceipt.Checksum.LeistungIds)
                    {
                        // Each service is fetched by its own query, so a receipt with 10 service
                        // IDs costs 10 extra round trips.
                        patientReceipt.Leistungen.Add(leistungsDataAccess.GetLeistungById(leistungsID));
                    }
                }
            }
        }

        /// <summary>
        /// Creates SqlParameters of every field in a PatientReceipt and returns them
        /// </summary>
        /// <param name="patientReceipt">PatientReceipt from which the Parameters are taken</param>
        /// <param name="includePrimaryKey">Does the returned list include the primary key.</param>
        /// <returns>PatientReceipt parameter list</returns>
        private List<SqlParameter> GetPatientReceiptInParameters(PatientReceipt patientReceipt, bool includePrimaryKey)
        {
            if (patientReceipt == null)
                throw new ArgumentNullException("patientReceipt");

            List<SqlParameter> pars = new List<SqlParameter>();

            // Update needs the key to find the row; insert leaves it out.
            if (includePrimaryKey)
                pars.Add(new SqlParameter(DbConstantValues.pPatientReceiptID, patientReceipt.PatientReceiptID));

            pars.Add(new SqlParameter(DbConstantValues.pScheinID, patientReceipt.ScheinID));
            pars.Add(new SqlParameter(DbConstantValues.pIsFeesFree, patientReceipt.IsFeesFree));
            pars.Add(new SqlParameter(DbConstantValues.pIsPostalServiceRequested, patientReceipt.IsPostalServiceRequested));
            pars.Add(new SqlParameter(DbConstantValues.pPrintDates, ContainerTools.SerializeObjectToXml(patientReceipt.PrintDates)));
            // The enum is passed as a SqlParameter value, so the parameter type is inferred from
            // the enum and is not set explicitly here.
            pars.Add(new SqlParameter(DbConstantValues.pType, patientReceipt.ReceiptType));
            pars.Add(new SqlParameter(DbConstantValues.pContentDate, patientReceipt.Date));
            pars.Add(new SqlParameter(DbConstantValues.pFileUri, patientReceipt.FileUri));
            // Persisting the serialized checksum is what keeps the receipt linked to its services,
            // since FillPatientReceipt rebuilds Leistungen from it.
            pars.Add(new SqlParameter(DbConstantValues.pLeistungenChecksum, patientReceipt.SerializedLeistungenChecksum));
            pars.Add(new SqlParameter(DbConstantValues.pPrintContent, patientReceipt.PrintContent));

            return pars;
        }
        #endregion
    }
}
