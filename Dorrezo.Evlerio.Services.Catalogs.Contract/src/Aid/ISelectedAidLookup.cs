using System;


namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
    /// <summary>
    /// Interface to be used with all the aid data types and help in sorting/filtering.
    /// </summary>
    public interface ISelectedAidLookup
    {
        /// <summary>
        /// The identification value for this AidType object.
        /// </summary>
        Guid Id { get; set; }

        /// <summary>
        /// The displayable name for this AidType object.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// The AidType for this object.
        /// </summary>
        AidType Type { get; }
    }
}
