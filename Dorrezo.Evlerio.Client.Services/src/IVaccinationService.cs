/*
 * Vaccination operations: creating one takes a date, while updating and deleting one address an
 * existing vaccination by its id.
 */
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IVaccinationService : IService, ICommonService
    {
        void CreateVaccination(System.DateTime date);
        void UpdateVaccination(long vaccinationId);
        void DeleteVaccination(long vaccinationId);
    }
}
