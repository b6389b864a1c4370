using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    /// <summary>
    /// Asks for the password that protects a certificate; the pages read it from PassWord after OK.
    /// </summary>
    public class PasswordDialog : Form
    {
        private readonly TextBox _PasswordTextBox;

        public PasswordDialog()
        {
            Text = "Passwort";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(320, 96);

            Label label = new Label { Text = "Passwort:", Left = 12, Top = 14, Width = 110 };
            _PasswordTextBox = new TextBox { Left = 124, Top = 11, Width = 184, UseSystemPasswordChar = true };
            Button ok = new Button { Text = "OK", Left = 152, Top = 58, Width = 75, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Abbrechen", Left = 233, Top = 58, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { label, _PasswordTextBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The password entered.</summary>
        public string PassWord
        {
            get { return _PasswordTextBox.Text; }
        }
    }
}
