using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    /// <summary>
    /// Asks before an electronic accounting is sent: the accounting's name and the text that goes
    /// with the accounting file. A test run says so in the caption. OK keeps both; OK stays
    /// disabled while the name is empty.
    /// </summary>
    public class EShippingDialog : Form
    {
        private readonly TextBox _tbName;
        private readonly TextBox _tbText;

        public EShippingDialog()
        {
            Text = "Elektronische Abrechnung";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(400, 230);
            Label lName = new Label { Text = "Name der Abrechnung:", Left = 10, Top = 10, Width = 380, Height = 20 };
            _tbName = new TextBox { Left = 10, Top = 32, Width = 380 };
            Label lText = new Label { Text = "Text zur Abrechnungsdatei:", Left = 10, Top = 62, Width = 380, Height = 20 };
            _tbText = new TextBox { Left = 10, Top = 84, Width = 380, Height = 100, Multiline = true, ScrollBars = ScrollBars.Vertical };
            Button ok = new Button { Text = "Senden", DialogResult = DialogResult.OK, Left = 234, Top = 195, Width = 75, Enabled = false };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 315, Top = 195, Width = 75 };
            _tbName.TextChanged += (s, e) => ok.Enabled = _tbName.Text.Trim().Length > 0;
            Controls.AddRange(new Control[] { lName, _tbName, lText, _tbText, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The care provider whose services are sent.</summary>
        public long CareProviderID { get; set; }

        /// <summary>Marks the sending as a test run (nothing is accounted).</summary>
        public void SetTestRun()
        {
            Text = "Elektronische Abrechnung (Testlauf)";
        }

        public string AbrechnungsName
        {
            get { return _tbName.Text.Trim(); }
        }

        public string AbrechnungsDateiText
        {
            get { return _tbText.Text; }
        }
    }
}
