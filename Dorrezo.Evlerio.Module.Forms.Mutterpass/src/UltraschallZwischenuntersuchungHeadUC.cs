/*
 * Header strip of abbreviated column labels with tooltips, laid out entirely by
 * InitializeComponent.
 */
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class UltraschallZwischenuntersuchungHeadUC : TableHeaderUC
    {
        public UltraschallZwischenuntersuchungHeadUC()
        {
            InitializeComponent();
        }
    }
}
