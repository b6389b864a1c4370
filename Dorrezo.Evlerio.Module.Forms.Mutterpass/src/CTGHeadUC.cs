using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class CTGHeadUC : TableHeaderUC
    {
        /// <summary>
        /// Labels carry tooltips from the designer-owned components container.
        /// </summary>
        public CTGHeadUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">
        /// true, um die verwalteten Ressourcen freizugeben, andernfalls false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the header's tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
