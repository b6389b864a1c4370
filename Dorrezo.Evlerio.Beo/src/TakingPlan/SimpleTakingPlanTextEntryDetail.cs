using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.TakingPlan
{
    /// <summary>
    /// A taking plan (Medikationsplan) filed in the patient record as plain text.
    /// </summary>
    public class SimpleTakingPlanTextEntryDetail : SimpleTextEntryDetail
    {
        public SimpleTakingPlanTextEntryDetail()
        {
        }

        public SimpleTakingPlanTextEntryDetail(string text) : base(text)
        {
        }

        public SimpleTakingPlanTextEntryDetail(long detailId, string text) : base(detailId, text)
        {
        }

        public override SystemEntryType SystemEntryType
        {
            get { return SystemEntryType.SimpleTakingPlanTextEntryDetail; }
            set { }
        }
    }
}
