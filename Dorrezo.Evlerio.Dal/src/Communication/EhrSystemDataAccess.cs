/*
 * Adds, updates, deletes and loads EHR system definitions through four stored procedures on the
 * shared context. FillWrapper supplies the eleven descriptive parameters that both insert and
 * update send. CreateEhrSystem maps a result row back by column position, so a field carried in
 * both directions appears in both places. LoadEhrSystemList and LoadEhrSystem use the same read
 * procedure, filtered by group id or by system id.
 */
namespace Dorrezo.Evlerio.Dal.Communication
{
    using System;
    using Dorrezo.Evlerio.Beo.Communication;
    using System.Collections.Generic;
    using System.Data;
    using Dorrezo.Common.Data;

    /// <summary>
    /// data access for ehr systems
    /// </summary>
    public sealed class EhrSystemDataAccess
    {
        private const String _SpGetEhrSystem = "COMM_GetEhrSystem";
        private const String _SpAddEhrSystem = "COMM_AddEhrSystem";
        private const String _SpDeleteEhrSystem = "COMM_DeleteEhrSystem";
        private const String _SpUpdateEhrSystem = "COMM_UpdateEhrSystem";

        private DbContext _Context;

        public EhrSystemDataAccess(DbContext context)
        {
            if (context == null) throw new ArgumentNullException("context");

            _Context = context;
        }

        /// <summary>
        /// The new row's id is taken from the first column of the first result row and written back
        /// into es. If the procedure returns no row, es.SystemID keeps its previous value.
        /// </summary>
        public void AddEhrSystem(EhrSystem es)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpAddEhrSystem))
            {
                FillWrapper(command, es);

                using (IDataReader data = _Context.ExecuteReader(command))
                {
                    if (data.Read())
                    {
                        es.SystemID = data.GetInt32(0);
                    }
                }
            }
        }

        public void UpdateEhrSystem(EhrSystem es)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpUpdateEhrSystem))
            {
                // SystemID is added before the shared parameters, and update is the only caller
                // that sends it, since insert reads the id back instead.
                command.AddInParameter("SystemID", DbType.Int32, es.SystemID);
                FillWrapper(command, es);

                _Context.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// SystemURLUsername and SystemURLHba go out under the parameter names RegUrlUsername and
        /// RegUrlHba, while the other nine properties keep their own names.
        /// </summary>
        public void FillWrapper(DBCommandWrapper wrapper, EhrSystem es)
        {
            wrapper.AddInParameter("SystemGroupID", DbType.Int32, es.SystemGroupID);
            wrapper.AddInParameter("Name", DbType.String, es.Name);
            wrapper.AddInParameter("Custom", DbType.Boolean, es.Custom);
            wrapper.AddInParameter("SystemLoginURL", DbType.String, es.SystemLoginURL);
            wrapper.AddInParameter("SystemAppURL", DbType.String, es.SystemAppURL);
            wrapper.AddInParameter("MajorVersion", DbType.Int32, es.MajorVersion);
            wrapper.AddInParameter("MinorVersion", DbType.Int32, es.MinorVersion);
            wrapper.AddInParameter("DebugOnly", DbType.Boolean, es.DebugOnly);
            wrapper.AddInParameter("Features", DbType.Int64, es.Features);
            wrapper.AddInParameter("RegUrlUsername", DbType.String, es.SystemURLUsername);
            wrapper.AddInParameter("RegUrlHba", DbType.String, es.SystemURLHba);
        }

        /// <summary>
        /// Removes the system by id in a single non-query call, and nothing is read back.
        /// </summary>
        public void DeleteEhrSystem(Int64 systemID)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpDeleteEhrSystem))
            {
                command.AddInParameter("SystemID", DbType.Int32, systemID);

                _Context.ExecuteNonQuery(command);
            }
        }

        private EhrSystem CreateEhrSystem(IDataReader data)
        {
            EhrSystem ehrSystem = new EhrSystem();

            // Columns 0 to 11 are read by position. Only columns 4, 10 and 11 accept a database
            // null and map it to null; the rest are read directly.
            ehrSystem.SystemID = data.GetInt32(0);
            ehrSystem.SystemGroupID = data.GetInt32(1);
            ehrSystem.Name = data.GetString(2);
            ehrSystem.Custom = data.GetBoolean(3);
            ehrSystem.SystemLoginURL = (data.IsDBNull(4)) ? null : data.GetString(4); ;
            ehrSystem.SystemAppURL = data.GetString(5);
            ehrSystem.MajorVersion = data.GetInt32(6);
            ehrSystem.MinorVersion = data.GetInt32(7);
            ehrSystem.DebugOnly = data.GetBoolean(8);
            ehrSystem.Features = data.GetInt64(9);
            ehrSystem.SystemURLUsername = (data.IsDBNull(10)) ? null : data.GetString(10);
            ehrSystem.SystemURLHba = (data.IsDBNull(11)) ? null : data.GetString(11);

            return ehrSystem;
        }

        /// <summary>
        /// Returns an empty list when the group has no systems.
        /// </summary>
        public List<EhrSystem> LoadEhrSystemList(Int64 systemGroupId)
        {
            EhrSystem ehrSystem;
            List<EhrSystem> ehrSystemList = new List<EhrSystem>();

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpGetEhrSystem))
            {
                command.AddInParameter("SystemGroupID", DbType.Int32, systemGroupId);

                using (IDataReader data = _Context.ExecuteReader(command))
                {
                    while (data.Read())
                    {
                        ehrSystem = this.CreateEhrSystem(data);

                        ehrSystemList.Add(ehrSystem);
                    }

                    return ehrSystemList;
                }
            }
        }

        /// <summary>
        /// Loads the ehr system.
        /// </summary>
        /// <param name="systemId">The system id.</param>
        /// <returns></returns>
        public EhrSystem LoadEhrSystem(Int64 systemId)
        {
            EhrSystem ehrSystem = null;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(_SpGetEhrSystem))
            {
                command.AddInParameter("SystemID", DbType.Int32, systemId);

                using (IDataReader data = _Context.ExecuteReader(command))
                {
                    // If more than one row comes back, each overwrites the previous one, so the
                    // last row is returned; with no row the result is null.
                    while (data.Read())
                    {
                        ehrSystem = this.CreateEhrSystem(data);
                    }

                    return ehrSystem;
                }
            }

        }
    }
}
