using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.TakingPlan
{
    /// <summary>
    /// A Marcumar plan filed in the patient record as plain text.
    /// </summary>
    public class SimpleMarcumarPlanTextEntryDetail : SimpleTextEntryDetail
    {
        public SimpleMarcumarPlanTextEntryDetail()
        {
        }

        public SimpleMarcumarPlanTextEntryDetail(string text) : base(text)
        {
        }

        public SimpleMarcumarPlanTextEntryDetail(long detailId, string text) : base(detailId, text)
        {
        }

        public override SystemEntryType SystemEntryType
        {
            get { return SystemEntryType.SimpleMarcumarPlanTextEntryDetail; }
            set { }
        }
    }
}
