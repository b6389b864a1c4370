/*
 * Stores and loads Mutterpass documents, each kept as a CDA XML and a local XML in one database
 * row, together with their pictures, which exist both as rows and as files in an Images folder
 * beside the assembly. Database work runs stored procedures through the DbContext passed in, and
 * document saves and updates also write the matching patient record entry. The constructor runs
 * Setup, which makes sure the Mutterpass entry type exists and installs the update strategy;
 * document saves and updates refuse to run until Setup has set the initialized flag. Loading
 * rebuilds the document with MutterpassReader, attaches three picture lists and refreshes patient
 * master data, while saving serializes with LocalWriter and MutterpassWriter before the insert or
 * update. Imports reuse the same save and update paths and match an incoming CDA to a stored row
 * by its external reference ids.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;

using Dorrezo.Common.Data;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.Phr;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Each instance is bound to one DbContext for its lifetime; document and image writes call
    /// CheckRequiredTransaction on it before touching the database, while Setup begins and commits
    /// its own transaction when it has to create the entry type.
    /// </summary>
    public class MutterpassDataAccess
    {
        /// <summary>
        /// die "StoredProcedure"-Bezeichnungen für die Datenzugriffe als Konstante definiert.
        /// Dies erhält Änderungen in einem zentralen Bereich und erleichtert deren Nachverfolgung
        /// </summary>
        #region SP-Names

        private static readonly string _spSelectMutterpassDocumentation = "sp_SelectMutterpassDocumentation";
        private static readonly string _spSelectMutterpassDocumentationByID = "sp_SelectMutterpassDocumentationByID";
        private static readonly string _spSelectAllMutterpassDocumentationByPatientId = "sp_SelectAllMutterpassDocumentationByPatientId";

        /// <summary>
        /// The insert procedure answers with the new document id as its scalar result; the
        /// update-by-id procedure afterwards rewrites only ExtDocID on that row.
        /// </summary>
        private static readonly string _spInsertMutterpassDocumentation = "sp_InsertMutterpassDocumentation";
        private static readonly string _spUpdateMutterpassDocumentation = "sp_UpdateMutterpassDocumentation";
        private static readonly string _spUpdateMutterpassDocumentationById = "sp_UpdateMutterpassDocumentationById";
        private static readonly string _spDeleteMutterpassDocumentation = "sp_DeleteMutterpassDocumentation";

        /// <summary>
        /// Image rows carry Name, FileName, PhotoType and the owning DocID and are looked up either
        /// by name alone or by name plus document, so one name can belong to several documents.
        /// </summary>
        private static readonly string _spInsertMutterKindImage = "sp_InsertMutterKindImage";
        private static readonly string _spSelectMutterKindImage = "sp_SelectMutterKindImage";
        private static readonly string _spSelectMutterKindImageById = "sp_SelectMutterKindImageByID";
        private static readonly string _spSelectMutterKindImageByName = "sp_SelectMutterKindImageByName";
        private static readonly string _spUpdateMutterKindImage = "sp_UpdateMutterKindImage";
        private static readonly string _spUpdateMutterKindImageById = "sp_UpdateMutterKindImageById";
        private static readonly string _spDeleteMutterKindImage = "sp_DeleteMutterKindImage";
        /// <summary>
        /// Deletes every image row of one document; DeleteImages(long) reads the picture lists
        /// before calling it so the files can still be located afterwards.
        /// </summary>
        private static readonly string _spDeleteMutterKindImageByDocId = "sp_DeleteMutterKindImageByDocId";
        private static readonly string _spDeleteMutterKindImageByName = "sp_DeleteMutterKindImageByName";

        #endregion

        // der DbContext der dann übergeben wird
        private DbContext _Context;

        /// <summary>
        /// die Delegate-Strategie (noch aus der GG/T-PHR-Anwendung übernommen,
        /// um ggf. verschiedene Updatestragien anbieten zu können)
        /// </summary>
        private Updater _UpdateStrategy;

        /// <summary>
        /// ob die DataAccess initialisiert ist
        /// </summary>
        private bool _IsInitialized;

        /// <summary>
        /// delegate, um verschiedene update strategien anbieten zu können
        /// </summary>
        /// <param name="entry"></param>
        private delegate void Updater(PatientRecordEntry entry);

        /// <summary>
        /// Values of the PhotoType column; GetImageList compares them with == against the stored
        /// text, so the match is exact and case-sensitive.
        /// </summary>
        private const string GRAVIDOGRAMM_PHOTO_TYPE = "GRAVIDOGRAMM";
        private const string CTG_PHOTO_TYPE = "CTG";
        private const string ULTRASCHALL_PHOTO_TYPE = "ULTRASCHALL";

        /// <summary>
        /// Setup sets the flag as its last step and any exception in Setup leaves the constructor,
        /// so a constructed instance always reports true.
        /// </summary>
        public bool IsInitialized
        {
            get { return this._IsInitialized; }
        }

        /// <summary>
        /// Rejects a null context and then runs Setup, so SQL errors there surface from the
        /// constructor as MutterpassDalInitException and the Mutterpass entry type may be created
        /// as a side effect of construction.
        /// </summary>
        public MutterpassDataAccess(DbContext pContext)
        {
            if (pContext == null)
            {
                throw new ArgumentNullException("context");
            }
            this._Context = pContext;

            this.Setup();
        }

        /// <summary>
        /// Diese Unterschiede waren in der PHR-Anwendung notwendig (GG/T nutzt
        /// nicht den PatientRecordEntry, sondern lädt den MP direkt). Hier dienen
        /// sie aber dazu, auch ohne geladenen PatientRecordEntry Daten holen zu können
        /// (zben für das Erstellen des GDAs)
        /// </summary>
        #region GG/T Related Load-Methods

        /// <summary>
        /// Es wird ein Light-Mp erstellt und die Id gesetzt
        /// </summary>
        /// <param name="pDocumentId"></param>
        /// <returns></returns>
        public MutterpassDocument LoadMutterpassShellById(long pDocumentId)
        {
            // No database access: the returned document carries only the id, every other member
            // keeps the value the MutterpassDocument constructor gives it.
            MutterpassDocument doument = new MutterpassDocument();
            doument.Id = pDocumentId;
            return doument;
        }

        /// <summary>
        /// Lädt den Mutterpass mit der Id vollständig aus der Datenbank
        /// </summary>
        /// <param name="pDocumentId"></param>
        /// <returns></returns>
        public MutterpassDocument LoadMutterpassBOById(long pDocumentId)
        {
            DBCommandWrapper commandWrapper;

            // Zero counts as a missing id and is reported as ArgumentNullException; negative ids
            // still go to the procedure.
            if (pDocumentId == 0)
            {
                throw new ArgumentNullException("documentation id");
            }

            commandWrapper = _Context.GetStoredProcCommandWrapper(_spSelectMutterpassDocumentationByID);

            commandWrapper.AddInParameter("DocId", DbType.Int64, pDocumentId);

            try
            {
                // Only row 0 of table 0 is read; an empty result ends in
                // MutterpassNotFoundException below.
                DataSet dataSet = _Context.ExecuteDataSet(commandWrapper);

                if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    long patientId = (long)dataSet.Tables[0].Rows[0]["PatientId"];
                    string XMLCda = dataSet.Tables[0].Rows[0]["CDADocument"].ToString();
                    XmlDocument cdaDoc = new XmlDocument();
                    XmlDocument localDoc = new XmlDocument();
                    MutterpassReader reader = new MutterpassReader();

                    // Malformed XML in either column throws XmlException, which neither catch
                    // clause below handles, so it reaches the caller unwrapped.
                    cdaDoc.LoadXml(XMLCda);
                    localDoc.LoadXml(dataSet.Tables[0].Rows[0]["LocalDocument"].ToString());

                    // The reader builds the document from both XML trees, and ReadDocumentVersion
                    // then reads version data from the CDA into it, which the version chaining
                    // below works with.
                    MutterpassDocument mp = reader.CreateMutterpass(cdaDoc, localDoc);

                    reader.ReadDocumentVersion(mp, cdaDoc);

                    mp.Id = pDocumentId;

                    // Each call runs the image query again and keeps only the rows of one
                    // PhotoType, so loading costs three identical queries; pictures whose file
                    // cannot be read are left out of the lists.
                    mp.GravidogrammImages = GetImageList(pDocumentId, GRAVIDOGRAMM_PHOTO_TYPE);
                    mp.UltraschallImages = GetImageList(pDocumentId, ULTRASCHALL_PHOTO_TYPE);
                    mp.CardiotokographieImages = GetImageList(pDocumentId, CTG_PHOTO_TYPE);

                    // Daten die nicht im Dokumentationsobjekt abgelegt werden müssen, da sie nicht veränderbar sein sollen

                    DataAccessPatient da = new DataAccessPatient(_Context, World.Instance.CurrentUser.Organisation.ID);
                    // This lookup only confirms the patient still exists; the fields are copied
                    // later by SetPatientData, which fetches the patient a second time. A
                    // MutterpassLoadException thrown here is not caught by the handlers below and
                    // propagates as is.
                    Patient p = da.GetPatientByID(patientId);

                    if (p == null)
                    {
                        throw new MutterpassLoadException(string.Format(SR.LoadException_NoPatient, patientId));
                    }

                    mp.PatientId = patientId;
                    // The documenting doctor becomes the current user rather than whoever wrote
                    // the stored version; the reference ids come straight from the row, and a
                    // DBNull in any of these columns fails its cast with InvalidCastException.
                    mp.DocumentingDoctor = World.Instance.CurrentUser;
                    mp.ExtDocId = (long)dataSet.Tables[0].Rows[0]["ExtDocID"];
                    mp.ExtPatientId = (long)dataSet.Tables[0].Rows[0]["ExtPatientID"];
                    mp.P4MId = (string)dataSet.Tables[0].Rows[0]["P4MID"];
                    mp.CostCenterId = (long)dataSet.Tables[0].Rows[0]["CostCenterID"];

                    // Versionsupdate
                    mp.ParentDocument = mp.CDAVersion != null ? (string)mp.CDAVersion : string.Empty;
                    // Version chaining: the version just read moves to ParentDocument and a fresh
                    // GUID becomes the CDA version, so the next save records the loaded document
                    // as its parent. Example: loaded version G1 gives ParentDocument G1 and a new
                    // CDAVersion G2; with no version read, ParentDocument is empty.
                    mp.CDAVersion = System.Guid.NewGuid().ToString();

                    // Patientendaten neu setzen
                    this.SetPatientData(mp, patientId);

                    return mp;
                }
                else
                {
                    // No row for the id is reported as not found rather than as a load failure;
                    // this exception also passes the catch clauses untouched.
                    throw new MutterpassNotFoundException(string.Format(SR.NotFoundException_NoDocument, pDocumentId));
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and invalid operations become MutterpassLoadException with a generic
                // message; the original stays available as inner exception.
                throw new MutterpassLoadException(SR.LoadException_SQLException, ex);
            }
            catch (InvalidOperationException ex)
            {
                throw new MutterpassLoadException(SR.InternalException, ex);
            }
            finally
            {
                // Disposes the command on every path, including the early throws inside the try.
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// prueft, ob für einen Patienten ein Mutterpass vorhanden ist,
        /// und überschreitet sein letzter Termin nicht 330 Tage
        /// </summary>
        /// <param name="pPatientId"></param>
        /// <returns></returns>
        public bool MutterpassExists(long pPatientId, long pCostCenterId)
        {
            // Lists every document of the patient within the given cost center and answers true as
            // soon as one of them has a documentation date less than 330 days before today.
            DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spSelectAllMutterpassDocumentationByPatientId);

            commandWrapper.AddInParameter("PatientID", DbType.Int64, pPatientId);
            commandWrapper.AddInParameter("CostCenterID", DbType.Int64, pCostCenterId);

            try
            {
                DataSet dataSet = _Context.ExecuteDataSet(commandWrapper);

                // Table 0 is read without a count check; an empty row set ends the loop at once
                // and gives false.
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    // Each row gets its own reader and XmlDocument; only the local XML is parsed,
                    // and ReadDocumentationsDate supplies the date compared below.
                    MutterpassReader reader = new MutterpassReader();
                    XmlDocument localDoc = new XmlDocument();

                    localDoc.LoadXml(row["LocalDocument"].ToString());

                    DateTime lastDate = reader.ReadDocumentationsDate(localDoc);
                    DateTime now = DateTime.Today;
                    // Days counts whole days between today and the documentation date; a date in
                    // the future gives a negative span and therefore also counts as current.
                    TimeSpan span = now.Subtract(lastDate);

                    //--> Vereinfachung, keine Berücksichtung der Schwangerschaftswoche, sondern Überschreiendung nach 330 Tagen
                    if (span.Days < 330)
                    {
                        // Example: a date 329 days back gives span.Days 329 and returns true; 330
                        // days back fails the test and the loop moves on to the next document.
                        return true;
                    }
                }
                // Reached only when no row passed the 330-day test, including when the patient has
                // no documents at all.
                return false;
            }
            catch (SqlException ex)
            {
                throw new MutterpassLoadException(SR.LoadException_SQLException, ex);
            }
            catch (InvalidOperationException ex)
            {
                throw new MutterpassLoadException(SR.InternalException, ex);
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }
            }

        }

        /// <summary>
        /// erstellt einen neuen Mutterpass und speichert alle vorelegenden 
        /// Patientendaten in den Mutterpass
        /// </summary>
        /// <param name="pPatientId"></param>
        /// <returns></returns>
        public MutterpassDocument CreateMutterpass(long pPatientId)
        {
            // Zero means no patient and is reported as ArgumentNullException; any other id is
            // looked up.
            if (pPatientId == 0)
            {
                throw new ArgumentNullException("patient");
            }

            //PatientenDaten laden
            Patient patient;

            try
            {
                // The catch-all below rewraps every failure of this block, including the
                // null-patient exception thrown just below, so a missing patient arrives as
                // MutterpassLoadException whose inner exception carries the same text.
                DataAccessPatient da = new DataAccessPatient(_Context, World.Instance.CurrentUser.Organisation.ID);
                patient = da.GetPatientByID(pPatientId);

                if (patient == null)
                {
                    throw new MutterpassLoadException(string.Format(SR.LoadException_NoPatient, pPatientId));
                }
            }
            catch (Exception ex)
            {
                throw new MutterpassLoadException(string.Format(SR.LoadException_NoPatient, pPatientId), ex);
            }

            // Only female or unknown gender passes; every other gender value is rejected.
            if (patient.Gender != GenderDef.Female && patient.Gender != GenderDef.Unknown)
            {
                throw new MutterpassLoadException(SR.LoadException_PatientIsMale);
            }

            // The age check runs only when a parsed birthday exists, so a patient with just a
            // birth date string skips it. Example: age 9 today is rejected, age 10 passes.
            if (patient.BirthDayAsDateTime.HasValue)
            {
                if (patient.GetAgeAtSpecificDate(DateTime.Today) < 10)
                {
                    throw new MutterpassLoadException(SR.LoadException_PatientToYoung);
                }
            }

            // A birth date is required in some form: either the parsed value or a non-empty
            // BirthDate string.
            if (!patient.BirthDayAsDateTime.HasValue && (patient.BirthDate == null || string.Empty.Equals(patient.BirthDate)))
            {
                throw new MutterpassLoadException(SR.LoadException_NoBirthDate);
            }

            // The patient has to be flagged as pregnant; only after every check passes is the
            // document built.
            if (!patient.Pregnant)
            {
                throw new MutterpassLoadException(SR.LoadException_NotPregnant);
            }

            // The new document is built in memory only; nothing is stored until SaveMutterpass is
            // called with an entry holding it.
            return CreateNewMutterpass(pPatientId);
        }

        /// <summary>
        /// überschreibt die gesamte Dokumentation
        /// </summary>
        /// <param name="pMutterpass"></param>
        public void UpdateMutterpass(PatientRecordEntry entry)
        {
            // Non-import path; both overloads end in the same update strategy.
            UpdateMutterpass(entry, false);
        }

        /// <summary>
        /// überschreibt die gesamte Dokumentation
        /// Die Version wird nicht erhöht, wenn pIsImported true ist
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pIsImported"></param>
        public void UpdateMutterpass(Beo.Phr.PatientRecordEntry entry, bool pIsImported)
        {
            // Checks run in order: null entry, initialization, transaction requirement;
            // document-level checks such as a missing patient happen inside the strategy.
            if (entry == null)
            {
                throw new System.ArgumentNullException("entry");
            }

            if (!this._IsInitialized)
            {
                throw new MutterpassDalInitException(SR.DALException_DalNotInitialized);
            }

            this._Context.CheckRequiredTransaction();

            // Setup installs UpdateMutterpassWithoutHistory as the strategy, so this call
            // overwrites the stored document row, links and removes pictures and saves the record
            // entry.
            this._UpdateStrategy(entry);
        }


        /// <summary>
        /// Removes, in this order, the patient record entry pointing at the document, all its
        /// picture rows and files, and finally the document row; a missing record entry is skipped.
        /// </summary>
        public void DeleteMutterpass(long pId)
        {
            this._Context.CheckRequiredTransaction();

            DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spDeleteMutterpassDocumentation);
            try
            {
                // zuerst wird Eintrag gelöscht
                PatientRecordEntryDataAccess phrDa = new PatientRecordEntryDataAccess(_Context);

                // The record entry is found by its detail id and the Mutterpass entry type; null
                // means there is none and only pictures and document are removed.
                PatientRecordEntry entry = phrDa.GetPatientRecordEntryByIdEntryDetail(pId, SystemEntryType.MutterPassEntryType);

                if (entry != null)
                {
                    phrDa.DeleteEntry(entry.IdEntry);
                }
                // danach die Dokumentation
                DeleteImages(pId);
                // The document row goes last, after the pictures referencing its id are gone.
                commandWrapper.AddInParameter("DocId", DbType.Int64, pId);
                _Context.ExecuteScalar(commandWrapper);
            }
            catch (SqlException ex)
            {
                // Only SqlException is translated here; other exceptions pass through unchanged,
                // for example the MutterpassDeletionException raised for a picture that cannot be
                // removed.
                throw new MutterpassDeletionException(SR.DeleteException_DeleteFailed, ex);
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }
            }
        }

        /// <summary>
        /// Speichern der Mutterpassdaten
        /// Neben dem Mutterpass als XML und dem CDA muss ein entsprechender 
        /// Eintrag in der Patientenakte angelegt werden.
        /// </summary>
        /// <param name="pMutterpass"></param>
        public PatientRecordEntry SaveMutterpass(PatientRecordEntry entry)
        {
            // Non-import save: ExtDocId is replaced by the newly generated document id.
            return SaveMutterpass(entry, false);
        }

        /// <summary>
        /// Inserts the document row, fixes ExtDocID, links the pictures and writes the patient
        /// record entry; the entry receives its new IdEntry and is returned. With pIsImported true
        /// the ExtDocId already on the document is kept.
        /// </summary>
        public PatientRecordEntry SaveMutterpass(PatientRecordEntry entry, bool pIsImported)
        {
            DBCommandWrapper commandWrapper = null;

            if (entry == null)
            {
                throw new System.ArgumentNullException("entry");
            }

            if (!this._IsInitialized)
            {
                throw new MutterpassDalInitException(SR.DALException_DalNotInitialized);
            }

            // The entry must carry a MutterpassDocument as detail; any other detail type is
            // reported like a missing one.
            MutterpassDocument doc = entry.EntryDetail as MutterpassDocument;

            if (doc == null)
            {
                throw new ArgumentNullException("pMutterpass");
            }

            // PatientId must be positive; zero or negative ids stop the save before any database
            // call.
            if (doc.PatientId <= 0)
            {
                throw new MutterpassSaveException(string.Format(SR.LoadException_NoPatient, doc.PatientId));
            }

            this._Context.CheckRequiredTransaction();

            commandWrapper = _Context.GetStoredProcCommandWrapper(_spInsertMutterpassDocumentation);

            try
            {
                LocalWriter writer = new LocalWriter();
                // AddMutterpassBOParameter serializes doc.LocalData and doc.CDA, so both writers
                // run on the document first.
                writer.WriteLocalXmlFile(doc);

                MutterpassWriter cdaWriter = new MutterpassWriter();
                cdaWriter.CreateCDA(doc);

                AddMutterpassBOParameter(commandWrapper, doc);

                // The insert procedure answers with the new id as its scalar; Convert accepts
                // whatever numeric type the provider returns, and a null result converts to 0.
                object newDocId = _Context.ExecuteScalar(commandWrapper);

                long documentId = Convert.ToInt64(newDocId, CultureInfo.InvariantCulture);
                doc.Id = documentId;

                // nur bearbeiten
                if (!pIsImported)
                {
                    // Example: a new document from CreateNewMutterpass has ExtDocId 0; if the
                    // insert returns 57, ExtDocId becomes 57 and UpdateMutterpassById stores it,
                    // since the insert itself was given 0. Imported documents keep the external id
                    // parsed in ImportMutterpass.
                    doc.ExtDocId = documentId;
                }

                // Needed because the row was inserted with the ExtDocId from before the insert.
                UpdateMutterpassById(doc);

                // Every picture in the three lists must already have an Id, since Id.Value is
                // read; one without throws InvalidOperationException, reported below as a save
                // failure.
                AddMutterpassIDToImages(doc.Id.Value, doc.GravidogrammImages);
                AddMutterpassIDToImages(doc.Id.Value, doc.UltraschallImages);
                AddMutterpassIDToImages(doc.Id.Value, doc.CardiotokographieImages);

                // Speichern im Patientenakteneintrag
                PatientRecordEntryDataAccess da = new PatientRecordEntryDataAccess(_Context);

                // Re-assigning the detail keeps the entry pointing at the document, now with its
                // Id set, before the entry is written.
                entry.EntryDetail = doc;

                // A blank entry text gets today's short date followed by the localized created
                // text.
                if (string.IsNullOrEmpty(doc.Text))
                {
                    doc.Text = string.Format("{0} {1}", DateTime.Now.ToShortDateString(), SR.DocumentationCreated);
                }

                // SaveEntry returns an indexable set of ids; the first one becomes the entry id.
                entry.IdEntry = da.SaveEntry(entry)[0];

                return entry; 
            }
            catch (SqlException ex)
            {
                // SQL and invalid-operation errors become MutterpassSaveException; other exception
                // types pass through unwrapped.
                throw new MutterpassSaveException(SR.SaveException_SQLException, ex);
            }
            catch (InvalidOperationException ex)
            {
                throw new MutterpassSaveException(SR.InternalException, ex);
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }

            } 
        }

        /// <summary>
        /// Stores an incoming CDA for the patient of pEntry and returns the document id: a row with
        /// the same external references is updated in place, otherwise a new document and record
        /// entry are saved. pExtIdExt holds two numbers joined by a dot.
        /// </summary>
        public long ImportMutterpass(Beo.Phr.PatientRecordEntry pEntry, DateTime pDate, string pExtRootId, string pExtIdExt, XmlDocument pCDA)
        {
            long docId;
            string root;
            string extension;

            MutterpassReader _Reader = new MutterpassReader();
            LocalWriter _Writer = new LocalWriter();

            MutterpassDocument doc = new MutterpassDocument();
            
            // patientId aus dem übergebenen Eintrag
            long patientId = pEntry.PatientId;

            // Splits at the first dot. Example: '123.456' gives extension '456' and root '123',
            // hence ExtDocId 456 and ExtPatientId 123. Without a dot the extension is the whole
            // string and root needs a negative length, so Substring throws
            // ArgumentOutOfRangeException.
            extension = pExtIdExt.Substring(pExtIdExt.IndexOf(".") + 1);
            root = pExtIdExt.Substring(0, pExtIdExt.Length - extension.Length - 1);

            doc.P4MId = pExtRootId;

            // Both parts go through Convert.ToInt32, so non-numeric text throws FormatException
            // and values beyond Int32 throw OverflowException; neither is caught in this method.
            doc.ExtDocId = Convert.ToInt32(extension);
            doc.ExtPatientId = Convert.ToInt32(root);

            doc.PatientId = patientId;
            doc.DocumentingDoctorId = World.Instance.CurrentUser.ID;
            doc.ParentDocument = string.Empty;

            // The CDA text is edited as a string: the UTF-8 encoding value becomes 'unicode' and
            // the xsi prefix is dropped from value type attributes. Setting InnerXml reparses the
            // result into pCDA, so the caller's document changes as well.
            string textCDA = pCDA.InnerXml;
            textCDA = textCDA.Replace("encoding=\"UTF-8", "encoding=\"unicode");
            textCDA = textCDA.Replace("<value xsi:type=", "<value type=");
            pCDA.InnerXml = textCDA;

            doc.CDA = pCDA;

            // Looks the document up by its external references, patient and cost center; a hit
            // means this CDA was imported before.
            DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spSelectMutterpassDocumentation);

            try
            {
                //Referenzdaten setzen
                commandWrapper.AddInParameter("ExtDocID", DbType.Int64, doc.ExtDocId);
                commandWrapper.AddInParameter("ExtPatientID", DbType.Int64, doc.ExtPatientId);
                commandWrapper.AddInParameter("P4MID", DbType.String, doc.P4MId);
                commandWrapper.AddInParameter("PatientID", DbType.String, patientId);
                commandWrapper.AddInParameter("CostCenterID", DbType.Int64, pEntry.CostCenterId);

                DataSet dataSet = _Context.ExecuteDataSet(commandWrapper);

                //document schon bekannt
                if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    // Known document: the stored local XML is combined with the new CDA, so local
                    // data survives while the CDA content is replaced.
                    XmlDocument localDoc = new XmlDocument();
                    localDoc.LoadXml(dataSet.Tables[0].Rows[0]["LocalDocument"].ToString());

                    doc = _Reader.CreateMutterpass(pCDA, localDoc);
                    _Reader.ReadDocumentVersion(doc, pCDA);
                    // Sections left without defaults by deserialization are completed before the
                    // update writes the XML back.
                    CheckBOsForDefault(doc);

                    // The stored row id is kept so the update overwrites this row instead of
                    // adding one.
                    doc.Id = (long)dataSet.Tables[0].Rows[0]["DocID"];

                    PatientRecordEntryDataAccess da = new PatientRecordEntryDataAccess(_Context);
                    PatientRecordEntry entryupd = da.GetPatientRecordEntryByIdEntryDetail(doc.Id.Value, SystemEntryType.MutterPassEntryType);

                    // The update strategy refuses documents without ReferencedRecordEntryId, so
                    // the existing record entry id is copied here; if no entry is found, entryupd
                    // is null and this line throws NullReferenceException.
                    doc.ReferencedRecordEntryId = entryupd.IdEntry;

                    // Daten die nicht im Dokumentationsobjekt abgelegt werden müssen, da sie nicht veränderbar sein sollen
                    doc.P4MId = pExtRootId;

                    // The reader produced a new object, so the reference data assigned at the top
                    // of the method is set again.
                    doc.ExtDocId = Convert.ToInt32(extension);
                    doc.ExtPatientId = Convert.ToInt32(root);

                    doc.PatientId = patientId;
                    doc.DocumentingDoctorId = World.Instance.CurrentUser.ID;
                    doc.CostCenterId = pEntry.CostCenterId;

                    // The entry text names today's date and the date passed in as pDate.
                    doc.Text = string.Format(SR.MutterpassDataAccess_ImportedDocumentationUpdated, DateTime.Today.ToShortDateString(), pDate.ToShortDateString());

                    entryupd.EntryDetail = doc;
                    SetPatientData(doc, patientId);

                    // Passing true marks the update as an import; it runs through the same
                    // strategy and transaction check as a normal update. The id returned is read
                    // from the row again.
                    UpdateMutterpass(entryupd, true);
                    docId = (long)dataSet.Tables[0].Rows[0]["DocID"];
                }
                else
                {
                    // document noch nicht vorhanden

                    //notwendig für fehler im cda HEADER
                    _Reader.ReadDocumentVersion(doc, pCDA);

                    // Writing the local XML from the nearly empty document produces the LocalData
                    // that the reader needs as its second input, after ReadDocumentVersion has
                    // taken the version from the CDA.
                    _Writer.WriteLocalXmlFile(doc);

                    // The reader's result replaces doc, so the reference fields set at the top are
                    // lost and assigned again below.
                    doc = _Reader.CreateMutterpass(pCDA, doc.LocalData);
                    CheckBOsForDefault(doc);

                    doc.P4MId = pExtRootId;

                    doc.ExtDocId = Convert.ToInt32(extension);
                    doc.ExtPatientId = Convert.ToInt32(root);

                    doc.PatientId = patientId;
                    doc.DocumentingDoctorId = World.Instance.CurrentUser.ID;
                    doc.CostCenterId = pEntry.CostCenterId;

                    doc.Text = string.Format(SR.MutterpassDataAccess_ImportedDocumentationSaved, pDate.ToShortDateString());

                    // save in database
                    PatientRecordEntry entrynew = pEntry;
                    entrynew.EntryDetail = doc;
                    // The caller's entry object is reused for the new record and typed as a
                    // Mutterpass entry, so it is changed in place.
                    entrynew.EntryType = new EntryTypeDataAccess(_Context).GetEntryTypeBySystemEntryType(SystemEntryType.MutterPassEntryType);
                    SetPatientData(doc, patientId);
                    
                    // Saving with pIsImported true keeps the ExtDocId parsed from pExtIdExt
                    // instead of replacing it with the new row id.
                    docId = ((MutterpassDocument)SaveMutterpass(entrynew, true).EntryDetail).Id.Value;
                }
                return docId;
            }
            catch (SqlException ex)
            {
                // Only SQL and invalid-operation errors become MutterpassImportException; save and
                // load exceptions from the called methods pass through as they are.
                throw new MutterpassImportException(SR.ImportException_SQLException, ex);
            }
            catch (InvalidOperationException ex)
            {
                throw new MutterpassImportException(SR.InternalException, ex);
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }
            }
        }

        /// <summary>
        /// speichert das 
        /// binäre Physikalische Bild
        /// den Dateinamen
        /// den Imagetyp
        /// die Beschreibung
        /// das Datum
        /// </summary>
        /// <param name="pImage">die Bildinformationen</param>
        public long SaveImage(ImageWrapper pImage)
        {
            // The file is written before the row is inserted, and the insert procedure answers
            // with the new image id.
            this._Context.CheckRequiredTransaction();

            // note: the procedure returns the identity of the last insert
            // a input and output parameter is not possible
            DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spInsertMutterKindImage);

            try
            {
                // SaveImageInFilesystem writes the picture under Images using its Name and returns
                // the full path, which becomes FileName only when none was set.
                string fileName = this.SaveImageInFilesystem(pImage);

                if (string.IsNullOrEmpty(pImage.FileName))
                {
                    pImage.FileName = fileName;
                }

                commandWrapper.AddInParameter("Date", DbType.DateTime, pImage.Date);
                commandWrapper.AddInParameter("FileName", DbType.String, pImage.FileName);
                commandWrapper.AddInParameter("Description", DbType.String, pImage.Description);
                commandWrapper.AddInParameter("Name", DbType.String, pImage.Name);
                commandWrapper.AddInParameter("PhotoType", DbType.String, pImage.ImageType);

                object docId = _Context.ExecuteScalar(commandWrapper);

                // sollte in jedem Fall klappen
                long imgId = Convert.ToInt64(docId, CultureInfo.InvariantCulture);
                // The new id is written back into the wrapper as well as returned.
                pImage.Id = imgId;

                return imgId;
            }
            catch (InvalidOperationException ex)
            {
                throw new MutterpassSaveException(SR.InternalException, ex);
            }
            catch (Exception ex)
            {
                // A MutterpassSaveException is rethrown; every other exception, such as the
                // ArgumentException for a name outside the Images folder, becomes
                // MutterpassSaveException with the image message.
                if (ex is MutterpassSaveException)
                {
                    throw ex;
                }
                else
                {
                    throw new MutterpassSaveException(SR.SaveException_ImageException, ex);
                }
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }

            } 
        }

        /// <summary>
        /// Rewrites date, file name, description and name of the image row with pImage.Id, then
        /// saves the picture file again under its Name.
        /// </summary>
        public long UpdateImage(ImageWrapper pImage)
        {
            this._Context.CheckRequiredTransaction();

            DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spUpdateMutterKindImage);

            try
            {
                commandWrapper.AddInParameter("Id", DbType.Int64, pImage.Id);
                commandWrapper.AddInParameter("Date", DbType.DateTime, pImage.Date);
                commandWrapper.AddInParameter("FileName", DbType.String, pImage.FileName);
                commandWrapper.AddInParameter("Description", DbType.String, pImage.Description);
                commandWrapper.AddInParameter("Name", DbType.String, pImage.Name);

               _Context.ExecuteNonQuery(commandWrapper);

               // The file is rewritten only after the row update has run; a wrapper without Id
               // makes Id.Value below throw InvalidOperationException, reported as
               // MutterpassSaveException with the internal message.
               this.SaveImageInFilesystem(pImage);

                // sollte in jedem Fall klappen
               return pImage.Id.Value;
            }
            catch (InvalidOperationException ex)
            {
                throw new MutterpassSaveException(SR.InternalException, ex);
            }
            catch (Exception ex)
            {
                if (ex is MutterpassSaveException)
                {
                    throw ex;
                }
                else
                {
                    throw new MutterpassSaveException(SR.SaveException_ImageException, ex);
                }
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }

            } 
        }

        
        /// <summary>
        /// löscht ein Image aus der Bilder-Übersicht
        /// </summary>
        /// <param name="pName">der Name des Bildes</param>
        public void DeleteImage(string pName)
        {            
            // Deletes the rows with this name for every document, not just one; the file goes only
            // if no row with the name is left afterwards.
            DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spDeleteMutterKindImageByName);

            try
            {
                commandWrapper.AddInParameter("Name", DbType.String, pName);
                _Context.ExecuteNonQuery(commandWrapper);

                // Bild nur aus der Filesystem, wenn es nicht mehr in der Tabelle ist
                using (DBCommandWrapper selectWrapper = _Context.GetStoredProcCommandWrapper(_spSelectMutterKindImageByName))
                {
                    selectWrapper.AddInParameter("name", DbType.String, pName);

                    DataSet dataSet = _Context.ExecuteDataSet(selectWrapper);

                    // No remaining row: the name is resolved inside the Images folder and deleted;
                    // FileInfo.Delete does nothing when the file is already missing.
                    if (dataSet.Tables[0].Rows.Count == 0)
                    {
                        string file = this.GetFileName(pName);

                        FileInfo fileInfo = new FileInfo(file);
                        fileInfo.Delete();
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                throw new MutterpassDeletionException(SR.InternalException, ex);
            }
            catch (Exception ex)
            {
                // Any other failure, such as an ArgumentException for a name outside the Images
                // folder, becomes MutterpassDeletionException.
                if (ex is MutterpassSaveException)
                {
                    throw;
                }
                else
                {
                    throw new MutterpassDeletionException(SR.DeleteException_ImageException, ex);
                }
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }

            } 
        }

        /// <summary>
        /// Adds an imported picture to a document unless a row with the same name already exists
        /// for it; the bytes are decoded first, so invalid image data throws before any database
        /// call.
        /// </summary>
        public void ImportImage(long pMutterpassId, string  pImageName, string pImageType, byte[] pBinaryImage, XmlDocument pCDA)
        {
            Image img = Image.FromStream(new System.IO.MemoryStream(pBinaryImage));

            //--> Überprüfen ob es das schon gibt (wird durch MutterKindImageName doch nicht direkt bestimmt, deswegen muss Dateiname auch geprüft werden)
                DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spSelectMutterKindImage);

                // bild
                if (!string.IsNullOrEmpty(pImageName))
                {
                    // A name without a dot gets '.bmp' appended, so 'ctg1' is looked up and stored
                    // as 'ctg1.bmp'; null or empty names are left as they are.
                    int index = pImageName.LastIndexOf(".");

                    if (-1 == index)
                    {
                        pImageName += ".bmp";
                    }
                }

                commandWrapper.AddInParameter("Name", DbType.String, pImageName);
                commandWrapper.AddInParameter("DocID", DbType.Int64, pMutterpassId);

                try
                {
                    //existiert das Bild schon?
                    DataSet dataSet = _Context.ExecuteDataSet(commandWrapper);

                    // Only a missing row leads to a save; an existing picture of that name on this
                    // document stays unchanged and the new bytes are dropped.
                    if (dataSet.Tables[0].Rows.Count == 0)
                    {
                        //nein
                        ImageWrapper tempImg = CreateImageWrapper(pMutterpassId, pImageType, pImageName, string.Empty, img);
                        // SaveImage stores file and row, and the follow-up call links the new row
                        // to the document.
                        tempImg.Id = this.SaveImage(tempImg);
                        UpdateMutterpassImageParentId(tempImg.Id.Value, pMutterpassId);
                    }
                }
                catch (SqlException ex)
                {
                    throw new MutterpassImportException(SR.ImportException_SQLException, ex);
                }
                catch (InvalidOperationException ex)
                {
                    throw new MutterpassImportException(SR.InternalException, ex);
                }
                finally
                {
                    if (commandWrapper != null)
                    {
                        commandWrapper.Dispose();
                    }
                } // using DbCommandWrapper
        }

        public XmlDocument GetChart(string pName)
        {
            // Neuer Versuch mit XML

            try
            {
                // Chart definitions are XML files named after pName in a Graphics folder beside
                // the running assembly.
                FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                string directoryPath = fileInfo.DirectoryName + @"\Graphics\" + pName + ".xml";
                XmlDocument doc = new XmlDocument();
                using (XmlTextReader reader = new XmlTextReader(directoryPath))
                {
                    // With XmlResolver null, external DTDs and entities referenced by the file are
                    // not fetched while loading.
                    reader.XmlResolver = null;
                    doc.Load(reader);
                }

                return doc;
            }
            catch (Exception ex)
            {
                // Any failure, a missing file included, is reported as MutterpassLoadException
                // naming the chart.
                throw new MutterpassLoadException(string.Format(SR.LoadException_ChartError, pName), ex);
            }
        }

        public XmlDocument GetCDA(MutterpassDocument pMutterpass)
        {
            try
            {
                // A new CDA is generated from the document's current state on every call; nothing
                // is read from the database.
                MutterpassWriter writer = new MutterpassWriter();
                XmlDocument doc = writer.CreateCDA(pMutterpass);

                return doc;
            }
            catch (Exception ex)
            {
                throw new MutterpassLoadException(SR.LoadException_CDAError, ex);
            }
        }
        #region private Methoden

        /// <summary>
        /// Runs from the constructor: ensures the Mutterpass entry type exists, installs the
        /// default update strategy and only then sets the initialized flag.
        /// </summary>
        private void Setup()
        {
            try
            {
                EntryTypeDataAccess entryTypeDa = new EntryTypeDataAccess(_Context);
                EntryType entryType = entryTypeDa.GetEntryTypeBySystemEntryType(SystemEntryType.MutterPassEntryType);

                // Missing entry type: it is created with short name MP inside a transaction this
                // method opens and commits itself; on any failure the transaction is rolled back
                // and the exception rethrown.
                if (entryType == null)
                {
                    entryType = new EntryType("MP", "Mutterpass", string.Empty, Color.White, false,
                     SystemEntryType.MutterPassEntryType, false, BooleanOrUnknown.Yes, true, 0);

                    _Context.BeginTransaction();
                    try
                    {
                        entryTypeDa.SaveEntryType(entryType);
                        _Context.Commit();
                    }
                    catch
                    {
                        _Context.Rollback();
                        throw;
                    }
                }

                // The null check keeps a strategy already assigned; without one, updates overwrite
                // the stored document without keeping history.
                if (this._UpdateStrategy == null)
                {
                    this._UpdateStrategy = new Updater(UpdateMutterpassWithoutHistory);
                }
                
                this._IsInitialized = true;
            }
            catch (SqlException ex)
            {
                // Only SQL errors become MutterpassDalInitException; other failures leave the
                // constructor in their own type.
                throw new MutterpassDalInitException(SR.DALException_DataBaseInitException, ex);
            }
        }

        /// <summary>
        /// Builds a brand new document in memory: the internal patient id doubles as external
        /// patient id, ExtDocId stays 0 until the first save, P4MId comes from the user's
        /// organisation, and a fresh GUID is the first CDA version with no parent.
        /// </summary>
        private MutterpassDocument CreateNewMutterpass(long pPatientId)
        {
            //Mutterpass erzeugen
            MutterpassDocument mutterpass = new MutterpassDocument();
            mutterpass.PatientId = pPatientId;
            mutterpass.ExtPatientId = pPatientId;
            mutterpass.ExtDocId = 0;
            mutterpass.P4MId = World.Instance.CurrentUser.Organisation.RootOID;
            mutterpass.ParentDocument = string.Empty;
            mutterpass.CDAVersion = System.Guid.NewGuid().ToString();

            // Patientendaten aus Patientmanagement & im Mutterpass ablegen (1x setzen) 
            this.SetPatientData(mutterpass, pPatientId);

            // Documentation date is the creation time and the document version starts at 0.
            mutterpass.DocumentationDate = DateTime.Now;
            mutterpass.DocumentVersion = 0;

            // der Untersuchungsstatus wird am Anfang einmal auf Offen gesetzt, da zu diesem Zeitpunkt es noch vollständig ist
            this.SetStatusOffen(mutterpass);

            return mutterpass;
        }

        /// <summary>
        /// Speichern der Mutterpassdaten
        /// Neben dem Mutterpass als XML und dem CDA muss ein entsprechender 
        /// Eintrag in der Patientenakte angelegt werden.
        /// </summary>
        /// <param name="pMutterpass"></param>
        private void UpdateMutterpassWithoutHistory(PatientRecordEntry entry)
        {
            // Default update strategy: overwrites the stored XML of the row given by doc.Id, links
            // current pictures, deletes those marked for removal and rewrites the record entry.
            DBCommandWrapper commandWrapper = null;

            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }

            if (!this._IsInitialized)
            {
                // This path reports a missing initialization as DatabaseException, while the
                // public methods use MutterpassDalInitException.
                throw new Dal.PatientManagement.Exceptions.DatabaseException(SR.DALException_DalNotInitialized);
            }

            MutterpassDocument doc = entry.EntryDetail as MutterpassDocument;

            if (doc == null)
            {
                throw new ArgumentNullException("pMutterpass");
            }

            // Same patient check as in SaveMutterpass: non-positive ids stop the update before the
            // writers run.
            if (doc.PatientId <= 0)
            {
                throw new MutterpassSaveException(string.Format(SR.LoadException_NoPatient, doc.PatientId));
            }

            this._Context.CheckRequiredTransaction();

            //Update einbauen
            commandWrapper = _Context.GetStoredProcCommandWrapper(_spUpdateMutterpassDocumentation);

            try
            {
                LocalWriter writer = new LocalWriter();
                writer.WriteLocalXmlFile(doc);

                MutterpassWriter cdaWriter = new MutterpassWriter();
                cdaWriter.CreateCDA(doc);
                
                 // DocId selects the row to overwrite; the remaining parameters are the same set
                 // the insert uses, so doc.Id must be set.
                 commandWrapper.AddInParameter("DocId", System.Data.DbType.Int64, doc.Id);
                AddMutterpassBOParameter(commandWrapper, doc);

                _Context.ExecuteScalar(commandWrapper);

                // Update ids for the images (@MutterpassWithoutHistory)
                AddMutterpassIDToImages(doc.Id.Value, doc.GravidogrammImages);
                AddMutterpassIDToImages(doc.Id.Value, doc.UltraschallImages);
                AddMutterpassIDToImages(doc.Id.Value, doc.CardiotokographieImages);

                // Löschen aus der Datenbank (@MutterpassWithoutHistory)
                DeleteImages(doc.Id.Value, doc.GravidogrammImagesToDelete);
                // Marked pictures are removed after the current lists are linked; each removal
                // deletes the row for this document and the file only when no row still uses the
                // name.
                DeleteImages(doc.Id.Value, doc.UltraschallImagesToDelete);
                DeleteImages(doc.Id.Value, doc.CardiotokographieImageToDelete);


                // This check comes after the document and picture writes, so those have already
                // been sent to the database when it throws.
                if (doc.ReferencedRecordEntryId == null)
                {
                    throw new MutterpassSaveException(SR.UpdateException_PhrEntryMissing);
                }

                // Aktualisierung des Patientenakteneintrag
                PatientRecordEntryDataAccess da = new PatientRecordEntryDataAccess(_Context);
                // A document without DocumentingDoctor throws NullReferenceException here.
                entry.UserId = doc.DocumentingDoctor.ID; // Wer aktualisiert, wird zum Verantwortlichen
                
                if(string.IsNullOrEmpty(doc.Text))
                {
                    // Blank text gets today's date and the documentation date, formatted into the
                    // localized updated text.
                    doc.Text = string.Format(SR.MutterpassDataAccess_DocumentationUpdated, DateTime.Today.ToShortDateString(), doc.DocumentationDate.ToShortDateString());
                }

                da.SaveEntry(entry); // doc muss noch im entry drin sein
            }
            catch (SqlException ex)
            {
                throw new MutterpassSaveException(SR.UpdateException_SQLException, ex);
            }
            catch (InvalidOperationException ex)
            {
                throw new MutterpassSaveException(SR.InternalException, ex);
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }
            } //using
        }

        /// <summary>
        /// aktualisiert die ExtDocID des Mutterpasses
        /// wird genutzt beim Speichern eines Mutterpasses
        /// </summary>
        /// <param name="pMutterpass"></param>
        private void UpdateMutterpassById(MutterpassDocument pMutterpass)
        {
            // Changes only ExtDocID on the row with pMutterpass.Id; SaveMutterpass calls this
            // right after the insert.
            this._Context.CheckRequiredTransaction();

            using (DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spUpdateMutterpassDocumentationById))
            {
                commandWrapper.AddInParameter("DocId", DbType.Int64, pMutterpass.Id);

                commandWrapper.AddInParameter("ExtDocID", DbType.Int64, pMutterpass.ExtDocId);

                _Context.ExecuteScalar(commandWrapper);
            } //using
        }

        /// <summary>
        /// load und neuanlage gehen über den BO-Deserializer, weil im BO dort das XML gedeserialisiert wird
        /// und im BO bekannt ist, welche Serializer genutzt werden sollen. Der BO läd aber schon im ctor die
        /// Default-Objekte (warum auch immer) und überschreibt sie anschließend. Falls ein Feld null sein darf
        /// (z.b. weil es inkl. 21 Variationen gibt), tut der ctor nichts. Aber ein Feld Zusammenfassung hätte bye bye xD
        /// deswegen muss der Defaultqtor aufgerunden werden
        /// </summary>
        /// <param name="pMutterpass"></param>
        private void CheckBOsForDefault(MutterpassDocument pMutterpass)
        {
            // Each of the nine sections is checked only when present; a missing section stays null
            // and is not created here.
            if (pMutterpass.UltraschallS1Instance != null)
            {
                pMutterpass.UltraschallS1Instance.CheckUltraschallS1BOForDefaults();
            }

            if (pMutterpass.UltraschallS2Instance != null)
            {
                pMutterpass.UltraschallS2Instance.CheckUltraschallS2BOForDefaults();
            }

            if (pMutterpass.UltraschallS3Instance != null)
            {
                pMutterpass.UltraschallS3Instance.CheckUltraschallS3BOForDefaults();
            }

            if (pMutterpass.EpikriseSchwangerschaftInstance != null)
            {
                pMutterpass.EpikriseSchwangerschaftInstance.CheckSchwangerschaftForDefaults();
            }

            if (pMutterpass.EpikriseWochenbettMutterInstance != null)
            {
                pMutterpass.EpikriseWochenbettMutterInstance.CheckWochenbettBOForDefaults();
            }
            if (pMutterpass.EpikriseZweiteUntersuchungMutterInstance != null)
            {
                pMutterpass.EpikriseZweiteUntersuchungMutterInstance.CheckZweiteUntersuchungBOForDefaults();
            }
            if (pMutterpass.AnamneseAllgemeinInstance != null)
            {
                pMutterpass.AnamneseAllgemeinInstance.CheckAnamneseAllgemeinForDefaults();
            }
            if (pMutterpass.AnamneseSozialInstance != null)
            {
                pMutterpass.AnamneseSozialInstance.CheckAnamneseSozialForDefaults();
            }
            if (pMutterpass.AnamneseBeratungInstance != null)
            {
                pMutterpass.AnamneseBeratungInstance.CheckAnamneseBeratungForDefaults();
            }
        }

        /// <summary>
        /// fügt dem Wrapper die xml-felder hinzu
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <param name="pMutterpass"></param>
        private void AddMutterpassBOParameter(DBCommandWrapper pWrapper, MutterpassDocument pMutterpass)
        {
            // One parameter set serves insert and update; CDA and LocalData must both be non-null,
            // since their InnerXml is read.
            pWrapper.AddInParameter("PatientID", DbType.Int64, pMutterpass.PatientId);
            pWrapper.AddInParameter("ExtDocID", DbType.Int64, pMutterpass.ExtDocId);
            pWrapper.AddInParameter("ExtPatientID", DbType.Int64, pMutterpass.ExtPatientId);
            pWrapper.AddInParameter("CostCenterID", DbType.Int64, pMutterpass.CostCenterId);
            pWrapper.AddInParameter("P4MID", DbType.String, pMutterpass.P4MId);
            pWrapper.AddInParameter("CDADocument", DbType.Xml, pMutterpass.CDA.InnerXml);
            pWrapper.AddInParameter("LocalDocument ", DbType.Xml, pMutterpass.LocalData.InnerXml);
        }

        /// <summary>
        /// neuanlage: der Untersuchunsstatus muss jetzt auf Offen gesetzt werden
        /// </summary>
        /// <param name="pMutterpass"></param>
        private void SetStatusOffen(MutterpassDocument pMutterpass)
        {
            // No null checks: all nine section instances must exist, otherwise
            // NullReferenceException stops creation.
            pMutterpass.AnamneseAllgemeinInstance.SetAnamneseAllgemeinUntersuchungsstatusOffen();
            pMutterpass.AnamneseBeratungInstance.SetAnamneseBeratungUntersuchungsstatusOffen();
            pMutterpass.AnamneseSozialInstance.SetAnamneseSozialUntersuchungsstatusOffen();
            pMutterpass.UltraschallS1Instance.SetUltraschallS1BOUntersuchungsstatusOffen();
            pMutterpass.UltraschallS2Instance.SetUltraschallS2BOUntersuchungsstatusOffen();
            pMutterpass.UltraschallS3Instance.SetUltraschallS3BOUntersuchungsstatusOffen();
            pMutterpass.EpikriseSchwangerschaftInstance.SetSchwangerschaftUntersuchungsstatusOffen();
            pMutterpass.EpikriseWochenbettMutterInstance.SetWochenbettBOUntersuchungsstatusOffen();
            pMutterpass.EpikriseZweiteUntersuchungMutterInstance.SetZweiteUntersuchungBOUntersuchungsstatusOffen();
        }

        /// <summary>
        /// die Stammdaten des Patienten ablegen (im Mutterpass, 1x setzen)
        /// </summary>
        /// <param name="pMutterpass"></param>
        private void SetPatientData(MutterpassDocument pMutterpass, long pPatientId)
        {
            // this._Da neu == nicht in Verwendung, weil der context eines _Da im ctor nicht angepasst wird... (!)
            DataAccessPatient da = new DataAccessPatient(_Context, World.Instance.CurrentUser.Organisation.ID);
            // The patient is fetched again on every call, so the copied master data reflects the
            // patient record at load, create or import time.
            Patient p = da.GetPatientByID(pPatientId);

            if (p == null)
            {
                throw new MutterpassLoadException(string.Format(SR.LoadException_NoPatient, pPatientId));
            }

            pMutterpass.PatientLastName = p.Name;
            pMutterpass.PatientFirstName = p.FirstName;
            // Reorders the birth date string by position: characters 4-7, then 2-3, then 0-1, so a
            // DDMMYYYY string becomes YYYYMMDD; a shorter or null string throws here.
            pMutterpass.PatientBirthDate = p.BirthDate.Substring(4, 4) + p.BirthDate.Substring(2, 2) + p.BirthDate.Substring(0, 2);
            pMutterpass.PatientAddress = p.Street;
            pMutterpass.PatientCountry = p.Country;
            pMutterpass.PatientPostalCode = p.ZipCode;
            pMutterpass.PatientCity = p.City;
            pMutterpass.PatientWeight = p.Weight;
            pMutterpass.PatientNationality = p.Nationality.ToString();

            // Gravida and Para come from the patient only when the document has no value yet, so
            // values already in a loaded document win; the counts are cast to short.
            if (!pMutterpass.HeaderGravida.HasValue)
            {
                pMutterpass.HeaderGravida = (short)p.NumberOfPregnancies;
            }

            if (!pMutterpass.HeaderPara.HasValue)
            {
                pMutterpass.HeaderPara = (short)p.NumberOfBirths;
            }

            pMutterpass.PatientHeight = p.Height;
            pMutterpass.PatientHomePhone = p.PhonePrivate;
            pMutterpass.PatientWorkPhone = p.PhoneWork;
            pMutterpass.PatientEmail = p.EmailPrivate;
            pMutterpass.PatientPlaceOfBirth = p.PlaceOfBirth;
        }

        /// <summary>
        /// läd die Imagelisten für einen Mutterpass
        /// </summary>
        /// <param name="pMutterpassId">die Mutterpass-ID</param>
        /// <param name="pImageType">der Imagetyp</param>
        private List<ImageWrapper> GetImageList(long pMutterpassId, string pImageType)
        {
            // Reads all picture rows of the document in one query and keeps those whose PhotoType
            // equals pImageType; each kept row's file is loaded from the Images folder into an
            // Image.
            DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spSelectMutterKindImageById);

            try
            {
            List<ImageWrapper> pImageList = new List<ImageWrapper>();

            commandWrapper.AddInParameter("docId", DbType.Int32, pMutterpassId);
            DataSet dataSet = _Context.ExecuteDataSet(commandWrapper);

            foreach (DataRow imageRow in dataSet.Tables[0].Rows)
            {
                if ((string)imageRow["PhotoType"] == pImageType)
                {
                    // The column casts sit outside the inner try, so a NULL in any of them throws
                    // InvalidCastException to the caller instead of skipping the row.
                    long id = (long)imageRow["MutterKindImageID"];
                    DateTime date = (DateTime)imageRow["Date"];
                    string filename = (string)imageRow["FileName"];
                    string description = (string)imageRow["Description"];
                    string imagetype = (string)imageRow["PhotoType"];
                    string name = (string)imageRow["Name"];
                    // DocID is read from the first row of the result and given to every wrapper;
                    // all rows come from the one DocId query.
                    long docID = (long)dataSet.Tables[0].Rows[0]["DocID"];

                    try
                    {
                        string fileExtension;
                        // FindStream resolves file and extension; missing or unreadable files and
                        // undecodable images throw inside this try and the row is skipped.
                        FileStream filestream = this.FindStream(out fileExtension, name);

                        // The whole file is read into memory and closed before decoding, so the
                        // Image keeps no handle on the file.
                        byte[] buffer = new byte[filestream.Length];
                        filestream.Read(buffer, 0, (int)filestream.Length);
                        filestream.Flush();
                        filestream.Close();
                        MemoryStream stream = new MemoryStream(buffer);
                        System.Drawing.Image img = Image.FromStream(stream);

                        ImageWrapper wrap = new ImageWrapper(description, img, filename, date, name, imagetype, id);
                        wrap.DocId = docID;
                        wrap.FileExtension = fileExtension;

                        pImageList.Add(wrap);
                    }
                    catch
                    {
                        //alles gut, wir konnten nur keine Wrapper laden...
                    }
                }
            }
            return pImageList;
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }
            } //using
        }

        /// <summary>
        /// Opens the picture file in the Images folder beside the assembly and returns its
        /// extension through the out parameter; names without a dot are tried with a fixed list of
        /// extensions.
        /// </summary>
        private FileStream FindStream(out string extension, string fileName)
        {
            // der Bildname muss innerhalb des Bilderordners liegen
            this.GetFileName(fileName);

            // The GetFileName call above serves only as a check: a name resolving outside the
            // Images folder throws ArgumentException before any file is opened.
            FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            string directoryPath = fileInfo.DirectoryName + @"\Images\";

            // No extension in the name: .bmp, .jpg, .jpeg, .png, .tif, .tiff and .ico are tried in
            // that order and the first existing file wins, so 'scan' with both scan.jpg and
            // scan.png present opens scan.jpg.
            if (-1 == fileName.LastIndexOf("."))
            {
                fileInfo = new FileInfo(directoryPath + fileName + ".bmp");
                if (fileInfo.Exists)
                {
                    extension = ".bmp";
                    return new FileStream(directoryPath + fileName + extension, FileMode.Open);
                }
                fileInfo = new FileInfo(directoryPath + fileName + ".jpg");
                if (fileInfo.Exists)
                {
                    extension = ".jpg";
                    return new FileStream(directoryPath + fileName + extension, FileMode.Open);
                }
                fileInfo = new FileInfo(directoryPath + fileName + ".jpeg");
                if (fileInfo.Exists)
                {
                    extension = ".jpeg";
                    return new FileStream(directoryPath + fileName + extension, FileMode.Open);
                }
                fileInfo = new FileInfo(directoryPath + fileName + ".png");
                if (fileInfo.Exists)
                {
                    extension = ".png";
                    return new FileStream(directoryPath + fileName + extension, FileMode.Open);
                }
                fileInfo = new FileInfo(directoryPath + fileName + ".tif");
                if (fileInfo.Exists)
                {
                    extension = ".tif";
                    return new FileStream(directoryPath + fileName + extension, FileMode.Open);
                }
                fileInfo = new FileInfo(directoryPath + fileName + ".tiff");
                if (fileInfo.Exists)
                {
                    extension = ".tiff";
                    return new FileStream(directoryPath + fileName + extension, FileMode.Open);
                }
                fileInfo = new FileInfo(directoryPath + fileName + ".ico");
                if (fileInfo.Exists)
                {
                    extension = ".ico";
                    return new FileStream(directoryPath + fileName + extension, FileMode.Open);
                }
                // None exists: the bare name is opened with an empty extension, which throws
                // FileNotFoundException when that file is missing too.
                extension = string.Empty;
                return new FileStream(directoryPath + fileName, FileMode.Open);
            }
            else
            {
                // The extension starts at the last dot, so 'scan.v2.png' gives '.png'.
                extension = fileName.Substring(fileName.LastIndexOf("."));
                return new FileStream(directoryPath + fileName, FileMode.Open);
            }
        }

        /// <summary>
        /// Removes every picture of a document: rows through the per-document procedure, files
        /// through DeleteImages with lists read beforehand.
        /// </summary>
        private void DeleteImages(long pMutterpassId)
        {
            DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spDeleteMutterKindImageByDocId);

            try
            {
                commandWrapper.AddInParameter("DocId", DbType.Int32, pMutterpassId);

                // The lists are read before the rows are deleted, because GetImageList finds
                // pictures through those rows; afterwards they would come back empty. Pictures
                // whose files cannot be loaded are absent from the lists, so their files are not
                // touched.
                List<ImageWrapper> gravidogrammImages = this.GetImageList(pMutterpassId, GRAVIDOGRAMM_PHOTO_TYPE);
                List<ImageWrapper> ultraschallImages = this.GetImageList(pMutterpassId, ULTRASCHALL_PHOTO_TYPE);
                List<ImageWrapper> ctgImages = this.GetImageList(pMutterpassId, CTG_PHOTO_TYPE);

                _Context.ExecuteNonQuery(commandWrapper);

                // The rows are already gone, so these calls find nothing left to delete in the
                // database and decide file removal by whether any row still uses the name.
                this.DeleteImages(pMutterpassId, gravidogrammImages);
                this.DeleteImages(pMutterpassId, ultraschallImages);
                this.DeleteImages(pMutterpassId, ctgImages);
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }
            } //using
        }

        /// <summary>
        /// löscht ein Image aus der Bilder-Übersicht
        /// </summary>
        /// <param name="pName">der Name des Bildes</param>
        private void DeleteImage(string pName, string pFileName, long pDocID)
        {            
            // Deletes the row with this name for one document, then removes the file only when no
            // row anywhere still uses the name, with or without its extension.
            DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spDeleteMutterKindImage);

            try
            {
                commandWrapper.AddInParameter("Name", DbType.String, pName);
                commandWrapper.AddInParameter("DocID", DbType.Int64, pDocID);
                _Context.ExecuteNonQuery(commandWrapper);

                // Bild nur aus der Filesystem, wenn es nicht mehr in der Tabelle ist
                using (DBCommandWrapper selectWrapper = _Context.GetStoredProcCommandWrapper(_spSelectMutterKindImageByName))
                {
                    selectWrapper.AddInParameter("name", DbType.String, pName);
                    
                    DataSet dataSet = _Context.ExecuteDataSet(selectWrapper);

                    if (dataSet.Tables[0].Rows.Count == 0)
                    {
                        // Rows may hold the name with or without extension, so both forms are
                        // checked. Example: for 'ctg1.png' the file is deleted only if neither
                        // 'ctg1.png' nor 'ctg1' has a row left.
                        if (-1 != pName.LastIndexOf("."))
                        {
                            // SetParameterValue reuses the same command for the second lookup.
                            selectWrapper.SetParameterValue("name", pName.Substring(0, pName.LastIndexOf(".")));

                            dataSet = _Context.ExecuteDataSet(selectWrapper);

                            if (dataSet.Tables[0].Rows.Count == 0)
                            {
                                this.DeleteFile(pName);
                            }
                        }
                        else
                        {
                            this.DeleteFile(pName);
                        }
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                throw new MutterpassDeletionException(SR.InternalException, ex);
            }
            catch (Exception ex)
            {
                if (ex is MutterpassSaveException)
                {
                    throw;
                }
                else
                {
                    throw new MutterpassDeletionException(SR.DeleteException_ImageException, ex);
                }
            }
            finally
            {
                if (commandWrapper != null)
                {
                    commandWrapper.Dispose();
                }

            } 
        }

        private void DeleteFile(string pName)
        {
            // The name goes through GetFileName, so a name leaving the Images folder throws
            // ArgumentException instead of deleting a file elsewhere.
            string filepath = this.GetFileName(pName);

            FileInfo fileInfo = new FileInfo(filepath);
            fileInfo.Delete();
        }

        /// <summary>
        /// relationt das Bild mit einem Mutterpass
        /// </summary>
        /// <param name="pImageID">die Bilder ID</param>
        /// <param name="pMutterpassId">die Mutterpass Id</param>
        private void UpdateMutterpassImageParentId(long pImageId, long pMutterpassId)
        {
            // Sets the owning document of one image row; both ids are sent as Int32.
            using (DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper(_spUpdateMutterKindImageById))
            {
                commandWrapper.AddInParameter("DocId", DbType.Int32, pMutterpassId);
                commandWrapper.AddInParameter("MutterKindImageID", DbType.Int32, pImageId);

                _Context.ExecuteNonQuery(commandWrapper);
            } //"using block"
        }

        private void AddMutterpassIDToImages(long pMutterpassId, IList<ImageWrapper> pImageList)
        {
            // Each picture must have an Id, since Id.Value is read; a null list throws
            // NullReferenceException at the count check.
            if (pImageList.Count > 0)
            {
                foreach (ImageWrapper img in pImageList)
                {
                    this.UpdateMutterpassImageParentId(img.Id.Value, pMutterpassId);
                }
            }
        }

        private void DeleteImages(long pMutterpassId, IList<ImageWrapper> pImageList)
        {
            // pMutterpassId limits each row deletion to this document; the file still goes only
            // when no row with the name remains.
            foreach (ImageWrapper img in pImageList)
            {
                // löschen aus der datenbank und ggf. aus dem filesystem
                this.DeleteImage(img.Name, img.FileName, pMutterpassId);
            }
        }

        /// <summary>
        /// Maps a picture name to a full path in the Images folder beside the assembly and rejects
        /// names whose resolved path lies elsewhere.
        /// </summary>
        private string GetFileName(string pName)
        {
            FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // GetFullPath keeps the trailing separator, so the prefix test below also rejects
            // sibling folders such as one named Images2.
            string directoryPath = Path.GetFullPath(fileInfo.DirectoryName + @"\Images\");
            string filePath = Path.GetFullPath(directoryPath + pName);

            // Example: 'a.png' resolves to the Images folder and passes, while '..\a.png' resolves
            // to its parent folder and throws ArgumentException. The comparison ignores case.
            if (!filePath.StartsWith(directoryPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The image name '{0}' does not denote a file in the image folder.", pName), "pName");
            }

            return filePath;
        }

        private string SaveImageInFilesystem(ImageWrapper pImage)
        {
            // Despite the variable name this is the full file path from GetFileName, built from
            // the picture's Name.
            string directoryPath = this.GetFileName(pImage.Name);

            FileInfo fileInfo = new FileInfo(directoryPath);
            // The Images folder is created on first use; the picture is then written with
            // Image.Save under the resolved path, replacing an existing file of that name.
            if (!fileInfo.Directory.Exists)
            {
                fileInfo.Directory.Create();
            }

            pImage.Image.Save(directoryPath);

            // This full path is what SaveImage stores as FileName when the wrapper has none.
            return directoryPath;
        }

        /// <summary>
        /// Builds a wrapper for an imported picture with the document id, name, type and current
        /// time as date; no Id is set, SaveImage assigns it.
        /// </summary>
        private ImageWrapper CreateImageWrapper(long pMutterpassId, string pImageType, string pImageName, string pImageFileName, System.Drawing.Image pImage)
        {
            ImageWrapper wrapper = new ImageWrapper();
            wrapper.DocId = pMutterpassId;
            wrapper.Name = pImageName;
            wrapper.Image = pImage;
            wrapper.FileName = pImageFileName;
            // The localized template gets the current time, formatted for the UI culture, in place
            // of {0}.
            wrapper.Description = SR.ImportedImageDescription.Replace("{0}", DateTime.Now.ToString(CultureInfo.CurrentUICulture));
            // FileName ends up empty whatever pImageFileName held, which makes SaveImage store the
            // full saved path.
            wrapper.FileName = string.Empty;
            wrapper.Date = DateTime.Now;
            wrapper.ImageType = pImageType;

            return wrapper;
        }

        #endregion
    }
}
