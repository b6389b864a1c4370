/*
 * Exposes prescription handling as a host module, registering PrescriptionService's type under the
 * name "Medication.Prescription"; its initialization step does nothing.
 */
using Dorrezo.Evlerio.ServiceHostCore;


namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core
{
    public class PrescriptionModule : IServiceModule, Dorrezo.Common.IModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            // The type itself is passed, not an instance.
            services.Add("Medication.Prescription", typeof (PrescriptionService));
        }
        
    }
}
