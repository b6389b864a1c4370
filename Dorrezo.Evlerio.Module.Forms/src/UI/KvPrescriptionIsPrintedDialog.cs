using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.UI
{
    /// <summary>
    /// Asks what to do with a KV prescription that was printed before and is unchanged:
    /// print it again as it is (Abort), save it and print (Retry), or cancel (Cancel).
    /// </summary>
    internal class KvPrescriptionIsPrintedDialog : Form
    {
        public KvPrescriptionIsPrintedDialog()
        {
            Text = "Kassenrezept";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 100);

            Label message = new Label { Text = "Dieses Kassenrezept wurde bereits gedruckt.", Location = new Point(12, 12), Size = new Size(396, 36) };
            Button reprint = new Button { Text = "Erneut drucken", DialogResult = DialogResult.Abort, Location = new Point(12, 60), Size = new Size(128, 28) };
            Button save = new Button { Text = "Speichern und drucken", DialogResult = DialogResult.Retry, Location = new Point(146, 60), Size = new Size(150, 28) };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(302, 60), Size = new Size(106, 28) };
            Controls.AddRange(new Control[] { message, reprint, save, cancel });
            AcceptButton = save;
            CancelButton = cancel;
        }
    }
}
