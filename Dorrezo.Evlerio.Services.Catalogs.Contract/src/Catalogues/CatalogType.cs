namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues
{
    /// <summary>
    /// The kinds of catalogues an entry can come from.
    /// </summary>
    public enum CatalogType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// AllergyObservation
        /// </summary>
        AllergyObservation = 1,
        /// <summary>
        /// Vaccination
        /// </summary>
        Vaccination = 2,
        /// <summary>
        /// VaccinationCombination
        /// </summary>
        VaccinationCombination = 3
    }
}
