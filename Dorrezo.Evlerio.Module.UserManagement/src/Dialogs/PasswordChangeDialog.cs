/*
 * Lets a user set a new password, and also asks for the old one when the edited user is the
 * signed-in user. The User-taking constructor chooses the mode and keeps the user's stored
 * password. For the own account it puts a new PasswordControl next to the old-password box; for
 * anyone else it hides that row. On OK the old-password length, the control's own validation and
 * the old-password match are checked in that order, and the first failure cancels the click with
 * an error message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    /// <summary>Dialog for Password Changing</summary>
    public partial class PasswordChangeDialog : DialogBase
    {
        internal PasswordControl passwordControl;
        private string _OldPassWord;
        /// <summary>
        /// Stays true unless the User constructor finds another user. It gates both old-password
        /// checks in OnOkButtonClick.
        /// </summary>
        private bool _ChangingSelfPass = true;
        private TextBox txtOldPassword;
        private Label lbloldPassword;

        #region Contructor
        public PasswordChangeDialog()
        {
            InitializeComponent();

            passwordControl.SetFocus = true;
            passwordControl.Select();
        }

        public PasswordChangeDialog(User user)
        {
            this._OldPassWord = user.Password;
            this.Text = SR.UM_Password_ChangeDialogTitle;

            InitializeComponent();

            // Another user's change needs no old password. The new-password control therefore
            // moves up into the label's slot, and the form loses the text box's height.
            if (user != World.Instance.CurrentUser)
            {

                _ChangingSelfPass = false;
                this.passwordControl.Top = this.lbloldPassword.Top;
                this.Height -= this.txtOldPassword.Height;
                this.lbloldPassword.Visible = false;
                this.txtOldPassword.Visible = false;
                this.passwordControl.txtPassword.Select(); 
            }
            else
            {
                _ChangingSelfPass = true;
                passwordControl.Dispose();
                // The field is reassigned, so OnOkButtonClick validates this new instance, placed
                // at (3, 32) inside ContentPanel.
                passwordControl = new PasswordControl(0, true);
                this.ContentPanel.Controls.Add(passwordControl);
                passwordControl.Top = 32;
                passwordControl.Left = 3;
                passwordControl.Refresh();
                
                this.txtOldPassword.Left = Math.Abs(this.passwordControl.txtPassword.Left + 6);
                this.txtOldPassword.Select();
            }
        }
        #endregion

        #region Overrides

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);

            try
            {
                if (_ChangingSelfPass && txtOldPassword.Text.Length < this.passwordControl.PasswordMinChars)
                {
                    this.txtOldPassword.Select();
                    // The label text, minus "&" and ":", names the field in the message. For
                    // example, "&Old password:" becomes "Old password".
                    throw new Exception(string.Format(SR.UM_Message_MinChars, lbloldPassword.Text.Replace("&", string.Empty).Replace(":", string.Empty), this.passwordControl.PasswordMinChars));
                    
                }
                
                passwordControl.ValidatePassord();
                // The stored value is compared with the encrypted form of the typed text, so
                // _OldPassWord holds the password in that encrypted form.
                if (_ChangingSelfPass & this._OldPassWord != UserManagementHelper.GetEncryptedPassword(txtOldPassword.Text))
                {
                    this.txtOldPassword.Select();
                    throw new Exception(SR.UM_Password_ConfirmOldPassError);
                }
            }
            catch (Exception ex)
            {
                // Any failure above lands here: the OK click is marked cancelled and the exception
                // text is shown.
                e.Cancel = true;
                MessageDialog.ShowError(this, ex.Message);
            }

        }
        #endregion

        private void TxtOldPasswordTextChanged(object sender, EventArgs e)
        {
            // The label stays red while the old-password box is empty and returns to the form's
            // color once text is entered.
            if (this.txtOldPassword.Text.Length == 0)
            {
                this.lbloldPassword.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.lbloldPassword.ForeColor = this.ForeColor;
            }
        }
    }
}
