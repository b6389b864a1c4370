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
    public class DataAccessPatientEasyForm
    {
        private DbContext _Context;

        public DataAccessPatientEasyForm(DbContext context)
        {
            // The context is stored without a null check, so a null context fails only when the
            // first command is built.
            this._Context = context;
        }

        #region data manipulation

        /// <summary>
        /// Gets the DataReader data to PatientEasyForm
        /// </summary>
        /// <param name="data">
        /// The current data.
        /// </param>
        /// <returns>
        /// A PatientEasyForm.
        /// </returns>
        private PatientEasyForm GetPatientEasyFormData(IDataReader data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            DataReaderHelper drh = new DataReaderHelper(data);
            PatientEasyForm pf = new PatientEasyForm();

            pf.Changed = drh.GetDateTimeSafe("Changed");
            pf.CostCenterId = drh.GetInt64Safe("CostCenterId");
            pf.Created = drh.GetDateTimeSafe("Created");
            pf.Data = drh.GetStringSafe("Data");
            pf.PatientId = drh.GetInt64Safe("PatientId");
            pf.Id = drh.GetInt64Safe("EasyFormId");
            // The stored integer is cast straight to the enum; an unknown value becomes an
            // undefined enum member rather than an error.
            pf.PatientEasyFormType = (PatientEasyFormType)drh.GetInt32Safe("EasyFormType");


            /* optionals (only exist in some calls) */
            if (drh.ColumnExists("Name"))
            {
                // A Patient is attached only when the result set carries patient columns, so
                // callers must expect Patient to be null for calls whose procedure omits them.
                pf.Patient = new Patient();
                pf.Patient.Name = drh.GetStringSafe("Name");
                pf.Patient.FirstName = drh.GetStringSafe("FirstName");
                // Patient.PatientId is read from the same PatientId column as the form itself, so
                // both always agree.
                pf.Patient.PatientId = drh.GetInt64Safe("PatientId");
                pf.Patient.PatientNumber = drh.GetInt64Safe("PatientNumber");
                pf.Patient.BirthDate = drh.GetStringSafe("BirthDate");
            }

            return pf;
        }

        /// <summary>
        ///  Sets the specified PatientEasyForm in the specified wrapper.
        /// </summary>
        /// <param name="PatientEasyForm">The PatientEasyForm to set.</param>
        /// <param name="wrapper">The wrapper to insert the PatientEasyForm in.</param>
        private void SetPatientEasyFormData(PatientEasyForm PatientEasyForm, DBCommandWrapper wrapper)
        {
            /* The id is optional, check if it's bigger than 0 */
            if (PatientEasyForm.Id > 0)
                wrapper.AddInParameter("ID", DbType.Int64, PatientEasyForm.Id);

            /* non optionals, so just add the data */
            wrapper.AddInParameter("CostCenterId", DbType.Int64, PatientEasyForm.CostCenterId);
            // Data is sent as-is; a null string is passed on to the procedure unchanged.
            wrapper.AddInParameter("Data", DbType.String, PatientEasyForm.Data);
            wrapper.AddInParameter("PatientId", DbType.Int64, PatientEasyForm.PatientId);
            // The enum is sent as its integer value, matching the cast used when reading it back.
            wrapper.AddInParameter("EasyFormType", DbType.Int32, (int)PatientEasyForm.PatientEasyFormType);
        }

        /// <summary>
        /// Gets a List of PatientEasyForm objects from the data reader structure.
        /// </summary>
        /// <param name="data">The data reader to get the data from.</param>
        /// <returns>A list of PatientEasyFormss</returns>
        private List<PatientEasyForm> PatientEasyFormGetList(IDataReader data)
        {
            // A reader with no rows produces an empty list, never null.
            List<PatientEasyForm> EasyForms = new List<PatientEasyForm>();

            while (data.Read())
            {
                EasyForms.Add(GetPatientEasyFormData(data));
            }

            return EasyForms;
        }

        #endregion

        #region Database functions
        // Save dig til db

        /// <summary>
        /// Save a patient EasyForm to the database.
        /// </summary>
        /// <param name="PatientEasyForm">The EasyForm to save.</param>
        /// <returns>The stored patient EasyForm.</returns>
        public PatientEasyForm PatientEasyFormToDB(PatientEasyForm PatientEasyForm)
        {
            // Without an id the procedure is expected to create a row, with one to update it;
            // either way it must return the row's id as its single scalar.
            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper("PatientEasyForm_SetValues"))
            {
                SetPatientEasyFormData(PatientEasyForm, wrapper);

                try
                {
                    object result = this._Context.ExecuteScalar(wrapper);
                    // The returned scalar overwrites the form's id, so a new form leaves here
                    // carrying its database id. A null or non-numeric result makes the conversion
                    // throw.
                    PatientEasyForm.Id = Convert.ToInt64(result, CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    // Wrapping keeps the original exception as the inner exception while
                    // rethrowing with the same message.
                    throw new Exception(ex.Message, ex);
                }
            }

            return PatientEasyForm;
        }

        // Hent fra db

        /// <summary>
        /// Gets a PatientEasyForm.
        /// </summary>
        /// <param name="EasyFormId">The PatentEasyFormId of the EasyForm to retrive.</param>
        /// <returns>patientEasyForm with all data described by the patientEasyFormId.</returns>
        public PatientEasyForm PatientEasyFormFromDB(long EasyFormId)
        {
            // If no row matches, this empty form with default values is returned instead of null.
            PatientEasyForm PatientEasyForm = new PatientEasyForm();

            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper("PatientEasyForm_Get"))
            {
                wrapper.AddInParameter("EasyFormId", DbType.Int64, EasyFormId);

                using (IDataReader data = this._Context.ExecuteReader(wrapper))
                {
                    try
                    {
                        // Only the first row is read; any further rows are ignored.
                        if (data.Read())
                        {
                            PatientEasyForm = GetPatientEasyFormData(data);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception(e.Message, e);
                    }
                }
            }

            return PatientEasyForm;
        }

        /// <summary>
        /// Get a list of EasyFormss by the data in the request.
        /// </summary>
        /// <param name="r">The request to use as a base.</param>
        /// <returns>A list of patientEasyForms matching request.</returns>
        public PatientEasyFormResponse PatientEasyFormGetList(PatientEasyFormRequest r)
        {
            PatientEasyFormResponse response = new PatientEasyFormResponse();

            using (DBCommandWrapper dbCmd = this._Context.GetStoredProcCommandWrapper("PatientEasyForms_Get"))
            {
                // Each filter is added only when set; an id of zero or an unset date or type is
                // left out so the procedure treats it as no restriction.
                if (r.EasyFormId > 0) dbCmd.AddInParameter("EasyFormId", DbType.Int64, r.EasyFormId);
                if (r.CostCenterId > 0) dbCmd.AddInParameter("CostCenterId", DbType.Int64, r.CostCenterId);
                if (r.PatientId > 0) dbCmd.AddInParameter("PatientId", DbType.Int64, r.PatientId);
                if (r.From.HasValue) dbCmd.AddInParameter("From", DbType.DateTime, r.From.Value);
                if (r.Until.HasValue) dbCmd.AddInParameter("Until", DbType.DateTime, r.Until.Value);
                if (r.PatientEasyFormType.HasValue) dbCmd.AddInParameter("EasyFormType", DbType.Int32, (int)r.PatientEasyFormType.Value);


                try
                {
                    using (IDataReader data = this._Context.ExecuteReader(dbCmd))
                    {
                        // The reader is fully consumed inside its using block, so the list is
                        // complete before the connection's reader is closed.
                        response.Data = PatientEasyFormGetList(data);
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
        /// Deletes a PatientEasyForm
        /// </summary>
        /// <param name="EasyFormId">The id of the PatientEasyForm to delete</param>
        public void PatientEasyFormDelete(long EasyFormId)
        {
            try
            {
                using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper("PatientEasyForm_Delete"))
                {
                    // The parameter is named "ID" here, while the get procedure uses "EasyFormId";
                    // each must match its own procedure.
                    wrapper.AddInParameter("ID", DbType.Int64, EasyFormId);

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
