/*
 * Shows a read-only fee text and a save button for outstanding items, which starts disabled;
 * callers set both through properties and receive button clicks through a public event.
 */
using Dorrezo.Evlerio.Client;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    [ToolboxItem(false)]
    public partial class IvLeistungOverviewDetailControl : UserControl
    {
        public string Honorar
        {
            get
            {
                return (this.tb_Honorar.Text);
            }
            set
            {
                this.tb_Honorar.Text = value;
            }
        }

        public bool OutstandingItemsSaveButtonEnabled
        {
            get
            {
                return (this.btn_SaveOutstandingItems.Enabled);
            }
            set
            {
                this.btn_SaveOutstandingItems.Enabled = value;
                // Tab order follows the button: while it is disabled, the control is skipped.
                this.TabStop = value;
            }
        }

        public event EventHandler SaveOutstandingItemsClicked;

        public IvLeistungOverviewDetailControl()
        {
            InitializeComponent();
        }

        private void Btn_SaveOutstandingItems_Click(object sender, EventArgs e)
        {
            if (this.SaveOutstandingItemsClicked != null)
            {
                // The sender is passed as null, so handlers cannot tell which control raised the
                // event.
                this.SaveOutstandingItemsClicked(null, EventArgs.Empty);
            }
        }
    }
}
