using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.TakingPlan
{
    /// <summary>
    /// Base of the patient record entries of a Marcumar plan.
    /// </summary>
    public abstract class AbstractMarcumarPlanPatientRecordEntryDetail : AbstractPatientRecordEntryDetail
    {
    }
}
