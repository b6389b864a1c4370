namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Interface for verifier
    /// </summary>
    public interface IVerifier
    {
        /// <summary>
        /// Checks the input data of the patient.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="patientIndex">The index of the patient.</param>
        /// <returns>The verification status.</returns>
        VerifyStatus Check(VerifierData request, int patientIndex);

        /// <summary>
        /// Checks the patients.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="patientIndex">The index of the patient.</param>
        /// <returns>The verification status.</returns>
        VerifyStatus CheckPatientData(VerifierData data, int patientIndex);

        /// <summary>
        /// Checks the leistungen.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="patientIndex">The index of the patient.</param>
        /// <returns>The verification status.</returns>
        VerifyStatus CheckLeistungen(VerifierData data, int patientIndex);

        /// <summary>
        /// Checks the verordnungs data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="patientIndex">The index of the patient.</param>
        /// <returns>The verification status.</returns>
        VerifyStatus CheckVerordnungsData(VerifierData data, int patientIndex);

        /// <summary>
        /// Reports the error.
        /// </summary>
        /// <param name="error">The error.</param>
        void ReportError(VerifierError error);
    }
}
