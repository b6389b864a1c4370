using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.PatientManagement.Exceptions;
using Dorrezo.Evlerio.Security;

using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.HypertoniaDocumentation
{
    /// <summary>
    /// This class serves as Data Access Wrapper for the database
    /// </summary>
    public sealed class HypertoniaDataAccess
    {
        #region Private Fields

        /// <summary>
        /// Backfield for IsInitialized
        /// </summary>
        private bool _IsInitialized;

        /// <summary>
        /// Context for database Connection
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// The document Update strategy
        /// </summary>
        private Updater _UpdateStrategy;

        #endregion Private Fields

        #region Constructor(s)

        /// <summary>        
        /// Initializes a new instance of the HypertoniaDataAccess class and
        /// gets a dataBase context for interaction with the hypertonia data
        /// </summary>
        /// <param name="context">The database context used on this instance</param>
        /// <exception cref="System.ArgumentNullException">If context is null</exception>
        public HypertoniaDataAccess(DbContext context)
        {
            if (context == null)
                throw new System.ArgumentNullException("context");

            this._Context = context;

            // Setup runs in the constructor, so a usable instance has always ensured its entry
            // type exists.
            this.Setup();
        }
        #endregion Constructor(s)

        #region Subroutines

        /// <summary>
        /// Does a basic setup of the data access object and make the dataSource
        /// ready for use
        /// </summary>
        /// <exception cref="HypertoniaDalInitException">In some error cases</exception>
        private void Setup()
        {
            try
            {
                // make sure the entry type exists in the database
                Phr.EntryTypeDataAccess phrDataAccess = new Phr.EntryTypeDataAccess(this._Context);

                // The HypertoniaDocumentation entry type is created on first use, so record
                // entries of this type always have a type row to refer to.
                EntryType type = phrDataAccess.GetEntryTypeBySystemEntryType(SystemEntryType.HypertoniaDocumentation);
                if (type == null)
                {
                    type = new EntryType(
                        "HD",
                        "Hypertonie",
                        string.Empty,
                        System.Drawing.Color.White,
                        false,
                        SystemEntryType.HypertoniaDocumentation,
                        false,
                        BooleanOrUnknown.True,
                        true,
                        0);

                    phrDataAccess.SaveEntryType(type);
                }

                // The strategy is assigned only once; calling Setup again keeps any strategy
                // already set.
                if (this._UpdateStrategy == null)
                    this._UpdateStrategy = new Updater(this.UpdateDocumentationNonHistory);

                // The flag is set only after the entry type exists; every public method checks it,
                // and a SqlException during setup leaves it false.
                this._IsInitialized = true;
            }
            catch (SqlException e)
            {
                throw new HypertoniaDalInitException(SR.DataBaseInitException, e);
            }
        }
        #endregion Subroutines

        #region Public Methods

        /// <summary>
        /// Creates a Documentation for a given Patient and doctor for data entry
        /// </summary>
        /// <param name="patientId">The PatientId of the Patient for which the documentation should be created</param>
        /// <param name="doctorId">The doctorId of the doctor who does the documentation</param>
        /// <returns>HypertoniaDocumentation object that can be used for data entry</returns>
        /// <exception cref="ArgumentException">In case of invalid parameterValue</exception>
        public Beo.HypertoniaDocumentation.HypertoniaDocumentation CreateDocumentation(long patientId, long doctorId)
        {
            // Patient lookup is scoped to the current user's organisation, so a patient of another
            // organisation is reported as not found.
            DataAccessPatient accessPatient = new DataAccessPatient(this._Context, Security.World.Instance.CurrentUser.Organisation.ID);

            Patient patient = accessPatient.GetPatientByID(patientId);
            if (patient == null)
                throw new System.ArgumentException("patientId");

            return this.CreateDocumentation(patient, doctorId);
        }

        /// <summary>
        /// Creates a Documentation for a given Patient and doctor for data entry
        /// </summary>
        /// <param name="patient">The Patient for which the documentation should be created</param>
        /// <param name="doctorId">The doctorId of the doctor who does the documentation</param>
        /// <returns>HypertoniaDocumentation object that can be used for data entry</returns>
        /// <exception cref="ArgumentNullException">In case of invalid parameterValue</exception>
        /// <exception cref="ArgumentException">In case of invalid parameterValue</exception>
        public Beo.HypertoniaDocumentation.HypertoniaDocumentation CreateDocumentation(Patient patient, long doctorId)
        {
            if (patient == null)
                throw new System.ArgumentNullException("patient");

            CareProvider doctor = CareProvider.FindByID(doctorId);
            if (doctor == null)
                throw new System.ArgumentException("doctorId");

            return this.CreateDocumentation(patient, doctor);
        }

        /// <summary>
        /// Creates a Documentation for a given Patient and doctor for data entry
        /// </summary>
        /// <param name="patient">The Patient for which the documentation should be created</param>
        /// <param name="doctor">The doctor who does the documentation</param>
        /// <returns>HypertoniaDocumentation object that can be used for data entry</returns>
        /// <exception cref="ArgumentNullException">In case of invalid parameterValue</exception>
        public Beo.HypertoniaDocumentation.HypertoniaDocumentation CreateDocumentation(Patient patient, CareProvider doctor)
        {
            if (patient == null)
                throw new System.ArgumentNullException("patient");

            if (doctor == null)
                throw new System.ArgumentNullException("doctor");

            if (!this._IsInitialized)
                throw new PatientManagement.Exceptions.DatabaseException(SR.DalNotInitialized);

            Beo.HypertoniaDocumentation.HypertoniaDocumentation initialDoc = null;
            Beo.HypertoniaDocumentation.HypertoniaDocumentation newDoc = null;

            // The initial document's patient is replaced with the passed instance while loading,
            // so the lookup uses the same patient object the caller holds.
            initialDoc = this.LoadInitialDocumentation(patient);

            // With no initial documentation on record, a blank document is created, and it is then
            // saved as the initial one because SaveDocumentation finds no other.
            if (initialDoc == null)
                newDoc = new Beo.HypertoniaDocumentation.HypertoniaDocumentation(doctor, patient);
            else
            {
                // Follow-up documentation starts as a clone of the initial one, so its entered
                // values carry over; patient and doctor are then replaced with the current ones so
                // the clone does not point at the originals.
                newDoc = (Beo.HypertoniaDocumentation.HypertoniaDocumentation)initialDoc.Clone();
                newDoc.PatientContext.Patient = patient;
                newDoc.DocumentingDoctor = doctor;
            }

            return newDoc;
        }

        /// <summary>
        /// Loads the curretnly viable Initial Documentation for the given Patient
        /// Returns null if none exists
        /// </summary>
        /// <param name="patient">The Patient to get the current Initial Documentation for</param>
        /// <returns>The Initial Documentation of the Patient, or null if none exists</returns>
        public Beo.HypertoniaDocumentation.HypertoniaDocumentation LoadInitialDocumentation(Patient patient)
        {
            if (patient == null)
                throw new System.ArgumentNullException("patient");

            if (!this._IsInitialized)
                throw new PatientManagement.Exceptions.DatabaseException(SR.DalNotInitialized);

            using (DBCommandWrapper command = this._Context.GetStoredProcCommandWrapper("sp_SelectInitialHypertoniaDocumentation"))
            {
                try
                {
                    command.AddInParameter("PatientId", DbType.Int64, patient.PatientID);

                    Beo.HypertoniaDocumentation.HypertoniaDocumentation doc = null;
                    long patientId, doctorId;
                    byte[] bin = null;
                    bool isFollowUpDocumentation = false;

                    DataSet dataSet = this._Context.ExecuteDataSet(command);
                    // An empty result gives null rather than an exception; callers use null to
                    // mean "no initial documentation yet".
                    if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row is read; if the procedure returns several, the others
                        // are ignored. A DBNull in any column makes the cast throw
                        // InvalidCastException, which is not caught here.
                        patientId = (long)dataSet.Tables[0].Rows[0]["PatientId"];
                        isFollowUpDocumentation = (bool)dataSet.Tables[0].Rows[0]["IsFollowUpDocumentation"];
                        doctorId = (long)dataSet.Tables[0].Rows[0]["DoctorId"];
                        bin = (byte[])dataSet.Tables[0].Rows[0]["Document"];

                        doc = this.DeserializeDocumentation(bin);
                        // The patient is not part of the stored XML, so it has to be attached
                        // after deserializing.
                        doc.PatientContext.Patient = patient;

                        CareProvider doctor = CareProvider.FindByID(doctorId);
                        if (doctor == null)
                            throw new HypertoniaLoadException(string.Format(SR.LoadException_NoDoctor, doctorId));
                        doc.DocumentingDoctor = doctor;
                    }

                    return doc;
                }
                catch (SqlException e)
                {
                    // Load failures here are reported with the save message text.
                    throw new HypertoniaLoadException(SR.SaveException, e);
                }
                catch (InvalidOperationException e)
                {
                    throw new HypertoniaLoadException(SR.SaveException, e);
                }
            }
        }

        /// <summary>
        /// Saves the given Documentation to the database.
        /// The given Documentation must have a Patient Id and a DocumentingDoctor set
        /// </summary>
        /// <param name="entry">Documentation to be saved</param>
        /// <exception cref="ArgumentNullException">The passed documentation can not be null</exception>
        /// <exception cref="DatabaseException">If the Dal is not initialized</exception>
        /// <exception cref="HypertoniaSaveException">If the documentation could not be saved</exception>
        public PatientRecordEntry SaveDocumentation(PatientRecordEntry entry)
        {
            if (entry == null)
                throw new System.ArgumentNullException("entry");

            if (!this._IsInitialized)
                throw new PatientManagement.Exceptions.DatabaseException(SR.DalNotInitialized);

            Beo.HypertoniaDocumentation.HypertoniaDocumentation doc = entry.EntryDetail as Beo.HypertoniaDocumentation.HypertoniaDocumentation;
            if (doc == null)
            {
                throw new System.ArgumentNullException("doc");
            }

            /* make sure we are actually inside the required transaction.
             * Otherwise we risk to save inconsistent data. */
            this._Context.CheckRequiredTransaction();

            // A document not yet flagged as a follow-up is re-checked against the stored initial
            // one; if an initial document exists with a different or no Id, this one is forced to be a
            // follow-up, so a patient keeps at most one initial document by this path. A new
            // document with a null Id also differs from any stored Id, so it becomes a follow-up
            // whenever an initial one exists.
            if (!doc.IsFollowUpDocumentation)
            {
                var initialDocument = this.LoadInitialDocumentation(doc.PatientContext.Patient);
                if (initialDocument != null && (initialDocument.Id == null || initialDocument.Id != doc.Id))
                    doc.IsFollowUpDocumentation = true;
            }

            using (DBCommandWrapper command = this._Context.GetStoredProcCommandWrapper("sp_InsertNewHypertoniaDocumentation"))
            {
                try
                {
                    byte[] bytes = this.SerializeDocumentation(doc);

                    command.AddInParameter("PatientId", DbType.Int64, doc.PatientContext.Patient.PatientID);
                    // DoctorId.Value throws InvalidOperationException when no doctor is set, and
                    // the catch below turns that into a HypertoniaSaveException.
                    command.AddInParameter("DoctorId", DbType.Int64, doc.DoctorId.Value);
                    command.AddInParameter("IsFollowUpDocumentation", DbType.Boolean, doc.IsFollowUpDocumentation);
                    command.AddInParameter("Documentation", DbType.Binary, bytes);

                    // The procedure is expected to return the new document Id as a scalar;
                    // Convert.ToInt64 throws on a null or DBNull result, and that exception type
                    // is not caught here.
                    object result = this._Context.ExecuteScalar(command);
                    long id = Convert.ToInt64(result, CultureInfo.InvariantCulture);

                    // The Id is written to the document before the record entry is saved, so the
                    // entry's detail already carries the database Id when it is stored.
                    doc.Id = id;

                    // Create corresponding PatientRecordEntry
                    Phr.PatientRecordEntryDataAccess recEntryDal = new Phr.PatientRecordEntryDataAccess(this._Context);
                    // Only the first Id returned by SaveEntry is kept as the entry's Id.
                    entry.IdEntry = recEntryDal.SaveEntry(entry)[0];

                    return entry;
                }
                catch (SqlException e)
                {
                    throw new HypertoniaSaveException(SR.SaveException, e);
                }
                catch (InvalidOperationException e)
                {
                    throw new HypertoniaSaveException(SR.SaveException, e);
                }
            }
        }

        /// <summary>
        /// Load the Documentation with the given Id from the database
        /// </summary>
        /// <param name="id">The unique Id of the requested documentation</param>
        /// <returns>The matching documentation, or null if it could not be loaded</returns>
        /// <exception cref="DatabaseException">If the Dal is not initialized</exception>
        /// <exception cref="HypertoniaLoadException">If the Documentation exists but could not be loaded</exception>
        /// <exception cref="HypertoniaNotFoundException">If the Documentation does not exist</exception>
        public Beo.HypertoniaDocumentation.HypertoniaDocumentation LoadDocumentation(long id)
        {
            if (!this._IsInitialized)
                throw new PatientManagement.Exceptions.DatabaseException(SR.DalNotInitialized);

            using (DBCommandWrapper command = this._Context.GetStoredProcCommandWrapper("sp_SelectHypertoniaDocumentation"))
            {
                long patientId, doctorId;
                byte[] bin = null;

                command.AddInParameter("DocId", DbType.Int64, id);

                try
                {
                    var dataSet = this._Context.ExecuteDataSet(command);
                    // Unlike LoadInitialDocumentation, a missing row throws instead of returning
                    // null.
                    if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                    {
                        patientId = (long)dataSet.Tables[0].Rows[0]["PatientId"];
                        doctorId = (long)dataSet.Tables[0].Rows[0]["DoctorId"];
                        bin = (byte[])dataSet.Tables[0].Rows[0]["Document"];
                        var isFollowUpDocumentation = (bool)dataSet.Tables[0].Rows[0]["IsFollowUpDocumentation"];

                        Beo.HypertoniaDocumentation.HypertoniaDocumentation doc = this.DeserializeDocumentation(bin);
                        // The Id is taken from the request and not from the XML, so the returned
                        // object always matches the row it was loaded for.
                        doc.Id = id;

                        DataAccessPatient patientAccess = new DataAccessPatient(this._Context, Security.World.Instance.CurrentUser.Organisation.ID);
                        Patient patient = patientAccess.GetPatientByID(patientId);
                        if (patient == null)
                            throw new HypertoniaLoadException(string.Format(SR.LoadException_NoPatient, patientId));

                        // Must set the latestKVK anew - this is done automatically when loading a patient in a basic way
                        // We do not want this to be done automatically every time a doc is loaded, we only want it once
                        patient.KVK = patient.GetLatestKvk();
                        doc.PatientContext.Patient = patient;

                        CareProvider doctor = CareProvider.FindByID(doctorId);
                        if (doctor == null)
                            throw new HypertoniaLoadException(string.Format(SR.LoadException_NoDoctor, doctorId));
                        doc.DocumentingDoctor = doctor;

                        return doc;
                    }
                    else
                    {
                        throw new HypertoniaLoadException(SR.LoadException_NoDocument);
                    }
                }
                catch (SqlException e)
                {
                    throw new HypertoniaLoadException(SR.LoadException_SQLException, e);
                }
                catch (HypertoniaLoadException)
                {
                    throw;
                }
                catch (HypertoniaNotFoundException)
                {
                    throw;
                }
                catch (InvalidOperationException e)
                {
                    throw new HypertoniaLoadException(SR.InternalException, e);
                }
            }
        }

        /// <summary>
        /// Updates the given Documentation in the database
        /// Will fail if the Documentation does not exist yet, or the much more likely scenario if there are write locks
        /// </summary>
        /// <param name="entry">The documentation to be updated</param>
        /// <exception cref="ArgumentNullException">The documentation to update can not be null</exception>
        /// <exception cref="DatabaseException">If the Dal is not initialized</exception>
        /// <exception cref="HypertoniaSaveException">If the Documentation could not be updated</exception>
        public Beo.Phr.PatientRecordEntry UpdateDocumentation(Beo.Phr.PatientRecordEntry entry)
        {
            if (entry == null)
                throw new System.ArgumentNullException("entry");

            if (!this._IsInitialized)
                throw new PatientManagement.Exceptions.DatabaseException(SR.DalNotInitialized);

            Beo.HypertoniaDocumentation.HypertoniaDocumentation doc = entry.EntryDetail as Beo.HypertoniaDocumentation.HypertoniaDocumentation;
            if (doc == null)
            {
                throw new System.ArgumentNullException("doc");
            }

            /* make sure we are actually inside the required transaction.
             * Otherwise we risk to save inconsistent data. */
            this._Context.CheckRequiredTransaction();
            
            // Update the documentation text
            string headerText = doc.IsFollowUpDocumentation
                ? SR.HypertoniaDataAccess_FollowUpDocumentationUpdated
                : SR.HypertoniaDataAccess_DocumentationUpdated;

            // The date goes through ToShortDateString, which uses the current thread culture; the
            // invariant culture only applies to the outer format. For example, a header of "...
            // {0}." and a date string of "05-03-2021" gives "... 05-03-2021.".
            doc.Text = string.Format(
                CultureInfo.InvariantCulture, 
                headerText, 
                doc.DocumentationDate.ToShortDateString());
            
            // Update the PatientRecordEntry
            this._UpdateStrategy(entry);

            return entry;
        }

        /// <summary>
        /// Deletes the corresponding database entry for the given Documentation
        /// </summary>
        /// <param name="doc">The Documentation to delete</param>
        /// <exception cref="DatabaseException">If the Dal is not initialized</exception>
        /// <exception cref="ArgumentNullException">The given documentation can not be null</exception>
        public void DeleteDocumentation(Beo.HypertoniaDocumentation.HypertoniaDocumentation doc)
        {
            if (doc == null)
                throw new System.ArgumentNullException("doc");

            // A document that has never been saved has no Id and no rows, so there is nothing to
            // delete.
            if (doc.Id == null)
                return;

            this.DeleteDocumentation(doc.Id.Value);
        }

        /// <summary>
        /// Deletes the corresponding database entry for the given Id
        /// </summary>
        /// <param name="id">The Id of the Documentation to delete</param>
        /// <exception cref="DatabaseException">If the Dal is not initialized</exception>
        public void DeleteDocumentation(long id)
        {
            if (!this._IsInitialized)
                throw new PatientManagement.Exceptions.DatabaseException(SR.DalNotInitialized);

            this._Context.CheckRequiredTransaction();

            // Delete the corresponding Phr Entry
            Phr.PatientRecordEntryDataAccess recEntryDal = new Phr.PatientRecordEntryDataAccess(this._Context);
            // The record entry is deleted first, so a failure in the document delete that follows
            // is reported only after the entry is already gone; the enclosing transaction is what
            // keeps the two deletes consistent.
            PatientRecordEntry entry = recEntryDal.GetPatientRecordEntryByIdEntryDetail(id, SystemEntryType.HypertoniaDocumentation);

            if (entry != null)
            {
                recEntryDal.DeleteEntry(entry.IdEntry);
            }

            // Delete the documentation itself
            using (DBCommandWrapper command = this._Context.GetStoredProcCommandWrapper("sp_DeleteHypertoniaDocumentation"))
            {
                try
                {
                    command.AddInParameter("DocId", DbType.Int64, id);
                    // A missing document is not detected; the procedure's result is ignored.
                    this._Context.ExecuteScalar(command);
                }
                catch (SqlException e)
                {
                    throw new Beo.HypertoniaDocumentation.HypertoniaDeletionException(SR.DeletionException, e);
                }
            }
        }

        #endregion Public Methods

        #region Private Subroutines

        /// <summary>
        /// Serializes the Documentation object into a byte array
        /// </summary>
        /// <param name="doc">The object to serialize</param>
        /// <returns>Teh byte array of the serialised object</returns>
        private byte[] SerializeDocumentation(Beo.HypertoniaDocumentation.HypertoniaDocumentation doc)
        {
            if (doc == null)
                throw new System.ArgumentNullException("doc");

            using (MemoryStream stream = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Beo.HypertoniaDocumentation.HypertoniaDocumentation));
                serializer.Serialize(stream, doc);

                return stream.ToArray();
            }
        }

        /// <summary>
        /// Deserializes the given byte array to an Documentation object
        /// </summary>
        /// <param name="binary">The byte array to deserialize</param>
        /// <returns>The deserialzed object</returns>
        /// <exception cref="HypertoniaLoadException">If the deserialzation fails</exception>
        private Beo.HypertoniaDocumentation.HypertoniaDocumentation DeserializeDocumentation(byte[] binary)
        {
            // A null array makes the MemoryStream constructor throw ArgumentNullException, which
            // the load methods do not catch.
            using (MemoryStream stream = new MemoryStream(binary))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Beo.HypertoniaDocumentation.HypertoniaDocumentation));
                object document = serializer.Deserialize(stream);

                Beo.HypertoniaDocumentation.HypertoniaDocumentation doc = document as Beo.HypertoniaDocumentation.HypertoniaDocumentation;
                // The serializer is built for this exact type, so a null here comes from an empty
                // document element rather than from a different type.
                if (doc == null)
                    throw new System.InvalidOperationException(SR.DeserialisationFailed);

                return doc;
            }
        }

        /// <summary>
        /// Update the documentation in place, without keeping a version of the old documentation
        /// </summary>
        /// <param name="entry">The documentation to update</param>
        /// <exception cref="DatabaseException">If the Dal is not initialized.</exception>
        /// <exception cref="HypertoniaSaveException">If the Documentation could not be saved</exception>
        private void UpdateDocumentationNonHistory(Beo.Phr.PatientRecordEntry entry)
        {
            if (!this._IsInitialized)
                throw new PatientManagement.Exceptions.DatabaseException(SR.DalNotInitialized);

            this._Context.CheckRequiredTransaction();

            Beo.HypertoniaDocumentation.HypertoniaDocumentation doc = entry.EntryDetail as Beo.HypertoniaDocumentation.HypertoniaDocumentation;
            using (DBCommandWrapper command = this._Context.GetStoredProcCommandWrapper("sp_UpdateHypertoniaDocumentation"))
            {
                try
                {
                    byte[] bytes = this.SerializeDocumentation(doc);

                    // Passed as the nullable Id; a document without an Id reaches the procedure
                    // with no value.
                    command.AddInParameter("DocId", DbType.Int64, doc.Id);
                    command.AddInParameter("PatientId", DbType.Int64, doc.PatientContext.Patient.PatientID);
                    command.AddInParameter("DoctorId", DbType.Int64, doc.DoctorId.Value);
                    command.AddInParameter("IsFollowUpDocumentation", DbType.Boolean, doc.IsFollowUpDocumentation);
                    command.AddInParameter("Document", DbType.Binary, bytes);

                    this._Context.ExecuteScalar(command);

                    // Update the corresponding PatientRecordEntry
                    if (doc.ReferencedRecordEntryId == null)
                        throw new System.InvalidOperationException(SR.UpdateException_PhrEntryMissing);

                    Phr.PatientRecordEntryDataAccess recEntryDal = new Phr.PatientRecordEntryDataAccess(this._Context);
                    // UserId.Value throws when it is unset, and that surfaces as a
                    // HypertoniaSaveException.
                    entry.UserId = doc.UserId.Value;
                    entry.DetailText = doc.ToPatientRecordString();
                    // SaveEntry is called on an existing entry here, whereas SaveDocumentation
                    // uses it to create one.
                    recEntryDal.SaveEntry(entry);
                }
                catch (SqlException e)
                {
                    throw new HypertoniaSaveException(SR.UpdateException, e);
                }
                catch (InvalidOperationException e)
                {
                    throw new HypertoniaSaveException(SR.UpdateException, e);
                }
            }
        }

        #endregion Private Subroutines
        #region Declarations

        /// <summary>Update entry in data base</summary>
        /// <param name="entry">The documentation to update</param>
        /// <exception cref="ArgumentNullException">The passed documentation can not be null</exception>
        /// <exception cref="DatabaseException">If the Dal is not initialized or is in a wrong state</exception>
        private delegate void Updater(PatientRecordEntry entry);

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether this DataAccess is initialized and ready for use
        /// </summary>
        public bool IsInitialized
        {
            get { return this._IsInitialized; }
        }

        #endregion Public Properties
    }
}
