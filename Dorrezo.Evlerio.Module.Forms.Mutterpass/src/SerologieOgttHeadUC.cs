
/*
 * Column header strip of labels with tooltips for the OGTT table.
 */
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieOgttHeadUC : TableHeaderUC
    {
        public SerologieOgttHeadUC()
        {
            InitializeComponent();
        }
    }
}
