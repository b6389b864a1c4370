/*
 * Lets the user pick an account from a combo box and confirm it with a password. FillUsers lists
 * the active users of the selected cost center, optionally only those allowed to move patients,
 * and preselects a user where it can. On OK, the typed password is hashed with MD5 and compared
 * with the stored hash of the chosen user. Wrong entries keep the dialog open until the failure
 * count reaches MaxFailCount. Callers read PwdChecked, PwdFail, PassWord and SelectedUser after
 * the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using System.Security.Cryptography;
using System.Text;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using System.Globalization;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// Defines the EnterUserPasswordDialog class
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EnterUserPasswordDialog : DialogBase
    {
        #region fields

        //Hält das eingegebene Passwort
        private string _Password = string.Empty;

        //Anzahl der Fehlversuche zum Passwort eingeben
        private int _FailCount = 0;

        //gibt an, ob das Passwort geprüft wurde (nur wenn Pwd eingegeben wurde)
        private bool _PwdChecked = false;

        //Maximale Anzahl von Versuchen das Passwort einzugeben   
        private int _MaxFailCount = 3;//Defaultwert 3

        /// <summary>
        /// When true, FillUsers lists only users with the MovePatient right. The parameterless
        /// constructor sets it to true; the other constructor takes it from moveUser, which
        /// defaults to false.
        /// </summary>
        private bool _MoveUser = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblText;
        private Dorrezo.Evlerio.Client.UI.PasswordTextBox tbPassWord;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmbUser;

        #endregion fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EnterUserPasswordDialog"/> class.
        /// </summary>
        public EnterUserPasswordDialog()
            : base()
        {
            InitializeComponent();
            this.tbPassWord.UpdatePasswordChar();

            this._Password = string.Empty;
            this._MoveUser = true;
            FillUsers(this.cmbUser);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="EnterUserPasswordDialog"/> class.
        /// </summary>
        public EnterUserPasswordDialog(string info, bool moveUser = false)
            : base()
        {
            InitializeComponent();
            this.tbPassWord.UpdatePasswordChar();

            this._Password = string.Empty;
            this._MoveUser = moveUser;

            // A null or empty info keeps the label text from the resources.
            if (!string.IsNullOrEmpty(info))
            {
                this.lblText.Text = info;
            }
            FillUsers(this.cmbUser);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Passwort
        /// </summary>
        public string PassWord
        {
            get { return this._Password; }
        }

        /// <summary>
        /// PwdChecked
        /// </summary>
        public bool PwdChecked
        {
            get { return this._PwdChecked; }
        }

        /// <summary>
        /// MaxFailCount
        /// </summary>
        public int MaxFailCount
        {
            get { return this._MaxFailCount; }
            set { this._MaxFailCount = value; }
        }
        /// <summary>
        /// Gets a value indicating whether [pwd fail].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [pwd fail]; otherwise, <c>false</c>.
        /// </value>
        public bool PwdFail
        {
            // With the default of 3, this becomes true on the third wrong entry; a MaxFailCount of
            // 0 or less makes it true before any attempt.
            get { return this._FailCount >= this._MaxFailCount; }
        }
        /// <summary>
        /// SelectedUser
        /// </summary>
        public User SelectedUser
        {
            get
            {
                User usr = null;
                // SelectedValue holds the user ID, because FillUsers binds the list with
                // ValueMember "Key"; the user is looked up again on each read.
                if (cmbUser.SelectedIndex > -1)
                    usr = User.FindByID((long)cmbUser.SelectedValue);

                return usr;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Called when [ok button click].
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            User usr = null;
            if (cmbUser.SelectedIndex > -1)
                usr = User.FindByID((long)cmbUser.SelectedValue);

            //Wenn Passwort eingegeben wurde, Leerzeichen am Ende entfernen
            if (usr != null)
            {
                // PassWord exposes the trimmed text, while the hash below is computed from the box
                // text itself.
                if (!string.IsNullOrEmpty(this.tbPassWord.Text))
                {
                    this._Password = this.tbPassWord.Text.Trim();
                }
                else
                {
                    this._Password = string.Empty;
                }
            }

            // A missing user or an empty password cancels the close before any hashing, so neither
            // counts as a failed attempt.
            if (usr == null)
            {
                MessageDialog.ShowStop("Bitte wählen Sie einen Benutzer aus");
                cmbUser.Focus();
                e.Cancel = true;
                base.OnOkButtonClick(e);
                return;
            }
            else if (string.IsNullOrEmpty(this.tbPassWord.Text))
            {
                MessageDialog.ShowError("Bitte geben Sie das Passwort ein!");
                this.tbPassWord.Focus();
                e.Cancel = true;
                base.OnOkButtonClick(e);
                return;
            }

            // Password in Hashwert umsetzen
            byte[] byteData = System.Text.Encoding.UTF8.GetBytes(this.tbPassWord.Text);
            // Each digest byte is written as two lowercase hex digits, so the 16-byte MD5 digest
            // becomes a 32-character string; for example, byte 0x0A gives "0a". User.Password must
            // hold the hash in this form for the comparison to match.
            StringBuilder sb = new StringBuilder();
            using (System.Security.Cryptography.HashAlgorithm hashAlgorithm = MD5.Create())
            {
                foreach (byte b in hashAlgorithm.ComputeHash(byteData))
                {
                    sb.AppendFormat("{0:x2}", b);
                }
            }
            // Sobald Password hasht ist, von TextBox wieder löschen.
            this.tbPassWord.Text = string.Empty;

            // PWD prüfen
            if (usr.Password.Equals(sb.ToString()))
            {
                this._PwdChecked = true;
            }
            else
            {
                // With MaxFailCount 3, the first and second wrong entries show "Falsches Passwort"
                // and cancel. The third leaves Cancel unset, so the dialog can close with
                // PwdChecked false and PwdFail true.
                this._FailCount++;

                if (this._FailCount < this._MaxFailCount)
                {
                    MessageDialog.ShowError(this, "Falsches Passwort");
                    this.tbPassWord.Focus();
                    e.Cancel = true;
                }
                else MessageDialog.ShowError(this, string.Format(CultureInfo.CurrentUICulture, "Sie haben {0} mal das falsche Passwort eingegeben", this._MaxFailCount));
            }

            base.OnOkButtonClick(e);
        }

        #endregion


        /// <summary>
        /// Sets the focus to password
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UndoAccountingPasswordDialog_Shown(object sender, EventArgs e)
        {
            // Puts focus in the password box when the dialog is first shown.
            this.tbPassWord.Focus();
        }
        /// <summary>
        /// Fills the users.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        public void FillUsers(ComboBox comboBox)
        {
            // Without a current user or the user management service, the combo box is left
            // unbound, so OK can only report that no user is selected.
            if (World.Instance.CurrentUser == null)
            {
                return;
            }

            // set user ds
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            if (ums == null)
            {
                return;
            }

            User usr = World.Instance.CurrentUser;
            if (usr == null) return;

            // -99 means "leave the selection as the data binding set it"; -1 clears the selection.
            int tmpIndex = -99;

            List<KeyValuePair<long, string>> UserValuePairs = new List<KeyValuePair<long, string>>();

            CostCenterUserRelation[] relations = ums.GetSelectedCostCenter().GetAllCostCenterUserRelations();

            foreach (CostCenterUserRelation ur in relations)
            {
                // Deactivated users are skipped, and an ID already listed is not added again, so a
                // user linked to the cost center more than once appears once, as "Name (Token)".
                if (ur.RelatedUser.IsDeactivated) continue;
                if (_MoveUser && !ur.RelatedUser.Rights.MovePatient) continue;
                if (!UserValuePairs.Exists(p => p.Key.Equals(ur.RelatedUser.ID)))
                    UserValuePairs.Add(
                        new KeyValuePair<long, string>(ur.RelatedUser.ID,
                            ur.RelatedUser.Name + " (" + ur.RelatedUser.Token + ")"));

            }

            comboBox.DataSource = UserValuePairs;
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";

            // A single entry is selected directly. With several entries, the current user is
            // preselected if listed; otherwise nothing is selected and the user must choose. With
            // no entries, the selection is left alone.
            if (UserValuePairs.Count > 0)
                if (UserValuePairs.Count == 1)
                    tmpIndex = 0;
                else
                {
                    if (UserValuePairs.Exists(p => p.Key.Equals(World.Instance.CurrentUser.ID)))
                        comboBox.SelectedValue = World.Instance.CurrentUser.ID;
                    else
                        tmpIndex = -1;
                }

            if (tmpIndex != -99)
                comboBox.SelectedIndex = tmpIndex;


            // The box is locked when there is at most one entry, since there is nothing to choose.
            comboBox.Enabled = UserValuePairs.Count > 1;
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the user discards any password already typed.
            this.tbPassWord.Text = string.Empty;
        }

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterUserPasswordDialog));
            this.lblText = new System.Windows.Forms.Label();
            this.tbPassWord = new Dorrezo.Evlerio.Client.UI.PasswordTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.cmbUser);
            this.ContentPanel.Controls.Add(this.tbPassWord);
            this.ContentPanel.Controls.Add(this.lblText);
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.ForeColor = System.Drawing.Color.Red;
            this.lblText.Name = "lblText";
            // 
            // tbPassWord
            // 
            resources.ApplyResources(this.tbPassWord, "tbPassWord");
            this.tbPassWord.Name = "tbPassWord";
            this.toolTip1.SetToolTip(this.tbPassWord, resources.GetString("tbPassWord.ToolTip"));
            // 
            // cmbUser
            // 
            resources.ApplyResources(this.cmbUser, "cmbUser");
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // EnterUserPasswordDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EnterUserPasswordDialog";
            this.Shown += new System.EventHandler(this.UndoAccountingPasswordDialog_Shown);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
