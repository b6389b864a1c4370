using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
    /// <summary>
    /// Lists every integrated care contract the practice knows: its name, identifying name and the
    /// period it is offered in.
    /// </summary>
    public class ShowAllContractsDialog : Form
    {
        public ShowAllContractsDialog()
        {
            Text = "Alle Verträge";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(620, 400);
            ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("Vertrag", 280);
            list.Columns.Add("Kennung", 140);
            list.Columns.Add("Angebot ab", 90);
            list.Columns.Add("bis", 90);
            IntegratedCareContract[] contracts = World.Instance.IntegratedCareContracts == null ? null : World.Instance.IntegratedCareContracts.AllContracts;
            if (contracts != null)
            {
                foreach (IntegratedCareContract c in contracts)
                {
                    list.Items.Add(new ListViewItem(new[] { c.Name, c.IdentifyingName,
                        c.ContractOfferStart.ToString("dd.MM.yyyy"), c.ContractOfferEnd.ToString("dd.MM.yyyy") }));
                }
            }
            Button close = new Button { Text = "Schließen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(list);
            Controls.Add(close);
            CancelButton = close;
        }
    }
}
