/*
 * A TableHeaderUC whose column labels and tooltips come solely from the designer layout.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieVarizellazosterHeadUC : TableHeaderUC
    {
        public SerologieVarizellazosterHeadUC()
        {
            InitializeComponent();
        }
    }
}
