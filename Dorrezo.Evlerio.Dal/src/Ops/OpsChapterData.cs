/*
 * Saves, reads and deletes OPS chapters, and builds the full tree of chapters, groups and
 * operations in two ways. LoadAllOpsChapter reads the chapters and then asks OpsGroupData for each
 * chapter's groups, which in turn asks OpsData for each group's operations level by level. One
 * call therefore issues a query per chapter, per group and per operation that has children to look
 * up. LoadOpsCatalog instead reads a single flat result set and rebuilds the nesting as rows
 * arrive, which depends on the row order. SaveOpsChapter returns the new id and DeleteOpsChapter
 * returns a success flag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Collections.Generic;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Ops;

namespace Dorrezo.Evlerio.Dal.Ops
{
    using Ops = Dorrezo.Evlerio.Beo.Ops.Ops;

    /// <summary>
    /// DataAccess class for OpsChapter
    /// </summary>
    public class OpsChapterData
    {
        /// <summary>
        /// Holds the context to DORREZO database.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// OpsChapterData constructor
        /// </summary>
        /// <param name="ctx"> Context for OpsChapter object</param>
        public OpsChapterData(DbContext ctx)
        {
            // A null context is refused up front, since every method and every nested OpsGroupData
            // built from it depends on it.
            if (ctx == null)
                throw new ArgumentNullException("ctx");

            _Context = ctx;
        }

        /// <summary>
        /// Saves a OpsChapter to the catalog
        /// </summary>
        /// <param name="opsChapter">The OpsChapter to be saved</param>
        /// <returns>
        /// The ID of the saved OpsChapter
        /// </returns>
        public long SaveOpsChapter(OpsChapter opsChapter)
        {
            if (opsChapter == null)
                throw new ArgumentNullException("opsChapter");

            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_insertOpsChapter"))
            {
                dbCommand.AddInParameter("chapter_name", System.Data.DbType.String, opsChapter.ChapterName);
                dbCommand.AddInParameter("chapter_number", System.Data.DbType.String, opsChapter.ChapterNumber);
                long chapterId = 0;
                try
                {
                    // The unboxing cast needs the procedure to return a boxed Int64. A null scalar
                    // or an Int32 would throw here instead of yielding an id.
                    chapterId = (long)_Context.ExecuteScalar(dbCommand);
                }
                catch (SqlException)
                {
                    // The SqlException is rethrown unchanged, so callers see the original database
                    // error and its stack trace.
                    throw;
                }
                return chapterId;
            }
        }

        /// <summary>
        /// Returns the latest version of the Ops catalog
        /// calls the stored procedure sp_getLatestOpsVersion
        /// </summary>
        /// <returns>The latest Ops version, 0 if there is none</returns>
        /// <remarks>nb: uses a stored procedure</remarks>
        public long GetLatestOpsVersion()
        {
            // The version stays 0 unless the procedure returns a value. DBNull skips the
            // conversion, and a null scalar from an empty result also ends at 0 because
            // Convert.ToInt64(null) returns 0.
            long opsVersion = 0;
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getLatestOpsVersion"))
            {
                object ver = _Context.ExecuteScalar(dbCommand);
                if (!(ver == DBNull.Value))
                {
                    // Convert accepts any boxed numeric type, for example an Int32 of 7 becomes
                    // 7L, unlike the strict unboxing cast in SaveOpsChapter.
                    opsVersion = Convert.ToInt64(ver, CultureInfo.InvariantCulture);
                }
                return opsVersion;
            }
        }

        /// <summary>
        /// Get the OpsChapter for the given Id
        /// calls the stored procedure sp_getOpsChapterById
        /// </summary>
        /// <param name="chapterId">the id of the OpsChapter</param>
        /// <returns>
        /// The OpsChapter for the id
        /// </returns>
        public OpsChapter GetOpsChapterById(long chapterId)
        {
            // The method returns null when no chapter has the id.
            OpsChapter opc = null;
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getOpsChapterById"))
            {
                dbCommand.AddInParameter("chapter_id", System.Data.DbType.Int64, chapterId);
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    // Only the first row is mapped, and any extra rows are ignored.
                    if (dataReader.Read())
                    {
                        opc = GetOpsChapterByData(drh);
                    }
                }
            }
            return opc;
        }

        /// <summary>
        /// Deletes a OpsChapter
        /// </summary>
        /// <param name="chapter">the OpsChapter to be deleted</param>
        public bool DeleteOpsChapter(OpsChapter chapter)
        {
            if (chapter == null)
                throw new ArgumentNullException("chapter");
            bool isDeleted = false;
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_deleteOpsChapter"))
            {
                dbCommand.AddInParameter("chapter_id", System.Data.DbType.Int64, chapter.ChapterID);
                try
                {
                    _Context.ExecuteNonQuery(dbCommand);
                    // The flag becomes true whenever the procedure runs without an exception, even
                    // if no chapter matched the id.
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
        /// Returns all OpsChapter objects.
        /// Calls the stored procedure sp_getAllOpsChapter
        /// </summary>
        /// <returns>
        /// A List of OpsChapter
        /// </returns>
        public List<OpsChapter> LoadAllOpsChapter()
        {
            List<OpsChapter> opsChapterList = new List<OpsChapter>();
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getAllOpsChapter"))
            {
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        OpsChapter chapter = GetOpsChapterByData(drh);
                        opsChapterList.Add(chapter);
                    }
                }
                // Groups are loaded only after the chapter reader is disposed, so no nested
                // command runs while this reader is still open.
                foreach (OpsChapter chapter in opsChapterList)
                {
                    // A new OpsGroupData on the same context returns each group with its
                    // operations already attached, down to the fourth level.
                    chapter.Groups.AddRange(new OpsGroupData(_Context).GetOpsGroupsByOpsChapterId(chapter.ChapterID));
                }
            }
            return opsChapterList;
        }

        /// <summary>
        /// Builds the whole catalog from one result set. Each chapter's rows must be contiguous,
        /// each group's rows must follow their chapter, and each fourth-level row must follow its
        /// third-level parent. This is because a node opens only when an id changes, and children
        /// attach to the most recently opened parent.
        /// </summary>
        public List<OpsChapter> LoadOpsCatalog()
        {
            List<OpsChapter> opsChapterList = new List<OpsChapter>();
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getOpsCatalog"))
            {
                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    // These track the ids of the last opened chapter, group and third-level
                    // operation. They start at 0, and a row whose id differs from the tracked one
                    // opens a new node.
                    long lastChapterId = 0;
                    long lastGroupId = 0;
                    long lastOpsId = 0;
                    OpsChapter currChapter = null;
                    OpsGroup currGroup = null;
                    Ops currOps = null;
                    while (dataReader.Read())
                    {
                        // For example, rows (chapter 1, group 10, ops 100 level 3), (1, 10, 101
                        // level 4) and (1, 11, 102 level 3) yield chapter 1 with groups 10 and 11.
                        // Ops 101 becomes a child of 100, and 102 sits under group 11.
                        if (drh.GetInt64("chapter_id") != lastChapterId)
                        {
                            currChapter = GetOpsChapterByData(drh);
                            opsChapterList.Add(currChapter);
                            lastChapterId = drh.GetInt64("chapter_id");
                        }
                        if (drh.GetInt64("group_id") != lastGroupId)
                        {                            
                            currGroup = new OpsGroup(drh.GetInt64("group_id"),
                                drh.GetString("group_key"),
                                drh.GetBoolean("official"),
                                drh.GetString("advice"),
                                drh.GetString("inclusive"),
                                drh.GetString("exclusive"),
                                drh.GetString("table_entry"),
                                new List<Ops>());
                            // A new group always attaches to the chapter opened last, which is why
                            // group rows have to follow their chapter.
                            currChapter.Groups.Add(currGroup);
                            lastGroupId = drh.GetInt64("group_id");
                        }
                        
                        // Only third-level rows open a new operation under the group. Fourth-level
                        // rows skip this branch even though their id differs, which leaves currOps
                        // pointing at their parent.
                        if (drh.GetInt64("ops_id") != lastOpsId &&
                            drh.GetInt32("ops_level") == (int)OpsLevel.ThirdLevel)
                        {
                            currOps = new Ops(drh.GetInt64("ops_id"),
                                drh.GetString("ops_key"),
                                drh.GetString("ops_name"),
                                (OpsLevel)drh.GetInt32("ops_level"),
                                drh.GetBoolean("ops_official"),
                                drh.GetString("ops_advice"),
                                drh.GetString("ops_inclusive"),
                                drh.GetString("ops_exclusive"),
                                drh.GetString("ops_table_entry"),
                                drh.GetBoolean("side_localization"),
                                drh.GetBoolean("subdivision_characteristic"),
                                new List<Ops>());
                            currGroup.Opes.Add(currOps);
                            lastOpsId = drh.GetInt64("ops_id");
                        }

                        // Fourth-level ids are not tracked, so every such row adds one child to
                        // the last third-level operation. Rows of any other level add nothing
                        // below the group.
                        if (drh.GetInt32("ops_level") == (int)OpsLevel.FourthLevel)
                        {
                            Ops subOps = new Ops(drh.GetInt64("ops_id"),
                                drh.GetString("ops_key"),
                                drh.GetString("ops_name"),
                                (OpsLevel)drh.GetInt32("ops_level"),
                                drh.GetBoolean("ops_official"),
                                drh.GetString("ops_advice"),
                                drh.GetString("ops_inclusive"),
                                drh.GetString("ops_exclusive"),
                                drh.GetString("ops_table_entry"),
                                drh.GetBoolean("side_localization"),
                                drh.GetBoolean("subdivision_characteristic"),
                                new List<Ops>());
                            currOps.Opes.Add(subOps);                            
                        }

                    }
                    
                }
            }
            return opsChapterList;
        }

        /// <summary>
        /// Transforms a Data Record into
        /// an OpsChapter object. This method is more or less a Data mapper.
        /// </summary>
        /// <param name="drh">DataReaderHelper with Data</param>
        /// <returns>the resulting opsChapter</returns>
        private OpsChapter GetOpsChapterByData(DataReaderHelper drh)
        {
            // Reads the chapter id, name and number, and leaves an empty groups list for the
            // loading methods to fill.
            return new OpsChapter(drh.GetInt64("chapter_id"),
                 drh.GetString("chapter_name"),
                 drh.GetString("chapter_number"),
                 new List<OpsGroup>());
        }


        /// <summary>
        /// Removes the entire catalog with one procedure call and returns nothing. A database error
        /// reaches the caller as the original SqlException.
        /// </summary>
        public void DeleteOpsCatalog()
        {
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_deleteOpsCatalog"))
            {                
                try
                {
                    // CommandTimeout is measured in seconds and is set before execution, so the
                    // delete may run up to 1000 seconds instead of the provider default.
                    dbCommand.Command.CommandTimeout = 1000;
                    _Context.ExecuteNonQuery(dbCommand);
                }
                catch (SqlException)
                {
                    throw;
                }
            }
        }
    }
}
