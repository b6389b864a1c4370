using System;
using System.Security;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    /// <summary>
    /// Takes a new KVConnect password, typed twice, for the account of the given credentials.
    /// OK closes the dialog only when both entries are filled and equal; NewCredentials then holds
    /// the account's user name with the new password, the other values copied over.
    /// </summary>
    public class ChangeKVConnectPasswordDialog : Form
    {
        private readonly KVConnectCredentials _Credentials;
        private readonly TextBox _NewPassword;
        private readonly TextBox _RepeatPassword;

        public ChangeKVConnectPasswordDialog(KVConnectCredentials credentials)
        {
            _Credentials = credentials;
            Text = "KVConnect-Passwort ändern";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(340, 150);

            Label account = new Label { Text = "Benutzer: " + credentials.UserName, Left = 12, Top = 12, Width = 316 };
            Label newLabel = new Label { Text = "Neues Passwort:", Left = 12, Top = 44, Width = 130 };
            _NewPassword = new TextBox { Left = 144, Top = 41, Width = 184, UseSystemPasswordChar = true };
            Label repeatLabel = new Label { Text = "Wiederholung:", Left = 12, Top = 74, Width = 130 };
            _RepeatPassword = new TextBox { Left = 144, Top = 71, Width = 184, UseSystemPasswordChar = true };
            Button ok = new Button { Text = "OK", Left = 172, Top = 112, Width = 75, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Abbrechen", Left = 253, Top = 112, Width = 75, DialogResult = DialogResult.Cancel };
            ok.Click += OnOk;
            Controls.AddRange(new Control[] { account, newLabel, _NewPassword, repeatLabel, _RepeatPassword, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The credentials with the new password; null until the dialog closed with OK.</summary>
        public KVConnectCredentials NewCredentials { get; private set; }

        private void OnOk(object sender, EventArgs e)
        {
            if (_NewPassword.Text.Length == 0 || _NewPassword.Text != _RepeatPassword.Text)
            {
                MessageBox.Show(this, "Die Passwörter sind leer oder stimmen nicht überein.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }

            SecureString password = new SecureString();
            foreach (char c in _NewPassword.Text)
            {
                password.AppendChar(c);
            }
            password.MakeReadOnly();

            NewCredentials = new KVConnectCredentials(_Credentials.UserName, password)
            {
                AccountWasActivated = _Credentials.AccountWasActivated,
                ConnectivityOnSend = _Credentials.ConnectivityOnSend,
                ConnectivityOnReceive = _Credentials.ConnectivityOnReceive,
                ResultDetails = _Credentials.ResultDetails
            };
        }
    }
}
