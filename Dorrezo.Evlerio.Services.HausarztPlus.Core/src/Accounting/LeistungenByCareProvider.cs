using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting
{
    /// <summary>
    /// Holds information about all used leistungen for a given Lanr
    /// </summary>
    public class LeistungenByCareProvider
    {
        /// <summary>
        /// Gets or sets the name of the identifying contract.
        /// </summary>
        /// <value>
        /// The name of the identifying contract.
        /// </value>
        internal string IdentifyingContractName { get; set; }

        /// <summary>
        /// Gets or sets the name of the fee annex identifying contract.
        /// </summary>
        /// <value>
        /// The name of the fee annex identifying contract.
        /// </value>
        internal string FeeAnnexIdentifyingContractName { get; set; }

        /// <summary>
        /// Gets or sets the leistungen.
        /// </summary>
        /// <value>
        /// The leistungen.
        /// </value>
        internal IList<Beo.Leistungsvergabe.Leistung> Leistungen { get; set; }

        /// <summary>
        /// Gets or sets the lanr.
        /// </summary>
        /// <value>
        /// The lanr.
        /// </value>
        internal string Lanr { get; set; }
    }
}
