/*
 * Common base for the module's queries, resolving services through ServiceManager. Guard rejects a
 * null service, so a missing registration fails at lookup rather than at first use. The virtual
 * getters let derived queries supply other service instances, and GetIdOfCurrentPatient reads the
 * patient ID from the patient record service.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using System;

namespace Dorrezo.Evlerio.Module.Aid.Model
{
    internal abstract class Query
    {
        protected Int64 GetIdOfCurrentPatient ()
        {
            return GetPatientRecordService().GetCurrentPatientID();
        }

        protected virtual IMedicamentPrescriptionService GetPrescriptionService ()
        {
            return GetService<IMedicamentPrescriptionService>();
        }

        protected virtual IPatientRecordService GetPatientRecordService ()
        {
            return GetService<IPatientRecordService>();
        }

        protected virtual IAidService GetAidService ()
        {
            return GetService<IAidService>();
        }

        protected virtual IUserManagementService GetUserService ()
        {
            return GetService<IUserManagementService>();
        }

        private T GetService<T> () where T : class
        {
            T service = Dorrezo.Common.Services.ServiceManager.GetService<T>();
            AssertServiceIsValid(service);
            return service;
        }

        private void AssertServiceIsValid<T> (T service)
        {
            Guard.ArgumentNotNull(service, "service");
        }
    }
}
