/*
 * Reads and writes patients' prescriptions, medication categories with their entries, and
 * continuous medications, all through stored procedures run by the DatabaseAccess base class on
 * one DbContext. Each reader is walked row by row through a DataReaderHelper, and private Fill
 * methods copy the current row into a business object, so the public finders share one mapping per
 * type. Category rows are loaded flat and then linked into a parent/child tree in memory. Writes
 * to continuous medications are paired with a save or delete of the matching PatientRecordEntry on
 * the same context, and these paths check for a required transaction first. Most public methods
 * rethrow any failure as FormularDatabaseException with an SR message that includes the inner
 * exception's text.
 */
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Common;
using Dorrezo.Evlerio.Dal.Forms;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Dal.Medication
{
    /// <summary>
    /// Every helper data-access object this class creates, the form access and each
    /// PatientRecordEntryDataAccess, is built on the same dbContext that was passed to the base
    /// class, so their calls all go through that one context.
    /// </summary>
    public class MedicationDatabaseAccess : DatabaseAccess
    {
        /// <summary>
        /// Backing field for the form data access below; it stays null until the property is read
        /// for the first time.
        /// </summary>
        private FormularDatabaseAccess _FormularDatabaseAccess = null;

        /// <summary>
        /// Creates the FormularDatabaseAccess on its first read, bound to this instance's
        /// dbContext, and returns that same instance on every later read.
        /// </summary>
        private FormularDatabaseAccess FormularDatabaseAccess
        {
            get
            {
                if (this._FormularDatabaseAccess == null)
                {
                    this._FormularDatabaseAccess = new FormularDatabaseAccess(this.dbContext);
                }

                return this._FormularDatabaseAccess;
            }
        }


        /// <summary>
        /// Initialisiert eine neue Instanz der DatabaseAccess-Klasse mit der angegebenen Datenbank-Verbindung.
        /// </summary>
        /// <param name="dbContext">Der zu verwendende TCPDbcontext.</param>
        public MedicationDatabaseAccess(DbContext dbContext) : base(dbContext)
        { }

        #region FormularInstancen nach Patienten suchen

        /// <summary>
        /// Ermittelt die gespeicherten Rezepte für die angegebene PatientenID.
        /// </summary>
        /// <param name="patientID">Die PatientenID.</param>
        /// <returns>Die gefundenen gespeicherten Formulare aus der Datenbank.</returns>
        public Dictionary<long, FormularContainer> FindRezepteByPatientID(long patientID)
        {
            // Builds a map from form instance ID to FormularContainer, with one container for each
            // row the procedure returns for the patient. The reader is not tested for null here,
            // unlike the other finders in this class, so a missing reader ends up in the catch
            // like any other failure and reaches the caller as FormularDatabaseException.
            try
            {
                // SP Parameter anlegen
                SqlParameter patientIDParameter = new SqlParameter("@patientid", patientID);

                // StoredProcedure anlegen
                StoredProcedure findRezepteByPatientIDSP =
                    new StoredProcedure("sp_GetRezepteByPatientID",
                        patientIDParameter, StoredProcedureExecutionType.IDataReader);

                // Dictionary für die Rückgabe anlegen
                Dictionary<long, FormularContainer> savedFormulars = new Dictionary<long, FormularContainer>();

                // StoredProcedure ausführen
                using (IDataReader dataReader = base.ExecuteStoredProcedure(findRezepteByPatientIDSP) as IDataReader)
                {
                    FormularContainer savedFormular;
                    // One helper wraps the reader for the whole loop and always reads from the row
                    // that the last Read call moved it onto.
                    DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);

                    while (dataReader.Read())
                    {
                        savedFormular = new FormularContainer();

                        // The second argument of each Get call is a fallback, so a row without a
                        // creation date is stamped with the current time, and a row without a
                        // description or template name gets an empty string.
                        savedFormular.CreationDate = dataReaderHelper.GetDateTime("CreationDate", System.DateTime.Now);
                        savedFormular.FormularInstanceDescription = dataReaderHelper.GetString("Description", string.Empty);
                        savedFormular.FormularInstanceID = dataReaderHelper.GetInt64("FormInstanceID", -1L);
                        savedFormular.FormularTemplateName = dataReaderHelper.GetString("TemplateName", string.Empty);
                        // ModificationDate stays null when the column is DBNull and is read as a
                        // date otherwise, so a form that was never modified can be told apart from
                        // one that was.
                        savedFormular.ModificationDate = (!(dataReaderHelper.IsDBNull("ModificationDate", 0)))
                                                                  ? (DateTime?)dataReaderHelper.GetDateTime("ModificationDate", System.DateTime.Now)
                                                                  : null;
                        // PatientID is taken from the argument rather than from the row, so every
                        // container in the result carries the patient that was asked for.
                        savedFormular.PatientID = patientID;

                        // Rows are stored through the indexer, so a later row with the same ID
                        // replaces an earlier one instead of throwing. For example, two rows with
                        // FormInstanceID 12 leave a single entry that holds the second row, and
                        // rows with no ID all share the fallback key -1.
                        savedFormulars[savedFormular.FormularInstanceID.Value] = savedFormular;
                    }
                }
                return savedFormulars;
            }

            catch (Exception exception)
            {
                // Every failure, including one inside the reader loop, is rethrown with the
                // original as inner exception and its message formatted into the text.
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_RetrievePrescriptionsByPIDFailed, exception.Message), exception);
            }
        }

        #endregion

        #region Medikamentenkategorien

        /// <summary>
        /// Sucht die verfügbaren Medikamentenkategorien des Benutzers mit der angegebenen ID.
        /// </summary>
        /// <param name="evlerioUserID">ID des Benutzers.</param>
        /// <returns>Die gefundenen Medikamentenkategorien.</returns>
        public List<MedicationCategory> FindMedicationCategoriesByEvlerioUserID(long evlerioUserID)
        {
            // Loads all categories of the user flat, keyed by category ID, and returns only the
            // top-level categories, each with its descendants linked below it by
            // GetChildMedicationCategories.
            try
            {
                // SP Parameter anlegen
                SqlParameter evlerioUserIDParameter = new SqlParameter("@UserID", evlerioUserID);

                // StoredProcedure anlegen
                StoredProcedure findMedicationCategoriesByEvlerioUserIDSP =
                    new StoredProcedure("sp_GetMedicationCategoriesByUserID",
                        evlerioUserIDParameter, StoredProcedureExecutionType.IDataReader);

                // Dictionary für die Rückgabe anlegen
                Dictionary<long, MedicationCategory> medicationCategories = new Dictionary<long, MedicationCategory>();

                // StoredProcedure ausführen
                using (IDataReader dataReader = base.ExecuteStoredProcedure(findMedicationCategoriesByEvlerioUserIDSP) as IDataReader)
                {
                    // A null reader gives an empty list rather than null. The as cast above also
                    // yields null when the base class returns something other than an IDataReader.
                    if (dataReader == null)
                    {
                        return new List<MedicationCategory>(0);
                    }
                    DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);

                    // All rows are read into the dictionary before any linking happens, because a
                    // child row may come before its parent in the result.
                    while (dataReader.Read())
                    {
                        MedicationCategory medicationCategory = new MedicationCategory();
                        FillMedicationCategory(medicationCategory, dataReaderHelper);

                        // Add throws on a repeated category ID, so a duplicate row fails the whole
                        // call through the catch instead of overwriting the earlier category.
                        medicationCategories.Add(medicationCategory.MedicationCategoryID.Value, medicationCategory);
                    }
                }
                // Passing null starts the tree build at the roots, and only the root list is
                // returned. Every other category is reachable only through
                // ChildMedicationCategories.
                return GetChildMedicationCategories(null, medicationCategories);
            }

            catch (Exception exception)
            {
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_RetrieveMedCatsByUserIDFailed, exception.Message), exception);
            }
        }


        /// <summary>
        /// With null it returns the categories that have no parent, each with its subtree attached.
        /// With a category it returns the categories whose parent ID equals that category's ID and
        /// recurses into each of them. Example: rows 1 (no parent), 2 (parent 1), 3 (parent 2) and
        /// 4 (parent 9) give [1], where 1 holds [2] and 2 holds [3]. Category 4 is dropped because
        /// no loaded category has ID 9. A category whose parent chain never reaches a root, such as
        /// one naming itself, is never visited, so the recursion cannot loop.
        /// </summary>
        private List<MedicationCategory> GetChildMedicationCategories(MedicationCategory category, Dictionary<long, MedicationCategory> availableCategories)
        {
            // Im Grunde kommen wir in diese Methode im rekursiven Aufruf nur mit gültigen Kategorien.

            if (category == null)
            {
                // The root pass never sets ParentMedicationCategory on a root; only the child pass
                // below sets that link.
                List<MedicationCategory> rootCategories = new List<MedicationCategory>();

                foreach (MedicationCategory c in availableCategories.Values)
                {
                    if (c.ParentMedicationCategoryID == null)
                    {
                        rootCategories.Add(c);
                    }
                }

                foreach (MedicationCategory c in rootCategories)
                {
                    c.ChildMedicationCategories = GetChildMedicationCategories(c, availableCategories);
                }
                return rootCategories;
            }

            // Each call scans every loaded category again, so n categories cost about n squared
            // comparisons in total.
            List<MedicationCategory> childCategories = new List<MedicationCategory>();

            foreach (MedicationCategory c in availableCategories.Values)
            {
                // A category is taken only when its parent ID has a value equal to this category's
                // ID. Roots and the children of other categories are skipped.
                if ((c.ParentMedicationCategoryID == null) || (c.ParentMedicationCategoryID != category.MedicationCategoryID))
                {
                    continue;
                }

                // The back link is set before recursing, so when a grandchild is reached, its
                // parent already points up to this category.
                c.ParentMedicationCategory = category;
                c.ChildMedicationCategories = GetChildMedicationCategories(c, availableCategories);
                childCategories.Add(c);
            }

            return childCategories;
        }

        /// <summary>
        /// Copies one category row into the object and does nothing when either argument is null. A
        /// missing parent column yields a null ParentMedicationCategoryID, and
        /// GetChildMedicationCategories treats such a category as a root.
        /// </summary>
        private void FillMedicationCategory(MedicationCategory category, DataReaderHelper dataReaderHelper)
        {
            if ((category == null) || (dataReaderHelper == null))
            {
                return;
            }
            category.MedicationCategoryID = dataReaderHelper.GetInt64("medicationcategoryid");
            // GetValue returns an object that is unboxed to long?, so a null fallback gives a null
            // parent ID rather than 0.
            category.ParentMedicationCategoryID = (long?)dataReaderHelper.GetValue("parentmedicationcategoryid", null);
            category.CategoryName = dataReaderHelper.GetString("categoryname", string.Empty);
            category.UserID = dataReaderHelper.GetInt64("userid");
        }

        #endregion

        #region Dauermedikation

        /// <summary>
        /// Fügt der Datenbank einzelnen Wert zur PatientRecordEntry.EntryDetail (ContinuousMedication) hinzu.
        /// </summary>
        /// <param name="patientRecordEntry">Der Eintrag des Patientendossiers der Dauermedikation enthält</param>
        /// <returns>Der PatientRecordEntry mit allen EntryDetails</returns>
        public PatientRecordEntry InsertContinuousMedication(PatientRecordEntry entry)
        {
            // The entry must carry a ContinuousMedication as its detail. Any other detail, or no
            // detail at all, throws ArgumentNullException named continuousMedication before any
            // database work is done.
            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }
            ContinuousMedication continuousMedication = entry.EntryDetail as ContinuousMedication;
            if (continuousMedication == null)
            {
                throw new ArgumentNullException("continuousMedication");
            }

            // The transaction check runs outside the try, so anything it throws reaches the caller
            // unwrapped. It comes before both writes, the medication insert and the record-entry
            // save, which belong together.
            dbContext.CheckRequiredTransaction();
            try
            {
                // SP Parameter anlegen
                SqlParameter patientIDParameter = new SqlParameter("@PatientID", continuousMedication.PatientID);
                // The patient and prescriber IDs come from the medication detail, not from the
                // record entry, so the detail must be filled before this call.
                SqlParameter PCN = new SqlParameter("@PharmaceuticalCentralNumber", continuousMedication.PharmaceuticalCentralNumber);
                SqlParameter pharmaceuticalData = new SqlParameter("@PharmaceuticalData", continuousMedication.SerializedPharmaceuticalOccurence);
                SqlParameter notice = new SqlParameter("@Notice", continuousMedication.Notice);
                SqlParameter userIDParameter = new SqlParameter("@UserID", continuousMedication.PrescribedByID);

                //#TaskID: 9677
                SqlParameter amount = new SqlParameter("@amount", continuousMedication.Amount);
                SqlParameter directions = new SqlParameter("@directions", continuousMedication.Directions);
                SqlParameter isEmergencyInfo = new SqlParameter("@isEmergencyInfo", continuousMedication.IsEmergencyInfo);
                SqlParameter intakeStart = new SqlParameter("@intakeStart", continuousMedication.IntakeStart);
                SqlParameter intakeEnd = new SqlParameter("@intakeEnd", continuousMedication.IntakeEnd);
                SqlParameter intakeState = new SqlParameter("@intakeState", continuousMedication.IntakeState);
                SqlParameter reason = new SqlParameter("@reason", continuousMedication.Reason);
                SqlParameter isSelfMedication = new SqlParameter("@isSelfMedication", continuousMedication.IsSelfMedication);

                // StoredProcedure anlegen 
                StoredProcedure insertContinuousMedicationSP =
                    new StoredProcedure("sp_InsertContinuousMedication", new SqlParameter[]{patientIDParameter, PCN, pharmaceuticalData, notice, userIDParameter, amount
                    ,directions ,isEmergencyInfo ,intakeStart ,intakeEnd ,intakeState ,reason ,isSelfMedication}, StoredProcedureExecutionType.Scalar);

                // Muss erlaubt sein. 
                // Sobald wir einmal 1.?? bis 5 Milliarden Patienten haben. Wollen wir kein UNSIGNED MySql als BIGINT;
                // Außerdem rechnen wir (noch) nicht mit 5 Milliarden Einträgen
                continuousMedication.ContinuousMedicationID = (long)ExecuteStoredProcedure(insertContinuousMedicationSP);

                // Uses the same dbContext as the insert above, so both writes go through one
                // context.
                PatientRecordEntryDataAccess patientRecordEntryDataAccess = new PatientRecordEntryDataAccess(this.dbContext);
                // The medication, which now holds its new database ID, is set back as the detail
                // before saving, so the saved record entry refers to the new row.
                // GetRecordEntryFromContinuousMedicationID later finds record entries by that same
                // ID.
                entry.EntryDetail = continuousMedication;
                // SaveEntry returns a collection of IDs, and only its first element is kept as the
                // entry's IdEntry.
                entry.IdEntry = patientRecordEntryDataAccess.SaveEntry(entry)[0];

                return entry;
            }
            catch (Exception exception)
            {
                // The argument and transaction checks come before the try and are not wrapped. Any
                // later failure, whether in the insert, the cast of the scalar to long, or the
                // record-entry save, becomes FormularDatabaseException.
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_InsertContinuousMedicationFailed, exception.Message), exception);
            }
        }
        #endregion

        #region Medikamentenkategorien

        /// <summary>
        /// Fügt der Datenbank einen neuen Wert für die MedicationCategory hinzu.
        /// </summary>
        /// <param name="medicationCategory">Das zu speichernde MedicationCategory-Objekt.</param>
        /// <returns>Die ID der neuen Zeile.</returns>
        public long InsertMedicationCategory(MedicationCategory medicationCategory)
        {
            // Writes a new category row and copies the returned scalar into MedicationCategoryID,
            // so the caller's object and the return value agree. A category without a parent ID is
            // stored as a root, which is how FindMedicationCategoriesByEvlerioUserID will later
            // place it.
            if (medicationCategory == null)
            {
                throw new ArgumentNullException("medicationCategory");
            }

            // unkritische Methode - daher direkt inline ausführen

            try
            {
                // SP Parameter anlegen
                SqlParameter parentCategoryIDParameter = new SqlParameter("@parentMedicationCategoryID", medicationCategory.ParentMedicationCategoryID);
                SqlParameter categoryNameParameter = new SqlParameter("@categoryName", medicationCategory.CategoryName);
                SqlParameter userIDParameter = new SqlParameter("@UserID", medicationCategory.UserID);

                // StoredProcedure anlegen
                StoredProcedure insertMedicationCategorySP =
                    new StoredProcedure("sp_InsertMedicationCategory", new SqlParameter[] { parentCategoryIDParameter, categoryNameParameter, userIDParameter }, StoredProcedureExecutionType.Scalar);

                // The scalar is unboxed straight to long. A result of any other runtime type, or
                // null, throws at this cast and is wrapped by the catch.
                long result = (long)ExecuteStoredProcedure(insertMedicationCategorySP);
                // The ID is assigned only after the insert has succeeded, so a failed call leaves
                // the object's MedicationCategoryID as it was.
                medicationCategory.MedicationCategoryID = result;

                return result;
            }

            catch (Exception exception)
            {
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_InsertMedicationCategoryFailed, exception.Message), exception);
            }
        }

        #endregion

        #region Medikamentenkategorien-Einträge

        /// <summary>
        /// Fügt der Datenbank einen neuen Wert für die MedicationCategoryEntry hinzu.
        /// </summary>
        /// <param name="medicationCategoryEntry">Das zu speichernde MedicationCategoryEntry-Objekt.</param>
        /// <returns>Die ID der neuen Zeile.</returns>
        public long InsertMedicationCategoryEntry(MedicationCategoryEntry medicationCategoryEntry)
        {
            // Stores the entry's serialized data and type under its category, and writes the new
            // row ID back into MedicationCategoryEntryID, which it also returns.
            if (medicationCategoryEntry == null)
            {
                throw new ArgumentNullException("medicationCategoryEntry");
            }

            // unkritische Methode - daher direkt inline ausführen

            try
            {
                // SP Parameter anlegen
                SqlParameter categoryIDParameter = new SqlParameter("@medicationCategoryID", medicationCategoryEntry.MedicationCategoryID);
                SqlParameter entryDataParameter = new SqlParameter("@entryData", medicationCategoryEntry.SerializedEntryData);
                SqlParameter entryTypeParameter = new SqlParameter("@entryType", medicationCategoryEntry.EntryType);

                // StoredProcedure anlegen
                StoredProcedure insertMedicationCategoryEntrySP =
                    new StoredProcedure("sp_insertmedicationcategoryentry", new SqlParameter[] { categoryIDParameter, entryDataParameter, entryTypeParameter }, StoredProcedureExecutionType.Scalar);

                // The same unboxing rule applies as for categories: the scalar must be a boxed
                // long, or the cast throws inside the try.
                long result = (long)ExecuteStoredProcedure(insertMedicationCategoryEntrySP);
                // The object gets its ID only on success, so DeleteMedicationCategoryEntry and
                // UpdateMedicationCategoryEntry can use it afterwards.
                medicationCategoryEntry.MedicationCategoryEntryID = result;

                return result;
            }

            catch (Exception exception)
            {
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_InsertMedCatEntryFailed, exception.Message), exception);
            }
        }
        #endregion

        #region Dauermedikation

        /// <summary>
        /// Ermittelt die gespeicherten ContinuousMedications für die angegebene PatientenID.
        /// </summary>
        /// <param name="patientID">Die PatientenID.</param>
        /// <returns>Die gefundenen gespeicherten continuousMedications aus der Datenbank.</returns>
        public List<ContinuousMedication> FindContinuousMedicationsByPatientID(long patientID)
        {
            // An empty result gives an empty list. Only a missing reader gives null, unlike
            // FindMedicationCategoriesByEvlerioUserID, which returns an empty list in that case.
            try
            {
                // SP Parameter anlegen
                SqlParameter patientIDParameter = new SqlParameter("@patientID", patientID);

                // StoredProcedure anlegen
                StoredProcedure findContinuousMedicationsByIDSP =
                    new StoredProcedure("sp_GetContinuousMedicationsByPatientID",
                        patientIDParameter, StoredProcedureExecutionType.IDataReader);

                // Liste für die Rückgabe anlegen
                List<ContinuousMedication> continuousMedications = new List<ContinuousMedication>();

                // StoredProcedure ausführen
                using (IDataReader dataReader = base.ExecuteStoredProcedure(findContinuousMedicationsByIDSP) as IDataReader)
                {
                    if (dataReader == null)
                    {
                        return null;
                    }
                    DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);

                    // Each row becomes a new ContinuousMedication filled by
                    // FillContinuousMedication, the same mapping used by the single-row finders,
                    // so all three finders return objects of the same shape.
                    while (dataReader.Read())
                    {
                        ContinuousMedication continuousMedication = new ContinuousMedication();
                        FillContinuousMedication(continuousMedication, dataReaderHelper);

                        continuousMedications.Add(continuousMedication);
                    }
                }
                return continuousMedications;
            }

            catch (Exception exception)
            {
                // The patient ID is passed as the first format argument and the inner message as
                // the second.
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_RetrieveContMedsByPatientIDFailed, patientID, exception.Message), exception);
            }
        }

        /// <summary>
        /// Ermittelt die ContinuousMedication für die angegebene ID.
        /// </summary>
        /// <param name="continuousMedicationID">Die ID der Dauermedikation.</param>
        /// <returns>Die gefundenen Dauermedikation aus der Datenbank.</returns>
        public ContinuousMedication FindContinuousMedicationByID(long continuousMedicationID)
        {
            // Returns null both when the reader is missing and when no row matches, writing a
            // trace line in either case. When several rows come back, only the first one is read.
            try
            {
                // SP Parameter anlegen
                SqlParameter continuousMedicationIDParameter = new SqlParameter("@ContinuousMedicationID", continuousMedicationID);

                // StoredProcedure anlegen
                StoredProcedure findContinuousMedicationByIDSP =
                    new StoredProcedure("sp_SelectContinuousMedicationByID",
                        continuousMedicationIDParameter, StoredProcedureExecutionType.IDataReader);

                // Objekt für die Rückgabe anlegen
                ContinuousMedication continuousMedication = new ContinuousMedication();

                // StoredProcedure ausführen
                using (IDataReader dataReader = base.ExecuteStoredProcedure(findContinuousMedicationByIDSP) as IDataReader)
                {
                    // This Read moves the reader onto the first row, and the Fill call below reads
                    // that row, so no loop is needed.
                    if ((dataReader == null) || (!dataReader.Read()))
                    {
                        Trace.WriteLine(String.Format(SR.MedicationDatabaseAccess_RetrieveContMedByIdNoRes, continuousMedicationID));
                        return null;
                    }
                    DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);

                    FillContinuousMedication(continuousMedication, dataReaderHelper);
                }
                // The object created before the query is returned only after a row has filled it.
                // Otherwise the early return above hands back null.
                return continuousMedication;
            }

            catch (Exception exception)
            {
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_RetrieveContMedByIDFailed, continuousMedicationID, exception.Message), exception);
            }
        }
        /// <summary>
        /// Copies the current reader row into the given medication. Unlike the category Fill
        /// methods it has no null guard, so callers must pass both arguments. Optional text columns
        /// fall back to null or string.Empty, and PrescribedByID is read as a nullable value, so a
        /// row without a prescriber keeps null rather than 0.
        /// </summary>
        private void FillContinuousMedication(ContinuousMedication continuousMedication, DataReaderHelper dataReaderHelper)
        {
            continuousMedication.ContinuousMedicationID = dataReaderHelper.GetInt64("ContinuousMedicationID");
            continuousMedication.PatientID = dataReaderHelper.GetInt64("PatientID");
            continuousMedication.PharmaceuticalCentralNumber = dataReaderHelper.GetString("PharmaceuticalCentralNumber", null);
            continuousMedication.SerializedPharmaceuticalOccurence = dataReaderHelper.GetString("PharmaceuticalData", null);
            continuousMedication.Notice = dataReaderHelper.GetString("Notice", null);
            // The UserID column maps to PrescribedByID, matching the @UserID parameter that the
            // insert and update send from that property.
            continuousMedication.PrescribedByID = (long?)dataReaderHelper.GetValue("UserID", null);
            //#TaskID: 9677
            continuousMedication.Amount = dataReaderHelper.GetString("Amount", string.Empty);
            continuousMedication.Directions = dataReaderHelper.GetString("Directions", string.Empty);
            continuousMedication.IsEmergencyInfo = dataReaderHelper.GetBoolean("IsEmergencyInfo", 0);
            continuousMedication.IntakeStart = dataReaderHelper.GetDateTime("IntakeStart", 0);
            continuousMedication.IntakeEnd = dataReaderHelper.GetDateTime("IntakeEnd", null);
            // The stored byte is cast straight to MedicationState, and C# does not check that the
            // value names a defined member of the enum.
            continuousMedication.IntakeState = (MedicationState)dataReaderHelper.GetByte("IntakeState", 0);
            continuousMedication.Reason = dataReaderHelper.GetString("Reason", string.Empty);
            // IsEmergencyInfo and IsSelfMedication are both read as booleans, so the columns
            // behind them must hold values the helper can convert.
            continuousMedication.IsSelfMedication = dataReaderHelper.GetBoolean("IsSelfMedication", 0);
        }

        /// <summary>
        /// Löscht die angegebene Dauermedikation aus der Datenbank.
        /// </summary>
        /// <param name="continuousMedicationID">Die ID der zu löschenden Dauermedikation.</param>
        /// <param name="deletePatientRecordEntry">wenn True wird auch der korrespondierende PatientRecordEntry gelöscht</param>
        public void DeleteContinuousMedication(long continuousMedicationID, bool deletePatientRecordEntry)
        {
            // The transaction check comes first and lies outside the try, because with
            // deletePatientRecordEntry set this method deletes two rows: the record entry first
            // and the medication after it.
            dbContext.CheckRequiredTransaction();
            try
            {
                // If the lookup finds no record entry, or fails and returns null, the record entry
                // is left alone and only the medication row is deleted.
                if (deletePatientRecordEntry)
                {
                    DeleteRecordEntryByContinuousMedicationID(continuousMedicationID);
                }

                SqlParameter continuousMedicationIDParameter = new SqlParameter("@ContinuousMedicationID", continuousMedicationID);

                StoredProcedure deleteContinuousMedicationByIDSP =
                    new StoredProcedure("sp_DeleteContinuousMedicationByID",
                        continuousMedicationIDParameter, StoredProcedureExecutionType.NonQuery);

                // The call runs as NonQuery, and this method does not inspect an affected-row
                // count, so an ID with no row does not raise an error here.
                ExecuteStoredProcedure(deleteContinuousMedicationByIDSP);
            }

            catch (Exception exception)
            {
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_DeleteContMedByIDFailed, continuousMedicationID, exception.Message), exception);
            }
        }

        /// <summary>
        /// Holt PatientRecordEntry zur angegebenen continuousMedicationID.
        /// </summary>
        /// <param name="continuousMedicationID"></param>
        /// <returns>Zu dieser ID gehoerende PatientRecordEntry</returns>
        private PatientRecordEntry GetRecordEntryFromContinuousMedicationID(long continuousMedicationID)
        {
            // Looks up the record entry by using the medication ID as its detail ID, together with
            // SystemEntryType.ContinuousMedication. Any exception is written to Trace and turned
            // into null, so callers cannot tell a failed lookup from no match.
            PatientRecordEntryDataAccess patientRecordDataAccess = new PatientRecordEntryDataAccess(dbContext);
            try
            {
                return patientRecordDataAccess.GetPatientRecordEntryByIdEntryDetail(continuousMedicationID, SystemEntryType.ContinuousMedication);
            }
            catch (Exception e)
            {
                Trace.WriteLine(String.Format("Fehler in Dal.MedicationDA.GetRecordEntryFromContinuousMedicationID: {0}",e.Message));
            }
            return null;
        }

        /// <summary>
        /// Loescht PatientRecordEntry zur angegebenen continuousMedicationID.
        /// </summary>
        /// <param name="continuousMedicationID"></param>
        private void DeleteRecordEntryByContinuousMedicationID(long continuousMedicationID) 
        {
            // There is nothing to delete when no record entry is found. Otherwise the entry is
            // removed by its IdEntry through a second PatientRecordEntryDataAccess on the same
            // context.
            PatientRecordEntry recordEntry = GetRecordEntryFromContinuousMedicationID(continuousMedicationID);
            if (recordEntry == null)
                return;
            PatientRecordEntryDataAccess patientRecordDataAccess = new PatientRecordEntryDataAccess(dbContext);
            patientRecordDataAccess.DeleteEntry(recordEntry.IdEntry);
        }

        /// <summary>
        /// Ermittelt die gespeicherte ContinuousMedication mit der angegebenen Pharmazentralnummer für die angegebene PatientenID.
        /// </summary>
        /// <param name="patientID">Die PatientenID.</param>
        /// <returns>Die gefundene continuousMedication aus der Datenbank oder null.</returns>
        public ContinuousMedication CheckContinuousMedicationExistsForPatient(string pharmaceuticalCentralNumber, long patientID)
        {
            // Returns null when the patient has no continuous medication with that central number.
            // Otherwise it returns the first matching row, filled by FillContinuousMedication, so
            // callers can both test for existence and reuse the stored values.
            try
            {
                // SP Parameter anlegen
                SqlParameter patientIDParameter = new SqlParameter("@patientID", patientID);
                SqlParameter pharmaceuticalCentralNumberParam = new SqlParameter("@pharmaceuticalCentralNumber", pharmaceuticalCentralNumber);

                // StoredProcedure anlegen
                StoredProcedure checkContinuousMedicationExistsForPatientSP =
                    new StoredProcedure("sp_CheckContinuousMedicationExistsForPatient",
                        new SqlParameter[] { patientIDParameter, pharmaceuticalCentralNumberParam }, 
                        StoredProcedureExecutionType.IDataReader);

                // Objekt für die Rückgabe anlegen
                ContinuousMedication continuousMedication = new ContinuousMedication();

                // StoredProcedure ausführen
                using (IDataReader dataReader = base.ExecuteStoredProcedure(checkContinuousMedicationExistsForPatientSP) as IDataReader)
                {
                    // A missing reader and an empty result both give null. Read moves onto the
                    // first row before it is filled below.
                    if (dataReader == null || !dataReader.Read())
                    {
                        return null;
                    }
                    DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);

                    FillContinuousMedication(continuousMedication, dataReaderHelper);
                }
                return continuousMedication;
            }

            catch (Exception exception)
            {
                // The message gets the central number and the patient ID ahead of the inner
                // exception's text.
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_CheckContMedExistsFailed, pharmaceuticalCentralNumber, patientID, exception.Message), exception);
            }
        }

        /// <summary>
        /// Updated die ContinuousMedication in der Datenbank (wenn diese bereits vorhanden ist. ansonsten wird Insert notwendig.
        /// Des Weiteren wird der Zugehoerige PatientRecordEntry aktualisiert
        /// </summary>
        /// <param name="entry"></param>
        public void UpdateContinuousMedication(PatientRecordEntry entry)
        {
            // The argument and transaction checks sit inside the try here, so a null entry or a
            // non-medication detail reaches the caller as FormularDatabaseException, with the
            // ArgumentNullException as its inner exception.
            try
            {
                if (entry == null)
                {
                    throw new ArgumentNullException("entry");
                }
                ContinuousMedication continuousMedication = entry.EntryDetail as ContinuousMedication;
                if (continuousMedication == null)
                {
                    throw new ArgumentNullException("continuousMedication");
                }

                dbContext.CheckRequiredTransaction();

                // Insert können wir uns sparen, da wir diese ID von vorher bereits aus dem Datenbankeintrag haben.
                if (!continuousMedication.ContinuousMedicationID.HasValue)
                {
                    // A medication without an ID has no row yet, so it is inserted together with
                    // its record entry instead. Errors on that path come wrapped twice, once by
                    // InsertContinuousMedication and once by the catch below.
                    InsertContinuousMedication(entry);
                    return;
                }
                // SP Parameter anlegen
                SqlParameter patientIDParameter = new SqlParameter("@patientID", continuousMedication.PatientID);
                SqlParameter pharmaceuticalCentralNumber = new SqlParameter("@pharmaceuticalCentralNumber", continuousMedication.PharmaceuticalCentralNumber);
                SqlParameter pharmaceuticalData = new SqlParameter("@pharmaceuticalData", continuousMedication.SerializedPharmaceuticalOccurence);
                SqlParameter notice = new SqlParameter("@notice", continuousMedication.Notice);
                // The ID parameter picks the row to update, and every other column is set from the
                // object's current property values.
                SqlParameter continuousMedicationIDParameter = new SqlParameter("@continuousMedicationID", continuousMedication.ContinuousMedicationID);
                SqlParameter userIDParameter = new SqlParameter("@UserID", continuousMedication.PrescribedByID);
                
                //#TaskID: 9677
                SqlParameter amount = new SqlParameter("@amount", continuousMedication.Amount);
                SqlParameter directions = new SqlParameter("@directions", continuousMedication.Directions);
                SqlParameter isEmergencyInfo = new SqlParameter("@isEmergencyInfo", continuousMedication.IsEmergencyInfo);
                SqlParameter intakeStart = new SqlParameter("@intakeStart", continuousMedication.IntakeStart);
                SqlParameter intakeEnd = new SqlParameter("@intakeEnd", continuousMedication.IntakeEnd);
                SqlParameter intakeState = new SqlParameter("@intakeState", continuousMedication.IntakeState);
                SqlParameter reason = new SqlParameter("@reason", continuousMedication.Reason);
                SqlParameter isSelfMedication = new SqlParameter("@isSelfMedication", continuousMedication.IsSelfMedication);

                // StoredProcedure anlegen
                StoredProcedure updateContinuousMedicationSP =
                    new StoredProcedure("sp_UpdateContinuousMedicationByID", new SqlParameter[]{
                    patientIDParameter, pharmaceuticalCentralNumber, pharmaceuticalData, notice, continuousMedicationIDParameter, userIDParameter, amount, directions, isEmergencyInfo, intakeStart, intakeEnd, intakeState, reason, isSelfMedication
                    }, StoredProcedureExecutionType.NonQuery);

                // StoredProcedure ausführen.
                ExecuteStoredProcedure(updateContinuousMedicationSP);

                // After the row update, the record entry is saved again with the same detail.
                // Unlike the insert path, the IDs returned by SaveEntry are not read, so
                // entry.IdEntry keeps its old value.
                entry.EntryDetail = continuousMedication;
                PatientRecordEntryDataAccess patientRecordEntryDataAccess = new PatientRecordEntryDataAccess(dbContext);
                patientRecordEntryDataAccess.SaveEntry(entry);
            }

            catch (Exception exception)
            {
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_UpdateContMedByIDFailed, exception.Message), exception);
            }
        }

        #endregion

        #region Medikamentenkategorien

        /// <summary>
        /// Aktualisiert die Daten der angegebenen Medikamentenkategorie.
        /// </summary>
        /// <param name="medicationCategory">Die zu speichernde MedicationCategory</param>
        public void UpdateMedicationCategory(MedicationCategory medicationCategory)
        {
            // Overwrites the parent, name and user of the category row chosen by
            // MedicationCategoryID, so a category is moved by changing its
            // ParentMedicationCategoryID before the call. The in-memory tree links on the object
            // are not touched.
            if (medicationCategory == null)
            {
                throw new ArgumentNullException("medicationCategory");
            }

            // unkritische Methode - daher direkt inline ausführen

            try
            {
                // SP Parameter anlegen
                SqlParameter parentCategoryIDParameter = new SqlParameter("@parentMedicationCategoryID", medicationCategory.ParentMedicationCategoryID);
                SqlParameter categoryNameParameter = new SqlParameter("@categoryName", medicationCategory.CategoryName);
                SqlParameter userIDParameter = new SqlParameter("@UserID", medicationCategory.UserID);
                // MedicationCategoryID selects the row. A category that was never inserted has no
                // ID, and the procedure receives that value as it stands.
                SqlParameter medicationCategoryIDParameter = new SqlParameter("@medicationCategoryID", medicationCategory.MedicationCategoryID);

                // StoredProcedure anlegen
                StoredProcedure updateMedicationCategorySP =
                    new StoredProcedure("sp_UpdateMedicationCategoryByID", new SqlParameter[] { medicationCategoryIDParameter, parentCategoryIDParameter, categoryNameParameter, userIDParameter },  StoredProcedureExecutionType.NonQuery);

                ExecuteStoredProcedure(updateMedicationCategorySP);
            }

            catch (Exception exception)
            {
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_UpdateMedicationCategoryFailed, exception.Message), exception);
            }
        }

        /// <summary>
        /// Aktualisiert den Eintragungs-Datenwert der angegebenen Medikamentenkategorie.
        /// </summary>
        /// <param name="medicationCategoryEntry">Die MedicationCategoryEntry mit den zu speichernden Daten.</param>
        public void UpdateMedicationCategoryEntry(MedicationCategoryEntry medicationCategoryEntry)
        {
            // Passes the category ID, serialized data, type and the entry's own ID to the
            // procedure named below. The call runs as NonQuery, and the object is not changed.
            if (medicationCategoryEntry == null)
            {
                throw new ArgumentNullException("medicationCategoryEntry");
            }

            try
            {
                // SP Parameter anlegen
                SqlParameter categoryIDParameter = new SqlParameter("@medicationCategoryID", medicationCategoryEntry.MedicationCategoryID);
                SqlParameter entryDataParameter = new SqlParameter("@entryData", medicationCategoryEntry.SerializedEntryData);
                SqlParameter entryTypeParameter = new SqlParameter("@entryType", medicationCategoryEntry.EntryType);
                SqlParameter medicationCategoryEntryIDParameter = new SqlParameter("@medicationcategoryentryid", medicationCategoryEntry.MedicationCategoryEntryID);

                // StoredProcedure anlegen
                StoredProcedure updateMedicationCategoryEntrySP =
                    new StoredProcedure("sp_insertmedicationcategoryentry", new SqlParameter[] { categoryIDParameter, entryDataParameter, entryTypeParameter, medicationCategoryEntryIDParameter }, StoredProcedureExecutionType.NonQuery);

                ExecuteStoredProcedure(updateMedicationCategoryEntrySP);
            }

            catch (Exception exception)
            {
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_UpdateMedCatEntryFailed, exception.Message), exception);
            }
        }

        /// <summary>
        /// Löscht die angegebene Medikamentenkategorie aus der Datenbank.
        /// </summary>
        /// <param name="medicationCategory">Die zu löschende MedicationCategory.</param>
        /// <param name="deep">Wenn wahr, werden auch untergeordnete Kategorien gelöscht.</param>
        public void DeleteMedicationCategory(MedicationCategory medicationCategory, bool deep)
        {
            // Without an ID the category has no row, so the call returns without touching the
            // database or any children, even with deep set.
            if (medicationCategory == null)
            {
                throw new ArgumentNullException("medicationCategory");
            }
            if (!medicationCategory.MedicationCategoryID.HasValue)
            {
                return;
            }

            try
            {
                // Wir müssen Kategorie und alle Unterkategorien rekursiv löschen,
                // wlc die erste Transaktion, die vom ClientDelegator gestartet wurde -
                // ansonsten kann das Löschen fehlschlagen
                dbContext.CheckRequiredTransaction();

                // zuerst rekursiv die Unterkategorien löschen
                if ((medicationCategory.ChildMedicationCategories != null) && (deep))
                {
                    // Children are deleted before the parent row, each by a recursive call that
                    // checks for the transaction again. Only the ChildMedicationCategories already
                    // loaded on the object are followed, for example a tree from
                    // FindMedicationCategoriesByEvlerioUserID. When a child fails, its wrapped
                    // exception is wrapped again here, and the parent's procedures do not run.
                    foreach (MedicationCategory c in medicationCategory.ChildMedicationCategories)
                    {
                        DeleteMedicationCategory(c, deep);
                    }
                }

                // SP Parameter anlegen
                SqlParameter medicationCategoryIDParameter = new SqlParameter("@medicationcategoryid", medicationCategory.MedicationCategoryID.Value);

                // StoredProcedures anlegen
                // Wir löschen zuerst die Medikamentenkategorien-Einträge,
                // damit die MedicationCategory gelöscht werden kann,
                // weil sonst die Fremdschlüssel-Referenz verletzt wird.
                StoredProcedure deleteMedicationCategoryEntriesByMedicationCategoryIDSP =
                    new StoredProcedure("sp_DeleteMedicationCategoryEntriesByCategoryID",
                        medicationCategoryIDParameter, StoredProcedureExecutionType.NonQuery);

                StoredProcedure deleteMedicationCategoryByIDSP =
                    new StoredProcedure("sp_DeleteMedicationCategoryByID", medicationCategoryIDParameter, StoredProcedureExecutionType.NonQuery);

                // Both procedures go to ExecuteStoredProcedures in a single call, in array order,
                // so the entries are removed before the category row.
                base.ExecuteStoredProcedures(new StoredProcedure[] { deleteMedicationCategoryEntriesByMedicationCategoryIDSP, deleteMedicationCategoryByIDSP });
            }

            catch (Exception exception)
            {
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_DeleteMedicationCatagoryFailed, exception.Message), exception);
            }
        }

        /// <summary>
        /// Copies one entry row into the object and does nothing when either argument is null. The
        /// type is read as a byte, widened to int and cast to MedicationCategoryEntryType, which C#
        /// accepts for any value, defined or not.
        /// </summary>
        private void FillMedicationCategoryEntry(MedicationCategoryEntry entry, DataReaderHelper dataReaderHelper)
        {
            if ((entry == null) || (dataReaderHelper == null))
            {
                return;
            }
            entry.MedicationCategoryEntryID = dataReaderHelper.GetInt64("medicationcategoryentryid");
            entry.MedicationCategoryID = dataReaderHelper.GetInt64("medicationcategoryid");
            entry.EntryType = (MedicationCategoryEntryType)(int)dataReaderHelper.GetByte("entrytype", 0);
            entry.SerializedEntryData = dataReaderHelper.GetString("entrydata", string.Empty);
        }

        /// <summary>
        /// Ermittelt die Einträge für die Medikamentenkategorie mit der angegebenen ID.
        /// </summary>
        /// <param name="medicationCategoryID">Die ID der Kategorie.</param>
        /// <returns>Die gefundenen MedicationCategoryEntry.</returns>
        public List<MedicationCategoryEntry> FindMedicationCategoryEntriesByCategoryID(long medicationCategoryID)
        {
            // Returns null when the reader is missing, and an empty list when the category has no
            // entries.
            try
            {
                // SP Parameter anlegen
                SqlParameter medicationCategoryIDParameter = new SqlParameter("@medicationcategoryid", medicationCategoryID);

                // StoredProcedure anlegen
                StoredProcedure findMedicationCategoryEntriesByCategoryIDSP =
                    new StoredProcedure("sp_GetMedicationCategoryEntriesByCategoryID", medicationCategoryIDParameter, StoredProcedureExecutionType.IDataReader);

                List<MedicationCategoryEntry> medicationCategoryEntries = new List<MedicationCategoryEntry>();

                // StoredProcedure ausführen
                using (IDataReader dataReader = base.ExecuteStoredProcedure(findMedicationCategoryEntriesByCategoryIDSP) as IDataReader)
                {
                    if (dataReader == null)
                    {
                        return null;
                    }
                    DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);

                    while (dataReader.Read())
                    {
                        MedicationCategoryEntry medicationCategoryEntry = new MedicationCategoryEntry();
                        // Each row is mapped by the same FillMedicationCategoryEntry that
                        // FindMedicationCategoryEntry uses, so both methods produce entries of the
                        // same shape.
                        FillMedicationCategoryEntry(medicationCategoryEntry, dataReaderHelper);
                        if (medicationCategoryEntry == null)
                        {
                            continue;
                        }
                        medicationCategoryEntries.Add(medicationCategoryEntry);
                    }
                }
                return medicationCategoryEntries;
            }

            catch (Exception exception)
            {
                // This message gets only the inner exception's text, not the category ID.
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_RetrieveMedCatEntriesFailed, exception.Message), exception);
            }
        }

        /// <summary>
        /// Löscht die angegebene Medikamentenkategorienzeile aus der Datenbank.
        /// </summary>
        /// <param name="medicationCategoryEntry">Der zu löschende Kategorieneintrag.</param>
        public void DeleteMedicationCategoryEntry(MedicationCategoryEntry medicationCategoryEntry)
        {
            // A null entry throws ArgumentNullException before the try, so it reaches the caller
            // unwrapped. The row is removed by MedicationCategoryEntryID alone.
            if (medicationCategoryEntry == null)
            {
                throw new ArgumentNullException("medicationCategoryEntry");
            }

            try
            {
                if (medicationCategoryEntry == null)
                {
                    return;
                }

                // SP Parameter anlegen
                SqlParameter medicationCategoryEntryIDParameter = new SqlParameter("@medicationcategoryentryid", medicationCategoryEntry.MedicationCategoryEntryID);

                // StoredProcedure anlegen
                StoredProcedure deleteMedicationCategoryEntryByIDSP =
                    new StoredProcedure("sp_deletemedicationcategoryentrybyid", medicationCategoryEntryIDParameter, StoredProcedureExecutionType.NonQuery);

                // The call runs as NonQuery, and this method does not inspect an affected-row
                // count.
                ExecuteStoredProcedure(deleteMedicationCategoryEntryByIDSP);
            }

            catch (Exception exception)
            {
                throw new FormularDatabaseException(String.Format(SR.MedicationDatabaseAccess_DeleteMedCatEntryFailed, exception.Message), exception);
            }
        }

        /// <summary>
        /// Returns the category's entry whose stored central number matches, or null when the
        /// reader is missing or no row matches. There is no try here, so database errors reach the
        /// caller as thrown rather than as FormularDatabaseException.
        /// </summary>
        public MedicationCategoryEntry FindMedicationCategoryEntry(long medicationCategoryID, string pharmaceuticalCentralNumber)
        {
            if (pharmaceuticalCentralNumber == null)
            {
                throw new ArgumentNullException("pharmaceuticalCentralNumber");
            }
            SqlParameter medicationCategoryIDParameter = new SqlParameter("medicationCategoryID", medicationCategoryID);
            SqlParameter pCNParameter = new SqlParameter("pharmaceuticalCentralNumber", pharmaceuticalCentralNumber);

            StoredProcedure findMedicationCategoryEntrySP =
                new StoredProcedure("sp_SelectMedicationCategoryEntryByCategoryIdAndPcn", 
                    new SqlParameter[]{medicationCategoryIDParameter ,pCNParameter }, StoredProcedureExecutionType.IDataReader);

            // StoredProcedure ausführen
            using (IDataReader dataReader = base.ExecuteStoredProcedure(findMedicationCategoryEntrySP) as IDataReader)
            {
                if (dataReader == null)
                {
                    return null;
                }
                DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);

                // The loop returns on its first row, so at most one row is read and any later
                // matches are ignored.
                while (dataReader.Read())
                {
                    MedicationCategoryEntry medicationCategoryEntry = new MedicationCategoryEntry();
                    FillMedicationCategoryEntry(medicationCategoryEntry, dataReaderHelper);
                    return medicationCategoryEntry;
                }
            }

            return null;
        }

        /// <summary>
        /// Prueft ob ein Katalogeintrag mit dieser ID vorhanden ist.
        /// </summary>
        /// <param name="medicationCategoryID"></param>
        /// <returns></returns>
        public bool CheckMedicationCategoryEntryExists(long medicationCategoryID, string pharmaceuticalCentralNumber)
        {

            // Existence is decided by fetching and filling the first match. A null central number
            // throws ArgumentNullException through FindMedicationCategoryEntry.
            return null != FindMedicationCategoryEntry(medicationCategoryID, pharmaceuticalCentralNumber);
        }
        #endregion
    }
}
