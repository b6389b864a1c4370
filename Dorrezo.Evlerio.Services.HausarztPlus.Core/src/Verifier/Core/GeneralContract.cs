using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core
{
    /// <summary>
    /// Contract implementation for HausarztPlus general functions (without specific contract, e.g. for UI-validation).
    /// </summary>
    public class GeneralContract : AbstractContract
    {
        /// <summary>
        /// The contract's identifying name and version are taken over unchanged; the suffix stays
        /// empty and every check goes to a new GeneralVerifier.
        /// </summary>
        public GeneralContract(VerifierContract contract)
            : base()
        {
            _ContractOID = contract.IdentifyingName; 
            _ContractVersion = contract.Version;     
            _ContractSuffix = "";
            _ContractVerifier = new GeneralVerifier();
        }
    }
}
