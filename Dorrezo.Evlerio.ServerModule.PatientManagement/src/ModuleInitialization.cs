/*
 * Plugs the patient management services into the service host. RegisterServices adds nine service
 * types to the supplied collection under string keys, and InitializeModule does nothing.
 */
using Dorrezo.Evlerio.ServerModule.PatientManagement.Allergy;
using Dorrezo.Evlerio.ServerModule.PatientManagement.Vaccination;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.ServerModule.PatientManagement
{
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {

        }


        public void RegisterServices(IServices services)
        {
            services.Add("PatientManagementService", typeof(PatientManagementService));
            services.Add("GenderService", typeof(GenderService));
            services.Add("ContactService", typeof(ContactService));
            services.Add("PatientLinkService", typeof(PatientLinkService));
            services.Add("KvkService", typeof(KvkService));
            services.Add("PatientHistoryService", typeof(PatientHistoryService));
            services.Add("WaitingRoomService", typeof(WaitingRoomService));
            // The allergy and vaccination services are keyed "Allergy" and "Vaccination", without
            // the "Service" suffix the other keys carry, so a key is not always the type name.
            services.Add("Allergy", typeof(AllergyService));
            services.Add("Vaccination", typeof(VaccinationService));
        }
    }
}
