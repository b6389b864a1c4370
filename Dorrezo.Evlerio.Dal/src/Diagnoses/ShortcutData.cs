/*
 * Stores and reads shortcut records through stored procedures on the DbContext given to the
 * constructor. Each method builds its own command wrapper and disposes it with using. The context
 * itself is held for the whole life of the object. A shortcut points either to a Diagnosis or to
 * an Ops entry. Saving sends whichever key is present, updating sends only id, name and kind, and
 * loading uses the isDiagnosis flag to pick one procedure and build one kind of target, leaving
 * the other null.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// Responsible for loading, updating, deleting and saving shortcuts.
    /// </summary>
    public class ShortcutData
    {
        #region Fields (1)

        /// <summary>
        /// Set once in the constructor and never null afterwards, so the methods below use it
        /// without checks.
        /// </summary>
        DbContext _Context;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="ctx">DbContext used for this session</param>
        public ShortcutData(DbContext ctx)
        {
            if (ctx == null)
                throw new ArgumentNullException("ctx");
            _Context = ctx;
        }

        #endregion Constructors

        #region Methods (4)

        /// <summary>
        /// Saves a new shortcut to DB.
        /// </summary>
        /// <param name="shortcut"> The specified shortcut.</param>
        /// <returns>A new shortcut Id</returns>
        public long SaveShortcut(Shortcut shortcut)
        {
            if (shortcut == null)
            {
                throw new ArgumentNullException("shortcut");
            }

            // The using block disposes the command wrapper even if the call below throws.
            using (DBCommandWrapper stpProc = _Context.GetStoredProcCommandWrapper("sp_insertShortcut"))
            {
                stpProc.AddInParameter("shortcut", DbType.String, shortcut.ShortcutName);
                // The shortcut's UserId is passed as mandator_id.
                stpProc.AddInParameter("mandator_id", DbType.Int64, shortcut.UserId);

                // A missing Diagnosis sends null for fk6001, and a missing Ops below sends null
                // for ops_key. If both are absent, both parameters go as null and nothing here
                // rejects that.
                if (shortcut.Diagnosis != null)
                    stpProc.AddInParameter("fk6001", DbType.String, shortcut.Diagnosis.FK6001);
                else
                    stpProc.AddInParameter("fk6001", DbType.String, null);

                if (shortcut.Ops != null)
                    stpProc.AddInParameter("ops_key", DbType.String, shortcut.Ops.Key);
                else
                    stpProc.AddInParameter("ops_key", DbType.String, null);

                stpProc.AddInParameter("is_diagnosis", DbType.Boolean, shortcut.IsDiagnosis);

                // The resource text for a duplicate shortcut is sent to the procedure as an
                // ordinary string parameter.
                stpProc.AddInParameter("error_message", DbType.String, SR.DuplicateShortcutException);

                long newId = 0;
                try
                {
                    // The unboxing cast needs the scalar to be a boxed Int64. A null result throws
                    // NullReferenceException, and any other numeric type throws
                    // InvalidCastException.
                    newId = (long)_Context.ExecuteScalar(stpProc);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // Rethrowing with a bare throw keeps the original stack, so the caller
                    // receives the SqlException unchanged.
                    throw;
                }

                return newId;
            }
        }

        /// <summary>
        /// Updates DB with <paramref name="shortcut"/> values for the shortcut with Id: shortcut.ShortcutId.
        /// </summary>
        /// <param name="shortcut"> The specified shortcut.</param>
        public void UpdateShortcut(Shortcut shortcut)
        {
            if (shortcut == null)
            {
                throw new ArgumentNullException("shortcut");
            }

            using (DBCommandWrapper stpProc = _Context.GetStoredProcCommandWrapper("sp_updateShortcut"))
            {
                // Only id, name and kind are sent. The mandator, Diagnosis and Ops of the shortcut
                // are not passed by this call.
                stpProc.AddInParameter("shortcut_id", DbType.Int64, shortcut.ShortcutId);
                stpProc.AddInParameter("shortcut", DbType.String, shortcut.ShortcutName);
                stpProc.AddInParameter("is_diagnosis", DbType.Boolean, shortcut.IsDiagnosis);

                stpProc.AddInParameter("error_message", DbType.String, SR.DuplicateShortcutException);

                try
                {
                    _Context.ExecuteNonQuery(stpProc);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes shortcut with Id from DB.
        /// </summary>
        /// <param name="shortcut"> The specified shortcut.</param>
        /// <returns>If the stored procedure returns it will always return true</returns>
        public bool DeleteShortcut(Shortcut shortcut)
        {
            if (shortcut == null)
            {
                throw new ArgumentNullException("shortcut");
            }

            // The result becomes true only after ExecuteNonQuery returns. Any failure propagates
            // as an exception, so the method never returns false. The affected-row count is not
            // checked, so an id that matches no row still yields true.
            bool result = false;
            using (DBCommandWrapper sp = _Context.GetStoredProcCommandWrapper("sp_deleteShortcut"))
            {
                sp.AddInParameter("shortcut_id", DbType.Int64, shortcut.ShortcutId);
                try
                {
                    _Context.ExecuteNonQuery(sp);
                    result = true;
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }

                return result;
            }
        }

        /// <summary>
        /// Loads all shortcuts.
        /// </summary>
        /// <param name="isDiagnosis">if set to <c>true</c> [is diagnosis].</param>
        /// <returns>
        /// A list of shortcuts
        /// </returns>
        public List<Shortcut> LoadAllShortcuts(bool isDiagnosis)
        {
            List<Shortcut> shortcutsList = new List<Shortcut>();
            // The flag picks both the procedure and the mapping: true reads diagnosis shortcuts,
            // false reads OPS shortcuts.
            if (isDiagnosis)
            {
                using (DBCommandWrapper stpProc = _Context.GetStoredProcCommandWrapper("sp_getShortcuts"))
                {
                    using (IDataReader reader = _Context.ExecuteReader(stpProc))
                    {
                        DataReaderHelper readerHelper = new DataReaderHelper(reader);
                        while (reader.Read())
                        {

                            // This column holds XML that is deserialized into a list of strings
                            // and passed into the Diagnosis.
                            List<string> ambXML = ObjSerializer<List<string>>.DeserializeObjectFromXml(readerHelper.GetString("AmbulantCodingConventions"));
                            string encguide = readerHelper.GetString("EncodingGuideChapters");

                            // Builds a diagnosis shortcut with its Ops argument set to null. The
                            // Diagnosis gets a fresh empty list and the literal 0 in the argument
                            // slot after the date.
                            Shortcut shortcut = new Shortcut(readerHelper.GetInt64("shortcut_id"), readerHelper.GetString("shortcut"),
                                readerHelper.GetInt64("mandator_id"), new Diagnosis(readerHelper.GetInt64("diagnosis_id"),
                                readerHelper.GetString("fk6001"), readerHelper.GetString("fk6100"), readerHelper.GetString("fk6103"),
                                readerHelper.GetString("fk6126"), readerHelper.GetString("fk6127"), readerHelper.GetString("fk6128"),
                                readerHelper.GetString("fk6129"), readerHelper.GetString("fk6130"), readerHelper.GetString("fk6131"),
                                readerHelper.GetString("fk6132"), readerHelper.GetString("fk6133"), readerHelper.GetBoolean("accountable_diagnosis"),
                                readerHelper.GetBoolean("inappropriateaspermanent"), readerHelper.GetInt64("group_id"), new List<string>(),
                                readerHelper.GetDateTime("date"), 0, ambXML, encguide), null, isDiagnosis);
                            shortcutsList.Add(shortcut);
                        }
                    }
                }
            }
            else
            {

                // Runs in the same way as the diagnosis branch, but it reads different columns per
                // row.
                using (DBCommandWrapper stpProc = _Context.GetStoredProcCommandWrapper("sp_getAllOpsShortcuts"))
                {

                    using (IDataReader reader = _Context.ExecuteReader(stpProc))
                    {
                        DataReaderHelper readerHelper = new DataReaderHelper(reader);
                        while (reader.Read())
                        {
                            // Builds an OPS shortcut with Diagnosis set to null. The ops_level
                            // column is read as Int32 and cast to OpsLevel, and the child Ops list
                            // starts empty.
                            Shortcut shortcut = new Shortcut(readerHelper.GetInt64("shortcut_id"), readerHelper.GetString("shortcut"),
                                readerHelper.GetInt64("mandator_id"), null, new Dorrezo.Evlerio.Beo.Ops.Ops(readerHelper.GetInt64("ops_id"),
                                readerHelper.GetString("ops_key"), readerHelper.GetString("ops_name"), (OpsLevel)readerHelper.GetInt32("ops_level"),
                                readerHelper.GetBoolean("official"), readerHelper.GetString("advice"), readerHelper.GetString("inclusive"),
                                readerHelper.GetString("exclusive"), readerHelper.GetString("table_entry"), readerHelper.GetBoolean("side_localization"),
                                readerHelper.GetBoolean("subdivision_characteristic"), new List<Dorrezo.Evlerio.Beo.Ops.Ops>()), isDiagnosis);
                            shortcutsList.Add(shortcut);
                        }
                    }
                }
            }

            // If no rows are read, an empty list is returned; the method never returns null.
            return shortcutsList;
        }
        #endregion Methods
    }
}
