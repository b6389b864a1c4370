using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    /// <summary>
    /// Asks for the name of a paper accounting (an account is filed under it). OK keeps the
    /// entered AbrechnungsName; OK stays disabled while the name is empty.
    /// </summary>
    public class AccountNameInputDialog : Form
    {
        private readonly TextBox _tbName;

        public AccountNameInputDialog()
        {
            Text = "Abrechnung";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(360, 110);
            Label label = new Label { Text = "Name der Abrechnung:", Left = 10, Top = 10, Width = 340, Height = 20 };
            _tbName = new TextBox { Left = 10, Top = 35, Width = 340 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 194, Top = 72, Width = 75, Enabled = false };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 275, Top = 72, Width = 75 };
            _tbName.TextChanged += (s, e) => ok.Enabled = _tbName.Text.Trim().Length > 0;
            Controls.AddRange(new Control[] { label, _tbName, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The entered name of the accounting.</summary>
        public string AbrechnungsName
        {
            get { return _tbName.Text.Trim(); }
        }
    }
}
