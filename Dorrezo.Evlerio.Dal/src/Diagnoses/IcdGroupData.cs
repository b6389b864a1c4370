using System;
using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Common.Data;
using System.Data;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// Handles queries for IcdGroup
    /// </summary>
    public class IcdGroupData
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
        public IcdGroupData(DbContext ctx)
        {
            // Rejected here so a missing context fails at construction rather than at the first
            // query.
            if (ctx == null) throw new ArgumentNullException("ctx");
            _Context = ctx;
        }

        /// <summary>
        ///  Save an ICD Group in database.
        /// </summary>
        /// <param name="group">The ICD Group.</param>
        /// <param name="sectionId">The section Id to which the group belongs.</param>
        /// <returns>The database Id of the saved group.</returns>
        public long SaveIcdGroup(IcdGroup group, long sectionId)
        {
            if (group == null) throw new ArgumentNullException("group");

            long icdGroupId = 0;

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_insertGroup"))
            {
                cmd.AddInParameter("fk6115", DbType.String, group.FK6115);
                cmd.AddInParameter("fk6113", DbType.String, group.FK6113);
                cmd.AddInParameter("fk6114", DbType.String, group.FK6114);
                cmd.AddInParameter("section_id", DbType.Int64, sectionId);
                
                try
                {
                    // The cast assumes the procedure returns the new id as a 64-bit value; a null
                    // or differently typed result throws InvalidCastException or
                    // NullReferenceException instead of returning 0.
                    icdGroupId = (long)_Context.ExecuteScalar(cmd);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // Rethrown unchanged, so callers see the original SQL error and stack trace.
                    throw;
                }
            }

            return icdGroupId;

        }

        /// <summary>
        ///  Load an ICD Group from database with specified Id.
        /// </summary>
        /// <param name="groupId">The database Id number.</param>
        /// <returns>ICD Group.</returns>
        IcdGroup GetIcdGroupById(long groupId)
        {
            IcdGroup icdGroup = null;
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_getGroupByID"))
            {
                cmd.AddInParameter("group_id", DbType.Int64, groupId);
                
                using (IDataReader dr = _Context.ExecuteReader(cmd))
                {
                    DataReaderHelper drHelper = new DataReaderHelper(dr);
                    // Only the first row is read; a missing id leaves the result null.
                    if (dr.Read())
                    {
                        // The diagnoses list starts empty and is filled only after the reader is
                        // closed.
                        icdGroup = new IcdGroup(drHelper.GetInt64("group_id"),
                        drHelper.GetString("fk6113"), 
                        drHelper.GetString("fk6114"), 
                        drHelper.GetString("fk6115"),
                        drHelper.GetDateTime("date", null), 
                        drHelper.GetInt64("section_id"), 
                        new List<Diagnosis>());
                    }
                }
                // Loading the diagnoses runs a second command, so it must wait until the first
                // reader is disposed, and it is skipped when no group was found.
                if (icdGroup != null)
                    icdGroup.Diagnoses = new DiagnosisData(_Context).GetDiagnosesByGroupId(groupId);
                
            }
            return icdGroup;
        }

        /// <summary>
        ///  Delete an ICD Group from database.
        /// </summary>
        /// <param name="groupId">The database Id number.</param>
        /// <returns>True if the group was deleted.</returns>
        public bool DeleteIcdGroup(long groupId)
        {
            bool returnValue = false;

             using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_deleteGroup"))
            {
                cmd.AddInParameter("group_id", DbType.Int64, groupId);
               
                try
                {
                    _Context.ExecuteNonQuery(cmd);
                    // True is set only after the call returns without error; a failure throws
                    // instead of returning false, and deleting an id that does not exist still
                    // returns true.
                    returnValue = true;
                }
                catch (System.Data.SqlClient.SqlException) { throw; }
                

                return returnValue;
            }

            

        }

        /// <summary>
        /// Fetch groups by the section's IcdSection id (primary key)
        /// </summary>
        /// <param name="sectionId">The section's database Id number.</param>
        /// <returns>The groups of the section.</returns>
        public List<IcdGroup> GetGroupsBySectionId(long sectionId)
        {
            List<IcdGroup> icdGrouplist = new List<IcdGroup>();

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_getGroupsBySectionID"))
            {
                cmd.AddInParameter("section_id", DbType.Int64, sectionId);

                using (IDataReader dr = _Context.ExecuteReader(cmd))
                {
                    DataReaderHelper drHelper = new DataReaderHelper(dr);
                    while (dr.Read())
                    {
                        // Diagnoses are not loaded here; each group carries an empty list, and a
                        // section with no groups yields an empty list rather than null.
                        icdGrouplist.Add
                         (
                            new IcdGroup
                                (drHelper.GetInt64("group_id"),
                                drHelper.GetString("fk6113"), 
                                drHelper.GetString("fk6114"), 
                                drHelper.GetString("fk6115"),
                                drHelper.GetDateTime("date", null), 
                                drHelper.GetInt64("section_id"),
                                new List<Diagnosis>())
                        );
                    }
                }
            }

            return icdGrouplist;
        }

    }
}
