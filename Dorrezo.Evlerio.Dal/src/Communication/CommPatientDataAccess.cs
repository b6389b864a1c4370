/*
 * Reads, for one patient and cost centre, which stored objects have been imported, exported or not
 * yet exported, by calling one stored procedure per question. The two dictionary methods fill a
 * dictionary the caller owns, keyed by the text id in the third column and pointing to the object
 * id in the first column. The third method returns only first-column ids as an array. Each call
 * opens its own command and reader on the shared context and disposes both before returning.
 */
namespace Dorrezo.Evlerio.Dal.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Dorrezo.Common.Data;

    /// <summary>
    /// Bietet Methoden, die mit den COMM-Klassen des DORREZO.Evlerio in Verbindung stehen.
    /// </summary>
    public class CommPatientDataAccess
    {
        #region Constant

        private const String _SpGetImportedEntries = "COMM_GetImportedEntries";
        private const String _SpGetExportedEntries = "COMM_GetExportedEntries";
        private const String _SpGetNonExportedEntries = "COMM_GetNonExportedEntries";

        #endregion

        private DbContext _Context;

        public CommPatientDataAccess(DbContext context)
        {
            // Fails fast on a null context, because every method below dereferences _Context
            // without a check.
            if (context == null) throw new ArgumentNullException("context");

            _Context = context;
        }

        #region Schnittstelle

        /// <summary>
        /// Gibt an den LabObjektMessage. welche Ergebnisse importiert sind
        /// </summary>
        /// <param name="patientId">Patient Id</param>
        /// <param name="costCenterId">Personen Id</param>
        /// <param name="existingId">Ergebnisse die bereits importiert sind</param>
        public void GetImportedEntries(Int64 patientId, Int64 costCenterId, Dictionary<String, Int64> existingId)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpGetImportedEntries))
            {
                command.AddInParameter("PatientID", DbType.Int64, patientId);
                command.AddInParameter("CostCenterID", DbType.Int64, costCenterId);

                Int64 objectId;
                String importId;

                using (IDataReader data = _Context.ExecuteReader(command))
                {
                    // Any failure while reading rows is replaced by a plain Exception whose
                    // message is the method name, so the original error and its type do not reach
                    // the caller.
                    try
                    {
                        while (data.Read())
                        {
                            objectId = data.GetInt64(0);
                            importId = data.GetString(2);
                            // Ids of five characters or fewer are skipped, and an id already in
                            // the dictionary keeps its first object id. For rows (7, "LAB0001")
                            // then (9, "LAB0001") only 7 is stored, while "AB12" is never stored.
                            if (importId.Length > 5 && !existingId.ContainsKey(importId))
                            {
                                existingId.Add(importId, objectId);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw new Exception("GetImportedEntries");
                    }
                }
            }
        }

        /// <summary>
        /// Gibt an den LabObjektMessage. welche Ergebnisse exportiert sind
        /// </summary>
        /// <param name="patientId">Patient Id</param>
        /// <param name="costCenterId">Personen Id</param>
        /// <param name="existingId">Ergebnisse die bereits importiert sind</param>
        public void GetExportedEntries(Int64 patientId, Int64 costCenterId, Dictionary<String, Int64> existingId)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpGetExportedEntries))
            {
                command.AddInParameter("PatientID", DbType.Int64, patientId);
                command.AddInParameter("CostCenterID", DbType.Int64, costCenterId);

                using (IDataReader data = _Context.ExecuteReader(command))
                {
                    while (data.Read())
                    {
                        Int64 objektId = data.GetInt64(0);
                        String exportId = data.GetString(2);

                        // Column 2 may list several ids separated by semicolons, and each
                        // non-empty piece maps to the same object id, so "A1;B2;" adds A1 and B2
                        // and drops the empty tail. Unlike the import method, Add is called
                        // without a ContainsKey check, so a key already present, from the caller
                        // or from an earlier row, raises ArgumentException.
                        if (exportId.IndexOf(';') < 0) existingId.Add(exportId, objektId);
                        else
                        {
                            string[] strTmp = exportId.Split(';');
                            foreach (String s in strTmp)
                            {
                                if (!String.IsNullOrEmpty(s)) existingId.Add(s, objektId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gibt an den LabObjektMessage. die noch nicht exportiert sind.
        /// </summary>
        /// <param name="patientId">Patient Id</param>
        /// <param name="costCenterId">Personen Id</param>
        /// <returns>Array von IDs</returns>
        public Int64[] GetNonExportedEntries(Int64 patientId, Int64 costCenterId)
        {
            List<Int64> objektIds = new List<Int64>();

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpGetNonExportedEntries))
            {
                command.AddInParameter("PatientID", DbType.Int64, patientId);
                command.AddInParameter("CostCenterID", DbType.Int64, costCenterId);

                using (IDataReader data = _Context.ExecuteReader(command))
                {
                    while (data.Read())
                    {
                        objektIds.Add(data.GetInt64(0));
                    }
                }
            }
            // With no matching rows the result is an empty array, not null.
            return objektIds.ToArray();
        }

        #endregion
    }
}
