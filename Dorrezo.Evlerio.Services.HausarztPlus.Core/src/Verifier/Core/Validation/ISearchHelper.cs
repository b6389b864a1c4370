using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// T represents the type of the data that is being filtered
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ISearchHelper<T>
    {
        /// <summary>
        /// Gets all same elements for ziffer.
        /// </summary>
        /// <param name="elementToSearch">The element to search.</param>
        /// <param name="dataSource">The complete datasource to search the element in.</param>
        /// <returns>a new dataset with all equal elements of the given type</returns>
        List<T> GetAllElementsForZiffer(T elementToSearch, List<T> dataSource);
    }
}
