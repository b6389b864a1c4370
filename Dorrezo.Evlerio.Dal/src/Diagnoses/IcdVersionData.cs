using System;
using System.Text;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Diagnoses;
using System.Data;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// Data access methods for ICD versions
    /// </summary>
    public class IcdVersionData
    {
        /// <summary>
        /// Shared by every query in this class; each call opens its own command through this
        /// context and disposes it before returning.
        /// </summary>
        DbContext _Context;

        /// <summary>
        /// Constructor taking a DbContext argument
        /// </summary>
        /// <param name="ctx">The database context.</param>
        public IcdVersionData(DbContext ctx)
        {
            if (ctx == null) throw new ArgumentNullException("ctx");
            _Context = ctx;
        }

        /// <summary>
        ///  Save an ICD version in database.
        /// </summary>
        /// <param name="version">The ICD version.</param>
        public long SaveIcdVersion(IcdVersion version)
        {

            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_insertICDVERSION"))
            {
                // All four fields go to the insert; IsNewIcdVersion matches on the same four, so
                // the two parameter lists must stay in step.
                cmd.AddInParameter("create_date", DbType.DateTime, version.CreateDate);
                cmd.AddInParameter("character_set", DbType.String, version.CharacterSet);
                cmd.AddInParameter("validity_quarter", DbType.String, version.ValidityQuarter);
                cmd.AddInParameter("version", DbType.String, version.Version);

                long versionId = 0;
                try
                {
                    // The cast assumes the procedure returns the new id as a 64-bit value.
                    versionId = (long)_Context.ExecuteScalar(cmd);
                }
                catch (System.Data.SqlClient.SqlException) { throw; }

                return versionId;

            }
            
        }

        /// <summary>
        /// Check if the input version is a newly added version or an already existing one
        /// </summary>
        /// <param name="version">The ICD version.</param>
        /// <returns>True if the version does not exist yet.</returns>
        public bool IsNewIcdVersion(IcdVersion version)
        {

            // No null check is made here, so a null version throws NullReferenceException when its
            // fields are read.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_getICDVersion"))
            {
                cmd.AddInParameter("create_date", DbType.DateTime, version.CreateDate);
                cmd.AddInParameter("character_set", DbType.String, version.CharacterSet);
                cmd.AddInParameter("validity_quarter", DbType.String, version.ValidityQuarter);
                cmd.AddInParameter("version", DbType.String, version.Version);
                
                // The procedure must return a count typed as int; a 64-bit count or a null result
                // makes the cast throw. Zero matching rows means the version is new.
                return ((int)_Context.ExecuteScalar(cmd)) == 0 ? true : false;
                
            }

        }

        /// <summary>
        ///  Delete an ICD version from database.
        /// </summary>
        /// <param name="versionId">The database Id number.</param>
        /// <returns>True if the version was deleted.</returns>
        public bool DeleteIcdVersion(long versionId)
        {
            bool returnValue = false;

             using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_deleteICDVersion"))
            {
                cmd.AddInParameter("version_id", DbType.Int64, versionId);
               
                try
                {
                    _Context.ExecuteNonQuery(cmd);
                    // True is set only after the call returns without error; failures throw rather
                    // than return false.
                    returnValue = true;
                }
                catch (System.Data.SqlClient.SqlException) { throw; }


                return returnValue;
            }
        }

        /// <summary>
        /// Load the latest ICD version from database.
        /// </summary>
        /// <returns>The latest ICD version, or null if there is none.</returns>
        public IcdVersion GetLatestIcdVersion()
        {
            IcdVersion icdVersion = null;

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_getLatestIcdVersion"))
            {
                using (IDataReader dr = _Context.ExecuteReader(cmd))
                {
                    DataReaderHelper drHelper = new DataReaderHelper(dr);
                    // Only the first row is used, so which version counts as latest depends on the
                    // procedure's ordering; an empty table returns null.
                    if (dr.Read())
                    { 
                        icdVersion = new IcdVersion
                        (
                        drHelper.GetInt64("version_id"),
                        drHelper.GetDateTime("create_date", null),
                        drHelper.GetString("character_set", null),
                        drHelper.GetString("validity_quarter", null),
                        drHelper.GetString("version", null)
                        );
                    }
                }
            }

            return icdVersion;
        }
    }
}
