using System;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting
{
    /// <summary>
    /// represents the <see cref="Rezept"/> with its referenced guid
    /// </summary>
    internal class CoreRezeptWithGuid
    {
        /// <summary>
        /// Gets or sets the rezept. 
        /// </summary>
        /// <returns>
        /// The core rezept.
        /// </returns>
        public Rezept Rezept { get; set; }

        /// <summary>
        /// Gets or sets the guid. 
        /// </summary>
        /// <returns>
        /// The guid of the core rezept.
        /// </returns>
        public Guid Guid { get; set; }
    }
}
