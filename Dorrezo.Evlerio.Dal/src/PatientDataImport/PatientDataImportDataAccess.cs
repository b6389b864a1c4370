using System;
using System.IO;
using System.Data;

using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.PatientDataImport
{
    /// <summary>
    /// Reads and stores external keys for billing records (Schein) through stored procedures on the
    /// given context.
    /// </summary>
    public class PatientDataImportDataAccess
    {
        private DbContext _Context = null;

        /// <summary>
        /// Field encapsulaton variables
        /// </summary>
        private long _OrganisationID = 0;

        /// <summary>
        /// Constructor: stores the given DbContext
        /// </summary>
        /// <param name="context">valid DbContext</param>
        public PatientDataImportDataAccess(DbContext context)
        {
            // Every other member uses the context, so a null context is rejected here rather than
            // failing later.
            if (context == null) throw new ArgumentNullException("context");

            this._Context = context;
        }

        /// <summary>
        /// Constructor: stores the given DbContext and organisation id
        /// </summary>
        /// <param name="context">valid DbContext</param>
        public PatientDataImportDataAccess(DbContext context, long orgaID)
        {
            if (context == null) throw new ArgumentNullException("context");
            // The organisation id is stored but not read by any method in this class.
            this._OrganisationID = orgaID;
            this._Context = context;
        }

        /// <summary>
        /// Get all users. Always returns null.
        /// </summary>
        /// <returns>Stream</returns>
        public Stream GetAllUsers()
        {
            return null;
        }

        /// <summary>
        /// Import patient data. Always returns null.
        /// </summary>
        public Stream ImportPatientData(long mandatenID, long behandlerID, long lKZ)
        {
            return null;
        }

        /// <summary>
        /// Get ScheinID by using external significant key
        /// </summary>
        /// <param name="extScheinKey"></param>
        /// <returns>ScheinID for external Schein key</returns>
        public long GetScheinIDByExternalKey(string extScheinKey)
        {
            // If no row matches, ExecuteScalar returns null and Convert.ToInt64 turns that into 0,
            // so 0 means "not found". A DBNull result would throw instead.
            using (DBCommandWrapper dbCmd = this._Context.GetStoredProcCommandWrapper("SCHEIN_GetScheinId_ByExternalId"))
            {
                dbCmd.AddInParameter("ExternalScheinKey", DbType.String, extScheinKey);
                return Convert.ToInt64(this._Context.ExecuteScalar(dbCmd));
            }
        }

        /// <summary>
        /// Save the external significant key for a scheinID
        /// </summary>
        /// <param name="scheinID">ScheinID for which to save the significant key</param>
        /// <param name="extScheinKey"></param>
        public void SaveExternalScheinKey(long scheinID, string extScheinKey)
        {
            // Whether an existing key is replaced or a duplicate is added depends on the stored
            // procedure.
            using (DBCommandWrapper dbCmd = this._Context.GetStoredProcCommandWrapper("SCHEIN_SaveExternalScheinKey"))
            {
                dbCmd.AddInParameter("ScheinID", DbType.Int64, scheinID);
                dbCmd.AddInParameter("ExternalScheinKey", DbType.String, extScheinKey);
                this._Context.ExecuteNonQuery(dbCmd);
            }
        }
    }
}
