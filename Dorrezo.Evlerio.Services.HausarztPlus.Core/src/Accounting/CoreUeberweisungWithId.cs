using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting
{
    /// <summary>
    /// Represents the core <see cref="Ueberweisung"/> with its referenced id
    /// </summary>
    internal class CoreUeberweisungWithId
    {
        /// <summary>
        /// Gets or sets the ueberweisung. 
        /// </summary>
        /// <returns>
        /// The core ueberweisung.
        /// </returns>
        public Ueberweisung Ueberweisung { get; set; }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <returns>
        /// The id of the core ueberweisung.
        /// </returns>
        public long Id { get; set; }
    }
}
