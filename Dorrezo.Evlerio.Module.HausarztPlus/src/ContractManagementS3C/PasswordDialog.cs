/*
 * Modal password prompt that asks the user to confirm an action on the named contract. The OK
 * button or Enter in the password box calls PasswordDialogPresenter.CheckPassword, which reads
 * Password, clears it and calls HandleResult back. On success the form closes with
 * DialogResult.OK; on failure it shows an error and stays open. Cancel or Esc close it with
 * DialogResult.Cancel through CancelButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.Remoting;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C
{
    public class PasswordDialog : System.Windows.Forms.Form, IPasswordDialogView
    {
        #region private fields
        private PasswordDialogPresenter _Presenter;
        #endregion

        #region constructor/destructor
		/// <summary>
		/// InitializeComponent must run first because every control field is null until it creates
		/// them; the designer text of the info label is then replaced with the formatted contract
		/// name.
		/// </summary>
		public PasswordDialog(string contractName )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            _labelInfo.Text = string.Format(SR.PasswordDialog_Info, contractName);
            // The presenter keeps this form as its view and calls back into Password and
            // HandleResult.
            _Presenter = new PasswordDialogPresenter(this);
            _pictureBox.Image = SystemIcons.Warning.ToBitmap();
            // Focus may not take while the form is not yet shown, so the Load handler sets it
            // again.
            _textBoxPassword.Focus();
		}
		#endregion

        #region methods
        private void button1_Click(object sender, System.EventArgs e)
		{
			this._Presenter.CheckPassword();
		}

        private void EnterPressed(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Enter matches; Shift+Enter does not
            // trigger a check.
            if (e.KeyData == Keys.Return)
            {
                this._Presenter.CheckPassword();
            }
        }
        #endregion

        #region IPasswordDialogView Members

        private void PasswordDialog_Load(object sender, EventArgs e)
        {
            _textBoxPassword.Focus();
        }

        public string Password
        {
            get 
            {
                return this._textBoxPassword.Text;
            }
            set
            {
                // The presenter uses this setter to clear the box after each check.
                this._textBoxPassword.Text = value;
            }
        }

        public string Info
        {
            set { _labelInfo.Text = value; }
        }

        public void HandleResult(bool successful)
        {
            if (successful == true)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The form stays open here, and the box was already cleared, so the user types the
                // password afresh.
                MessageDialog.ShowError(this, SR.PasswordDialog_PasswordIncorrect);
                _textBoxPassword.Focus();
            }
        }
        #endregion

        #region Generated Code
        
        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		#region Vom Windows Form Designer generierter Code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._textBoxPassword = new System.Windows.Forms.TextBox();
            this._labelInfo = new System.Windows.Forms.Label();
            this._lblPassword = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnOK
            // 
            this._btnOK.Location = new System.Drawing.Point(111, 119);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(75, 23);
            this._btnOK.TabIndex = 1;
            this._btnOK.Text = "Weiter";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this.button1_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(192, 119);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 2;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _textBoxPassword
            // 
            this._textBoxPassword.Location = new System.Drawing.Point(103, 82);
            this._textBoxPassword.Name = "_textBoxPassword";
            this._textBoxPassword.Size = new System.Drawing.Size(203, 20);
            this._textBoxPassword.TabIndex = 0;
            this._textBoxPassword.UseSystemPasswordChar = true;
            this._textBoxPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterPressed);
            // 
            // _labelInfo
            // 
            this._labelInfo.AutoSize = true;
            this._labelInfo.Location = new System.Drawing.Point(44, 12);
            this._labelInfo.Name = "_labelInfo";
            this._labelInfo.Size = new System.Drawing.Size(321, 39);
            this._labelInfo.TabIndex = 3;
            this._labelInfo.Text = "Die nachfolgende Aktion\r\n \"Beispielkasse Nord Hausarztvertrag deaktivier" +
                "en\"\r\nerfordert eine Sicherheitsabfrage.";
            // 
            // _lblPassword
            // 
            this._lblPassword.AutoSize = true;
            this._lblPassword.Location = new System.Drawing.Point(44, 85);
            this._lblPassword.Name = "_lblPassword";
            this._lblPassword.Size = new System.Drawing.Size(53, 13);
            this._lblPassword.TabIndex = 4;
            this._lblPassword.Text = "Passwort:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Bitte geben Sie Ihr Benutzerpasswort ein.";
            // 
            // _pictureBox
            // 
            this._pictureBox.Location = new System.Drawing.Point(4, 12);
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.Size = new System.Drawing.Size(37, 32);
            this._pictureBox.TabIndex = 6;
            this._pictureBox.TabStop = false;
            // 
            // PasswordDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(373, 152);
            this.Controls.Add(this._pictureBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._lblPassword);
            this.Controls.Add(this._labelInfo);
            this.Controls.Add(this._textBoxPassword);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warnung";
            this.Load += new System.EventHandler(this.PasswordDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        #endregion


        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.TextBox _textBoxPassword;
        private System.Windows.Forms.Label _labelInfo;
        private System.Windows.Forms.Label _lblPassword;
        private System.Windows.Forms.Label label1;
        private PictureBox _pictureBox;
    }
}
