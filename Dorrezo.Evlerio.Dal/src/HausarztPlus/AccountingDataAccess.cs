/*
 * Reads and writes accounting data through stored procedures on the dbContext inherited from
 * DatabaseAccess. Saving an account inserts the header first, writes the generated key back onto
 * the object, and then stamps that key onto each child entry before inserting it, so the order of
 * the inserts matters. Account queries send a serialized filter and rebuild accounts, entries and
 * CDA rows from repeated joined rows. On a deep request, entries are enriched from Leistung,
 * Schein, KVK, patient, contract and care provider lookups cached per call. Further methods read
 * multi-result-set caches, build XML parameters from contract names, and turn advice rows into
 * filtered result items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Security.Permissions;
using System.Text;
using System.Xml;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.Common;
using Dorrezo.Evlerio.Dal.ContractManagement;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Dal.HausarztPlus
{
    /// <summary>
    /// Represents the data access layer for accounting data
    /// </summary>
    public class AccountingDataAccess : DatabaseAccess
    {
        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountingDataAccess"/> class.
        /// </summary>
        /// <param name="dbContext">The database context.</param>
        public AccountingDataAccess(DbContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Saves Account
        /// </summary>
        /// <param name="account">The Account to save</param>
        public void SaveAccount(Account account)
        {
            // The public entry point only guards against null and delegates. It always takes the
            // insert path, and nothing here branches on an AccountID the object may already carry,
            // so saving the same object twice goes through ha_insertAccount twice.
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }

            // InsertAccount repeats the null check, because it is also a self-contained private
            // step that builds the header and then all child rows in sequence.
            this.InsertAccount(account);
        }

        #region Insert

        /// <summary>
        /// Inserts the account.
        /// </summary>
        /// <param name="account">The account.</param>
        private void InsertAccount(Account account)
        {
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }

            // The primary key is left out because the insert procedure produces it. The key comes
            // back as the scalar result read on the next line, not as an output parameter.
            List<SqlParameter> parameters = this.GetAccountInParameters(account, false);

            StoredProcedure storedProcedure = new StoredProcedure("ha_insertAccount", parameters.ToArray(), StoredProcedureExecutionType.Scalar);
            // Convert.ToInt64 accepts whatever numeric type the scalar comes back as. The key is
            // written onto the caller's object before any child is inserted, because every child
            // loop below copies account.AccountID into its entry, and the parameter builders read
            // that copied value.
            account.AccountID = Convert.ToInt64(this.ExecuteStoredProcedure(storedProcedure));

            // Each child collection is optional: a null collection is skipped, so an account with
            // no entries still produces exactly one header row.
            if (account.Entries != null)
            {
                foreach (AccountEntry accountEntry in account.Entries)
                {
                    // Null elements and entries whose LeistungID is below 1 are skipped without
                    // error. For example, an entry carrying the -1 default that FillAccountEntry
                    // assigns to a null column, or a fresh entry left at 0, is not inserted, and
                    // its AccountID is left as it was.
                    if (accountEntry == null || accountEntry.LeistungID < 1)
                    {
                        continue;
                    }

                    // The key is stamped before the insert call, since GetAccountEntryInParameters
                    // reads accountEntry.AccountID when it builds the accountID parameter.
                    accountEntry.AccountID = account.AccountID;
                    this.InsertAccountEntry(accountEntry);
                }
            }

            // Referral, prescription and diagnosis entries have no filter like the Leistung check
            // above. Every element of these collections is stamped with the account key and
            // inserted in list order.
            if (account.ReferralEntries != null)
            {
                foreach (ReferralEntry referralEntry in account.ReferralEntries)
                {
                    // Each referral insert writes its generated ReferralEntryId back onto the
                    // element, so after the save the caller's objects carry both their own key and
                    // the account key.
                    referralEntry.AccountId = account.AccountID;
                    this.InsertReferralEntry(referralEntry);
                }
            }

            if (account.PrescriptionEntries != null)
            {
                foreach (PrescriptionEntry prescriptionEntry in account.PrescriptionEntries)
                {
                    // The prescription entry receives the account key first, because
                    // GetPrescriptionEntryInParameters sends AccountId as its accountID parameter.
                    prescriptionEntry.AccountId = account.AccountID;
                    this.InsertPrescriptionEntry(prescriptionEntry);
                }
            }

            if (account.DiagnosisEntries != null)
            {
                foreach (DiagnosisEntry diagnosisEntry in account.DiagnosisEntries)
                {
                    // Diagnosis entries follow the same pattern: stamp the account key, insert,
                    // and receive the generated DiagnosisEntryId through InsertDiagnosisEntry.
                    diagnosisEntry.AccountId = account.AccountID;
                    this.InsertDiagnosisEntry(diagnosisEntry);
                }
            }
        }

        /// <summary>
        /// Deletes account from database.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        public void DeleteAccount(long accountId)
        {
            // The whole delete is one procedure keyed by the account id; whatever rows depend on
            // the account are the procedure's concern. The using block disposes the command
            // wrapper after execution.
            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_DeleteAccount"))
            {
                cmd.AddInParameter("AccountId", DbType.Int64, accountId);

                this.dbContext.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Deletes the account entries.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        public void DeleteAccountEntries(long scheinId)
        {
            // Unlike DeleteAccount, this removes entries by the Schein they belong to rather than
            // by account, so entries of several accounts can be affected by one call.
            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_DeleteAccountEntries"))
            {
                cmd.AddInParameter("ScheinId", DbType.Int64, scheinId);

                this.dbContext.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Inserts the diagnosis entry.
        /// </summary>
        /// <param name="diagnosisEntry">The diagnosis entry.</param>
        private void InsertDiagnosisEntry(DiagnosisEntry diagnosisEntry)
        {
            Guard.ArgumentNotNull(diagnosisEntry, "diagnosisEntry");

            // Passing false leaves @DiagnosisEntryId out, because the insert procedure returns the
            // new key as its scalar result.
            List<SqlParameter> parameters = this.GetDiagnosisEntryInParameters(diagnosisEntry, false);

            StoredProcedure storedProcedure = new StoredProcedure("HA_InsertDiagnosisEntry", parameters.ToArray(), StoredProcedureExecutionType.Scalar);
            diagnosisEntry.DiagnosisEntryId = Convert.ToInt64(this.ExecuteStoredProcedure(storedProcedure));
        }

        /// <summary>
        /// Gets the input parameters for diagnosis entries.
        /// </summary>
        /// <param name="diagnosisEntry">The diagnosis entry.</param>
        /// <param name="includePrimaryKey">if set to <c>true</c> [include primary key].</param>
        /// <returns>The input parameters.</returns>
        private List<SqlParameter> GetDiagnosisEntryInParameters(DiagnosisEntry diagnosisEntry, bool includePrimaryKey)
        {
            Guard.ArgumentNotNull(diagnosisEntry, "diagnosisEntry");

            // The capacity matches the exact parameter count. Without the key, the twelve Add
            // calls below give twelve entries; with the key, thirteen.
            List<SqlParameter> parameterList = new List<SqlParameter>(includePrimaryKey ? 13 : 12);

            if (includePrimaryKey)
            {
                parameterList.Add(new SqlParameter("@DiagnosisEntryId", diagnosisEntry.DiagnosisEntryId));
            }

            // The entry's AccountId is sent here, which InsertAccount set just before calling, so
            // the diagnosis row is linked to the header inserted moments earlier.
            parameterList.Add(new SqlParameter("accountID", diagnosisEntry.AccountId));
            parameterList.Add(new SqlParameter("@DiagnosisId", diagnosisEntry.DiagnosisId));
            // The entry's AccountingType property is sent under the parameter name
            // @TransmissionType. The referral and prescription builders use the same mapping.
            parameterList.Add(new SqlParameter("@TransmissionType", diagnosisEntry.AccountingType));
            parameterList.Add(new SqlParameter("@DiagnosisCode", diagnosisEntry.DiagnosisCode));
            parameterList.Add(new SqlParameter("@DiagnosisCodeDisplayText", diagnosisEntry.DiagnosisCodeDisplayText));
            // The code system name, side location and sureness are sent through their
            // integer-valued properties, so the procedure receives numbers rather than enum names.
            parameterList.Add(new SqlParameter("@DiagnosisCodeSystemName", diagnosisEntry.DiagnosisCodeSystemNameAsInt));
            parameterList.Add(new SqlParameter("@DiagnosisCustomText", diagnosisEntry.DiagnosisCustomText));
            parameterList.Add(new SqlParameter("@DiagnosisDate", diagnosisEntry.DiagnosisDate));
            parameterList.Add(new SqlParameter("@DiagnosisExceptionalCases", diagnosisEntry.DiagnosisExceptionalCases));
            parameterList.Add(new SqlParameter("@DiagnosisObservationType", diagnosisEntry.DiagnosisObservationType));
            parameterList.Add(new SqlParameter("@DiagnosisSideLocation", diagnosisEntry.DiagnosisSideLocationAsInt));
            parameterList.Add(new SqlParameter("@DiagnosisSureness", diagnosisEntry.DiagnosisSurenessAsInt));

            return parameterList;
        }

        /// <summary>
        /// Inserts the prescription entry.
        /// </summary>
        /// <param name="prescriptionEntry">The prescription entry.</param>
        private void InsertPrescriptionEntry(PrescriptionEntry prescriptionEntry)
        {
            if (prescriptionEntry == null)
            {
                throw new ArgumentNullException("prescriptionEntry");
            }

            // The prescription insert follows the same pattern as the diagnosis insert: build the
            // parameters without a key, run the procedure as a scalar, and store the returned id
            // on the entry.
            List<SqlParameter> parameters = this.GetPrescriptionEntryInParameters(prescriptionEntry, false);

            StoredProcedure storedProcedure = new StoredProcedure("HA_InsertPrescriptionEntry", parameters.ToArray(), StoredProcedureExecutionType.Scalar);
            prescriptionEntry.PrescriptionEntryId = Convert.ToInt64(this.ExecuteStoredProcedure(storedProcedure));
        }

        /// <summary>
        /// Gets the input parameters for prescription entries.
        /// </summary>
        /// <param name="prescriptionEntry">The prescription entry.</param>
        /// <param name="includePrimaryKey">if set to <c>true</c> [include primary key].</param>
        /// <returns>The input parameters.</returns>
        private List<SqlParameter> GetPrescriptionEntryInParameters(PrescriptionEntry prescriptionEntry, bool includePrimaryKey)
        {
            if (prescriptionEntry == null)
            {
                throw new ArgumentNullException("prescriptionEntry");
            }

            // Capacity 4 without the key, 5 with it, matching the Add calls below one to one.
            List<SqlParameter> parameterList = new List<SqlParameter>(includePrimaryKey ? 5 : 4);

            if (includePrimaryKey)
            {
                parameterList.Add(new SqlParameter("@PrescriptionEntryID", prescriptionEntry.PrescriptionEntryId));
            }

            parameterList.Add(new SqlParameter("accountID", prescriptionEntry.AccountId));
            // The prescription is linked by its medicament prescription GUID, not by a numeric id,
            // together with the prescription state that is sent on the last line.
            parameterList.Add(new SqlParameter("@MedicamentPrescriptionGUID", prescriptionEntry.MedicamentPrescriptionGuid));
            parameterList.Add(new SqlParameter("@TransmissionType", prescriptionEntry.AccountingType));
            parameterList.Add(new SqlParameter("@PrescriptionState", prescriptionEntry.MedicationPrescriptionState));

            return parameterList;
        }

        /// <summary>
        /// Inserts the referral entry.
        /// </summary>
        /// <param name="referralEntry">The referral entry.</param>
        private void InsertReferralEntry(ReferralEntry referralEntry)
        {
            if (referralEntry == null)
            {
                throw new ArgumentNullException("referralEntry");
            }

            // As with the other children, the key is excluded and the generated ReferralEntryId is
            // taken from the scalar result.
            List<SqlParameter> parameters = this.GetReferralEntryInParameters(referralEntry, false);

            StoredProcedure storedProcedure = new StoredProcedure("HA_InsertReferralEntry", parameters.ToArray(), StoredProcedureExecutionType.Scalar);
            referralEntry.ReferralEntryId = Convert.ToInt64(this.ExecuteStoredProcedure(storedProcedure));
        }

        /// <summary>
        /// Gets the input parameters for referral entries.
        /// </summary>
        /// <param name="referralEntry">The referral entry.</param>
        /// <param name="includePrimaryKey">if set to <c>true</c> [include primary key].</param>
        /// <returns>The input parameters.</returns>
        private List<SqlParameter> GetReferralEntryInParameters(ReferralEntry referralEntry, bool includePrimaryKey)
        {
            if (referralEntry == null)
            {
                throw new ArgumentNullException("referralEntry");
            }

            // Three parameters without the key (account, ICF id, transmission type) and four with
            // it.
            List<SqlParameter> parameterList = new List<SqlParameter>(includePrimaryKey ? 4 : 3);

            if (includePrimaryKey)
            {
                parameterList.Add(new SqlParameter("@ReferralEntryID", referralEntry.ReferralEntryId));
            }

            parameterList.Add(new SqlParameter("accountID", referralEntry.AccountId));
            // The referral's IcfId is sent under the name icfID. The account entry builder sends
            // its InvoiceDocumentID under the same name.
            parameterList.Add(new SqlParameter("icfID", referralEntry.IcfId));
            parameterList.Add(new SqlParameter("@TransmissionType", referralEntry.AccountingType));

            return parameterList;
        }

        /// <summary>
        /// Gets the parameters for the account data.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="includePrimaryKey">if set to <c>true</c> [include primary key].</param>
        /// <returns>A list of sql parameters.</returns>
        private List<SqlParameter> GetAccountInParameters(Account account, bool includePrimaryKey)
        {
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }

            // Thirteen fixed parameters plus @AccountContent give the initial 14. transferID and
            // AccountTransferProtocol are added only when present, so the list can reach 16
            // entries and then grows past this initial capacity.
            List<SqlParameter> parameterList = new List<SqlParameter>(includePrimaryKey ? 15 : 14);

            if (includePrimaryKey)
            {
                parameterList.Add(new SqlParameter("accountID", account.AccountID));
            }

            // Several property names differ from their parameter names: State goes to
            // accountStatus, AttendingFileText to accompanyingFile, TestingDate to validationDate,
            // and the Dispatch properties to the shipping parameters. FillAccount reads the same
            // column names back.
            parameterList.Add(new SqlParameter("accountStatus", account.State));
            parameterList.Add(new SqlParameter("accompanyingFile", account.AttendingFileText));
            parameterList.Add(new SqlParameter("year", account.Year));
            parameterList.Add(new SqlParameter("quarter", account.Quarter));
            parameterList.Add(new SqlParameter("validationDate", account.TestingDate));
            parameterList.Add(new SqlParameter("shippingType", account.DispatchType));
            parameterList.Add(new SqlParameter("shippingDate", account.DispatchDate));
            parameterList.Add(new SqlParameter("shippingStatus", account.DispatchStatus));
            parameterList.Add(new SqlParameter("accountName", account.AccountName));
            parameterList.Add(new SqlParameter("costCenterID", account.CostCenterID));
            parameterList.Add(new SqlParameter("careProviderID", account.CareProviderID));
            parameterList.Add(new SqlParameter("identifyingName", account.IdentifyingContractName));
            parameterList.Add(new SqlParameter("lanr", account.LANR));

            // A null or empty TransferId leaves the parameter out entirely, instead of sending
            // null or an empty string.
            if (!string.IsNullOrEmpty(account.TransferId))
            {
                parameterList.Add(new SqlParameter("transferID", account.TransferId));
            }

            parameterList.Add(new SqlParameter("@AccountContent", account.Content));

            // A null or zero-length protocol is not sent at all, so only a non-empty byte array
            // reaches the procedure.
            if (account.AccountTransferProtocol != null && account.AccountTransferProtocol.Length > 0)
            {
                parameterList.Add(new SqlParameter("AccountTransferProtocol", account.AccountTransferProtocol));
            }

            return parameterList;
        }

        /// <summary>
        /// Inserts the Account Entry
        /// </summary>
        /// <param name="accountEntry">The Account Entry</param>
        private void InsertAccountEntry(AccountEntry accountEntry)
        {
            if (accountEntry == null)
            {
                throw new ArgumentNullException("accountEntry");
            }

            // The account entry carries no key going in. The procedure's scalar result becomes
            // AccountEntryID, which the CDA insert below needs.
            List<SqlParameter> parameters = this.GetAccountEntryInParameters(accountEntry, false);

            StoredProcedure storedProcedure = new StoredProcedure("ha_insertAccountEntry", parameters.ToArray(), StoredProcedureExecutionType.Scalar);
            accountEntry.AccountEntryID = Convert.ToInt64(this.ExecuteStoredProcedure(storedProcedure));

            // An entry without a CDA document ends here, after its own row is written.
            if (accountEntry.Cda == null)
            {
                return;
            }

            // The CDA row is keyed by its entry's id: both AccountEntryCdaID and AccountEntryID
            // receive the new entry key. SelectAccountsByFilter relies on this one-to-one link,
            // reading the CDA key from the accountEntryID column and attaching each CDA to the
            // entry with the same id.
            accountEntry.Cda.AccountEntryCdaID = accountEntry.Cda.AccountEntryID = accountEntry.AccountEntryID;
            this.InsertAccountEntryCda(accountEntry.Cda);
        }

        /// <summary>
        /// Gets the parameters for the Account Entry data.
        /// </summary>
        /// <param name="accountEntry">The Account Entry.</param>
        /// <param name="includePrimaryKey">if set to <c>true</c> [include primary key].</param>
        /// <returns>A list of sql parameters.</returns>
        private List<SqlParameter> GetAccountEntryInParameters(AccountEntry accountEntry, bool includePrimaryKey)
        {
            if (accountEntry == null)
            {
                throw new ArgumentNullException("accountEntry");
            }

            List<SqlParameter> parameterList = new List<SqlParameter>(includePrimaryKey ? 7 : 6);

            if (includePrimaryKey)
            {
                parameterList.Add(new SqlParameter("accountEntryID", accountEntry.AccountEntryID));
            }

            parameterList.Add(new SqlParameter("accountID", accountEntry.AccountID));
            parameterList.Add(new SqlParameter("leistungID", accountEntry.LeistungID));
            parameterList.Add(new SqlParameter("accountType", accountEntry.AccountingType));
            parameterList.Add(new SqlParameter("icfID", accountEntry.InvoiceDocumentID));

            return parameterList;
        }

        /// <summary>
        /// Inserts the Account Entry Cda.
        /// </summary>
        /// <param name="accountEntryCda">The Account Entry Cda.</param>
        private void InsertAccountEntryCda(AccountEntryCda accountEntryCda)
        {
            if (accountEntryCda == null)
            {
                throw new ArgumentNullException("accountEntryCda");
            }

            // Unlike the other inserts, the key is included here, because the CDA key is not
            // generated but copied from the entry. For the same reason the procedure runs as
            // NonQuery and nothing is read back.
            List<SqlParameter> parameters = this.GetAccountEntryCdaInParameters(accountEntryCda, true);

            StoredProcedure storedProcedure = new StoredProcedure("ha_insertAccountCda", parameters.ToArray(), StoredProcedureExecutionType.NonQuery);
            this.ExecuteStoredProcedure(storedProcedure);
        }

        /// <summary>
        /// Gets the parameters for the Account Entry Cda data.
        /// </summary>
        /// <param name="accountEntryCda">The Account Entry.</param>
        /// <param name="includePrimaryKey">if set to <c>true</c> [include primary key].</param>
        /// <returns>A list of sql parameters.</returns>
        private List<SqlParameter> GetAccountEntryCdaInParameters(AccountEntryCda accountEntryCda, bool includePrimaryKey)
        {
            if (accountEntryCda == null)
            {
                throw new ArgumentNullException("accountEntryCda");
            }

            // Two content parameters, plus the entry key when includePrimaryKey is set. The only
            // caller shown passes true.
            List<SqlParameter> parameterList = new List<SqlParameter>(includePrimaryKey ? 3 : 2);

            if (includePrimaryKey)
            {
                parameterList.Add(new SqlParameter("accountEntryID", accountEntryCda.AccountEntryCdaID));
            }

            parameterList.Add(new SqlParameter("cdaContent", accountEntryCda.CdaContent));
            parameterList.Add(new SqlParameter("fileName", accountEntryCda.FileName));

            return parameterList;
        }

        #endregion

        /// <summary>
        /// Deletes the account by participation id.
        /// </summary>
        /// <param name="participationId">
        /// The participation id.
        /// </param>
        public void DeAccountByParticipationId(long participationId)
        {
            // Only the value 0 is rejected; negative ids pass through to the procedure. The string
            // given to ArgumentNullException is used as its parameter name.
            if (participationId == 0)
                throw new ArgumentNullException("participation id missing");

            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_DeAccountByParticipationId"))
            {
                cmd.AddInParameter("ParticipationId", DbType.Int64, participationId);
                // Any exception from the procedure is caught and not rethrown, so this method
                // returns normally whether or not the procedure succeeded.
                try
                {
                    this.dbContext.ExecuteNonQuery(cmd);
                }
                catch (Exception)
                {
                }
            }
        }
        #region Get Account Search Filter

        /// <summary>
        /// Gets the account search filter.
        /// </summary>
        /// <param name="req">The filter request.</param>
        /// <returns>an AccountFilterData</returns>
        public AccountFilterData GetShippingControlFilter(AccountFilterRequest req)
        {
            // The request supplies only the cost center and content type. Everything else comes
            // from the procedure's result sets.
            if (req == null)
            {
                throw new ArgumentNullException("filter");
            }

            AccountFilterData result = new AccountFilterData();

            // The procedure is read as up to three consecutive result sets: quarters, then
            // contracts, then account names. Each later set is read only if NextResult reports it
            // exists, so a missing set leaves its list empty.
            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_GetShippingControlFilter"))
            {
                cmd.AddInParameter("CostCenterId", DbType.Int64, req.CostCenterId);
                cmd.AddInParameter("AccountContent", DbType.Int32, req.Content);

                using (IDataReader reader = this.dbContext.ExecuteReader(cmd))
                {
                    try
                    {
                        while (reader.Read())
                        {
                            DataReaderHelper drh = new DataReaderHelper(reader);

                            AccountFilterQuarter q = new AccountFilterQuarter();
                            // The first two sets use the plain getters, while the third uses the
                            // Safe variants, so null handling differs between the sets according
                            // to the helper's methods.
                            q.Quarter = drh.GetInt32("Quarter");
                            q.Year = drh.GetInt32("Year");
                            q.QuarterYear = drh.GetInt32("QuarterYear");

                            result.Quarters.Add(q);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are rewrapped in a plain Exception that keeps the original
                        // message and holds the original as InnerException. The same pattern
                        // repeats for the other two sets.
                        throw new Exception(ex.Message, ex);
                    }

                    // NextResult both advances to the next set and tells whether it exists. The
                    // sets must therefore be consumed in this exact order.
                    if (reader.NextResult())
                    {
                        try
                        {
                            while (reader.Read())
                            {
                                DataReaderHelper drh = new DataReaderHelper(reader);

                                AccountFilterContract c = new AccountFilterContract();
                                c.IdentifyingName = drh.GetString("IdentifyingName");
                                c.ContractName = drh.GetString("ContractName");

                                result.ContractNames.Add(c);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                    }

                    if (reader.NextResult())
                    {
                        try
                        {
                            while (reader.Read())
                            {
                                DataReaderHelper drh = new DataReaderHelper(reader);

                                AccountFilterName c = new AccountFilterName();
                                // Each account name row carries its own quarter and year, so the
                                // same account name can appear once per quarter in AccountNames.
                                c.AccountId = drh.GetInt64Safe("AccountID");
                                c.CareProviderId = drh.GetInt64Safe("CareProviderID");
                                c.LANR = drh.GetStringSafe("LANR");
                                c.AccountingName = drh.GetStringSafe("AccountName");
                                c.IdentifyingName = drh.GetStringSafe("IdentifyingName");
                                c.Quarter = drh.GetInt32Safe("Quarter");
                                c.Year = drh.GetInt32Safe("Year");

                                result.AccountNames.Add(c);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                    }
                }
            }

            return result;
        }

        #endregion

        #region GetAccountsByFilter

        /// <summary>
        /// Gets accounts by filter
        /// </summary>
        /// <param name="filter">The account filter</param>
        /// <returns>The selected <see cref="Account"/>Accounts</returns>
        private List<Account> SelectAccountsByFilter(AccountSearchFilter filter, bool getProtocol)
        {
            // GetAccountsByFilter and GetAccountByID both come through here. getProtocol only
            // controls how much of the transfer protocol FillAccount keeps.
            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            // The same account appears on many rows, one for each joined entry or CDA, so accounts
            // are collected by id and each is created only from its first row.
            Dictionary<long, Account> accounts = new Dictionary<long, Account>();

            // The entire filter object is serialized to XML and passed as a single parameter,
            // leaving the choice of rows to the procedure.
            SqlParameter filterParameter = new SqlParameter("filter", ContainerTools.SerializeObjectToXml(filter));
            StoredProcedure proc = new StoredProcedure("ha_selectaccountsbyfilter", filterParameter, StoredProcedureExecutionType.IDataReader);

            using (IDataReader reader = (IDataReader)this.ExecuteStoredProcedure(proc))
            {
                // One helper wraps the reader for the whole loop; it reads whichever row the
                // reader is currently positioned on.
                DataReaderHelper drh = new DataReaderHelper(reader);

                // Entries and CDA rows are gathered in separate dictionaries while the rows stream
                // in, and are only wired to their accounts after the reader is exhausted.
                Dictionary<long, AccountEntry> accountEntries = new Dictionary<long, AccountEntry>();
                Dictionary<long, AccountEntryCda> accountEntryCdaDictionary = new Dictionary<long, AccountEntryCda>();

                while (reader.Read())
                {
                    // A row whose accountID column is null gets the -1 default and contributes
                    // nothing, not even entry data.
                    long accountID = drh.GetInt64("accountID", -1);
                    if (accountID == -1)
                    {
                        continue;
                    }

                    // The first row for an account fills the header; later rows for the same id
                    // skip this and only add entry data.
                    if (!accounts.ContainsKey(accountID))
                    {
                        Account account = new Account();
                        this.FillAccount(account, drh, getProtocol);

                        accounts[account.AccountID] = account;
                    }

                    // Without DeepRequest, the result is header-only: the entry, CDA and
                    // prescription columns are ignored and Entries stays as the constructor left
                    // it.
                    if (filter.DeepRequest == false)
                    {
                        continue;
                    }

                    // The account's content type decides how the rest of the row is read. Content
                    // values other than the two cases below add nothing.
                    switch (accounts[accountID].Content)
                    {
                        case AccountContent.Leistungen:
                            // A null accountEntryID means the account has no entry on this row.
                            // The break leaves the switch, not the reader loop.
                            long accountEntryID = drh.GetInt64("accountEntryID", -1);
                            if (accountEntryID == -1)
                            {
                                break;
                            }

                            // Duplicate entry ids, for example the same entry repeated on several
                            // joined rows, are filled once. The first row seen wins.
                            if (accountEntries.ContainsKey(accountEntryID) == false)
                            {
                                AccountEntry accountEntry = new AccountEntry();
                                this.FillAccountEntry(accountEntry, drh);

                                accountEntries[accountEntry.AccountEntryID] = accountEntry;
                            }

                            // The CDA key is read from the accountEntryID column, the same key the
                            // insert path uses for the CDA row; rows without CDA content have no CDA.
                            long accountEntryCdaID = drh.IsDBNull("cdaContent") ? -1 : drh.GetInt64("accountEntryID", -1);
                            // Rows without CDA content give -1 and stop here, leaving the entry
                            // without a CDA.
                            if (accountEntryCdaID == -1)
                            {
                                break;
                            }

                            // A CDA is recorded only after its entry was recorded from the same
                            // row, which guarantees the lookup in the attach loop below finds a
                            // matching entry.
                            if (accountEntryCdaDictionary.ContainsKey(accountEntryCdaID) == false)
                            {
                                AccountEntryCda accountEntryCda = new AccountEntryCda();
                                this.FillAccountEntryCda(accountEntryCda, drh);

                                accountEntryCdaDictionary[accountEntryCda.AccountEntryCdaID] = accountEntryCda;
                            }

                            break;
                        case AccountContent.Verordnungen:
                            {
                                try
                                {
                                    // For prescription accounts, each row becomes one synthetic
                                    // entry with no Leistung. For example, accountName A and
                                    // transferID 7 give the text "Verordnungsdaten: A, 7". These
                                    // entries are added directly and are not deduplicated, so two
                                    // rows give two entries. A failure is only written to Debug,
                                    // and that row is skipped.
                                    AccountEntry entry = new AccountEntry();
                                    entry.AccountID = accountID;
                                    entry.AccountingType = AccountingType.TestRun;
                                    entry.Helper = new AccountEntryHelper();
                                    entry.Helper.LeistungsText = "Verordnungsdaten: " +  drh.GetStringSafe("accountName") + ", " + drh.GetStringSafe("transferID");
                                    entry.Helper.LeistungDate = drh.GetDateTimeSafe("shippingDate");
                                    accounts[entry.AccountID].Entries.Add(entry);
                                }
                                catch(Exception ex)
                                {
                                    Debug.Write(ex.Message);
                                }
                                break;
                            }
                    }
                }

                // CDAs are linked to entries first, and then entries to accounts, both through ids
                // read from the rows. An entry lands in the account named by its own accountID
                // column.
                if (filter.DeepRequest == true)
                {
                    foreach (AccountEntryCda entryCda in accountEntryCdaDictionary.Values)
                    {
                        accountEntries[entryCda.AccountEntryID].Cda = entryCda;
                    }

                    foreach (AccountEntry entry in accountEntries.Values)
                    {
                        accounts[entry.AccountID].Entries.Add(entry);
                    }
                }
            }

            if (filter.DeepRequest)
            {
                // These dictionaries cache lookups across all accounts and entries of this call,
                // so an id shared by many entries is fetched once. Apart from the care provider
                // cache, they only ever hold non-null results.
                Dictionary<long, Patient> patients = new Dictionary<long, Patient>(1);
                Dictionary<long, IvSchein> scheine = new Dictionary<long, IvSchein>(1);
                Dictionary<long, KVK> kostenerstatter = new Dictionary<long, KVK>(1);
                Dictionary<long, Leistung> leistungen = new Dictionary<long, Leistung>(1);
                Dictionary<String, IntegratedCareContract> contracts = new Dictionary<String, IntegratedCareContract>(1);
                Dictionary<long, CareProvider> careproviders = new Dictionary<long, CareProvider>(1);

                // The patient access is scoped to the current user's organisation through the
                // World singleton, so this path needs a logged-in user.
                DataAccessPatient patientDataAccess = new DataAccessPatient(this.dbContext, World.Instance.CurrentUser.Organisation.ID);
                ScheinDataAccess scheinDataAccess = new ScheinDataAccess(this.dbContext);
                DataAccessKvk kvkDataAccess = new DataAccessKvk(this.dbContext);
                DataAccessBezifferung bezifferungDataAccess = new DataAccessBezifferung(this.dbContext);
                HausarztPlusDataAccess hausarztplusDataAccess = new HausarztPlusDataAccess(this.dbContext);

                foreach (Account account in accounts.Values)
                {

                    // The contract is looked up for every account, but it is stored only the first
                    // time and only when found. An account whose contract is unknown gets no
                    // helper data for its entries.
                    IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(account.IdentifyingContractName);
                    if (!contracts.ContainsKey(account.IdentifyingContractName) && contract != null)
                    {
                        contracts[account.IdentifyingContractName] = contract;
                    }

                    foreach (AccountEntry entry in account.Entries)
                    {
                        // A Leistung is fetched the first time its id is met. A missing Leistung
                        // is not cached, so every entry with that id queries again.
                        if (!leistungen.ContainsKey(entry.LeistungID))
                        {
                            Leistung leistung = bezifferungDataAccess.GetLeistungById(entry.LeistungID);
                            if (leistung != null) leistungen[entry.LeistungID] = leistung;
                        }

                        if (leistungen.ContainsKey(entry.LeistungID))
                        {
                            Leistung leistung = leistungen[entry.LeistungID];
                            // The Schein is kept only when it is an IvSchein; the as-cast turns
                            // other Schein types into null, and they are not cached.
                            if (!scheine.ContainsKey(leistung.ScheinId))
                            {
                                IvSchein schein = scheinDataAccess.GetScheinById(leistung.ScheinId) as IvSchein;
                                if (schein != null)
                                {
                                    scheine[leistung.ScheinId] = schein;
                                }
                            }

                            if (scheine.ContainsKey(leistung.ScheinId))
                            {
                                IvSchein schein = scheine[leistung.ScheinId];
                                // The KVK and patient are resolved from the IvSchein's KvkId and
                                // PatientId, each fetched once per id and stored only when found.
                                if (!kostenerstatter.ContainsKey(schein.KvkId))
                                {
                                    KVK kvk = kvkDataAccess.GetKvkByID(schein.KvkId);
                                    if (kvk != null)
                                    {
                                        kostenerstatter[schein.KvkId] = kvk;
                                    }
                                }

                                if (!patients.ContainsKey(schein.PatientId))
                                {
                                    Patient patient = patientDataAccess.GetPatientByID(schein.PatientId);
                                    if (patient != null)
                                    {
                                        patients[schein.PatientId] = patient;
                                    }
                                }
                            }
                        }

                        // The helper is filled only when the whole chain resolved: Leistung,
                        // contract, IvSchein, KVK and patient. If any link is missing, the entry
                        // keeps whatever helper values it already had.
                        if (leistungen.ContainsKey(entry.LeistungID) && contracts.ContainsKey(account.IdentifyingContractName))
                        {
                            Leistung leistung = leistungen[entry.LeistungID];
                            IntegratedCareContract cachedContract = contracts[account.IdentifyingContractName];

                            if (scheine.ContainsKey(leistung.ScheinId))
                            {
                                IvSchein schein = scheine[leistung.ScheinId];
                                if (kostenerstatter.ContainsKey(schein.KvkId) && patients.ContainsKey(schein.PatientId))
                                {
                                    KVK kvk = kostenerstatter[schein.KvkId];
                                    Patient patient = patients[schein.PatientId];

                                    entry.Helper.BirthDate = patient.FormattedBirthDate;
                                    entry.Helper.ContractName = cachedContract != null ? cachedContract.Name : string.Empty;
                                    entry.Helper.InsuranceHolderName = kvk.KVName;
                                    entry.Helper.LeistungDate = leistung.Date;
                                    entry.Helper.LeistungsText = leistung.Leistungstext;
                                    entry.Helper.LeistungsZiffer = leistung.FK5001;
                                    entry.Helper.PatientFirstName = patient.FirstName;
                                    entry.Helper.PatientName = patient.Name;
                                    entry.Helper.ScheinID = schein.ScheinId;

                                    // Care provider results are cached even when FindByID returns
                                    // null, so a missing provider is looked up once. The null
                                    // check below then leaves CareProviderName unset.
                                    entry.Helper.CareProviderID = leistung.CareProviderId;
                                    if (careproviders.ContainsKey(leistung.CareProviderId) == false)
                                    {
                                        careproviders[leistung.CareProviderId] = CareProvider.FindByID(leistung.CareProviderId);
                                    }

                                    if (careproviders[leistung.CareProviderId] != null)
                                    {
                                        entry.Helper.CareProviderName = careproviders[leistung.CareProviderId].Name;
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // The list is built from the dictionary's values with no sort applied.
            return new List<Account>(accounts.Values);
        }

        /// <summary>
        /// Fills the account.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="drh">The drh.</param>
        private void FillAccount(Account account, DataReaderHelper drh, bool getProtocol)
        {
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }

            if (drh == null)
            {
                throw new ArgumentNullException("drh");
            }

            // Any exception while reading is written to Debug and swallowed. Fields read before
            // the failure stay set, later ones keep their prior values, and the caller still
            // stores the account.
            try
            {
                // Missing numeric ids become -1, and missing dates become DateTime.MinValue, so
                // callers can test for these defaults instead of null.
                account.AccountID = drh.GetInt64("accountID", -1);
                account.AccountName = drh.GetString("accountName", string.Empty);
                account.AttendingFileText = drh.GetString("accompanyingFile", string.Empty);
                account.CareProviderID = drh.GetInt64("careProviderID", -1);
                account.IdentifyingContractName = drh.GetString("identifyingName", null);
                account.CostCenterID = drh.GetInt64("costCenterID", -1);
                // DispatchDate is read from the shipping date column, the column the insert writes.
                account.DispatchDate = drh.GetDateTime("shippingDate", DateTime.MinValue);
                // With getProtocol, the full protocol bytes are loaded. Without it, a non-empty
                // protocol is replaced by the one-byte array {1}, and an empty one stays empty.
                // For example, a 2000-byte protocol becomes a single byte, which is enough to show
                // that a protocol exists. GetAccountsByFilter passes false; GetAccountByID passes
                // true.
                if (getProtocol)
                    account.AccountTransferProtocol = (byte[])drh.GetValue("AccountTransferProtocol", new byte[] { });
                else
                {
                    byte[] transferProtocol = (byte[])drh.GetValue("AccountTransferProtocol", new byte[] { });
                    if (transferProtocol != null && transferProtocol.Length > 0)
                        transferProtocol = new byte[] { 1 };
                    account.AccountTransferProtocol = transferProtocol;
                }
                // Shipping status, shipping type and account status are stored as bytes and cast
                // straight to their enums, with 0 as the default for null. Quarter defaults to 1
                // and year to 0.
                account.DispatchStatus = (DispatchStatus)drh.GetByte("shippingStatus", 0);
                account.DispatchType = (DispatchType)drh.GetByte("shippingType", 0);
                account.Quarter = drh.GetByte("quarter", (byte)1);
                account.State = (AccountingState)drh.GetByte("accountStatus", 0);
                account.TestingDate = drh.GetDateTime("validationDate", DateTime.MinValue);
                account.Year = drh.GetInt16("year", 0);
                account.LANR = drh.GetString("lanr", null);
                account.TransferId = drh.GetString("transferID", null);
                // Content is read without a default. If this read throws, the catch leaves Content
                // unset after all the other fields were filled.
                account.Content = (AccountContent)drh.GetInt32("AccountContent");
            }
            catch (Exception ex)
            {
                Debug.Write(ex.Message);
            }
        }

        /// <summary>
        /// Fills the account entry.
        /// </summary>
        /// <param name="accountEntry">The account entry.</param>
        /// <param name="drh">The drh.</param>
        private void FillAccountEntry(AccountEntry accountEntry, DataReaderHelper drh)
        {
            if (accountEntry == null)
            {
                throw new ArgumentNullException("accountEntry");
            }

            if (drh == null)
            {
                throw new ArgumentNullException("drh");
            }

            // As in FillAccount, a failing column ends the fill at that point and is only logged
            // to Debug. Ids default to -1 and the accounting type to 0.
            try
            {
                accountEntry.AccountEntryID = drh.GetInt64("accountEntryID", -1);
                accountEntry.AccountID = drh.GetInt64("accountID", -1);
                accountEntry.AccountingType = (AccountingType)drh.GetByte("accountType", 0);
                accountEntry.InvoiceDocumentID = drh.GetInt64("icfID", -1);
                accountEntry.LeistungID = drh.GetInt64("leistungID", -1);
            }
            catch (Exception ex)
            {
                Debug.Write(ex.Message);
            }
        }

        /// <summary>
        /// Fills the account entry cda.
        /// </summary>
        /// <param name="accountEntryCda">The account entry cda.</param>
        /// <param name="drh">The drh.</param>
        private void FillAccountEntryCda(AccountEntryCda accountEntryCda, DataReaderHelper drh)
        {
            if (accountEntryCda == null)
            {
                throw new ArgumentNullException("accountEntryCda");
            }

            if (drh == null)
            {
                throw new ArgumentNullException("drh");
            }

            try
            {
                // Both ids come from accountEntryID, mirroring InsertAccountEntry, which gives the
                // CDA its entry's key.
                accountEntryCda.AccountEntryCdaID = drh.GetInt64("accountEntryID", -1);
                accountEntryCda.AccountEntryID = drh.GetInt64("accountEntryID", -1);
                accountEntryCda.CdaContent = drh.GetString("cdaContent", string.Empty);
                accountEntryCda.FileName = drh.GetString("fileName", string.Empty);
            }
            catch (Exception ex)
            {
                Debug.Write(ex.Message);
            }
        }

        /// <summary>
        /// Gets the accounts by filter.
        /// </summary>
        /// <param name="filter">The account filter</param>
        /// <returns>The list of accounts.</returns>
        public List<Account> GetAccountsByFilter(AccountSearchFilter filter)
        {
            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            // List queries pass false, so accounts returned here carry at most the one-byte
            // protocol marker from FillAccount, not the stored protocol.
            return SelectAccountsByFilter(filter, false);
        }

        /// <summary>
        /// Gets the Account by ID.
        /// </summary>
        /// <param name="accountID">The Central Document Index ID</param>
        /// <param name="deepRequest">Shows if we want to query entries, etc.</param>
        /// <returns>The Account that was found</returns>
        public Account GetAccountByID(long accountID, bool deepRequest)
        {
            // Only AccountID and DeepRequest are set on the filter, so which rows match depends on
            // how the procedure treats the filter's other default values.
            AccountSearchFilter filter = new AccountSearchFilter();
            filter.AccountID = accountID;
            filter.DeepRequest = deepRequest;

            List<Account> accounts = SelectAccountsByFilter(filter, true);

            // Returns the first account or null when nothing matched; further matches are ignored.
            return (accounts != null && accounts.Count >= 1) ? accounts[0] : null;
        }

        #endregion

        #region Shipping Protocol Print

        /// <summary>
        /// Saves shipping protocol print document
        /// </summary>
        /// <param name="dataToPrint">The accounts to print</param>
        /// <returns>Cache id</returns>
        public long SaveShippingProtocolPrintDocument(Account[] dataToPrint)
        {
            if (dataToPrint == null)
            {
                throw new ArgumentNullException("dataToPrint");
            }

            // The whole array is serialized to XML and stored as a single cached document of the
            // ShippingProtocol type; the returned id fetches it again later.
            SqlParameter paramType = new SqlParameter("Type", CachedPrintDocumentType.ShippingProtocol);
            SqlParameter paramContent = new SqlParameter("Content", ContainerTools.SerializeObjectToXml(dataToPrint));

            StoredProcedure proc = new StoredProcedure("HA_InsertCentralPrintDocumentCache", new SqlParameter[] { paramType, paramContent }, StoredProcedureExecutionType.Scalar);
            // The direct cast requires the scalar to be a boxed long; a scalar of another numeric
            // type would raise InvalidCastException here, unlike the Convert.ToInt64 calls used by
            // the inserts.
            return (long)this.ExecuteStoredProcedure(proc);
        }

        /// <summary>
        /// Gets shipping print document by its id
        /// </summary>
        /// <param name="cacheID">Id of cached data</param>
        /// <returns>Objects in the doc</returns>
        public List<Account> GetShippingPrintDocumentByID(long cacheID)
        {
            // Reads back a document stored by SaveShippingProtocolPrintDocument, deserializing it
            // as a List of Account although it was written from an Account array.
            SqlParameter paramId = new SqlParameter("CentralPrintDocumentCacheID", cacheID);

            StoredProcedure proc = new StoredProcedure("HA_SelectCentralPrintDocumentCacheByID", paramId, StoredProcedureExecutionType.IDataReader);

            using (IDataReader reader = this.ExecuteStoredProcedure(proc) as IDataReader)
            {
                // A null reader, no row, or empty content all yield an empty list rather than
                // null, so callers can iterate the result without checks.
                if (reader == null)
                {
                    return new List<Account>(0);
                }

                if (reader.Read() == false)
                {
                    return new List<Account>(0);
                }

                DataReaderHelper drh = new DataReaderHelper(reader);
                string content = drh.GetString("Content", string.Empty);

                if (string.IsNullOrEmpty(content))
                {
                    return new List<Account>(0);
                }

                return ContainerTools.DeserializeObjectFromXml<List<Account>>(content);
            }
        }
        #endregion

        #endregion

        #region Accounting Data Cache

        /// <summary>
        /// One procedure returns up to eleven result sets, read in fixed order: Leistungen,
        /// Scheine, IvSchein details, patients, KVKs, patient participations, care provider
        /// participations, historic Leistungen, Schein diagnoses, permanent diagnoses and diagnosis
        /// care providers. The order here must match the procedure's output.
        /// </summary>
        public AccountingDataCacheResponse GetAccountingData(AccountingDataCacheRequest cacheRequest)
        {
            AccountingDataCacheResponse result = new AccountingDataCacheResponse();
            // The two id dictionaries are handed to AddLeistungen together with the result lists
            // for the current and the historic Leistungen.
            Dictionary<long, Leistung> currentLeistungenById = new Dictionary<long, Leistung>();
            Dictionary<long, Leistung> historicLeistungenById = new Dictionary<long, Leistung>();
            DataAccessBezifferung bezifferungDataAccess = new DataAccessBezifferung(dbContext);
            ScheinDataAccess scheinDataAccess = new ScheinDataAccess(dbContext);
            DataAccessPatient patientDataAccess = new DataAccessPatient(dbContext);
            ContractDataAccess contractDataAccess = new ContractDataAccess(dbContext);

            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_GetAccountingData"))
            {
                cmd.AddInParameter("@CostCenterId", DbType.Int64, cacheRequest.CostCenterId);
                cmd.AddInParameter("@CareProviderId", DbType.Int64, cacheRequest.CareProviderId);
                cmd.AddInParameter("@PatientId", DbType.Int64, cacheRequest.PatientId);
                cmd.AddInParameter("@IdentifyingName", DbType.String, cacheRequest.IdentifyingName);
                // The Leistungen, Schein ids and practice fee exclusions are each converted to XML
                // parameters, so any number of ids travels in one call.
                cmd.AddInParameter("@LeistungIds", DbType.Xml, HausarztPlusDataConverter.GetLeistungIdsAsXML(cacheRequest.Leistungen));
                cmd.AddInParameter("@DiagnoseIdentifyingNames", DbType.Xml, cacheRequest.GetDiagnoseIdentifyingNames());
                cmd.AddInParameter("@ScheinIds", DbType.Xml, HausarztPlusDataConverter.GetScheinIdsAsXML(cacheRequest.ScheinIds));
                cmd.AddInParameter("@ExcludeZiffern", DbType.Xml, HausarztPlusDataConverter.GetPracticeFeeZiffernForQ4AsXml());

                // 10 minutes 
                cmd.Command.CommandTimeout = 600;
                using (IDataReader reader = this.dbContext.ExecuteReader(cmd))
                {
                    // The first set is read without a NextResult check. Each later set is read
                    // only if it exists, and a missing set leaves its list in the response empty.
                    bezifferungDataAccess.AddLeistungen(reader, result.Leistungen, currentLeistungenById);

                    if (reader.NextResult())
                    {
                        // Plain Scheine must come before their detail set, because
                        // ExtractIvScheine attaches detail rows to Schein objects already in the
                        // list.
                        ExtractScheine(reader, scheinDataAccess, result.Scheine);
                    }

                    if (reader.NextResult())
                    {
                        ExtractIvScheine(reader, scheinDataAccess, result.Scheine);
                    }

                    if (reader.NextResult())
                    {
                        ExtractPatients(reader, result.Patients);
                    }

                    if (reader.NextResult())
                    {
                        // KVKs are read after patients so each KVK can be attached to a patient
                        // already in the list.
                        ExtractKVKs(reader, result.Patients, result.KVKs);
                    }

                    if (reader.NextResult())
                    {
                        ExtractPatientParticipations(reader, result.PatientParticipations, contractDataAccess);
                    }

                    if (reader.NextResult())
                    {
                        ExtractCareProviderParticipations(reader, result.CareProviderParticipations, contractDataAccess);
                    }

                    if (reader.NextResult())
                    {
                        bezifferungDataAccess.AddLeistungen(reader, result.HistoricLeistungen, historicLeistungenById);
                    }

                    if (reader.NextResult())
                    {
                        ExtractScheinDiagnosis(reader, result.ScheinDiagnosis);
                    }

                    if (reader.NextResult())
                    {
                        this.ExtractPermanentDiagnosis(reader, result.PermanentDiagnosisData);
                    }

                    if (reader.NextResult())
                    {
                        this.ExtractDiagnosisCareProvider(reader, result.DiagnosisCareProvider);
                    }

                    // Runs after every set is read, because it links Scheine to participations
                    // from a later set.
                    SetPatientParticipationInIVSchein(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Missing care provider ids default to -1, while DiagnosisId and IsPermanent are read
        /// without defaults.
        /// </summary>
        private void ExtractDiagnosisCareProvider(IDataReader reader, List<DiagnosisCareProvider> list)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);
            while (reader.Read())
            {
                DiagnosisCareProvider dcp = new DiagnosisCareProvider
                {
                    DiagnosisId = drh.GetInt64("diagnosisid"),
                    CareProviderId = drh.GetInt64("careproviderid", -1),
                    IsPermanent = drh.GetBoolean("ispermanent")
                };
                list.Add(dcp);
            }
        }

        private void ExtractPermanentDiagnosis(IDataReader reader, List<PermanentScheinDiagnosis> permanentDiagnoses)
        { 
            // Row mapping is delegated to the diagnosis data classes, which share this instance's
            // dbContext; the helper is reused for every row.
            PermanentDiagnosisData accessPermanentDiagnosisData = new PermanentDiagnosisData(dbContext);
            DataReaderHelper drh = new DataReaderHelper(reader);
            while (reader.Read())
            {
                permanentDiagnoses.Add(accessPermanentDiagnosisData.GetPermanentScheinDiagnosisData(drh));
            }
        }

        private void ExtractScheinDiagnosis(IDataReader reader, List<ScheinDiagnosis> diagnoses)
        {
            ScheinDiagnosisData accessScheinDiagnose = new ScheinDiagnosisData(dbContext);
            DataReaderHelper drh = new DataReaderHelper(reader);
            while (reader.Read())
            {
                // Each row is mapped by ScheinDiagnosisData with the flag true and 0 as extra
                // arguments; their meaning lies in that method.
                diagnoses.Add(accessScheinDiagnose.GetScheinDiagnosisByData(drh, true, 0));
            }
        }

        /// <summary>
        /// Each IvSchein's participation object is swapped for the instance with the same id from
        /// the response, so Scheine that share a participation share one object. If no match
        /// exists, the original object stays.
        /// </summary>
        private void SetPatientParticipationInIVSchein(AccountingDataCacheResponse response)
        {
            for (int i = 0; i < response.Scheine.Count; i++)
            {
                IvSchein ivSchein = response.Scheine[i] as IvSchein;
                if (ivSchein != null && ivSchein.PatientParticipation != null)
                {
                    PatientParticipation patPart = GetPatientParticipation(ivSchein.PatientParticipation.PatientParticipationId, response);
                    if (patPart != null)
                    {
                        ivSchein.PatientParticipation = patPart;
                    }
                }
            }
        }

        private PatientParticipation GetPatientParticipation(long id, AccountingDataCacheResponse response)
        {
            // Linear search, so the linking costs Scheine times participations comparisons. The
            // first match wins.
            for (int i = 0; i < response.PatientParticipations.Count; i++)
            {
                if (response.PatientParticipations[i].PatientParticipationId == id)
                {
                    return response.PatientParticipations[i];
                }
            }

            return null;
        }

        private void ExtractCareProviderParticipations(IDataReader reader, List<CareProviderParticipation> careProviderParticipations, ContractDataAccess contractDataAccess)
        {
            while (reader.Read())
            {
                // Rows the contract access cannot turn into an object come back as null and are
                // skipped.
                CareProviderParticipation currentCareProviderParticipation = contractDataAccess.ExtractCareProviderParticipationData(reader);
                if (currentCareProviderParticipation != null)
                {
                    careProviderParticipations.Add(currentCareProviderParticipation);
                }
            }
        }

        private void ExtractPatientParticipations(IDataReader reader, List<PatientParticipation> patientParticipations, ContractDataAccess contractDataAccess)
        {
            while (reader.Read())
            {
                PatientParticipation currenPatientParticipation = contractDataAccess.ExtractPatientParticipationData(reader);

                if (currenPatientParticipation != null)
                {
                    patientParticipations.Add(currenPatientParticipation);
                }
            }
        }

        private void ExtractKVKs(IDataReader reader, List<Patient> patients, List<KVK> kvks)
        {
            while (reader.Read())
            {
                // Every KVK is added to the KVK list, even when no patient matches. Only KVKs with
                // a positive PatientID are also attached to a patient.
                KVK kvk = new KVK();
                kvk.SetKVKData(reader);
                kvks.Add(kvk);

                if (kvk.PatientID <= 0)
                {
                    continue;
                }        

                // The KVK goes to the first patient with the same id. A later KVK for the same
                // patient overwrites an earlier one, so with two KVK rows for patient 9, the
                // second becomes patients[i].KVK.
                for (int i = 0; i < patients.Count; i++)
                {
                    if (patients[i].PatientID == kvk.PatientID)
                    {
                        patients[i].KVK = kvk;
                        break;
                    }
                }
            }
        }

        private void ExtractPatients(IDataReader reader, List<Patient> patients)
        {
            // One helper is created for the reader and reused as it advances through the rows.
            DataReaderHelper dataReaderHelper = new DataReaderHelper(reader);

            while (reader.Read())
            {
                Patient p = new Patient();
                this.SetPatientData(p, dataReaderHelper);
                patients.Add(p);
            }
        }

        private void SetPatientData(Patient patient, DataReaderHelper drh)
        {
            if (patient == null)
                throw new ArgumentNullException("patient");
            else if (drh == null)
                throw new ArgumentNullException("drh");

            // The id, number and GUID columns are read without null checks. Every other column is
            // checked first, and a null value leaves the patient's property at its default.
            patient.PatientID = drh.GetInt64("PatientID");
            patient.PatientNumber = drh.GetInt64("PatientNumber");
            patient.PatientGuid = drh.GetGuid("PatientGuid").ToString();

            if (!drh.IsDBNull("Name"))
                patient.Name = drh.GetString("Name");
            if (!drh.IsDBNull("FirstName"))
                patient.FirstName = drh.GetString("FirstName");
            if (!drh.IsDBNull("BirthDate"))
                patient.BirthDate = drh.GetString("BirthDate");
            if (!drh.IsDBNull("Street"))
                patient.StreetOhneHN = drh.GetString("Street");
            if (!drh.IsDBNull("Hausnummer"))
                patient.HausNummer = drh.GetString("Hausnummer");

            // When no separate house number was stored, the street value is split by RegexUtil.
            // Only when a house number is found are both the street and the house number replaced;
            // otherwise the street stays as read.
            if (string.IsNullOrEmpty(patient.HausNummer))
            {
                string name, street_hnr;
                RegexUtil.SplitStreetAndHousenumber(patient.StreetOhneHN, out name, out street_hnr);
                if (!string.IsNullOrEmpty(street_hnr))
                {
                    patient.HausNummer = street_hnr;
                    patient.StreetOhneHN = name;
                }
            }

            if (!drh.IsDBNull("Country"))
                patient.Country = drh.GetString("Country");
            if (!drh.IsDBNull("ZipCode"))
                patient.ZipCode = drh.GetString("ZipCode");
            if (!drh.IsDBNull("City"))
                patient.City = drh.GetString("City");
            // The byte is turned into its decimal text and parsed as a GenderDef, so a stored
            // value of 2 becomes (GenderDef)2.
            if (!drh.IsDBNull("Gender"))
                patient.Gender = (GenderDef)Enum.Parse(typeof(GenderDef), drh.GetByte("Gender").ToString());
            if (!drh.IsDBNull("HasChronicDisease"))
                patient.HasChronicDisease = drh.GetBoolean("HasChronicDisease");

            // These two flags use a false default, so a null column reads as false rather than
            // being skipped.
            patient.IsDmpParticipant = drh.GetBoolean("IsDmpParticipant", false);
            patient.IsRefund = drh.GetBoolean("IsRefund", false);

            if (!drh.IsDBNull("Title"))
                patient.Title = drh.GetString("Title");
            if (!drh.IsDBNull("NameAffix"))
                patient.NameAffix = drh.GetString("NameAffix");
            if (!drh.IsDBNull("Vorsatzwort"))
                patient.VorsatzWort = drh.GetString("Vorsatzwort");
            if (!drh.IsDBNull("AnschriftZusatz"))
                patient.AnschriftZusatz = drh.GetString("AnschriftZusatz");

        }

        private void ExtractIvScheine(IDataReader reader, ScheinDataAccess scheinDataAccess, List<Schein> scheine)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);

            while (reader.Read())
            {
                // Column 0 holds the Schein detail id, and rows with a null there are skipped. The
                // remaining columns are applied by ScheinDataAccess to the matching IvSchein.
                if (!reader.IsDBNull(0))
                {
                    long id = reader.GetInt64(0);
                    IvSchein schein = this.GetIvScheinById(scheine, id);
                    scheinDataAccess.SetIvScheinDetailParameter(schein, drh);
                }
            }
        }

        private IvSchein GetIvScheinById(List<Schein> scheine, long id)
        {
            // Matches on ScheinDetailId. The cast holds within GetAccountingData, because
            // ExtractScheine and this method add only IvSchein objects to the list.
            for (int i = 0; i < scheine.Count; i++)
            {
                if (scheine[i].ScheinDetailId == id)
                    return (IvSchein)scheine[i];
            }

            // A detail row with no matching Schein creates a new IvSchein, appends it to the
            // response, and fills it from the detail columns alone.
            IvSchein newIvSchein = new IvSchein();
            scheine.Add(newIvSchein);
            return newIvSchein;
        }

        private void ExtractScheine(IDataReader reader, ScheinDataAccess scheinDataAccess, List<Schein> scheine)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);

            while (reader.Read())
            {
                // Every row becomes an IvSchein, even though the list holds Schein, so the detail
                // step and SetPatientParticipationInIVSchein can treat each entry as an IvSchein.
                IvSchein currentSchein = new IvSchein();
                scheinDataAccess.SetScheinParameter(currentSchein, drh);
                scheine.Add(currentSchein);
            }
        }

        /// <summary>
        /// Returns all Leistungen which were created for a specific patient and a specific dmp which are historic. Excludes Pauschalen und Zusatzpauschalen which were flagged to be excluded.
        /// Uses the normal timerange for computing the historic range, but will also consider cyphers which are lifelong (or have a longer duration).
        /// Every ager case will be returned.
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="costCenterId"></param>
        /// <param name="identifyingName"></param>
        /// <returns></returns>
        public List<Leistung> GetHistoricLeistungen(long patientId, long costCenterId, string identifyingName)
        {
            // Without an identifying name, no cypher XML is built and the procedure gets only the
            // patient, cost center and exclusion parameters.
            List<Leistung> leistungen = new List<Leistung>();
            // search explicitly for cyphers which are lifelong and call the sp with them even in a different timerange
            string includedCyphers = string.Empty; // this will be handed over to the sp if it is not empty
            if (!string.IsNullOrEmpty(identifyingName))
            {
                List<Cypher> cypers = new List<Cypher>();

                IntegratedCareContract dorrezo = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingName);
                if (dorrezo != null)
                {
                    // ask just for the one feeAnnex as contracts do not change the historic places
                    string feeAnnexIdentifyingName = dorrezo.FeeAnnexes.FeeAnnexes[0].IdentifyingName;

                    // The flag is reset after every rule, so a cypher is added as soon as any one
                    // of its rules qualifies.
                    bool addCypher = false;
                    // this cypher holds all the historical abrule stuff (but not the migrations)
                    CypherRequest creq = new CypherRequest();
                    creq.CostCenterId = costCenterId;
                    creq.IdentifyingName = identifyingName;
                    creq.FeeAnnexIdentifyingName = feeAnnexIdentifyingName;
                    creq.WithModulContracts = true;

                    foreach (Cypher cyp in dorrezo.GetCyphers(creq))
                    {
                        foreach (BaseRule rule in cyp.RuleList.Rules)
                        {
                            // check the rule and add the cypher if the rule has a lifelong timerange
                            if (rule is RuleQuantity)
                            {
                                RuleQuantity ruleTyped = rule as RuleQuantity;
                                // A rule qualifies with the time range Leben, or with Jahr and a
                                // count above 1. Jahr with a count of 2 qualifies; Jahr with 1
                                // does not. Quantity rules compare TimeRangeQuantity, while cypher
                                // and diagnosis rules compare TimeRangeValue.
                                if (ruleTyped.TimeRange.Equals("Leben") || (ruleTyped.TimeRange.Equals("Jahr") && ruleTyped.TimeRangeQuantity > 1))
                                {
                                    addCypher = true;
                                }
                            }
                            else if (rule is RuleCypher)
                            {
                                RuleCypher ruleTyped = rule as RuleCypher;
                                if (ruleTyped.TimeRange.Equals("Leben") || (ruleTyped.TimeRange.Equals("Jahr") && ruleTyped.TimeRangeValue > 1))
                                {
                                    addCypher = true;
                                }
                            }
                            else if (rule is RuleDiagnosis)
                            {
                               RuleDiagnosis ruleTyped = rule as RuleDiagnosis;
                               if (ruleTyped.TimeRange.Equals("Leben") || (ruleTyped.TimeRange.Equals("Jahr") && ruleTyped.TimeRangeValue > 1))
                                {
                                    addCypher = true;
                                }
                            }
                            
                            // Cyphers are deduplicated by their Short code, so a cypher with
                            // several qualifying rules is listed once.
                            if (addCypher && !cypers.Exists(p => p.Short.Equals(cyp.Short)))
                                cypers.Add(cyp);
                            addCypher = false;
                        }
                    }
                }

                // The shorts are joined into XML. For example, shorts A and B give
                // <IncludedCyphers><Cypher>A</Cypher><Cypher>B</Cypher></IncludedCyphers>. With no
                // qualifying cypher, the string stays empty.
                if (cypers != null && cypers.Count > 0)
                {
                    foreach (Cypher cypher in cypers)
                    {
                        includedCyphers += string.Format("<Cypher>{0}</Cypher>", cypher.Short);
                    }
                    includedCyphers = string.Format("<IncludedCyphers>{0}</IncludedCyphers>", includedCyphers);
                }
            }

            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_GetHistoricLeistungen"))
            {
                cmd.AddInParameter("@PatientId", DbType.Int64, patientId);
                cmd.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
                cmd.AddInParameter("@IdentifyingName", DbType.String, identifyingName);
                cmd.AddInParameter("@ExcludeZiffern", DbType.Xml, HausarztPlusDataConverter.GetPracticeFeeZiffernForQ4AsXml());
                // The IncludeCyphers parameter is left out entirely when no cypher qualified.
                if (!string.IsNullOrEmpty(includedCyphers))
                    cmd.AddInParameter("@IncludeCyphers", DbType.Xml, includedCyphers);

                using (IDataReader dr = dbContext.ExecuteReader(cmd))
                {
                    while (dr.Read())
                    {
                        try
                        {
                            Leistung lstg = new Leistung();
                            // The direct casts require exact column types, such as bigint for
                            // leistungid and int for Anzahl. A row that fails any cast is logged
                            // through the catch below and skipped, and reading continues with the
                            // next row.
                            lstg.LeistungId = (long)dr["leistungid"];
                            lstg.FK5001 = (string)dr["fk5001"];
                            lstg.Date = (DateTime)dr["vergabedatum"];
                            lstg.Leistungstext = (string)dr["ziffertext"];
                            lstg.Quantity = (int)dr["Anzahl"];

                            // load the group position if there is one
                            if (!(dr["gruppenposition"] is DBNull))
                            {
                                LeistungsZusatz lza = new LeistungsZusatz();
                                lza.GroupPosition = (int)dr["gruppenposition"];
                                
                                lstg.Zusatzangaben = new List<LeistungsZusatz>(1);
                                lstg.Zusatzangaben.Add(lza);
                            }

                            if (!(dr["IsAbrechenbar"] is DBNull))
                            {
                                // Convert.ToBoolean accepts either a bit or a numeric column; a
                                // null column leaves IsAbrechenbar unchanged.
                                lstg.IsAbrechenbar = Convert.ToBoolean(dr["IsAbrechenbar"]);
                            }

                            leistungen.Add(lstg);
                        }
                        catch (Exception ex)
                        {
                            Log.Error("Unable to create historic Leistung.", ex);
                        }
                    }
                }
            }

            return leistungen;
        }

        #endregion

        #region HasAccountableLeistungen

        public bool GetScheinHasAccountableLeistungen(long scheinId)
        {
            // Stays false when the procedure returns no row; only the first row is read.
            bool hasAccountableLeistungen = false;
            
            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_GetScheinHasAccountableLeistungen"))
            {
                cmd.AddInParameter("@ScheinId", DbType.Int64, scheinId);

                using (IDataReader dr = dbContext.ExecuteReader(cmd))
                {

                    if (dr.Read())
                    {
                        hasAccountableLeistungen = Convert.ToBoolean(dr["HasAccountableLeistungen"]);
                    }
                    

                }
            }

            return hasAccountableLeistungen;
        }

        #endregion

        #region GetLeistungAdditionalAccountingData

        /// <summary>
        /// Gets additional information for leistungen that are connected to abrechenbare data.
        /// </summary>
        /// <param name="leistungen">The leistungen.</param>
        /// <returns>A list of <see cref="LeistungAdditionalData"/>.</returns>
        public List<LeistungAdditionalData> GetLeistungAdditionalAccountingData(List<Leistung> leistungen, AccountingType? accountingType = null)
        {           
            // The Leistungen travel as one XML parameter. The optional accounting type is passed
            // through as given, including when it is null.
            List<LeistungAdditionalData> leistungAdditionalData = new List<LeistungAdditionalData>();

            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_GetLeistungAdditionalAccountingData"))
            {
                cmd.AddInParameter("@LeistungIds", DbType.Xml, HausarztPlusDataConverter.GetLeistungIdsAsXML(leistungen));
                cmd.AddInParameter("accountType", DbType.Int16, accountingType);

                using (IDataReader dataReader = this.dbContext.ExecuteReader(cmd))
                {                
                    DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);

                    while (dataReader.Read())
                    {
                        // Each row is mapped to one LeistungAdditionalData, with no filtering or
                        // deduplication.
                        LeistungAdditionalData data = this.ExtractLeistungAdditionalData(dataReaderHelper);
                        leistungAdditionalData.Add(data);
                    }
                }
            }

            return leistungAdditionalData;
        }

        private LeistungAdditionalData ExtractLeistungAdditionalData(DataReaderHelper drh)
        {
            Guard.ArgumentNotNull(drh, "dataReaderHelper");
            
            LeistungAdditionalData leistungAdditionalData = new LeistungAdditionalData();
            // All four columns are read without defaults; the three byte columns are cast straight
            // to their enums.
            leistungAdditionalData.LeistungId = drh.GetInt64("leistungID");
            leistungAdditionalData.DispatchType = (DispatchType)drh.GetByte("shippingType");
            leistungAdditionalData.AccountingState = (AccountingState)drh.GetByte("accountStatus");
            leistungAdditionalData.AccountingType = (AccountingType)drh.GetByte("accountType");
            return leistungAdditionalData;
        }

        #endregion

        #region Audit cache

        /// <summary>
        /// Gets the chached information for schein ids.
        /// </summary>
        /// <param name="scheinIds">The schein ids.</param>
        /// <returns></returns>
        public AuditCacheDataResponse GetCachedDataResultsForScheinIds(IList<long> scheinIds)
        {
            if (scheinIds == null)
            {
                throw new ArgumentNullException("scheinIds");
            }

            // Results are gathered in a dictionary keyed by Schein id plus a list of Scheine that
            // have no cached data; both are assigned to the response even when reading fails.
            AuditCacheDataResponse cacheDataResponse = new AuditCacheDataResponse();
            Dictionary<long, AuditResultLog> auditResultLogsByScheinIds = new Dictionary<long, AuditResultLog>(scheinIds.Count);
            List<long> scheinIdsWithoutCachedData = new List<long>();

            // Any failure, including a missing cache, is swallowed. The response then holds
            // whatever was read before the failure, possibly nothing.
            try
            {

                using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_GetCachedDataResultsForScheinIds"))
                {

                    // The ids are wrapped in XML. For example, ids 5 and 7 give <Scheine><ScheinId
                    // ScheinId="5" /><ScheinId ScheinId="7" /></Scheine>.
                    XmlDocument doc = this.GetXmlForIds(scheinIds);
                    cmd.AddInParameter("@Scheine", DbType.Xml, doc.InnerXml);
                    using (IDataReader dataReader = this.dbContext.ExecuteReader(cmd))
                    {
                        // The logs must be read first, because ExtractAuditResults adds each
                        // result to the log for its Schein.
                        this.ExtractAuditResultLogs(dataReader, auditResultLogsByScheinIds);
                        if (dataReader.NextResult())
                        {
                            this.ExtractAuditResults(dataReader, auditResultLogsByScheinIds);
                        }

                        if (dataReader.NextResult())
                        {
                            this.ExtractScheinIdsWithoutResults(dataReader, scheinIdsWithoutCachedData);
                        }
                    }
                }
            }
            // if no data was found use an empty one
            catch
            {
                // no yet cached
            }

            cacheDataResponse.AuditResultLogsByScheinId = auditResultLogsByScheinIds;
            cacheDataResponse.ScheinIdsWithoutCachedData = scheinIdsWithoutCachedData;

            return cacheDataResponse;
        }

        private void ExtractScheinIdsWithoutResults(IDataReader reader, List<long> scheinIdsWithoutCachedData)
        {
            while (reader.Read())
            {
                // Rows with a null ScheinId are skipped; the others are cast directly to long.
                if (reader["ScheinId"] is DBNull == false)
                {
                    long scheinId = (long)reader["ScheinId"];
                    scheinIdsWithoutCachedData.Add(scheinId);
                }
            }
        }

        private XmlDocument GetXmlForIds(IList<long> scheinIds)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement("", "Scheine", "");
            foreach (long l in scheinIds)
            {
                XmlElement element = doc.CreateElement("", "ScheinId", "");
                XmlAttribute attrib = doc.CreateAttribute("", "ScheinId", "");
                attrib.Value = l.ToString();
                element.Attributes.Append(attrib);
                rootElement.AppendChild(element);
            }

            doc.AppendChild(rootElement);

            return doc;
        }

        private void ExtractAuditResults(IDataReader reader,Dictionary<long, AuditResultLog> auditResultLogs)
        {
            DataReaderHelper drh = new DataReaderHelper(reader);

            while (reader.Read())
            {

                // Each row becomes one AuditResult. The type columns are bytes cast to their
                // enums.
                AuditResult result = new AuditResult();
                result.ErrorText = drh.GetString("ErrorText");
                result.ErrorType = (AuditErrorType)drh.GetByte("ErrorType");
                result.FieldName = drh.GetString("Fieldname");
                result.LeistungID = drh.GetInt64("LeistungId");
                result.ScheinID = drh.GetInt64("ScheinId");
                result.Type = (AuditResultType)drh.GetByte("Type");

                // we can assume that there exists already a entry to the 
                // log, so no additional check is done
                auditResultLogs[result.ScheinID].AuditResults.Add(result);

            }

        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this set must hold at most one row per
        /// Schein. A duplicate ends the read, and the caller's catch absorbs it.
        /// </summary>
        private void ExtractAuditResultLogs(IDataReader reader, Dictionary<long, AuditResultLog> auditResultLogs)
        {
            while (reader.Read())
            {
                long currentScheinId = (long)reader["ScheinId"];
                AuditResultLog log = new AuditResultLog();

                // Results start as an empty list, which the second result set fills.
                log.AuditResults = new List<AuditResult>();
                log.AuditDateTime = (DateTime)reader["CreatedOn"];

                auditResultLogs.Add(currentScheinId, log);
            }
        }


        /// <summary>
        /// Sets the cached data for schein ids.
        /// </summary>
        /// <param name="auditResultLogs">The audit results.</param>
        public void SetCachedDataForScheinIds(List<AuditResultLog> auditResultLogs)
        {
            // The whole write runs in one transaction. Any failure is rolled back and swallowed,
            // so the caller is not told that the cache was left unchanged.
            Guard.ArgumentNotNull(auditResultLogs, "auditResultLogs");

            // Only results with an error are written, grouped by Schein. HausarztPlusDataConverter
            // then turns the groups into the XML sent to the procedure.
            Dictionary<long, List<AuditResult>> erroneousResultsBySchein = this.SortErroneousAuditResultsByScheinId(auditResultLogs);
            XmlDocument doc = HausarztPlusDataConverter.CreateCachingXmlParameterFromAuditResults(erroneousResultsBySchein);
            try
            {
                // The transaction starts before the command is created and ends with Commit after
                // ExecuteScalar, so the procedure's writes happen inside it.
                this.dbContext.BeginTransaction();
                using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_SetCachedDataForScheinIds"))
                {
                    cmd.AddInParameter("@Scheine", DbType.Xml, doc.InnerXml);
                    this.dbContext.ExecuteScalar(cmd);
                }

                this.dbContext.Commit();
            }
            catch
            {
                this.dbContext.Rollback();
            }
        }

        private Dictionary<long, List<AuditResult>> SortErroneousAuditResultsByScheinId(List<AuditResultLog> auditResultLogs)
        {
            // Every Schein id that appears in any result gets a key, even when it has no errors.
            // For example, Schein 4 with two None results is sent with an empty list.
            Dictionary<long, List<AuditResult>> erroneousResultsBySchein = new Dictionary<long, List<AuditResult>>();
            foreach (AuditResultLog result in auditResultLogs)
            {
                foreach (AuditResult r in result.AuditResults)
                {
                    if (erroneousResultsBySchein.ContainsKey(r.ScheinID) == false)
                    {
                        erroneousResultsBySchein.Add(r.ScheinID, new List<AuditResult>());
                    }

                    // only cache audit results which have an error
                   if (r.ErrorType != AuditErrorType.None)
                    {
                        erroneousResultsBySchein[r.ScheinID].Add(r);
                    }
                }
            }
            return erroneousResultsBySchein;
        }

        /// <summary>
        /// Deletes the cached data results for schein id.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        public void DeleteCachedDataResultsForScheinId(long scheinId)
        {
            // Removes the cached audit data of one Schein, using the same cache that
            // GetCachedDataResultsForScheinIds reads and SetCachedDataForScheinIds writes.
            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_DeleteCachedDataForScheinId"))
            {
                cmd.AddInParameter("@ScheinId", DbType.Int64, scheinId);

                this.dbContext.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Deletes all necessary audit cache entries.
        /// </summary>
        public void DeleteAllCachedData()
        {
            // Takes no parameters; which cache entries it removes is up to the procedure.
            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_DeleteCachedData"))
            {
                this.dbContext.ExecuteNonQuery(cmd);
            }
        }

        #endregion

        #region MultiMorbiInformation

        /// <summary>
        /// Blank names and names with no known contract are skipped. Each element's text is the
        /// contract's own IdentifyingName, not the input string, and its V attribute holds the
        /// contract name. With no valid names, the result is just the empty root element.
        /// </summary>
        private string CreateIdentifyingNamesXml(string[] identifyingNames)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement("", "IdentifyingNames", "");
            foreach (string s in identifyingNames)
            {
                if (s.Trim().Length > 0)
                {
                    IntegratedCareContract ic = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(s);
                    if (ic != null)
                    {
                        XmlElement element = doc.CreateElement("", "IdentifyingName", "");
                        element.InnerText = ic.IdentifyingName;
                        rootElement.AppendChild(element);
                        XmlAttribute attrib = doc.CreateAttribute("V");
                        attrib.Value = ic.Name;
                        element.Attributes.Append(attrib);
                    }
                }
            }
            doc.AppendChild(rootElement);
            return doc.OuterXml;
        }

        /// <summary>
        /// Only contracts with MorbiRSA data contribute. Each gets a Name element holding the
        /// untrimmed input string, followed by its chronic diagnoses, deduplicated by the Code and
        /// KRH pair.
        /// </summary>
        private string CreateNamesWithMorbiXML(string[] identifyingNames)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement("", "Morbi", "");
            foreach (string s in identifyingNames)
            {
                if (s.Trim().Length > 0)
                {
                    IntegratedCareContract ic = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(s);
                    if (ic != null)
                    {
                        if (ic.MorbiRSA != null)
                        {
                            XmlAttribute attrib = null;

                            XmlElement identifyingNameElement = doc.CreateElement("", "IdentifyingName", "");
                            rootElement.AppendChild(identifyingNameElement);

                            XmlElement nameElement = doc.CreateElement("", "Name", "");
                            nameElement.InnerText = s;
                            identifyingNameElement.AppendChild(nameElement);

                            attrib = doc.CreateAttribute("V");
                            attrib.Value = ic.Name;
                            nameElement.Attributes.Append(attrib);

                            List<MorbiRSADiagnosis> diagnoses = new List<MorbiRSADiagnosis>();
                            foreach (MorbiRSADiagnosis dia in ic.MorbiRSA.GetChronicDiagnoses())
                            {
                                if (!diagnoses.Exists(p => p.Code.Equals(dia.Code) && p.KRH.Equals(dia.KRH)))
                                {
                                    XmlElement diagnosisElement = doc.CreateElement("", "Diagnosis", "");
                                    diagnosisElement.InnerText = dia.Code;
                                    identifyingNameElement.AppendChild(diagnosisElement);

                                    attrib = doc.CreateAttribute("KRHNum");
                                    attrib.Value = dia.KRH;
                                    diagnosisElement.Attributes.Append(attrib);
                                    // Appending a node that is already a child moves it to the end
                                    // rather than copying it, so each diagnosis element appears
                                    // once.
                                    identifyingNameElement.AppendChild(diagnosisElement);
                                    diagnoses.Add(dia);
                                }
                            }
                        }
                    }
                }
            }
            doc.AppendChild(rootElement);
            return doc.OuterXml;
        }

        public List<MultiMorbiAccountingData> GetMultiMorbiInformation(MultiMorbiInformationRequest r)
        {

            List<MultiMorbiAccountingData> result = new List<MultiMorbiAccountingData>();

            // A null or empty list becomes an empty array. Empty parts are dropped, so "A,,B"
            // gives A and B. Parts are not trimmed here; CreateIdentifyingNamesXml trims them only
            // to test for blanks.
            string[] tmp = (!String.IsNullOrEmpty(r.ABRD966IdentifyingNames) ? r.ABRD966IdentifyingNames : String.Empty).Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            string valrodexIdentifyingNames = CreateIdentifyingNamesXml(tmp);

            tmp = (!String.IsNullOrEmpty(r.ABRD1546IdentifyingNames) ? r.ABRD1546IdentifyingNames : String.Empty).Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            string bkkIdentifyingNames = CreateIdentifyingNamesXml(tmp);

            using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("HA_GetMultiMorbiInformationData"))
            {

                cmd.AddInParameter("@CostCenterId", DbType.Int64, r.CostCenterId);
                cmd.AddInParameter("ABRD966IdentifyingNames", DbType.String, valrodexIdentifyingNames);
                cmd.AddInParameter("ABRD1546IdentifyingNames", DbType.String, bkkIdentifyingNames);
                // A default Until is replaced by the current time on the caller's request object
                // itself, so the change is visible after the call.
                if (r.Until.Equals(DateTime.MinValue)) r.Until = DateTime.Now;
                cmd.AddInParameter("@Until", DbType.DateTime, r.Until);
                // The command timeout is set to 120 seconds.
                cmd.Command.CommandTimeout = 120;

                using (IDataReader dr = dbContext.ExecuteReader(cmd))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);
                    // Up to three result sets with the same columns are read, each through a fresh
                    // helper. All items end up in one list, in set order.
                    while (dr.Read())
                    {
                        MultiMorbiAccountingData item = ExtractMultiMorbiAccountingData(drh);
                        if (item != null)
                            result.Add(item);
                    }
                    if (dr.NextResult())
                    {
                        drh = new DataReaderHelper(dr);
                        while (dr.Read())
                        {
                            MultiMorbiAccountingData item = ExtractMultiMorbiAccountingData(drh);
                            if (item != null)
                                result.Add(item);
                        }
                    }
                    if (dr.NextResult())
                    {
                        drh = new DataReaderHelper(dr);
                        while (dr.Read())
                        {
                            MultiMorbiAccountingData item = ExtractMultiMorbiAccountingData(drh);
                            if (item != null)
                                result.Add(item);
                        }
                    }
                }
            }
            return result;
        }

        #endregion

        #region AccountingDoctorPatientContactAdvice

        /// <summary>
        /// Gets the accounting doctor patient contact advices.
        /// </summary>
        /// <param name="r">The r.</param>
        /// <returns></returns>
        public List<AccountingDoctorPatientContactAdvice> GetAccountingDoctorPatientContactAdvices(AccountingDoctorPatientContactAdviceRequest r)
        {

            // The contract XML is built here rather than through CreateIdentifyingNamesXml,
            // because each contract element also lists its excluded cyphers.
            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement("", "IdentifyingNames", "");
            doc.AppendChild(rootElement);

            // Splitting drops empty parts, and each part is trimmed only when it is written as
            // element text.
            string[] identifyingNames = r.IdentifyingName.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in identifyingNames)
            {
                IntegratedCareContract ic = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(s);
                if (ic != null)
                {
                    XmlElement element = doc.CreateElement("", "IdentifyingName", "");
                    element.InnerText = s.Trim();
                    XmlAttribute attrib = doc.CreateAttribute("V");
                    attrib.Value = ic.Name;
                    element.Attributes.Append(attrib);

                    // doctor patient contact advice cypher
                    List<Cypher> cypher = ic.GetDoctorPatientContactCypherExcludeList();
                    if (cypher != null && cypher.Count > 0)
                    {
                        // Each cypher appends a Name element followed by a Ziffer element, so the
                        // name repeats. For example, two cyphers give Name, Ziffer, Name, Ziffer.
                        foreach (Cypher cyp in cypher)
                        {
                            XmlElement subelement = doc.CreateElement("", "Name", "");
                            subelement.InnerText = ic.IdentifyingName;
                            element.AppendChild(subelement);
                            subelement = doc.CreateElement("", "Ziffer", "");
                            subelement.InnerText = cyp.Short;
                            element.AppendChild(subelement);
                        }
                        rootElement.AppendChild(element);
                    }
                    else
                    {
                        // only identifyingName
                        XmlElement subelement = doc.CreateElement("", "Name", "");
                        subelement.InnerText = ic.IdentifyingName;
                        element.AppendChild(subelement);
                        rootElement.AppendChild(element);
                    }
                }
            }

            List<AccountingDoctorPatientContactAdvice> result = new List<AccountingDoctorPatientContactAdvice>();

            using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("HA_GetAccountingDoctorPatientContactAdviceData"))
            {

                cmd.AddInParameter("@CostCenterId", DbType.Int64, r.CostCenterId);
                // CareProviderId is sent only when positive; otherwise the parameter is left out.
                if (r.CareProviderId > 0)
                {
                    cmd.AddInParameter("@CareProviderId", DbType.Int64, r.CareProviderId);
                }
                cmd.AddInParameter("@IdentifyingNames", DbType.String, doc.OuterXml);
                if (r.Until.Equals(DateTime.MinValue)) r.Until = DateTime.Now;
                cmd.AddInParameter("@Until", DbType.DateTime, r.Until);
                cmd.Command.CommandTimeout = 180; // 180 seconds == 3min

                try
                {
                    using (IDataReader dr = dbContext.ExecuteReader(cmd))
                    {
                        DataReaderHelper drh = new DataReaderHelper(dr);
                        DataAccessPatient patientDataAccess = new DataAccessPatient(dbContext);
                        ScheinDataAccess scheinDataAccess = new ScheinDataAccess(dbContext);
                        while (dr.Read())
                        {
                            AccountingDoctorPatientContactAdvice item = ExtractAccountingDoctorPatientContactAdvice(drh);
                            // only if associated PatientId
                            if (item.PatientId > 0)
                            {
                                Patient patient = patientDataAccess.GetFullPatientByID(item.PatientId);
                                Schein schein = scheinDataAccess.GetScheinById(item.ScheinId);
                                KVK kvk = patient != null ? patient.GetKvk() : null;
                                if (patient != null && schein is IvSchein && kvk != null)
                                {
                                    IvSchein ivscheinp3 = schein as IvSchein;
                                    IntegratedCareContract ic = World.Instance.IntegratedCareContracts.getIntegratedCareContract(r.CostCenterId, ivscheinp3.PatientParticipation.IdentifyingContractName, item.ScheinCreationDate);
                                    if (ic != null && (ic.hasSoftwareFunction(r.CostCenterId, "ABRD456", kvk.IK, item.ScheinCreationDate) || ic.hasSoftwareFunction(r.CostCenterId, "ABRD1449", kvk.IK, item.ScheinCreationDate)))
                                        result.Add(item);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged with the method name and then rethrown with throw; so
                    // the original stack trace is kept.
                    Log.Error("Error in Dal.HausarztPlus.AccountingDataAccess=>GetAccountingDoctorPatientContactAdvices. CommandTimeOut==180.", ex);
                    throw;
                }
            }
            return result;
        }

        #endregion

        #region AccountingHIBDiagnosisP3Advice

        /// <summary>
        /// Gets the accounting hibdiagnosis p3 advices.
        /// </summary>
        /// <param name="r">The r.</param>
        /// <returns></returns>
        public List<AccountingHIBDiagnosisP3Advice> GetAccountingHIBDiagnosisP3Advices(AccountingHIBDiagnosisP3AdviceRequest r)
        {
            // The contract names use the shared XML builder, so unknown or blank names are dropped
            // before the query.
            string identifyingNames = CreateIdentifyingNamesXml(r.IdentifyingName.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));

            List<AccountingHIBDiagnosisP3Advice> result = new List<AccountingHIBDiagnosisP3Advice>();
            using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("HA_GetAccountingHIBDiagnosisP3AdviceData"))
            {
                cmd.AddInParameter("@CostCenterId", DbType.Int64, r.CostCenterId);
                if (r.CareProviderId > 0)
                    cmd.AddInParameter("@CareProviderId", DbType.Int64, r.CareProviderId);
                cmd.AddInParameter("@IdentifyingNames", DbType.String, identifyingNames);
                if (r.Until.Equals(DateTime.MinValue)) r.Until = DateTime.Now;
                cmd.AddInParameter("@Until", DbType.DateTime, r.Until);
                cmd.Command.CommandTimeout = 180; // 180 seconds == 3min

                try
                {
                    using (IDataReader dr = dbContext.ExecuteReader(cmd))
                    {
                        DataReaderHelper drh = new DataReaderHelper(dr);
                        DataAccessPatient patientDataAccess = new DataAccessPatient(dbContext);
                        ScheinDataAccess scheinDataAccess = new ScheinDataAccess(dbContext);

                        while (dr.Read())
                        {
                            AccountingHIBDiagnosisP3Advice item = ExtractAccountingHIBDiagnosisP3Advice(drh);
                            // Unlike the contact advice method, there is no PatientId check first.
                            // Each row is kept when a patient, an IvSchein and a KVK exist and the
                            // contract has ABRD940 at the Schein creation date.
                            Patient patient = patientDataAccess.GetFullPatientByID(item.PatientId);
                            Schein schein = scheinDataAccess.GetScheinById(item.ScheinId);
                            KVK kvk = patient != null ? patient.GetKvk() : null;
                            if (patient != null && schein is IvSchein && kvk != null)
                            {
                                IvSchein ivscheinp3 = schein as IvSchein;
                                IntegratedCareContract ic = World.Instance.IntegratedCareContracts.getIntegratedCareContract(r.CostCenterId, ivscheinp3.PatientParticipation.IdentifyingContractName, item.ScheinCreationDate);
                                if (ic != null && ic.hasSoftwareFunction(r.CostCenterId, "ABRD940", kvk.IK, item.ScheinCreationDate))
                                    result.Add(item);
                            }

                        }
                    }
                }
                catch(Exception ex)
                {
                    Log.Error("Error in Dal.HausarztPlus.AccountingDataAccess=>GetAccountingHIBDiagnosisP3Advices. CommandTimeOut==180.", ex);
                    throw;
                }
            }
            return result;
        }

        #endregion

        #region PatientFlagsAccountedAdvice

        /// <summary>
        /// Gets the accounting patient flag advices
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public List<AccountingPatientFlagAdvice> GetAccountingPatientFlagAdvices(AccountingPatientFlagAdviceRequest r)
        {
            // A null or empty identifying name becomes an empty list, which still yields the root
            // XML element.
            string identifyingNames = CreateIdentifyingNamesXml((String.IsNullOrEmpty(r.IdentifyingName) ? String.Empty : r.IdentifyingName).Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
            List<AccountingPatientFlagAdvice> result = new List<AccountingPatientFlagAdvice>();
            using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("PatientFlags_GetAccountingAdviceData"))
            {
                cmd.AddInParameter("@CostCenterId", DbType.Int64, r.CostCenterId);
                cmd.AddInParameter("@AccountingMode", DbType.Int32, (int)r.Mode);
                if (!String.IsNullOrEmpty(identifyingNames))
                    cmd.AddInParameter("@IdentifyingNames", DbType.String, identifyingNames);
                // A default From becomes two years before now and a default Until becomes now.
                // Both are written back onto the request.
                if (r.From.Equals(DateTime.MinValue)) r.From = DateTime.Now.AddYears(-2);
                cmd.AddInParameter("@From", DbType.DateTime, r.From);
                if (r.Until.Equals(DateTime.MinValue)) r.Until = DateTime.Now;
                cmd.AddInParameter("@Until", DbType.DateTime, r.Until);
                cmd.Command.CommandTimeout = 180; // 180 seconds == 3min

                try
                {
                    using (IDataReader dr = dbContext.ExecuteReader(cmd))
                    {
                        DataReaderHelper drh = new DataReaderHelper(dr);
                        while (dr.Read())
                        {
                            // Mapping, including the message and contract name, happens in
                            // ExtractAccountingPatientFlagAdvice. A row whose mapping fails still
                            // adds a default item.
                            AccountingPatientFlagAdvice item = this.ExtractAccountingPatientFlagAdvice(drh);
                            if (item != null)
                                result.Add(item);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Error in Dal.HausarztPlus.AccountingDataAccess=>GetAccountingPatientFlagAdvices. CommandTimeOut==180.", ex);
                    throw;
                }
            }
            return result;
        }

        #endregion

        #region HelperMethods

        /// <summary>
        /// Extracts the multi morbi accounting data.
        /// </summary>
        /// <param name="drh">The drh.</param>
        /// <returns></returns>
        private MultiMorbiAccountingData ExtractMultiMorbiAccountingData(DataReaderHelper drh)
        {
            // On any failure the error is written to Debug and a default instance is returned
            // instead of null, so the caller's null check still lets a default item into the
            // result.
            try
            {
                return new MultiMorbiAccountingData
                {
                    PatientId = drh.GetInt64Safe("PatientID"),
                    IdentifyingName = drh.GetStringSafe("IdentifyingName"),
                    Year = drh.GetInt32Safe("Year"),

                    Quarter = drh.GetInt32Safe("Quarter"),
                    ScheinId = drh.GetInt64Safe("ScheinId"),
                    PatientName = drh.GetStringSafe("PatientName"),
                    PatientFirstName = drh.GetStringSafe("PatientFirstName"),
                    PatientBirthDate = drh.GetStringSafe("PatientBirthDate"),
                    PatientNumber = drh.GetInt64Safe("PatientNumber"),
                    Type = (MultiMorbiType)drh.GetInt32Safe("MultiMorbiType"),
                    SpecialCypherCount = drh.GetInt32Safe("SpecialCypherCount")
                };
            }
            catch (Exception e)
            {
                Debug.Write(e.Message);
                return new MultiMorbiAccountingData();
            }
        }

        /// <summary>
        /// Extracts the accounting doctor patient contact advice.
        /// </summary>
        /// <param name="drh">The drh.</param>
        /// <returns></returns>
        private AccountingDoctorPatientContactAdvice ExtractAccountingDoctorPatientContactAdvice(DataReaderHelper drh)
        {
            // The message comes from the SR resources; a failing row yields a default instance
            // with no message.
            try
            {
                return new AccountingDoctorPatientContactAdvice
                {
                    ContractName = drh.GetStringSafe("Description"),
                    PatientBirthDate = drh.GetStringSafe("BirthDate"),
                    PatientFirstName = drh.GetStringSafe("FirstName"),
                    PatientId = drh.GetInt64Safe("PatientId"),
                    PatientName = drh.GetStringSafe("Name"),
                    ScheinCreationDate = drh.GetDateTimeSafe("CreationDate"),
                    ScheinId = drh.GetInt64Safe("ScheinId"),
                    AdviceMessage = SR.AccountingDoctorPatientContactAdvice
                };
            }
            catch (Exception e)
            {
                Debug.Write(e.Message);
                return new AccountingDoctorPatientContactAdvice();
            }
        }


        /// <summary>
        /// Extracts the accounting hibdiagnosis p3 advice.
        /// </summary>
        /// <param name="drh">The drh.</param>
        /// <returns></returns>
        private AccountingHIBDiagnosisP3Advice ExtractAccountingHIBDiagnosisP3Advice(DataReaderHelper drh)
        {
            // Same mapping as the contact advice, with a different message resource; failures
            // again return a default instance.
            try
            {
                return new AccountingHIBDiagnosisP3Advice
                {
                    ContractName = drh.GetStringSafe("Description"),
                    PatientBirthDate = drh.GetStringSafe("BirthDate"),
                    PatientFirstName = drh.GetStringSafe("FirstName"),
                    PatientId = drh.GetInt64Safe("PatientId"),
                    PatientName = drh.GetStringSafe("Name"),
                    ScheinCreationDate = drh.GetDateTimeSafe("CreationDate"),
                    ScheinId = drh.GetInt64Safe("ScheinId"),
                    AdviceMessage = SR.AccountingHIBDiagnosisP3Advice
                };
            }
            catch (Exception e)
            {
                Debug.Write(e.Message);
                return new AccountingHIBDiagnosisP3Advice();
            }
        }

        /// <summary>
        /// Extracts the accounting patient flag advice
        /// </summary>
        /// <param name="drh"></param>
        /// <returns></returns>
        private AccountingPatientFlagAdvice ExtractAccountingPatientFlagAdvice(DataReaderHelper drh)
        {
            // The result starts as a default instance, is replaced once all columns read, and is
            // returned in default form if anything below throws.
            AccountingPatientFlagAdvice result = new AccountingPatientFlagAdvice();
            try
            {
                result = new AccountingPatientFlagAdvice
                {
                    ContractName = string.Empty,
                    PatientBirthDate = drh.GetStringSafe("BirthDate"),
                    PatientFirstName = drh.GetStringSafe("FirstName"),
                    PatientId = drh.GetInt64Safe("PatientId"),
                    PatientName = drh.GetStringSafe("Name"),
                    ScheinCreationDate = drh.GetDateTimeSafe("CreationDate"),
                    ScheinId = drh.GetInt64Safe("ScheinId"),
                    PatientFlag = drh.GetStringSafe("PatientFlag"),
                    Cypher = drh.GetStringSafe("Cypher"),
                    AdviceMessage = string.Empty
                };

                // The quarter is derived from the Schein creation date. The third format argument
                // is the quarter index, a slash and the year, so quarter 3 gives the text "3/"
                // followed by the year.
                Quarter scheinQuarter = new Quarter(result.ScheinCreationDate);
                result.AdviceMessage = string.Format(SR.AccountingPatientFlagAdvice, result.PatientFlag, result.Cypher, (scheinQuarter.QuarterIndex.ToString() + "/" + scheinQuarter.Year.ToString()));

                // ContractName stays empty unless the row names a contract that can be resolved
                // for its cost center at the Schein creation date.
                string identifyingName = drh.GetStringSafe("IdentifyingName");
                if (!String.IsNullOrEmpty(identifyingName))
                {
                    IntegratedCareContract dorrezo = World.Instance.IntegratedCareContracts.getIntegratedCareContract(drh.GetInt64Safe("CostCenterId"), identifyingName, result.ScheinCreationDate);
                    if (dorrezo != null)
                        result.ContractName = dorrezo.Name;
                }
            }
            catch (Exception e)
            {
                Debug.Write(e.Message);
                return new AccountingPatientFlagAdvice();
            }

            return result;
        }

        #endregion

        #region Lock Methods

        /// <summary>
        /// Closes all complete accounted scheine from pre-quarter
        /// </summary>
        /// <param name="careProviderId"></param>
        /// <param name="costCenterId"></param>
        public List<long> CloseAllCompleteAccountedPreQuarterScheine(long costCenterId, long careProviderId, string identifyingName)
        {
            // The procedure returns the ids of the Scheine it closed, read from column 0 of each
            // row.
            List<long> scheinidlist = new List<long>();

            using (DBCommandWrapper cmd = this.dbContext.GetStoredProcCommandWrapper("HA_CloseAllCompleteAccountedPreQuarterScheine"))
            {
                cmd.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);

                // CareProviderId is sent only when positive and IdentifyingName only when
                // non-empty; omitted parameters leave the filter to the procedure's own defaults.
                if (careProviderId > 0)
                {
                    cmd.AddInParameter("@CareProviderId", DbType.Int64, careProviderId);
                }
                if (!String.IsNullOrEmpty(identifyingName))
                {
                    cmd.AddInParameter("@IdentifyingName", DbType.String, identifyingName);
                }

                using (IDataReader dr = dbContext.ExecuteReader(cmd))
                {
                    while (dr.Read())
                    {
                        long scheinid = dr.GetInt64(0);
                        scheinidlist.Add(scheinid);
                    }
                }

            }

            return scheinidlist;
        }

        #endregion
    }
}
