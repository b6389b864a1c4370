using System;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.PatientManagement.Links;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Data;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.PatientManagement
{
    /// <summary>
    /// Each operation uses a fresh DbContext and no explicit transaction; multi-step changes to
    /// links are not grouped here.
    /// </summary>
    [WebService(Name = "PatientLinkService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class PatientLinkService : IPatientLinkService, IDisposable
    {
        #region IPatientLinkService Members

        /// <summary>
        /// Gets a list of patient links for the specified patient ID.
        /// </summary>
        /// <param name="patientID">The patient ID.</param>
        public PatientLink[] GetPatientLinks(long patientID)
        {
            using (var dbContext = new DbContext())
            {
                // ToArray materialises the results before the context is disposed, so the returned
                // array does not depend on an open connection.
                return new DataAccessPatientLink(dbContext)
                    .GetPatientLinks(patientID).ToArray();
            }
        }


        /// <summary>
        /// Deletes a patient link for the specified patient link ID.
        /// </summary>
        /// <param name="patientLinkID">The patient link ID.</param>
        public void DeletePatientLink(long patientLinkID)
        {
            using (var dbContext = new DbContext())
            {
                new DataAccessPatientLink(dbContext)
                    .DeletePatientLink(patientLinkID);
            }
        }


        /// <summary>
        /// Creates the patient link.
        /// </summary>
        /// <param name="link">The patient link to be created.</param>
        public long CreatePatientLink(PatientLink link)
        {
	        using (var dbContext = new DbContext())
	        {
		        // Returns the new link's ID as produced by the data access layer.
		        return new DataAccessPatientLink(dbContext).CreatePatientLink(link);
	        }
        }

        /// <summary>
        /// Updates the patient link.
        /// </summary>
        /// <param name="link">The patient link to be updated.</param>
        public void UpdatePatientLink(PatientLink link)
        {
            using (var dbContext = new DbContext())
            {
                new DataAccessPatientLink(dbContext).UpdatePatientLink(link);
            }
        }

        #endregion

        public void Dispose()
        {

        }
    }
}
