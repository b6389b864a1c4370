/*
 * Runs stored procedures that load patient lists and related result sets for several analysis
 * views, and records that a patient was opened. Each query method first rewrites the request's
 * From and Until in place: both are cut to whole days, a missing end is filled from the other end
 * and a month count, the span is capped, and Until is moved to the end of its day but never past
 * the current moment. The first result set always fills the patient collection. Any later result
 * sets are read in a fixed order into that same collection. Errors are written to debug output and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Xml.Serialization;

using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.Analyses {
	public partial class DataAccessAnalyses {

		/// <summary>
		/// Changes the caller's request object, so after the call its From and Until hold the range
		/// that was actually queried.
		/// </summary>
		public NewEntryFiles GetEntryFiles(EntryFilesRequest r) {
			NewEntryFiles entryFiles = new NewEntryFiles();
			try {
				// Example with NumberOfMonth 3 and no dates given: Until becomes today and From
				// becomes today minus three months. Until then becomes today at 23:59:59 and is
				// cut back to the current time. AddMonths clamps the day, so 31 May minus three
				// months gives the last day of February.
				r.From = r.From?.Date;
				r.Until = r.Until?.Date;
				if (r.From == null && r.Until == null)
					r.Until = DateTime.Today;
				if (r.From == null && r.Until != null)
					r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
				if (r.From != null && r.Until == null)
					r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
				// Limits the span to NumberOfMonth by pulling Until back while From stays fixed.
				// For example, From 1 January, 3 months and Until 1 June give Until 1 April.
				if (r.From != null && r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
					r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
				if (r.Until.Value.Date > DateTime.Today)
					r.Until = DateTime.Today;
				// Makes the last day inclusive, so rows stamped at any time on that day fall
				// inside the range.
				r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
				if (r.Until > DateTime.Now)
					r.Until = DateTime.Now;
				using (DBCommandWrapper cmd =
					_Context.GetStoredProcCommandWrapper("NewFiles_GetEntryFiles")) {
					cmd.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
					// The care provider parameter is added only when it is positive; otherwise it
					// is left off the command.
					if (r.CareProviderId != null && r.CareProviderId > 0)
						cmd.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
					cmd.AddInParameter("From", DbType.DateTime, r.From.Value);
					cmd.AddInParameter("Until", DbType.DateTime, r.Until.Value);
					cmd.AddInParameter("IsRead", DbType.Boolean, r.IsRead);
					// Only the first entry type in the list is sent to the procedure.
					if (r.IncludeEntryTypes != null && r.IncludeEntryTypes.Count > 0)
						cmd.AddInParameter("IDEntryType", DbType.Int64, r.IncludeEntryTypes[0]);
					using (IDataReader dr = _Context.ExecuteReader(cmd)) {
						try {
							// The first result set holds the patients. The next result set is read
							// only after this one, because the reader can only move forward.
							GetPatientList(entryFiles.Patients, dr);
						}
						catch (Exception e) {
							// Wraps the error with the same message and keeps the original as the
							// inner exception.
							throw new Exception(e.Message, e);
						}
						try {
							if (dr.NextResult()) {
								// Passes the patients already loaded, so the second result set is
								// read against them.
								GetEntryFiles(entryFiles.Patients, dr);
							}
						}
						catch (Exception e) {
							throw new Exception(e.Message, e);
						}
					}
				}
			}
			catch (Exception e) {
				// Any failure, including a connection error, is written to debug output and passed
				// on to the caller.
				Debug.Write(e.Message);
				// A bare throw keeps the original stack trace.
				throw;
			}
			return entryFiles;
		}


		/// <summary>
		/// Get PatientList of chronicler statistic.
		/// </summary>
		/// <param name="r">DailyList request.</param>
		/// <returns>Returns a List of Patients.</returns>
		public PatientList GetChroniclerStatistic(DailyListRequest r) {
			PatientList patients = new PatientList();
			try {
				r.From = r.From?.Date;
				r.Until = r.Until?.Date;
				if (r.From == null && r.Until == null)
					r.Until = DateTime.Today;
				// From is derived from the request's NumberOfMonth, while the lines below fill and
				// cap Until with the static DailyListRequest.NumberOfMonthStatic, so the two
				// counts can differ.
				if (r.From == null && r.Until != null)
					r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
				if (r.From != null && r.Until == null)
					r.Until = r.From.Value.Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
				if (r.From != null && r.From.Value.Date.AddMonths(DailyListRequest.NumberOfMonthStatic) < r.Until.Value.Date)
					r.Until = r.From.Value.Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
				if (r.Until.Value.Date > DateTime.Today)
					r.Until = DateTime.Today;
				r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
				if (r.Until > DateTime.Now)
					r.Until = DateTime.Now;
				using (DBCommandWrapper cmd =
					_Context.GetStoredProcCommandWrapper("ChroniclerStatistic_GetPatients")) {
					cmd.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
					if (r.CareProviderId != null && r.CareProviderId > 0)
						cmd.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
					cmd.AddInParameter("From", DbType.DateTime, r.From.Value);
					cmd.AddInParameter("Until", DbType.DateTime, r.Until.Value);
					using (IDataReader dr = _Context.ExecuteReader(cmd)) {
						try {
							// Only one result set is read here, into the returned PatientList.
							GetPatientList(patients.Patients, dr);
						}
						catch (Exception e) {
							throw new Exception(e.Message, e);
						}
					}
				}
			}
			catch (Exception e) {
				Debug.Write(e.Message);
				throw;
			}
			return patients;

		}

		public DailyList GetDailyList(DailyListRequest r) {
			DailyList dl = new DailyList();
			try {
				r.From = r.From?.Date;
				r.Until = r.Until?.Date;
				if (r.From == null && r.Until == null)
					r.Until = DateTime.Today;
				if (r.From == null && r.Until != null)
					r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
				if (r.From != null && r.Until == null)
					r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
				if (r.From != null && r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
					r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
				if (r.Until.Value.Date > DateTime.Today)
					r.Until = DateTime.Today;
				r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
				if (r.Until > DateTime.Now)
					r.Until = DateTime.Now;
				using (DBCommandWrapper cmd =
					_Context.GetStoredProcCommandWrapper("DailyList_GetPatients")) {
					// Raises the command timeout to 300 seconds for this procedure.
					cmd.Command.CommandTimeout = 300; //seconds
					cmd.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
					if (r.CareProviderId != null && r.CareProviderId > 0)
						cmd.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
					// Patient and user filters are sent only when they are positive.
					if (r.PatientId > 0)
						cmd.AddInParameter("PatientId", DbType.Int64, r.PatientId);
					if (r.UserId != null && r.UserId > 0)
						cmd.AddInParameter("UserId", DbType.Int64, r.UserId);
					cmd.AddInParameter("From", DbType.DateTime, r.From.Value);
					cmd.AddInParameter("Until", DbType.DateTime, r.Until.Value);
					cmd.AddInParameter("AccountingMode", DbType.Int32, r.AccountingMode);
						if (r.FilterId > 0)
						{
							cmd.AddInParameter("FilterId", DbType.Int64, r.FilterId);
						}
					// Cast to short to match the Int16 parameter type.
					if (r.SystemEntryType.HasValue)
						cmd.AddInParameter("SystemType", DbType.Int16, (short)r.SystemEntryType.Value);
					if (r.EntryType != null)
						cmd.AddInParameter("IDEntryType", DbType.Int64, r.EntryType.IdEntryType);
					// Null or empty criteria text is not sent.
					if (!string.IsNullOrEmpty(r.AdditionalCriteria))
						cmd.AddInParameter("AdditionalCriteria", DbType.String, r.AdditionalCriteria);
					using (IDataReader dr = _Context.ExecuteReader(cmd)) {
						try {
							GetPatientList(dl.Patients, dr);
						}
						catch (Exception e) {
							throw new Exception(e.Message, e);
						}
							try {
								// The result sets must be read in this order: patients, then
								// record entries, then Scheine. Each NextResult call moves the
								// reader forward one set, so reordering these blocks would send
								// data to the wrong reader.
								if (dr.NextResult())
								{
									GetPatientRecordEntries(dl.Patients, dr);
								}
							}
							catch (Exception e) {
								throw new Exception(e.Message, e);
							}
						try {
							if (dr.NextResult()) {
								GetScheine(dl.Patients, dr);
							}
						}
						catch (Exception e) {
							throw new Exception(e.Message, e);
						}
					}
				}
			}
			catch (Exception e) {
				Debug.Write(e.Message);
				throw;
			}
			return dl;
		}

	
		/// <summary>
		/// Unlike the query methods, the optional ids here are sent whenever they have a value,
		/// including zero or negative values.
		/// </summary>
		public void SetPatientOpened(PatientOpenedValues pov) {
			// A null argument is rejected before any command is built.
			if(pov == null) throw new ArgumentNullException("patient opened values");
			using(var cmd = _Context.GetStoredProcCommandWrapper("Patient_SetPatientOpened")) {
				cmd.AddInParameter("TypeId",DbType.Int32,pov.PatientOpenedType);
				cmd.AddInParameter("CostCenterId",DbType.Int64,pov.CostCenterId);
				cmd.AddInParameter("PatientId",DbType.Int64,pov.PatientId);
				if(pov.CareProviderId.HasValue)
					cmd.AddInParameter("CareProviderId",DbType.Int64,pov.CareProviderId.Value);
				if(pov.UserId.HasValue)
					cmd.AddInParameter("UserId",DbType.Int64,pov.UserId.Value);
				// Any exception from the execution is caught and discarded, so the caller cannot
				// tell whether the call succeeded.
				try {
					_Context.ExecuteNonQuery(cmd);
				}
				catch(Exception) {
				}
			}
		}

		public ScheinListCount GetScheinListCount(ScheinListCountRequest r) {
			ScheinListCount sl = new ScheinListCount();
			try {
				r.From = r.From?.Date;
				r.Until = r.Until?.Date;
				if (r.From == null && r.Until == null)
					r.Until = DateTime.Today;
				if (r.From == null && r.Until != null)
					r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
				if (r.From != null && r.Until == null)
					r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
				if (r.From != null && r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
					r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
				if (r.Until.Value.Date > DateTime.Today)
					r.Until = DateTime.Today;
				r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
				if (r.Until > DateTime.Now)
					r.Until = DateTime.Now;
				using (DBCommandWrapper cmd =
					_Context.GetStoredProcCommandWrapper("ScheinList_GetCount")) {
					cmd.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
					if (r.CareProviderId != null && r.CareProviderId > 0)
						cmd.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
					cmd.AddInParameter("From", DbType.DateTime, r.From.Value);
					cmd.AddInParameter("Until", DbType.DateTime, r.Until.Value);
					// AccountingMode is cast to int explicitly for the Int32 parameter.
					cmd.AddInParameter("AccountingMode", DbType.Int32, (int)r.AccountingMode);
					using (IDataReader dr = _Context.ExecuteReader(cmd)) {
						try {
							// Fills the count object from the first result set.
							GetScheinListCount(sl, dr);
						}
						catch (Exception e) {
							throw new Exception(e.Message, e);
						}
						try {
							if (dr.NextResult()) {
							}
						}
						catch (Exception e) {
							throw new Exception(e.Message, e);
						}
					}
				}
			}
			catch (Exception e) {
				Debug.Write(e.Message);
				throw;
			}
			return sl;
		}
	}
}
