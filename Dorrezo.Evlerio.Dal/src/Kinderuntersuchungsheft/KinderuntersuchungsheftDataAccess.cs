/*
 * Loads, creates, imports, updates and deletes a child examination booklet, which is stored as one
 * row of CDA XML documents plus a local XML document, and keeps a patient record entry for it in
 * step with that row. Reads go through a stored procedure and the reader classes to rebuild the
 * booklet object. Writes turn the booklet into XML parameters with the writer classes and then
 * save the matching record entry. Calls on one instance share its context and three flags:
 * initialised, must-save and imported. The import flag switches later saves and updates to the
 * path that keeps the imported CDAs as given.
 */
#region NAMESPACES

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Xml;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.PatientManagement.Exceptions;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Security;

#endregion NAMESPACES

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
	#region CLASS DEFINITION

	/// <summary>
	/// One instance wraps one DbContext. Its flags persist across calls, so the order of calls on
	/// the same instance changes how later saves build their parameters.
	/// </summary>
	public class KinderuntersuchungsheftDataAccess
	{
		#region CONSTANTS

		/// <summary>
		/// Names of the stored procedures this class calls. Each command is built from one of these
		/// names, and its parameter names must match the procedure's declared parameters.
		/// </summary>
		private static readonly string _spSelecttKinderUHeftDocumentationByID = "sp_SelectKinderUHeftDocumentationByID";
		private static readonly string _spSelectKinderUHeftDocumentation = "sp_SelectKinderUHeftDocumentation";
		private static readonly string _spUpdateKinderUHeftDocumentation = "sp_UpdateKinderUHeftDocumentation";
		private static readonly string _spUpdateKinderUHeftDocumentationById = "sp_UpdateKinderUHeftDocumentationById";
		private static readonly string _spInsertKinderUHeftDocumentationByID = "sp_InsertKinderUHeftDocumentation";
		private static readonly string _spDeleteKinderUHeftDocumentation = "sp_DeleteKinderUHeftDocumentation";
		private static readonly string _spCountKinderUHeftDocumentation = "sp_CountKinderUHeftDocumentation";
		#endregion CONSTANTS

		#region MEMBERS

		/// <summary>
		/// Shared by every call and handed to the other data-access objects created here (patients,
		/// record entries, entry types), so their work runs through the same context and its
		/// transaction.
		/// </summary>
		private DbContext _Context;
		/// <summary>
		/// Becomes true only at the end of a successful Setup. Save and update check it before
		/// touching the database.
		/// </summary>
		private bool _IsInitialized;
		/// <summary>
		/// Delegate run by UpdateKinderuntersuchungsheft. Setup assigns
		/// UpdateKinderuntersuchungsWithoutHistory here when nothing is set yet.
		/// </summary>
		private Updater _UpdateStrategy;
		/// <summary>
		/// Set to true by save and update before parameters are built. AddInsertParameters adds the
		/// frame CDA parameter only while this is true, and nothing here sets it back to false.
		/// </summary>
		private bool _MustSave = false;
		/// <summary>
		/// Set by ImportKinderUHeft and never reset. Every later save or update through this
		/// instance then sends the stored CDAs via AddInsertParameterForImport instead of
		/// generating them from the booklet data.
		/// </summary>
		bool _IsImported = false;

		#endregion MEMBERS

		#region CONSTRUCTOR

		//-----------------------------------------------------------------------
		/// <summary>
		/// Parametrized constructor
		/// </summary>
		/// <param name="pDbContext">sql server database connection</param>
		//-----------------------------------------------------------------------
		public KinderuntersuchungsheftDataAccess(DbContext pDbContext)
		{
			// A null context is rejected at once, because Setup below queries the database through
			// it.
			if (pDbContext == null)
			{
				throw new ArgumentNullException("context");
			}
			_Context = pDbContext;
			// Setup runs database work during construction and may commit its own transaction to
			// create the entry type. A constructor can therefore fail with
			// KinderUHeftDalInitException.
			Setup();
		}

		#endregion CONSTRUCTOR

		#region INTERFACE

		//-----------------------------------------------------------------------
		/// <summary>
		/// Pruefen ob die Klasse eine gueltige Instanz besitzt
		/// </summary>
		/// <returns>Ist initialisiert: True/False</returns>
		//-----------------------------------------------------------------------
		public bool IsInitialized
		{
			get
			{
				return _IsInitialized;
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Laden des gesamten Kinderuntersuchungsheftes
		/// </summary>
		/// <param name="pKinderuntersuchungsheftId">Id des Kinderuntersuchungsheftes</param>
		/// <returns>KinderuntersuchugnsheftBo</returns>
		//-----------------------------------------------------------------------
		public KinderuntersuchungsheftBO LoadKinderuntersuchungsheft(long pKinderuntersuchungsheftId)
		{
			// Only zero is rejected here; a negative or unknown id reaches the procedure and ends
			// in KinderUHeftNotFoundException when no row comes back.
			if (pKinderuntersuchungsheftId == 0)
			{
				throw new ArgumentNullException("documentation id");
			}

			Int64 patientId;

			// The by-id procedure returns one row holding every examination CDA column, the local
			// XML, the patient id and the external ids. Only the first row of the first table is
			// read.
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_spSelecttKinderUHeftDocumentationByID))
			{
				try
				{
					command.AddInParameter("DocId", System.Data.DbType.Int64, pKinderuntersuchungsheftId);

					KinderuntersuchungsheftBO kinderuntersuchungsheft;
					DataSet dataSet = _Context.ExecuteDataSet(command);
					// With no table or an empty table, control falls through to the not-found
					// exception after this block.
					if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
					{
						patientId = (Int64)dataSet.Tables[0].Rows[0]["PatientId"];

						XmlDocument pXMLU1 = new XmlDocument();
						XmlDocument pXMLU2 = new XmlDocument();
						XmlDocument pXMLU3 = new XmlDocument();
						XmlDocument pXMLU4 = new XmlDocument();
						XmlDocument pXMLU5 = new XmlDocument();
						XmlDocument pXMLU6 = new XmlDocument();
						XmlDocument pXMLU7 = new XmlDocument();
						XmlDocument pXMLU8 = new XmlDocument();
						XmlDocument pXMLU9 = new XmlDocument();
						XmlDocument pXMLU10 = new XmlDocument();
						XmlDocument pXMLSono3 = new XmlDocument();
						XmlDocument pXMLLocal = new XmlDocument();

						// Keys in this dictionary must match the keys ReadDataFromXML looks up. An
						// examination whose column is DBNull gets no entry, so its reader is
						// skipped.
						Dictionary<string, XmlDocument> alleUntersuchungen = new Dictionary<string, XmlDocument>();

						// Each examination column is optional; it is parsed and added only when
						// the column is not DBNull. The same pattern repeats for U1 to U10 below.
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU3SonoDocument"]))
						{
							pXMLSono3.LoadXml(dataSet.Tables[0].Rows[0]["CDAU3SonoDocument"].ToString());
							alleUntersuchungen.Add("U3Sono", pXMLSono3);
						}
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU1Document"]))
						{
							pXMLU1.LoadXml(dataSet.Tables[0].Rows[0]["CDAU1Document"].ToString());
							alleUntersuchungen.Add("U1", pXMLU1);
						}
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU2Document"]))
						{
							pXMLU2.LoadXml(dataSet.Tables[0].Rows[0]["CDAU2Document"].ToString());
							alleUntersuchungen.Add("U2", pXMLU2);
						}
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU3Document"]))
						{
							pXMLU3.LoadXml(dataSet.Tables[0].Rows[0]["CDAU3Document"].ToString());
							alleUntersuchungen.Add("U3", pXMLU3);
						}
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU4Document"]))
						{
							pXMLU4.LoadXml(dataSet.Tables[0].Rows[0]["CDAU4Document"].ToString());
							alleUntersuchungen.Add("U4", pXMLU4);
						}
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU5Document"]))
						{
							pXMLU5.LoadXml(dataSet.Tables[0].Rows[0]["CDAU5Document"].ToString());
							alleUntersuchungen.Add("U5", pXMLU5);
						}
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU6Document"]))
						{
							pXMLU6.LoadXml(dataSet.Tables[0].Rows[0]["CDAU6Document"].ToString());
							alleUntersuchungen.Add("U6", pXMLU6);
						}
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU7Document"]))
						{
							pXMLU7.LoadXml(dataSet.Tables[0].Rows[0]["CDAU7Document"].ToString());
							alleUntersuchungen.Add("U7", pXMLU7);
						}
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU8Document"]))
						{
							pXMLU8.LoadXml(dataSet.Tables[0].Rows[0]["CDAU8Document"].ToString());
							alleUntersuchungen.Add("U8", pXMLU8);
						}
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU9Document"]))
						{
							pXMLU9.LoadXml(dataSet.Tables[0].Rows[0]["CDAU9Document"].ToString());
							alleUntersuchungen.Add("U9", pXMLU9);
						}
						// The U10/J1 column is stored under the key "U10", which ReadDataFromXML
						// maps to ReadDataForU10J1.
						if (!DBNull.Value.Equals(dataSet.Tables[0].Rows[0]["CDAU10J1Document"]))
						{
							pXMLU10.LoadXml(dataSet.Tables[0].Rows[0]["CDAU10J1Document"].ToString());
							alleUntersuchungen.Add("U10", pXMLU10);
						}
						// The local document has no DBNull check and is always parsed, so every
						// stored row must carry local XML for the load to succeed.
						pXMLLocal.LoadXml(dataSet.Tables[0].Rows[0]["LocalDocument"].ToString());

						// ReadDataFromXML builds a new booklet from the CDAs and the local XML.
						// Ids and patient data are then set on top of what the readers filled in.
						kinderuntersuchungsheft = ReadDataFromXML(alleUntersuchungen, pXMLLocal);
						kinderuntersuchungsheft.Id = pKinderuntersuchungsheftId;
						kinderuntersuchungsheft.PatientId = patientId;
						// The documenting doctor is taken from the signed-in user, not from the
						// stored row, so whoever loads the booklet becomes its documenting doctor
						// for the next save.
						kinderuntersuchungsheft.DocumentingDoctorId = World.Instance.CurrentUser.ID;

						// Looks up the patient again and copies name, address and birth data into
						// the booklet. A missing patient throws KinderUHeftLoadException from
						// inside SetPatientData.
						SetPatientData(kinderuntersuchungsheft, patientId);
						// External ids and the root id come straight from the row. These are the
						// values the import path uses to find an existing booklet.
						kinderuntersuchungsheft.ExtDocId = (long)dataSet.Tables[0].Rows[0]["ExtDocID"];
						kinderuntersuchungsheft.ExtPatientId = (long)dataSet.Tables[0].Rows[0]["ExtPatientID"];
						kinderuntersuchungsheft.P4MId = (string)dataSet.Tables[0].Rows[0]["P4MID"];

						return kinderuntersuchungsheft;
					}
					// Thrown inside the try but outside both catch types, so it reaches the caller
					// unwrapped.
					throw new KinderUHeftNotFoundException(string.Format(SR.NotFoundException_NoDocument, pKinderuntersuchungsheftId));
				}
				catch (SqlException e)
				{
					// Database errors are rewrapped as a load exception with the SqlException kept
					// as inner exception.
					throw new KinderUHeftLoadException(SR.LoadException_SQLException, e);
				}
				catch (InvalidOperationException e)
				{
					// InvalidOperationException from parsing or data access becomes a load
					// exception with the generic internal message.
					throw new KinderUHeftLoadException(SR.InternalException, e);
				}
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Import eines Kinderuntersuchungsheftes
		/// </summary>
		/// <param name="pEntry">Eintrag in der Fallakte für das Heft</param>
		/// <param name="pRootID">die RootId des Dokumentes</param>
		/// <param name="pIDExt">Doc und Patient ID</param>
		/// <param name="pCDARahmen">XML-Dokument mit der CDA des Rahmendokuments</param>
		/// <param name="pCDAU1">XML-Dokument mit der CDA der U1</param>
		/// <param name="pCDAU2">XML-Dokument mit der CDA der U2</param>
		/// <param name="pCDAU3">XML-Dokument mit der CDA der U3</param>
		/// <param name="pCDAU3Sono">XML-Dokument mit der CDA der U3Sonographie</param>
		/// <param name="pCDAU4">XML-Dokument mit der CDA der U4</param>
		/// <param name="pCDAU5">XML-Dokument mit der CDA der U5</param>
		/// <param name="pCDAU6">XML-Dokument mit der CDA der U6</param>
		/// <param name="pCDAU7">XML-Dokument mit der CDA der U7</param>
		/// <param name="pCDAU8">XML-Dokument mit der CDA der U8</param>
		/// <param name="pCDAU9">XML-Dokument mit der CDA der U9</param>
		/// <param name="pCDAU10J1">XML-Dokument mit der CDA der U10/J1</param>
		/// <returns>DocId</returns>
		//-----------------------------------------------------------------------
		public Int64 ImportKinderUHeft(PatientRecordEntry pEntry, string pRootID, string pIDExt, XmlDocument pCDARahmen, XmlDocument pCDAU1, XmlDocument pCDAU2, XmlDocument pCDAU3, XmlDocument pCDAU3Sono, XmlDocument pCDAU4, XmlDocument pCDAU5, XmlDocument pCDAU6, XmlDocument pCDAU7, XmlDocument pCDAU8, XmlDocument pCDAU9, XmlDocument pCDAU10J1)
		{
			// Import either merges the given CDAs into an existing booklet found by its external
			// ids or creates a new booklet and record entry. It returns the local document id in
			// both cases. Examination CDAs may be null, but the frame CDA must be present, because
			// its InnerXml is always sent.
			Int64 docId;

			LocalWriter localWriter = new LocalWriter();
			KinderuntersuchungsheftBO kinderuntersuchungsheft = new KinderuntersuchungsheftBO();
			long patientId = pEntry.PatientId;
			// The external id has the form patient.doc. For "123.456", IndexOf gives 3, so the doc
			// part is "456" and the patient part is Substring(0, 7 - 3 - 1) = "123". Without a dot
			// the patient length becomes -1 and Substring throws.
			string docIdAsString = pIDExt.Substring(pIDExt.IndexOf(".") + 1);
			string patientIdAsString = pIDExt.Substring(0, pIDExt.Length - docIdAsString.Length - 1);

			kinderuntersuchungsheft.P4MId = pRootID;
			// Both parts must parse as Int32; a value with a second dot, such as "2.3", makes
			// Convert.ToInt32 throw FormatException, which is not caught here.
			kinderuntersuchungsheft.ExtDocId = Convert.ToInt32(docIdAsString);
			kinderuntersuchungsheft.ExtPatientId = Convert.ToInt32(patientIdAsString);
			kinderuntersuchungsheft.PatientId = patientId;
			// A new empty local XML is the default. It is replaced below by the stored local XML
			// when the booklet already exists.
			kinderuntersuchungsheft.LocalData = localWriter.WriteEmptyLocalXML();
			kinderuntersuchungsheft.DocumentingDoctorId = World.Instance.CurrentUser.ID;
			// Takes the booklet date from the frame CDA before the examination CDAs are attached.
			KinderuntersuchungsheftReader.ReadDocumentDate(kinderuntersuchungsheft, pCDARahmen);
			// The imported CDAs are kept as given on each examination object.
			// AddInsertParameterForImport later writes them to the columns unchanged.
			kinderuntersuchungsheft.U1BOInstanz.CDA = pCDAU1;
			kinderuntersuchungsheft.U2BOInstanz.CDA = pCDAU2;
			kinderuntersuchungsheft.U3BOInstanz.CDA = pCDAU3;
			kinderuntersuchungsheft.U3HueftsonographieBOInstanz.CDA = pCDAU3Sono;
			kinderuntersuchungsheft.U4BOInstanz.CDA = pCDAU4;
			kinderuntersuchungsheft.U5BOInstanz.CDA = pCDAU5;
			kinderuntersuchungsheft.U6BOInstanz.CDA = pCDAU6;
			kinderuntersuchungsheft.U7BOInstanz.CDA = pCDAU7;
			kinderuntersuchungsheft.U8BOInstanz.CDA = pCDAU8;
			kinderuntersuchungsheft.U9BOInstanz.CDA = pCDAU9;
			kinderuntersuchungsheft.U10J1BOInstanz.CDA = pCDAU10J1;
			kinderuntersuchungsheft.CDA = pCDARahmen;

			// Set before either branch runs, so both the update and the save below use the import
			// parameter path. The flag also stays on for later calls on this instance.
			_IsImported = true;
			// Looks up an existing booklet by external doc id, external patient id, root id and
			// local patient id to decide between update and create.
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_spSelectKinderUHeftDocumentation))
			{
				command.AddInParameter("ExtDocID", System.Data.DbType.Int64, kinderuntersuchungsheft.ExtDocId);
				command.AddInParameter("ExtPatientID", System.Data.DbType.Int64, kinderuntersuchungsheft.ExtPatientId);
				command.AddInParameter("P4MID", System.Data.DbType.String, kinderuntersuchungsheft.P4MId);
				command.AddInParameter("PatientID", System.Data.DbType.String, patientId);

				try
				{
					DataSet dataSet = _Context.ExecuteDataSet(command);
					// An existing row means the booklet was imported or saved before; its local
					// XML and DocID are reused, so local-only data survives a re-import.
					if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
					{
						XmlDocument localXML = new XmlDocument();
						localXML.LoadXml(dataSet.Tables[0].Rows[0]["LocalDocument"].ToString());
						kinderuntersuchungsheft.LocalData = localXML;
						kinderuntersuchungsheft.Id = (long)dataSet.Tables[0].Rows[0]["DocID"];

						PatientRecordEntryDataAccess patientRecordEntryDataAccess = new PatientRecordEntryDataAccess(_Context);
						// The booklet's record entry must exist. Its IdEntry becomes
						// ReferencedRecordEntryId, without which
						// UpdateKinderuntersuchungsWithoutHistory throws.
						PatientRecordEntry phrEntry = patientRecordEntryDataAccess.GetPatientRecordEntryByIdEntryDetail((long)kinderuntersuchungsheft.Id, SystemEntryType.Kinderuntersuchungsheft);
						kinderuntersuchungsheft.ReferencedRecordEntryId = phrEntry.IdEntry;
						// Applies each examination's default check to the imported data before it
						// is written.
						CheckBOsForDefault(kinderuntersuchungsheft);
						// The existing entry, not pEntry, is passed. Its EntryDetail is the object
						// the update strategy reads, so it is set to the booklet that carries the
						// imported CDAs.
						phrEntry.EntryDetail = kinderuntersuchungsheft;
						// Goes through the public update method, which sets _MustSave and runs the
						// update strategy inside the required transaction.
						UpdateKinderuntersuchungsheft(phrEntry);
						// The id returned is the stored DocID of the row that was updated.
						docId = (long)dataSet.Tables[0].Rows[0]["DocID"];
					}
					else
					{
						// No matching row: a new booklet is created under the caller's entry. Its
						// date is the time of import, not the date read from the frame CDA above.
						CheckBOsForDefault(kinderuntersuchungsheft);
						kinderuntersuchungsheft.Date = DateTime.Now;
						PatientRecordEntry patientRecordEntry = pEntry;
						// The entry passed in is filled in place: detail text, detail object and
						// the booklet entry type.
						patientRecordEntry.DetailText = kinderuntersuchungsheft.ToPatientRecordString();
						patientRecordEntry.EntryDetail = kinderuntersuchungsheft;
						patientRecordEntry.EntryType = new EntryTypeDataAccess(_Context).GetEntryTypeBySystemEntryType(SystemEntryType.Kinderuntersuchungsheft);
						// SaveKinderuntersuchungsheft sets Id on the booklet from the insert
						// result; Id.Value reads it back as the returned DocId.
						docId = ((KinderuntersuchungsheftBO)SaveKinderuntersuchungsheft(patientRecordEntry).EntryDetail).Id.Value;
					}
					return docId;
				}
				catch (SqlException e)
				{
					// SQL errors from the lookup, update or save are rewrapped as an import
					// exception; exceptions of other types pass through unchanged.
					throw new KinderUHeftImportException(SR.ImportException_SQLException, e);
				}
				catch (InvalidOperationException e)
				{
					throw new KinderUHeftImportException(SR.InternalException, e);
				}
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erzeugen des KInderuntersuchungsheftes
		/// </summary>
		/// <param name="pPatientId">Patientenid</param>
		/// <returns>Kinderuntersuchungsheft</returns>
		//-----------------------------------------------------------------------
		public KinderuntersuchungsheftBO CreateKinderuntersuchungsheft(long pPatientId)
		{
			// Zero and negative ids are rejected before any database access.
			if (pPatientId <= 0)
			{
				throw new ArgumentNullException("patient");
			}

			Patient patient;
			//Nur für Kinder gedacht, wird zum Laden eines KUH benötigt.
			try
			{
				// The patient is looked up in the current user's organisation.
				DataAccessPatient patientDataAccess = new DataAccessPatient(_Context, World.Instance.CurrentUser.Organisation.ID);
				patient = patientDataAccess.GetPatientByID(pPatientId);
				if (patient == null)
				{
					throw new KinderUHeftLoadException(string.Format(SR.LoadException_NoPatient, pPatientId));
				}
			}
			catch (Exception e)
			{
				// Every failure in the lookup, including the not-found exception thrown just
				// above, is rewrapped here with the same no-patient message.
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_NoPatient, pPatientId), e);
			}

			// Checks run in a fixed order: a known gender, then a birth date, then an age of at
			// most 15 at today's date.
			if (GenderDef.Unknown == patient.Gender)
			{
				throw new KinderUHeftLoadException(SR.LoadException_NoGender);
			}
			else if (patient.BirthDayAsDateTime.HasValue)
			{
				// An age of 16 on today's date is rejected; an age of 15 still passes.
				if (patient.GetAgeAtSpecificDate(DateTime.Today) > 15)
					throw new KinderUHeftLoadException(SR.LoadException_ToOld);
			}
			else
			{
				throw new KinderUHeftLoadException(SR.LoadException_NoBirthDate);
			}

			// Only one booklet per patient is allowed; a second create fails once the count
			// procedure reports any document.
			if (KinderuntersuchungsheftExists(pPatientId))
			{
				throw new KinderUHeftLoadException(SR.LoadException_ToManyDocuments);
			}

			try
			{
				// Any failure while building the new booklet is rewrapped with the internal-error
				// message.
				return LoadInitialKinderuntersuchungsheft(pPatientId);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(SR.InternalException, e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Aendern eines Kinderuntersuchungsheftes
		/// </summary>
		/// <param name="entry">der PatientRecordEntry zum Kinderuntersuchungsheft</param>
		//-----------------------------------------------------------------------
		public void UpdateKinderuntersuchungsheft(PatientRecordEntry entry)
		{
			// The entry's EntryDetail must hold the booklet to update; the strategy checks that it
			// is present.
			if (entry == null)
			{
				throw new ArgumentNullException("entry");
			}

			if (!_IsInitialized)
			{
				throw new DatabaseException(SR.DALException_DalNotInitialized);
			}

			// The context's transaction check runs before any flag is changed or any command is
			// executed.
			_Context.CheckRequiredTransaction();
			// Makes AddInsertParameters include a freshly generated frame CDA during this update.
			_MustSave = true;
			// Runs the configured strategy, which is UpdateKinderuntersuchungsWithoutHistory
			// unless something else was assigned.
			_UpdateStrategy(entry);
		}


		//-----------------------------------------------------------------------
		/// <summary>
		/// Loeschen des Kinderuntersuchungsheftes
		/// </summary>
		/// <param name="pId">Id des Kinderuntersuchungsheftes</param>
		//-----------------------------------------------------------------------
		public void DeleteKinderuntersuchungsheft(long pId)
		{
			// Deletion requires the same transaction check as save and update, so the entry
			// removal and the row removal share it.
			_Context.CheckRequiredTransaction();

			PatientRecordEntryDataAccess patientRecordEntryDataAccess = new PatientRecordEntryDataAccess(_Context);
			// The record entry is found through the booklet id and removed first; a booklet
			// without an entry is still deleted below.
			PatientRecordEntry phrEntry = patientRecordEntryDataAccess.GetPatientRecordEntryByIdEntryDetail(pId, SystemEntryType.Kinderuntersuchungsheft);
			if (phrEntry != null)
			{
				patientRecordEntryDataAccess.DeleteEntry(phrEntry.IdEntry);
			}

			// Deletes the booklet row itself by DocId. Only a SqlException from this step is
			// rewrapped; errors from the entry deletion above pass through unchanged.
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_spDeleteKinderUHeftDocumentation))
			{
				try
				{
					command.AddInParameter("DocId", System.Data.DbType.Int64, pId);
					_Context.ExecuteScalar(command);
				}
				catch (SqlException e)
				{
					throw new KinderUHeftDeletionException(SR.DeleteException_DeleteFailed, e);
				}
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Speichern des Kinderuntersuchungsheftes
		/// </summary>
		/// <param name="entry">Patientenaktenentry mit Detail vom Typ Kinderuntersuchungsheft</param>
		/// <returns>Patientenaktenupdate mit der Id des Kinderuntersuchungsheftes</returns>
		//-----------------------------------------------------------------------
		public PatientRecordEntry SaveKinderuntersuchungsheft(PatientRecordEntry entry)
		{
			// Inserts a new booklet row and saves its record entry. The entry's detail must be a
			// booklet with a positive PatientId, and at least one examination must be present.
			if (entry == null)
			{
				throw new ArgumentNullException("entry");
			}

			if (!_IsInitialized)
			{
				// Uses a different exception type than the update path for the same
				// not-initialised case.
				throw new KinderUHeftDalInitException(SR.DALException_DalNotInitialized);
			}

			// A detail of any other type gives null here and is rejected like a missing booklet.
			KinderuntersuchungsheftBO kinderuntersuchungsheft = entry.EntryDetail as KinderuntersuchungsheftBO;

			if (kinderuntersuchungsheft == null)
			{
				throw new ArgumentNullException("pKinderuntersuchungsheft");
			}
			// A PatientId of 0 or below fails with the no-patient message, showing the id that was
			// found.
			if (!(kinderuntersuchungsheft.PatientId > 0))
			{
				throw new KinderUHeftSaveException(string.Format(SR.LoadException_NoPatient, kinderuntersuchungsheft.PatientId));
			}

			// Checked before _MustSave is set, so a failed check leaves the flag as it was.
			_Context.CheckRequiredTransaction();
			_MustSave = true;
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_spInsertKinderUHeftDocumentationByID))
			{
				try
				{
					bool hasExamination = false;
					// Imported booklets send their stored CDAs; local booklets have their CDAs
					// generated from the examination data.
					if (!_IsImported)
					{
						hasExamination = AddInsertParameters(command, kinderuntersuchungsheft);
					}
					else
					{
						hasExamination = AddInsertParameterForImport(command, kinderuntersuchungsheft);
					}
					// With no examination present the insert is never executed, and the save
					// exception below is thrown instead.
					if (hasExamination)
					{
						object id = _Context.ExecuteScalar(command);
						// The insert procedure returns the new DocId as a scalar; it is converted
						// with the invariant culture.
						long returnedId = Convert.ToInt64(id, CultureInfo.InvariantCulture);
						kinderuntersuchungsheft.Id = returnedId;
						if (!_IsImported)
						{
							// For a locally created booklet the external doc id becomes its own
							// new DocId. Imported booklets keep the external id parsed at import.
							kinderuntersuchungsheft.ExtDocId = returnedId;
						}
						// This stores the frame CDA and the external doc id on the new row. For
						// locally created booklets, or when CDA is still null, it regenerates the
						// frame CDA from the booklet, which now carries its final id.
						UpdateKinderuntersuchungsheftById(kinderuntersuchungsheft);

						PatientRecordEntryDataAccess patientRecordEntryDataAccess = new PatientRecordEntryDataAccess(_Context);
						kinderuntersuchungsheft.Text = string.Format("{0} {1}", System.DateTime.Now.ToShortDateString(), SR.DocumentationCreated);
						// SaveEntry returns a collection; its first element is taken as the new
						// entry id and written back to the entry that is returned.
						entry.IdEntry = patientRecordEntryDataAccess.SaveEntry(entry)[0];
						return entry;
					}
					// Reached only when neither path found an examination to store.
					throw new KinderUHeftSaveException(SR.SaveException_NoExamination);
				}
				catch (SqlException e)
				{
					throw new KinderUHeftSaveException(SR.SaveException_SQLException, e);
				}
				catch (InvalidOperationException e)
				{
					throw new KinderUHeftSaveException(SR.InternalException, e);
				}
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Holen der Diagramm XMLs
		/// </summary>
		/// <param name="pName">Name des zu ladenden Diagramms</param>
		/// <returns>XML-Diagramm</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetChart(string pName)
		{
			// Any failure, from a missing file to invalid XML, surfaces as a load exception naming
			// the chart.
			try
			{
				XmlDocument chart = new XmlDocument();
				// The chart file is read from the Graphics folder beside this assembly; for the
				// name "Gewicht" that is "<assembly folder>\Graphics\Gewicht.xml".
				using (XmlTextReader reader = new XmlTextReader(GetFileName(pName)))
				{
					chart.Load(reader);
				}
				return chart;
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_ChartError, pName), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA des Rahmendokumentes
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA des Rahmendokumentes</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetCDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				// Each CDA getter creates a fresh writer and wraps any failure in a load exception
				// labelled with the document part; the methods below follow the same pattern.
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateRahmendokument(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "Rahmen"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U1
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U1</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetU1CDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateCDAU1(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "U1"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U2
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U2</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetU2CDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateCDAU2(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "U2"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U3
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U3</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetU3CDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateCDAU3(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "U3"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U3 Hüftsonographie
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U3 Hüftsonographie</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetHueftSonoCDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateCDAHueftSono(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "Hüftsonographie"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U4
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U4</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetU4CDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateCDAU4(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "U4"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U5
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U5</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetU5CDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateCDAU5(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "U5"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U6
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U6</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetU6CDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateCDAU6(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "U6"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U7
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U7</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetU7CDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateCDAU7(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "U7"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U8
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U8</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetU8CDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateCDAU8(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "U8"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U9
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U9</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetU9CDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				return writer.CreateCDAU9(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "U9"), e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Erstellen der CDA der U10
		/// </summary>
		/// <param name="pKUH">Kinderuntersuchungsheft</param>
		/// <returns>CDA der U10</returns>
		//-----------------------------------------------------------------------
		public XmlDocument GetU10CDA(KinderuntersuchungsheftBO pKUH)
		{
			try
			{
				KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
				// U10 is produced by CreateCDAJ1, the same writer method AddInsertParameters uses
				// for the U10/J1 column.
				return writer.CreateCDAJ1(pKUH);
			}
			catch (Exception e)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_CDAError, "U10"), e);
			}
		}

		#endregion INTERFACE

		#region METHODS

		/// <summary>
		/// Initialisierung
		/// </summary>
		/// <remarks>Legt den Eintragstyp für das Heft an, falls er noch nicht existiert, und setzt die Update-Strategie.</remarks>
		private void Setup()
		{
			// Runs once from the constructor. It makes sure the booklet entry type exists and sets
			// the update strategy before the instance is marked initialised.
			try
			{
				EntryTypeDataAccess entryTypeDataAccess = new EntryTypeDataAccess(_Context);
				EntryType entryType = entryTypeDataAccess.GetEntryTypeBySystemEntryType(SystemEntryType.Kinderuntersuchungsheft);
				// A missing entry type is created once with the code "KUH" and the booklet system
				// type. Later instances then find it and skip this block.
				if (entryType == null)
				{
					entryType = new EntryType("KUH", "Kinderuntersuchungsheft", string.Empty, System.Drawing.Color.White, false, SystemEntryType.Kinderuntersuchungsheft, false, BooleanOrUnknown.True, true, 0);
					// The entry type is saved in its own transaction on the shared context, which
					// is committed before the constructor returns.
					_Context.BeginTransaction();
					try
					{
						entryTypeDataAccess.SaveEntryType(entryType);
						_Context.Commit();
					}
					catch
					{
						// On any failure the transaction is rolled back and the original exception
						// is rethrown, so no half-created entry type remains.
						_Context.Rollback();
						throw;
					}
				}

				// Keeps a strategy that is already set; in the shown code the field is still null
				// here, so the history-free update is assigned.
				if (_UpdateStrategy == null)
				{
					_UpdateStrategy = new Updater(UpdateKinderuntersuchungsWithoutHistory);
				}

				// Reached only when the entry type lookup or creation succeeded.
				_IsInitialized = true;
			}
			catch (SqlException e)
			{
				// Only SqlException becomes an init exception; other exceptions leave the
				// constructor unwrapped.
				throw new KinderUHeftDalInitException(SR.DALException_DataBaseInitException, e);
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Pruefen ob fuer den Patienten bereits ein KUH existiert
		/// </summary>
		/// <param name="pPatientId">PatientenId</param>
		/// <returns>True/False : vorhanden/nicht vorhanden</returns>
		//-----------------------------------------------------------------------
		private bool KinderuntersuchungsheftExists(long pPatientId)
		{
			// Counts the patient's booklets through a stored procedure and reads the count from
			// the NrOfDoc column of the first row.
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_spCountKinderUHeftDocumentation))
			{
				try
				{
					command.AddInParameter("PatientID", System.Data.DbType.Int64, pPatientId);
					_Context.ExecuteScalar(command);
					DataSet dataSet = _Context.ExecuteDataSet(command);

					// The column is cast directly to int, so the procedure must return it as an
					// integer in the first row of the first table.
					int result = (int)dataSet.Tables[0].Rows[0]["NrOfDoc"];
					return result > 0 ? true : false;
				}
				catch (SqlException e)
				{
					throw new KinderUHeftLoadException(SR.LoadException_SQLException, e);
				}
			}
		}

		//-----------------------------------------------------------------------
		/// <summary>
		///  Erstellen eines neuen Kinderuntersuchungsheftes
		/// </summary>
		/// <param name="pPatientId">Patientenid</param>
		/// <returns>KinderuntersuchungsheftBO</returns>
		//-----------------------------------------------------------------------
		private KinderuntersuchungsheftBO LoadInitialKinderuntersuchungsheft(long pPatientId)
		{
			// Builds an unsaved booklet with every examination object present, so later code can
			// address each instance without null checks.
			KinderuntersuchungsheftBO kinderuntersuchungsheft = new KinderuntersuchungsheftBO();
			kinderuntersuchungsheft.U1BOInstanz = new U1BO();
			kinderuntersuchungsheft.U2BOInstanz = new U2BO();
			kinderuntersuchungsheft.U3BOInstanz = new U3BO();
			kinderuntersuchungsheft.U4BOInstanz = new U4BO();
			kinderuntersuchungsheft.U5BOInstanz = new U5BO();
			kinderuntersuchungsheft.U6BOInstanz = new U6BO();
			kinderuntersuchungsheft.U7BOInstanz = new U7BO();
			kinderuntersuchungsheft.U8BOInstanz = new U8BO();
			kinderuntersuchungsheft.U9BOInstanz = new U9BO();
			kinderuntersuchungsheft.U10J1BOInstanz = new U10J1BO();
			kinderuntersuchungsheft.U3HueftsonographieBOInstanz = new U3HueftsonographieBO();
			// The booklet date is set to the creation time; the examination dates stay unset until
			// entered.
			kinderuntersuchungsheft.Date = DateTime.Now;
			kinderuntersuchungsheft.InitText();
			kinderuntersuchungsheft.PatientId = pPatientId;
			// Local booklets use the local patient id as external patient id.
			kinderuntersuchungsheft.ExtPatientId = pPatientId;
			// Zero until SaveKinderuntersuchungsheft replaces it with the DocId returned by the
			// insert.
			kinderuntersuchungsheft.ExtDocId = 0;
			// The root id comes from the current user's organisation.
			kinderuntersuchungsheft.P4MId = World.Instance.CurrentUser.Organisation.RootOID;
			// Copies patient data in; this repeats the patient lookup done by
			// CreateKinderuntersuchungsheft.
			SetPatientData(kinderuntersuchungsheft, pPatientId);
			// Must run after every examination object above has been created, because
			// SetStatusOffen dereferences them without null checks.
			SetStatusOffen(kinderuntersuchungsheft);
			return kinderuntersuchungsheft;
		}

		//-----------------------------------------------------------------------
		/// <summary>
		/// Aendern eines Kinderuntersuchungsheftes ohne es in die History zu schreiben
		/// </summary>
		/// <param name="entry">PatientenaktenEintrag mit Detail Typ KInderuntersuchungsheft</param>
		///<exception cref="InvalidOperationException"> got no id for the kindeuntersuchungsheft </exception>
		//-----------------------------------------------------------------------
		private void UpdateKinderuntersuchungsWithoutHistory(PatientRecordEntry entry)
		{
			// Updates the booklet row in place and then saves its record entry with a new date,
			// doctor and text, without writing a history record.
			if (entry == null)
			{
				throw new ArgumentNullException("entry");
			}

			if (!_IsInitialized)
			{
				throw new DatabaseException(SR.DALException_DalNotInitialized);
			}

			// Same detail and patient checks as save, so an update can never store a booklet
			// without a positive PatientId.
			KinderuntersuchungsheftBO kinderuntersuchungsheft = entry.EntryDetail as KinderuntersuchungsheftBO;

			if (kinderuntersuchungsheft == null)
			{
				throw new ArgumentNullException("pKinderuntersuchungsheft");
			}
			if (!(kinderuntersuchungsheft.PatientId > 0))
			{
				throw new KinderUHeftSaveException(string.Format(SR.LoadException_NoPatient, kinderuntersuchungsheft.PatientId));
			}

			_Context.CheckRequiredTransaction();
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_spUpdateKinderUHeftDocumentation))
			{
				try
				{
					// DocId picks the row to update; the remaining parameters are the same ones
					// the insert uses.
					command.AddInParameter("DocId", System.Data.DbType.Int64, kinderuntersuchungsheft.Id);
					bool hasExamination = false;
					// As in save, the imported flag decides whether CDAs are regenerated or sent
					// as stored.
					if (!_IsImported)
					{
						hasExamination = AddInsertParameters(command, kinderuntersuchungsheft);
					}
					else
					{
						hasExamination = AddInsertParameterForImport(command, kinderuntersuchungsheft);
					}
					// Without any examination the method returns without executing anything and
					// without an error.
					if (hasExamination)
					{
						// remember the exam
						_Context.ExecuteScalar(command);
						// check if we got an id for the documentation
						if (!kinderuntersuchungsheft.ReferencedRecordEntryId.HasValue)
						{
							// This check runs after the row update has been executed; the
							// InvalidOperationException thrown here is turned by the catch below
							// into a save exception.
							throw new InvalidOperationException(SR.UpdateException_PhrEntryMissing);
						}

						PatientRecordEntryDataAccess patientRecordEntryDal = new PatientRecordEntryDataAccess(_Context);
						// update the phr date
						entry.TimeInserted = kinderuntersuchungsheft.Date.Value;
						// update the doctor working on the entry
						entry.UserId = kinderuntersuchungsheft.DocumentingDoctorId;

						// create the text
						string updateText = SR.DocumentationUpdated;
						// SR.DocumentationUpdated is used as a format string, with the booklet
						// date filling its first placeholder.
						kinderuntersuchungsheft.Text = string.Format(updateText, kinderuntersuchungsheft.Date.Value.ToShortDateString());
						// save the entry with out generating a history
						patientRecordEntryDal.SaveEntry(entry);
					}
				}
				catch (SqlException e)
				{
					// SQL errors during the update or the entry save are rewrapped as a save
					// exception with the update message.
					throw new KinderUHeftSaveException(SR.UpdateException_SQLException, e);
				}
				catch (InvalidOperationException e)
				{
					throw new KinderUHeftSaveException(SR.InternalException, e);
				}
			}
		}
		#region Weiterleitungsmethoden

		//-----------------------------------------------------------------------
		/// <summary>
		/// Direktupdate  ausgehend von Kinderuntersuchungsheft ID (ohne TransactionsHistorie)
		/// </summary>
		/// <param name="pKinderUHeft">KinderUntersuchungsheft</param>
		//-----------------------------------------------------------------------
		private void UpdateKinderuntersuchungsheftById(KinderuntersuchungsheftBO pKinderUHeft)
		{
			// Writes the frame CDA and the external doc id to an existing row identified by DocId.
			_Context.CheckRequiredTransaction();
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_spUpdateKinderUHeftDocumentationById))
			{
				// A local booklet always gets a newly generated frame CDA; an imported one keeps
				// its given frame CDA and only gets a generated one when none is present.
				if (pKinderUHeft.CDA == null || !_IsImported)
				{
					KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
					pKinderUHeft.CDA = writer.CreateRahmendokument(pKinderUHeft);
				}

				command.AddInParameter("DocId", System.Data.DbType.Int64, pKinderUHeft.Id);
				// The frame CDA is sent as its InnerXml string in an XML-typed parameter.
				command.AddInParameter("CDAKUHDocument", System.Data.DbType.Xml, pKinderUHeft.CDA.InnerXml);
				command.AddInParameter("ExtDocID", System.Data.DbType.Int64, pKinderUHeft.ExtDocId);
				_Context.ExecuteScalar(command);
			}
		}
		#endregion Weiterleitungsmethoden

		#region privateDataMethoden
		/// <summary>
		/// Pruefen der vorhandenen Untersuchungen des KUH auf Standardwerte
		/// </summary>
		/// <param name="pKinderUHeft">Das Heft</param>
		private void CheckBOsForDefault(KinderuntersuchungsheftBO pKinderUHeft)
		{
			// Runs the default check of each examination that is present; null instances are
			// skipped. U10/J1 is checked first.
			if (pKinderUHeft.U10J1BOInstanz != null)
			{
				pKinderUHeft.U10J1BOInstanz.CheckU10J1BOForDefaults();
			}
			if (pKinderUHeft.U2BOInstanz != null)
			{
				pKinderUHeft.U2BOInstanz.CheckU2BOForDefaults();
			}
			if (pKinderUHeft.U3BOInstanz != null)
			{
				pKinderUHeft.U3BOInstanz.CheckU3BOForDefaults();
			}
			if (pKinderUHeft.U4BOInstanz != null)
			{
				pKinderUHeft.U4BOInstanz.CheckU4BOForDefaults();
			}
			if (pKinderUHeft.U5BOInstanz != null)
			{
				pKinderUHeft.U5BOInstanz.CheckU5BOForDefaults();
			}
			if (pKinderUHeft.U6BOInstanz != null)
			{
				pKinderUHeft.U6BOInstanz.CheckU6BOForDefaults();
			}
			if (pKinderUHeft.U7BOInstanz != null)
			{
				pKinderUHeft.U7BOInstanz.CheckU7BOForDefaults();
			}
			if (pKinderUHeft.U8BOInstanz != null)
			{
				pKinderUHeft.U8BOInstanz.CheckU8BOForDefaults();
			}
			if (pKinderUHeft.U9BOInstanz != null)
			{
				pKinderUHeft.U9BOInstanz.CheckU9BOForDefaults();
			}
			if (pKinderUHeft.U3HueftsonographieBOInstanz != null)
			{
				pKinderUHeft.U3HueftsonographieBOInstanz.CheckU3SonoForDefaults();
			}
		}
		/// <summary>
		/// Generieren der Parameter für den DatabaseCommand beim Speichern bzw. Updaten eines Kinderuntersuchungsheftes
		/// </summary>
		/// <param name="pWrapper">der Command Wrapper</param>
		/// <param name="pKinderuntersuchungsheft">das Kinderuntersuchungsheft</param>
		/// <returns>true, falls eine Instanz eine Untersuchung enthält</returns>
		private bool AddInsertParameters(DBCommandWrapper pWrapper, KinderuntersuchungsheftBO pKinderuntersuchungsheft)
		{
			// Adds every parameter for the insert or update procedure, generating the CDA of each
			// examination that has a real date. It returns true when at least one examination was
			// added.
			KinderuntersuchungsheftWriter writer = new KinderuntersuchungsheftWriter();
			LocalWriter localWriter = new LocalWriter();
			bool hasExamination = false;
			// The identity parameters are always added, whether or not any examination is present.
			pWrapper.AddInParameter("PatientID", System.Data.DbType.Int64, pKinderuntersuchungsheft.PatientId);
			pWrapper.AddInParameter("ExtDocID", System.Data.DbType.Int64, pKinderuntersuchungsheft.ExtDocId);
			pWrapper.AddInParameter("ExtPatientID", System.Data.DbType.Int64, pKinderuntersuchungsheft.ExtPatientId);
			pWrapper.AddInParameter("P4MID", System.Data.DbType.String, pKinderuntersuchungsheft.P4MId);

			// An examination counts only when its object exists, its date has a value and that
			// date is not DateTime.MinValue; a date of MinValue is treated like no examination.
			if ((pKinderuntersuchungsheft.U1BOInstanz != null) && pKinderuntersuchungsheft.U1BOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U1BOInstanz.Date)
			{
				XmlDocument cda = writer.CreateCDAU1(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU1Document", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				// A null value is still added, so the procedure always receives every examination
				// parameter. For example, with only U3 dated, just CDAU3Document carries XML and
				// the method returns true.
				pWrapper.AddInParameter("CDAU1Document", System.Data.DbType.Xml, null);
			}
			if ((pKinderuntersuchungsheft.U2BOInstanz != null) && pKinderuntersuchungsheft.U2BOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U2BOInstanz.Date)
			{
				XmlDocument cda = writer.CreateCDAU2(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU2Document", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU2Document", System.Data.DbType.Xml, null);
			}
			if ((pKinderuntersuchungsheft.U3BOInstanz != null) && pKinderuntersuchungsheft.U3BOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U3BOInstanz.Date)
			{
				XmlDocument cda = writer.CreateCDAU3(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU3Document", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU3Document", System.Data.DbType.Xml, null);
			}
			if ((pKinderuntersuchungsheft.U4BOInstanz != null) && pKinderuntersuchungsheft.U4BOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U4BOInstanz.Date)
			{
				XmlDocument cda = writer.CreateCDAU4(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU4Document", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU4Document", System.Data.DbType.Xml, null);
			}
			if ((pKinderuntersuchungsheft.U5BOInstanz != null) && pKinderuntersuchungsheft.U5BOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U5BOInstanz.Date)
			{
				XmlDocument cda = writer.CreateCDAU5(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU5Document", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU5Document", System.Data.DbType.Xml, null);
			}
			if ((pKinderuntersuchungsheft.U6BOInstanz != null) && pKinderuntersuchungsheft.U6BOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U6BOInstanz.Date)
			{
				XmlDocument cda = writer.CreateCDAU6(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU6Document", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU6Document", System.Data.DbType.Xml, null);
			}
			if ((pKinderuntersuchungsheft.U7BOInstanz != null) && pKinderuntersuchungsheft.U7BOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U7BOInstanz.Date)
			{
				XmlDocument cda = writer.CreateCDAU7(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU7Document", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU7Document", System.Data.DbType.Xml, null);
			}
			if ((pKinderuntersuchungsheft.U8BOInstanz != null) && pKinderuntersuchungsheft.U8BOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U8BOInstanz.Date)
			{
				XmlDocument cda = writer.CreateCDAU8(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU8Document", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU8Document", System.Data.DbType.Xml, null);
			}
			if ((pKinderuntersuchungsheft.U9BOInstanz != null) && pKinderuntersuchungsheft.U9BOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U9BOInstanz.Date)
			{
				XmlDocument cda = writer.CreateCDAU9(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU9Document", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU9Document", System.Data.DbType.Xml, null);
			}
			if ((pKinderuntersuchungsheft.U10J1BOInstanz != null) && pKinderuntersuchungsheft.U10J1BOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U10J1BOInstanz.Date)
			{
				// The U10/J1 column is filled by CreateCDAJ1.
				XmlDocument cda = writer.CreateCDAJ1(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU10J1Document", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU10J1Document", System.Data.DbType.Xml, null);
			}

			// The hip sonography uses the same date rule as the other examinations and counts
			// toward the return value.
			if ((pKinderuntersuchungsheft.U3HueftsonographieBOInstanz != null) && pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.Date.HasValue && DateTime.MinValue != pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.Date)
			{
				XmlDocument cda = writer.CreateCDAHueftSono(pKinderuntersuchungsheft);
				pWrapper.AddInParameter("CDAU3SonoDocument", System.Data.DbType.Xml, cda.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU3SonoDocument", System.Data.DbType.Xml, null);
			}

			// The frame CDA is built after all examinations and stored on the booklet, so
			// UpdateKinderuntersuchungsheftById and later readers see the same document.
			if (_MustSave)
			{
				XmlDocument cda = writer.CreateRahmendokument(pKinderuntersuchungsheft);
				pKinderuntersuchungsheft.CDA = cda;
				pWrapper.AddInParameter("CDAKUHDocument", System.Data.DbType.Xml, cda.InnerXml);
			}


			// The local XML is always rebuilt from the booklet and sent, even when no examination
			// is present.
			XmlDocument localCDA = localWriter.WriteDataToLocalXML(pKinderuntersuchungsheft);
			pWrapper.AddInParameter("LocalDocument ", System.Data.DbType.Xml, localCDA.InnerXml);

			// A false result makes the callers skip execution: save then throws, and update
			// returns without a change.
			return hasExamination;
		}

		/// <summary>
		/// Generieren der Parameter für den DatabaseCommand beim Speichern eines importierten Kinderuntersuchungsheftes
		/// </summary>
		/// <param name="pWrapper">der Command Wrapper</param>
		/// <param name="pKinderuntersuchungsheft">das Kinderuntersuchungsheft</param>
		/// <returns>true, falls eine Instanz eine Untersuchung enthält</returns>
		private bool AddInsertParameterForImport(DBCommandWrapper pWrapper, KinderuntersuchungsheftBO pKinderuntersuchungsheft)
		{
			// Adds the same parameters as AddInsertParameters but takes each CDA as stored on the
			// booklet. Every examination object must be non-null, because its CDA is read without
			// a null check.
			bool hasExamination = false;
			LocalWriter localWriter = new LocalWriter();
			pWrapper.AddInParameter("PatientID", System.Data.DbType.Int64, pKinderuntersuchungsheft.PatientId);
			pWrapper.AddInParameter("ExtDocID", System.Data.DbType.Int64, pKinderuntersuchungsheft.ExtDocId);
			pWrapper.AddInParameter("ExtPatientID", System.Data.DbType.Int64, pKinderuntersuchungsheft.ExtPatientId);
			pWrapper.AddInParameter("P4MID", System.Data.DbType.String, pKinderuntersuchungsheft.P4MId);

			// An examination counts as present when its CDA is set, regardless of any date; a null
			// CDA sends a null parameter.
			if (pKinderuntersuchungsheft.U1BOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU1Document", System.Data.DbType.Xml, pKinderuntersuchungsheft.U1BOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU1Document", System.Data.DbType.Xml, null);
			}
			if (pKinderuntersuchungsheft.U2BOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU2Document", System.Data.DbType.Xml, pKinderuntersuchungsheft.U2BOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU2Document", System.Data.DbType.Xml, null);
			}
			if (pKinderuntersuchungsheft.U3BOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU3Document", System.Data.DbType.Xml, pKinderuntersuchungsheft.U3BOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU3Document", System.Data.DbType.Xml, null);
			}
			if (pKinderuntersuchungsheft.U4BOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU4Document", System.Data.DbType.Xml, pKinderuntersuchungsheft.U4BOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU4Document", System.Data.DbType.Xml, null);
			}
			if (pKinderuntersuchungsheft.U5BOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU5Document", System.Data.DbType.Xml, pKinderuntersuchungsheft.U5BOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU5Document", System.Data.DbType.Xml, null);
			}
			if (pKinderuntersuchungsheft.U6BOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU6Document", System.Data.DbType.Xml, pKinderuntersuchungsheft.U6BOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU6Document", System.Data.DbType.Xml, null);
			}
			if (pKinderuntersuchungsheft.U7BOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU7Document", System.Data.DbType.Xml, pKinderuntersuchungsheft.U7BOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU7Document", System.Data.DbType.Xml, null);
			}
			if (pKinderuntersuchungsheft.U8BOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU8Document", System.Data.DbType.Xml, pKinderuntersuchungsheft.U8BOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU8Document", System.Data.DbType.Xml, null);
			}
			if (pKinderuntersuchungsheft.U9BOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU9Document", System.Data.DbType.Xml, pKinderuntersuchungsheft.U9BOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU9Document", System.Data.DbType.Xml, null);
			}

			if (pKinderuntersuchungsheft.U10J1BOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU10J1Document", System.Data.DbType.Xml, pKinderuntersuchungsheft.U10J1BOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU10J1Document", System.Data.DbType.Xml, null);
			}

			if (pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.CDA != null)
			{
				pWrapper.AddInParameter("CDAU3SonoDocument", System.Data.DbType.Xml, pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.CDA.InnerXml);
				hasExamination = true;
			}
			else
			{
				pWrapper.AddInParameter("CDAU3SonoDocument", System.Data.DbType.Xml, null);
			}

			// The frame CDA is always sent on this path, so an imported booklet must carry one.
			pWrapper.AddInParameter("CDAKUHDocument", System.Data.DbType.Xml, pKinderuntersuchungsheft.CDA.InnerXml);

			// The local XML is written from the booklet, which for an existing import holds the
			// local data loaded from the stored row.
			XmlDocument localCDA = localWriter.WriteDataToLocalXML(pKinderuntersuchungsheft);
			pWrapper.AddInParameter("LocalDocument ", System.Data.DbType.Xml, localCDA.InnerXml);

			return hasExamination;
		}

		/// <summary>
		/// Einlesen aller Daten zu den Untersuchungen auf dem Kinderuntersuchungsheft aus den CDAs, zusaetzliche Daten aus dem Local XML
		/// </summary>
		/// <param name="pAlleUntersuchungen">Dictionary mit den CDAs kit deren NAmen als Key</param>
		/// <param name="pLocalXml">Local XML</param>
		/// <returns>KinderuntersuchungsheftBO</returns>
		private KinderuntersuchungsheftBO ReadDataFromXML(Dictionary<string, XmlDocument> pAlleUntersuchungen, XmlDocument pLocalXml)
		{
			// Starts from an empty booklet and lets each reader fill only the examinations whose
			// key is present, then applies the local XML.
			KinderuntersuchungsheftBO kinderuntersuchungsheft = new KinderuntersuchungsheftBO();

			// Keys must match those LoadKinderuntersuchungsheft adds: U1 to U10 and U3Sono.
			if (pAlleUntersuchungen.ContainsKey("U1"))
			{
				KinderuntersuchungsheftReader.ReadDataForU1(kinderuntersuchungsheft, pAlleUntersuchungen["U1"]);
			}
			if (pAlleUntersuchungen.ContainsKey("U2"))
			{
				KinderuntersuchungsheftReader.ReadDataForU2(kinderuntersuchungsheft, pAlleUntersuchungen["U2"]);
			}
			if (pAlleUntersuchungen.ContainsKey("U3"))
			{
				KinderuntersuchungsheftReader.ReadDataForU3(kinderuntersuchungsheft, pAlleUntersuchungen["U3"]);
			}
			if (pAlleUntersuchungen.ContainsKey("U3Sono"))
			{
				KinderuntersuchungsheftReader.ReadDataForU3HueftSonographie(kinderuntersuchungsheft, pAlleUntersuchungen["U3Sono"]);
			}
			if (pAlleUntersuchungen.ContainsKey("U4"))
			{
				KinderuntersuchungsheftReader.ReadDataForU4(kinderuntersuchungsheft, pAlleUntersuchungen["U4"]);
			}
			if (pAlleUntersuchungen.ContainsKey("U5"))
			{
				KinderuntersuchungsheftReader.ReadDataForU5(kinderuntersuchungsheft, pAlleUntersuchungen["U5"]);
			}
			if (pAlleUntersuchungen.ContainsKey("U6"))
			{
				KinderuntersuchungsheftReader.ReadDataForU6(kinderuntersuchungsheft, pAlleUntersuchungen["U6"]);
			}
			if (pAlleUntersuchungen.ContainsKey("U7"))
			{
				KinderuntersuchungsheftReader.ReadDataForU7(kinderuntersuchungsheft, pAlleUntersuchungen["U7"]);
			}
			if (pAlleUntersuchungen.ContainsKey("U8"))
			{
				KinderuntersuchungsheftReader.ReadDataForU8(kinderuntersuchungsheft, pAlleUntersuchungen["U8"]);
			}
			if (pAlleUntersuchungen.ContainsKey("U9"))
			{
				KinderuntersuchungsheftReader.ReadDataForU9(kinderuntersuchungsheft, pAlleUntersuchungen["U9"]);
			}
			if (pAlleUntersuchungen.ContainsKey("U10"))
			{
				KinderuntersuchungsheftReader.ReadDataForU10J1(kinderuntersuchungsheft, pAlleUntersuchungen["U10"]);
			}
			// The local XML is read after all CDAs, as the last step of filling the booklet.
			LocalReader.ReadDataFromLocalXML(kinderuntersuchungsheft, pLocalXml);
			return kinderuntersuchungsheft;
		}

		/// <summary>
		/// Setzen aller Status auf offen
		/// </summary>
		/// <param name="pKinderuntersuchungsheft"></param>
		private void SetStatusOffen(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
		{
			// Every instance named here must exist; LoadInitialKinderuntersuchungsheft creates
			// them all before calling this method.
			pKinderuntersuchungsheft.U10J1BOInstanz.SetU10J1UntersuchungsstatusOffen();
			pKinderuntersuchungsheft.U2BOInstanz.SetU2BOUntersuchungsstatusOffen();
			pKinderuntersuchungsheft.U3BOInstanz.SetU3BOUntersuchungsstatusOffen();
			pKinderuntersuchungsheft.U4BOInstanz.SetU4BOUntersuchungsstatusOffen();
			pKinderuntersuchungsheft.U5BOInstanz.SetU5BOUntersuchungsstatusOffen();
			pKinderuntersuchungsheft.U6BOInstanz.SetU6BOUntersuchungsstatusOffen();
			pKinderuntersuchungsheft.U7BOInstanz.SetU7BOUntersuchungsstatusOffen();
			pKinderuntersuchungsheft.U8BOInstanz.SetU8BOUntersuchungsstatusOffen();
			pKinderuntersuchungsheft.U9BOInstanz.SetU9BOUntersuchungsstatusOffen();
			pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.SetU3SonoUntersuchungsstatusOffen();
		}
		/// <summary>
		/// Übertragen der Patientendaten in das Heft
		/// </summary>
		/// <param name="pKinderuntersuchungsheft">KinderuntersuchungsheftBO</param>
		/// <param name="pPatientId">Patientenid</param>
		/// <exception cref="KinderUHeftLoadException">No patient in the db</exception>
		private void SetPatientData(KinderuntersuchungsheftBO pKinderuntersuchungsheft, long pPatientId)
		{
			// Loads the patient in the current user's organisation and copies contact and birth
			// data into the booklet; a missing patient throws a load exception.
			Dorrezo.Evlerio.Dal.PatientManagement.DataAccessPatient patientDataAccess = new Dorrezo.Evlerio.Dal.PatientManagement.DataAccessPatient(_Context, World.Instance.CurrentUser.Organisation.ID);
			Patient patient = patientDataAccess.GetPatientByID(pPatientId);
			if (patient == null)
			{
				throw new KinderUHeftLoadException(string.Format(SR.LoadException_NoPatient, pPatientId));
			}

			pKinderuntersuchungsheft.PatientLastname = patient.Name;
			pKinderuntersuchungsheft.PatientFirstname = patient.FirstName;
			// BirthDate is read as ddMMyyyy and reordered to yyyyMMdd; "03042015" becomes "2015" +
			// "04" + "03" = "20150403". Substring needs at least eight characters.
			pKinderuntersuchungsheft.PatientBirthTime = patient.BirthDate.Substring(4, 4) + patient.BirthDate.Substring(2, 2) + patient.BirthDate.Substring(0, 2);
			pKinderuntersuchungsheft.PatientAddress = patient.Street;
			pKinderuntersuchungsheft.PatientCity = patient.Country;
			pKinderuntersuchungsheft.PatientPostalCode = patient.ZipCode;
			pKinderuntersuchungsheft.PatientCity = patient.City;
			pKinderuntersuchungsheft.PatientPhoneNumber = patient.PhonePrivate;
			pKinderuntersuchungsheft.PatientEmail = patient.EmailPrivate;
			pKinderuntersuchungsheft.PatientBirthCity = patient.PlaceOfBirth;
			pKinderuntersuchungsheft.PatientGender = patient.Gender;
			try
			{
				// Parses the same ddMMyyyy string with the German culture; when parsing throws,
				// the exception is swallowed and PatientBirthDate keeps its previous value.
				pKinderuntersuchungsheft.PatientBirthDate = DateTime.ParseExact(patient.BirthDate, "ddMMyyyy", new CultureInfo("de-DE"));
			}
			catch
			{
			}

			// Without a KVK record the insurance name is set to an empty string rather than null.
			pKinderuntersuchungsheft.InsuranceName = patient.KVK != null ? patient.KVK.KVName : string.Empty;
		}

		/// <summary>
		/// Schreiben einer CDA auf die Platte
		/// </summary>
		/// <param name="pUntersuchung">Untersuchung</param>
		/// <param name="pCDA">CDA</param>
		private void WriteToDisk(string pUntersuchung, XmlDocument pCDA)
		{
			StreamWriter sw = null;
			string fileName = "..\\" + pUntersuchung + "-CDA-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
			string tmpString = pCDA.InnerXml;
			tmpString = tmpString.Replace(@"<value type=", @"<value xsi:type=");
			tmpString = tmpString.Replace(@"<effectiveTime type=", @"<effectiveTime xsi:type=");
			tmpString = tmpString.Replace(@"<numerator type=", @"<numerator xsi:type=");
			tmpString = tmpString.Replace(@"<denominator type=", @"<denominator xsi:type=");
			tmpString = tmpString.Replace(@"schemaLocation", @"xsi:schemaLocation");
			tmpString = tmpString.Replace(@"<ClinicalDocument xmlns="""">", @"<?xml version=""1.0"" encoding=""UTF-8""?> <ClinicalDocument xmlns= ""urn:hl7-org:v3"" xmlns:sch=""http://www.ascc.net/xml/schematron"" xmlns:mif=""urn:hl7-org:v3/mif"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" >");

			try
			{
				sw = new StreamWriter(fileName);
				sw.Write(tmpString);
				sw.Flush();
				sw.Close();
			}
			finally
			{
				if (sw != null)
					sw.Dispose();
			}
		}

		/// <summary>
		/// Pfad der Chart XMLs
		/// </summary>
		/// <param name="pName">Name des zu ladenden Diagramms</param>
		/// <returns>Dateiname</returns>
		private string GetFileName(string pName)
		{
			// The chart folder is resolved from the location of the executing assembly, not from
			// the current working directory.
			FileInfo info = new FileInfo(Assembly.GetExecutingAssembly().Location);
			return info.DirectoryName + "\\Graphics\\" + pName + ".xml";
		}
		#endregion privateDataMethoden
		#endregion METHODS

		#region DELEGATES

		private delegate void Updater(PatientRecordEntry entry);

		#endregion DELEGATES
	}

	#endregion CLASS DEFINITION
}
