/*
 * Stores and reads a medical messaging account's data through stored procedures: client
 * certificates and their CSR state, account credentials, per-provider timestamps, background
 * polling configurations with their cached credential links, stored mails with read and archive
 * flags, receiving-office addresses by region and service, and per-quarter accounting permissions.
 * Each public method asks the shared context for a stored-procedure command, adds parameters,
 * executes it and maps the returned rows onto business objects, and each command is disposed by
 * its using block. The injected context is the only shared state, so the methods do not depend on
 * one another's call order. All mail queries pass their open reader to GetMailsFromReader, and
 * GetKVCMailAddress builds on GetCredentialsForCareProvider.
 */
using System;
using System.Data;
using System.Security;
using System.Collections.Generic;
using Dorrezo.Common.Data;
using Dorrezo.Common.Util;
using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.Communication;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Dal.KVConnect {
   /// <summary>
   /// Data Access class to handel data access for solvoro.evlerio data
   /// </summary>
    public class DataAccessKVConnect {
        /// <summary>
        /// Context that every command is created on and executed through. The constructor rejects
        /// null, so after construction it is never null.
        /// </summary>
        DbContext _Context = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataAccessKVConnect(DbContext context) {
            // Fail at construction rather than on the first query, so a misconfigured caller sees
            // which argument was missing.
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            _Context = context;
        }

        /// <summary>
        /// Returns the first row of the first result table as "CsrId|CsrStatus". For example, id
        /// "abc" and status 2 give "abc|2". An empty string means no table or no row. A DBNull
        /// column turns into an empty part, because DBNull.ToString() is empty, so a missing id
        /// gives "|2".
        /// </summary>
        public string GetCsrStatus(Int64 CertificateId) {
            string retValString = string.Empty;

            // The command and its parameters live only inside this block and are disposed when it
            // ends, before the string is returned.
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetCSRStatus")) {
                command.AddInParameter( "@CertificateID", DbType.Int64, CertificateId);
                DataSet resultDataSet = _Context.ExecuteDataSet(command);

                if (resultDataSet.Tables.Count > 0) {
                    DataTable dt = resultDataSet.Tables[0];
                    if(dt.Rows.Count > 0) {
                        DataRow dr = dt.Rows[0];
                        string csrId = dr["CsrId"].ToString();
                        string csrStatus = dr["CsrStatus"].ToString();
                        retValString = csrId + "|" + csrStatus;        
                    }
                }
            }

            
            return retValString;
        }

        /// <summary>
        /// Always returns a new container, never null. With no matching row, every property keeps
        /// its default, including CertificateId, so callers cannot tell "not found" from an empty
        /// container by the id alone.
        /// </summary>
        public KVConnectCertificateContainer GetCertificateByID(Int64 CertificateID) {
            KVConnectCertificateContainer retValKVCCertificateConainer = new KVConnectCertificateContainer();
            using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetCertificateById")) {
                command.AddInParameter("@CertificateID", DbType.Int64, CertificateID);
                using (IDataReader reader = _Context.ExecuteReader(command)) {
                    DataReaderHelper sqlReader = new DataReaderHelper(reader);
                    while (reader.Read()) {
                        // Blob read in two steps. The first call passes a null buffer and its
                        // return value is used as the blob's length to size the array. The second
                        // call fills the array. A length of 0 skips the second call and leaves an
                        // empty array, not null.
                        Int64 blogSizecertificatePfx = sqlReader.GetBytes("CertificatePfx", 0, null, 0, 0);
                        byte[] blogcertificatePfx = new byte[blogSizecertificatePfx];
                        if (blogSizecertificatePfx > 0)
                            sqlReader.GetBytes("CertificatePfx", 0, blogcertificatePfx, 0, (int)blogSizecertificatePfx);
                       
                        // The second argument of each helper getter is the fallback handed to
                        // DataReaderHelper for the column. The status is read as an int and turned
                        // into the enum below.
                        int csrStatusvalue = sqlReader.GetInt32("CsrStatus", 0);
                        string strCSRId = sqlReader.GetString("CsrId", string.Empty);
                        Int64 CareProdivderId = sqlReader.GetInt64("CareProviderID", 0);
                        // ValidUntil keeps null as its fallback, so a certificate without an
                        // expiry date stays distinguishable from one with a date.
                        DateTime? validUntil = sqlReader.GetDateTime("ValidUntil", null);

                        CSRStatus csrStatus = CSRStatus.NotApplicable;
                        // When the stored number does not parse, TryParse leaves the out value at
                        // the enum's default, not at NotApplicable. A number that parses but is not a
                        // defined member is kept as it is.
                        Enum.TryParse(csrStatusvalue.ToString(), out csrStatus);

                        retValKVCCertificateConainer.CertificateId = CertificateID;
                        retValKVCCertificateConainer.CareProviderId = CareProdivderId;
                        retValKVCCertificateConainer.CertificatePKCS12 = blogcertificatePfx;
                        // This single-certificate read never loads the RsaKeys column, so
                        // LegacyRsaKeys is always null here. The list method below fills it.
                        retValKVCCertificateConainer.LegacyRsaKeys = null;
                        retValKVCCertificateConainer.CsrIdUri = strCSRId;
                        retValKVCCertificateConainer.CsrState = csrStatus;
                        retValKVCCertificateConainer.ValidUntil = validUntil;

                        // Only the first row is mapped. Any further rows the procedure returns are
                        // ignored.
                        break;
                    }
                }
            }
            return retValKVCCertificateConainer;
        }

        /// <summary>
        /// Writes id, care provider, CSR id, status and PKCS#12 blob. The enum status goes in as an
        /// Int32 parameter. ValidUntil and LegacyRsaKeys are not sent. The affected-row count in
        /// returnValue is not checked, so a save that touches nothing raises no error here.
        /// </summary>
        public void SaveCertificate(KVConnectCertificateContainer certContainer) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_SaveCertificate")) {
                command.AddInParameter ( "@CertificateID", DbType.Int64, certContainer.CertificateId );
                command.AddInParameter ( "@CareProviderID", DbType.Int64, certContainer.CareProviderId );
                command.AddInParameter ( "@CsrId", DbType.String, certContainer.CsrIdUri );
                command.AddInParameter("@CsrStatus", DbType.Int32, certContainer.CsrState );
                command.AddInParameter("@CertificatePfx", DbType.Binary, certContainer.CertificatePKCS12 );
                int returnValue = _Context.ExecuteNonQuery ( command );
            }
        }

        /// <summary>
        /// Removes a certificate by id. The result is not checked, so deleting an unknown id passes
        /// silently.
        /// </summary>
        public void DeleteCertificate(Int64 CertificateID) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_DeleteCertificate")) {
                command.AddInParameter ( "@CertificateID", DbType.Int64, CertificateID );
                int returnValue = _Context.ExecuteNonQuery ( command );
            }
        }

        /// <summary>
        /// Maps every returned row to its own container, in reader order, without removing
        /// duplicates. Filtering to valid containers is left to the procedure through the flag
        /// parameter. With no rows the list is empty, not null.
        /// </summary>
        public List<KVConnectCertificateContainer> GetCertificateContainersForCareProvider(Int64 CareProviderID, bool ValidContainersOnly) {
            List<KVConnectCertificateContainer> retValKVConnectCertificateContainer = new List<KVConnectCertificateContainer>();
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetCertificatesForCareProvider")) {
                command.AddInParameter("@CareProviderID", System.Data.DbType.Int64, CareProviderID);
                command.AddInParameter("@ValidContainersOnly", System.Data.DbType.Boolean, ValidContainersOnly);

                using (IDataReader reader = _Context.ExecuteReader(command)) {
                    DataReaderHelper sqlReader = new DataReaderHelper(reader);
                    while (reader.Read()) {
                        long? CertificateID = sqlReader.GetInt64("CertificateID", 0);
                        if (CertificateID.HasValue) {
                            // Same two-step blob read as in GetCertificateByID: first the length
                            // with a null buffer, then the copy into an array of that size.
                            Int64 blogSizecertificatePfx = sqlReader.GetBytes("CertificatePfx", (Int64)0, (byte[])null, 0, 0);
                            byte[] blogcertificatePfx = new byte[blogSizecertificatePfx];
                            if (blogSizecertificatePfx > 0)
                                sqlReader.GetBytes("CertificatePfx", 0, blogcertificatePfx, 0, (int)blogSizecertificatePfx);
                            int csrStatusvalue = sqlReader.GetInt32("CsrStatus", 0);
                            string strCSRId = sqlReader.GetString("CsrId", string.Empty);
                            // Only this method reads the RsaKeys column. An empty string, not
                            // null, stands for "no legacy keys".
                            string rsaKeys = sqlReader.GetString("RsaKeys", string.Empty);
                            DateTime? validUntil = sqlReader.GetDateTime("ValidUntil", null);
                            CSRStatus csrStatus = CSRStatus.NotApplicable;

                            // Same enum conversion as in GetCertificateByID, with the same result
                            // for values that do not parse or are not defined.
                            Enum.TryParse(csrStatusvalue.ToString(), out csrStatus);

                            KVConnectCertificateContainer connectCertificateContainer = new KVConnectCertificateContainer {
                                CertificateId = CertificateID.Value,
                                CertificatePKCS12 = blogcertificatePfx, 
                                LegacyRsaKeys = rsaKeys,
                                CsrIdUri = strCSRId,
                                CsrState = csrStatus,
                                ValidUntil = validUntil
                            };

                            retValKVConnectCertificateContainer.Add(connectCertificateContainer);
                        }
                    }
                }
            }
            return retValKVConnectCertificateContainer;
        }

        /// <summary>
        /// Does this CareProvider has a client certificate
        /// </summary>
        /// <param name="CareProviderID">CareProviderID</param>
        /// <returns>
        /// True if the CareProvider has a client certificate in DB
        /// otherwise false.
        /// </returns>
        public bool HasCareProviderCertificate(Int64 CareProviderID) {
            // True only when the scalar is a boxed Int32 greater than 0. For example, 3 gives true
            // and 0 gives false. A null or DBNull result, or a count of another type such as
            // Int64, fails the type test and gives false.
            bool retValBool = false;
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_HasCareProviderCertificates")) {
                command.AddInParameter("@CareProviderID", System.Data.DbType.Int64, CareProviderID);
                object result = _Context.ExecuteScalar(command);
                if (result is Int32) {
                    Int32 value = (Int32)result;
                    retValBool = value > 0;
                }
            }
            return retValBool;
        }

        /// <summary>
        /// Returns the stored value only when the scalar is a DateTime. No row, DBNull, or any
        /// other type gives null.
        /// </summary>
        public DateTime? GetTimestamp(Int64 CareProviderID, string TimestampKey) {
            DateTime? retValResult = null;
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetTimestamp")) {
                command.AddInParameter("@CareProviderID", System.Data.DbType.Int64, CareProviderID);
                command.AddInParameter("@TimestampKey", System.Data.DbType.String, TimestampKey);
                object result = _Context.ExecuteScalar(command);
                if (result is DateTime) {
                    retValResult = (DateTime)result;
                }
            }
            return retValResult;
        }

        public void SetTimestamp(Int64 CareProviderID, string TimestampKey, DateTime? TimestampValue) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_SetTimestamp")) {
                command.AddInParameter("@CareProviderID", System.Data.DbType.Int64, CareProviderID);
                command.AddInParameter("@TimestampKey", System.Data.DbType.String, TimestampKey);
                if (TimestampValue.HasValue) {
                    command.AddInParameter("@TimestampValue", System.Data.DbType.DateTime, TimestampValue);
                }
                _Context.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Returns null when the procedure yields no table or no row. Otherwise only the first row
        /// is used. The "Passwort" column is copied char by char into a new SecureString that the
        /// returned credentials hold.
        /// </summary>
        public KVConnectCredentials GetCredentialsForCareProvider(Int64 CareProviderID) {
            KVConnectCredentials credentials = null;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetCredentialsForCareProvider")) {
                command.AddInParameter("@CareProviderID", System.Data.DbType.Int64, CareProviderID);
                DataSet resultDataSet = _Context.ExecuteDataSet(command);

                if ((resultDataSet.Tables.Count > 0) &&
                    (resultDataSet.Tables[0].Rows.Count > 0)) {
                    DataRow companyRow = resultDataSet.Tables[0].Rows[0];

                    string strUsername = companyRow["Username"].ToString();
                    string strPassWord = companyRow["Passwort"].ToString();
                    SecureString secPassWord = new SecureString();

                    foreach (char c in strPassWord)
                        secPassWord.AppendChar(c);

                    strPassWord = null;
                    credentials = new KVConnectCredentials(strUsername, secPassWord);
                    bool activated = false;
                    // The flag goes through the column's string form. bool.TryParse accepts "True"
                    // or "False" in any case, which is what a boolean column gives. DBNull turns
                    // into "", and values such as "1" do not parse, so both end as false.
                    if(bool.TryParse(companyRow["AccountWasActivated"].ToString(), out activated))
                    {
                        credentials.AccountWasActivated = activated;
                    }
                    else
                    {
                        credentials.AccountWasActivated = false;
                    }
                }
            }

            return credentials;
        }

        /// <summary>
        /// Same mapping as GetCredentialsForCareProvider, but the account is looked up by container
        /// id. A change to the column handling in one of the two methods needs the same change in
        /// the other.
        /// </summary>
        public KVConnectCredentials GetCredentialsForCareProviderByContainerID(Int64 ContainerID) {
            KVConnectCredentials credentials = null;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetCredentialsForCareProviderByContainerId")) {
                command.AddInParameter("@ContainerID", System.Data.DbType.Int64, ContainerID);
                DataSet resultDataSet = _Context.ExecuteDataSet(command);

                if ((resultDataSet.Tables.Count > 0) &&
                    (resultDataSet.Tables[0].Rows.Count > 0)) {
                    DataRow companyRow = resultDataSet.Tables[0].Rows[0];

                    string strUsername = companyRow["Username"].ToString();
                    string strPassWord = companyRow["Passwort"].ToString();
                    SecureString secPassWord = new SecureString();

                    foreach (char c in strPassWord)
                        secPassWord.AppendChar(c);

                    strPassWord = null;
                    credentials = new KVConnectCredentials(strUsername, secPassWord);
                    bool activated = false;
                    if(bool.TryParse(companyRow["AccountWasActivated"].ToString(), out activated))
                    {
                        credentials.AccountWasActivated = activated;
                    }
                    else
                    {
                        credentials.AccountWasActivated = false;
                    }
                }
            }

            return credentials;
        }

        /// <summary>
        /// Returns -1 when the scalar is null, DBNull (its "" does not parse) or not numeric. For
        /// example, a scalar 42 becomes "42" and then 42.
        /// </summary>
        public Int64 GetCareProviderIdForLoginName(string LoginName) {
            Int64 retVal = -1;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetCareProviderIdForLoginName")) {
                command.AddInParameter("@LoginName", System.Data.DbType.String, LoginName);
                object result = _Context.ExecuteScalar(command);
                if (result != null) {
                    string temp = result.ToString();
                    // A failed TryParse sets the out value to 0, so -1 has to be restored
                    // explicitly to keep the "not found" marker.
                    if (!Int64.TryParse(temp, out retVal)) {
                        retVal = -1;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Writes user name, password and activation flag for a provider. The password is unpacked
        /// from the SecureString into a plain string because the command parameter needs a string
        /// value. SecureStringToBSTR throws ArgumentNullException when credentials.Password is
        /// null.
        /// </summary>
        public void SaveCredentials(Int64 CareProviderID, KVConnectCredentials credentials) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_SaveCredentials")) {
                command.AddInParameter("@CareProviderID", System.Data.DbType.Int64, CareProviderID);
                command.AddInParameter("@Username", System.Data.DbType.String, credentials.UserName);
                IntPtr ptr = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(credentials.Password);
                string secPassWord = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
                // Zeroes and frees the unmanaged BSTR copy. This must come after PtrToStringBSTR,
                // because ptr is invalid once it is freed.
                System.Runtime.InteropServices.Marshal.ZeroFreeBSTR(ptr);
                command.AddInParameter("@Passwort", System.Data.DbType.String, secPassWord);
                command.AddInParameter("@AccountWasActivated", DbType.Boolean, credentials.AccountWasActivated );
                int returnValue = _Context.ExecuteNonQuery ( command );
            }
        }

        /// <summary>
        /// Deletes all stored credentials of the provider. The affected-row count is not checked.
        /// </summary>
        public void DeleteCredentials(Int64 CareProviderID) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_DeleteCredentialsForCareProvider")) {
                command.AddInParameter ( "@CareProviderID", System.Data.DbType.Int64, CareProviderID );
                int returnValue = _Context.ExecuteNonQuery ( command );
            }
        }

        /// <summary>
        /// Reuses the shared row grouping and returns its first configuration. Null means no
        /// matching row, or that no row carried a positive configuration id.
        /// </summary>
        public KVCBackgroundServiceConfig LoadBackgroundServiceConfiguration(long configurationId) {
            KVCBackgroundServiceConfig configuration = null;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_LoadKVConnectBackgroundServiceConfigByID")) {
                command.AddInParameter ("@KVCBackgroundServiceConfigID", System.Data.DbType.Int64, configurationId );
                // The helper runs the command itself, so it must run while the command's using
                // block is still open.
                List<KVCBackgroundServiceConfig> lstConfigs = ExtractBGSConfigsFromDataSet(command);
                if(lstConfigs != null && lstConfigs.Count > 0) {
                    configuration = lstConfigs[0];
                }
            }
            return configuration;
        }

        /// <summary>
        /// Returns null, not an empty list, when the procedure yields no rows, because the helper
        /// creates its list only on the first row.
        /// </summary>
        public List<KVCBackgroundServiceConfig> LoadAllBackgroundServiceConfigurations() {
            List<KVCBackgroundServiceConfig> lstOut = null;
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_LoadAllKVConnectBackgroundServiceConfigs")) {
                lstOut = ExtractBGSConfigsFromDataSet(command);
            }
            return lstOut;
        }

        /// <summary>
        /// Reads joined rows, each pairing one configuration with one care-provider link, and
        /// groups them by configuration id in first-seen order. Polling settings are overwritten on
        /// every row, so the last row of a configuration wins. Only the first row per care provider
        /// creates a cache entry. For example, rows (config 5, provider 10), (5, 11), (5, 10) give
        /// one configuration 5 with caches for 10 and 11, and the third row adds nothing.
        /// </summary>
        private List<KVCBackgroundServiceConfig> ExtractBGSConfigsFromDataSet(Dorrezo.Common.Data.DBCommandWrapper wrapper ) {
            List<KVCBackgroundServiceConfig> lstOut = null;

            using (IDataReader reader = _Context.ExecuteReader(wrapper)) {
                DataReaderHelper sqlReader = new DataReaderHelper(reader);
                while (reader.Read()) {
                    long dbConfigId = sqlReader.GetInt64("KVCBackgroundServiceConfigID", 0);
                    int nPollingIntervalInMinutes = sqlReader.GetInt32("PollingIntervalInMinutes", 0);
                    bool nPeriodicPollingEnabled = sqlReader.GetBoolean("PeriodicPollingEnabled", false);

                    long dbCareProviderID = sqlReader.GetInt64("CareProviderID", 0);
                    int nPinLeaseTimeInMinutes = sqlReader.GetInt32("PinLeaseTimeInMinutes", 0);
                    // Uses -1 as the fallback relation id, while the id fallbacks above use 0.
                    long lRelationID = sqlReader.GetInt64("RelationID", -1);

                    // The list is created on the first row read, even if that row is skipped
                    // below, so rows that only carry non-positive ids give an empty list instead
                    // of null.
                    if(lstOut == null) {
                        lstOut = new List<KVCBackgroundServiceConfig>();
                    }

                    // Rows whose configuration id is 0 or less are skipped and are not grouped.
                    if(dbConfigId > 0) {
                        // Linear search over the configurations collected so far, so grouping does
                        // not require rows sorted by configuration id.
                        int indexOfInList = lstOut.FindIndex(conf => conf.ConfigurationID == dbConfigId);
                        if(indexOfInList < 0) {
                            KVCBackgroundServiceConfig newConfig = new KVCBackgroundServiceConfig();
                            newConfig.ConfigurationID = dbConfigId;
                            lstOut.Add(newConfig);
                            indexOfInList = lstOut.Count - 1;
                        }

                        lstOut[indexOfInList].PeriodicPollingEnabled = nPeriodicPollingEnabled;
                        lstOut[indexOfInList].PollingIntervalInMinutes = nPollingIntervalInMinutes;
                        if(lstOut[indexOfInList].CredentialsCache == null) {
                            lstOut[indexOfInList].CredentialsCache = new List<KVCBackgroundServiceCredentialsCache>();
                        }

                        // Find returns null when no cache entry for this care provider exists yet.
                        // Only then is a new entry added with the row's lease time and relation
                        // id.
                        if(lstOut[indexOfInList].CredentialsCache.Find(cc => cc.CareProviderId == dbCareProviderID) == null) {
                            KVCBackgroundServiceCredentialsCache newCache = new KVCBackgroundServiceCredentialsCache();
                            newCache.CareProviderId = dbCareProviderID;
                            newCache.PinLeaseTimeInMinutes = nPinLeaseTimeInMinutes;
                            newCache.RelationID = lRelationID;
                            lstOut[indexOfInList].CredentialsCache.Add(newCache);
                        }
                    }
                }
            }
            return lstOut;
        }

        /// <summary>
        /// Saves the configuration first and writes the id returned by the procedure back onto
        /// configToSave. Then it saves each cached credential link against that id and writes each
        /// returned RelationID back. The (long) casts unbox, so both procedures must return a
        /// bigint scalar. Null throws NullReferenceException and any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        public long SaveBackgroundServiceConfiguration(KVCBackgroundServiceConfig configToSave) {
            long retVal = -1;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_SaveKVCBackgroundServiceConfig")) {
                command.AddInParameter ( "@KVCBackgroundServiceConfigID", System.Data.DbType.Int64, configToSave.ConfigurationID );
                command.AddInParameter("@PollingIntervalInMinutes", System.Data.DbType.Int32, configToSave.PollingIntervalInMinutes);
                command.AddInParameter("@PeriodicPollingEnabled", System.Data.DbType.Boolean, configToSave.PeriodicPollingEnabled);
                object result = _Context.ExecuteScalar(command);
                retVal = (long)result;
                configToSave.ConfigurationID = retVal;
            }

            // With a null or empty cache list only the configuration row is saved.
            if(configToSave.CredentialsCache != null && configToSave.CredentialsCache.Count > 0) {
                foreach(KVCBackgroundServiceCredentialsCache credential in configToSave.CredentialsCache) {
                    using(DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("kvc_SaveKVConnectBackgroundServiceCredentialsCache")) {
                        cmd.AddInParameter("@RelationID", System.Data.DbType.Int64, credential.RelationID);
                        cmd.AddInParameter("@CareProviderID", System.Data.DbType.Int64, credential.CareProviderId);
                        // Uses the id just returned rather than the caller's original one, so the
                        // links of a configuration saved for the first time attach to its new id.
                        cmd.AddInParameter("@KVCBackgroundServiceConfigID", System.Data.DbType.Int64, retVal);
                        cmd.AddInParameter("@PinLeaseTimeInMinutes", System.Data.DbType.Int32, credential.PinLeaseTimeInMinutes);
                        object result = _Context.ExecuteScalar(cmd);
                        // The procedure's returned relation id replaces the old one, so saving the
                        // same object again addresses the same link.
                        credential.RelationID = (long)result;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Only ConfigurationID is sent. The rest of the object, including its cache list, is not
        /// read.
        /// </summary>
        public void DeleteBackgroundServiceConfiguration(KVCBackgroundServiceConfig configToSave) {
            using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_DeleteKVConnectBackgroundServiceConfig")) {
                command.AddInParameter("@KVCBackgroundServiceConfigID", DbType.Int64, configToSave.ConfigurationID );
                _Context.ExecuteNonQuery ( command );
            }
        }

        [Obsolete("Use GetDateannahmestelle instead")]
        public string GetKVMailAddressByBSNR(string Bsnr, MedicalMessageServiceType KVCApplication, bool useTestSystem, bool getTestDataFromDatabase) {
            // In test mode without database test data, a fixed test address is returned at once,
            // without checking Bsnr or touching the database.
            if(useTestSystem && !getTestDataFromDatabase) {
                return "abrechnung.test@kv-safenet.de";
            }
            else {
                if(string.IsNullOrEmpty(Bsnr)) {
                    return null;
                }

                // Region derived from the establishment number. Together with the service code it
                // keys the address lookup.
                string strKVRegion = BSNRValidator.GetKVRegionFromBSNR(Bsnr);
                string dienstKennung = "1CLICK";
                
                // Maps the service type to its service code. Any type not listed keeps "1CLICK".
                // GetDatenannahmestelle repeats this table, so both must stay in step.
                switch(KVCApplication) {
                    case MedicalMessageServiceType.Abrechnung:
                        dienstKennung = "DIA";
                        break;
                    case MedicalMessageServiceType.Notfalldaten:
                        dienstKennung = "HKS";
                        break;
                    case MedicalMessageServiceType.eArztbrief:
                        dienstKennung = "FEK";
                        break;
                    case MedicalMessageServiceType.eDMP:
                        dienstKennung = "eDMP";
                        break;
                }

                using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetMailAddressForKVRegion")) {
                    command.AddInParameter ( "@KVRegion", System.Data.DbType.String, strKVRegion );
                    command.AddInParameter("@DienstKennung", DbType.String, dienstKennung);
                    // A null scalar (no row) falls through to return null. A DBNull result is not
                    // null, so its ToString() empty string is returned instead.
                    object result = _Context.ExecuteScalar(command);
                    if (result != null) {
                        return result.ToString();
                    }
                }
            }
            return null;
        }

        public void SetMailReadStatus(long[] MailIds, bool MailIsRead) {
            if(MailIds == null) {
                return;
            }
            using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_SetMailReadStatus")) {
                command.AddInParameter("@KVConnectMailID", DbType.Int64, 0);
                command.AddInParameter("@mailIsReadStatus", DbType.Boolean, MailIsRead);
                foreach(long kvcMailID in MailIds)
                {
                    command.SetParameterValue("@KVConnectMailID", kvcMailID);
                    _Context.ExecuteNonQuery ( command );
                }
            }
        }

        /// <summary>
        /// A null array is a no-op. The archive flag, a fixed transport protocol value of 1 and the
        /// comment are shared by all ids. Only the mail id value changes before each execution of
        /// the reused command.
        /// </summary>
        public void SetArchiveFlag(long[] MailIds, bool MoveToArchive, string archivingComment) {
            if(MailIds == null) {
                return;
            }
            using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kimkvc_SetArchiveFlag")) {
                command.AddInParameter("@ArchiveFlag", DbType.Boolean, MoveToArchive);
                command.AddInParameter("@TransportProtocol", DbType.Int32, 1);
                command.AddInParameter("@ArchivingComment", DbType.String, archivingComment);
                foreach (long kvcMailID in MailIds)
                {
                    command.SetParameterValue("@MailID", kvcMailID);
                    _Context.ExecuteNonQuery ( command );
                }
            }
        }

        /// <summary>
        /// Returns null for a null or empty Bsnr, otherwise a list that may be empty. Rows for the
        /// region and service code are folded into records. A record keeps collecting rows until a
        /// row brings a different non-empty KV or KIM mail address, compared without regard to
        /// case, and that row starts a new record. Each row ORs one flag from Original_Key_Value
        /// into the current record.
        /// </summary>
        public List<MedicalMessagingDatenannahmestelle> GetDatenannahmestelle(string Bsnr, MedicalMessageServiceType KVCApplication) {
            if(string.IsNullOrEmpty(Bsnr)) {
                return null;
            }
            List<MedicalMessagingDatenannahmestelle> lstRetVal = new List<MedicalMessagingDatenannahmestelle>();
            string strKVRegion = BSNRValidator.GetKVRegionFromBSNR(Bsnr);
            string dienstKennung = "1CLICK";
                
            switch (KVCApplication) {
                case MedicalMessageServiceType.Abrechnung:
                    dienstKennung = "DIA";
                    break;
                case MedicalMessageServiceType.Notfalldaten:
                    dienstKennung = "HKS";
                    break;
                case MedicalMessageServiceType.eArztbrief:
                    dienstKennung = "FEK";
                    break;
                case MedicalMessageServiceType.eDMP:
                    dienstKennung = "eDMP";
                    break;
            }

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper ( "kvc_GetDatenannahmestelle" )) {
                command.AddInParameter ( "@KVRegion", System.Data.DbType.String, strKVRegion );
                command.AddInParameter("@DienstKennung", DbType.String, dienstKennung);
                

                using (IDataReader reader = _Context.ExecuteReader ( command )) {
                    DataReaderHelper sqlReader = new DataReaderHelper(reader);

                    // Holds the record that later rows add to. Because the list holds the same
                    // reference, flags added after the record was listed still reach the listed
                    // object.
                    MedicalMessagingDatenannahmestelle currentKVCDA = null;
                    
                    while (reader.Read ()) {
                        if(currentKVCDA == null) {
                            currentKVCDA = new MedicalMessagingDatenannahmestelle();
                        }

                        // Every record of this call gets the requested service type, not a value
                        // from the row.
                        currentKVCDA.KVConnectType = KVCApplication;
                        string mailAddress = sqlReader.GetString("MailAddress", null);
                        string mailAddressKIM = sqlReader.GetString("MailAddressKIM", null);
                        string dienstVersion = sqlReader.GetString("DienstVersion", string.Empty);
                        bool dataIsUpToDate = sqlReader.GetBoolean("DataIsUpToDate", true);
                        // LastValidFrom is kept from the first row of a record that has a value.
                        // Later rows of the same record do not replace it.
                        DateTime? lastValidFrom = sqlReader.GetDateTime("LastValidFrom");

                        if(string.IsNullOrEmpty(currentKVCDA.KVConnectMailaddress)) {
                            currentKVCDA.KVConnectMailaddress = mailAddress;
                        }
                        else {
                            // A row with an empty KV address never splits a record. It just
                            // continues the current one.
                            if(!string.IsNullOrEmpty(mailAddress) && string.Compare(currentKVCDA.KVConnectMailaddress, mailAddress, true) != 0) {
                                currentKVCDA = new MedicalMessagingDatenannahmestelle();
                                currentKVCDA.KVConnectMailaddress = mailAddress;
                            }
                        }

                        if(string.IsNullOrEmpty(currentKVCDA.KIMMailaddress)) {
                            currentKVCDA.KIMMailaddress = mailAddressKIM;
                        }
                        else {
                            // A KIM address change also starts a new record. That record takes the
                            // row's KV address as well, even when it is empty or null.
                            if(!string.IsNullOrEmpty(mailAddressKIM) && string.Compare(currentKVCDA.KIMMailaddress, mailAddressKIM, true) != 0) {
                                currentKVCDA = new MedicalMessagingDatenannahmestelle();
                                currentKVCDA.KVConnectMailaddress = mailAddress;
                                currentKVCDA.KIMMailaddress = mailAddressKIM;
                            }
                        }

                        // The service version, like the addresses, is taken from the first row of
                        // the record that has one.
                        if(string.IsNullOrEmpty(currentKVCDA.ServiceVersion)) {
                            currentKVCDA.ServiceVersion = dienstVersion;
                        }

                        // Unlike the fields above, IsUptoDate is overwritten on every row, so the
                        // last row of a record decides it. A missing value counts as true.
                        currentKVCDA.IsUptoDate = dataIsUpToDate;

                        if(currentKVCDA.LastValidFrom == null) {
                            currentKVCDA.LastValidFrom = lastValidFrom;
                        }

                        // Each row contributes at most one flag. Keys not listed leave the flags
                        // unchanged. For example, rows "Fkt 1" and "01" for the same addresses
                        // give Funktion1 | PKV on one record.
                        switch(sqlReader.GetString("Original_Key_Value", string.Empty)) {
                            case "Fkt 1":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.Funktion1;
                                break;
                            case "Fkt 2":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.Funktion2;
                                break;
                            case "Fkt 3":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.Funktion3;
                                break;
                            case "Fkt 4":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.Funktion4;
                                break;
                            case "Fkt 5":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.Funktion5;
                                break;
                            case "Fkt 6":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.Funktion6;
                                break;
                            case "Fkt 7":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.Funktion7;
                                break;
                            case "Fkt 8":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.Funktion8;
                                break;
                            case "Fkt 9":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.Funktion9;
                                break;
                            case "Fkt 10":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.Funktion10;
                                break;
                            case "01":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.PKV;
                                break;
                            case "02":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.BKK;
                                break;
                            case "03":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.IKK;
                                break;
                            case "04":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.KNAPPSCHAFT;
                                break;
                            case "05":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.VALRODEX_PLUS;
                                break;
                            case "06":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.BKV;
                                break;
                            case "07":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.IV;
                                break;
                            case "08":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.SBS;
                                break;
                            case "09":
                                currentKVCDA.SpezifikaFlags |= KVConnectSpezifika.AOKUNABHAENGIG;
                                break;
                        }
                        // A record is added only if no listed entry has the same KV address, KIM
                        // address and version, ignoring case. string.Compare treats two nulls as
                        // equal. So the second row of an unchanged record finds the record itself
                        // and is not added again.
                        if(lstRetVal.Find(da => string.Compare(da.KVConnectMailaddress, currentKVCDA.KVConnectMailaddress,true) == 0 &&
                                                string.Compare(da.KIMMailaddress, currentKVCDA.KIMMailaddress, true) == 0 &&
                                                string.Compare(da.ServiceVersion, currentKVCDA.ServiceVersion, true) == 0) == null) {
                            lstRetVal.Add(currentKVCDA);
                        }
                    }
                }
            }
            return lstRetVal;
        }
        
        /// <summary>
        /// The return inside the using block is safe, because GetMailsFromReader builds the whole
        /// list before the reader and the command are disposed.
        /// </summary>
        public List<KVConnectMail> GetMailByMessageID(string MessageID, long CareProviderID) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetMailByMessage-ID")) {
                command.AddInParameter ( "@MessageID", System.Data.DbType.String, MessageID );
                command.AddInParameter ( "@CareProviderID", System.Data.DbType.Int64, CareProviderID );
                using (IDataReader reader = _Context.ExecuteReader(command)) {
                    return GetMailsFromReader(reader, CareProviderID);
                }
            }
        }

        /// <summary>
        /// Only the first mapped mail is returned, and null when none matches. CareProviderID is
        /// not sent to the procedure. It is only stamped onto the returned mail.
        /// </summary>
        public KVConnectMail GetMailByID(long MailID, long CareProviderID) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetMailByID")) {
                command.AddInParameter ( "@KVConnectMailID", System.Data.DbType.String, MailID );
                using (IDataReader reader = _Context.ExecuteReader(command)) {
                    List<KVConnectMail> lstOfMails =  GetMailsFromReader(reader, CareProviderID);
                    if(lstOfMails != null && lstOfMails.Count > 0) {
                        return lstOfMails[0];
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Joins the provider's stored user name with a fixed domain suffix. Without stored
        /// credentials the result is an empty string, not null.
        /// </summary>
        public string GetKVCMailAddress(long CareProviderId) {
            KVConnectCredentials credentials = GetCredentialsForCareProvider(CareProviderId);
            if(credentials != null) {
                return credentials.UserName + "@kv-safenet.de";
            }
            return string.Empty;
        }
        
        public List<KVConnectMail> GetMailsFromDB(Int64 CareProviderID, int inOrOut) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetMailsForCareProvider")) {
                command.AddInParameter ( "@CareProviderID", System.Data.DbType.Int64, CareProviderID );
                command.AddInParameter ( "@MailDirection", System.Data.DbType.Int32, inOrOut );
                using (IDataReader reader = _Context.ExecuteReader(command)) {
                    return GetMailsFromReader(reader, CareProviderID);
                }
            }
        }

        /// <summary>
        /// Saves one mail and returns the id reported by the procedure, or -1 when the scalar is
        /// null, DBNull or not a number.
        /// </summary>
        public long SaveMailsToDB(long CareProviderID, KVConnectMail mailToSave) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_SaveMail")) {
                command.AddInParameter ( "@CareProviderID", System.Data.DbType.Int64, CareProviderID );
                command.AddInParameter ( "@KVConnectMailID", System.Data.DbType.Int64, mailToSave.MailID );
                // The stored timestamp is the local time of this save, not the mail's own date. On
                // reading, that date is worked out from the headers with this timestamp passed
                // alongside.
                command.AddInParameter("@MailTimeStamp", System.Data.DbType.DateTime, DateTime.Now);
                command.AddInParameter ( "@AccountingBackupId", System.Data.DbType.String, mailToSave.AccountingBackupId );
                // Both the header text and the pseudo-MIME XML are stored. The XML is what
                // GetMailsFromReader later rebuilds a mail from.
                command.AddInParameter ( "@MailHeaders", System.Data.DbType.String, mailToSave.GetAllHeaders().ToString() );
                command.AddInParameter ( "@MailMimeContent", System.Data.DbType.String, mailToSave.ToPseudoMimeXml() );
                command.AddInParameter ( "@Documentversion", System.Data.DbType.Int32, mailToSave.DocumentVersion );
                command.AddInParameter ( "@MailDirection", System.Data.DbType.Int32, ((int)mailToSave.Direction) );
                command.AddInParameter ( "@MailIsRead", System.Data.DbType.Boolean, mailToSave.MailIsRead );
                command.AddInParameter ( "@MailType", System.Data.DbType.Boolean, ((int)mailToSave.KVCApplicationType) );
                command.AddInParameter("@MIMEMsgID", System.Data.DbType.String, mailToSave.MessageId);
                // PatientID is added only when the mail has one. Otherwise the parameter is left
                // out instead of being sent as NULL.
                if(mailToSave.PatientID != null) {
                    command.AddInParameter ( "@PatientID", System.Data.DbType.Int64, mailToSave.PatientID.Value );
                }
                long retVal = -1;
                object result = _Context.ExecuteScalar(command);
                if (result != null) {
                    string temp = result.ToString();
                    // A failed TryParse leaves 0, so -1 is restored to keep one marker for "no
                    // id".
                    if (!long.TryParse(temp, out retVal)) {
                        retVal = -1;
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Removes every stored mail of the provider in the given direction. The affected-row count
        /// is ignored.
        /// </summary>
        public void DeleteMailsForCareProvider(Int64 CareProviderID, int inOrOut) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_DeleteMailsForCareProvider")) {
                command.AddInParameter ( "@CareProviderID", System.Data.DbType.Int64, CareProviderID );
                command.AddInParameter ( "@MailDirection", System.Data.DbType.Int32, inOrOut );
                int returnValue = _Context.ExecuteNonQuery ( command );
            }
        }

        /// <summary>
        /// Delegates to the id overload. A null Mail throws NullReferenceException when MailID is
        /// read.
        /// </summary>
        public void DeleteMail(KVConnectMail Mail) {
            DeleteMail(Mail.MailID);
        }

        public void DeleteMail(long MailID) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_DeleteMail")) {
                command.AddInParameter ( "@KVConnectMailID", System.Data.DbType.Int64, MailID );
                int returnValue = _Context.ExecuteNonQuery ( command );
            }
        }

        /// <summary>
        /// One account info per row with no de-duplication. With no rows the list is empty, not
        /// null.
        /// </summary>
        public List<KVConnectAccountInfo> GetKVCAccountInfos() {
            List<KVConnectAccountInfo> lstOutput = new List<KVConnectAccountInfo>();

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetAccountInfos")) {
                using (IDataReader reader = _Context.ExecuteReader(command)) {
                    DataReaderHelper sqlReader = new DataReaderHelper(reader);

                    while (reader.Read()) {

                        KVConnectAccountInfo currAccountInfo = new KVConnectAccountInfo();

                        currAccountInfo.AccountFriendlyName = sqlReader.GetString("AccountFriendlyName", string.Empty);
                        currAccountInfo.CareProviderId = sqlReader.GetInt64("CareProviderID", 0);
                        currAccountInfo.AccountId = sqlReader.GetInt64("KVConnectAccountID", 0);
                        currAccountInfo.AccountWasActivated = sqlReader.GetBoolean("AccountWasActivated", false);

                        lstOutput.Add(currAccountInfo);
                    }
                }
            }
            return lstOutput;
        }


        /// <summary>
        /// Returns the first row's account info, or null when there is none. The CareProviderID
        /// column falls back to the requested id instead of 0.
        /// </summary>
        public KVConnectAccountInfo GetKVCAccountInfoForCareProvider(Int64 CareProviderID) {
            List<KVConnectAccountInfo> lstOutput = new List<KVConnectAccountInfo>();

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetAccountInfoForCareProvider")) {
                command.AddInParameter ( "@CareProviderID", DbType.Int64, CareProviderID );
                using (IDataReader reader = _Context.ExecuteReader(command)) {
                    DataReaderHelper sqlReader = new DataReaderHelper ( reader );

                    while (reader.Read()) {

                        KVConnectAccountInfo currAccountInfo = new KVConnectAccountInfo();

                        currAccountInfo.AccountFriendlyName = sqlReader.GetString ( "AccountFriendlyName", string.Empty );
                        currAccountInfo.CareProviderId = sqlReader.GetInt64 ( "CareProviderID", CareProviderID );
                        currAccountInfo.AccountId = sqlReader.GetInt64 ( "KVConnectAccountID", 0 );
                        currAccountInfo.AccountWasActivated = sqlReader.GetBoolean ( "AccountWasActivated", false );

                        lstOutput.Add ( currAccountInfo );
                    }
                }
            }
            if(lstOutput.Count > 0) {
                return lstOutput[0];
            }
            return null;
        }

        /// <summary>
        /// Saves the settings for the quarter's start and end dates. A permission that is null is
        /// left out rather than sent as NULL. The "as long?" conversion gives null for any scalar
        /// that is not a boxed Int64, such as null, DBNull or an Int32, and that null becomes -1.
        /// </summary>
        public Int64 SaveAutomaticEABAccoutingSettings(KVConnectEABAccountingSettings settings) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_SetAutomaticAcountingSettingsForEAB")) {
                command.AddInParameter("@KVConnect_eAB_Accounting_ID", System.Data.DbType.Int64, settings.SettingsID);
                command.AddInParameter("@ValidFrom", System.Data.DbType.DateTime, settings.QuarterForSettings.GetStartDate());
                command.AddInParameter("@ValidUntil", System.Data.DbType.DateTime, settings.QuarterForSettings.GetEndDate());
                command.AddInParameter("@CareProviderID", System.Data.DbType.Int64, settings.CareProviderId);
                if (settings.PermissionForOutboundLetters != null) {
                    command.AddInParameter("@PermissionForOutboundAccounting", DbType.Boolean, settings.PermissionForOutboundLetters.Value);
                }
                if(settings.PermissionForInboundLetters != null) {
                    command.AddInParameter("@PermissionForInboundAccounting", DbType.Boolean, settings.PermissionForInboundLetters.Value);
                }

                return (_Context.ExecuteScalar(command) as long?) ?? -1;
            }
        }

        /// <summary>
        /// Always returns an object. With no matching row SettingsID stays -1, and only the quarter
        /// and the provider are filled. With several rows each one overwrites the previous, so the
        /// last row wins.
        /// </summary>
        public KVConnectEABAccountingSettings GetAutomaticEABAccoutingSettings(Int64 CareproviderID, Quarter quarterToUse) {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("kvc_GetAutomaticAcountingSettingsForEAB")) {
                command.AddInParameter("@ValidFrom", System.Data.DbType.DateTime, quarterToUse.GetStartDate());
                command.AddInParameter("@ValidUntil", System.Data.DbType.DateTime, quarterToUse.GetEndDate());
                command.AddInParameter("@CareProviderID", System.Data.DbType.Int64, CareproviderID);

                KVConnectEABAccountingSettings returnValue = new KVConnectEABAccountingSettings();
                returnValue.SettingsID = -1;
                returnValue.QuarterForSettings = quarterToUse;
                returnValue.CareProviderId = CareproviderID;
                
                using (IDataReader reader = _Context.ExecuteReader(command)) {
                    DataReaderHelper sqlReader = new DataReaderHelper(reader);
                    while(reader.Read()) {
                        returnValue.SettingsID = sqlReader.GetInt64("KVConnect_eAB_Accounting_ID", -1);
                        // The explicit DBNull checks keep each permission three-state: null for
                        // not set, otherwise true or false. A plain GetBoolean with fallback false
                        // would turn "not set" into "denied".
                        if(sqlReader.IsDBNull("PermissionForOutboundAccounting", 0)) {
                            returnValue.PermissionForOutboundLetters = null;
                        }
                        else {
                            returnValue.PermissionForOutboundLetters = sqlReader.GetBoolean("PermissionForOutboundAccounting", false);
                        }

                        if(sqlReader.IsDBNull("PermissionForInboundAccounting", 0)) {
                            returnValue.PermissionForInboundLetters = null;
                        }
                        else {
                            returnValue.PermissionForInboundLetters = sqlReader.GetBoolean("PermissionForInboundAccounting", false);
                        }
                    }
                }

                return returnValue;
            }
        }
        
        
        
        #region Private
        
        
        /// <summary>
        /// Turns each row into a mail. When MailMimeContent is present, the mail is rebuilt from
        /// it, and only its id and read flag are taken from columns, with the date worked out from
        /// the raw headers and the stored timestamp. Otherwise the mail is assembled from the
        /// separate columns and parsed headers. Both paths then get the caller's provider id, a
        /// fallback message id and the patient id. The caller keeps ownership of the reader and
        /// disposes it.
        /// </summary>
        private List<KVConnectMail> GetMailsFromReader(IDataReader reader, long CareProviderID) {
            DataReaderHelper sqlReader = new DataReaderHelper(reader);
            List<KVConnectMail> lstMails = new List<KVConnectMail>();
            while (reader.Read()) {
                KVConnectMail currentMail;

                DateTime? mailTimestamp = sqlReader.GetDateTime("MailTimeStamp");
                string mailMimeContent = sqlReader.GetString ( "MailMimeContent", string.Empty );
                string kimMimeMessageID = sqlReader.GetString("MIMEMsgID", string.Empty);

                if(!string.IsNullOrEmpty(mailMimeContent)) {
                    currentMail = new KVConnectMail(mailMimeContent);
                    currentMail.MailID = sqlReader.GetInt64 ( "KVConnectMailID", 0 );
                    currentMail.MailIsRead = sqlReader.GetBoolean ( "MailIsRead", false );
                    string strRawMailHeader = sqlReader.GetString ( "MailHeaders", string.Empty );
                    currentMail.TryToDetectCorrectDate(strRawMailHeader, mailTimestamp);
                    
                }
                else {
                    currentMail = new KVConnectMail();
                    currentMail.MailID = sqlReader.GetInt64 ( "KVConnectMailID", 0 );
                    currentMail.AccountingBackupId = sqlReader.GetString ( "AccountingBackupId", string.Empty );
                    currentMail.DocumentVersion = sqlReader.GetInt32 ( "Documentversion", 1 );
                    currentMail.MailIsRead = sqlReader.GetBoolean ( "MailIsRead", false );
                    int mailDirection = sqlReader.GetInt32 ( "MailDirection", 0 );
                    // Direction 0 maps to outbound. Every other value, including 1, maps to
                    // inbound.
                    currentMail.Direction = (mailDirection == 0) ? MailDirection.OutBound : MailDirection.InBound;
                    string strRawMailHeader = sqlReader.GetString ( "MailHeaders", string.Empty );
                    currentMail.ParseRawHeaderString(strRawMailHeader);
                }
                // The provider id comes from the argument, not from the row, so every mail in the
                // list carries the caller's provider.
                currentMail.CareProviderId = CareProviderID;
                // The MIMEMsgID column is used only when neither the MIME content nor the headers
                // gave the mail a message id.
                if(string.IsNullOrWhiteSpace(currentMail.MessageId)) {
                    currentMail.MessageId = kimMimeMessageID;
                }

                currentMail.PatientID = sqlReader.GetInt64("PatientID");

                lstMails.Add(currentMail);
            }
            return lstMails;
        }
        #endregion Private             
    }
}
