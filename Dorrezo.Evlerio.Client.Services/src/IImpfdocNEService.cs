/*
 * Declares the vaccination tool calls: the status lookup and both display calls each take patient,
 * care provider and cost center, while start, the machine check and ReinitSettings take no
 * arguments.
 */
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IImpfdocNEService : IService, ICommonService
    {
        ImpfdocNEImpfstatus GetImpfdocNEAmpelstatus(Patient patient, CareProvider careProvider, CostCenterBase costcenter);
        void StartImpfdocNE();
        void ShowImpfdocNEImpfpass(Patient patient, CareProvider careProvider, CostCenterBase costcenter);
        void ShowImpfdocNEImpfstatus(Patient patient, CareProvider careProvider, CostCenterBase costcenter);
        bool IsImpfdocNE_EnabledOnThisMachine();
        void ReinitSettings();
    }
	
}
