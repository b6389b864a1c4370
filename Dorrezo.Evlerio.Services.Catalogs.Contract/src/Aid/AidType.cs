namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
    /// <summary>
    /// The kinds of aid types there are.
    /// </summary>
    public enum AidType
    {
        /// <summary>
        /// No type specified.
        /// </summary>
        None = 0,

        /// <summary>
        /// AidGroup object.
        /// </summary>
        Group = 1,

        /// <summary>
        /// AidSubGroup object.
        /// </summary>
        SubGroup = 2,

        /// <summary>
        /// AidType object.
        /// </summary>
        ProductType = 3,

        /// <summary>
        /// AidProduct object.
        /// </summary>
        Product = 4,

        /// <summary>
        /// AidLocation object.
        /// </summary>
        Location = 5,

        /// <summary>
        /// AidManufacturer object.
        /// </summary>
        Manufacturer = 6
    }
}
