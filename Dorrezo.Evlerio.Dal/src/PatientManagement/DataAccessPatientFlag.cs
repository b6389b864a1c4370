namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;

    using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Patient = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient;
    using Dorrezo.Common.Data;

    /// <summary>
    /// The patient data access class.
    /// </summary>
    public class DataAccessPatientFlag
    {
        private DbContext _Context;

        public DataAccessPatientFlag(DbContext context)
        {
            // The context is stored without a null check, so a null context fails only when the
            // first command is built.
            this._Context = context;
        }

        #region data manipulation

        /// <summary>
        /// Gets the DataReader data to PatientFlag
        /// </summary>
        /// <param name="data">
        /// The current data.
        /// </param>
        /// <returns>
        /// A PatientFlag.
        /// </returns>
        private PatientFlag GetPatientFlagData(IDataReader data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            DataReaderHelper drh = new DataReaderHelper(data);
            PatientFlag pf = new PatientFlag();

            pf.Changed = drh.GetDateTimeSafe("Changed");
            // Validity dates use the Safe getter, so missing values come back as the helper's
            // default rather than throwing.
            pf.ValidUntil = drh.GetDateTimeSafe("ValidUntil");
            pf.ValidFrom = drh.GetDateTimeSafe("ValidFrom");
            pf.CostCenterId = drh.GetInt64Safe("CostCenterId");
            pf.Created = drh.GetDateTimeSafe("Created");
            pf.CypherKv = drh.GetStringSafe("CypherKv");
            pf.CypherWeldelor = drh.GetStringSafe("CypherWeldelor");
            pf.CypherGoae = drh.GetStringSafe("CypherGoae");
            pf.Short = drh.GetStringSafe("Short");
            pf.Description = drh.GetStringSafe("Description");
            pf.PatientId = drh.GetInt64Safe("PatientId");
            pf.Id = drh.GetInt64Safe("PatientFlagId");
            // The stored integer is cast straight to the enum; unknown values are not rejected.
            pf.PatientFlagType = (PatientFlagType)drh.GetInt32Safe("PatientFlagType");

            // These columns are integers; any positive value counts as true, and zero or a
            // negative value as false. For example, 2 reads as true and 0 as false.
            pf.GoaeAccounted = drh.GetInt32Safe("GoaeAccounted") > 0;
            pf.WeldelorAccounted = drh.GetInt32Safe("WeldelorAccounted") > 0;
            pf.KVAccounted = drh.GetInt32Safe("KVAccounted") > 0;
            pf.HasToWait = drh.GetInt32Safe("HasToWait") > 0;

            /* optionals (only exist in some calls) */
            if (drh.ColumnExists("Name"))
            {
                // Patient is filled only when the result set includes a Name column, otherwise it
                // stays unset.
                pf.Patient = new Patient();
                pf.Patient.Name = drh.GetStringSafe("Name");
                pf.Patient.FirstName = drh.GetStringSafe("FirstName");
                // Patient.PatientId comes from the same column as the flag's own PatientId.
                pf.Patient.PatientId = drh.GetInt64Safe("PatientId");
                pf.Patient.PatientNumber = drh.GetInt64Safe("PatientNumber");
                pf.Patient.BirthDate = drh.GetStringSafe("BirthDate");
            }

            return pf;
        }

        /// <summary>
        ///  Sets the specified PatientFlag in the specified wrapper.
        /// </summary>
        /// <param name="PatientFlag">The PatientFlag to set.</param>
        /// <param name="wrapper">The wrapper to insert the PatientFlag in.</param>
        private void SetPatientFlagData(PatientFlag PatientFlag, DBCommandWrapper wrapper)
        {
            /* The id is optional, check if it's bigger than 0 */
            if (PatientFlag.Id > 0)
                wrapper.AddInParameter("ID", DbType.Int64, PatientFlag.Id);

            /* non optionals, so just add the data */
            wrapper.AddInParameter("CostCenterId", DbType.Int64, PatientFlag.CostCenterId);
            // The three billing code strings are always sent, even when null or empty.
            wrapper.AddInParameter("CypherKv", DbType.String, PatientFlag.CypherKv);
            wrapper.AddInParameter("CypherWeldelor", DbType.String, PatientFlag.CypherWeldelor);
            wrapper.AddInParameter("CypherGoae", DbType.String, PatientFlag.CypherGoae);
            wrapper.AddInParameter("Short", DbType.String, PatientFlag.Short);
            wrapper.AddInParameter("Description", DbType.String, PatientFlag.Description);
            wrapper.AddInParameter("PatientId", DbType.Int64, PatientFlag.PatientId);
            wrapper.AddInParameter("PatientFlagType", DbType.Int32, (int)PatientFlag.PatientFlagType);
            // A validity date is sent only when it is set and later than DateTime.MinValue, so an
            // unset date or a default(DateTime) leaves the parameter out for the procedure to
            // handle.
            if (PatientFlag.ValidFrom.HasValue && PatientFlag.ValidFrom.Value > DateTime.MinValue)
            {
                wrapper.AddInParameter("ValidFrom", DbType.DateTime, PatientFlag.ValidFrom.Value);
            }
            if (PatientFlag.ValidUntil.HasValue && PatientFlag.ValidUntil.Value > DateTime.MinValue)
            {
                wrapper.AddInParameter("ValidUntil", DbType.DateTime, PatientFlag.ValidUntil.Value);
            }
        }

        /// <summary>
        /// Gets a List of PatientFlag objects from the data reader structure.
        /// </summary>
        /// <param name="data">The data reader to get the data from.</param>
        /// <returns>A list of PatientFlags</returns>
        private List<PatientFlag> PatientFlagGetList(IDataReader data)
        {
            // A reader with no rows produces an empty list, never null.
            List<PatientFlag> Flags = new List<PatientFlag>();

            while (data.Read())
            {
                Flags.Add(GetPatientFlagData(data));
            }

            return Flags;
        }

        #endregion

        #region Database functions
        // Save dig til db

        /// <summary>
        /// Save a patient Flag to the database.
        /// </summary>
        /// <param name="PatientFlag">The Flag to save.</param>
        /// <returns>The stored patient Flag.</returns>
        public PatientFlag PatientFlagToDB(PatientFlag PatientFlag)
        {
            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper("PatientFlag_SetValues"))
            {
                SetPatientFlagData(PatientFlag, wrapper);

                try
                {
                    object result = this._Context.ExecuteScalar(wrapper);
                    // The procedure's scalar result becomes the flag's id, so a new flag leaves
                    // here with its database id; a null result makes the conversion throw.
                    PatientFlag.Id = Convert.ToInt64(result, CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }

            return PatientFlag;
        }

        // Hent fra db

        /// <summary>
        /// Gets a PatientFlag.
        /// </summary>
        /// <param name="PatientFlagId">The patientflagId of the Flag to retrive.</param>
        /// <returns>patientFlag with all data described by the patientFlagId.</returns>
        public PatientFlag PatientFlagFromDB(long PatientFlagId)
        {
            // An empty flag with default values is returned when no row matches the id.
            PatientFlag PatientFlag = new PatientFlag();

            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper("PatientFlag_Get"))
            {
                wrapper.AddInParameter("PatientFlagID", DbType.Int64, PatientFlagId);

                using (IDataReader data = this._Context.ExecuteReader(wrapper))
                {
                    try
                    {
                        if (data.Read())
                        {
                            PatientFlag = GetPatientFlagData(data);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception(e.Message, e);
                    }
                }
            }

            return PatientFlag;
        }

        /// <summary>
        /// Get a list of Flagss by the data in the request.
        /// </summary>
        /// <param name="r">The request to use as a base.</param>
        /// <returns>A list of patientFlags matching request.</returns>
        public PatientFlagResponse PatientFlagGetList(PatientFlagRequest r)
        {
            // The response is always created as ByCostCenterAndDate, whichever filters the request
            // actually sets.
            PatientFlagResponse response = new PatientFlagResponse(PatientFlagResponseType.ByCostCenterAndDate);

            using (DBCommandWrapper dbCmd = this._Context.GetStoredProcCommandWrapper("PatientFlags_Get"))
            {
                if (r.PatientFlagId > 0) dbCmd.AddInParameter("PatientFlagId", DbType.Int64, r.PatientFlagId);
                if (r.CostCenterId > 0) dbCmd.AddInParameter("CostCenterId", DbType.Int64, r.CostCenterId);
                if (r.PatientId > 0) dbCmd.AddInParameter("PatientId", DbType.Int64, r.PatientId);
                if (r.From.HasValue) dbCmd.AddInParameter("From", DbType.DateTime, r.From.Value);
                if (r.Until.HasValue) dbCmd.AddInParameter("Until", DbType.DateTime, r.Until.Value);
                if (r.PatientFlagType.HasValue) dbCmd.AddInParameter("PatientFlagType", DbType.Int32, (int)r.PatientFlagType.Value);
                if (r.Date.HasValue) dbCmd.AddInParameter("Date", DbType.DateTime, r.Date.Value);
                // The validity filters use the same MinValue rule as saving, so a default date is
                // treated as no filter.
                if (r.ValidFrom.HasValue && r.ValidFrom.Value > DateTime.MinValue) dbCmd.AddInParameter("ValidFrom", DbType.DateTime, r.ValidFrom.Value);
                if (r.ValidUntil.HasValue && r.ValidUntil.Value > DateTime.MinValue) dbCmd.AddInParameter("ValidUntil", DbType.DateTime, r.ValidUntil.Value);


                try
                {
                    using (IDataReader data = this._Context.ExecuteReader(dbCmd))
                    {
                        response.Data = PatientFlagGetList(data);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }

            return response;
        }

        // Sletter fra db

        /// <summary>
        /// Deletes a PatientFlag
        /// </summary>
        /// <param name="patientFlagId">The id of the PatientFlag to delete</param>
        /// <param name="name">The short name of the PatientFlag to delete</param>
        public void PatientFlagDelete(long patientFlagId, string name)
        {
            try
            {
                using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper("PatientFlag_Delete"))
                {
                    // Either the id or the short name, or both, can identify what to delete; with
                    // neither, the procedure is called with no parameters and decides what that
                    // means.
                    if (patientFlagId > 0) wrapper.AddInParameter("ID", DbType.Int64, patientFlagId);
                    // Null and empty names are both left out; a whitespace-only name is still
                    // sent.
                    if (!string.IsNullOrEmpty(name)) wrapper.AddInParameter("Short", DbType.String, name);

                    this._Context.ExecuteNonQuery(wrapper);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion
    }
}
