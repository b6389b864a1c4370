using System;
using System.Data;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.Common;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    /// <summary>
    /// Doman Data Access Layer for Gender
    /// </summary>
    public class DataAccessGender
    {
        private DbContext _Context;
        /// <summary>
        /// Constructor for DataAccessGender
        /// </summary>
        /// <param name="context">Db Context</param>
        public DataAccessGender(DbContext context)
        {
            _Context = context;
        }

        /// <summary>
        /// Gets gender for a first name
        /// </summary>
        /// <param name="firstName">First name</param>
        /// <returns>Gender</returns>
        public GenderDef GetGender(string firstName)
        {
            // NotSpecified is the starting value, though ExtractGenderDef itself falls back to the
            // enum default when no row is found.
            GenderDef def = GenderDef.NotSpecified;
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("get_gender"))
            {
                cmd.AddInParameter("FirstName", DbType.String, firstName);
                using (IDataReader dataReader = _Context.ExecuteReader(cmd))
                {
                    def = this.ExtractGenderDef(dataReader);
                }
            }
            return def;
        }

        /// <summary>
        /// Sets gender by first name
        /// </summary>
        /// <param name="firstName">First name</param>
        /// <param name="gender">Gender</param>
        public void SetGender(string firstName, GenderDef gender)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("set_gender"))
            {
                cmd.AddInParameter("FirstName", DbType.String, firstName);
                // The gender is sent as its short number under a string type.
                cmd.AddInParameter("Gender", DbType.String, Convert.ToInt16(gender));
                _Context.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Creates an firstname-gendercombination
        /// </summary>
        /// <param name="firstName">First name</param>
        /// <param name="gender">Gender</param>
        public void CreateGenderAssoc(string firstName, GenderDef gender)
        {
            // Uses the same set_gender procedure as SetGender, so creating and setting send
            // identical calls.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("set_gender"))
            {
                cmd.AddInParameter("FirstName", DbType.String, firstName);
                cmd.AddInParameter("Gender", DbType.String, Convert.ToInt16(gender));
                _Context.ExecuteNonQuery(cmd);
            }
        }

        private GenderDef ExtractGenderDef(IDataReader data)
        {
            if (data.Read())
            {
                // The first column of the first row is taken as the gender number; further rows
                // are ignored.
                return (GenderDef)data.GetInt32(0);
            }
            return default(GenderDef);
        }
    }
}
