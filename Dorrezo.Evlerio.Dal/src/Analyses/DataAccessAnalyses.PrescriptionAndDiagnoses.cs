/*
 * Runs statistic and search queries through stored procedures and fills result objects from the
 * returned result sets. The prescription, Schein search and diagnoses methods first normalize the
 * request's From/Until range in place. They then add the request's filters as procedure
 * parameters, execute a reader, and pass each result set to a row-reading helper that fills the
 * result's collection. The combined patient search instead sends its criteria as a single XML
 * parameter. In all four methods, failures while reading are rewrapped as a plain Exception with
 * the original as inner exception, then written to debug output and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Dal.Common;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;

namespace Dorrezo.Evlerio.Dal.Analyses
{
	public partial class DataAccessAnalyses
	{
			/// <summary>
			/// Normalizes the request's date range in place, so the caller sees the adjusted From
			/// and Until afterwards. Any failure is passed on to the caller.
			/// </summary>
			public PrescriptionStatistic GetPrescriptionStatistic(PrescriptionStatisticRequest r)
        {
            PrescriptionStatistic result = new PrescriptionStatistic();

            try
            {
                // Both bounds are cut to midnight first, so the later comparisons work on whole
                // days.
                if (r.From != null) r.From = r.From.Value.Date;
                if (r.Until != null) r.Until = r.Until.Value.Date;
                // With neither bound given, the range ends today and, through the next step,
                // starts NumberOfMonth months earlier; NumberOfMonth = 3 gives a range from three
                // months ago up to today.
                if (r.From == null && r.Until == null)
                    r.Until = DateTime.Today;
                if (r.From == null && r.Until != null)
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                // With only From given, Until is placed NumberOfMonth months after it.
                if (r.From != null && r.Until == null)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                // By this point both bounds have values. A range longer than NumberOfMonth months
                // is shortened at its end: with Until five months after From and NumberOfMonth =
                // 2, Until becomes From plus two months.
                if (r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                // End dates in the future are pulled back to today.
                if (r.Until.Value.Date > DateTime.Today)
                    r.Until = DateTime.Today;
                // Until is widened to 23:59:59 of its day so that rows from that whole day fall
                // inside the range. When that day is today, this moment is still ahead, so the
                // next step lowers Until to the current time.
                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                if (r.Until > DateTime.Now)
                    r.Until = DateTime.Now;

                    // CostCenterID, From, Until, FormularType, RebateCategory and SearchTerm are
                    // always added; CareProviderId and PatientId are added only when set.
                    using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("PatientPrescriptions_Get"))
                        {
                        dbCommand.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
                        // A null or non-positive CareProviderId leaves the parameter out of the
                        // call entirely.
                        if (r.CareProviderId != null && r.CareProviderId.GetValueOrDefault() > 0)
                            dbCommand.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
                        if (r.PatientId > 0)
                            dbCommand.AddInParameter("PatientId", DbType.Int64, r.PatientId);
                        dbCommand.AddInParameter("From", DbType.DateTime, r.From.Value);
                        dbCommand.AddInParameter("Until", DbType.DateTime, r.Until.Value);
                        // FormularType is an enum and is sent as its integer value.
                        dbCommand.AddInParameter("FormularType", DbType.Int32, (int)r.FormularType);
                        dbCommand.AddInParameter("RebateCategory", DbType.String, r.RebateCategory);
                        dbCommand.AddInParameter("SearchTerm", DbType.String, r.SearchTerm);
                        using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                            {
                            try
                                {
                                // The first result set goes to GetPatientList and the second to
                                // GetPrescriptionStatisticRows, both filling result.Data. The
                                // reads must follow the order of the procedure's result sets.
                                GetPatientList(result.Data, dataReader);
                                }
                            catch (Exception e)
                                {
                                // The wrapper keeps the original exception as the inner exception.
                                throw new Exception(e.Message, e);
                                }
                            try
                                {
                                // Statistic rows are read only when a second result set exists.
                                // Otherwise result.Data holds only what the first read added.
                                if (dataReader.NextResult())
                                    {
                                    GetPrescriptionStatisticRows(result.Data, dataReader);
                                    }
                                }
                            catch (Exception e)
                                {
                                throw new Exception(e.Message, e);
                                }
                            }
                        }
                }
			catch (Exception e)
				{
				// Errors are written to debug output and passed on to the caller.
				Debug.Write(e.Message);
				// throw; rethrows without resetting the stack trace, so wrapped exceptions from
				// the reading blocks reach the caller unchanged.
				throw;
				}
			return result;
			}
		 /// <summary>
		 /// Applies the same in-place date normalization as GetPrescriptionStatistic and calls
		 /// ScheinSearchStatistic_Get with the cost center, an optional care provider, the range,
		 /// the accounting mode and the statistic type. It reads a single result set into
		 /// result.Data.
		 /// </summary>
		 public ScheinSearchStatistic GetScheinSearchStatistic(ScheinSearchStatisticRequest r)
            {
            ScheinSearchStatistic result = new ScheinSearchStatistic();

            try
                {
                if (r.From != null) r.From = r.From.Value.Date;
                if (r.Until != null) r.Until = r.Until.Value.Date;
                if (r.From == null && r.Until == null)
                    r.Until = DateTime.Today;
                if (r.From == null && r.Until != null)
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                if (r.From != null && r.Until == null)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                // This is the same clamp as in the prescription query: Until is pulled back to at
                // most NumberOfMonth months after From.
                if (r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                if (r.Until.Value.Date > DateTime.Today)
                    r.Until = DateTime.Today;
                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                if (r.Until > DateTime.Now)
                    r.Until = DateTime.Now;
                    using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("ScheinSearchStatistic_Get"))
                        {
                        dbCommand.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
                        if (r.CareProviderId != null && r.CareProviderId.GetValueOrDefault() > 0)
                            dbCommand.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
                        dbCommand.AddInParameter("From", DbType.DateTime, r.From.Value);
                        dbCommand.AddInParameter("Until", DbType.DateTime, r.Until.Value);
                        // AccountingMode and StatisticType are enums and are sent as their integer
                        // values.
                        dbCommand.AddInParameter("AccountingMode", DbType.Int32, (int)r.AccountingMode);
                        dbCommand.AddInParameter("StatisticType", DbType.Int32, (int)r.StatisticType);
                        using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                            {
                            try
                                {
                                // Only the first result set is read here; any further sets are
                                // left unread.
                                GetScheinSearchStatisticRows(result.Data, dataReader);
                                }
                            catch (Exception e)
                                {
                                throw new Exception(e.Message, e);
                                }
                            }
                        }
                }
            catch (Exception e)
                {
                // Failures are written to debug output and passed on to the caller.
                Debug.Write(e.Message);
                throw;
                }
            return result;
            }
		  /// <summary>
		  /// Uses the same in-place date normalization, then adds up to four optional diagnosis
		  /// filters as XML lists and reads one result set into result.Data.
		  /// </summary>
		  public DiagnosesStatistic GetDiagnosesStatistic(DiagnosesStatisticRequest r)
            {
            DiagnosesStatistic result = new DiagnosesStatistic();

            try
                {
                if (r.From != null) r.From = r.From.Value.Date;
                if (r.Until != null) r.Until = r.Until.Value.Date;
                if (r.From == null && r.Until == null)
                    r.Until = DateTime.Today;
                if (r.From == null && r.Until != null)
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                if (r.From != null && r.Until == null)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                if (r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                if (r.Until.Value.Date > DateTime.Today)
                    r.Until = DateTime.Today;
                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                if (r.Until > DateTime.Now)
                    r.Until = DateTime.Now;
                    using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("DiagnosesStatistic_Get"))
                        {
                        dbCommand.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
                        if (r.CareProviderId != null && r.CareProviderId.GetValueOrDefault() > 0)
                            dbCommand.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
                        dbCommand.AddInParameter("From", DbType.DateTime, r.From.Value);
                        dbCommand.AddInParameter("Until", DbType.DateTime, r.Until.Value);
                        // The comma-separated code list is split with empty entries dropped, then
                        // serialized to XML by SimpleXmlSerializer using the names Diagnoses,
                        // Diagnosis and Code. For example, "A01,,B02" yields the two codes A01 and
                        // B02. A string made only of commas still passes the length check and
                        // sends XML built from an empty array.
                        if (r.IncludeDiagnoses != null && r.IncludeDiagnoses.Length>0)
                            dbCommand.AddInParameter("IncludeDiagnoses", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(r.IncludeDiagnoses.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries),"Diagnoses","Diagnosis","Code"));
                        if (r.ExcludeDiagnoses != null && r.ExcludeDiagnoses.Length > 0)
                            dbCommand.AddInParameter("ExcludeDiagnoses", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(r.ExcludeDiagnoses.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries),"Diagnoses","Diagnosis","Code"));
                        // The permanent-diagnosis lists are sent under the parameter names
                        // IncludeDDiagnoses and ExcludeDDiagnoses, not under the names of the
                        // request properties.
                        if (r.IncludePermanentDiagnoses != null && r.IncludePermanentDiagnoses.Length > 0)
                            dbCommand.AddInParameter("IncludeDDiagnoses", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(r.IncludePermanentDiagnoses.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries), "Diagnoses","Diagnosis","Code"));
                        if (r.ExcludePermanentDiagnoses != null && r.ExcludePermanentDiagnoses.Length > 0)
                            dbCommand.AddInParameter("ExcludeDDiagnoses", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(r.ExcludePermanentDiagnoses.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries),"Diagnoses","Diagnosis","Code"));
                        using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                            {
                            try
                                {
                                GetDiagnosesStatisticRows(result.Data, dataReader);
                                }
                            catch (Exception e)
                                {
                                throw new Exception(e.Message, e);
                                }
                            }
                        }
                }
            catch (Exception e)
                {
                // Errors are written to debug output and passed on to the caller.
                Debug.Write(e.Message);
                throw;
                }
            return result;
            }
		    /// <summary>
		    /// Unlike the three statistic methods, this one applies no date normalization. All
		    /// filtering comes from the XML that r.getXML() returns, and up to two result sets fill
		    /// result.Patients.
		    /// </summary>
		    public PatientCombinedSearchList GetPatientCombinedSearchStatistic(PatientCombinedSearchStatisticRequest r)
            {
            PatientCombinedSearchList result = new PatientCombinedSearchList();

            try
                {

                    using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("Patient_CombinedSearch"))
                        {
                        // CommandTimeout is given in seconds, so the combined search may run for
                        // up to ten minutes before the call fails.
                        dbCommand.Command.CommandTimeout = 600;
                        var criteria = r.getXML();
                        dbCommand.AddInParameter("Criterias", DbType.Xml, criteria);
                        using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                            {
                            try
                                {
                                // Both result sets go into the same Patients collection: the first
                                // through GetPatientList, then the second, if present, through
                                // GetPatientCombinedSearchEntry.
                                GetPatientList(result.Patients, dataReader);
                                }
                            catch (Exception e)
                                {
                                throw new Exception(e.Message, e);
                                }
                            try
                                {
                                // When the procedure returns only one result set,
                                // GetPatientCombinedSearchEntry is not called, and the patients
                                // keep only what GetPatientList filled in.
                                if (dataReader.NextResult())
                                    {
                                    GetPatientCombinedSearchEntry(result.Patients, dataReader);
                                    }
                                }
                            catch (Exception e)
                                {
                                throw new Exception(e.Message, e);
                                }
                            }
                        }
                }
            catch (Exception e)
                {
                // A timeout or other failure is written to debug output and passed on to the
                // caller.
                Debug.Write(e.Message);
                throw;
                }
            return result;
            }
    }
}
