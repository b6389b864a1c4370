/*
 * Wraps three stored procedures that record, look up and delete OPS version entries through a
 * shared DbContext. Each call builds a command wrapper inside a using block, so the wrapper is
 * disposed once the call finishes. It passes the version data as input parameters and returns a
 * value derived from the procedure's outcome; SqlExceptions are rethrown unchanged.
 */
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Common.Data;
using System.Data.SqlClient;
using System.Data;

namespace Dorrezo.Evlerio.Dal.Ops
{
    public class OpsVersionData
    {
        private Dorrezo.Common.Data.DbContext _Context;

        /// <summary>
        /// Konstruktor hinterlegt den DORREZO-Context
        /// </summary>
        public OpsVersionData(Dorrezo.Common.Data.DbContext ctx)
        {
            // A context is mandatory because every method runs its command through it.
            if (ctx == null)
                throw new System.ArgumentNullException("ctx");

            _Context = ctx;
        }

        public long SaveOpsVersion(OpsVersion version)
        {

            if (version == null)
            {
                throw new System.ArgumentNullException("version");
            }

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_insertOpsVersion"))
            {
                cmd.AddInParameter("version", DbType.String, version.Version);
                cmd.AddInParameter("version_date", DbType.DateTime, version.VersionDate);
                long count = 0L;
                try
                {
                    // The scalar returned by sp_insertOpsVersion is unboxed straight to long, so
                    // the procedure must return a 64-bit integer; a null or differently typed
                    // result fails the cast.
                    count = (long)_Context.ExecuteScalar(cmd);
                }
                catch (SqlException)
                {
                    throw;
                }

                return count;
            }
        }

        public bool IsNewOpsVersion(OpsVersion version)
        {

            if (version == null)
                throw new System.ArgumentNullException("version");

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_getOpsVersion"))
            {
                cmd.AddInParameter("version", DbType.String, version.Version);
                cmd.AddInParameter("version_date", DbType.DateTime, version.VersionDate);

                // A version counts as new only when the lookup by version text and date returns 0.
                // The scalar must be a 32-bit integer for the cast to succeed.
                return (int)_Context.ExecuteScalar(cmd) == 0 ? true : false;
            }

        }
        
        public bool DeleteOpsVersion(OpsVersion version)
        {
            if (version == null)
                throw new System.ArgumentNullException("version");

            // Either returns true once the delete runs without error or lets the exception
            // propagate. The delete matches on VersionID, not on the version text.
            bool result = false;
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_deleteOpsVersion"))
            {
                cmd.AddInParameter("ops_version_id", DbType.Int64, version.VersionID);
                try
                {
                    _Context.ExecuteNonQuery(cmd);
                    result = true;
                }
                catch (SqlException)
                {
                    throw;
                }

                return result;
            }
        }
    }
}
