/*
 * Each of the three public methods here normalises a requested date range on the request object
 * itself, calls one stored procedure and turns its result sets into a patient-centred result.
 * First the boundary days are stripped of their time, and missing ends are filled in from a month
 * count. The span is then capped to that count and to the present moment. The first result set
 * always fills the patient list; later sets, when present, are read into that same list by further
 * helpers. For RGV, remedy rows are then computed per patient from data loaded once for the whole
 * range.
 */
using Dorrezo.Evlerio.Beo.Analyses;
using SmartObjects = Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Dal.Analyses
{
    public partial class DataAccessAnalyses
    {
        /// <summary>
        /// Fills an RGV statistic for one cost centre from the result sets of RGVStatistic_Get,
        /// read in order: patients, then billing cases, then prescriptions. Remedy rows are added
        /// per patient afterwards. The request's From and Until are overwritten with the clamped
        /// range. Any exception is passed on to the caller after a debug write.
        /// </summary>
        public SmartObjects.RGVStatistic GetRGVStatistic(RGVStatisticRequest r)
        {
            SmartObjects.RGVStatistic result = new SmartObjects.RGVStatistic();
            try
            {

                // Both ends are cut to midnight first, so the later comparisons and month
                // arithmetic work on whole days.
                if (r.From != null)
                    r.From = ((DateTime)r.From).Date;
                if (r.Until != null)
                    r.Until = ((DateTime)r.Until).Date;
                
                // With neither end given, Until becomes today and the next line then sets From to
                // NumberOfMonth months before it.
                if (r.From == null && r.Until == null) r.Until = DateTime.Today;
                if (r.From == null && r.Until != null) r.From = ((DateTime)r.Until).AddMonths(-r.NumberOfMonth);
                if (r.From != null && r.Until == null) r.Until = ((DateTime)r.From).Date.AddMonths(r.NumberOfMonth);
                // Both ends are non-null here because the three lines above cover every null case.
                // If Until lies more than NumberOfMonth months after From (say five months with
                // NumberOfMonth at 3), Until is pulled back to From plus three months; From itself
                // is never moved.
                if (((DateTime)r.From).Date.AddMonths(r.NumberOfMonth) < ((DateTime)r.Until).Date) 
                    r.Until = ((DateTime)r.From).Date.AddMonths(r.NumberOfMonth);
                // An end date after today is cut back to today.
                if (((DateTime)r.Until).Date > DateTime.Today) r.Until = DateTime.Today;

                // Until is widened to 23:59:59 on its day so that the whole last day falls inside
                // the range.
                r.Until = ((DateTime)r.Until).Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                // When Until is today, 23:59:59 may still lie ahead, so the end is capped to the
                // current time.
                if (r.Until > DateTime.Now) r.Until = DateTime.Now;

                using (DBCommandWrapper dbCommandWrapper = _Context.GetStoredProcCommandWrapper("RGVStatistic_Get"))
                {
                    dbCommandWrapper.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
                    
                    // The CareProviderId parameter is added only for a positive id; otherwise the
                    // procedure is called without it.
                    if (r.CareProviderId != null && r.CareProviderId > 0)
                        dbCommandWrapper.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
                    
                    dbCommandWrapper.AddInParameter("From", DbType.DateTime, (DateTime)r.From);
                    dbCommandWrapper.AddInParameter("Until", DbType.DateTime, (DateTime)r.Until);
                    // FormularType is passed as its integer value.
                    dbCommandWrapper.AddInParameter("FormularType", DbType.Int32, (int)r.FormularType);

                    // The reader is consumed strictly in order, and each later step moves to the
                    // next result set, so the helper calls cannot be reordered.
                    using (IDataReader idr = _Context.ExecuteReader(dbCommandWrapper))
                    {
                        try
                        {
                            // The first result set fills result.Data; the helpers called below are
                            // given this same list.
                            GetPatientList(result.Data, idr);
                        }
                        catch (Exception e)
                        {
                            // The wrapper keeps the message and holds the original exception as
                            // InnerException.
                            throw new Exception(e.Message, e);
                        }
                        try
                        {

                            // When the procedure returns no further result set, this step and its
                            // data are skipped without an error.
                            if (idr.NextResult())
                            {
                                GetScheine(result.Data, idr);
                            }
                        }
                        catch (Exception e)
                        {
                            throw new Exception(e.Message, e);
                        }
                        try
                        {

                            if (idr.NextResult())
                            {
                                GetPrescriptionStatisticRows(result.Data, idr);
                            }
                        }
                        catch (Exception e)
                        {
                            throw new Exception(e.Message, e);
                        }
                        try
                        {
                            // The remedy data comes from a separate query through the same
                            // _Context, outside the procedure's result sets.
                            var hmData = new Dorrezo.Evlerio.Dal.HeilmittelFormular.HeilmittelData(_Context);
                            // It is fetched once, keyed by the final Until value, and reused for
                            // every patient in the loop below.
                            var remedyHzV = hmData.GetRemedyHzVData((DateTime) r.Until, "HM_VALRODEX");
                            foreach (var resultPatient in result.Data)
                            {
                                // A null CareProviderId is passed on as 0. If no patients were
                                // read, the loop adds nothing, but the remedy query above has
                                // still run.
                                resultPatient.Remedies.AddRange(GetRemedyStatisticRowData(remedyHzV, r.CostCenterId, r.CareProviderId == null ? 0 : (long) r.CareProviderId, resultPatient, (DateTime) r.From, (DateTime) r.Until));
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
                // Debug.Write only produces output in builds where DEBUG is defined.
                Debug.Write(e.Message);
                // The bare throw rethrows the same exception with its stack trace intact.
                throw;
            }

            return result;
        }

        /// <summary>
        /// Returns the patients from the single result set of PseudoCypher88192Statistic_Get for a
        /// cost centre. The range rules match GetRGVStatistic, except that the range is filled
        /// forward and capped with DailyListRequest.NumberOfMonthStatic, while the backward fill
        /// from Until uses the request's NumberOfMonth.
        /// </summary>
        public SmartObjects.PatientList GetPseudoCypher88192Statistic(DailyListRequest r)
        {
            SmartObjects.PatientList result = new SmartObjects.PatientList();
            try
            {
                if (r.From != null)
                    r.From = ((DateTime)r.From).Date;
                if (r.Until != null)
                    r.Until = ((DateTime)r.Until).Date;
                
                if (r.From == null && r.Until == null) r.Until =  DateTime.Today;
                if (r.From == null && r.Until != null) r.From = ((DateTime)r.Until).AddMonths(- r.NumberOfMonth);
                // From here on the static month count is used rather than the instance value read
                // on the line above.
                if (r.From != null && r.Until == null) r.Until = ((DateTime)r.From).Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
                if (((DateTime)r.From).Date.AddMonths(DailyListRequest.NumberOfMonthStatic) < ((DateTime)r.Until).Date) 
                    r.Until = ((DateTime)r.From).Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
                if (((DateTime)r.Until).Date > DateTime.Today) r.Until = DateTime.Today;

                // As in GetRGVStatistic, the end covers the whole day and is then capped to the
                // current time.
                r.Until = ((DateTime)r.Until).Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                if (r.Until > DateTime.Now) r.Until = DateTime.Now;

                // Unlike the RGV call, no FormularType parameter is passed.
                using (DBCommandWrapper dbCommandWrapper = _Context.GetStoredProcCommandWrapper("PseudoCypher88192Statistic_Get"))
                {
                    dbCommandWrapper.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
                    
                    if (r.CareProviderId != null && r.CareProviderId > 0)
                        dbCommandWrapper.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
                    
                    dbCommandWrapper.AddInParameter("From", DbType.DateTime, (DateTime)r.From);
                    dbCommandWrapper.AddInParameter("Until", DbType.DateTime, (DateTime)r.Until);

                    using (IDataReader idr = _Context.ExecuteReader(dbCommandWrapper))
                    {
                        try
                        {
                            // Only the first result set is read; any further sets are left unread
                            // when the reader is disposed.
                            GetPatientList(result.Patients, idr);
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
                // The exception is written to debug output and rethrown unchanged.
                Debug.Write(e.Message);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Reads patients, billing cases and diagnoses, in that order, from VERAHStatistic_Get. It
        /// uses the same range rules as GetPseudoCypher88192Statistic, and exceptions are passed on
        /// in the same way.
        /// </summary>
        public SmartObjects.DailyList GetVERAHList(DailyListRequest r)
        {
            SmartObjects.DailyList result = new SmartObjects.DailyList();
            try
            {
                if (r.From != null)
                    r.From = ((DateTime)r.From).Date;
                if (r.Until != null)
                    r.Until = ((DateTime)r.Until).Date;
                
                // The range is derived exactly as in GetPseudoCypher88192Statistic, with the
                // backward fill using NumberOfMonth and the forward fill and cap using
                // NumberOfMonthStatic.
                if (r.From == null && r.Until == null) r.Until =  DateTime.Today;
                if (r.From == null && r.Until != null) r.From = ((DateTime)r.Until).AddMonths(- r.NumberOfMonth);
                if (r.From != null && r.Until == null) r.Until = ((DateTime)r.From).Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
                if (((DateTime)r.From).Date.AddMonths(DailyListRequest.NumberOfMonthStatic) < ((DateTime)r.Until).Date) 
                    r.Until = ((DateTime)r.From).Date.AddMonths(DailyListRequest.NumberOfMonthStatic);
                if (((DateTime)r.Until).Date > DateTime.Today) r.Until = DateTime.Today;

                r.Until = ((DateTime)r.Until).Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                if (r.Until > DateTime.Now) r.Until = DateTime.Now;

                using (DBCommandWrapper dbCommandWrapper = _Context.GetStoredProcCommandWrapper("VERAHStatistic_Get"))
                {
                    dbCommandWrapper.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
                    
                    // CareProviderId is again only sent when it is positive.
                    if (r.CareProviderId != null && r.CareProviderId > 0)
                        dbCommandWrapper.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
                    
                    dbCommandWrapper.AddInParameter("From", DbType.DateTime, (DateTime)r.From);
                    dbCommandWrapper.AddInParameter("Until", DbType.DateTime, (DateTime)r.Until);

                    // IdentifyingNames is split on commas with empty entries dropped, so "a,,b"
                    // yields two names; a null IdentifyingNames throws here.
                    dbCommandWrapper.AddInParameter("IdentifyingNames", DbType.String, CreateIdentifyingNamesXml(r.IdentifyingNames.Split(new string[] { ","}, StringSplitOptions.RemoveEmptyEntries)));

                    // The three result sets are consumed in order: patients, billing cases,
                    // diagnoses.
                    using (IDataReader idr = _Context.ExecuteReader(dbCommandWrapper))
                    {
                        try
                        {
                            // Patients land in result.Patients, and the two later readers receive
                            // the same list.
                            GetPatientList(result.Patients, idr);
                        }
                        catch (Exception e)
                        {
                            throw new Exception(e.Message, e);
                        }
                        try
                        {

                            // A missing second result set leaves the patients without billing
                            // cases and raises no error.
                            if (idr.NextResult())
                            {
                                GetScheine(result.Patients, idr);
                            }
                        }
                        catch (Exception e)
                        {
                            throw new Exception(e.Message, e);
                        }
                        try
                        {

                            if (idr.NextResult())
                            {
                                // Diagnoses are read only when a third result set follows the
                                // billing cases.
                                GetDiagnoses(result.Patients, idr);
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
                // Errors from the range handling, the parameter building or any reader step end up
                // here and are rethrown after the debug write.
                Debug.Write(e.Message);
                throw;
            }

            return result;
        }
    }
}
