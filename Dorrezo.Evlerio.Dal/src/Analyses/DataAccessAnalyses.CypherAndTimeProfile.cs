/*
 * Builds three analysis results, each from one stored procedure: a patient list filtered by
 * Leistung, a Cypher statistic and a time-profile statistic. Every method first rewrites the
 * request's From and Until in place into a window of at most NumberOfMonth months that ends no
 * later than the current moment, so the caller sees the adjusted values afterwards. The window and
 * any optional filters are bound as parameters and the procedure is executed through _Context. The
 * reader then goes to helper readers that fill the returned object one result set at a time.
 * Errors are rewrapped, written to debug output and rethrown.
 */
using System;
using System.Data;

namespace Dorrezo.Evlerio.Dal.Analyses
{
    public partial class DataAccessAnalyses
    {
        /// <summary> Hole Patientenliste nach Leistung </summary>
        public Beo.Analyses.SmartObjects.PatientListWithSchein GetPatientListByLeistung(                                                                      
                                                                                        
                                                                                        Beo.Analyses.PatientListByLeistungRequest r)
        {
            // The result object is created before the try so it can be returned after the reader
            // has been disposed; the helpers add to its Patients collection.
            Beo.Analyses.SmartObjects.PatientListWithSchein tSOPatientListWithSchein =
                new Beo.Analyses.SmartObjects.PatientListWithSchein();
            // Any failure is written to debug output and then passed on to the caller.
            try
            {
                // Both ends are truncated to midnight first, so the month arithmetic below works
                // on whole days and any time of day the caller passed is dropped.
                if (r.From != null)
                {
                    r.From = r.From.Value.Date;
                }

                if (r.Until != null)
                {
                    r.Until = r.Until.Value.Date;
                }

                // With no bounds given, the window ends today and, through the next step, starts
                // NumberOfMonth months earlier.
                if (r.From == null && r.Until == null)
                {
                    r.Until = DateTime.Today;
                }

                // After these three checks From and Until are both set. Example: Until alone with
                // NumberOfMonth 3 gives From three calendar months before Until, and From alone
                // gives Until three months after From.
                if (r.From == null && r.Until != null)
                {
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                }

                if (r.From != null && r.Until == null)
                {
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                }


                // Caps the span. If both ends were given further apart than NumberOfMonth months,
                // Until is pulled back to From plus that many months. For example, From on the 1st
                // with NumberOfMonth 1 and Until two months later ends on the 1st of the following
                // month. AddMonths keeps the day of month, moving it to the last day when the
                // target month is shorter.
                if (r.From != null && r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
                {
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                }

                // A window reaching into the future is cut at today; From is not moved, so the
                // span can end up shorter than NumberOfMonth months.
                if (r.Until.Value.Date > DateTime.Today) r.Until = DateTime.Today;

                // Makes the last day inclusive by moving Until to 23:59:59 of that day.
                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                // If the last day is today, 23:59:59 still lies ahead, so Until becomes the
                // current time instead.
                if (r.Until > DateTime.Now) r.Until = DateTime.Now;

                using (Dorrezo.Common.Data.DBCommandWrapper cmd =
                           _Context.GetStoredProcCommandWrapper("PatientList_GetByLeistung"))
                {
                    cmd.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);

                    // The care-provider filter is only bound for a positive id; null or zero
                    // leaves the parameter out entirely.
                    if (r.CareProviderId != null && r.CareProviderId > 0)
                        cmd.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
                    cmd.AddInParameter("From", DbType.DateTime, r.From.Value);
                    cmd.AddInParameter("Until", DbType.DateTime, r.Until.Value);
                    cmd.AddInParameter("AccountingMode", DbType.Int32, (int) r.AccountingMode);

                    // IdentifyingName and ScheinType are likewise bound only when present, while
                    // Leistung and Negative are always bound.
                    if (!string.IsNullOrEmpty(r.IdentifyingName))
                        cmd.AddInParameter("IdentifyingName", DbType.String, r.IdentifyingName);

                    if (r.ScheinType != null)
                        cmd.AddInParameter("ScheinType", DbType.Int32, (int) r.ScheinType.Value);

                    cmd.AddInParameter("Leistung", DbType.String, r.Leistung);
                    cmd.AddInParameter("Negative", DbType.Boolean, r.Negative);

                    // The procedure's result sets are read in a fixed order: patients, then
                    // Scheine, then Leistungen. NextResult only moves forward, so the helpers must
                    // be called in this order.
                    using (IDataReader tReaderConactPerson = _Context.ExecuteReader(cmd))
                    {
                        try
                        {
                            // Fills Patients first; the Scheine and Leistungen readers below write
                            // into this same collection.
                            GetPatientList(tSOPatientListWithSchein.Patients, tReaderConactPerson);
                        }
                        catch (Exception e)
                        {
                            // Rewrapping keeps the message and sets the original exception as
                            // inner exception; the outer handler then logs and rethrows it.
                            throw new Exception(e.Message, e);
                        }

                        try
                        {
                            // A missing second or third result set is not an error: the helper is
                            // skipped and the patients are returned without that data.
                            if (tReaderConactPerson.NextResult())
                            {
                                GetScheine(tSOPatientListWithSchein.Patients, tReaderConactPerson);
                            }
                        }
                        catch (Exception e)
                        {
                            throw new Exception(e.Message, e);
                        }

                        try
                        {
                            if (tReaderConactPerson.NextResult()) //Leistungen
                            {
                                GetLeistungen(tSOPatientListWithSchein.Patients, tReaderConactPerson);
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
                // throw; rethrows the caught exception unchanged, keeping its stack trace.
                System.Diagnostics.Debug.Write(e.Message);
                throw;
            }

            return tSOPatientListWithSchein;
        }

        /// <summary> Hole CypherStatistik </summary>
        public Beo.Analyses.SmartObjects.CypherStatistic GetCypherStatistic(Beo.Analyses.CypherStatisticRequest r)
        {
            // Rows of the statistic are collected into the CSL collection of this object.
            Beo.Analyses.SmartObjects.CypherStatistic tSOCypherStatistic = new Beo.Analyses.SmartObjects.CypherStatistic();
            // Failures are written to debug output and then passed on to the caller.
            try
            {
                // Same window normalization as in GetPatientListByLeistung: whole days, a missing
                // bound filled from NumberOfMonth, the span capped to NumberOfMonth months and the
                // end clamped to the current moment.
                if (r.From != null)
                {
                    r.From = r.From.Value.Date;
                }

                if (r.Until != null)
                {
                    r.Until = r.Until.Value.Date;
                }

                if (r.From == null && r.Until == null)
                {
                    r.Until = DateTime.Today;
                }

                if (r.From == null && r.Until != null)
                {
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                }

                if (r.From != null && r.Until == null)
                {
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                }


                if (r.From != null && r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
                {
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                }

                if (r.Until.Value.Date > DateTime.Today) r.Until = DateTime.Today;

                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                if (r.Until > DateTime.Now) r.Until = DateTime.Now;

                using (Dorrezo.Common.Data.DBCommandWrapper cmd =
                           _Context.GetStoredProcCommandWrapper("CypherStatistic_Get"))
                {
                    cmd.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);

                    // Both the care-provider filter and the user filter are sent only for positive
                    // ids; otherwise they are left out.
                    if (r.CareProviderId != null && r.CareProviderId > 0)
                        cmd.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
                    cmd.AddInParameter("From", DbType.DateTime, r.From.Value);
                    cmd.AddInParameter("Until", DbType.DateTime, r.Until.Value);
                    // AccountingMode is an enum cast to int and is always bound here.
                    cmd.AddInParameter("AccountingMode", DbType.Int32, (int) r.AccountingMode);

                    if (r.UserId > 0)
                        cmd.AddInParameter("UserId", DbType.Int64, r.UserId);

                    // Only the first result set is read; any further sets the procedure may return
                    // are ignored.
                    using (IDataReader tReaderConactPerson = _Context.ExecuteReader(cmd))
                    {
                        try
                        {
                            GetCypherStatisticRows(tSOCypherStatistic.CSL, tReaderConactPerson);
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
                System.Diagnostics.Debug.Write(e.Message);
                throw;
            }

            return tSOCypherStatistic;
        }

        /// <summary> Hole Zeitprofilstatistik </summary>
        public Beo.Analyses.SmartObjects.TimeProfileStatistic GetTimeProfileStatistic(Beo.Analyses.TimeProfileStatisticRequest r)
        {
            // Statistic rows and, from a second result set, patients are both written into the
            // Data member of this object.
            var tSOTimeProfileStatistic =
                new Beo.Analyses.SmartObjects.TimeProfileStatistic();
            
            // Failures are written to debug output and then passed on to the caller.
            try
            {
                // Same window normalization as the two methods above, with the request mutated in
                // place.
                if (r.From != null)
                {
                    r.From = r.From.Value.Date;
                }

                if (r.Until != null)
                {
                    r.Until = r.Until.Value.Date;
                }

                if (r.From == null && r.Until == null)
                {
                    r.Until = DateTime.Today;
                }

                if (r.From == null && r.Until != null)
                {
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                }

                if (r.From != null && r.Until == null)
                {
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                }


                if (r.From != null && r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
                {
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                }

                if (r.Until.Value.Date > DateTime.Today) r.Until = DateTime.Today;

                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                if (r.Until > DateTime.Now) r.Until = DateTime.Now;

                using (Dorrezo.Common.Data.DBCommandWrapper cmd =
                           _Context.GetStoredProcCommandWrapper("TimeProfileStatistic_Get"))
                {
                    // Raises the command timeout to 600 seconds (ADO.NET counts CommandTimeout in
                    // seconds), so this query may run up to ten minutes before it is cancelled.
                    cmd.Command.CommandTimeout = 600;
                    // Unlike the other two procedures, no AccountingMode or further filters are
                    // bound: only cost centre, optional care provider and the window.
                    cmd.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);

                    if (r.CareProviderId != null && r.CareProviderId > 0)
                        cmd.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
                    cmd.AddInParameter("From", DbType.DateTime, r.From.Value);
                    cmd.AddInParameter("Until", DbType.DateTime, r.Until.Value);

                    using (IDataReader tReaderConactPerson = _Context.ExecuteReader(cmd))
                    {
                        try
                        {
                            GetTimeProfileStatisticRows(tSOTimeProfileStatistic.Data, tReaderConactPerson);
                        }
                        catch (Exception e)
                        {
                            throw new Exception(e.Message, e);
                        }

                        try
                        {
                            // Patients come from an optional second result set and are added to
                            // the rows already read into Data.
                            if (tReaderConactPerson.NextResult())
                            {
                                GetTimeProfileStatisticPatients(tSOTimeProfileStatistic.Data, tReaderConactPerson);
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
                System.Diagnostics.Debug.Write(e.Message);
                throw;
            }

            // Reached only when every step succeeded; on failure the caller receives the
            // exception, never a partly filled result.
            return tSOTimeProfileStatistic;
        }
    }
}
