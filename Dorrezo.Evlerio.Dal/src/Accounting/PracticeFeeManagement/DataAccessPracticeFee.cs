/*
 * Reads and writes practice fees, their links to Leistungen and per-patient Schein overviews
 * through stored procedures on one shared DbContext. Each public query builds a procedure command,
 * runs it and maps the rows with the static SetPracticeFeeData or SetScheinUebersichtData. Those
 * two are public so that code holding a reader can reuse them without an instance.
 * CreateNewPracticeFee writes the key returned by the insert back into the caller's object.
 * DeletePracticeFee removes the fee's Leistung links before the fee row. The date overloads turn a
 * date into a quarter number 1–4 plus the year, then delegate to the quarter/year overload.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace Dorrezo.Evlerio.Dal.Accounting.PracticeFeeManagement
{
    public class DataAccessPracticeFee
    {
        private DbContext _Context;

        public DataAccessPracticeFee(DbContext context)
        {
            _Context = context;
        }

        #region private

        /// <summary>
        /// Builds the parameter set for ACC_UpdatePraxisgebuehr. The fee id selects the row and the
        /// other eleven values are sent as they stand. Patient id and create date are not among
        /// them, so an update through this method cannot change either.
        /// </summary>
        private void AddPracticeFeeParams(PracticeFee practiceFee, DBCommandWrapper wrapper)
        {
            wrapper.AddInParameter("practice_fee_id", DbType.Int64, practiceFee.PracticeFeeId);
            wrapper.AddInParameter("is_precaution_immunization", DbType.Boolean, practiceFee.IsPrecautionImmunization);
            wrapper.AddInParameter("is_paid", DbType.Boolean, practiceFee.IsPaid);
            wrapper.AddInParameter("paid_sum", DbType.Decimal, practiceFee.PaidSum);
            wrapper.AddInParameter("paid_date", DbType.DateTime, practiceFee.PaidDate);
            wrapper.AddInParameter("paid_type", DbType.Int32, practiceFee.PaidType);
            wrapper.AddInParameter("is_receipt_printed", DbType.Boolean, practiceFee.IsReceiptPrinted);
            wrapper.AddInParameter("receipt_print_date", DbType.DateTime, practiceFee.ReceiptPrintDate);
            wrapper.AddInParameter("payment_demand_print_date", DbType.DateTime, practiceFee.PaymentDemandPrintDate);
            wrapper.AddInParameter("is_postage_payable", DbType.Boolean, practiceFee.IsPostagePayable);
            wrapper.AddInParameter("schein_id", DbType.Int64, practiceFee.ScheinId);
            wrapper.AddInParameter("pseudo_ziffer", DbType.String, practiceFee.Pseudoziffer);
        }

        /// <summary>
        /// Removes all Leistung links of one fee. It is private and is called only from
        /// DeletePracticeFee, before the fee row is deleted.
        /// </summary>
        private void DeletePracticeFeeLeistungen(long practiceFeeId)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_DeleteAllPraxisgebuehrLeistungen"))
            {
                cmdWrapper.AddInParameter("practice_fee_id", DbType.Int64, practiceFeeId);

                _Context.ExecuteNonQuery(cmdWrapper);
            }
        }

        /// <summary>
        /// Only the Leistung id is sent, so no fee id narrows the delete. The fee rows themselves
        /// are not part of this call.
        /// </summary>
        public void DeletePracticeFeeLeistungByLeistungId(long leistungId)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_DeletePraxisgebuehrLeistungByLeistungId"))
            {
                cmdWrapper.AddInParameter("leistung_id", DbType.Int64, leistungId);

                _Context.ExecuteNonQuery(cmdWrapper);
            }
        }

        /// <summary>
        /// Maps the first row only and returns null for an empty result. GetPracticeFeeById and
        /// GetPracticeFeeForSchein hand that null straight to their callers.
        /// </summary>
        private PracticeFee ExtractPracticeFee(IDataReader data)
        {
            if (data.Read())
            {
                return SetPracticeFeeData(new PracticeFee(), data);
            }

            return null;
        }

        /// <summary>
        /// Maps every row in reader order. An empty result gives an empty array, never null.
        /// </summary>
        private PracticeFee[] ExtractPracticeFees(IDataReader data)
        {
            List<PracticeFee> practiceFeeList = new List<PracticeFee>();

            while (data.Read())
            {
                PracticeFee practiceFee = SetPracticeFeeData(new PracticeFee(), data);

                practiceFeeList.Add(practiceFee);
            }

            return practiceFeeList.ToArray();
        }

        /// <summary>
        /// Same pattern for Schein overviews, but returns the list itself; an empty result gives an
        /// empty list.
        /// </summary>
        private List<ScheinUebersicht> ExtractScheinUebersichtData(IDataReader data)
        {
            List<ScheinUebersicht> scheinUebersichtList = new List<ScheinUebersicht>();

            while (data.Read())
            {
                ScheinUebersicht scheinUebersicht = SetScheinUebersichtData(new ScheinUebersicht(), data);
                scheinUebersichtList.Add(scheinUebersicht);
            }

            return scheinUebersichtList;
        }

        /// <summary>
        /// Packs quarter and year into one integer as quarter * 10000 + year. For month 5, integer
        /// division gives (5 + 2) / 3 = 2, so the result is 20000 plus the year. Months 1–3, 4–6,
        /// 7–9 and 10–12 map to quarters 1 to 4.
        /// </summary>
        private int GetQuarter(DateTime dateTime)
        {
            return (((dateTime.Month + 2) / 3) * 10000) + dateTime.Year;
        }

        #endregion

        #region data (de)serialization

        /// <summary>
        /// Fills the given fee from the reader's current row, so Read must already have returned
        /// true. Both arguments are null-checked first, and the same object is returned.
        /// </summary>
        public static PracticeFee SetPracticeFeeData(PracticeFee practiceFee, IDataReader data)
        {
            if (practiceFee == null) throw new ArgumentNullException("practiceFee");
            if (data == null) throw new ArgumentNullException("data");

            DataReaderHelper readerHelper = new DataReaderHelper(data);

            // These five columns are read without IsDBNull checks and must hold a value on every
            // row.
            practiceFee.PracticeFeeId = readerHelper.GetInt64(PracticeFeeParams.PfPracticeFeeID);
            practiceFee.PatientId = readerHelper.GetInt64(PracticeFeeParams.PfPatientID);
            practiceFee.CreateDate = readerHelper.GetDateTime(PracticeFeeParams.PfCreateDate);
            practiceFee.IsPrecautionImmunization = readerHelper.GetBoolean(PracticeFeeParams.PfIsPrecautionImmunisation);
            practiceFee.IsPaid = readerHelper.GetBoolean(PracticeFeeParams.PfIsPaid);
            // Pseudoziffer is read through the two-argument GetString, with null as the second
            // value, rather than through an IsDBNull guard.
            practiceFee.Pseudoziffer = readerHelper.GetString(PracticeFeeParams.PfPseudoCipher, null);

            // The remaining columns are optional. A DBNull leaves the property as a new
            // PracticeFee sets it.
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfPaidSum)) practiceFee.PaidSum = readerHelper.GetDecimal(PracticeFeeParams.PfPaidSum);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfPaidDate)) practiceFee.PaidDate = readerHelper.GetDateTime(PracticeFeeParams.PfPaidDate);
            // The stored integer is turned into text and parsed back as PaymentType. Enum.Parse
            // accepts a numeric string even when no named member has that value, so the outcome
            // equals the plain cast used in SetScheinUebersichtData.
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfPaidType)) practiceFee.PaidType = (PaymentType)Enum.Parse(typeof(PaymentType), readerHelper.GetInt32(PracticeFeeParams.PfPaidType).ToString());
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfIsReceiptPrinted)) practiceFee.IsReceiptPrinted = readerHelper.GetBoolean(PracticeFeeParams.PfIsReceiptPrinted);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfReceiptPrintDate)) practiceFee.ReceiptPrintDate = readerHelper.GetDateTime(PracticeFeeParams.PfReceiptPrintDate);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfPaymentDemandPrintDate)) practiceFee.PaymentDemandPrintDate = readerHelper.GetDateTime(PracticeFeeParams.PfPaymentDemandPrintDate);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfIsPostagePayable)) practiceFee.IsPostagePayable = readerHelper.GetBoolean(PracticeFeeParams.PfIsPostagePayable);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfScheinId)) practiceFee.ScheinId = readerHelper.GetInt64(PracticeFeeParams.PfScheinId);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfChangedDate)) practiceFee.ChangedDate = readerHelper.GetDateTime(PracticeFeeParams.PfChangedDate);

            return practiceFee;
        }

        /// <summary>
        /// Maps the current row into a Schein overview, with the same argument checks and contract
        /// as SetPracticeFeeData.
        /// </summary>
        public static ScheinUebersicht SetScheinUebersichtData(ScheinUebersicht scheinUebersicht, IDataReader data)
        {
            if (scheinUebersicht == null) throw new ArgumentNullException("scheinUebersicht");
            if (data == null) throw new ArgumentNullException("data");

            DataReaderHelper readerHelper = new DataReaderHelper(data);

            // Only these four Schein columns are required; every fee column below is guarded. A
            // row whose fee columns are all null still maps, leaving the fee properties at their
            // defaults.
            scheinUebersicht.ScheinId = readerHelper.GetInt64(PracticeFeeParams.PfScheinId);
            // A plain cast, so an integer with no named ScheinType member still becomes an enum
            // value.
            scheinUebersicht.ScheinType = (ScheinType)readerHelper.GetInt32(PracticeFeeParams.PfScheinType);
            scheinUebersicht.PraxisName = readerHelper.GetString(PracticeFeeParams.PfPraxisName);
            scheinUebersicht.ScheinQuarter = readerHelper.GetInt32(PracticeFeeParams.PfScheinQuarter);

            if (!readerHelper.IsDBNull(PracticeFeeParams.PfScheinAccounted)) scheinUebersicht.ScheinAccounted = readerHelper.GetBoolean(PracticeFeeParams.PfScheinAccounted);

            if (!readerHelper.IsDBNull(PracticeFeeParams.PfPracticeFeeID)) scheinUebersicht.PracticeFeeId = readerHelper.GetInt64(PracticeFeeParams.PfPracticeFeeID);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfPatientID)) scheinUebersicht.PatientId = readerHelper.GetInt64(PracticeFeeParams.PfPatientID);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfCreateDate)) scheinUebersicht.PracticeFeeCreateDate = readerHelper.GetDateTime(PracticeFeeParams.PfCreateDate);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfIsPaid)) scheinUebersicht.IsPaid = readerHelper.GetBoolean(PracticeFeeParams.PfIsPaid);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfPaidSum)) scheinUebersicht.PaidSum = readerHelper.GetDecimal(PracticeFeeParams.PfPaidSum);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfPaidDate)) scheinUebersicht.PaidDate = readerHelper.GetDateTime(PracticeFeeParams.PfPaidDate);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfPaidType)) scheinUebersicht.PaidType = (PaymentType)readerHelper.GetInt32(PracticeFeeParams.PfPaidType);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfIsPrecautionImmunisation)) scheinUebersicht.IsPrecautionImmunization = readerHelper.GetBoolean(PracticeFeeParams.PfIsPrecautionImmunisation);
            if (!readerHelper.IsDBNull(PracticeFeeParams.PfPseudoCipher)) scheinUebersicht.Pseudoziffer = readerHelper.GetString(PracticeFeeParams.PfPseudoCipher);

            return scheinUebersicht;
        }

        #endregion

        #region SQL

        /// <summary>
        /// Only patient, create date and the two flags are sent, plus the Schein id when present.
        /// Paid data, print dates and the other fields are not written here; UpdatePracticeFee is
        /// the method that sends them.
        /// </summary>
        public PracticeFee CreateNewPracticeFee(PracticeFee practiceFee)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_InsertPraxisgebuehr"))
            {
                cmdWrapper.AddInParameter("patient_id", DbType.Int64, practiceFee.PatientId);
                cmdWrapper.AddInParameter("create_date", DbType.DateTime, practiceFee.CreateDate);
                cmdWrapper.AddInParameter("is_precaution_immunization", DbType.Boolean, practiceFee.IsPrecautionImmunization);
                cmdWrapper.AddInParameter("is_paid", DbType.Boolean, practiceFee.IsPaid);

                // When the nullable Schein id has no value, the schein_id parameter is not added
                // at all.
                if (practiceFee.ScheinId.HasValue) cmdWrapper.AddInParameter("schein_id", DbType.Int64, practiceFee.ScheinId);

                object resultObj = _Context.ExecuteScalar(cmdWrapper);

                // The scalar result is taken as the new key and written into the same object that
                // is returned. InvariantCulture keeps a textual result independent of the
                // machine's culture, and a null result becomes 0.
                practiceFee.PracticeFeeId = Convert.ToInt64(resultObj, CultureInfo.InvariantCulture);
            }

            return practiceFee;
        }

        /// <summary>
        /// Links one Leistung to one fee; the scalar result is not used.
        /// </summary>
        public void CreatePracticeFeeLeistung(long practiceFeeID, long leistungID)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_InsertPraxisgebuehrLeistung"))
            {
                cmdWrapper.AddInParameter("practice_fee_id", DbType.Int64, practiceFeeID);
                cmdWrapper.AddInParameter("leistung_id", DbType.Int64, leistungID);

                _Context.ExecuteScalar(cmdWrapper);
            }
        }

        public void UpdatePracticeFee(PracticeFee practiceFee)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_UpdatePraxisgebuehr"))
            {
                AddPracticeFeeParams(practiceFee, cmdWrapper);

                _Context.ExecuteScalar(cmdWrapper);
            }
        }

        public PracticeFee GetPracticeFeeById(long practiceFeeId)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_GetPraxisgebuehrById"))
            {
                cmdWrapper.AddInParameter("practice_fee_id", DbType.Int64, practiceFeeId);

                using (IDataReader reader = _Context.ExecuteReader(cmdWrapper))
                {
                    return ExtractPracticeFee(reader);
                }
            }
        }

        /// <summary>
        /// The core quarter query, with a plain quarter number 1–4 and the year passed separately.
        /// Every other overload of this name ends here.
        /// </summary>
        public PracticeFee[] GetPracticeFeeForPatientAndQuarter(long patientID, int quarter, int year)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_GetPraxisgebuehrForPatientAndQuarter"))
            {
                cmdWrapper.AddInParameter("patient_id", DbType.Int64, patientID);
                cmdWrapper.AddInParameter("quarter", DbType.Int32, quarter);
                cmdWrapper.AddInParameter("year", DbType.Int32, year);

                using (IDataReader reader = _Context.ExecuteReader(cmdWrapper))
                {
                    return ExtractPracticeFees(reader);
                }
            }
        }

        public PracticeFee[] GetPracticeFeeForPatientAndQuarter(long patientID, DateTime date)
        {
            // The switch maps the month to a quarter number; for example, month 8 gives quarter 3.
            // The date's own year is sent with it.
            int quarter = GetQuarter(date);
            int year = date.Year;
            switch (date.Month)
            {
                case 1:
                case 2:
                case 3:
                    quarter = 1;
                    break;
                case 4:
                case 5:
                case 6:
                    quarter = 2;
                    break;
                case 7:
                case 8:
                case 9:
                    quarter = 3;
                    break;
                case 10:
                case 11:
                case 12:
                    quarter = 4;
                    break;
            }
            return GetPracticeFeeForPatientAndQuarter(patientID, quarter, year);
        }

        /// <summary>
        /// The patient is dereferenced for its id, so a null patient throws NullReferenceException
        /// before any database call.
        /// </summary>
        public PracticeFee[] GetPracticeFeeForPatientAndQuarter(Patient patient, int quarter, int year)
        {
            return GetPracticeFeeForPatientAndQuarter(patient.PatientID, quarter, year);
        }

        public PracticeFee[] GetPracticeFeeForPatientAndQuarter(Patient patient, DateTime date)
        {
            // Same month mapping as the long-id date overload; for example, months 10–12 give
            // quarter 4.
            int quarter = GetQuarter(date);
            int year = date.Year;
            switch (date.Month)
            {
                case 1:
                case 2:
                case 3:
                    quarter = 1;
                    break;
                case 4:
                case 5:
                case 6:
                    quarter = 2;
                    break;
                case 7:
                case 8:
                case 9:
                    quarter = 3;
                    break;
                case 10:
                case 11:
                case 12:
                    quarter = 4;
                    break;
            }
            return GetPracticeFeeForPatientAndQuarter(patient.PatientID, quarter, year);
        }

        /// <summary>
        /// Returns every fee of the patient, or an empty array when there are none.
        /// </summary>
        public PracticeFee[] GetAllPracticeFeesForPatient(Patient patient)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_GetAllPraxisgebuehrenForPatient"))
            {
                cmdWrapper.AddInParameter("patient_id", DbType.Int64, patient.PatientID);

                using (IDataReader reader = _Context.ExecuteReader(cmdWrapper))
                {
                    return ExtractPracticeFees(reader);
                }
            }
        }

        /// <summary>
        /// Returns the first fee row for the Schein, or null; any further rows are ignored.
        /// </summary>
        public PracticeFee GetPracticeFeeForSchein(long scheinId)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_GetPraxisgebuehrForSchein"))
            {
                cmdWrapper.AddInParameter("schein_id", DbType.Int64, scheinId);

                using (IDataReader reader = _Context.ExecuteReader(cmdWrapper))
                {
                    return ExtractPracticeFee(reader);
                }
            }
        }

        /// <summary>
        /// The quarter is passed through unchanged and is not derived from a date here, so the
        /// caller must supply it in the form the procedure expects.
        /// </summary>
        public List<ScheinUebersicht> GetScheinUebersichtAktuell(long patientId, int quarter)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_GetScheinUebersichtAktuell"))
            {
                cmdWrapper.AddInParameter("patient_id", DbType.Int64, patientId);
                cmdWrapper.AddInParameter("quarter", DbType.Int32, quarter);

                using (IDataReader reader = _Context.ExecuteReader(cmdWrapper))
                {
                    return ExtractScheinUebersichtData(reader);
                }
            }
        }

        /// <summary>
        /// Same mapping as GetScheinUebersichtAktuell, with the patient id as the only filter.
        /// </summary>
        public List<ScheinUebersicht> GetScheinUebersichtGesamt(long patientId)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_GetScheinUebersichtGesamt"))
            {
                cmdWrapper.AddInParameter("patient_id", DbType.Int64, patientId);

                using (IDataReader reader = _Context.ExecuteReader(cmdWrapper))
                {
                    return ExtractScheinUebersichtData(reader);
                }
            }
        }

        /// <summary>
        /// The scalar is read as a count, and any value above zero means at least one fee is linked
        /// to this Leistung. Convert.ToInt64 uses the current culture here, and a null result
        /// counts as 0, giving false.
        /// </summary>
        public bool PracticeFeeHasLeistung(long leistungID)
        {
            long count = 0;

            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_GetPraxisgebuehrByLeistungId"))
            {
                cmdWrapper.AddInParameter("leistung_id", DbType.Int64, leistungID);

                count = Convert.ToInt64(_Context.ExecuteScalar(cmdWrapper));
            }

            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Two separate commands run in this order, so the fee's links are removed before the row
        /// they point to.
        /// </summary>
        public void DeletePracticeFee(long practiceFeeId)
        {
            DeletePracticeFeeLeistungen(practiceFeeId);

            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_DeletePraxisgebuehrById"))
            {
                cmdWrapper.AddInParameter("practice_fee_id", DbType.Int64, practiceFeeId);

                _Context.ExecuteNonQuery(cmdWrapper);
            }
        }

        #endregion
    }

}
