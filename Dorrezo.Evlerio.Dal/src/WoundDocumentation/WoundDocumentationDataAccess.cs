/*
 * Stores, loads, updates and deletes wound documentation for patients through stored procedures,
 * and ties each record to an entry in the patient health record (PHR). Construction runs Setup,
 * which makes sure a PHR entry type for wound documentation exists and then sets the
 * initialization flag; every public save, load, update and delete checks that flag first. Saving
 * and updating turn a WoundDoc into stored-procedure parameters, with photos and per-wound details
 * passed as XML, and then save the PHR entry through the same context. Loading reads a three-table
 * DataSet and relates the photo rows and the specific-documentation rows to the main row. Photo
 * bytes come from the binary persistence service, keyed by patient id and file name, and deletion
 * removes the PHR entry, the database rows and then those stored binaries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation;
using Dorrezo.Evlerio.Services.BinaryPersistence.Contract;
using Dorrezo.Evlerio.Security;
using System.Drawing;

namespace Dorrezo.Evlerio.Dal.WoundDocumentation
{
	/// <summary>
	/// Holds one DbContext and one XML builder for its whole lifetime. Each write path (save,
	/// update, delete) calls _Context.CheckRequiredTransaction before it touches data, so callers
	/// are expected to open a transaction on the context first.
	/// </summary>
	public sealed class WoundDocumentationDataAccess
    {
        internal const string VirtualPath = "Client/Module/Forms/WoundDocumentation/Binaries/Images";

		// ----------  Member - Zugriff ----------
		private bool _IsInitialized;
		/// <summary>
		/// Every command, DataSet read and nested data-access object in this class goes through
		/// this context. It is set once in the constructor and is never null afterwards, because a
		/// null argument is rejected before assignment.
		/// </summary>
		private DbContext _Context;
        /// <summary>
        /// Builds the XML documents passed as the SpecificDocumentation and PhotoDocument
        /// parameters. A single builder is shared by all calls on this instance.
        /// </summary>
        private XMLParameterBuilder _XmlBuilder = new XMLParameterBuilder();

        /// <summary>
        /// Delegate method to update the PatientRecordEntry.
        /// </summary>
        private delegate void Updater(PatientRecordEntry entry);

        /// <summary>
        /// Method to update the wound documentation.
        /// </summary>
        private Updater _UpdateStrategy;

        /// <summary>
        /// Creates a new instance of the wound documentation dal.
        /// </summary>
        /// <param name="context">The current dal contxt</param>
        public WoundDocumentationDataAccess( DbContext context )
        {
            // A null context is rejected before anything else, because Setup runs next and uses
            // the context at once to query and possibly save an entry type.
            if (context == null)
                throw new ArgumentNullException("context");

            _Context = context;
            // Setup must run after _Context is assigned. If Setup throws, the constructor throws
            // as well, so no half-built instance reaches a caller.
            Setup();
        }

        /// <summary>
        /// Central setting up of all information for the PHR EntryType and the Update Strategy.
        /// </summary>
        private void Setup()
        {
            // Only SqlException is translated into WoundDocDataAccessInitException. Any other
            // failure propagates unchanged, and construction fails in either case.
            try
            {
                // A temporary EntryTypeDataAccess on the same context looks up the entry type
                // flagged with SystemEntryType.WoundDocumentation. The PHR entries written by Save
                // and Update belong to this type.
                EntryTypeDataAccess entryTypeDataAccess = new EntryTypeDataAccess(_Context);
                // For the Wound Documentation exists a special entry type in the PHR.
                EntryType wdEntryType = entryTypeDataAccess.GetEntryTypeBySystemEntryType(SystemEntryType.WoundDocumentation);
                // When the database has no such type yet, one is created from fixed arguments and
                // saved at once. Later constructions then find it and skip this branch, so the
                // type is created at most once per database unless it is removed again.
                if (wdEntryType == null)
                {
                    wdEntryType = new EntryType("WD", "Wunddokumentation", string.Empty, Color.White, false, SystemEntryType.WoundDocumentation, false, BooleanOrUnknown.True, true, 0);
                    entryTypeDataAccess.SaveEntryType(wdEntryType);
                }

                // UpdateWoundDocumentation always calls through this delegate. Setup only ever
                // binds UpdateWoundDocumentationNonHistory, so that is the method every update
                // reaches.
                _UpdateStrategy = new Updater(UpdateWoundDocumentationNonHistory);
                // The flag is set last, so it is true only after the entry-type lookup or creation
                // and the strategy binding have both succeeded.
                _IsInitialized = true;
            }
            catch (SqlException ex)
            {
                // Throw a specialized exception if a db access cannot be established because 
                // this must be handled explicitly.
                throw new WoundDocDataAccessInitException(SR.WoundDocumentationDataAccess_CouldntAccessDatabase, ex);
            }
        }

        /// <summary>
        /// Creates a new instance of the wound documentation object filled with all necessary initial content..
        /// </summary>
        /// <param name="patientId">The patient we work on.</param>
        /// <param name="doctorId">The id of the doctor who will do the documentation.</param>
        /// <returns>An instance of the wound documentation object containing the initial data.</returns>
        public WoundDoc CreateWoundDocumentation(long patientId, long doctorId)
        {
            // The patient lookup is scoped with the organisation id of the current user taken from
            // World.Instance. A null result is reported as an ArgumentException that names
            // patientId.
            DataAccessPatient patientDal = new DataAccessPatient(_Context, World.Instance.CurrentUser.Organisation.ID);
            Patient patientBusinessObject = patientDal.GetPatientByID(patientId);
            if (patientBusinessObject == null)
                throw new ArgumentException("patientId");

            // Delegates to the overload that takes a Patient, so both entry points share the
            // doctor check and the loading of treatment relations.
            return this.CreateWoundDocumentation(patientBusinessObject, doctorId);
        }

        /// <summary>
        /// Creates a new instance of the wound documentation object filled with all necessary initial content..
        /// </summary>
        /// <param name="patient">The patient we work on.</param>
        /// <param name="doctorId">The id of the doctor who will do the documentation.</param>
        /// <returns>An instance of the wound documentation object containing the initial data.</returns>
        public WoundDoc CreateWoundDocumentation(Patient patient, long doctorId)
        {
            // The Patient overload checks its argument directly, because callers can reach it
            // without going through the id-based overload.
            if (patient == null)
                throw new ArgumentNullException("patient");

            // An unknown doctor id raises ArgumentException naming doctorId, so a WoundDoc is
            // never built without a CareProvider.
            CareProvider doc = CareProvider.FindByID(doctorId);
            if (doc == null)
                throw new ArgumentException("doctorId");

            // Treatment relations are loaded only when the patient has none, so an already filled
            // list is kept. The first relation later supplies ExternalDoctorID in
            // PrepareCommonParams.
            if (patient.TreatmentRelations.Count == 0)
                patient.TreatmentRelations = GetTreatmentRelations(patient.PatientID);

            // The new WoundDoc has no Id yet. It gets one only when SaveWoundDocumentation writes
            // the value returned by the insert procedure.
            return new WoundDoc(patient, doc);
        }

        /// <summary>
        /// Loads all external contacts for the specified patient
        /// </summary>
        /// <param name="patientId">Specified patientID</param>
        /// <returns>A list of external contacts; guaranteed to be non-null</returns>
        private List<TreatmentRelation> GetTreatmentRelations(long patientId)
        {
            // Copies the array from DataAccessContact into a new List so that it can be assigned
            // to Patient.TreatmentRelations. An empty array gives an empty list.
            List<TreatmentRelation> relationList = new List<TreatmentRelation>();

            DataAccessContact dataAccess = new DataAccessContact(_Context);
            TreatmentRelation[] contacts = dataAccess.GetTreatmentRelations(patientId);
            foreach (TreatmentRelation relation in contacts)
                relationList.Add(relation);
            return relationList;
        }

        /// <summary>
        /// Applies all values of the "WoundDoc" object to the specified parameter
        /// - The caller must finally execute the command.
        /// </summary>
        /// <param name="wrapper">The current command wrapper.</param>
        /// <param name="doc">The wound documentation (source).</param>
        private void PrepareCommonParams(DBCommandWrapper wrapper, WoundDoc doc)
        {
            // Parameter names must match the stored-procedure parameters exactly. Both the insert
            // and the update procedure receive this same set; it ends with SpecificDocumentation,
            // the inner XML string built from doc.SpecificDocumentations. The caller adds
            // PhotoDocument and, for updates, WoundDocumentationID.
            wrapper.AddInParameter("PatientId", DbType.Int64, doc.Patient.PatientID);
            // DoctorId.Value and UserId.Value throw InvalidOperationException when unset. Save
            // checks UserId beforehand, but Update does not; in both paths that exception is
            // caught and wrapped into WoundDocSaveException.
            wrapper.AddInParameter("CareProviderID", DbType.Int64, doc.DoctorId.Value);
            // User-ID
            wrapper.AddInParameter("UserID", DbType.Int64, doc.UserId.Value);

            // ExternalDoctorID is added only when at least one treatment relation exists, and it
            // always comes from the first relation in the list. With no relations the parameter is
            // left out of the command.
            if (doc.Patient.TreatmentRelations.Count > 0)
                wrapper.AddInParameter("ExternalDoctorID", DbType.Int64, doc.Patient.TreatmentRelations[0].Contact.ContactID);

            // allgemeine Daten
            wrapper.AddInParameter("ProtocolNr", DbType.Int32, doc.ProtocolNr);
            wrapper.AddInParameter("DocumentationDate", DbType.DateTime, doc.DocumentationDate);
            wrapper.AddInParameter("PatientAge", DbType.Int32, doc.PatientAge);
            wrapper.AddInParameter("PatientClubNr", DbType.String, doc.PatientClubNr);
            wrapper.AddInParameter("Text", DbType.String, doc.Text);
            // Enum properties such as DressingFrequency are sent as Int16. ReadDataSet reads the
            // column back as a byte and checks it against the enum before assigning it.
            wrapper.AddInParameter("DressingFrequency", DbType.Int16, doc.DressingFrequency);
            wrapper.AddInParameter("DressingFrequencyMiscText", DbType.String, doc.DressingFrequencyMiscText);
            wrapper.AddInParameter("BeginOfDetension", DbType.DateTime, doc.BeginOfDetension);
            // Weitere Maßnahmen
            wrapper.AddInParameter("FurtherArrangementsLymphDrainage", DbType.Boolean, doc.FurtherArrangements.LymphDrainage);
            wrapper.AddInParameter("FurtherArrangementsVacuumDrainage", DbType.Boolean, doc.FurtherArrangements.VacuumDrainage);
            wrapper.AddInParameter("FurtherArrangementsMisc", DbType.Boolean, doc.FurtherArrangements.Misc);
            wrapper.AddInParameter("FurtherArrangementsMiscText", DbType.String, doc.FurtherArrangements.MiscText);
            wrapper.AddInParameter("FurtherArrangementsStorage", DbType.Boolean, doc.FurtherArrangements.Storage);
            wrapper.AddInParameter("FurtherArrangementsCompression", DbType.Boolean, doc.FurtherArrangements.Compression);
            // Krankenhaus Information
            wrapper.AddInParameter("Hospitalization", DbType.Int16, doc.Hospitalization);
            // Hospital details are sent whatever the value of Hospitalization. On load,
            // ReadDataSet restores them only when Hospitalization is True, so details saved under
            // any other value do not come back.
            wrapper.AddInParameter("HospitalizationInformationBegin", DbType.DateTime, doc.HospitalizationInformation.Begin);
            wrapper.AddInParameter("HospitalizationInformationEnd", DbType.DateTime, doc.HospitalizationInformation.End);
            wrapper.AddInParameter("HospitalizationInformationReason", DbType.Int16, doc.HospitalizationInformation.Reason);
            wrapper.AddInParameter("HospitalizationInformationReasonMiscText", DbType.String, doc.HospitalizationInformation.ReasonMiscText);
            wrapper.AddInParameter("HospitalizationInformationCommentary", DbType.String, doc.HospitalizationInformation.Commentary);
            // Grundleiden
            wrapper.AddInParameter("BasicInjuryArtherioSclerose", DbType.Boolean, doc.BasicInjury.ArtherioSclerose);
            wrapper.AddInParameter("BasicInjuryVenousInsuffency", DbType.Boolean, doc.BasicInjury.VenousInsuffency);
            wrapper.AddInParameter("BasicInjuryMisc", DbType.Boolean, doc.BasicInjury.Misc);
            wrapper.AddInParameter("BasicInjuryMiscText", DbType.String, doc.BasicInjury.MiscText);
            wrapper.AddInParameter("BasicInjuryDiabetes", DbType.Boolean, doc.BasicInjury.Diabetis);
            // Wunddiagnose
            wrapper.AddInParameter("WoundDiagnosisNeurogenetic", DbType.Boolean, doc.WoundDiagnosis.Neurogenetic);
            // Each diagnosis flag is stored as its own Boolean column. The free text is sent
            // unconditionally, although ReadDataSet reads it back only when the Misc flag is set.
            wrapper.AddInParameter("WoundDiagnosisInjuryPostOp", DbType.Boolean, doc.WoundDiagnosis.InjuryPostOp);
            wrapper.AddInParameter("WoundDiagnosisVenous", DbType.Boolean, doc.WoundDiagnosis.Venous);
            wrapper.AddInParameter("WoundDiagnosisArterial", DbType.Boolean, doc.WoundDiagnosis.Arterial);
            wrapper.AddInParameter("WoundDiagnosisMisc", DbType.Boolean, doc.WoundDiagnosis.Misc);
            wrapper.AddInParameter("WoundDiagnosisMiscText", DbType.String, doc.WoundDiagnosis.MiscText);

            // Tabelle	"WoundSpecificDocumentation"
            wrapper.AddInParameter("SpecificDocumentation", DbType.Xml, this._XmlBuilder.BuildSpecificDocumentationListXML(doc.SpecificDocumentations).InnerXml);
        }

        /// <summary>
        /// Fills a data set and all extra stuff into the specified "WoundDoc" object.
        /// </summary>
        /// <param name="newDoc">The wound documentation.</param>
        /// <param name="ds">The dataset to read from.</param>
        /// <param name="sender">The sender of this call</param>
        /// <remarks>
        /// The method uses a helper method to fill the wound specific documentation objects.
        /// </remarks>
        private void ReadDataSet(WoundDoc newDoc, DataSet ds, object sender)
        {
            // Every scalar field comes from row 0 of the table named "Table". Photo and
            // specific-documentation rows are reached through the relations WoundDoc_PhotoDocument
            // and WoundDoc_SpecificDoc, which LoadWoundDocumentation must add before calling this
            // method.
            Guard.ArgumentNotNull(newDoc, "newDoc");
            Guard.ArgumentNotNull(ds, "ds");

            // ---	Main Wounddoc ---
            #region Main Wounddoc

            // ID des Bearbeiters
            if (!ds.Tables["Table"].Rows[0].IsNull("UserID"))
                newDoc.UserId = Convert.ToInt64(ds.Tables["Table"].Rows[0]["UserID"]);

            // lfd. Protokoll-Nr.
            if (!ds.Tables["Table"].Rows[0].IsNull("ProtocolNr"))
                newDoc.ProtocolNr = Convert.ToInt64(ds.Tables["Table"].Rows[0]["ProtocolNr"]);

            // Grundkrankheiten: Arterioskelose
            if (!ds.Tables["Table"].Rows[0].IsNull("BasicInjuryArtherioSclerose"))
                newDoc.BasicInjury.ArtherioSclerose = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["BasicInjuryArtherioSclerose"]);

            // Grundkrankheiten: Diabetis
            if (!ds.Tables["Table"].Rows[0].IsNull("BasicInjuryDiabetes"))
                newDoc.BasicInjury.Diabetis = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["BasicInjuryDiabetes"]);

            // Grundkrankheiten: Sonstiges
            if (!ds.Tables["Table"].Rows[0].IsNull("BasicInjuryMisc"))
                newDoc.BasicInjury.Misc = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["BasicInjuryMisc"]);

            // Grundkrankheiten: Sonstiges - Text
            if (!ds.Tables["Table"].Rows[0].IsNull("BasicInjuryMiscText"))
                newDoc.BasicInjury.MiscText = Convert.ToString(ds.Tables["Table"].Rows[0]["BasicInjuryMiscText"]);

            // Grundkrankheiten: Veneninsuffienzen
            if (!ds.Tables["Table"].Rows[0].IsNull("BasicInjuryVenousInsuffency"))
                newDoc.BasicInjury.VenousInsuffency = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["BasicInjuryVenousInsuffency"]);

            // Like every read in this method, a column is copied only when it is not DBNull. A
            // null column leaves whatever value the WoundDoc constructor set.
            if (!ds.Tables["Table"].Rows[0].IsNull("BeginOfDetension"))
                newDoc.BeginOfDetension = Convert.ToDateTime(ds.Tables["Table"].Rows[0]["BeginOfDetension"]);

            // DocumentationDate is read here and later also drives the sorting-independent
            // TimeUpdated value in updates and the text set by UpdateWoundDocumentation.
            if (!ds.Tables["Table"].Rows[0].IsNull("DocumentationDate"))
                newDoc.DocumentationDate = Convert.ToDateTime(ds.Tables["Table"].Rows[0]["DocumentationDate"]);

            // Verbandswechselfrequenz
            if (!ds.Tables["Table"].Rows[0].IsNull("DressingFrequency"))
            {
                // The tinyint column is unboxed as byte and checked with Enum.IsDefined. A stored
                // value that matches no member of DressingFrequency is ignored, and the property
                // keeps its default.
                if (Enum.IsDefined(typeof(DressingFrequency), (DressingFrequency)((byte)ds.Tables["Table"].Rows[0]["DressingFrequency"])))
                    newDoc.DressingFrequency = (DressingFrequency)((int)(byte)ds.Tables["Table"].Rows[0]["DressingFrequency"]);
            }

            // Zusatztext (wenn Verbandswechselfrequenz = alle x tage)
            if (!ds.Tables["Table"].Rows[0].IsNull("DressingFrequencyMiscText"))
                newDoc.DressingFrequencyMiscText = Convert.ToString(ds.Tables["Table"].Rows[0]["DressingFrequencyMiscText"]);

            // Weitere Maßnahmen: Kompressionstherapie
            if (!ds.Tables["Table"].Rows[0].IsNull("FurtherArrangementsCompression"))
                newDoc.FurtherArrangements.Compression = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["FurtherArrangementsCompression"]);

            // Weitere Maßnahmen: Lymphdrainage
            if (!ds.Tables["Table"].Rows[0].IsNull("FurtherArrangementsLymphDrainage"))
                newDoc.FurtherArrangements.LymphDrainage = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["FurtherArrangementsLymphDrainage"]);

            // Weitere Maßnahmen: Sonstiges
            if (!ds.Tables["Table"].Rows[0].IsNull("FurtherArrangementsMisc"))
                newDoc.FurtherArrangements.Misc = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["FurtherArrangementsMisc"]);

            // Weitere Maßnahmen: Sonstiges Text
            if (!ds.Tables["Table"].Rows[0].IsNull("FurtherArrangementsMiscText"))
                newDoc.FurtherArrangements.MiscText = Convert.ToString(ds.Tables["Table"].Rows[0]["FurtherArrangementsMiscText"]);

            // Weitere Maßnahmen: Lagerung
            if (!ds.Tables["Table"].Rows[0].IsNull("FurtherArrangementsStorage"))
                newDoc.FurtherArrangements.Storage = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["FurtherArrangementsStorage"]);

            // Weitere Maßnahmen: Vakuumtherapie
            if (!ds.Tables["Table"].Rows[0].IsNull("FurtherArrangementsVacuumDrainage"))
                newDoc.FurtherArrangements.VacuumDrainage = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["FurtherArrangementsVacuumDrainage"]);

            // Krankenhaus Information: Krankenhausaufenthalt
            if (!ds.Tables["Table"].Rows[0].IsNull("Hospitalization"))
            {
                // Hospitalization goes through the same byte-and-IsDefined check. The value that
                // results decides whether any hospital details below are read at all.
                if (Enum.IsDefined(typeof(Hospitalization), (Hospitalization)((byte)ds.Tables["Table"].Rows[0]["Hospitalization"])))
                    newDoc.Hospitalization = (Hospitalization)((int)(byte)ds.Tables["Table"].Rows[0]["Hospitalization"]);
            }

            // Krankenhaus Information: Zeitraum - Beginn
            if (newDoc.Hospitalization.Equals(Hospitalization.True))
            {
                // Begin, commentary, end and reason are read only when Hospitalization is True;
                // for any other state, values stored in these columns are dropped.
                if (!ds.Tables["Table"].Rows[0].IsNull("HospitalizationInformationBegin"))
                    newDoc.HospitalizationInformation.Begin = Convert.ToDateTime(ds.Tables["Table"].Rows[0]["HospitalizationInformationBegin"]);

                // Krankenhaus Information: Zeitraum - Premerkungen
                if (!ds.Tables["Table"].Rows[0].IsNull("HospitalizationInformationCommentary"))
                    newDoc.HospitalizationInformation.Commentary = Convert.ToString(ds.Tables["Table"].Rows[0]["HospitalizationInformationCommentary"]);

                // Krankenhaus Information: Zeitraum - Ende
                if (!ds.Tables["Table"].Rows[0].IsNull("HospitalizationInformationEnd"))
                    newDoc.HospitalizationInformation.End = Convert.ToDateTime(ds.Tables["Table"].Rows[0]["HospitalizationInformationEnd"]);

                // Krankenhaus Information: Grund
                if (!ds.Tables["Table"].Rows[0].IsNull("HospitalizationInformationReason"))
                {
                    // The reason is validated against ReasonForHospitalization like the other enum
                    // columns; an undefined byte leaves Reason unchanged.
                    if (Enum.IsDefined(typeof(ReasonForHospitalization), (ReasonForHospitalization)((byte)ds.Tables["Table"].Rows[0]["HospitalizationInformationReason"])))
                        newDoc.HospitalizationInformation.Reason = (ReasonForHospitalization)((int)(byte)ds.Tables["Table"].Rows[0]["HospitalizationInformationReason"]);
                }

                // ReasonMiscText is read only when the reason just resolved above equals Misc, so
                // the two reads must stay in this order.
                if (newDoc.HospitalizationInformation.Reason.Equals(ReasonForHospitalization.Misc))
                {
                    // Krankenhaus Information: Grund - Sonstiges
                    if (!ds.Tables["Table"].Rows[0].IsNull("HospitalizationInformationReasonMiscText"))
                        newDoc.HospitalizationInformation.ReasonMiscText = Convert.ToString(ds.Tables["Table"].Rows[0]["HospitalizationInformationReasonMiscText"]);
                }
            }

            // ----- Extra Wunddiagnose  --------------------
            // Wunddiagnose: Arterielle Wunden
            if (!ds.Tables["Table"].Rows[0].IsNull("WoundDiagnosisArterial"))
                newDoc.WoundDiagnosis.Arterial = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["WoundDiagnosisArterial"]);

            // Wunddiagnose: Nach Injurie mit OP-Wunden
            if (!ds.Tables["Table"].Rows[0].IsNull("WoundDiagnosisInjuryPostOp"))
                newDoc.WoundDiagnosis.InjuryPostOp = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["WoundDiagnosisInjuryPostOp"]);

            // Wunddiagnose: Sonstiges
            if (!ds.Tables["Table"].Rows[0].IsNull("WoundDiagnosisMisc"))
                newDoc.WoundDiagnosis.Misc = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["WoundDiagnosisMisc"]);

            // MiscText depends on the Misc flag read just before it; moving this block above that
            // read would always skip the text for a freshly constructed document.
            if (newDoc.WoundDiagnosis.Misc)
            {
                // Wunddiagnose: Sonstiges - Bezeichnung
                if (!ds.Tables["Table"].Rows[0].IsNull("WoundDiagnosisMiscText"))
                    newDoc.WoundDiagnosis.MiscText = Convert.ToString(ds.Tables["Table"].Rows[0]["WoundDiagnosisMiscText"]);
            }

            // Wunddiagnose: Neurogene Wunden
            if (!ds.Tables["Table"].Rows[0].IsNull("WoundDiagnosisNeurogenetic"))
                newDoc.WoundDiagnosis.Neurogenetic = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["WoundDiagnosisNeurogenetic"]);

            // Wunddiagnose: Venosen Wunden
            if (!ds.Tables["Table"].Rows[0].IsNull("WoundDiagnosisVenous"))
                newDoc.WoundDiagnosis.Venous = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["WoundDiagnosisVenous"]);

            #endregion

            // --- Wunt Photo documents ---
            #region Wunt Photo documents
            foreach (DataRow rowPhotoDocument in ds.Tables["Table"].Rows[0].GetChildRows(ds.Relations["WoundDoc_PhotoDocument"]))
            {
                // One PhotoDocument is built for each child row of the WoundDoc_PhotoDocument
                // relation. It is added to PhotoList only when its bytes are found.
                PhotoDocument photoDoc = new PhotoDocument();

                // Date
                if (!rowPhotoDocument.IsNull("Date"))
                    photoDoc.Date = Convert.ToDateTime(rowPhotoDocument["Date"]);

                // Description
                if (!rowPhotoDocument.IsNull("Description"))
                    photoDoc.Description = Convert.ToString(rowPhotoDocument["Description"]);

                // Filename
                if (!rowPhotoDocument.IsNull("Filename"))
                    photoDoc.FileName = Convert.ToString(rowPhotoDocument["Filename"]);

                // Rows with an empty file name are skipped completely. They are neither loaded nor
                // counted as failed images.
                if (photoDoc.FileName.Length > 0)
                {
                    string shortfilename = photoDoc.FileName;
                    // A service instance is obtained and disposed for each photo row that has a
                    // file name.
                    using (IBinaryPersistenceService service = ServiceManager.GetService<IBinaryPersistenceService>())
                    {
                        // Binaries are keyed by patient id plus the stored short file name, the
                        // same pair used by service.Delete in the delete and update paths.
                        byte[] fileContent = service.Get(newDoc.Patient.PatientID, shortfilename);
                        // A null result means the binary is missing. A non-null array becomes the
                        // photo's image and the photo joins the list.
                        if (fileContent != null)
                        {
                            photoDoc.ImageAsBytes = fileContent;
                            newDoc.PhotoList.Add(photoDoc);
                        }
                        else
                        {
                            // A missing binary clears AllImagesSuccessfullyLoaded, and the photo
                            // is left out of PhotoList, so callers can tell that the list is
                            // incomplete.
                            newDoc.AllImagesSuccessfullyLoaded = false;

                            // When the caller is a PatientRecordEntryDataAccess, the database row
                            // for the missing binary is kept. For any other sender, including
                            // null, Wound_DeleteEntryForBinary removes that row, so the next load
                            // no longer finds the file name.
                            PatientRecordEntryDataAccess prDal = sender as PatientRecordEntryDataAccess;
                            if (prDal == null)
                            {
                                // Die Wunddokumentation wird über die Klasse WoundDocumentationDataAccess gelesen.
                                DeleteDbEntryForBinary(shortfilename, newDoc.Id);
                            }
                        }
                    }
                }
            }
            #endregion

            // --- Set Wound specific documentation ---
            foreach (DataRow rowSpecificDoc in ds.Tables["Table"].Rows[0].GetChildRows(ds.Relations["WoundDoc_SpecificDoc"]))
            {
                // Each child row of WoundDoc_SpecificDoc becomes one WoundSpecificDocumentation
                // filled by ReadWoundSpecificData. LoadWoundDocumentation sorts the resulting list
                // afterwards.
                WoundSpecificDocumentation newSpecificDoc = new WoundSpecificDocumentation();
                ReadWoundSpecificData(newSpecificDoc, rowSpecificDoc);
                newDoc.SpecificDocumentations.Add(newSpecificDoc);
            }
        }

        /// <summary>
        /// Copies one specific-documentation row into newSpecificDoc using the same rules as
        /// ReadDataSet: DBNull columns are skipped, tinyint enum columns are checked with
        /// Enum.IsDefined, and some text fields are read only when their flag is set.
        /// </summary>
        private void ReadWoundSpecificData(WoundSpecificDocumentation newSpecificDoc, DataRow specificRow)
        {
            Guard.ArgumentNotNull(newSpecificDoc, "newSpecificDoc");
            Guard.ArgumentNotNull(specificRow, "specificRow");

            // Table	"WoundSpecificDocumentation"
            //---------------------------------------
            // Antibiosis
            if (!specificRow.IsNull("Antibiosis"))
                newSpecificDoc.Antibiosis = Convert.ToBoolean(specificRow["Antibiosis"]);

            // Antibiosis - Text
            if (newSpecificDoc.Antibiosis)
            {
                // AntibiosisText is restored only when Antibiosis is true, so text stored
                // alongside a false flag is discarded on load.
                if (!specificRow.IsNull("AntibiosisText"))
                    newSpecificDoc.AntibiosisText = Convert.ToString(specificRow["AntibiosisText"]);
            }

            // Ruhigstellung
            if (!specificRow.IsNull("Confinement"))
            {
                // Confinement is unboxed as byte and assigned only if ConfinementType defines that
                // value.
                if (Enum.IsDefined(typeof(ConfinementType), (ConfinementType)((byte)specificRow["Confinement"])))
                    newSpecificDoc.Confinement = (ConfinementType)((int)(byte)specificRow["Confinement"]);
            }

            // Documentation Date
            if (!specificRow.IsNull("DocumentationDate"))
                newSpecificDoc.DocumentationDate = Convert.ToDateTime(specificRow["DocumentationDate"]);

            // Verbandsmaterial
            if (!specificRow.IsNull("Dressing"))
            {
                // Dressing is checked the same way. DressingMisc below is read whatever Dressing
                // holds, unlike the flag-gated texts in this method.
                if (Enum.IsDefined(typeof(DressingType), (DressingType)((byte)specificRow["Dressing"])))
                    newSpecificDoc.Dressing = (DressingType)((int)(byte)specificRow["Dressing"]);
            }

            // Verbandsmaterial - Zusatztext
            if (!specificRow.IsNull("DressingMisc"))
                newSpecificDoc.DressingMisc = Convert.ToString(specificRow["DressingMisc"]);

            // InfektionsgradkriterienL: Rein
            if (!specificRow.IsNull("InfectionDegreeClean"))
                newSpecificDoc.InfectionDegree.Clean = Convert.ToBoolean(specificRow["InfectionDegreeClean"]);

            // Infektionsgradkriterien: Fibrinbelag
            if (!specificRow.IsNull("InfectionDegreeFibrinFilm"))
                newSpecificDoc.InfectionDegree.FibrinFilm = Convert.ToBoolean(specificRow["InfectionDegreeFibrinFilm"]);

            // Infektionsgradkriterien: Gruenbelag
            if (!specificRow.IsNull("InfectionDegreeGreenFilm"))
                newSpecificDoc.InfectionDegree.GreenFilm = Convert.ToBoolean(specificRow["InfectionDegreeGreenFilm"]);

            // Infektionsgradkriterien: rot/warm/schwellung
            if (!specificRow.IsNull("InfectionDegreeRedWarmSwollen"))
                newSpecificDoc.InfectionDegree.RedWarmSwollen = Convert.ToBoolean(specificRow["InfectionDegreeRedWarmSwollen"]);

            // Infektionsgradkriterien: Sanies-Erguss
            if (!specificRow.IsNull("InfectionDegreeSanies"))
                newSpecificDoc.InfectionDegree.Sanies = Convert.ToBoolean(specificRow["InfectionDegreeSanies"]);

            // Localisation
            if (!specificRow.IsNull("Localisation"))
                newSpecificDoc.Localisation = Convert.ToString(specificRow["Localisation"]);

            // Wundrand: Granulationsgewebe
            if (!specificRow.IsNull("WoundBorderGranulationsGewebe"))
                newSpecificDoc.WoundBorder.GranulationsGewebe = Convert.ToBoolean(specificRow["WoundBorderGranulationsGewebe"]);

            // Wundrand: Ischaemisch
            if (!specificRow.IsNull("WoundBorderIschaemisch"))
                newSpecificDoc.WoundBorder.Ischaemisch = Convert.ToBoolean(specificRow["WoundBorderIschaemisch"]);

            // Wundrand: Mazeration
            if (!specificRow.IsNull("WoundBorderMazeration"))
                newSpecificDoc.WoundBorder.Mazeration = Convert.ToBoolean(specificRow["WoundBorderMazeration"]);

            // Wundrand: Nekrose
            if (!specificRow.IsNull("WoundBorderNekrose"))
                newSpecificDoc.WoundBorder.Nekrose = Convert.ToBoolean(specificRow["WoundBorderNekrose"]);

            // Wundrand: Taschenbildung
            if (!specificRow.IsNull("WoundBorderTaschenbildung"))
                newSpecificDoc.WoundBorder.TaschenBildung = Convert.ToBoolean(specificRow["WoundBorderTaschenbildung"]);

            // Wundversorgung: Sonstiges
            if (!specificRow.IsNull("WoundCareMisc"))
                newSpecificDoc.WoundCare.Misc = Convert.ToBoolean(specificRow["WoundCareMisc"]);

            // Wundversorgung: Sonstiges - Text
            if (newSpecificDoc.WoundCare.Misc)
            {
                // WoundCare.MiscText is read only when WoundCare.Misc, read just above, is true.
                if (!specificRow.IsNull("WoundCareMiscText"))
                    newSpecificDoc.WoundCare.MiscText = Convert.ToString(specificRow["WoundCareMiscText"]);
            }

            //Wundversorgung: Nekroseabtragung
            if (!specificRow.IsNull("WoundCareNekroseAbtragung"))
                newSpecificDoc.WoundCare.NekroseAbtragung = Convert.ToBoolean(specificRow["WoundCareNekroseAbtragung"]);

            // Wundversorgung: Hautschutz
            if (!specificRow.IsNull("WoundCareSkinProtection"))
                newSpecificDoc.WoundCare.SkinProtection = Convert.ToBoolean(specificRow["WoundCareSkinProtection"]);

            // Wundversorgung: Schmrien
            if (!specificRow.IsNull("WoundCareSmear"))
                newSpecificDoc.WoundCare.Smear = Convert.ToBoolean(specificRow["WoundCareSmear"]);

            // Wndversorgung: Tamponade
            if (!specificRow.IsNull("WoundCareTamponade"))
                newSpecificDoc.WoundCare.Tamponade = Convert.ToBoolean(specificRow["WoundCareTamponade"]);

            // Wundtiefe: Knochen
            if (!specificRow.IsNull("WoundDepthBones"))
                newSpecificDoc.WoundDepth.Bones = Convert.ToBoolean(specificRow["WoundDepthBones"]);

            // Wundtiefe: Epidermis
            if (!specificRow.IsNull("WoundDepthEpidermis"))
                newSpecificDoc.WoundDepth.Epidermis = Convert.ToBoolean(specificRow["WoundDepthEpidermis"]);

            // Wundtiefe: Faszie
            if (!specificRow.IsNull("WoundDepthFaszie"))
                newSpecificDoc.WoundDepth.Faszie = Convert.ToBoolean(specificRow["WoundDepthFaszie"]);

            // Wundtiefe: Muskel
            if (!specificRow.IsNull("WoundDepthMuscle"))
                newSpecificDoc.WoundDepth.Muscle = Convert.ToBoolean(specificRow["WoundDepthMuscle"]);

            // Wundtiefe: Subcutis
            if (!specificRow.IsNull("WoundDepthSubcutis"))
                newSpecificDoc.WoundDepth.Subcutis = Convert.ToBoolean(specificRow["WoundDepthSubcutis"]);

            // Wunddokumentation: Typ
            if (!specificRow.IsNull("WoundDocumentationType"))
            {
                // The documentation type goes through the same byte-and-IsDefined check; an
                // undefined value leaves DocumentationType at its default.
                if (Enum.IsDefined(typeof(WoundDocumentationType), (WoundDocumentationType)((byte)specificRow["WoundDocumentationType"])))
                    newSpecificDoc.DocumentationType = (WoundDocumentationType)((int)(byte)specificRow["WoundDocumentationType"]);
            }

            // Wundlaenge in cm
            if (!specificRow.IsNull("WoundLength"))
                newSpecificDoc.WoundLength = Convert.ToInt32(specificRow["WoundLength"]);

            // Wundbreite in cm
            if (!specificRow.IsNull("WoundWidth"))
                newSpecificDoc.WoundWidth = Convert.ToInt32(specificRow["WoundWidth"]);

            // Wundflaeche in mm2
            if (!specificRow.IsNull("WoundSurface"))
                newSpecificDoc.WoundSurface = Convert.ToInt32(specificRow["WoundSurface"]);

            // Wundumgebung: Gesundes Gewebe
            if (!specificRow.IsNull("WoundSurroundingsHealthyTissue"))
                newSpecificDoc.WoundSurroundings.HealthyTissue = Convert.ToBoolean(specificRow["WoundSurroundingsHealthyTissue"]);

            // Wundumgebung: Haematom
            if (!specificRow.IsNull("WoundSurroundingsHematoma"))
                newSpecificDoc.WoundSurroundings.Hematoma = Convert.ToBoolean(specificRow["WoundSurroundingsHematoma"]);

            // Wundumgebung: Ischamisch
            if (!specificRow.IsNull("WoundSurroundingsIschaemisch"))
                newSpecificDoc.WoundSurroundings.Ischaemisch = Convert.ToBoolean(specificRow["WoundSurroundingsIschaemisch"]);

            // Wundumgebung: Mazeration
            if (!specificRow.IsNull("WoundSurroundingsMazeration"))
                newSpecificDoc.WoundSurroundings.Mazeration = Convert.ToBoolean(specificRow["WoundSurroundingsMazeration"]);

            // Wundumgebung: Nekrose
            if (!specificRow.IsNull("WoundSurroundingsNekrose"))
                newSpecificDoc.WoundSurroundings.Nekrose = Convert.ToBoolean(specificRow["WoundSurroundingsNekrose"]);
        }

        /// <summary>
        /// Speichert die Wunddokumentation.
        /// </summary>
        /// <param name="entry">PatientRecord wich contains the WoundDoc as PatientRecordEntryDetail.</param>
        /// <returns>Das um die Wunddokumentation-ID aktualisierte PatientRecord.</returns>
        public PatientRecordEntry SaveWoundDocumentation(PatientRecordEntry entry)
        {
            // Checks run in order: null entry, initialization, detail type, user id. Each fails
            // before any command is built.
            if (entry == null)
                throw new ArgumentNullException("entry");

            // An uninitialized instance raises DatabaseException. Because the constructor throws
            // whenever Setup fails, a constructed instance passes this check.
            if (!_IsInitialized)
                throw new Dorrezo.Evlerio.Dal.PatientManagement.Exceptions.DatabaseException(SR.WoundDocumentationDataAccess_DalNotInitialized);

            // The entry must carry a WoundDoc as EntryDetail. Any other detail type, or none, is
            // reported as ArgumentNullException for "doc".
            WoundDoc doc = entry.EntryDetail as WoundDoc;
            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }

            // UserId is checked here because PrepareCommonParams reads UserId.Value without a
            // check.
            if (!doc.UserId.HasValue)
                throw new ArgumentException("doc.UserId");

            // The transaction check comes before the command, so both the insert and the PHR save
            // below run inside the caller's transaction.
            _Context.CheckRequiredTransaction();
            // Wound_InsertNewWoundDocumentation receives the common parameters plus the photo list
            // as XML, and returns the new id as a scalar.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Wound_InsertNewWoundDocumentation"))
            {
                try
                {
                    // The photo XML is built after the common parameters, and BuildPhotoListXML
                    // also receives the document itself.
                    PrepareCommonParams(wrapper, doc);

                    // Wichtig!! Table	"PhotoDocument"
                    wrapper.AddInParameter("PhotoDocument", DbType.Xml, this._XmlBuilder.BuildPhotoListXML(doc.PhotoList, doc).InnerXml);

                    // The scalar is converted with the invariant culture and written to doc.Id
                    // before the PHR entry is saved, so the entry's detail already carries the new
                    // id.
                    Object id = _Context.ExecuteScalar(wrapper);
                    long theID = Convert.ToInt64(id, CultureInfo.InvariantCulture);
                    doc.Id = theID;

                    // SaveEntry returns an array, and its first element becomes entry.IdEntry. The
                    // wound row and the PHR entry are written through the same context.
                    PatientRecordEntryDataAccess prDal = new PatientRecordEntryDataAccess(_Context);
                    entry.IdEntry = prDal.SaveEntry(entry)[0];
                    return entry;
                }
                catch (SqlException ex)
                {
                    // SqlException and InvalidOperationException, for example from an unset
                    // DoctorId, become WoundDocSaveException with the original as the inner
                    // exception. Other exception types pass through unwrapped.
                    throw new WoundDocSaveException(SR.WoundDocumentationDataAccess_SavingFailed, ex);
                }
                catch (InvalidOperationException ex)
                {
                    throw new WoundDocSaveException(SR.WoundDocumentationDataAccess_SavingFailed, ex);
                }
            }
        }

        /// <summary>
        /// Loads the specified wound documentation.
        /// </summary>
        /// <param name="id">Id of the wound documentation to load.</param>
        /// <returns>Returns the WoundDoc with all information which is available in the DB.</returns>
        public WoundDoc LoadWoundDocumentation(long id, object sender)
        {
            // Loading needs no transaction check, unlike the write methods; it only requires the
            // instance to be initialized.
            if (!_IsInitialized)
                throw new Dorrezo.Evlerio.Dal.PatientManagement.Exceptions.DatabaseException(SR.WoundDocumentationDataAccess_DalNotInitialized);

            // The procedure's result sets are used as "Table" (the main row), "Table1" (photos)
            // and "Table2" (specific documentation), joined on the wound documentation id columns.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Wound_SelectWoundDocumentation"))
            {
                // The id selects exactly one document; the main row is always read from row 0.
                wrapper.AddInParameter("id", DbType.Int64, id);
                // Relations are added only after the first table is confirmed to hold a row. An
                // empty result throws WoundDocNotFoundException, which the catch below rethrows
                // unchanged.
                try
                {
                    //----- Read the Dataset ---
                    DataSet ds = _Context.ExecuteDataSet(wrapper);

                    // --- If wound documentation was found start reading the data into the business object ---
                    if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                    {
                        // --- Set Relation to Tables(1) --- 
                        ds.Relations.Add(new DataRelation("WoundDoc_PhotoDocument", ds.Tables["Table"].Columns["WoundDocumentationID"], ds.Tables["Table1"].Columns["WoundDocumentID"]));
                        // --- Set Relation to Tables(2) --- 
                        ds.Relations.Add(new DataRelation("WoundDoc_SpecificDoc", ds.Tables["Table"].Columns["WoundDocumentationID"], ds.Tables["Table2"].Columns["WoundDocumentationID"]));

                        // --- Read data for Patient and Doctor ---
                        DataAccessPatient dal = new DataAccessPatient(_Context);

                        // This DataAccessPatient is constructed without the organisation id used
                        // in CreateWoundDocumentation(long, long). A missing patient raises
                        // WoundDocLoadException with the stored PatientID in its message.
                        Patient patient = dal.GetPatientByID(Convert.ToInt64(ds.Tables["Table"].Rows[0]["PatientID"]));
                        if (patient == null)
                            throw new WoundDocLoadException(string.Format(SR.WoundDocumentationDataAccess_NoPatient, Convert.ToInt64(ds.Tables["Table"].Rows[0]["PatientID"])));

                        // The doctor is resolved from CareProviderID; a missing one raises
                        // WoundDocLoadException carrying that id.
                        CareProvider currentDr = CareProvider.FindByID(Convert.ToInt64(ds.Tables["Table"].Rows[0]["CareProviderID"]));
                        if (currentDr == null)
                            throw new WoundDocLoadException(string.Format(SR.WoundDocumentationDataAccess_NoDoctor, Convert.ToInt64(ds.Tables["Table"].Rows[0]["CareProviderID"])));


                        // --- Create current Wounddocu and fill data ---
                        WoundDoc newDoc = new WoundDoc(patient, currentDr);
                        // Id is set before ReadDataSet, because a missing binary there calls
                        // DeleteDbEntryForBinary with newDoc.Id, which needs a value.
                        newDoc.Id = id;
                        // sender is passed through so ReadDataSet can decide whether rows for
                        // missing binaries are deleted.
                        ReadDataSet(newDoc, ds, sender);

                        // patient.KVK is replaced with the result of GetLatestKvk, and its
                        // CostCenterId becomes the document's cost center.
                        patient.KVK = patient.GetLatestKvk();

                        newDoc.CostCenterId = patient.KVK.CostCenterId;
                        // Patient and doctor are assigned again with the same objects passed to
                        // the WoundDoc constructor above.
                        newDoc.Patient = patient;
                        newDoc.CurrentDoctor = currentDr;

                        // Specific documentations are sorted with their default comparison, so
                        // their order does not depend on the row order of Table2.
                        newDoc.SpecificDocumentations.Sort();

                        // As in CreateWoundDocumentation, treatment relations are loaded only when
                        // the patient has none.
                        if (newDoc.Patient.TreatmentRelations.Count == 0)
                            newDoc.Patient.TreatmentRelations = GetTreatmentRelations(newDoc.Patient.PatientID);

                        return newDoc;
                    }
                    else
                        throw new WoundDocNotFoundException(SR.WoundDocumentationDataAccess_NoDocument);
                }
                catch (SqlException ex)
                {
                    // SQL failures become WoundDocLoadException with the original as the inner
                    // exception.
                    throw new WoundDocLoadException(SR.WoundDocumentationDataAccess_LoadingFailedSQLException, ex);
                }
                catch (WoundDocLoadException)
                {
                    // Load and not-found exceptions raised inside the try are rethrown as they
                    // are, keeping their own type and message instead of being wrapped again.
                    throw;
                }
                catch (WoundDocNotFoundException)
                {
                    throw;
                }
                catch (InvalidOperationException ex)
                {
                    // Other InvalidOperationExceptions are wrapped with the internal-error
                    // message.
                    throw new WoundDocLoadException(SR.WoundDocumentationDataAccess_InternalException, ex);
                }
            }
        }

        /// <summary>
        /// Updates an existing Wound Documentation
        /// </summary>
        /// <param name="entry">Entry to update</param>
        /// <returns>Updated entry.</returns>
        public PatientRecordEntry UpdateWoundDocumentation(PatientRecordEntry entry)
        {
            // The update entry point checks initialization itself; the strategy method repeats the
            // same checks.
            if (!_IsInitialized)
                throw new Dorrezo.Evlerio.Dal.PatientManagement.Exceptions.DatabaseException(SR.WoundDocumentationDataAccess_DalNotInitialized);

            // As in Save, only a WoundDoc detail is accepted; any other detail is reported as a
            // null doc.
            WoundDoc doc = entry.EntryDetail as WoundDoc;
            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }

            // The transaction check comes before doc.Text is changed and before the strategy runs.
            _Context.CheckRequiredTransaction();
            // Overwrites doc.Text with a formatted message containing DocumentationDate in the
            // current culture's short date format. Any previous text is replaced before the
            // strategy writes the document.
            doc.Text = string.Format(SR.WoundDocumentationDataAccess_DocumentationUpdated,
                doc.DocumentationDate.ToShortDateString());
            // Runs UpdateWoundDocumentationNonHistory, the only strategy Setup binds, and returns
            // the same entry object it was given.
            _UpdateStrategy(entry);
            return entry;
        }

        /// <summary>
        /// Deletes a given wounddocumentation from the WoundDoc_xxx Tables
        /// </summary>
        /// <param name="doc">Object containing the information to be deleted.</param>
        public void DeleteWoundDocumentation(WoundDoc doc)
        {
            // A null document is rejected before the id check.
            if (doc == null)
                throw new ArgumentNullException("doc");

            // A document that was never saved has no Id, so the call returns without touching the
            // database.
            if (!doc.Id.HasValue)
                return;

            // Passes the id to the overload that does the actual deletion.
            DeleteWoundDocumentation(doc.Id.Value);
        }
        /// <summary>
        /// Deletes a given wounddocumentation from the WoundDoc_xxx Tables
        /// </summary>
        /// <param name="id">The ID of the object to be deleted.</param>
        public void DeleteWoundDocumentation(long id)
        {
            // Deletion requires an initialized instance and a transaction, like the other write
            // methods.
            if (!_IsInitialized)
                throw new Dorrezo.Evlerio.Dal.PatientManagement.Exceptions.DatabaseException(SR.WoundDocumentationDataAccess_DalNotInitialized);

            _Context.CheckRequiredTransaction();

            // Finds the PHR entry whose detail id equals this wound documentation id within the
            // wound documentation system type, and deletes it first when it exists.
            PatientRecordEntryDataAccess phrDal = new PatientRecordEntryDataAccess(_Context);
            PatientRecordEntry entry = phrDal.GetPatientRecordEntryByIdEntryDetail(id, SystemEntryType.WoundDocumentation);
            if (entry != null)
            {
                phrDal.DeleteEntry(entry.IdEntry);
            }
            // The binaries are keyed by patient id. Without a PHR entry the id is read from the
            // wound documentation row before that row is deleted.
            long? patientId = (entry != null) ? entry.PatientId : (long?)null;
            if (!patientId.HasValue)
            {
                // The main-row select is used here only for the PatientID column of its first row.
                // If nothing is found, patientId stays null and no binaries are deleted later.
                using (DBCommandWrapper selectWrapper = _Context.GetStoredProcCommandWrapper("Wound_SelectWoundDocumentation"))
                {
                    try
                    {
                        selectWrapper.AddInParameter("id", DbType.Int64, id);
                        DataSet ds = _Context.ExecuteDataSet(selectWrapper);
                        if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0) && !ds.Tables[0].Rows[0].IsNull("PatientID"))
                            patientId = Convert.ToInt64(ds.Tables[0].Rows[0]["PatientID"]);
                    }
                    catch (SqlException ex)
                    {
                        // A SQL failure while looking up the patient id becomes
                        // WoundDocDeletionException before any wound rows are deleted.
                        throw new WoundDocDeletionException(SR.WoundDocumentationDataAccess_SavingFailed, ex);
                    }
                }
            }
            // The file names are collected before any binary is deleted, so that the reader is
            // closed before the binary service runs.
            List<string> filenameList = new List<string>();

            // Wound_DeleteWoundDocumentation takes the document id and returns a result whose
            // first column holds photo file names. They are read as strings while the reader is
            // open.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Wound_DeleteWoundDocumentation"))
            {
                try
                {
                    wrapper.AddInParameter("WoundDocumentationID", DbType.Int64, id);
                    using (IDataReader rows = _Context.ExecuteReader(wrapper))
                    {
                        while (rows.Read())
                            filenameList.Add(rows.GetString(0));
                    }
                }
                catch (SqlException ex)
                {
                    throw new WoundDocDeletionException(SR.WoundDocumentationDataAccess_SavingFailed, ex);
                }
            }

            // Each name is deleted only when it is non-empty and a patient id was found, either
            // from the PHR entry or from the main row.
            foreach (string shortPath in filenameList)
            {
                if (!string.IsNullOrEmpty(shortPath) && patientId.HasValue)
                {
                    // A service instance is obtained and disposed for each file.
                    using (IBinaryPersistenceService service = ServiceManager.GetService<IBinaryPersistenceService>())
                    {
                        // The patient id comes from the PHR entry or, without one, from the
                        // wound documentation row read before the delete.
                        service.Delete(patientId.Value, shortPath);
                    }
                }
            }
        }

        /// <summary>
        /// Updates a given wounddocumentation from the WoundDoc_xxx Tables.
        /// </summary>
        /// <param name="entry">PatientRecordEntry containing the WoundDoc as EntryDetail.</param>
		private void UpdateWoundDocumentationNonHistory(PatientRecordEntry entry)
		{
			// The strategy repeats the initialization and detail checks so that it holds its own
			// preconditions whoever calls it.
			if (!_IsInitialized)
				throw new Dorrezo.Evlerio.Dal.PatientManagement.Exceptions.DatabaseException(SR.WoundDocumentationDataAccess_DalNotInitialized);

			WoundDoc doc = entry.EntryDetail as WoundDoc;
			if (doc == null)
			{
				throw new ArgumentNullException("doc");
			}

			// Called again because the strategy can run apart from UpdateWoundDocumentation; the
			// binary deletion below depends on it.
			_Context.CheckRequiredTransaction();
			// Wound_UpdateWoundDocumentation receives the same common and photo parameters as the
			// insert, plus the document id.
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Wound_UpdateWoundDocumentation"))
			{
				try
				{
					// Every binary currently listed for this document under entry.PatientId is
					// deleted before the new photo list is passed as XML. A failure there is
					// already wrapped as WoundDocSaveException.
					DeleteBinariesForUpdate(entry.PatientId, doc.Id);
					// Reads UserId.Value and DoctorId.Value; an unset value throws
					// InvalidOperationException, which is wrapped by the catch below.
					PrepareCommonParams(wrapper, doc);

					// Wichtig!! Table	"PhotoDocument"
					wrapper.AddInParameter("PhotoDocument", DbType.Xml, this._XmlBuilder.BuildPhotoListXML(doc.PhotoList, doc).InnerXml);

					// WoundDocumentationID identifies the row to update, and it is the only
					// parameter beyond what the insert sends.
					wrapper.AddInParameter("WoundDocumentationID", DbType.Int64, doc.Id);

					// After the update runs, a PatientRecordEntryId of 0 raises
					// InvalidOperationException, which is caught below and wrapped as
					// WoundDocSaveException.
					_Context.ExecuteNonQuery(wrapper);

					// Update PHR-Entry
					if (doc.PatientRecordEntryId == 0)
						throw new InvalidOperationException(SR.WoundDocumentationDataAccess_PhrEntryMissing);
					// TimeUpdated is set to the documentation date, not to the current time,
					// before the PHR entry is saved again.
					PatientRecordEntryDataAccess entryDal = new PatientRecordEntryDataAccess(_Context);
					entry.TimeUpdated = doc.DocumentationDate;
					entryDal.SaveEntry(entry);
				}
				catch (SqlException ex)
				{
					// SQL and invalid-operation failures are both reported with the update-failed
					// message.
					throw new WoundDocSaveException(SR.WoundDocumentationDataAccess_UpdateFailed, ex);
				}
				catch (InvalidOperationException ex)
				{
					throw new WoundDocSaveException(SR.WoundDocumentationDataAccess_UpdateFailed, ex);
				}
			}
		}

		/// <summary>
        /// Method deletes all wound specific images for this document.
        /// </summary>
        /// <param name="partyId">Actual patient party id.</param>
        /// <param name="docId">Causal id of the WoundDoc.</param>
        private void DeleteBinariesForUpdate(long partyId, long? docId)
        {
            // COMM_SelectFilenames takes the document id and returns rows with a Filename column.
            // Each non-empty name is deleted from binary storage under partyId.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("COMM_SelectFilenames"))
            {
                try
                {
                    wrapper.AddInParameter("ID", DbType.Int64, docId);
                    DataSet ds = _Context.ExecuteDataSet(wrapper);
                    // With no table or no rows, the method returns without creating a service.
                    if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                    {
                        // One service instance serves all rows here, unlike the per-file instances
                        // in DeleteWoundDocumentation.
                        using (IBinaryPersistenceService service = ServiceManager.GetService<IBinaryPersistenceService>())
                        {
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                string shortFilename = (string)ds.Tables["Table"].Rows[i]["Filename"];

                                // Empty file names are skipped, so only real stored names reach
                                // service.Delete.
                                if (!string.IsNullOrEmpty(shortFilename))
                                {
                                    service.Delete(partyId, shortFilename);
                                }
                            }
                        }
                    }
                }
                catch (SqlException ex)
                {
                    // Failures are wrapped with the update-failed message, because this method
                    // runs as the first step of an update.
                    throw new WoundDocSaveException(SR.WoundDocumentationDataAccess_UpdateFailed, ex);
                }
                catch (InvalidOperationException ex)
                {
                    throw new WoundDocSaveException(SR.WoundDocumentationDataAccess_UpdateFailed, ex);
                }
            }
        }

        /// <summary>
        /// Methond deletes the DB entry of a give filename and its wound doc ID. It doesn't remove the document.
        /// </summary>
        /// <param name="filename">BS filename.</param>
        /// <param name="id">Wound doc ID.</param>
        private void DeleteDbEntryForBinary(string filename, long? id)
        {
            // Removes only the database row that pairs WoundDocumentId with Filepath; the binary
            // itself is not touched. ReadDataSet calls it when the binary is already missing.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("Wound_DeleteEntryForBinary"))
            {
                try
                {
                    // id.Value throws InvalidOperationException when the id is unset, and the
                    // catch below wraps it as WoundDocSaveException.
                    wrapper.AddInParameter("WoundDocumentId", DbType.Int64, id.Value);
                    wrapper.AddInParameter("Filepath", DbType.String, filename);
                    _Context.ExecuteNonQuery(wrapper);
                }
                catch (SqlException ex)
                {
                    throw new WoundDocSaveException(SR.WoundDocumentationDataAccess_DeleteDbEntryForBinay, ex);
                }
                catch (InvalidOperationException ex)
                {
                    throw new WoundDocSaveException(SR.WoundDocumentationDataAccess_DeleteDbEntryForBinay, ex);
                }
            }
        }

        /// <summary>
        /// Check the initialization of the Dal object
        /// </summary>
        public bool IsInitialized
        {
            // Exposes the flag set at the end of Setup. Because the constructor throws whenever
            // Setup fails, any constructed instance reports true.
            get
            {
                return _IsInitialized;
            }
        }
    }
}
