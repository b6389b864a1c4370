/*
 * Table header control derived from TableHeaderUC, whose seven column labels with tooltips are all
 * placed by designer code.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class StatBehandlungHeadUC : TableHeaderUC
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public StatBehandlungHeadUC()
        {
            InitializeComponent();
        }
    }
}
