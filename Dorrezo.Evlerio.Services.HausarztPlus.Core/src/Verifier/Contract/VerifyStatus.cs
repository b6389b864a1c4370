namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Equals the results of the different SolutionInterfaceImplementations for Different PLugins
    /// </summary>
    public enum VerifyStatus
    {
        /// <summary>
        /// everything went fine
        /// </summary>
        OK,
        /// <summary>
        /// no Solution can handle the input
        /// </summary>
        UNCHECKED,
        /// <summary>
        /// something went wrong
        /// </summary>
        FAILED,
        /// <summary>
        /// current process has to be restarted
        /// </summary>
        RESTART,
    }
}
