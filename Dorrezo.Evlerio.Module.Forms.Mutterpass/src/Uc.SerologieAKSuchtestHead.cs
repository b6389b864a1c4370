/*
 * Header strip for the antibody-search-test table: fixed column labels, each with a tooltip, all
 * set up by the designer.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieAKSuchtestHeadUC : TableHeaderUC
    {
        public SerologieAKSuchtestHeadUC()
        {
            InitializeComponent();
        }
    }
}
