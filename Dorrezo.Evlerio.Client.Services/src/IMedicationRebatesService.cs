/*
 * Declares a single request and response call for rebates; unlike the other services here, it
 * extends neither IService nor any other interface.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Common.Services;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IMedicationRebatesService
    {
        ProcessRebatesResponse ProcessRebates(ProcessRebatesRequest request);
    }
}
