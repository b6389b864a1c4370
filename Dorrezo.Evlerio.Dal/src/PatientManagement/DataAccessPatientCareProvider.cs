namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Common.Data;

    /// <summary>
    /// The data access patient care provider.
    /// </summary>
    public class DataAccessPatientCareProvider
    {
        #region Fields

        /// <summary>
        /// The _context.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// Parameter string for PATIENTCAREPROVIDERID
        /// </summary>
        private const string _PatientCareProviderId = "PatientcareProviderId";

        /// <summary>
        /// Parameter string for USERID
        /// </summary>
        private const string _UserId = "UserId";

        /// <summary>
        /// Parameter string for PATIENTID
        /// </summary>
        private const string _PatientId = "PatientId";

        /// <summary>
        /// Parameter string for COSTCENTERID
        /// </summary>
        private const string _CostCenterId = "CostCenterId";

        /// <summary>
        /// Parameter string for CAREPROVIDERID
        /// </summary>
        private const string _CareProviderId = "CareProviderId";

        /// <summary>
        /// Parameter string for CAREPROVIDERNUMBER
        /// </summary>
        private const string _CareProviderNumber = "CareProviderNumber";

        /// <summary>
        /// Stored procedure constant for PM_GETPATIENTCAREPROVIDERLIST
        /// </summary>
        private const string _GetPatientCareProviderList = "PM_GetPatientCareProviderList";

        /// <summary>
        /// Stored procedure constant for PM_GETPATIENTIDLIST
        /// </summary>
        private const string _GetPatientIdListByCostCenter = "PM_GetPatientIdListByCostCenter";

        /// <summary>
        /// Stored procedure constant for PM_SETPATIENTCAREPROVIDER
        /// </summary>
        private const string _SetPatientCareProvider = "PM_SetPatientCareProvider";

        #endregion Fields

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DataAccessPatientCareProvider"/> class.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        public DataAccessPatientCareProvider(DbContext context)
        {
            // The context is kept for the life of this object and every command below is created
            // and run through it, so all calls share its connection settings.
            this._Context = context;
        }

        #endregion Constructors and Destructors

        #region Public Methods and Operators

        /// <summary>
        /// Saves a patient care provider to the DB. Creates or updates, depending on if there is a patient care provider id.
        /// </summary>
        /// <param name="patientCareProvider">
        /// The patient care provider to save.
        /// </param>
        public void SavePatientCareProvider(PatientCareProvider patientCareProvider)
        {
            // Checked before any command is built, so a null argument fails fast without touching
            // the database.
            if (patientCareProvider == null)
            {
                throw new ArgumentNullException("patientCareProvider");
            }

            using (DBCommandWrapper dbCommand = this._Context.GetStoredProcCommandWrapper(_SetPatientCareProvider))
            {
                // The id is always sent, even when zero; the stored procedure alone decides from
                // it whether to insert or update, as the summary describes.
                dbCommand.AddInParameter(_PatientCareProviderId, DbType.Int64, patientCareProvider.PatientCareProviderId);
                dbCommand.AddInParameter(_UserId, DbType.Int64, patientCareProvider.UserId);
                dbCommand.AddInParameter(_PatientId, DbType.Int64, patientCareProvider.PatientId);
                dbCommand.AddInParameter(_CostCenterId, DbType.Int64, patientCareProvider.CostCenterId);
                dbCommand.AddInParameter(_CareProviderId, DbType.Int64, patientCareProvider.CareProviderId);
                // Parameter names must match the stored procedure's parameter names, and the same
                // constants are reused as column names when reading, so renaming one affects both
                // directions.
                dbCommand.AddInParameter(_CareProviderNumber, DbType.String, patientCareProvider.CareProviderNumber);

                // Nothing is read back, so a newly created row's id is not returned to the
                // caller's object.
                this._Context.ExecuteNonQuery(dbCommand);
            }
        }

        /// <summary>
        /// Gets the patient care provider list for a specific user, or all lists if userId is zero.
        /// </summary>
        /// <param name="userId">
        /// The user Id part of the roster DB key.
        /// </param>
        /// <returns>
        /// The list of patient care providers.
        /// </returns>
        public List<PatientCareProvider> GetPatientCareProviderList(long userId)
        {
            // The list is created before the query, so a user with no assignments yields an empty
            // list rather than null.
            List<PatientCareProvider> patientCareProviderList = new List<PatientCareProvider>();
            using (DBCommandWrapper dbCommand = this._Context.GetStoredProcCommandWrapper(_GetPatientCareProviderList))
            {
                // Per the summary, a userId of zero asks the procedure for all lists; the value is
                // passed through unchanged.
                dbCommand.AddInParameter(_UserId, DbType.Int64, userId);

                using (IDataReader data = this._Context.ExecuteReader(dbCommand))
                {
                    // One helper wraps the reader for the whole loop; it reads the current row, so
                    // it must only be used after Read returns true.
                    DataReaderHelper dr = new DataReaderHelper(data);
                    while (data.Read())
                    {
                        patientCareProviderList.Add(GetPatientCareproviderData(dr));
                    }
                }
            }

            return patientCareProviderList;
        }

        /// <summary>
        /// Gets a list of patient ids matching the criteria given by the costCenterId.
        /// </summary>
        /// <param name="costCenterId">
        /// The cost Center Id.
        /// </param>
        /// <returns>
        /// The list of patient ids.
        /// </returns>
        public List<long> GetPatientIdListByCostCenter(long costCenterId)
        {
            // An unknown cost center or one without patients gives an empty list, not null.
            List<long> patientIdList = new List<long>();
            using (DBCommandWrapper dbCommand = this._Context.GetStoredProcCommandWrapper(_GetPatientIdListByCostCenter))
            {
                dbCommand.AddInParameter(_CostCenterId, DbType.Int64, costCenterId);

                using (IDataReader data = this._Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper dr = new DataReaderHelper(data);
                    while (data.Read())
                    {
                        // Ids are added in the order the procedure returns them; duplicates are
                        // not removed here.
                        patientIdList.Add(GetPatientId(dr));
                    }
                }
            }

            return patientIdList;
        }

        #endregion Public Methods and Operators

        #region Methods

        /// <summary>
        /// Gets the patient care provider object from the datareader, helped buy datareaderHelper
        /// </summary>
        /// <param name="drh">
        /// The data reader helper.
        /// </param>
        /// <returns>
        /// The patient care provider.
        /// </returns>
        private PatientCareProvider GetPatientCareproviderData(DataReaderHelper drh)
        {
            PatientCareProvider pcp = new PatientCareProvider();
            // Column names are taken from the parameter constants, so the procedure's result set
            // must use exactly these names, including the casing of "PatientcareProviderId".
            pcp.PatientCareProviderId = drh.GetInt64(_PatientCareProviderId);
            pcp.UserId = drh.GetInt64(_UserId);
            pcp.PatientId = drh.GetInt64(_PatientId);
            pcp.CostCenterId = drh.GetInt64(_CostCenterId);
            pcp.CareProviderId = drh.GetInt64(_CareProviderId);
            // Unlike the other readers in this folder, the non-Safe getters are used here, so
            // every column is expected to be present in the result.
            pcp.CareProviderNumber = drh.GetString(_CareProviderNumber);
            return pcp;
        }

        /// <summary>
        /// Gets the patient id from the datareader with the help of the datareaderHelper
        /// </summary>
        /// <param name="drh">
        /// The data Reader Helper.
        /// </param>
        /// <returns>
        /// The patient id.
        /// </returns>
        private long GetPatientId(DataReaderHelper drh)
        {
            // Only the PatientId column is read; any other columns in the result set are ignored.
            return drh.GetInt64(_PatientId);
        }

        #endregion Methods
    }
}
