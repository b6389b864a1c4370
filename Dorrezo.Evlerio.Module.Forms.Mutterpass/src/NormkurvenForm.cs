/*
 * Fixed-size dialog that shows one white picture box, laid out from resources.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class NormkurvenForm : Form
    {
        public NormkurvenForm()
        {
            InitializeComponent();
        }
    }
}
