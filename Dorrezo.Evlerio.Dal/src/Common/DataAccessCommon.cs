namespace Dorrezo.Evlerio.Dal.Common
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Common;
    using Dorrezo.Common.Data;

    /// <summary>
    /// DataAccessCommon
    /// </summary>
    public class DataAccessCommon
    {
        private DbContext _Context;

        #region declare constant

        private const String SpGetDbVersion = "COMM_GetVersionOfDatabase";
        private const String SpCOMM_CheckDbAndCatalogues = "COMM_CheckDbAndCatalogues";
        private const String SP_GetTableChecksum = "COMM_GetChecksumForTable";

        private const String ExistsKTStammdatei = "ExistsKTStammdatei";
        private const String ExistsSDKV = "ExistsSDKV";
        private const String ExistsEBM = "ExistsEBM";
        private const String DbVersion = "DbVersion";
        private const String DbSize = "DbSize";
        private const String BreakWorking = "BreakWorking";
        private const String ServerVersion = "ServerVersion";
        private const String IsExpressEdition = "IsExpressEdition";

        #endregion

        public DataAccessCommon(DbContext context)
        {
            _Context = context;
        }


        /// <summary>
        /// Führt die Stored Procedur COMM_GetVersionOfDatabase() aus
        /// </summary>
        /// <returns>String</returns>
        public String GetDbVersion()
        {
            String result = null;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(SpGetDbVersion))
            {
                //In diesem SP muss zwangsläufig TRY/CATCH funktioniert haben!

                //Da der SP in einen TRY/CATCH-Block eingepackt ist, kann sein, dass NULL zurück kommt
                object executeScalar = _Context.ExecuteScalar(command);
                // A non-string result, including DBNull from the procedure's own error handling,
                // yields null.
                if (executeScalar is String) result = (String)executeScalar;
            }
            return result;
        }

        #region check db and catalogue data objekt

        /// <summary>
        /// Gibt ein Objekt DbAndCataloguesData zurück.
        /// Dieses enthält allgemeine Informationen zur Datenbank sowie Informationen
        /// darüber, ob bestimmte Kataloge vorhanden sind.
        /// Klappt das Ausführen des SP.-COMM_CheckDbAndCatalogues nicht, so wird versucht
        /// die Datenbankversion anders zu ermitteln. Alle anderen Objects sind dann null.
        /// </summary>
        /// <param name="organisationID">Id der Organisation</param>
        /// <returns>ValDbAndCataloguesData</returns>
        public DbAndCataloguesData GetDbAndCataloguesValidationData(AppClientType appClientType, Int64 organisationID)
        {
            DbAndCataloguesData validationData = new DbAndCataloguesData();
            validationData.SetAppClientType(appClientType);

            DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(SpCOMM_CheckDbAndCatalogues);
            // The numeric organisation id is passed typed as a string.
            command.AddInParameter("OrganisationID", DbType.String, organisationID);
            
            using (command)
            try
            {
                using (IDataReader data = _Context.ExecuteReader(command))
                {
                    // With no row, the field reads below are skipped, so those fields keep their defaults.
                    if (data.Read())
                    {

                    try
                    {
                        // Each flag is read on its own so a missing or null column only leaves
                        // that flag unset.
                        validationData.ExistsKTStammdatei = data.GetBoolean(data.GetOrdinal(ExistsKTStammdatei));
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        validationData.ExistsSDKV = data.GetBoolean(data.GetOrdinal(ExistsSDKV));
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        validationData.ExistsEBM = data.GetBoolean(data.GetOrdinal(ExistsEBM));
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        validationData.BreakWorking = data.GetBoolean(data.GetOrdinal(BreakWorking));
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        // These reads only catch SqlException; a missing column name raises
                        // IndexOutOfRangeException, which escapes the method.
                        if (data.GetValue(data.GetOrdinal(DbVersion)) != DBNull.Value)
                            validationData.DbVersion = data.GetString(data.GetOrdinal(DbVersion));
                    }
                    catch (SqlException)
                    {
                    }

                    try
                    {
                        if (data.GetValue(data.GetOrdinal(DbSize)) != DBNull.Value)
                            validationData.DbSizeInMB = data.GetInt64(data.GetOrdinal(DbSize));
                    }
                    catch (SqlException)
                    {
                    }

                    try
                    {
                        if (data.GetValue(data.GetOrdinal(ServerVersion)) != DBNull.Value)
                            validationData.ServerVersion = data.GetString(data.GetOrdinal(ServerVersion));
                    }
                    catch (SqlException)
                    {
                    }

                    //Nicht auf DBNull testen, da das Ergebnis der Stored PROC nicht nullable ist
                    try
                    {
                        validationData.IsExpressEdition = data.GetBoolean(data.GetOrdinal(IsExpressEdition));
                    }
                    catch (SqlException)
                    {
                    }
                    }

                    List<Int64> kVsWithErrors = new List<Int64>();

                    //Zweite Ergebnismenge abholen
                    data.NextResult();

                    while (data.Read())
                    {
                        kVsWithErrors.Add(data.GetInt64(0));
                    }

                    validationData.CcPartyIDsForUnvalidKVs = kVsWithErrors.ToArray();
                }
            }
            //Falls dieser Fehler auftritt, kann die DB leer sein - die Stored PROC ist in der Datenbankversion auf
            // verschiedene Tabellen referenziert, die ggf. bestimmte Update-Scripte noch nicht auf einer Leer-DB ausgeführt wurden.
            catch (SqlException)
            {
                //Ziel: DB-Version rausfinden - nur wenn dies über die Stored PROC nicht ging!
                try
                {
                    //beim Client ist das hier kritisch. 
                    validationData.DbVersion = this.GetDbVersion();
                }
                catch
                {
                }
            }

            return validationData;
        }

        #endregion

        #region auslesen von Checksummen

        /// <summary>
        /// Kommandobasierten Aufruf an den Checksummenermittler
        /// </summary>
        public String GetTableChecksum(ChecksumTableIdent tableToHash)
        {
            String checksum = null;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(SP_GetTableChecksum))
            {
                // The enum is sent as its underlying integer value, so the enum's numbers must
                // match what the procedure expects.
                command.AddInParameter("@TableIdent", DbType.Int32, (Int32) tableToHash);

                Object executeScalar = _Context.ExecuteScalar(command);
                // A DBNull result is not null here, so it becomes the string returned by
                // DBNull.ToString rather than null.
                if (executeScalar != null)
                    checksum = executeScalar.ToString();
            }

            return checksum;
        }

        #endregion
    }
}
