using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Allergy api for document forms disease register and others.
    /// </summary>
    public interface IAllergyService : IService
    {
        /// <summary>
        /// Creates the allergy.
        /// </summary>
        /// <param name="date">The date of the entry.</param>
        void CreateAllergy(System.DateTime date);

        /// <summary>
        /// Updates the allergy.
        /// </summary>
        /// <param name="allergyId">The allergy id.</param>
        void UpdateAllergy(long allergyId);

        /// <summary>
        /// Deletes the allergy.
        /// </summary>
        /// <param name="allergyId">The allergy id.</param>
        void DeleteAllergy(long allergyId);
    }
}
