using System;
using System.Data;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    /// <summary>
    /// Class for contact data access for Employment state
    /// </summary>
    public class DataAccessEmploymentState
    {
        private DbContext _Context;

        /// <summary>
        /// Constructor for Data access
        /// </summary>
        /// <param name="ctx">DB Context</param>
        public DataAccessEmploymentState(DbContext ctx)
        {
            if (ctx == null) throw new ArgumentNullException("ctx");
            _Context = ctx;
        }

        /// <summary>
        /// Method to insert a patient's employment state in database
        /// </summary>
        /// <param name="state">Employment state to be inserted</param>
        /// <returns>generated employment id</returns>
        public long InsertEmploymentState(EmploymentState state)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_InsertEmploymentState"))
            {
                GetEmploymentStateParameter(state, cmd);
                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    if (reader.Read())
                    {
                        return reader.GetInt64(0);
                    }
                }
            }
            // -1 is returned when the procedure yields no row, so callers cannot treat every
            // result as a valid new id.
            return -1;
        }

        /// <summary>
        /// Method to update Employment state in database
        /// </summary>
        /// <param name="state">Employment state to be updated</param>
        public void UpdateEmploymentState(EmploymentState state)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_UpdateEmploymentState"))
            {
                GetEmploymentStateParameter(state, cmd);
                _Context.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Gets employment state of patient.
        /// </summary>
        /// <param name="patientId">Patient Id</param>
        /// <returns>Employment state</returns>
        public EmploymentState GetEmploymentStateOfPatient(long patientId)
        {
            // Stays null when the patient has no employment state row.
            EmploymentState state = null;
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_GetEmploymentStateOfPatient"))
            {
                cmd.AddInParameter("PatientId", DbType.Int64, patientId);
                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    if (reader.Read())
                    {
                        state = this.SetEmploymentStateData(reader);
                    }
                }
            }
            return state;
        }

        /// <summary>
        /// Method to gett database store procedure input parameters
        /// </summary>
        /// <param name="state">Employment state object</param>
        /// <param name="command">Db command wrapper to get parameters</param>
        private void GetEmploymentStateParameter(EmploymentState state, DBCommandWrapper command)
        {
            // A positive id means an existing record; the id parameter is sent only then, and the
            // patient id only for a new one, so insert and update procedures get different
            // parameter sets.
            if (state.EmploymentStateId > 0)
            {
                command.AddInParameter("EmploymentStateId", DbType.Int64, state.EmploymentStateId);
            }
            command.AddInParameter("Employed", DbType.Boolean, state.Employed);
            command.AddInParameter("WeeklyWorkingHours", DbType.Double, state.WeeklyWorkingHours);
            command.AddInParameter("EmployedAs", DbType.String, state.EmployedAs);
            command.AddInParameter("EmploymentType", DbType.Int32, state.EmploymentType);
            command.AddInParameter("EmploymentCondition", DbType.Int32, state.EmploymentCondition);
            command.AddInParameter("Specifics", DbType.String, state.Specifics);
            command.AddInParameter("Date", DbType.DateTime, state.Date);
            if (state.EmploymentStateId <= 0)
            {
                command.AddInParameter("PatientId", DbType.Int64, state.PatientId);
            }
        }

        /// <summary>
        /// Method to get EmploymentState of patient
        /// </summary>
        /// <param name="data">data reader</param>
        /// <returns>Employment State object</returns>
        private EmploymentState SetEmploymentStateData(IDataReader data)
        {
            DataReaderHelper drh = new DataReaderHelper(data);
            EmploymentState state = new EmploymentState();
            state.EmploymentStateId = drh.GetInt64("EmploymentStateId");
            state.Employed = drh.GetBoolean("Employed");
            state.EmployedAs = drh.GetString("EmployedAs");
            state.WeeklyWorkingHours = drh.GetDouble("WeeklyWorkingHours");
            state.EmploymentType = (EmploymentType)drh.GetInt32("EmploymentType");
            // EmploymentCondition is cast to EmploymentType, as the stored column is read here.
            state.EmploymentCondition = (EmploymentType)drh.GetInt32("EmploymentCondition");
            state.Specifics = drh.GetString("Specifics");
            state.Date = drh.GetDateTime("Date");
            state.PatientId = drh.GetInt64("PatientId");
            return state;
        }
    }
}
