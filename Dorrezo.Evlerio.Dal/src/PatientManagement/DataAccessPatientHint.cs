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
    public class DataAccessPatientHint
    {
        private DbContext _Context;

        public DataAccessPatientHint(DbContext context)
        {
            // The context is stored without a null check, so a null context fails only when the
            // first command is built.
            this._Context = context;
        }

        #region data manipulation

        /// <summary>
        /// Gets the DataReader data to PatientHint
        /// </summary>
        /// <param name="data">
        /// The current data.
        /// </param>
        /// <returns>
        /// A PatientHint.
        /// </returns>
        private PatientHint GetPatientHintData(IDataReader data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            DataReaderHelper drh = new DataReaderHelper(data);
            PatientHint ph = new PatientHint();


            ph.Date = drh.GetDateTimeSafe("Date");
            // The stored integer is cast straight to the enum; unknown values are not rejected.
            ph.HintType = (PatientHintType)drh.GetInt32Safe("HintType");
            ph.Id = drh.GetInt64Safe("Id");
            // Informed is read with the boolean getter, unlike the flag class, which reads its
            // accounted fields as integers.
            ph.Informed = drh.GetBooleanSafe("Informed");
            ph.PatientId = drh.GetInt64Safe("PatientId");


            /* optionals (only exist in some calls) */
            if (drh.ColumnExists("Name"))
            {
                // Patient is filled only when the result set includes a Name column, otherwise it
                // stays unset.
                ph.Patient = new Patient();
                ph.Patient.Name = drh.GetStringSafe("Name");
                ph.Patient.FirstName = drh.GetStringSafe("FirstName");
                ph.Patient.PatientId = drh.GetInt64Safe("PatientId");
                ph.Patient.PatientNumber = drh.GetInt64Safe("PatientNumber");
                ph.Patient.BirthDate = drh.GetStringSafe("BirthDate");
            }

            return ph;
        }

        /// <summary>
        ///  Sets the specified PatientHint in the specified wrapper.
        /// </summary>
        /// <param name="PatientHint">The PatientHint to set.</param>
        /// <param name="wrapper">The wrapper to insert the PatientHint in.</param>
        private void SetPatientHintData(PatientHint PatientHint, DBCommandWrapper wrapper)
        {
            /* The id is optional, check if it's bigger than 0 */
            if (PatientHint.Id > 0)
                wrapper.AddInParameter("Id", DbType.Int64, PatientHint.Id);

            /* non optionals, so just add the data */
            wrapper.AddInParameter("Date", DbType.DateTime, PatientHint.Date);
            // The hint type is sent as its integer value, matching the cast used when reading it
            // back.
            wrapper.AddInParameter("HintType", DbType.Int32, (int)PatientHint.HintType);
            wrapper.AddInParameter("Informed", DbType.Boolean, PatientHint.Informed);
            wrapper.AddInParameter("PatientId", DbType.Int64, PatientHint.PatientId);
        }

        /// <summary>
        /// Gets a List of PatientHint objects from the data reader structure.
        /// </summary>
        /// <param name="data">The data reader to get the data from.</param>
        /// <returns>A list of PatientHints</returns>
        private List<PatientHint> PatientHintGetList(IDataReader data)
        {
            // A reader with no rows produces an empty list, never null.
            List<PatientHint> Hints = new List<PatientHint>();

            while (data.Read())
            {
                Hints.Add(GetPatientHintData(data));
            }

            return Hints;
        }

        #endregion

        #region Database functions
        // Save dig til db

        /// <summary>
        /// Save a patient Hint to the database.
        /// </summary>
        /// <param name="PatientHint">The Hint to save.</param>
        /// <returns>The stored patient Hint.</returns>
        public PatientHint PatientHintToDB(PatientHint PatientHint)
        {
            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper("PatientHint_SetValues"))
            {
                SetPatientHintData(PatientHint, wrapper);

                try
                {
                    object result = this._Context.ExecuteScalar(wrapper);
                    // The id returned by the procedure replaces the hint's id, so the caller's
                    // object is updated in place; a null result makes the conversion throw.
                    PatientHint.Id = Convert.ToInt64(result, CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }

            return PatientHint;
        }

        // Hent fra db

        /// <summary>
        /// Gets a PatientHint.
        /// </summary>
        /// <param name="Id">The PatentId of the Hint to retrive.</param>
        /// <returns>patientHint with all data described by the patientHintId.</returns>
        public PatientHint PatientHintFromDB(long Id)
        {
            // An empty hint with default values is returned when no row matches the id.
            PatientHint PatientHint = new PatientHint();

            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper("PatientHint_Get"))
            {
                wrapper.AddInParameter("Id", DbType.Int64, Id);

                using (IDataReader data = this._Context.ExecuteReader(wrapper))
                {
                    try
                    {
                        if (data.Read())
                        {
                            PatientHint = GetPatientHintData(data);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception(e.Message, e);
                    }
                }
            }

            return PatientHint;
        }

        /// <summary>
        /// Get a list of Hints by the data in the request.
        /// </summary>
        /// <param name="r">The request to use as a base.</param>
        /// <returns>A list of patientHints matching request.</returns>
        public PatientHintResponse PatientHintGetList(PatientHintRequest r)
        {
            PatientHintResponse response = new PatientHintResponse();

            using (DBCommandWrapper dbCmd = this._Context.GetStoredProcCommandWrapper("PatientHints_Get"))
            {
                // Filters are optional: only positive ids and set values are sent, so an empty
                // request asks the procedure for its unfiltered list.
                if (r.PatientHintId > 0) dbCmd.AddInParameter("Id", DbType.Int64, r.PatientHintId);
                if (r.PatientId > 0) dbCmd.AddInParameter("PatientId", DbType.Int64, r.PatientId);
                if (r.From.HasValue) dbCmd.AddInParameter("From", DbType.DateTime, r.From.Value);
                if (r.Until.HasValue) dbCmd.AddInParameter("Until", DbType.DateTime, r.Until.Value);
                if (r.HintType.HasValue) dbCmd.AddInParameter("HintType", DbType.Int32, (int)r.HintType.Value);
                // Date is an exact-day filter sent alongside the optional From/Until range; how
                // they combine is decided by the procedure.
                if (r.Date.HasValue) dbCmd.AddInParameter("Date", DbType.DateTime, r.Date.Value);


                try
                {
                    using (IDataReader data = this._Context.ExecuteReader(dbCmd))
                    {
                        response.Data = PatientHintGetList(data);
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
        /// Deletes a PatientHint
        /// </summary>
        /// <param name="id">The id of the PatientHint to delete</param>
        public void PatientHintDelete(long id)
        {
            try
            {
                using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper("PatientHint_Delete"))
                {
                    // The delete parameter is "Id", matching the get procedure for hints.
                    wrapper.AddInParameter("Id", DbType.Int64, id);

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
