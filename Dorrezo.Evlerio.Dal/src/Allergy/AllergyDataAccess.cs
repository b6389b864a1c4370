/*
 * Reads, inserts, updates and deletes allergy records through stored procedures run on the
 * DbContext given to the constructor. GetAllergyById maps the first returned row with
 * SetAllergyData. InsertAllergy and UpdateAllergy both build their parameters with GetAllergyData.
 * The allergy's AllergyId decides which identifying parameters are sent: zero or less sends the
 * patient, cost center and care provider ids, and a positive value sends the AllergyId itself.
 */
using System;
using System.Data;
using Dorrezo.Evlerio.Beo.Allergy;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.Allergy
{
    public class AllergyDataAccess
    {
        #region Variables
        /// <summary>
        /// Set once in the constructor; every command in this class is created and executed through
        /// it.
        /// </summary>
        private DbContext _Context;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AllergyDataAccess( DbContext context )
        {
            // Rejecting null here means no later method has to check the context.
            if (context == null)
            {
                throw new ArgumentNullException( "context" );
            }

            _Context = context;
        }

        public Dorrezo.Evlerio.Beo.Allergy.Allergy GetAllergyById(long allergyId)
        {
            // Stays null when the procedure returns no row, so callers must check for null.
            Dorrezo.Evlerio.Beo.Allergy.Allergy allergy = null;
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("Alg_GetAllergyById"))
            {
                cmd.AddInParameter("AllergyId", DbType.Int64, allergyId);
                using (System.Data.IDataReader dataReader = _Context.ExecuteReader(cmd))
                {
                    // Only the first row is mapped; any further rows are ignored.
                    if (dataReader.Read())
                    {
                        var r = new DataReaderHelper(dataReader);
                        allergy  = SetAllergyData(r);
                    }
                }
            }
            return allergy;
        }

        /// <summary>
        /// Columns are read by name, so the procedure's result must use exactly these column names;
        /// the three Int64 columns are read without the second argument that the date and text
        /// columns get.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Allergy.Allergy  SetAllergyData(DataReaderHelper drh)
        {
            return new Dorrezo.Evlerio.Beo.Allergy.Allergy()
            {
                AllergyId = drh.GetInt64("AllergyId"),
                Date = drh.GetDateTime("Date", 0),
                Code = drh.GetString("Code", 0),
                Name = drh.GetString("Name", 0),
                Description = drh.GetString("Description", 0),
                PatientId = drh.GetInt64("PatientId"),
                CostCenterId = drh.GetInt64("CostCenterId"),
                CareProviderId = drh.GetInt64("CareProviderId")
            };
        }

        public long InsertAllergy(Dorrezo.Evlerio.Beo.Allergy.Allergy allergy)
        {
            // The value returned is the procedure's scalar unboxed as Int64, so that first column
            // must come back as a 64-bit integer for the cast to succeed.
            long allergyId = -1;
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("Alg_InsertAllergy"))
            {
                // The allergy needs AllergyId zero or less here, so that GetAllergyData adds
                // PatientId, CostCenterId and CareProviderId instead of AllergyId.
                this.GetAllergyData(allergy, cmd);
                allergyId = (Int64)_Context.ExecuteScalar(cmd);
            }

            return allergyId;
        }

        private void GetAllergyData(Dorrezo.Evlerio.Beo.Allergy.Allergy allergy, DBCommandWrapper command)
        {
            // Example: AllergyId 0 sends PatientId, CostCenterId, CareProviderId, Date, Code, Name
            // and Description; AllergyId 42 sends AllergyId, Date, Code, Name and Description.
            if (allergy.AllergyId <= 0)
            {
                this.GetInsertAllergyData(allergy, command);
            }
            else
            {
                command.AddInParameter("AllergyId", System.Data.DbType.Int64, allergy.AllergyId);
            }
            command.AddInParameter("Date", System.Data.DbType.DateTime, allergy.Date);
            command.AddInParameter("Code", System.Data.DbType.String, allergy.Code);
            command.AddInParameter("Name", System.Data.DbType.String, allergy.Name);
            command.AddInParameter("Description", System.Data.DbType.String, allergy.Description);
        }

        /// <summary>
        /// These ownership ids are sent only for new records, so an update never passes them.
        /// </summary>
        private void GetInsertAllergyData(Dorrezo.Evlerio.Beo.Allergy.Allergy allergy, DBCommandWrapper command)
        {
            command.AddInParameter("PatientId", System.Data.DbType.Int64, allergy.PatientId);
            command.AddInParameter("CostCenterId", System.Data.DbType.Int64, allergy.CostCenterId);
            command.AddInParameter("CareProviderId", System.Data.DbType.Int64, allergy.CareProviderId);
        }

        public void UpdateAllergy(Dorrezo.Evlerio.Beo.Allergy.Allergy allergy)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("Alg_UpdateAllergy"))
            {
                // The allergy must carry its stored positive id, so that the AllergyId parameter
                // is the one added.
                GetAllergyData(allergy, cmd);
                _Context.ExecuteNonQuery(cmd);
            }
        }

        public void DeleteAllergy(long allergyId)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("Alg_DeleteAllergy"))
            {
                cmd.AddInParameter("AllergyId", System.Data.DbType.Int64, allergyId);
                _Context.ExecuteNonQuery(cmd);
            }
        }

    }

    
}
