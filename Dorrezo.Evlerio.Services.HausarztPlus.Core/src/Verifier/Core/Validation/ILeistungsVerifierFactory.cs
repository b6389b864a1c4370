using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// LeistungsVerifierFactory interface definition
    /// </summary>
    public interface ILeistungsVerifierFactory
    {
        /// <summary>
        /// Gets the verifier for contract
        /// </summary>
        /// <param name="contract">The contract.</param>
        /// <param name="feeAnnex">The fee annex.</param>
        /// <param name="isProxyParticipation">if set to <c>true</c> [is proxy participation].</param>
        /// <param name="leistungen">The leistungen.</param>
        /// <param name="category"><see cref="ValidationCategory"/> for all the <see cref="Verifier&lt;T&gt;"/>s to be built</param>
        /// <returns>an aggregation of all the created&lt;Leistungs&gt;<see cref="Verifier&lt;T&gt;">Verifiers</see> needed</returns>
        Verifier<VerifierLeistung>[] GetVerifierFor(string contract, string feeAnnex, bool isProxyParticipation, VerifierLeistung[] leistungen, ValidationCategory category);
    }
}
