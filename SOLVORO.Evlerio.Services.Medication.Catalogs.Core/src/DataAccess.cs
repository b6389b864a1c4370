/*
 * Reads and writes online update records through a fixed set of stored procedures on the one
 * DbContext given at construction. The three read methods each build a procedure command and pass
 * it to ReceiveAndParseDataFromDB. That method runs a reader and turns each row into a
 * VOSOnlineUpdate through ExtractVOSOnlineUpdateData. Each caller then reduces the list to an
 * array, a single entry or null. Saving binds an entry's fields as parameters and returns the
 * procedure's scalar, while the delete methods only execute their procedure; every command is
 * disposed by its using block.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Diagnostics;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core
{
    internal class DataAccess
    {
        /// <summary>
        /// Set once by the constructor and used by every method both to build commands and to
        /// execute them.
        /// </summary>
        private DbContext _DbContext = null;
        public DataAccess(DbContext context)
        {
            _DbContext = context;
        }

        public VOSOnlineUpdate[] GetAllVOSOnlineupdates()
        {
            using (DBCommandWrapper cmd = this._DbContext.GetStoredProcCommandWrapper("med_GetAllVOS_Onlineupdates"))
            {
                // Null here means no rows, so it ends in a null return
                // rather than an empty array.
                List<VOSOnlineUpdate> update = this.ReceiveAndParseDataFromDB(cmd);
                if (update != null && update.Any())
                {
                    return update.ToArray();
                }
            }
            return null;
        }

        /// <summary>
        /// Any exception while reading is logged and rethrown to the caller; an empty table
        /// yields null.
        /// </summary>
        private List<VOSOnlineUpdate> ReceiveAndParseDataFromDB(DBCommandWrapper cmd)
        {
            List<VOSOnlineUpdate> result = null;
            try
            {
                using (var reader = this._DbContext.ExecuteReader(cmd))
                {
                    DataReaderHelper drh = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        var tmp = ExtractVOSOnlineUpdateData(drh);
                        // The list is created lazily inside the loop, and this is what makes a
                        // result with zero rows come back as null.
                        if (result == null)
                        {
                            result = new List<VOSOnlineUpdate>();
                        }
                        result.Add(tmp);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.Error("Fehler beim Abrufen der VOSUpdates.", ex);
                System.Diagnostics.Trace.TraceError("Fehler beim Abrufen der VOSUpdates: {0}", ex.Message);
                // A bare throw keeps the original stack trace once both log calls have run.
                throw;
            }
            return result;
        }

        private VOSOnlineUpdate ExtractVOSOnlineUpdateData(DataReaderHelper drh)
        {
            var entry = new VOSOnlineUpdate();
            // -1 is passed as the fallback for OnlineUpdateID here, as 0 is for UpdateStatus
            // below.
            entry.OnlineUpdateID = drh.GetInt64("OnlineUpdateID", -1);
            var dateString = drh.GetString("VersionString", string.Empty);
            entry.VersionString = dateString;
            DateTime? galravioDate;
            // Datum is set only when VersionString parses to a date with a value; otherwise it
            // keeps whatever the new VOSOnlineUpdate starts with, while the raw text is still kept
            // in VersionString.
            if (VOSOnlineUpdate.TryParseGALRAVIODate(dateString, out galravioDate) && galravioDate.HasValue)
            {
                entry.Datum = galravioDate.Value;
            }
            // MetaInformation is read without the IsNull check used for Changelog, whose property
            // stays unset when that column is null.
            entry.MetaDataXML = drh.GetXml("MetaInformation").Value;
            var changelog = drh.GetXml("Changelog");
            if (!changelog.IsNull)
            {
                entry.ChangeLogXML = changelog.Value;
            }
            // The stored integer is cast straight to the enum, so a number with no named member
            // still comes through unchanged.
            entry.Status = (VOSOnlineupdateStatus)drh.GetInt32("UpdateStatus", 0);
            return entry;
        }

        public VOSOnlineUpdate[] GetUninstalledVOSOnlineupdates()
        {
            using (DBCommandWrapper cmd = this._DbContext.GetStoredProcCommandWrapper("med_GetUninstalledVOS_Onlineupdates"))
            {
                List<VOSOnlineUpdate> update = this.ReceiveAndParseDataFromDB(cmd);
                if (update != null && update.Any())
                {
                    return update.ToArray();
                }
            }
            return null;
        }

        public VOSOnlineUpdate GetVOSOnlineupdateByID(long VOSOnlineUpdateID)
        {
            Guard.ArgumentNotNull(VOSOnlineUpdateID, nameof(VOSOnlineUpdateID));

            using (DBCommandWrapper cmd = this._DbContext.GetStoredProcCommandWrapper("med_GetVOS_Onlineupdate_ByID"))
            {
                cmd.AddInParameter("OnlineUpdateID", DbType.Int64, VOSOnlineUpdateID);

                List<VOSOnlineUpdate> update = this.ReceiveAndParseDataFromDB(cmd);
                if (update != null && update.Any())
                {
                    // Only the first row is returned, and any further rows the procedure yields
                    // are dropped.
                    return update[0];
                }
            }
            return null;
        }

        public long SaveVOSOnlineupdate(VOSOnlineUpdate onlineUpdateToSave)
        {
            Guard.ArgumentNotNull(onlineUpdateToSave, nameof(onlineUpdateToSave));

            long result = -1;
            using (DBCommandWrapper cmd = this._DbContext.GetStoredProcCommandWrapper("med_SaveVOS_Onlineupdate"))
            {
                cmd.AddInParameter("OnlineUpdateID", DbType.Int64, onlineUpdateToSave.OnlineUpdateID);
                cmd.AddInParameter("VersionString", DbType.String, onlineUpdateToSave.VersionString);
                cmd.AddInParameter("MetaInformation", DbType.Xml, onlineUpdateToSave.MetaDataXML);
                // The Changelog parameter is left off entirely when the text is null, empty or
                // whitespace, so no blank XML is sent.
                if (!string.IsNullOrWhiteSpace(onlineUpdateToSave.ChangeLogXML))
                {
                    cmd.AddInParameter("Changelog", DbType.Xml, onlineUpdateToSave.ChangeLogXML);
                }
                // The enum value is bound under DbType.Int32, matching the integer that
                // ExtractVOSOnlineUpdateData casts back when reading.
                cmd.AddInParameter("UpdateStatus", DbType.Int32, onlineUpdateToSave.Status);
                var response = this._DbContext.ExecuteScalar(cmd);
                // The scalar is taken as the saved ID. Convert.ToInt64 turns a null response into
                // 0 and throws on DBNull or non-numeric values, so the initial -1 is never
                // returned.
                result = Convert.ToInt64(response, CultureInfo.InvariantCulture);
            }
            return result;
        }

        public void DeleteAllVOSOnlineupdates()
        {
            // One call with no parameters removes every stored update.
            using (DBCommandWrapper cmd = this._DbContext.GetStoredProcCommandWrapper("med_DeleteAllVOS_Onlineupdates"))
            {
                this._DbContext.ExecuteNonQuery(cmd);
            }
        }

        public void DeleteOnlineupdate(long VOSOnlineUpdateID)
        {
            Guard.ArgumentNotNull(VOSOnlineUpdateID, nameof(VOSOnlineUpdateID));

            using (DBCommandWrapper cmd = this._DbContext.GetStoredProcCommandWrapper("med_Delete_Onlineupdate"))
            {
                cmd.AddInParameter("OnlineUpdateID", DbType.Int64, VOSOnlineUpdateID);
                this._DbContext.ExecuteNonQuery(cmd);
            }
        }

        public void DeleteAllButMostRecentOnlineupdates()
        {
            // Takes no parameters, so which entry counts as most recent is decided entirely inside
            // the procedure.
            using (DBCommandWrapper cmd = this._DbContext.GetStoredProcCommandWrapper("med_Delete_AllButMostRecentOnlineupdates"))
            {
                this._DbContext.ExecuteNonQuery(cmd);
            }
        }
    }
}
