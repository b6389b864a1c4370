/*
 * Stores, loads and deletes EHR account rows that link a party to an EHR system, through three
 * stored procedures on the shared context. SaveEhrAccount sends every account field as an input
 * parameter and encrypts the password on the way in. CreateEhrAccount maps a result row back to an
 * EhrAccount by column position and decrypts the password on the way out; both directions go
 * through Dorrezo.Cta.PasswordHelper. LoadEhrAccountList and LoadEhrAccount call the same read
 * procedure: the first passes only the party id, and the second adds the system id and takes the
 * first row.
 */
namespace Dorrezo.Evlerio.Dal.Communication
{
    using System;
    using Dorrezo.Evlerio.Beo.Communication;
    using System.Collections.Generic;
    using System.Data;
    using Dorrezo.Common.Data;

    /// <summary>
    /// data access for ehr accounts per patient
    /// </summary>
    public sealed class EhrAccountDataAccess
    {
        private const String _SpSetEhrAccount = "COMM_SetEhrAccount";
        private const String _SpGetEhrAccount = "COMM_GetEhrAccount";
        private const String _SpDelEhrAccount = "COMM_DeleteEhrAccount";

        private DbContext _Context;

        public EhrAccountDataAccess(DbContext context)
        {
            if (context == null) throw new ArgumentNullException("context");

            _Context = context;
        }

        /// <summary>
        /// Sends all fields of ea in one non-query call, so ea must not be null. SystemID and
        /// PartyID are the same pair that LoadEhrAccount and DeleteEhrAccount pass to select a row.
        /// </summary>
        public void SaveEhrAccount(EhrAccount ea)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpSetEhrAccount))
            {
                command.AddInParameter("SystemID", DbType.Int32, ea.SystemID);
                command.AddInParameter("PartyID", DbType.Int64, ea.PartyID);
                command.AddInParameter("ActiveInGroup", DbType.Boolean, ea.ActiveInGroup);
                command.AddInParameter("HpcAuthentication", DbType.Boolean, ea.HpcAuthentication);
                command.AddInParameter("Username", DbType.String, ea.Username);
                // Because of an Ambulance account without password, there is an issue if you want to save the ehr row. 
                // so the password fallback here to null or try to encrypt it. If it failed, then is the password null
                // from the beginning.
                try
                {
                    // A null or empty password is sent as null, and any other password is sent as
                    // its encrypted text. If Encrypt throws, the catch below swallows it and no
                    // Password parameter is added to the command at all.
                    command.AddInParameter("Password", DbType.String, string.IsNullOrEmpty(ea.Password) ? null : Dorrezo.Cta.PasswordHelper.Encrypt(ea.Password));
                }
                catch (Exception)
                {
                }
                command.AddInParameter("ActionKey", DbType.String, ea.ActionKey);
                command.AddInParameter("ActionKeyChild", DbType.String, ea.ActionKeyChild);
                command.AddInParameter("Provisioner", DbType.String, ea.Provisioner);
                command.AddInParameter("EhrAccountId", DbType.String, ea.EhrAccountId);
                command.AddInParameter("EhrAccountCombinedName", DbType.String, ea.EhrAccountCombinedName);

                _Context.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Returns an empty list, never null, when the party has no accounts, and each row becomes
        /// one EhrAccount via CreateEhrAccount.
        /// </summary>
        public List<EhrAccount> LoadEhrAccountList(Int64 partyId)
        {
            List<EhrAccount> ehrAccountList = new List<EhrAccount>();
            EhrAccount ehrAccount;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpGetEhrAccount))
            {
                command.AddInParameter("PartyID", DbType.Int64, partyId);

                using (IDataReader data = _Context.ExecuteReader(command))
                {
                    while (data.Read())
                    {
                        ehrAccount = CreateEhrAccount(data);
                        ehrAccountList.Add(ehrAccount);
                    }

                    return ehrAccountList;
                }
            }
        }

        /// <summary>
        /// CreateEhrAccount
        /// </summary>
        /// <param name="data">IDataReader</param>
        /// <returns>EhrAccount</returns>
        private EhrAccount CreateEhrAccount(IDataReader data)
        {
            // Columns are read by position from 0 to 12, so this mapping depends on the column
            // order the read procedure returns.
            EhrAccount ehrAccount = new EhrAccount();

            // Columns 0 to 4 and column 12 are read without a null check, while columns 5 to 11
            // turn a database null into a null property.
            ehrAccount.SystemID = data.GetInt32(0);
            ehrAccount.PartyID = data.GetInt64(1);
            ehrAccount.ActiveInGroup = data.GetBoolean(2);
            ehrAccount.CreatedDate = data.GetDateTime(3);
            ehrAccount.HpcAuthentication = data.GetBoolean(4);

            if (data.IsDBNull(5))
            {
                ehrAccount.Username = null;
            }
            else
            {
                ehrAccount.Username = data.GetString(5);
            }

            if (data.IsDBNull(6))
            {
                ehrAccount.Password = null;
            }
            else
            {
                // A stored password that fails to decrypt becomes null instead of stopping the
                // load, so one such row does not break LoadEhrAccountList.
                try
                {
                    ehrAccount.Password = Dorrezo.Cta.PasswordHelper.Decrypt(data.GetString(6));
                }
                catch (Exception)
                {
                    ehrAccount.Password = null;
                }
            }
            if (data.IsDBNull(7))
            {
                ehrAccount.ActionKey = null;
            }
            else
            {
                ehrAccount.ActionKey = data.GetString(7);
            }

            if (data.IsDBNull(8))
            {
                ehrAccount.ActionKeyChild = null;
            }
            else
            {
                ehrAccount.ActionKeyChild = data.GetString(8);
            }

            if (data.IsDBNull(9))
            {
                ehrAccount.Provisioner = null;
            }
            else
            {
                ehrAccount.Provisioner = data.GetString(9);
            }

            if (data.IsDBNull(10))
            {
                ehrAccount.EhrAccountId = null;
            }
            else
            {
                ehrAccount.EhrAccountId = data.GetString(10);
            }

            if (data.IsDBNull(11))
            {
                ehrAccount.EhrAccountCombinedName = null;
            }
            else
            {
                ehrAccount.EhrAccountCombinedName = data.GetString(11);
            }

            ehrAccount.SystemGroupID = data.GetInt32(12);

            return ehrAccount;
        }

        /// <summary>
        /// Loads the ehr account.
        /// </summary>
        /// <param name="partyId">The party id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns></returns>
        public EhrAccount LoadEhrAccount(Int64 partyId, Int32 systemId)
        {
            EhrAccount ehrAccount = null;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpGetEhrAccount))
            {
                command.AddInParameter("SystemID", DbType.Int32, systemId);
                command.AddInParameter("PartyID", DbType.Int64, partyId);

                using (IDataReader data = _Context.ExecuteReader(command))
                {
                    // Only the first row is used, and with no row the method returns null.
                    if (data.Read())
                    {
                        ehrAccount = CreateEhrAccount(data);
                    }

                    return ehrAccount;
                }
            }
        }

        public EhrAccount DeleteEhrAccount(Int64 partyId, Int32 systemId)
        {
            // ehrAccount is not assigned after this line, so the method returns null once the
            // delete has run.
            EhrAccount ehrAccount = null;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpDelEhrAccount))
            {
                command.AddInParameter("SystemID", DbType.Int32, systemId);
                command.AddInParameter("PartyID", DbType.Int64, partyId);

                // The delete runs as a non-query, and whether a row matched is not reported back.
                _Context.ExecuteNonQuery(command);
            }

            return ehrAccount;
        }

    }
}
