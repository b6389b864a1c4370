/*
 * Loads and saves a patient's direct-debit details through two stored procedures on the DbContext
 * passed to the constructor. GetDirectDebit sends the patient id to ACC_GetDirectDebit and maps at
 * most one row into a new DirectDebit, returning null when no row comes back. SetDirectDebit sends
 * every property of a DirectDebit to ACC_SetDirectDebit. AddDirectDebitParams writes the same
 * strings as parameter names that ExtractDirectDebitData reads as column names, so renaming a
 * column means changing both methods.
 */
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Common.Data;
using System.Data;

namespace Dorrezo.Evlerio.Dal.Accounting.PracticeFeeManagement
{
    public class DataAccessDirectDebit
    {
        /// <summary>
        /// Used for every command of this class. The class neither opens nor disposes it, so the
        /// caller owns its lifetime.
        /// </summary>
        private DbContext _Context;

        public DataAccessDirectDebit(DbContext context)
        {
            _Context = context;
        }

        public DirectDebit GetDirectDebit(long patientId)
        {
            // The command wrapper and the reader both sit in using blocks, so both are disposed
            // even when ExecuteReader or the mapping throws. The returned object keeps no link to
            // the reader.
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_GetDirectDebit"))
            {
                cmdWrapper.AddInParameter("patient_id", DbType.Int64, patientId);

                using (IDataReader reader = _Context.ExecuteReader(cmdWrapper))
                {
                    // Passes on null unchanged when the procedure returns no row, so callers must
                    // check for it.
                    return ExtractDirectDebitData(reader);
                }
            }
        }

        /// <summary>
        /// The patient id travels inside the object rather than as a separate argument, so it must
        /// be set before the call.
        /// </summary>
        public void SetDirectDebit(DirectDebit directDebit)
        {
            using (DBCommandWrapper cmdWrapper = _Context.GetStoredProcCommandWrapper("ACC_SetDirectDebit"))
            {
                AddDirectDebitParams(directDebit, cmdWrapper);

                // The scalar result is discarded; the call is made only for its effect on the
                // database.
                _Context.ExecuteScalar(cmdWrapper);
            }
        }

        /// <summary>
        /// All thirteen properties are sent on every call, the four dates included, so the
        /// procedure receives whatever value each property holds at that moment.
        /// </summary>
        private void AddDirectDebitParams(DirectDebit directDebit, DBCommandWrapper wrapper)
        {
            wrapper.AddInParameter("patient_id", DbType.Int64, directDebit.PatientId);
            wrapper.AddInParameter("bank_name", DbType.String, directDebit.BankName);
            wrapper.AddInParameter("bank_number", DbType.String, directDebit.BankNumber);
            wrapper.AddInParameter("account_number", DbType.String, directDebit.AccountNumber);
            wrapper.AddInParameter("account_holder", DbType.String, directDebit.AccountHolder);
            wrapper.AddInParameter("has_direct_debit", DbType.Boolean, directDebit.HasDirectDebit);
            wrapper.AddInParameter("direct_debit_is_terminated", DbType.Boolean, directDebit.DirectDebitIsTerminated);
            wrapper.AddInParameter("direct_debit_termination_date", DbType.DateTime, directDebit.DirectDebitTerminationDate);
            wrapper.AddInParameter("direct_debit_is_canceled", DbType.Boolean, directDebit.DirectDebitIsCanceled);
            wrapper.AddInParameter("direct_debit_cancelation_date", DbType.DateTime, directDebit.DirectDebitCancelationDate);
            wrapper.AddInParameter("direct_debit_signed_date", DbType.DateTime, directDebit.DirectDebitSignedDate);
            wrapper.AddInParameter("direct_debit_print_date", DbType.DateTime, directDebit.DirectDebitPrintDate);
            wrapper.AddInParameter("direct_debit_document_path", DbType.String, directDebit.DirectDebitDocumentPath);
        }

        /// <summary>
        /// Only the first row is mapped and any further rows are left unread. An empty result
        /// yields null.
        /// </summary>
        private DirectDebit ExtractDirectDebitData(IDataReader data)
        {
            if (data.Read())
            {
                DirectDebit directDebit = new DirectDebit();

                DataReaderHelper readerHelper = new DataReaderHelper(data);

                // patient_id is read without an IsDBNull check, so the procedure must return a
                // value for it on every row.
                directDebit.PatientId = readerHelper.GetInt64("patient_id");

                // Every other column is guarded. A DBNull leaves the property at the value a fresh
                // DirectDebit gives it instead of overwriting it.
                if (!readerHelper.IsDBNull("bank_name")) directDebit.BankName = readerHelper.GetString("bank_name");
                if (!readerHelper.IsDBNull("bank_number")) directDebit.BankNumber = readerHelper.GetString("bank_number");
                if (!readerHelper.IsDBNull("account_number")) directDebit.AccountNumber = readerHelper.GetString("account_number");
                if (!readerHelper.IsDBNull("account_holder")) directDebit.AccountHolder = readerHelper.GetString("account_holder");
                if (!readerHelper.IsDBNull("has_direct_debit")) directDebit.HasDirectDebit = readerHelper.GetBoolean("has_direct_debit");
                if (!readerHelper.IsDBNull("direct_debit_is_terminated")) directDebit.DirectDebitIsTerminated = readerHelper.GetBoolean("direct_debit_is_terminated");
                if (!readerHelper.IsDBNull("direct_debit_termination_date")) directDebit.DirectDebitTerminationDate = readerHelper.GetDateTime("direct_debit_termination_date");
                if (!readerHelper.IsDBNull("direct_debit_is_canceled")) directDebit.DirectDebitIsCanceled = readerHelper.GetBoolean("direct_debit_is_canceled");
                if (!readerHelper.IsDBNull("direct_debit_cancelation_date")) directDebit.DirectDebitCancelationDate = readerHelper.GetDateTime("direct_debit_cancelation_date");
                if (!readerHelper.IsDBNull("direct_debit_signed_date")) directDebit.DirectDebitSignedDate = readerHelper.GetDateTime("direct_debit_signed_date");
                if (!readerHelper.IsDBNull("direct_debit_print_date")) directDebit.DirectDebitPrintDate = readerHelper.GetDateTime("direct_debit_print_date");
                if (!readerHelper.IsDBNull("direct_debit_document_path")) directDebit.DirectDebitDocumentPath = readerHelper.GetString("direct_debit_document_path");

                return directDebit;
            }

            return null;
        }
    }
}
