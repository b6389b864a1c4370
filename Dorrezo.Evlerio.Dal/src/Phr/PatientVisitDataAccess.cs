using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.Phr
{
	/// <summary>
	/// Data access for PatientVisit objects.
	/// This class implements all functionality of PatientVisit objects
	/// </summary>
	public class PatientVisitDataAccess
	{
		/// <summary>
		/// Set once in the constructor and never null afterwards.
		/// </summary>
		private DbContext _Context;
		/// <summary>
		/// Creates the data access for the given database context
		/// </summary>
		/// <param name="context">Database context</param>
		public PatientVisitDataAccess(DbContext context)
		{
			// A null context fails at construction with ArgumentException.
			if (context == null)
				throw new ArgumentException("context");
			_Context = context;
		}

		/// <summary>Retrieve data for specific patient visit</summary>
		/// <param name="patientVisitId">PatientVisit Id</param>
		/// <returns>Returns found PatientVisit</returns>
		public PatientVisit GetPatientVisitById(Int64 patientVisitId)
		{
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(DBIdentifiers.SP7GetPatientVistById))
			{
				cmd.AddInParameter(DBIdentifiers.Pa7IdPatientVisit, DbType.Int64, patientVisitId);

				using (IDataReader dr = _Context.ExecuteReader(cmd))
				{
					DataReaderHelper iDataRead = new DataReaderHelper(dr);

					// The method returns null when no visit has this id.
					if (!dr.Read())
					{
						return null;
					}

					PatientVisit patientVisit = new PatientVisit(
						iDataRead.GetInt64(DBIdentifiers.CN4IdPatientVisit),
						iDataRead.GetDateTime(DBIdentifiers.CN4StartTime),
						iDataRead.GetInt64("IDSchein"));

					// This reads the same Schein column again under a differently cased name,
					// overwriting the value passed to the constructor.
					patientVisit.ScheinId = iDataRead.GetInt64(DBIdentifiers.CN4IdSchein);
					return patientVisit;
				}
			}

		}

		/// <summary>Retrieve data for specific date for schein</summary>
		/// <param name="scheinId">Schein ID</param>
		/// <param name="dateVisit">DateTime visit</param>
		/// <returns>Returns found PatientVisit</returns>
		public List<PatientVisit> GetPatientVisitByDate(long scheinId, DateTime dateVisit)
		{
			// A transaction is required because this method may insert a visit.
			_Context.CheckRequiredTransaction();
			List<PatientVisit> patientVisits = new List<PatientVisit>();
			//Szenario 0 Aktion und Schein vorhanden
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_GetPatientVisitByDate"))
			{
				cmd.AddInParameter("Date", DbType.DateTime, dateVisit);
				cmd.AddInParameter("IDSchein", DbType.Int64, scheinId);
				using (IDataReader reader = _Context.ExecuteReader(cmd))
				{
					// All visits that the procedure returns for this Schein and date are
					// collected.
					ExtractVisits(patientVisits, reader);
					//Szenario 2 Aktion fehlt
					if (patientVisits.Count == 0)
					{
						//Close reader for using next sql command
						reader.Close();
						// The reader must be closed first, because the connection cannot run the
						// insert while a reader is still open. When no visit exists for the date,
						// exactly one new visit is created and returned in the list.
						patientVisits.Add(InsertActualPatientVisit(scheinId, dateVisit));
					}
				}
			}

			return patientVisits;
		}

		/// <summary>Retrieve the latest visit before the given date for schein (inserts a visit entry if none is found)</summary>
		/// <param name="scheinId">Schein ID</param>
		/// <param name="dateVisit">DateTime visit</param>
		/// <returns>Returns found PatientVisit</returns>
		public PatientVisit GetPatientVisitByDateTime(long scheinId, DateTime dateVisit)
		{
			// A transaction is required because the fallback path inserts a new visit.
			_Context.CheckRequiredTransaction();
			List<PatientVisit> patientVisits = new List<PatientVisit>();
			//Szenario 0 Aktion und Schein vorhanden
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_getpatientvisitbydate"))
			{
				cmd.AddInParameter("Date", DbType.DateTime, dateVisit);
				cmd.AddInParameter("IDSchein", DbType.Int64, scheinId);

				using (IDataReader reader = _Context.ExecuteReader(cmd))
				{
					ExtractVisits(patientVisits, reader);
				}
				// Visits are sorted by start time. If two visits have the same start, only the
				// first one read is kept.
				SortedList<System.DateTime, PatientVisit> visitList = new SortedList<DateTime, PatientVisit>(patientVisits.Count);
				foreach (PatientVisit item in patientVisits)
				{
					if (visitList.ContainsKey(item.VisitStarts) == false)
						visitList.Add(item.VisitStarts, item);
				}
				// The latest visit that starts before dateVisit is returned. For example, with visits
				// at 08:00 and 10:00 and a dateVisit of 09:00, the 08:00 visit is returned. If the
				// earliest visit already starts at or after dateVisit, or if there are no visits, a
				// new visit is inserted.
				for (int i = visitList.Count - 1; i >= 0; i--)
				{
					if (visitList.Keys[i] < dateVisit)
					{
						return visitList.Values[i];
					}
				}
			}
			return InsertActualPatientVisit(scheinId, dateVisit);
		}

		private void ExtractVisits(List<PatientVisit> visits, IDataReader reader)
		{
			// When there are no rows, the list is left unchanged. Rows are appended to whatever
			// the list already holds.
			if (reader.Read())
			{
				do
				{
					DataReaderHelper iDataRead = new DataReaderHelper(reader);
					DateTime currTimeInDB = iDataRead.GetDateTime(DBIdentifiers.CN4StartTime);
					PatientVisit patientVisit = new PatientVisit(
						iDataRead.GetInt64(DBIdentifiers.CN4IdPatientVisit),
						currTimeInDB,
						iDataRead.GetInt64("IDSchein"));
					visits.Add(patientVisit);
				} while (reader.Read());
			}
		}

		/// <summary>
		/// store Patient Visit with all included entries
		/// </summary>
		/// <param name="visit">Patient Visit</param>
		/// <param name="saveEntries">Whether the entries of the visit are saved too</param>
		/// <returns>Database id of the visit</returns>
		public Int64 SavePatientVisit(PatientVisit visit, bool saveEntries)
		{
			if (visit == null)
				throw new ArgumentNullException("visit");
			_Context.CheckRequiredTransaction();
			// An unsaved visit (negative id) is inserted first. This way the entries saved below
			// can be linked to its id.
			if (visit.IdPatientVisit < 0)
				visit.IdPatientVisit = InsertPatientVisit(visit);
			if (saveEntries)
			{
				DataAccessBezifferung bezifferung = new DataAccessBezifferung(_Context);
				foreach (PatientRecordEntry entry in visit.PatientRecordEntries.Values)
				{

					LeistungRecordEntryDetail leisEntryDetail = entry.EntryDetail as LeistungRecordEntryDetail;
					if (leisEntryDetail != null)
					{
						// The service entry is linked to the visit id before it is written, so the
						// inserted service row points to this visit.
						leisEntryDetail.AssignedLeistung.PatientVisitId = visit.IdPatientVisit;
					}

					bezifferung.InsertLeistungAndPhrEntry(entry);
				}
			}
			return visit.IdPatientVisit;
		}

		private PatientVisit InsertActualPatientVisit(long scheinId, DateTime date)
		{
			PatientVisit patientVisit = new PatientVisit(date, scheinId);
			// InsertPatientVisit writes the new id onto the object, so the returned visit is
			// already saved.
			InsertPatientVisit(patientVisit);
			return patientVisit;
		}

		/// <summary>Insert patient visit</summary>
		///  <param name="patientVisit">Patient visit to insert</param>
		private Int64 InsertPatientVisit(PatientVisit patientVisit)
		{
			if (patientVisit == null)
				throw new ArgumentNullException("patientVisit");

			_Context.CheckRequiredTransaction();

			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(DBIdentifiers.SP6InsertPatientVisit))
			{
				cmd.AddInParameter(DBIdentifiers.Pa6IdSchein, DbType.Int64, patientVisit.ScheinId);
				cmd.AddInParameter(DBIdentifiers.Pa6StartTime, DbType.DateTime, patientVisit.VisitStarts);

				// The insert procedure returns the new visit id as a scalar value. It is stored on
				// the object and also returned.
				patientVisit.IdPatientVisit = Convert.ToInt64(_Context.ExecuteScalar(cmd),
					CultureInfo.InvariantCulture);
				return patientVisit.IdPatientVisit;
			}
		}

		internal List<PatientVisit> GetPatientVisitForTimeSpan(Int64 patientId, DateTime startDate, DateTime endDate)
		{
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(DBIdentifiers.SPGetPatientVisitsForTimeSpan))
			{
				// The parameter name is "IdPatient", shared with the other patient-based
				// procedures.
				cmd.AddInParameter(DBIdentifiers.Pa9IdPatient, DbType.Int64, patientId);
				cmd.AddInParameter(DBIdentifiers.CNTimeMin, DbType.DateTime, startDate);
				cmd.AddInParameter(DBIdentifiers.CNTimeMax, DbType.DateTime, endDate);
				using (IDataReader reader = _Context.ExecuteReader(cmd))
				{
					List<PatientVisit> visits = new List<PatientVisit>();
					// When the time span contains no visits, the result is an empty list.
					ExtractVisits(visits, reader);
					return visits;
				}
			}
		}
	}
}
