using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Information about current Pxs export
	/// </summary>
    public class BeoCommunicationContext : BeoContext
    {
        /// <summary>
        /// Creates a new instance based on the specified passed in and all constraints.
        /// </summary>
        /// <param name="context">Passed in context</param>
		/// <param name="patientAgent">Agent for patient information</param>
        public BeoCommunicationContext(IDtoCommunicationContext context, IPatientManagementAgent patientAgent)
            : base(context)
        {
			Guard.ArgumentNotNull(patientAgent, "patientAgent");

			// Lookups are not checked here; any of them may yield null, and IsValid is where
			// missing values are caught, so callers must check it before use.
			CareProvider = CareProvider.FindByID(context.SelectedCareProviderID);
            CostCenter = CostCenter.FindByID(context.SelectedCostCenterID);
            CostCenterIdentification = context.CostCenterIdentification;
			Patient = patientAgent.GetPatient(context.CurrentPatientID);
			// The identifier is the patient number, an underscore, then the patient GUID; it stays
			// null when no patient was found, which makes IsValid false.
			PatientIdentifier = GetPatientIdentifyer(Patient);		
			User = User.FindByID(context.CurrentUserID);
        }

        /// <summary>
        /// Pxs document care provider
        /// </summary>
        public CareProvider CareProvider { get; private set; }
        /// <summary>
        /// Pxs document cost center
        /// </summary>
        public CostCenter CostCenter { get; private set; }
        /// <summary>
        /// Cost center identification string
        /// </summary>
        public string CostCenterIdentification { get; private set; }
        /// <summary>
        /// Selected patient for Pxs export
        /// </summary>
        public Patient Patient { get; private set; }
		/// <summary>
		/// Patient identifier (combination of patient number and patient guid)
		/// </summary>
		public string PatientIdentifier { get; private set; }
        /// <summary>
        /// Pxs document user
        /// </summary>
        public User User { get; private set; }

        /// <summary>
        /// Returns if underlying values are valid
        /// </summary>
        public override bool IsValid
        {
            // Adds the patient, care provider, cost center, cost center string, user and patient
            // identifier to the base checks; any null or empty one fails the whole context.
            get { return (Patient != null && CareProvider != null && CostCenter != null && !string.IsNullOrEmpty(CostCenterIdentification) && User != null && !string.IsNullOrEmpty(PatientIdentifier)); }
        }

		private static string GetPatientIdentifyer(Patient patient)
		{
			return (patient == null) ? null : patient.PatientNumber + "_" + patient.PatientGuid;
		}
	}
}
