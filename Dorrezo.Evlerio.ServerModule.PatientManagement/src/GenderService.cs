/*
 * A web service that maps first names to a GenderDef, reading, setting or creating the
 * name-to-gender entry through DataAccessGender. Each call opens its own DbContext, disposes it on
 * return and opens no explicit transaction.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Common.Data;
using System.Web.Services;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.PatientManagement
{
    [WebService(Name = "GenderService", Namespace = "http://healthvendor.example/p4m")]
    [Policy("ServerPolicy")]
    public class GenderService : IGenderService
    {
        #region IGenderService Members
        public GenderDef GetGender(string firstName)
        {
            var gender = GenderDef.Female;
            using (DbContext dbContext = new DbContext())
            {
                gender = (new DataAccessGender(dbContext)).GetGender(firstName);
            }

            return gender;
        }

        public void SetGender(string firstName, GenderDef gender)
        {
            using (DbContext dbContext = new DbContext())
            {
                (new DataAccessGender(dbContext)).SetGender(firstName, gender);
            }
        }

        /// <summary>
        /// Takes the same arguments as SetGender and differs only in which DataAccessGender method
        /// it calls.
        /// </summary>
        public void CreateGenderAssoc(string firstName, GenderDef gender)
        {
            using (DbContext dbContext = new DbContext())
            {
                (new DataAccessGender(dbContext)).CreateGenderAssoc(firstName, gender);
            }
        }
        #endregion IGenderService Members
    }
}
