using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.TakingPlan
{
    /// <summary>
    /// Base of the patient record entries of a taking plan (Medikationsplan).
    /// </summary>
    public abstract class AbstractTakingPlanPatientRecordEntryDetail : AbstractPatientRecordEntryDetail
    {
    }
}
