using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    /// <summary>
    /// Asks whether the care provider's participation in the named contract is to be requested
    /// (OK requests it; the contract views then create the participation and its form).
    /// </summary>
    public class RequestCareProviderParticipationDialog : Form
    {
        public RequestCareProviderParticipationDialog(string contractName)
        {
            Text = "Teilnahme beantragen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(380, 110);
            Label label = new Label { Text = string.Format("Möchten Sie die Teilnahme am Vertrag \"{0}\" beantragen?", contractName), Left = 10, Top = 10, Width = 360, Height = 50 };
            Button ok = new Button { Text = "Beantragen", DialogResult = DialogResult.OK, Left = 214, Top = 72, Width = 75 };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 295, Top = 72, Width = 75 };
            Controls.AddRange(new Control[] { label, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
