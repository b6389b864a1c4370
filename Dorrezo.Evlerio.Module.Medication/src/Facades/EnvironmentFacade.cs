namespace Dorrezo.Evlerio.Module.Medication.Facades
{
    using System;
    using Beo.PatientManagement;
    using Client.Services;
    using Security;

    /// <summary>
    /// Implements shared access to desktop environment properties.
    /// </summary>
    internal class EnvironmentFacade : AbstractFacade, IDisposable
    {
        /// <summary>
        /// Gets the current CareProvider.
        /// </summary>
        /// <returns>The current rareprovider or null if it is not available.</returns>
        protected internal virtual CareProvider GetCurrentCareProvider()
        {
            var userMgmtTask = this.GetTask<IUserManagementService>();

            return userMgmtTask.SelectedCareProvider;
        }

        /// <summary>
        /// Gets the current CostCenter.
        /// </summary>
        /// <returns>The current costcenter or null if it is not available.</returns>
        protected internal virtual CostCenterBase GetCurrentCostCenter()
        {
            var userMgmtTask = this.GetTask<IUserManagementService>();

            return userMgmtTask.GetSelectedCostCenter();
        }

        /// <summary>
        /// Gets the current Patient.
        /// </summary>
        /// <returns>The current patient or null if it is not available.</returns>
        protected internal virtual Patient GetCurrentPatient()
        {
            var patientTask = this.GetTask<IPatientRecordService>();
            return patientTask.CurrentPatient;
        }

        /// <summary>
        /// Gets the current user.
        /// </summary>
        /// <returns>The user or null if it is not available.</returns>
        protected internal User GetCurrentUser()
        {
            // World.Instance may be null before startup finishes; the user is then reported as
            // unavailable.
            return World.Instance == null ? null : World.Instance.CurrentUser;
        }

        /// <summary>
        /// Checks if the current patient is a private patient.
        /// </summary>
        /// <param name="isPrivate">Returns true if the current patient is a private patient or false otherwise.</param>
        /// <returns>True if the status could be determined, false otherwise.</returns>
        protected internal virtual bool TryCheckCurrentPatientIsPrivate(out bool isPrivate)
        {
            long costCenterID;

            var patient = this.GetCurrentPatient();
            // Both a patient and a selected cost center are required. The cost center ID is only
            // checked for presence and is not used afterwards.
            if (patient == null || !this.TryGetCostCenterID(out costCenterID))
            {
                isPrivate = false;
                return false;
            }

            // This uses the service manager directly instead of GetTask, so a missing schein
            // service does not throw and the check falls back to the insurance type.
            var scheinTask = ServiceManager.GetService<IScheinManagementService>();
            var scheinIsAvailable = false;

            if (scheinTask != null)
            {
                // fix to differ for certain schein instances only
                scheinIsAvailable = scheinTask.CurrentSchein is Beo.ScheinManagement.BGSchein
                                    || scheinTask.CurrentSchein is Beo.ScheinManagement.PrivatSchein
                                    || scheinTask.CurrentSchein is Beo.ScheinManagement.IGELSchein;
            }

            // A BG, private or IGeL schein makes the patient count as private even when the
            // patient's insurance type is statutory.
            isPrivate = scheinIsAvailable || patient.GetInsuranceType() == InsuranceTypes.Private;
            return true;
        }

        /// <summary>
        /// Gets the currently selected CareProvider id.
        /// </summary>
        /// <param name="careProviderID">Gets set to the id of the selected careProvider.</param>
        /// <returns>True if the value could be determined.</returns>
        protected internal virtual bool TryGetCareProviderID(out long careProviderID)
        {
            var careProv = this.GetCurrentCareProvider();
            if (careProv == null)
            {
                // On failure the out value is 0. Callers must check the return value instead of
                // treating 0 as an ID.
                careProviderID = 0;
                return false;
            }

            careProviderID = careProv.ID;
            return true;
        }

        /// <summary>
        /// Gets the currently selected CostCenter id.
        /// </summary>
        /// <param name="costCenterID">Gets set to the id of the selected costcenter.</param>
        /// <returns>True if the value could be determined.</returns>
        protected internal virtual bool TryGetCostCenterID(out long costCenterID)
        {
            var costCenter = this.GetCurrentCostCenter();
            if (costCenter == null)
            {
                costCenterID = 0;
                return false;
            }

            costCenterID = costCenter.ID;
            return true;
        }

        /// <summary>
        /// Gets the currently selected patient id.
        /// </summary>
        /// <param name="patientID">Gets set to the id of the selected patient.</param>
        /// <returns>True if the value could be determined.</returns>
        protected internal virtual bool TryGetCurrentPatientID(out long patientID)
        {
            var patient = this.GetCurrentPatient();
            if (patient == null)
            {
                patientID = 0;
                return false;
            }

            patientID = patient.PatientID;
            return true;
        }

        /// <summary>
        /// Gets the current user id.
        /// </summary>
        /// <param name="userID">Gets set to the id of the current user.</param>
        /// <returns>True if the value could be determined.</returns>
        protected internal virtual bool TryGetCurrentUserID(out long userID)
        {
            var user = this.GetCurrentUser();
            if (user == null)
            {
                userID = 0;
                return false;
            }

            userID = user.ID;
            return true;
        }

        /// <summary>
        /// Provides a way to DisposeClose resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
