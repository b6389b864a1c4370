/*
 * Column header labels with tooltips for the per-child puerperium table.
 */
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class EpikriseWochenbettKindHeadUC : TableHeaderUC
    {
        public EpikriseWochenbettKindHeadUC()
        {
            InitializeComponent();
        }
    }
}
