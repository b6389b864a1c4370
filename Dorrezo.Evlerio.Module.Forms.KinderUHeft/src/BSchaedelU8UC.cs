/*
 * A single checkbox bound to U8BodyAbnormalerKopfumfang on U8BO, with no further logic.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BSchaedelU8UC : Mutterpass.UI.ErrorProviderControl
    {
        public BSchaedelU8UC()
        {
            InitializeComponent();
        }
    }
}
