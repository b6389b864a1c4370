namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Interface to provide verification of given data
    /// </summary>
    public interface IVerifierService
    {
        /// <summary>
        /// Checks the specified data.
        /// </summary>
        /// <param name="dataToVerify">The data to verify.</param>
        /// <returns>the status of the verification depending on found errors during processing</returns>
        VerifyStatus Check(VerifierData dataToVerify);

        /// <summary>
        /// Checks the specified data against a specific check type.
        /// </summary>
        /// <param name="dataToVerify">The data to verify.</param>
        /// <param name="type">The type of check, that should be performed</param>
        /// <returns>
        /// the status of the verification depending on found errors during processing for the given ChecktType
        /// </returns>
        VerifyStatus Check(VerifierData dataToVerify, CheckType type);
    }
}
