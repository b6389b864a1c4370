/*
 * Reads custom operation records for a category, checks whether a matching record already exists
 * for a mandator and text, and loads the most used records for a set of users, each through one
 * stored procedure. Each reader loop wraps its reader in a DataReaderHelper. The category and
 * lookup queries hand every row to GetCustomOpsByData, which builds a CustomOps around a
 * bottom-level Ops. The top-ten query fills its objects by hand instead. The only state is the
 * database context given to the constructor, and no method keeps anything between calls.
 */
using System;
using System.Collections.Generic;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Ops;
using System.Data.SqlClient;
using static Dorrezo.Evlerio.Beo.Diagnoses.CustomBase;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Dal.Ops
{
    using Ops = Dorrezo.Evlerio.Beo.Ops.Ops;

    /// <summary>
    /// DataAccess class for CustomOps
    /// </summary>
    public class CustomOpsData
    {
        /// <summary>
        /// Holds the context to DORREZO database.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// CustomOpsData constructor
        /// </summary>
        /// <param name="ctx"> Context for CustomOps object</param>
        public CustomOpsData(DbContext ctx)
        {
            // A null context is rejected at construction, so it cannot surface later as a failure
            // inside a query method.
            if (ctx == null)
                throw new ArgumentNullException("ctx");

            _Context = ctx;
        }

       
        /// <summary>
        /// returns all CustomOps for a categoryid 
        /// </summary>
        /// <param name="categoryId">The Id of the category</param>
        /// <returns>
        /// a List of CustomOps
        /// </returns>
        public List<CustomOps> GetCustomOpsByCategoryId(long categoryId)
        {
            // When the procedure yields no rows, the caller gets an empty list rather than null.
            List<CustomOps> customOpsList = new List<CustomOps>();
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getCustomOpsByCategoryId"))
            {
                dbCommand.AddInParameter("category_id", System.Data.DbType.Int64, categoryId);
                using (System.Data.IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        // Each row becomes one CustomOps through the shared mapper, kept in the
                        // order the procedure returns them.
                        customOpsList.Add(GetCustomOpsByData(drh));
                    }
                }
            }
            return customOpsList;
        }

        /// <summary>
        /// Check if a custom operation with the given text already exists.
        /// </summary>
        /// <param name="ops">The custom operation</param>
        /// <param name="oldOps">The found database object.</param>
        /// <returns>
        /// True if a custom operation with the given text already exists
        /// otherwise false.
        /// </returns>
        public bool CustomOpsAlreadyExists(CustomOps ops, out CustomOps oldOps)
        {
            if (ops == null)
                throw new ArgumentNullException("ops");

            bool customOpsExists = false;
            // oldOps has to be assigned on every path, and it stays null whenever the method
            // returns false.
            oldOps = null;
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getCustomOpsByOpsMandatorAndText"))
            {
                // The procedure judges a match on six values together: ops key, name, advice, side
                // flag, mandator id and custom text.
                dbCommand.AddInParameter("ops_key", System.Data.DbType.String, ops.Ops.Key);
                dbCommand.AddInParameter("ops_name", System.Data.DbType.String, ops.Ops.Name);
                dbCommand.AddInParameter("ops_advice", System.Data.DbType.String, ops.Ops.Advice);
                dbCommand.AddInParameter("ops_sidelocalization", System.Data.DbType.Boolean, ops.Ops.SideLocalization);
                dbCommand.AddInParameter("mandator_id", System.Data.DbType.Int64, ops.UserId);
                // A null CustomText is sent as an empty string, so a null text and an empty text
                // look up the same record.
                dbCommand.AddInParameter("custom_diagnosis_text", System.Data.DbType.String, ops.CustomText == null ? string.Empty : ops.CustomText);
                using (System.Data.IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    // Only the first matching row is mapped, and any further matches are ignored.
                    if (dataReader.Read())
                    {
                        oldOps = GetCustomOpsByData(drh);
                        customOpsExists = true;
                    }
                }
            }
            return customOpsExists;
        }

        /// <summary>
        /// Mapping Data --> Object
        /// </summary>
        private CustomOps GetCustomOpsByData(DataReaderHelper drh)
        {
            // Patient number, schein id and create date fall back to null, and the custom text
            // falls back to an empty string. The FK6004 integer is cast straight to
            // SideLocalization. The nested Ops takes only key, name, advice and side flag from the
            // row, with id -1, BottomLevel, null inclusive, exclusive and table entry, and an
            // empty child list.
            return new CustomOps(drh.GetInt64("custom_diagnosis_id"),
                                                drh.GetString("custom_diagnosis_text", string.Empty),
                                                (SideLocalization)drh.GetInt32("FK6004"),
                                                drh.GetInt64("patient_nr", null),
                                                drh.GetInt64("schein_id", null),
                                                drh.GetInt64("mandator_id"),
                                                drh.GetDateTime("create_date", null),
                                                new Ops(-1, drh.GetString("ops_key"),
                                                drh.GetString("ops_name"),
                                                OpsLevel.BottomLevel,
                                                false,
                                                drh.GetString("ops_advice"),
                                                null, null, null,
                                                drh.GetBoolean("ops_sidelocalization", false),
                                                false,
                                                new List<Ops>()));

        }

        /// <summary>
        /// Unlike the other readers, this builds each CustomOps through setters. It fills only the
        /// custom id plus the Ops key, name, advice, side flag and usage count.
        /// </summary>
        public List<CustomOps> GetTop10CustomOpsByUser(Users users)
        {
            if (users == null)
            {
                throw new ArgumentNullException("users");
            }
            List<CustomOps> customOps = new List<CustomOps>();
            using (DBCommandWrapper dbWrapper = _Context.GetStoredProcCommandWrapper("sp_getTop10OpsByMandator"))
            {

                // The whole users object goes to the procedure as one XML string parameter.
                dbWrapper.AddInParameter("users", System.Data.DbType.String, ContainerTools.SerializeObjectToXml(users));

                using (System.Data.IDataReader dataReader = _Context.ExecuteReader(dbWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        CustomOps customDiag = new CustomOps();
                        customDiag.CustomId = drh.GetInt64("custom_diagnosis_id");
                        customDiag.Ops = new Ops();
                        customDiag.Ops.Key =  drh.GetString("ops_key");
                        customDiag.Ops.Name = drh.GetString("ops_name");
                        customDiag.Ops.Advice = drh.GetString("ops_advice");
                        customDiag.Ops.SideLocalization = drh.GetBoolean("ops_sidelocalization", false);
                        // The count is read by position from the first column, so the procedure
                        // must return it there as a 32-bit integer.
                        customDiag.Ops.Count = dataReader.GetInt32(0);
                        customOps.Add(customDiag);
                    }
                }
            }
            return customOps;
        }

    }
}
