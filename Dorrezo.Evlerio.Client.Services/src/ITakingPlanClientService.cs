using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Interface for opening and deleting TakingPlans
    /// </summary>
    public interface ITakingPlanClientService : IService, ICommonService
    {
        #region  TakingPlan
        /// <summary>
        /// Methode for opening the TakingPlan given
        /// </summary>
        /// <param name="planId">id of the TakingPlan which will be opened</param>
        /// <returns>true, if the TakingPlan could be opened (possibly again), else false</returns>
        bool OpenTakingPlan(long planId);

        /// <summary>
        /// Method for opening BMP of a patient by BMP ID.
        /// </summary>
        /// <param name="BMPId">BMP ID</param>
        /// <param name="PatientId">Patient ID</param>
        /// <returns>True if BMP opened.</returns>
        bool OpenBMPFromID(long BMPId, long PatientId);

        /// <summary>
        /// Method for opening the given TakingPlan
        /// </summary>
        /// <param name="takingPlan">the TakingPlan to open</param>
        /// <param name="FillUpPlan">whether the plan is to be filled up</param>
        bool OpenTakingPlan(Plan takingPlan, bool FillUpPlan);

        /// <summary>
        /// Merges the given TakingPlan with the most recent plan
        /// </summary>
        bool MergePlans(long mostRecentMEP_ID, Plan takingPlan);

        /// <summary>
        /// Merges a scanned BMP with the most recent BMP of the patient
        /// </summary>
        bool MergePlans(long mostRecentBMPID, BMPlan scannedInBMP, long PatientID);

        /// <summary>
        /// Merges a scanned BMP with the most recent BMP of the patient
        /// </summary>
        bool MergePlans(BMPlan mostRecentBMP, BMPlan scannedInBMP, long PatientID);

        /// <summary>
        /// Opens the given BMP of a patient
        /// </summary>
        bool OpenBMP(BMPlan BMP, long PatientId);

        // DELETE TakingPlan including all its associated MedicationPlanEntries
        void DeleteTakingPlan(long takingPlanId);

        /// <summary>
        /// Opens the Marcumar plan
        /// </summary>
        void OpenMarcumarPlan(long marcumarPlanId);

        /// <summary>
        /// Deletes the Marcumar plan of the patient
        /// </summary>
        void DeleteMarcumarPlan(long patientId, long marcumarPlanId);

        /// <summary>
        /// Gets the most recent MEP of the patient
        /// </summary>
        long GetMostRecentMEPForPatient(long PatientID);

        /// <summary>
        /// Gets the id of the most recent BMP of the patient
        /// </summary>
        long GetMostRecentBMPIdByPatient(long PatientID);

        #endregion
       	#region MedicationRebates



        #endregion
    }
}
