/*
 * Allergy observation catalogue entry that carries only the fields it inherits from
 * CatalogueEntryBase.
 */
using System;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues
{
    /// <summary>
    /// CAllergyObservationRecord 
    /// </summary>
    [Serializable]
    public class CAllergyObservationRecord : CatalogueEntryBase
    {
        #region Constructors

        /// <summary>
        /// Sets nothing, so CatalogType stays Unknown until assigned.
        /// </summary>
        public CAllergyObservationRecord()
        {

        }

        #endregion 
    }
}
