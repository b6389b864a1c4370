/*
 * Produces practice-fee status reports for a date range. GetPracticeFeeState runs
 * ACC_PracticeFeeStatus with filters for dates, Schein type, status, KV area and cost center, and
 * turns every row into a PracticeFeeStateOverView. GetPracticeFeePaidCash reads a paid-cash total
 * from ACC_GetPracticeFee_PaidCashAmount, using the same date, type and cost-center filters. Both
 * use the DbContext passed to the constructor. Parameter names are written as literals here, while
 * result columns come from PracticeFeeParams.
 */
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace Dorrezo.Evlerio.Dal.Accounting.PracticeFeeManagement
{
    public class DataAccessPracticeFeeStatus
    {
        private DbContext _Context;

        public DataAccessPracticeFeeStatus(DbContext context)
        {
            _Context = context;
        }

        /// <summary>
        /// Every filter is passed as given, including null or empty strings; how each one narrows
        /// the rows is up to the procedure.
        /// </summary>
        public PracticeFeeStateOverView[] GetPracticeFeeState(DateTime fromDate, DateTime untilDate, string accountingType, string practiceFeeState, string kvArea, long costCenterId)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_PracticeFeeStatus"))
            {
                cmdWrapper.AddInParameter("FromDate", DbType.DateTime, fromDate);
                cmdWrapper.AddInParameter("UntilDate", DbType.DateTime, untilDate);
                cmdWrapper.AddInParameter("ScheinTyp", DbType.String, accountingType);
                cmdWrapper.AddInParameter("Status", DbType.String, practiceFeeState);
                cmdWrapper.AddInParameter("KvBereich", DbType.String, kvArea);
                cmdWrapper.AddInParameter("CostCenterId", DbType.Int64, costCenterId);

                using (IDataReader reader = _Context.ExecuteReader(cmdWrapper))
                {
                    return ExtractPracticeViewState(reader);
                }
            }
        }

        public int GetPracticeFeePaidCash(DateTime fromDate, DateTime untilDate, string accountingType, long costCenterId)
        {
            // Stays 0 when the procedure returns no rows.
            int paidCashTotal = 0;

            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_GetPracticeFee_PaidCashAmount"))
            {
                cmdWrapper.AddInParameter("FromDate", DbType.DateTime, fromDate);
                cmdWrapper.AddInParameter("UntilDate", DbType.DateTime, untilDate);
                cmdWrapper.AddInParameter("ScheinTyp", DbType.String, accountingType);
                cmdWrapper.AddInParameter("CostCenterId", DbType.Int64, costCenterId);

                using (IDataReader reader = _Context.ExecuteReader(cmdWrapper))
                {
                    // Each row overwrites the total, so with several rows the last one wins.
                    while (reader.Read())
                    {
                        DataReaderHelper readerHelper = new DataReaderHelper(reader);
                        // The column is read as Int64 and narrowed by an explicit cast, so only
                        // totals within the int range come through unchanged.
                        paidCashTotal = (int)readerHelper.GetInt64(PracticeFeeParams.TotalPaidCashAmount);
                    }
                }
            }

            return paidCashTotal;
        }

        /// <summary>
        /// Maps every row, and an empty result gives an empty array. No column is IsDBNull-guarded,
        /// so the procedure must fill each one on every row.
        /// </summary>
        private PracticeFeeStateOverView[] ExtractPracticeViewState(IDataReader data)
        {
            List<PracticeFeeStateOverView> practiceFeeStateList = new List<PracticeFeeStateOverView>();

            while (data.Read())
            {
                PracticeFeeStateOverView practiceFeeState = new PracticeFeeStateOverView();

                DataReaderHelper readerHelper = new DataReaderHelper(data);

                practiceFeeState.State = readerHelper.GetString(PracticeFeeParams.StatePatientStatus);
                practiceFeeState.PatientId = readerHelper.GetInt64(PracticeFeeParams.StatePatientId);
                practiceFeeState.PatientNumber = readerHelper.GetInt64(PracticeFeeParams.StatePatientNumber);
                // The display name is built as surname, comma, first name; columns "A" and "B"
                // give "A, B".
                practiceFeeState.PatientName = string.Format("{0}, {1}", readerHelper.GetString(PracticeFeeParams.StateName), readerHelper.GetString(PracticeFeeParams.StateFirstName));
                // The birth date is taken as text, exactly as the procedure formats it, not as a
                // DateTime.
                practiceFeeState.Birthdate = readerHelper.GetString(PracticeFeeParams.StateBirthdate);
                practiceFeeState.StateDetail = readerHelper.GetString(PracticeFeeParams.StateDetail);
                practiceFeeState.PracticeFeeId = readerHelper.GetInt64(PracticeFeeParams.PracticeFeeId);
                practiceFeeState.ScheinTyp = readerHelper.GetInt32(PracticeFeeParams.ScheinTyp);

                practiceFeeStateList.Add(practiceFeeState);
            }

            return practiceFeeStateList.ToArray();
        }
    }
}
