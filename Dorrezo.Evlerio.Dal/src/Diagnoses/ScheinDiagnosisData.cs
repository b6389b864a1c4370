using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Dal.EmergencyManagement;
using Dorrezo.Evlerio.Dal.PatientManagement;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
	/// <summary>
	/// Spezifische Klasse zur Behandlung der Scheindiagnosen. 
	/// </summary>
	public class ScheinDiagnosisData
	{
		/// <summary>
		/// Context shared by every call; helper data-access objects created in the methods get this
		/// same instance, so their work runs on the same connection and transaction the context
		/// holds.
		/// </summary>
		private DbContext _Context;

		public ScheinDiagnosisData(DbContext ctx)
		{
			// A null context is rejected here so that no method needs to check it later.
			if (ctx == null)
				throw new ArgumentNullException("ctx");

			_Context = ctx;
		}

		/// <summary>
		/// Speichert ein ScheinDiagnosis Objekt in der Datenbank, indem die entsprechende Stored Procedure aufgerufen wird.
		/// </summary>
		private long SaveScheinDiagnosis(ScheinDiagnosis scheinDiagnosis)
		{
			// Inserts one row and returns the new schein diagnosis id; a permanent (continuous)
			// diagnosis goes to a separate insert procedure, while the update path below uses a
			// single procedure with a continuous flag instead.
			DBCommandWrapper wrapper = null;
			if (!scheinDiagnosis.Permanent)
			{
				wrapper = _Context.GetStoredProcCommandWrapper("sp_insertScheinDiagnosis");
			}
			else
			{
				wrapper = _Context.GetStoredProcCommandWrapper("sp_insertScheinDiagnosisContinuous");
			}
			wrapper.AddInParameter("date", DbType.DateTime, scheinDiagnosis.Date);
			wrapper.AddInParameter("schein_id", DbType.Int64, scheinDiagnosis.PatientVisitId);
			wrapper.AddInParameter("mandator_id", DbType.Int64, scheinDiagnosis.UserId);
			// The sureness and side enums are stored as their integer values;
			// GetScheinDiagnosisByData casts them back the same way.
			wrapper.AddInParameter("FK6003", DbType.Int32, (int)scheinDiagnosis.FK6003);
			wrapper.AddInParameter("FK6004", DbType.Int32, (int)scheinDiagnosis.FK6004);
			// The FK6006 and FK6008 string lists are stored as XML text, and the readers below
			// turn them back with DeserializeObjectFromXml.
			wrapper.AddInParameter("FK6006", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(scheinDiagnosis.FK6006));
			wrapper.AddInParameter("FK6008", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(scheinDiagnosis.FK6008));
			// CustomDiagnosis must already hold its database id, which is why
			// InsertScheinDiagnosisAndPhr saves the custom diagnosis before calling this method.
			wrapper.AddInParameter("custom_diagnosis_id", DbType.Int64, scheinDiagnosis.CustomDiagnosis.CustomId);
			wrapper.AddInParameter("schein_IsRelevant", DbType.Boolean, scheinDiagnosis.IsAbrechnungsrelevant);

			long ret_id = 0;

			try
			{
				// The unboxing cast needs the procedure's scalar to be a non-null Int64; a DBNull
				// or any other type throws InvalidCastException here.
				ret_id = (long)_Context.ExecuteScalar(wrapper);
			}
			catch (SqlException)
			{
				throw;
			}
			finally
			{
				// The wrapper is disposed in finally, so it is released whether or not the insert
				// throws.
				wrapper.Dispose();
			}

			return ret_id;
		}



		/// <summary>
		/// Löscht eine ScheinDiagnosis wird aus der Datenbank entfernt.
		/// </summary>
		private bool DeleteScheinDiagnosis(long scheinDiagnosisId)
		{
			// The result is set to true right after ExecuteNonQuery returns; any exception leaves
			// the method, so a call that returns at all returns true.
			bool success = false;

			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_deleteScheinDiagnosis"))
			{
				wrapper.AddInParameter("schein_diagnosis_id", DbType.Int64, scheinDiagnosisId);
				try
				{
					_Context.ExecuteNonQuery(wrapper);
					success = true;
				}
				catch (SqlException)
				{
					throw;
				}
			}
			return success;
		}

		/// <summary>
		/// Overwrites every stored field of an existing row, keyed by ScheinDiagnosisId, including
		/// the continuous flag and the billing-relevance flag.
		/// </summary>
		internal void UpdateScheinDiagnosis(ScheinDiagnosis scheinDiagnosis)
		{
			if (scheinDiagnosis == null)
				throw new ArgumentNullException("scheinDiagnosis");

			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_updateScheinDiagnosisWithRelevance"))
			{
				wrapper.AddInParameter("schein_diagnosis_id", DbType.Int64, scheinDiagnosis.ScheinDiagnosisId);
				wrapper.AddInParameter("date", DbType.DateTime, scheinDiagnosis.Date);
				wrapper.AddInParameter("schein_id", DbType.Int64, scheinDiagnosis.PatientVisitId);
				wrapper.AddInParameter("mandator_id", DbType.Int64, scheinDiagnosis.UserId);
				wrapper.AddInParameter("FK6003", DbType.Int32, (int)scheinDiagnosis.FK6003);
				wrapper.AddInParameter("FK6004", DbType.Int32, (int)scheinDiagnosis.FK6004);
				// Only the custom diagnosis id is written here; changes to the custom diagnosis
				// itself must be saved separately, as EditScheinDiagnosisAndPhrEntry does first.
				wrapper.AddInParameter("custom_diagnosis_id", DbType.Int64, scheinDiagnosis.CustomDiagnosis.CustomId);
				wrapper.AddInParameter("FK6006", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(scheinDiagnosis.FK6006));
				wrapper.AddInParameter("FK6008", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(scheinDiagnosis.FK6008));
				wrapper.AddInParameter("continuous", DbType.Boolean, scheinDiagnosis.Permanent);
				wrapper.AddInParameter("schein_IsRelevant", DbType.Boolean, scheinDiagnosis.IsAbrechnungsrelevant);
				try
				{
					_Context.ExecuteNonQuery(wrapper);
				}
				catch (SqlException)
				{
					throw;
				}
			}
		}
		/// <summary>
		/// Liefert eine Scheindiagnose zurück.
		/// </summary>
		public ScheinDiagnosis GetScheinDiagnosisById(long scheinDiagnosisId)
		{
			// Returns null when the procedure yields no row; only the first row is read.
			ScheinDiagnosis scheinDiagnosis = null;
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_getScheinDiagnosisByID"))
			{
				wrapper.AddInParameter("schein_diagnosis_id", DbType.Int64, scheinDiagnosisId);
				using (IDataReader reader = _Context.ExecuteReader(wrapper))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					if (reader.Read())
					{
						// Passing true makes the mapper take PatientVisitId from the
						// patient_visit_id column, and 0 makes it read the patient id from the
						// patient_nr column.
						scheinDiagnosis = GetScheinDiagnosisByData(drh, true, 0);
						return scheinDiagnosis;
					}
				}
			}
			return scheinDiagnosis;
		}


		/// <summary>
		/// Liefert alle Scheindiagnosen zurück die zu einem Patienten gehören.
		/// </summary>
		public List<ScheinDiagnosis> GetAllDiagnosisOfPatient(long patientId)
		{
			// Returns an empty list, never null, when the patient has no diagnoses.
			List<ScheinDiagnosis> scheinDiagnoses = new List<ScheinDiagnosis>();

			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_getAllDiagnosisOfPatient"))
			{
				wrapper.AddInParameter("patient_id", DbType.Int64, patientId);
				using (IDataReader reader = _Context.ExecuteReader(wrapper))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					while (reader.Read())
					{
						// The known patientId is passed so every custom diagnosis gets it directly
						// instead of reading patient_nr from the row.
						ScheinDiagnosis scheinDiagnosis = GetScheinDiagnosisByData(drh, true, patientId);
						scheinDiagnoses.Add(scheinDiagnosis);
					}
				}
			}

			return scheinDiagnoses;
		}


		/// <summary>
		/// Liefert alle Scheindiagnosen zurück die zu einem Schein gehören.
		/// </summary>
		public List<ScheinDiagnosis> GetAllDiagnosisOfSchein(long scheinId)
		{
			// Used by MoveDiagnosesToSchein and CheckDiagnosisRulesOfSchein; returns an empty list
			// when the schein has no diagnoses.
			List<ScheinDiagnosis> scheinDiagnoses = new List<ScheinDiagnosis>();
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_getAllDiagnosisOfSchein"))
			{
				wrapper.AddInParameter("schein_id", DbType.Int64, scheinId);
				using (IDataReader reader = _Context.ExecuteReader(wrapper))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					while (reader.Read())
					{
						ScheinDiagnosis scheinDiagnosis = GetScheinDiagnosisByData(drh, true, 0);

						scheinDiagnoses.Add(scheinDiagnosis);
					}
				}
			}
			return scheinDiagnoses;

		}

		/// <summary>
		/// Returns only the schein ids from the result set, in reader order, for the given type and
		/// patient.
		/// </summary>
		internal List<long> GetScheinByTypeAndAccounted(ScheinType type, long patientId)
		{
			List<long> scheinsIds = new List<long>();
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_getScheinByTypeAndAccounted")) 
			{
				wrapper.AddInParameter("type", DbType.Int32, (Int32)type );
				wrapper.AddInParameter("patient_nr", DbType.Int64, patientId );

				using (IDataReader reader = _Context.ExecuteReader(wrapper))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					while (reader.Read())
					{
						scheinsIds.Add( drh.GetInt64("schein_id") );
					}
				}	
			}
			return scheinsIds;
		}

		public bool ScheinDiagnosisAlreadyExist(long scheinId, string fk6001, out List<ScheinDiagnosis>scheinDia)
		{	
			// The out list is always created, so callers get an empty list rather than null when
			// nothing matches.
			scheinDia = new List<ScheinDiagnosis>();	
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_getScheinDiagnosisBySchein"))
			{
				wrapper.AddInParameter("schein_id", DbType.Int64, scheinId);
				wrapper.AddInParameter("fk6001", DbType.String, fk6001);
				bool alreadyExist = false;
				using (IDataReader reader = _Context.ExecuteReader(wrapper))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					while (reader.Read())
					{
						scheinDia.Add(GetScheinDiagnosisByData(drh, true, 0));
						// The result is true exactly when at least one row was read, so a true
						// result always comes with a non-empty list.
						alreadyExist = true;
					}
				}
				return alreadyExist;
			}			

		}


		/// <summary>
		/// Liefert alle ScheinDiagnosen für einen Patienten zurück, welche eine
		/// bestimmte customDiagnosis verwenden
		/// </summary>
		public List<ScheinDiagnosis> GetScheinDiagnosesByDiagnosesAndPatient(long customDiagnosisId, long patientId)
		{
			// Passing false makes the mapper fill PatientVisitId from the schein_id column rather
			// than patient_visit_id.
			List<ScheinDiagnosis> scheinDiagnoses = new List<ScheinDiagnosis>();
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_getScheinDiagnosesByDiagnosisAndPatient"))
			{
				wrapper.AddInParameter("patient_nr", DbType.Int64, patientId);
				wrapper.AddInParameter("custom_diagnosis_id", DbType.Int64, customDiagnosisId);

				using (IDataReader reader = _Context.ExecuteReader(wrapper))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					while (reader.Read())
					{
						scheinDiagnoses.Add(GetScheinDiagnosisByData(drh, false, 0));
					}
				}
			}
			return scheinDiagnoses;

		}


		/// <summary>
		/// Fuegt den Eintrag im Schein_Befund gleichzeitig auch into PhrDatabase ein
		/// </summary>
		public PatientRecordEntry SaveScheinDiagnosisAndPhrEntry(PatientRecordEntry entry)
		{
			// Saves a new schein diagnosis together with its patient record entry, refusing a
			// second diagnosis with the same ICD code (FK6001) on the same schein and the same
			// calendar day.
			if (entry == null)
				throw new ArgumentNullException("entry");

			_Context.CheckRequiredTransaction();

			// EntryDetail must be a ScheinDiagnosis; any other detail type gives null and is
			// rejected below.
			ScheinDiagnosis scheinDia = entry.EntryDetail as ScheinDiagnosis;

			if (scheinDia == null)
			{
				throw new ArgumentNullException("scheinDia");
			}

			List<ScheinDiagnosis> existingScheinDia = null;

			// The schein is looked up from the diagnosis's patient visit id; when no schein is
			// found, the duplicate check is skipped and the diagnosis is inserted.
			Schein schein = new ScheinDataAccess(_Context).GetScheinByIdPatientVisit(scheinDia.PatientVisitId);

			// The duplicate check runs only for a known schein and a non-empty ICD code; both
			// other cases fall to the else branch and are inserted without it.
			if (schein != null && string.IsNullOrEmpty(scheinDia.CustomDiagnosis.Diagnosis.FK6001) == false && ScheinDiagnosisAlreadyExist(schein.ScheinId, scheinDia.CustomDiagnosis.Diagnosis.FK6001, out existingScheinDia))
			{
				if (existingScheinDia.Count > 0)
				{
					foreach (ScheinDiagnosis exScheinDia in existingScheinDia)
					{
						// Only the calendar day counts: an existing entry at 09:00 and a new one
						// at 17:00 of the same day match and throw, while the same code on another
						// day is inserted.
						if (exScheinDia.Date.Value.Date.Equals(scheinDia.Date.Value.Date))
						{
							throw new DuplicateException(string.Format(SR.DuplicateScheinDiagnosisException,
									exScheinDia.CustomDiagnosis.Diagnosis.FK6001
								));
						}
					}
					entry = InsertScheinDiagnosisAndPhr(scheinDia, entry);
				}
			}
			else //Dia gibt es noch nicht
			{
				entry = InsertScheinDiagnosisAndPhr(scheinDia, entry);
			}

			return entry;
		}

		/// <summary>
		/// Order matters: the custom diagnosis is saved first so its id can go into the schein
		/// diagnosis insert, and that insert's id is copied into the entry detail before the record
		/// entry is saved.
		/// </summary>
		private PatientRecordEntry InsertScheinDiagnosisAndPhr(ScheinDiagnosis scheinDia, PatientRecordEntry entry)
		{	
			scheinDia.CustomDiagnosis = new CustomDiagnosisData(_Context).SaveCustomDiagnosis(scheinDia.CustomDiagnosis);
			scheinDia.ScheinDiagnosisId = SaveScheinDiagnosis(scheinDia);
			entry.EntryDetail.IdDetail = scheinDia.ScheinDiagnosisId;
			// SaveEntry returns an array of ids; the first is taken as this entry's id.
			entry.IdEntry = new PatientRecordEntryDataAccess(_Context).SaveEntry(entry)[0];

			return entry;
		}
		/// <summary>
		/// Saves changes to an existing schein diagnosis: first the custom diagnosis, then the
		/// schein diagnosis row, then the record entry; the entry is returned as passed in, since
		/// the ids from SaveEntry are not read.
		/// </summary>
		public PatientRecordEntry EditScheinDiagnosisAndPhrEntry(PatientRecordEntry entry)
		{
			//wenn ein Eintrag hierher kommt, dann muss er gespeichert werden und zwar im Dokumentationsbaum und auch zusätlich in der Tabelle PatienRecordEntry
			if (entry == null)
				throw new ArgumentNullException("entry");

			_Context.CheckRequiredTransaction();

			ScheinDiagnosis scheinDia = entry.EntryDetail as ScheinDiagnosis;
			scheinDia.CustomDiagnosis = new CustomDiagnosisData(_Context).SaveCustomDiagnosis(scheinDia.CustomDiagnosis);
			UpdateScheinDiagnosis(scheinDia);
			new PatientRecordEntryDataAccess(_Context).SaveEntry(entry);

			return entry;
		}

		/// <summary>
		/// For each id the record entry, if one exists, is deleted before the schein diagnosis row;
		/// only the entries actually found are returned, so the result can be shorter than the
		/// input.
		/// </summary>
		public PatientRecordEntry[] DeleteScheinDiagnosisAndPhrEntry(long[] scheinDiagnosisIds)
		{
			_Context.CheckRequiredTransaction();

			List<PatientRecordEntry> listEntries = new List<PatientRecordEntry>();

			foreach (long sdId in scheinDiagnosisIds)
			{
				PatientRecordEntryDataAccess pda = new PatientRecordEntryDataAccess(_Context);
				PatientRecordEntry entry = pda.GetPatientRecordEntryByIdEntryDetail(sdId, SystemEntryType.ScheinDiagnosis);
				if (entry != null)
				{
					pda.DeleteEntry(entry.IdEntry);
					listEntries.Add(entry);
				}
				// The schein diagnosis is deleted even when no record entry points to it.
				DeleteScheinDiagnosis(sdId);
			}

			return listEntries.ToArray();
		}



		/// <summary>
		/// Builds the diagnosis list for a form: rows from the procedure are filtered by
		/// accountability and by the quarter of the given date, given readable sureness and side
		/// texts, checked against the schein's coding rules, and returned with non-continuous
		/// diagnoses first.
		/// </summary>
		public List<FormDiagnosis> GetFormDiagnoses(long patientId, long costCenterId, bool withContinuous, bool onlyAccountable
			, DateTime date, bool PreferOwnDiagnosisTexts)
		{
			List<FormDiagnosis> formDiagnosis = new List<FormDiagnosis>();
			// DateTime.MinValue means no date was given, so the current quarter is used.
			if (date == DateTime.MinValue)
				date = DateTime.Today;

			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_GetFormDiagnoses"))
			{
				wrapper.AddInParameter("PatientId", DbType.Int64, patientId);
				wrapper.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
				wrapper.AddInParameter("WithContinuous", DbType.Boolean, withContinuous);
				wrapper.AddInParameter("Date", DbType.DateTime, date);
				// Caches rule-check results per schein id so CheckDiagnosisRulesOfSchein runs once
				// per schein even when many rows share it.
				Dictionary<long, List<ErrorMessage>> errorMessageDictionary = new Dictionary<long, List<ErrorMessage>>();


				using (IDataReader reader = _Context.ExecuteReader(wrapper))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					while (reader.Read())
					{
						
						// Only the fields needed for the form are filled; sureness and side are
						// read later straight from the row, so zeros are passed here.
						CustomBase custom = new CustomBase(
										drh.GetInt64("custom_diagnosis_id"),
										drh.GetString("custom_diagnosis_text", string.Empty),
										0,
										0,
										new List<string>(),
										new List<string>(),
										patientId,
										null,
										0,
										drh.GetDateTime("date", null),
										new Diagnosis(-1,
										drh.GetString("fk6001"),
										drh.GetString("fk6100"),
										drh.GetString("fk6103"),
										drh.GetString("fk6126"),
										drh.GetString("fk6127"),
										drh.GetString("fk6128"),
										drh.GetString("fk6129"),
										drh.GetString("fk6130"),
										drh.GetString("fk6131"),
										drh.GetString("fk6132"),
										drh.GetString("fk6133"),
										drh.GetBoolean("accountable_diagnosis", false),
										false,
										-1,
										new List<string>(),
										null,
										0,
										new List<string>(),
										null),
										null);

						// With onlyAccountable set, a row is skipped when its diagnosis is not
						// marked accountable or when IsIcdCodeWithoutContent is set.
						if (onlyAccountable && (custom.Diagnosis.AccountableDiagnosis == false || custom.IsIcdCodeWithoutContent != null))
							continue;

						// Rows whose date lies outside the quarter containing the given date are
						// skipped, so only diagnoses of that one quarter reach the form.
						if (custom.CreateDate.Value < new Quarter(date).GetStartDate() || custom.CreateDate.Value > new Quarter(date).GetEndDate())
						{
							continue;
						}

						FormDiagnosis fDia = new FormDiagnosis();
						fDia.IcdCode = custom.Diagnosis.FK6001;
						// The custom text is used only when PreferOwnDiagnosisTexts is true and
						// that text is not empty; otherwise the catalogue text FK6100 is shown.
						fDia.DiagnosisText = (PreferOwnDiagnosisTexts == true && string.IsNullOrEmpty(custom.CustomText) == false) ? custom.CustomText : custom.Diagnosis.FK6100;
						fDia.Date = drh.GetDateTime("date", 0);
						fDia.DiagnosisId = drh.GetInt64("diagnosis_id");

						// Sureness values with no matching case leave DiagnosisSureness unset;
						// only the side switch has a default that sets an empty string.
						switch ((DiagnosticSureness)drh.GetInt32("FK6003"))
						{
							case DiagnosticSureness.Assured:
								fDia.DiagnosisSureness = SR.ScheinDiagnosisData_Assured;
								break;
							case DiagnosticSureness.ConditionAfter:
								fDia.DiagnosisSureness = SR.ScheinDiagnosisData_ConditionAfter;
								break;
							case DiagnosticSureness.ExclusionOf:
								fDia.DiagnosisSureness = SR.ScheinDiagnosisData_ExclusionOf;
								break;
							case DiagnosticSureness.SuspicionOf:
								fDia.DiagnosisSureness = SR.ScheinDiagnosisData_SuspicionOf;
								break;
						}

						switch ((SideLocalization)drh.GetInt32("FK6004"))
						{
							case SideLocalization.BothSides:
								fDia.SideLocalization = SR.ScheinDiagnosisData_BothSides;
								break;
							case SideLocalization.Left:
								fDia.SideLocalization = SR.ScheinDiagnosisData_Left;
								break;
							case SideLocalization.Right:
								fDia.SideLocalization = SR.ScheinDiagnosisData_Right;
								break;
							default:
								fDia.SideLocalization = string.Empty;
								break;
						}

						bool Accountable = true;

						// The ICD code is compared case-insensitively, so a lower-case spelling is
						// also excluded from billing.
						if ("Z01.7".Equals(fDia.IcdCode, StringComparison.InvariantCultureIgnoreCase))
						{
							// Keine Abrechnungsrelevanz für Z01.7
							Accountable = false;
						}
						fDia.Accountable = Accountable;

						// IsPrimary is true when the custom diagnosis reports no notation
						// characteristic.
						fDia.IsPrimary = (custom.HasNotationCharacteristic == null);
						fDia.IsContinuous = Convert.ToBoolean(drh.GetInt32("continuous"));

						// Only non-continuous diagnoses that are still accountable go through the
						// schein rule check; continuous ones and Z01.7 skip it.
						if (fDia.IsContinuous == false && fDia.Accountable)
						{
						 /*Scheindiagnosen müssen noch prüfen, ob die Diagnosen auch auf dem 
						 * Schein abrechnungsrelevant ist.
						 */
						long scheinId = drh.GetInt64("schein_id", 0);
						List<ErrorMessage> msgs = new List<ErrorMessage>();
						if (errorMessageDictionary.ContainsKey(scheinId))
						{
							msgs = errorMessageDictionary[scheinId];
						}
						else
						{
							// The first row for a schein triggers the full rule check of that
							// schein; later rows with the same id reuse the cached list.
							msgs = CheckDiagnosisRulesOfSchein(scheinId);
							errorMessageDictionary.Add(scheinId, msgs);
						}
						foreach (ErrorMessage msg in msgs)
						{
							// A message marks this diagnosis as not accountable only if its first
							// additional info, read as a number, equals the diagnosis id, its
							// severity is Error, and its code is one of the three listed; the
							// first such match ends the search.
							if (Convert.ToInt64(msg.AdditionalInfos[0]) == fDia.DiagnosisId && msg.Serverity == ErrorSeverity.Error && (msg.ErrorCode == 6105 || msg.ErrorCode == 6131 || msg.ErrorCode == 6103))
							{
								fDia.Accountable = false;
								break;
							}
						}
						}
						if (fDia.IsContinuous)
						{
							// Continuous diagnoses are shown without a date.
							fDia.Date = null;
						}
						formDiagnosis.Add(fDia);
					}
				}
			}
			// The comparison puts false before true, so non-continuous diagnoses come first;
			// List.Sort is not stable, so the order within each group is not guaranteed to match
			// the reader order.
			formDiagnosis.Sort(delegate(FormDiagnosis fd1, FormDiagnosis fd2)
				{
					return fd1.IsContinuous.CompareTo(fd2.IsContinuous);
				});

			return formDiagnosis;
			}


		/// <summary>
		/// Returns only the emergency entries flagged as diagnoses, dropping the others from the
		/// list fetched for the patient.
		/// </summary>
		public List<EmergencyDiagnosisOps> GetAllEmergencyDiagnosesOfPatient(long patientId)
		{
			List<EmergencyDiagnosisOps> emDias = new List<EmergencyDiagnosisOps>();
			emDias = new EmDatabaseAccess(_Context).GetEmergencyDiagnosisOpsOfPatient(patientId);

			// Walking from the end keeps the indexes of entries not yet visited valid while
			// RemoveAt shifts the list.
			for (int i = emDias.Count - 1; i >= 0; i--)
			{
				if (emDias[i].IsDiagnosis == false)
				{
					emDias.RemoveAt(i);
				}
			}
			return emDias;
		}

		/// <summary>
		/// Maps each emergency diagnosis to a FormDiagnosis with code, name, id, date and the same
		/// sureness and side texts used by GetFormDiagnoses; no accountability or quarter filtering
		/// is done here.
		/// </summary>
		public List<FormDiagnosis> GetEmergencyFormDiagnoses(long patientId)
		{
			List<FormDiagnosis> fDiaList = new List<FormDiagnosis>();
			List<EmergencyDiagnosisOps> emDias = GetAllEmergencyDiagnosesOfPatient(patientId);


			foreach (EmergencyDiagnosisOps emDia in emDias)
			{
				FormDiagnosis fDia = new FormDiagnosis();
				fDia.IcdCode = emDia.DiaOpsKey;
				fDia.DiagnosisText = emDia.DiaOpsName;
				fDia.DiagnosisId = emDia.EmergencyDiagnosisOpsId;
				// Convert.ToDateTime turns a null date into DateTime.MinValue rather than
				// throwing.
				fDia.Date = Convert.ToDateTime(emDia.EmergencyDiagnosisOpsDate);

				switch (emDia.FK6003)
				{
					case DiagnosticSureness.Assured:
						fDia.DiagnosisSureness = SR.ScheinDiagnosisData_Assured;
						break;
					case DiagnosticSureness.ConditionAfter:
						fDia.DiagnosisSureness = SR.ScheinDiagnosisData_ConditionAfter;
						break;
					case DiagnosticSureness.ExclusionOf:
						fDia.DiagnosisSureness = SR.ScheinDiagnosisData_ExclusionOf;
						break;
					case DiagnosticSureness.SuspicionOf:
						fDia.DiagnosisSureness = SR.ScheinDiagnosisData_SuspicionOf;
						break;
				}

				switch (emDia.FK6004)
				{
					case SideLocalization.BothSides:
						fDia.SideLocalization = SR.ScheinDiagnosisData_BothSides;
						break;
					case SideLocalization.Left:
						fDia.SideLocalization = SR.ScheinDiagnosisData_Left;
						break;
					case SideLocalization.Right:
						fDia.SideLocalization = SR.ScheinDiagnosisData_Right;
						break;
					default:
						fDia.SideLocalization = string.Empty;
						break;
				}

				fDiaList.Add(fDia);
			}
			return fDiaList;
		}

		/// <summary>
		/// Parsen eines Diagnoseeintrages, der aus einem Scan vorliegt
		/// </summary>
		public ScheinDiagnosis ValidateScheinDiagnosisString(string diagnosisText, Patient patient, long scheinId, long userId, DateTime date)
		{
			// The text is split on commas: the first part is the ICD code or shortcut, the last
			// one or two parts may name side and sureness, and the parts between form the custom
			// text.
			string[] dias = diagnosisText.Split(',');
			string icdCode	= dias[0];
			// The transaction check comes after the split, so a null text throws before it is
			// reached.
			_Context.CheckRequiredTransaction();

			// Lookup order: exact ICD code, then the code with a trailing hyphen, then the code as
			// a shortcut; null is returned when all of these fail.
			Diagnosis diag = new DiagnosisData(_Context).GetDiagnosisByFK6001(icdCode);

			if (diag == null)
			{
				if (scheinId > 0)
				{	
				// With a schein id, the hyphen variant is tried only when the schein is missing or
				// has no HZV context.
				Schein schein = new ScheinDataAccess(_Context).GetScheinById(scheinId);
					bool isCondition = false;
				if (schein != null)
				{
					isCondition = schein.HasHZVContext;
				}
					if (isCondition == false)
				{
					string icdHZVPseudo = icdCode + "-";
					diag = new DiagnosisData(_Context).GetDiagnosisByFK6001(icdHZVPseudo);
				}
				}
				else // scheinid <= 0
				{
					// Without a schein id, the hyphen variant is always tried.
					string icdHZVPseudo = icdCode + "-";
					diag = new DiagnosisData(_Context).GetDiagnosisByFK6001(icdHZVPseudo);
				}
				if (diag == null)
				{
				diag = new DiagnosisData(_Context).GetDiagnosisByShortcut(icdCode);
				if (diag == null) return null;
				}
			}

			// A date in the future is clamped to the current time.
			if (date.Ticks > DateTime.Now.Ticks)
				date = DateTime.Now;

			DiagnosticSureness diagSureness = 0;
			SideLocalization sidoLoc        = 0;
			// The last part is upper-cased and compared exactly with the side resource strings; at
			// most one of them is expected to match.
			string sidoLocString			= dias[diagnosisText.Split(',').Length - 1].Trim().ToUpperInvariant();
			string diagSurenessString		= null;

			if (sidoLocString.Equals(SR.ScheinDiagnosisData_BothSides))
			{
				sidoLoc =  SideLocalization.BothSides ;
			}
			if (sidoLocString.Equals(SR.ScheinDiagnosisData_Left))
			{
				sidoLoc = SideLocalization.Left;
			}
			if (sidoLocString.Equals(SR.ScheinDiagnosisData_Right))
			{
				sidoLoc = SideLocalization.Right;
			}
			int addition = 0;
			// If the last part is neither a side nor the "none" side text, it is read as the
			// sureness and only one trailing part is excluded from the text; otherwise the part
			// before it is the sureness and two trailing parts are excluded.
			if (sidoLoc == 0 && sidoLocString.Equals(SR.ScheinDiagnosisData_None) == false)
			{
				diagSurenessString = dias[diagnosisText.Split(',').Length - 1].Trim().ToUpperInvariant();
				addition = 1;
			}
			else
			{
				// With a single part there is no sureness part, so an empty string is used and no
				// sureness matches.
				diagSurenessString = dias.Length > 1 ? dias[dias.Length - 2].Trim().ToUpperInvariant() : string.Empty;
				addition = 2;
			}


			if (diagSurenessString.Equals(SR.ScheinDiagnosisData_Assured))
			{
				diagSureness = DiagnosticSureness.Assured;
			}
			if (diagSurenessString.Equals(SR.ScheinDiagnosisData_ConditionAfter))
			{
				diagSureness = DiagnosticSureness.ConditionAfter;
			}
			if (diagSurenessString.Equals(SR.ScheinDiagnosisData_ExclusionOf))
			{
				diagSureness = DiagnosticSureness.ExclusionOf;
			}
			if (diagSurenessString.Equals(SR.ScheinDiagnosisData_SuspicionOf))
			{
				diagSureness = DiagnosticSureness.SuspicionOf;
			}
			// Example: for "X,foo,bar,S,L" where L matches a side text and S a sureness text,
			// addition is 2 and the text is "foobar"; the parts are joined with no separator and
			// not trimmed, and the text stays null when there are no middle parts.
			string text = null;
			//der letzte string ist zur site localisation, dier vorletzte zur diagnostic sureness
			for (int i = 1; i < dias.Length - addition; i++)
			{
				text += dias[i];
			}

			// The new custom diagnosis has id 0, so it is unsaved; SaveScheinDiagnosisAndPhrEntry
			// can store it later.
			CustomBase cus = new CustomBase(
									0,
									text,
									diagSureness,
									sidoLoc,
									new List<string>(),
									new List<string>(),
									patient.PatientID,
									scheinId,
									(userId),
									date,
									diag,
									null
									);

			PatientVisit patVisit = null;
			if (scheinId > 0 )
			{
			// When several visits fall on the date, the last one returned is used.
			// GetPatientVisitByDate adds a visit when the day has none, so the list is never empty.
			List<PatientVisit> visits = new PatientVisitDataAccess(_Context).GetPatientVisitByDate(scheinId, date);
			// Without a schein id no visit is looked up and the schein diagnosis gets visit id 0.
			patVisit = visits[(visits.Count - 1)];
			}
			// The result has id 0 and is not continuous; nothing is written to the database by
			// this method.
			ScheinDiagnosis scheinDia = new ScheinDiagnosis( 
									0,
									date,
									patVisit==null ? (0):(patVisit.IdPatientVisit),
									userId,
									diagSureness,
									sidoLoc,
									new List<string>(),
									new List<string>(),
									false,
									cus
									);

			return scheinDia;
		}


		/// <summary>
		/// Maps the current reader row to a ScheinDiagnosis and its CustomBase; the flag picks
		/// which column fills PatientVisitId, and a patientId of 0 makes the custom diagnosis read
		/// patient_nr from the row.
		/// </summary>
		public  ScheinDiagnosis GetScheinDiagnosisByData(DataReaderHelper drh, bool schein, long patientId)
		{
			// The outer sureness, side and list fields come from the schein_ prefixed columns,
			// while the custom diagnosis uses the unprefixed FK columns of the same row.
			return new ScheinDiagnosis(
					drh.GetInt64("schein_diagnosis_id"),
					drh.GetDateTime("schein_date", null),
					schein ? drh.GetInt64("patient_visit_id") : drh.GetInt64("schein_id"),
					drh.GetInt64("mandator_id"),
					(DiagnosticSureness)drh.GetInt32("schein_FK6003"),
					(SideLocalization)drh.GetInt32("schein_FK6004"),
					ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("schein_FK6006", null)),
					ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("schein_FK6008", null)),
					drh.GetBoolean("continuous", false),
					new CustomBase(
										drh.GetInt64("custom_diagnosis_id"),
										drh.GetString("custom_diagnosis_text", string.Empty),
										(DiagnosticSureness)drh.GetInt32("FK6003"),
										(SideLocalization)drh.GetInt32("FK6004"),
										ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("FK6006", null)),
										ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("FK6008", null)),
										patientId == 0 ? drh.GetInt64("patient_nr", null) : patientId,
										drh.GetInt64("schein_id", null),
										drh.GetInt64("mandator_id"),
										drh.GetDateTime("create_date", null),
										new Diagnosis(-1,
											drh.GetString("fk6001"),
											drh.GetString("fk6100"),
											drh.GetString("fk6103"),
											drh.GetString("fk6126"),
											drh.GetString("fk6127"),
											drh.GetString("fk6128"),
											drh.GetString("fk6129"),
											drh.GetString("fk6130"),
											drh.GetString("fk6131"),
											drh.GetString("fk6132"),
											drh.GetString("fk6133"),
											drh.GetBoolean("accountable_diagnosis", false),
											false,
											-1,
											new List<string>(),
											null,
											0,
											ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("AmbulantCodingConventions")),
											null),
										null
						),
						drh.GetBoolean("schein_IsRelevant", true)
				);
		}


		/// <summary>
		/// Bei Dauerdiagnosen wird keine Types übergeben da diese nicht im einem Schein zugeordnet sind
		/// </summary>
		public ScheinDiagnosis GetScheinDiagnosisByPartlyEmptyData(DataReaderHelper drh, long patientId)
		{
			// Unlike GetScheinDiagnosisByData, most columns here have defaults, so rows that lack
			// schein columns can still be mapped.
			Diagnosis diag = new Diagnosis(-1,
				drh.GetString("fk6001"),
				drh.GetString("fk6100"),
				drh.GetString("fk6103"),
				drh.GetString("fk6126"),
				drh.GetString("fk6127"),
				drh.GetString("fk6128"),
				drh.GetString("fk6129"),
				drh.GetString("fk6130"),
				drh.GetString("fk6131"),
				drh.GetString("fk6132"),
				drh.GetString("fk6133"),
				drh.GetBoolean("accountable_diagnosis", false),
				false,
				-1,
				new List<string>(),
				null,
				0,
				new List<string>(),
				null);

			bool PermanentlyAcctable = drh.GetBoolean("PermanentlyAcctable", false);
			CustomBase cus = new CustomBase(
								drh.GetInt64("custom_diagnosis_id"),
								drh.GetString("custom_diagnosis_text", string.Empty),
								(DiagnosticSureness)drh.GetInt32("FK6003"),
								(SideLocalization)drh.GetInt32("FK6004"),
								ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("FK6006", null)),
								ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("FK6008", null)),
								patientId,
								drh.GetInt64("schein_id", null),
								drh.GetInt64("mandator_id", -1),
								drh.GetDateTime("create_date", null),
								diag, 
								null
								);


			// Each of the sureness and side values falls back through three columns, with -1
			// marking a missing value: the schein column, then the ContinuousDiagnosisSchein
			// column, then the plain FK column, which defaults to 0.
			int scheinFK6003 = drh.GetInt32("schein_FK6003", -1);
			if (scheinFK6003 == -1)
			{
				scheinFK6003 = drh.GetInt32("ContinuousDiagnosisScheinFK3674", -1); //Sonderfall in SpecificPrescrViewMapper
				if (scheinFK6003 == -1)
				{
					scheinFK6003 = drh.GetInt32("FK3674", 0); //Sonderfall PermanentDiagSPList
				}
			}

			int scheinFK6004 = drh.GetInt32("schein_FK6004", -1);
			if (scheinFK6004 == -1)
			{
				scheinFK6004 = drh.GetInt32("ContinuousDiagnosisScheinFK3675", -1); //Sonderfall in SpecificPrescrViewMapper
				if (scheinFK6004 == -1)
				{
					scheinFK6004 = drh.GetInt32("FK3675", 0); //Sonderfall PermanentDiagSPList
				}
			}

			// The continuous flag defaults to true here, whereas GetScheinDiagnosisByData defaults
			// it to false.
			return new ScheinDiagnosis(
					drh.GetInt64("schein_diagnosis_id", -1),
					drh.GetDateTime("schein_date", null),
					drh.GetInt64("schein_id"),
					drh.GetInt64("mandator_id", -1),
					(DiagnosticSureness)scheinFK6003,
					(SideLocalization)scheinFK6004,
					ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("schein_FK6006", null)),
					ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("schein_FK6008", null)),
					drh.GetBoolean("continuous", true),
					cus
				);
		}


		/// <summary>
		/// Moves the dated diagnoses of the source schein to the destination schein, skipping those
		/// the destination already has for the same code and day and those with no destination
		/// visit on their date.
		/// </summary>
		public void MoveDiagnosesToSchein(long sourceScheinID, long destinationScheinID)
		{
			List<ScheinDiagnosis> sourceScheinDiagnoses = GetAllDiagnosisOfSchein(sourceScheinID);

			//listenelement von aktuellem patientenkontakt holen
			//iterieren und vergleich.
			//wenn datum gleich abhaken
			//wenn datum nicht gleich in jenigen schein verschieben

			if (sourceScheinDiagnoses == null || sourceScheinDiagnoses.Count < 1)
				return;

			List<ScheinDiagnosis> destScheinDiagnoses = GetAllDiagnosisOfSchein(destinationScheinID);
			// Keyed by ICD code; when the destination holds the same code more than once, only the
			// first one read is kept and compared against.
			Dictionary<string, ScheinDiagnosis> destScheindiaDictionary = new Dictionary<string, ScheinDiagnosis>(destScheinDiagnoses.Count);
			foreach (ScheinDiagnosis sdia in destScheinDiagnoses)
			{
				if(destScheindiaDictionary.ContainsKey(sdia.CustomDiagnosis.Diagnosis.FK6001)) continue;
				destScheindiaDictionary.Add(sdia.CustomDiagnosis.Diagnosis.FK6001, sdia);
			}


			foreach (ScheinDiagnosis sdia in sourceScheinDiagnoses)
			{
				Diagnosis dia = sdia.CustomDiagnosis.Diagnosis;
				// Undated diagnoses cannot be placed on a visit, so they stay on the source
				// schein.
				if (sdia.Date  == null)
				{
					continue;
				}
				// A source diagnosis is skipped when the destination already has that code on the
				// same calendar day.
				if (destScheindiaDictionary.ContainsKey(dia.FK6001) && destScheindiaDictionary[dia.FK6001].Date != null && destScheindiaDictionary[dia.FK6001].Date.Value.Date == sdia.Date.Value.Date)
				{
					continue;
				}

				// The destination visit is looked up by the diagnosis's full date and time; with
				// no visit found the diagnosis stays where it is.
				PatientVisit pVisit = new PatientVisitDataAccess(_Context).GetPatientVisitByDateTime(destinationScheinID, sdia.Date.Value);
				if (pVisit == null)
				{
					continue;
				}

				sdia.CustomDiagnosis.ScheinId = destinationScheinID;
				sdia.PatientVisitId = pVisit.IdPatientVisit;

				// Only the schein diagnosis row is updated; the new visit id moves it, and the
				// custom diagnosis's ScheinId is set on the object only.
				UpdateScheinDiagnosis(sdia);
			}
		}


		/// <summary>
		/// Prüft die einzelnen Scheindiagnosen eines Scheines auf die Einhaltung der Codierregeln.
		/// </summary>
		public List<ErrorMessage> CheckDiagnosisRulesOfSchein(long scheinId){
			// Collects the rule messages of every schein diagnosis and every permanent diagnosis
			// of the schein, then drops the code 6103 errors if at least one diagnosis counts as
			// accountable.
			List<ErrorMessage> errorMessages = new List<ErrorMessage>();
			DataAccessPatient pda = new DataAccessPatient(_Context);
			ScheinDataAccess sda = new ScheinDataAccess(_Context);
			Schein schein =  sda.GetScheinById(scheinId);
			Patient patient = pda.GetPatientByID(schein.PatientId);

			string participationCode = string.Empty;
			// The participation code is filled only for an IvSchein with a patient participation;
			// otherwise it stays an empty string.
			if(schein != null && schein is IvSchein){
				IvSchein ivSchein = schein as IvSchein;
				if(ivSchein != null && ivSchein.PatientParticipation != null)
					participationCode = ivSchein.PatientParticipation.IdentifyingContractName;
			}
			
			// The AKR flag comes from the schein's cost center and stays false when the cost
			// center is not found.
			bool isAKRQuarter = false;
			if(schein != null){
				CostCenter cc = CostCenter.FindByID(schein.SurgeryId);
				if(cc != null){
					isAKRQuarter = cc.AKR_Aktiv;	
				}
			}
			
			List<ScheinDiagnosis> diagnoses = GetAllDiagnosisOfSchein(scheinId);
			bool foundAccountableDiagnoses = false;
			foreach(ScheinDiagnosis sd in diagnoses){
				// Each diagnosis's Date must have a value, since .Value is read here for every
				// entry.
				List<ErrorMessage> cur_errorMessages = sd.CheckDiagnosisRules(sd.FK6003, patient, sd.Date.Value, schein.SurgeryId, participationCode, isAKRQuarter);
				// All messages, warnings included, are added to the result before the local copy
				// is reduced to errors.
				if(cur_errorMessages.Count > 0){
					//Fehler in die Fehlerliste einfuegen
					errorMessages.AddRange(cur_errorMessages);
					
					// Non-error messages are removed from the local list only to decide
					// accountability; the result keeps them.
					for(int i = cur_errorMessages.Count-1; i >= 0; i--){
						if (cur_errorMessages[i].Serverity != ErrorSeverity.Error)
							cur_errorMessages.RemoveAt(i);
					}
					
					// A diagnosis whose messages are all warnings or infos still counts as
					// accountable.
					if(cur_errorMessages.Count == 0){
						foundAccountableDiagnoses = true;
					}
				}else{
					foundAccountableDiagnoses = true;
				}
			}

			//Dauerdiagnosen hinzufuegen
			List<PermanentScheinDiagnosis> permanentDiagnoses = new PermanentDiagnosisData(_Context).GetPermanentDiagnosesOfSchein(scheinId);
			foreach(PermanentScheinDiagnosis pd in permanentDiagnoses){
				// For permanent diagnoses any message at all, even a warning, means the diagnosis
				// does not count as accountable.
				List<ErrorMessage> cur_errorMessages = pd.CheckDiagnosisRules(patient, pd.Date, schein.SurgeryId, participationCode, isAKRQuarter);
				
				if(cur_errorMessages.Count > 0){
					errorMessages.AddRange(cur_errorMessages);
				}else{
					foundAccountableDiagnoses = true;
				}
			}

			if (foundAccountableDiagnoses == true)
			{
				//entferne alle nichts abrechenbaren
				for (int i = errorMessages.Count - 1; i >= 0; i--)
				{
					// Only code 6103 errors are removed; other errors and all warnings remain in
					// the result.
					if (errorMessages[i].Serverity == ErrorSeverity.Error && errorMessages[i].ErrorCode == 6103) //Nichts abrechenbar
					{
						errorMessages.RemoveAt(i);
					}
				}
			}

			return errorMessages;
		}


				/// <summary>
		/// Prüft die einzelnen Diagnosen auf einem Schein auf die Einhaltung der Abrechnungsbestimmungen
		/// </summary>
		public List<ErrorMessage> CheckCodingRulesOfSchein(long scheinId)
		{
			// Returns an empty list when CheckAKRQuarter is false; otherwise one ErrorMessage per
			// row of the coding-rule procedure for the schein.
			List<ErrorMessage> errorMessages = new List<ErrorMessage>();

			// The check uses today's date, not the schein's date.
			bool isAKRQuarter = CheckAKRQuarter();
			if(isAKRQuarter == false) 
				return errorMessages;

			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_CheckCodingRulesOfSchein"))
			{
				wrapper.AddInParameter("scheinid", DbType.Int64, scheinId);

				using (IDataReader reader = _Context.ExecuteReader(wrapper))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);

					while (reader.Read())
					{
						ErrorMessage errorMessage = CreareErrorMessage(drh);
						// AdditionalInfos gets the raw error text and the raw detail text, in that
						// order, after the formatted message.
						errorMessage.AdditionalInfos.Add(drh.GetString("FehlerText",0));
						errorMessage.AdditionalInfos.Add(drh.GetString("Text",0));
						errorMessages.Add(errorMessage);
						
					}
				}
			}

			return errorMessages;
		}

		/// <summary>
		/// Maps the status text to a severity: "Fehler" to Error, "Warnung" to Warning, and every
		/// other value, null included, to Info.
		/// </summary>
		private ErrorSeverity GetSeverityOfFehlerStatus(string fehlerStatus)
		{
			switch (fehlerStatus)
			{
				case "Fehler":
					return ErrorSeverity.Error;
				case "Warnung":
					return ErrorSeverity.Warning;
				default:
					return ErrorSeverity.Info;
			}
		}

		/// <summary>
		/// Builds a message whose first line is the error text, followed by the detail text split
		/// at each colon onto its own line.
		/// </summary>
		private  ErrorMessage CreareErrorMessage(DataReaderHelper drh)
		{
			string fehlerStatus = drh.GetString("FehlerStatus", 0);
			string fehlerText = drh.GetString("FehlerText", 0);
			string[] texts = drh.GetString("Text", 0).Split(':');

			StringBuilder sb = new StringBuilder();

			// The counter marks the last piece: every piece but the last gets its colon back, so
			// "A: B: C" becomes the lines "A:", "B:" and "C".
			int i = 1;
			foreach (string text in texts)
			{
				if (i < texts.Length)
				{
					// Appending the colon before trimming keeps it attached to the text, and the
					// trim removes the space left after each split.
					sb.AppendLine(text.Insert(text.Length, ":").Trim());
				}
				else
				{
					sb.AppendLine(text.Trim());
				}
				i++;
			}
			return new ErrorMessage() { Serverity = GetSeverityOfFehlerStatus(fehlerStatus), Message = string.Format("{0}{1}{2}", fehlerText, Environment.NewLine, sb.ToString()) };
		}


		/// <summary>
		/// Prüft einzelne Dialgnose auf Codierregeln.
		/// </summary>
		public List<ErrorMessage> CheckCodingRulesOfDiagnosis(long scheinId, DateTime date, string icdCode, DiagnosticSureness ds, SideLocalization sl)
		{

			// Checks one ICD code with its sureness and side for a schein and date; returns an
			// empty list when CheckAKRQuarter is false.
			List<ErrorMessage> errorMessages = new List<ErrorMessage>();

			bool isAKRQuarter = CheckAKRQuarter();
			if(isAKRQuarter == false) 
				return errorMessages;

			// The same procedure serves ICD and service-number checks; this path passes the ICD
			// code with sureness and side, and CheckCodingRulesOfLeistung passes only a service
			// number.
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_CheckCodingRulesOfIcdOrGnr"))
			{
				wrapper.AddInParameter("scheinid", DbType.Int64, scheinId);
				wrapper.AddInParameter("date", DbType.DateTime, date);
				wrapper.AddInParameter("icdCode", DbType.String, icdCode);
				wrapper.AddInParameter("ds", DbType.Int32, (int)ds);
				wrapper.AddInParameter("sl", DbType.Int32, (int)sl);
				using (IDataReader reader = _Context.ExecuteReader(wrapper))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);

					while (reader.Read())
					{
						ErrorMessage errorMessage = CreareErrorMessage(drh);
						errorMessage.AdditionalInfos.Add(drh.GetString("FehlerText",0));
						errorMessage.AdditionalInfos.Add(drh.GetString("Text",0));
						errorMessages.Add(errorMessage);
						
					}
				}
			}
			return errorMessages;

		}

		/// <summary>
		/// Prüft die Quartal für die Gültigkeit für AKR Regeln (ab 1/2011)
		/// </summary>
		private bool CheckAKRQuarter()
		{
			// Compares the quarter of today with a fixed quarter, so the result depends only on
			// the current date and not on any schein or diagnosis date.
			Quarter today = new Quarter(DateTime.Today);
			Quarter start2011 = new Quarter(QuarterIndex.First, 2011);
			return today.CompareTo(start2011) >= 0;
		}

		/// <summary>
		/// Prüft einzelne Leistung auf das Vorhandensein in der GNR-Liste.
		/// </summary>
		public List<ErrorMessage> CheckCodingRulesOfLeistung(long scheinId, DateTime date, string leistungsZiffer)
		{

			// Checks one service number for a schein and date; returns an empty list when
			// CheckAKRQuarter is false.
			List<ErrorMessage> errorMessages = new List<ErrorMessage>();


			bool isAKRQuarter = CheckAKRQuarter();
			if(isAKRQuarter == false) 
				return errorMessages;

			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_CheckCodingRulesOfIcdOrGnr"))
			{
				wrapper.AddInParameter("scheinid", DbType.Int64, scheinId);
				wrapper.AddInParameter("date", DbType.DateTime, date);
				// Only the service number is passed here; the ICD, sureness and side parameters
				// used by CheckCodingRulesOfDiagnosis are left out.
				wrapper.AddInParameter("gnr", DbType.String, leistungsZiffer);
				using (IDataReader reader = _Context.ExecuteReader(wrapper))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);

					while (reader.Read())
					{
										ErrorMessage errorMessage = CreareErrorMessage(drh);
						errorMessage.AdditionalInfos.Add(drh.GetString("FehlerText",0));
						errorMessage.AdditionalInfos.Add(drh.GetString("Text",0));
						errorMessages.Add(errorMessage);
					}
				}
			}
			return errorMessages;
		}
	}
}
