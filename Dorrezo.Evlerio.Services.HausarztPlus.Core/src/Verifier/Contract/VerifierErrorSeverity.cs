namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// error severity for verifier errors
    /// </summary>
    public enum VerifierErrorType
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,
        /// <summary>
        /// Warning Verifier errors
        /// </summary>
        Warning, 
        /// <summary>
        /// Fatal Verifier errors
        /// </summary>
        Fatal, 
        /// <summary>
        /// Information Verifier errors
        /// </summary>
        Information,
        /// <summary>
        /// Question Verifier errors
        /// </summary>
        Question
    }
    /// <summary>
    /// holds informations about the context in which the error occured
    /// </summary>
    public enum VerifierErrorIdentity
    {
        /// <summary>
        /// none.
        /// </summary>
        None = 0,
        /// <summary>
        /// verifier error caused by a Leistung
        /// </summary>
        Leistung, 
        /// <summary>
        /// verifier error caused by a diagnosis
        /// </summary>
        Diagnosis ,
        /// <summary>
        /// verifier error caused by a practice fee
        /// </summary>
        PracticeFee
    }
}
