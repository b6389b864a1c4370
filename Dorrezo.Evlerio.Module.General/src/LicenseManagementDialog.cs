using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.General
{
    /// <summary>
    /// The licence management: shows the client type the current licence gives and takes a new
    /// licence key as the user enters it. The dialog neither makes nor checks a key; the caller
    /// stores the entered key (AppRuntime.SetLicenseKey), and it takes effect, through the
    /// licence check, at the next start.
    /// </summary>
    public class LicenseManagementDialog : Form
    {
        private readonly TextBox _NewKey = new TextBox();

        public LicenseManagementDialog()
        {
            Text = "Lizenzverwaltung";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 150);

            Label current = new Label { Location = new Point(12, 12), Size = new Size(396, 20) };
            current.Text = "Aktuelle Lizenz: " + (AppRuntime.FeatureProvider != null ? AppRuntime.FeatureProvider.ClientType.ToString() : string.Empty);
            Label prompt = new Label { Location = new Point(12, 44), Size = new Size(396, 20), Text = "Neuer Lizenzschlüssel:" };
            _NewKey.Location = new Point(12, 66);
            _NewKey.Size = new Size(396, 20);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 112), Size = new Size(75, 25) };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(333, 112), Size = new Size(75, 25) };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { current, prompt, _NewKey, ok, cancel });
        }

        /// <summary>
        /// The key the user entered and confirmed with OK; empty when the dialog was cancelled or
        /// no key was entered.
        /// </summary>
        public string NewLicenseKey
        {
            get { return DialogResult == DialogResult.OK ? _NewKey.Text.Trim() : string.Empty; }
        }
    }
}
