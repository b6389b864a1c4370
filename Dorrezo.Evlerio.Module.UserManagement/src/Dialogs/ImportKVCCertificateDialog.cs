using System;
using System.IO;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    /// <summary>
    /// Picks an external PKCS#12 certificate container (.p12/.pfx) and takes the PIN it is opened
    /// with. OK closes the dialog only with a readable file and a PIN; the page then hands
    /// CertificateBytes and ExternalContainerPIN to the KVConnect service.
    /// </summary>
    public class ImportKVCCertificateDialog : Form
    {
        private readonly TextBox _FileTextBox;
        private readonly TextBox _PinTextBox;

        public ImportKVCCertificateDialog()
        {
            Text = "KVConnect-Zertifikat importieren";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 120);

            Label fileLabel = new Label { Text = "Zertifikatsdatei:", Left = 12, Top = 14, Width = 110 };
            _FileTextBox = new TextBox { Left = 124, Top = 11, Width = 240 };
            Button browse = new Button { Text = "...", Left = 370, Top = 10, Width = 38 };
            browse.Click += OnBrowse;
            Label pinLabel = new Label { Text = "PIN:", Left = 12, Top = 46, Width = 110 };
            _PinTextBox = new TextBox { Left = 124, Top = 43, Width = 240, UseSystemPasswordChar = true };
            Button ok = new Button { Text = "OK", Left = 252, Top = 84, Width = 75, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Abbrechen", Left = 333, Top = 84, Width = 75, DialogResult = DialogResult.Cancel };
            ok.Click += OnOk;
            Controls.AddRange(new Control[] { fileLabel, _FileTextBox, browse, pinLabel, _PinTextBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The content of the chosen container file; null until the dialog closed with OK.</summary>
        public byte[] CertificateBytes { get; private set; }

        /// <summary>The PIN of the external container.</summary>
        public string ExternalContainerPIN
        {
            get { return _PinTextBox.Text; }
        }

        private void OnBrowse(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "PKCS#12 (*.p12;*.pfx)|*.p12;*.pfx|Alle Dateien (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _FileTextBox.Text = dialog.FileName;
                }
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            if (!File.Exists(_FileTextBox.Text) || _PinTextBox.Text.Length == 0)
            {
                MessageBox.Show(this, "Bitte wählen Sie eine Zertifikatsdatei und geben Sie deren PIN ein.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }
            CertificateBytes = File.ReadAllBytes(_FileTextBox.Text);
        }
    }
}
