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
    /// DataAccess class for Ops
    /// </summary>
    public class OpsData
    {
        /// <summary>
        /// Holds the context to DORREZO database.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// OpsData constructor
        /// </summary>
        /// <param name="ctx">Context for Ops object</param>
        public OpsData(DbContext ctx)
        {
            if (ctx == null)
                throw new ArgumentNullException("ctx");

            _Context = ctx;
        }

        /// <summary>
        /// Saves a Ops to the catalog
        /// </summary>
        /// <param name="ops">The Ops to be saved</param>
        /// <param name="opsGroupId">Id of the parent OpsGroup</param>
        /// <param name="parentOpsId">Id of the parent Ops</param>
        /// <returns>
        /// The ID of the saved Ops
        /// </returns>
        /// <remarks>nb: uses a stored procedure</remarks>
        public long SaveOps(Ops ops, long opsGroupId, long? parentOpsId)
        {
            if (ops == null)
                throw new ArgumentNullException("ops");
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_insertOps"))
            {
                dbCommand.AddInParameter("ops_key", System.Data.DbType.String, ops.Key);
                dbCommand.AddInParameter("ops_name", System.Data.DbType.String, ops.Name);
                dbCommand.AddInParameter("ops_level", System.Data.DbType.Int32, (int)ops.Level);
                dbCommand.AddInParameter("official", System.Data.DbType.Boolean, ops.Official);
                dbCommand.AddInParameter("advice", System.Data.DbType.String, ops.Advice);
                dbCommand.AddInParameter("inclusive", System.Data.DbType.String, ops.Inclusive);
                dbCommand.AddInParameter("exclusive", System.Data.DbType.String, ops.Exclusive);
                dbCommand.AddInParameter("table_entry", System.Data.DbType.String, ops.TableEntry);
                dbCommand.AddInParameter("group_id", System.Data.DbType.Int64, opsGroupId);
                // A null parentOpsId marks an ops with no parent ops, attached only to its group.
                dbCommand.AddInParameter("parent_ops_id", System.Data.DbType.Int64, parentOpsId);
                dbCommand.AddInParameter("side_localization", System.Data.DbType.Boolean, ops.SideLocalization);
                dbCommand.AddInParameter("subdivision_characteristic", System.Data.DbType.Boolean, ops.SubdivisionCharacteristic);
                long opsId = 0;
                try
                {
                    // The stored procedure must return the new id as a bigint, otherwise this cast
                    // throws.
                    opsId = (long)_Context.ExecuteScalar(dbCommand);
                }
                catch (SqlException)
                {
                    throw;
                }
                return opsId;
            }
        }

        /// <summary>
        /// Get the Ops for the given Id
        /// calls the stored procedure sp_getOpsById
        /// </summary>
        /// <param name="opsId">Id of the Ops to return</param>
        /// <returns>
        /// The Ops for the id
        /// </returns>
        public Ops GetOpsById(long opsId)
        {
            Ops ops = null;
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getOpsById"))
            {
                dbCommand.AddInParameter("ops_id", System.Data.DbType.Int64, opsId);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    if (dataReader.Read())
                    {
                        ops = GetOpsByData(drh);
                    }
                }
            }
            return ops;
        }

        /// <summary>
        /// Deletes a Ops
        /// </summary>
        /// <param name="ops">
        /// the Ops to be deleted
        /// </param>
        /// <returns>
        /// true if the Ops was deleted
        /// </returns>
        public bool DeleteOps(Ops ops)
        {
            if (ops == null)
                throw new ArgumentNullException("ops");
            bool isDeleted = false;
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_deleteOps"))
            {
                dbCommand.AddInParameter("ops_id", System.Data.DbType.Int64, ops.OpsID);
                try
                {
                    _Context.ExecuteNonQuery(dbCommand);
                    // Returns true whenever no exception is thrown, even if no row with this id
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
        /// Get all ops for the given level 1 group id
        /// calls the stored procedure sp_getParentOpsByOpsGroupId
        /// </summary>
        /// <param name="groupId">Id of the OpsGroup</param>
        /// <returns>
        /// A List of Ops
        /// </returns>
        public List<Ops> GetParentOpsByOpsGroupId(long groupId)
        {
            // Builds a tree up to four levels deep under each top ops of the group, with one query
            // for every ops on levels one to three. Deeper levels are not loaded.
            List<Ops> opesList = new List<Ops>();
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getParentOpsByOpsGroupId"))
            {
                dbCommand.AddInParameter("group_id", System.Data.DbType.Int64, groupId);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        Ops ops = GetOpsByData(drh);
                        opesList.Add(ops);
                    }
                }
                // The child lists are queried only after the outer reader is disposed, so just one
                // reader is open on the context at a time.
                foreach (Ops o1 in opesList)
                {
                    LinkedList<Ops> level2 = GetOpsByParentOpsId(o1.OpsID);
                    foreach (Ops o2 in level2)
                    {
                        LinkedList<Ops> level3 = GetOpsByParentOpsId(o2.OpsID);
                        foreach (Ops o3 in level3)
                        {
                            LinkedList<Ops> level4 = GetOpsByParentOpsId(o3.OpsID);
                            foreach (Ops o4 in level4)
                            {
                                // Children are added to their parent before the parent is added to
                                // its own parent, so each object is complete once linked. The
                                // final tree is the same either way, because it is built from
                                // references.
                                o3.Opes.Add(o4);
                            }
                            o2.Opes.Add(o3);
                        }
                        o1.Opes.Add(o2);
                    }
                }
            }
            return opesList;
        }

        /// <summary>
        /// Get list of sub level ops for the given parent ops id
        /// Calls the stored procedure sp_getOpsByParentOpsId
        /// </summary>
        /// <param name="parentOpsId">the id of the parent ops</param>
        /// <returns>
        /// Linked list of Ops
        /// </returns>
        public LinkedList<Ops> GetOpsByParentOpsId(long parentOpsId)
        {
            LinkedList<Ops> opesList = new LinkedList<Ops>();

            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getOpsByParentOpsId"))
            {
                dbCommand.AddInParameter("parent_ops_id", System.Data.DbType.Int64, parentOpsId);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        opesList.AddLast(GetOpsByData(drh));
                    }
                }
            }

            return opesList;
        }

        /// <summary>
        /// Get List of child Ops for the given Ops
        /// </summary>
        /// <param name="ops">the parent Ops</param>
        /// <returns>
        /// List of child Ops
        /// </returns>
        public List<Ops> GetOpsByParentOps(Ops ops)
        {
            List<Ops> opesList = new List<Ops>();

            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getChildOps"))
            {
                // Unlike the other public methods here, ops is not checked for null, so a null
                // argument throws NullReferenceException here instead of ArgumentNullException.
                dbCommand.AddInParameter("parent_ops_id", System.Data.DbType.Int64, ops.OpsID);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        opesList.Add(GetOpsByData(drh));
                    }
                }
            }

            return opesList;
        }

        /// <summary>
        /// Query for Ops with given search key
        /// Calls the stored procedure sp_searchOpsByKey
        /// </summary>
        /// <param name="searchKey">the search key</param>
        /// <returns>
        /// A List of Ops
        /// </returns>
        public List<Ops> SearchOpsByKey(string searchKey)
        {
            List<Ops> opesList = new List<Ops>();

            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_searchOpsByKey"))
            {
                dbCommand.AddInParameter("searchkey", System.Data.DbType.String, searchKey);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        opesList.Add(GetOpsByData(drh));
                    }
                }
            }
            return opesList;
        }

        /// <summary>
        /// Query for Ops whose name start with given search name
        /// Calls the stored procedure sp_searchOpsByName
        /// </summary>
        /// <param name="searchName">the search name</param>
        /// <returns>
        /// A List of Ops
        /// </returns>
        public List<Ops> SearchOpsByName(string searchName)
        {
            List<Ops> opesList = new List<Ops>();

            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_searchOpsByName"))
            {
                dbCommand.AddInParameter("searchname", System.Data.DbType.String, searchName);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        opesList.Add(GetOpsByData(drh));
                    }
                }
            }
            return opesList;
        }

        /// <summary>
        /// Query for Ops with for the top ups in a users diagnosiscatalog
        /// calls the stored procedure sp_getTop10OpsByMandator
        /// </summary>
        /// <param name="userId">the id of the user</param>
        /// <returns>
        /// A List of Ops
        /// </returns>
        public List<Ops> GetTop10OpsByUser(long userId)
        {
            List<Ops> opesList = new List<Ops>();

            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getTop10OpsByMandator"))
            {

                // This calls the same stored procedure as CustomOpsData.GetTop10CustomOpsByUser,
                // but passes a single user id instead of the serialized users XML.
                dbCommand.AddInParameter("mandator_id", System.Data.DbType.Int64, userId);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);

                    // Every result set the procedure returns is read, and all of their rows go
                    // into one list in order. The do/while form reads the first set before
                    // NextResult is first called.
                    do
                    {
                        while (dataReader.Read())
                        {
                            Ops ops = GetOpsByData(drh);
                            // The usage count is read from column 0 by position, so every result
                            // set must keep it as its first column.
                            ops.Count = dataReader.GetInt32(0);
                            opesList.Add(ops);
                        }
                    }
                    while (dataReader.NextResult());
                }
            }
            return opesList;
        }

        /// <summary>
        /// Get Ops for the given ops number if the ops is in the catalog.
        /// Calls the stored procedure sp_getOpsByKey.
        /// </summary>
        /// <param name="key">The ops key</param>
        /// <returns>
        /// The Ops for the given key
        /// </returns>
        public Ops GetOpsByKey(string key)
        {
            Ops ops = null;
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getOpsByKey"))
            {
                dbCommand.AddInParameter("ops_key", System.Data.DbType.String, key);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    // Only the first row is mapped; if the key matches several rows, the rest are
                    // ignored. Null is returned when nothing matches.
                    if (dataReader.Read())
                    {
                        ops = GetOpsByData(drh);
                    }
                }
            }
            return ops;
        }

        /// <summary>
        /// Get the Ops for the given shortcut
        /// Calls the stored procedure sp_getOpsByShortcut
        /// </summary>
        /// <param name="shortcut">the Ops shortcut</param>
        /// <returns>
        /// A single Ops
        /// </returns>
        internal Ops GetOpsByShortcut(string shortcut)
        {
            Ops ops = null;
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getOpsByShortcut"))
            {
                dbCommand.AddInParameter("shortcut", System.Data.DbType.String, shortcut);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    // Returns null when no ops has this shortcut, and only the first row when
                    // several do.
                    if (dataReader.Read())
                    {
                        ops = GetOpsByData(drh);
                    }
                }
            }
            return ops;
        }

        /// <summary>
        /// map OpsData to Ops object.
        /// </summary>
        /// <param name="drh">DataReaderHelper with Data</param>
        /// <returns>
        /// an Ops object 
        /// </returns>
        private Ops GetOpsByData(DataReaderHelper drh)
        {
            // The column names here differ from those in LoadOpsCatalog, which uses official,
            // advice and the others with an ops_ prefix, so each stored procedure must return the
            // names expected by the mapper that reads it.
            return new Ops(drh.GetInt64("ops_id"),
                drh.GetString("ops_key"),
                drh.GetString("ops_name"),
                (OpsLevel)drh.GetInt32("ops_level"),
                drh.GetBoolean("official"),
                drh.GetString("advice"),
                drh.GetString("inclusive"),
                drh.GetString("exclusive"),
                drh.GetString("table_entry"),
                drh.GetBoolean("side_localization"),
                drh.GetBoolean("subdivision_characteristic"),
                new List<Ops>());
        }
    }
}
