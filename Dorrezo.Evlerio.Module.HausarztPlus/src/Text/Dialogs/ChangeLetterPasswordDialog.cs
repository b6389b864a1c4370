using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Dialogs
{
    /// <summary>
    /// Asks for the logged-in user's password before a catalog letter is changed (checked as the
    /// contract password dialog checks it). A wrong password may be entered again until
    /// MaxFailCount attempts failed; then the dialog closes with PwdChecked false.
    /// </summary>
    public class ChangeLetterPasswordDialog : Form, IPasswordDialogView
    {
        private readonly PasswordDialogPresenter _Presenter;
        private readonly TextBox _tbPassword;
        private readonly Label _lblInfo;
        private int _FailCount;

        public ChangeLetterPasswordDialog()
        {
            Text = "Brief ändern";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(320, 110);
            _lblInfo = new Label { Text = "Bitte geben Sie Ihr Passwort ein:", Left = 10, Top = 10, Width = 300, Height = 20 };
            _tbPassword = new TextBox { Left = 10, Top = 35, Width = 300, UseSystemPasswordChar = true };
            Button ok = new Button { Text = "OK", Left = 154, Top = 72, Width = 75 };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 235, Top = 72, Width = 75 };
            ok.Click += (s, e) => _Presenter.CheckPassword();
            Controls.AddRange(new Control[] { _lblInfo, _tbPassword, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            MaxFailCount = 3;
            _Presenter = new PasswordDialogPresenter(this);
        }

        /// <summary>How many wrong passwords end the dialog.</summary>
        public int MaxFailCount { get; set; }

        /// <summary>The password entered was the user's.</summary>
        public bool PwdChecked { get; private set; }

        public string Password
        {
            get { return _tbPassword.Text; }
            set { _tbPassword.Text = value; }
        }

        public string Info
        {
            set { _lblInfo.Text = value; }
        }

        public void HandleResult(bool successful)
        {
            if (successful)
            {
                PwdChecked = true;
                DialogResult = DialogResult.OK;
                return;
            }
            if (++_FailCount >= MaxFailCount)
            {
                MessageDialog.ShowError(this, Dorrezo.Evlerio.Module.HausarztPlus.SR.PasswordDialog_PasswordIncorrect);
                DialogResult = DialogResult.Abort;
                return;
            }
            MessageDialog.ShowError(this, Dorrezo.Evlerio.Module.HausarztPlus.SR.PasswordDialog_PasswordIncorrect);
            _tbPassword.Focus();
        }
    }
}
