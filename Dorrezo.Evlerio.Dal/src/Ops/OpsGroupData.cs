using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Ops;

namespace Dorrezo.Evlerio.Dal.Ops
{
    using Ops = Dorrezo.Evlerio.Beo.Ops.Ops;

    /// <summary>
    /// DataAccess class for OpsGroup
    /// </summary>
    public class OpsGroupData
    {
        /// <summary>
        /// Holds the context to DORREZO database.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// OpsGroupData constructor
        /// </summary>
        /// <param name="ctx">Context for OpsGroup object</param>
        public OpsGroupData(DbContext ctx)
        {
            if (ctx == null)
                throw new ArgumentNullException("ctx");

            _Context = ctx;
        }

        /// <summary>
        /// Saves a OpsGroup to the catalog
        /// </summary>
        /// <param name="opsGroup">the OpsGroup to be saved</param>
        /// <param name="opsChapterId">the id of the parent OpsChapter</param>
        /// <returns>
        /// the ID of the saved OpsGroup
        /// </returns>
        public long SaveOpsGroup(OpsGroup opsGroup, long opsChapterId)
        {
            if (opsGroup == null)
                throw new ArgumentNullException("opsGroup");
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_insertOpsGroup"))
            {
                dbCommand.AddInParameter("group_key", System.Data.DbType.String, opsGroup.Key);
                dbCommand.AddInParameter("official", System.Data.DbType.Boolean, opsGroup.Official);
                dbCommand.AddInParameter("advice", System.Data.DbType.String, opsGroup.Advice);
                dbCommand.AddInParameter("inclusive", System.Data.DbType.String, opsGroup.Inclusive);
                dbCommand.AddInParameter("exclusive", System.Data.DbType.String, opsGroup.Exclusive);
                dbCommand.AddInParameter("table_entry", System.Data.DbType.String, opsGroup.TableEntry);
                dbCommand.AddInParameter("chapter_id", System.Data.DbType.Int64, opsChapterId);
                long groupId = 0;
                try
                {
                    // The stored procedure must return the new group id as a bigint, otherwise
                    // this cast throws.
                    groupId = (long)_Context.ExecuteScalar(dbCommand);
                }
                catch (SqlException)
                {
                    throw;
                }
                return groupId;
            }
         }

        /// <summary>
        /// Get the OpsGroup for the given Id
        /// calls the stored procedure sp_getOpsGroupById
        /// </summary>
        /// <param name="groupId">Id of the OpsGroup to return</param>
        /// <returns>
        /// The OpsGroup for the given id
        /// </returns>
        public OpsGroup GetOpsGroupById(long groupId)
        {
            OpsGroup opsGroup = null;
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getOpsGroupById"))
            {
                dbCommand.AddInParameter("group_id", System.Data.DbType.Int64, groupId);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    if (dataReader.Read())
                    {
                        opsGroup = GetOpsGroupByData(drh);
                    }
                }
            }
            return opsGroup;
        }

        /// <summary>
        /// Deletes a OpsGroup
        /// </summary>
        /// <param name="group">the OpsGroup to be deleted</param>
        public bool DeleteOpsGroup(OpsGroup group)
        {
            if (group == null)
                throw new ArgumentNullException("group");
            bool isDeleted = false;
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_deleteOpsGroup"))
            {
                dbCommand.AddInParameter("group_id", System.Data.DbType.Int64, group.GroupID);
                try
                {
                    _Context.ExecuteNonQuery(dbCommand);
                    // Returns true whenever no exception is thrown, even if no group with this id
                    // existed.
                    isDeleted = true;
                }
                catch (SqlException)
                {
                    throw;
                }             
                return isDeleted;
            }
        }

        /// <summary>
        /// Return all OpsGroups for the given OpsChapter
        /// Calls stored procedure sp_getOpsGroupsByOpsChapterId
        /// </summary>
        /// <param name="chapterId">The id of the parent OpsChapter</param>
        /// <returns>A List of OpsGroups</returns>
        public ICollection<OpsGroup> GetOpsGroupsByOpsChapterId(long chapterId)
        {
            ICollection<OpsGroup> opsGroupList = new List<OpsGroup>();
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getOpsGroupsByOpsChapterId"))
            {
                dbCommand.AddInParameter("chapter_id", System.Data.DbType.Int64, chapterId);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        OpsGroup opsGroup = GetOpsGroupByData(drh);
                        opsGroupList.Add(opsGroup);
                    }
                }
                // The ops of each group are loaded after this reader is closed, and each group
                // starts several more queries of its own.
                foreach (OpsGroup og in opsGroupList)
                {
                    // A new OpsData is created for each group; it shares the same context, so
                    // every query runs against the same database.
                    og.Opes.AddRange(new OpsData(_Context).GetParentOpsByOpsGroupId(og.GroupID)); 
                }
            }
            
            return opsGroupList;
        }

        /// <summary>
        /// Maps from OpsGroupData to OpsGroup Object
        /// </summary>
        /// <param name="drh">DataReaderHelper with Data</param>
        /// <returns>An Opsgroup</returns>
        private OpsGroup GetOpsGroupByData(DataReaderHelper drh)
        {
            return new OpsGroup(drh.GetInt64("group_id"),
                drh.GetString("group_key"),
                drh.GetBoolean("official"),
                drh.GetString("advice"),
                drh.GetString("inclusive"),
                drh.GetString("exclusive"),
                drh.GetString("table_entry"),
                new List<Ops>());
        }
    }

}
