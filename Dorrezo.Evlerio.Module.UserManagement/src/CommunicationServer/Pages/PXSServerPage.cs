/*
 * Edits one PXS server entry held in a PxsServerInfo object. InitializePage copies that object
 * from the TripleOfSBOD into the controls, or fills in defaults when there is no object or it is
 * unsaved (empty Guid). ApplyChanges validates the input, copies it back, stores it through
 * PxsConfiguration.SetServer and raises PxsServerWasSaved. The shared _Pxs field and the base
 * PageWasInitialized flag decide how AuthentificationChanged locks the password box and
 * certificate list. For a saved server the password, user and certificate inputs stay locked until
 * the user confirms a change with the matching change button.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Base;
using Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Classes;
using Dorrezo.Evlerio.Services.Prg.Common;
using Dorrezo.Cta;

#endregion

namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Pages
{
    /// <summary>
    ///     Page for the PXS-Server configuration
    /// </summary>
    [ToolboxItem(false)]
    public partial class PXSServerPage : ViewPageCSMBase
    {
        #region fields with private acces

        /// <summary>
        /// Server being edited. Null means a new entry: ApplyChanges creates the object and sets it
        /// back to null if that save fails.
        /// </summary>
        private PxsServerInfo _Pxs;
        #endregion

        #region events

        /// <summary>
        ///     Event which is called when the settings are saved
        /// </summary>
        internal EventHandler PxsServerWasSaved;
        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="PXSServerPage" /> class.
        /// </summary>
        public PXSServerPage()
        {
            InitializeComponent();
            description = SR.CSM_PXSServer;

            if (!DesignMode)
            {
                // Only the password radio is hooked. Both radios share the group box, so switching
                // either one changes this button's Checked state. The handler is attached after
                // InitializeComponent, so the designer's default Checked = true does not fire it.
                rbAuthentificationPassword.CheckedChanged += AuthentificationChanged;
            }
        }
        #endregion

        #region overwritten methods from ViewPageBase

        /// <summary>
        ///     Initializes the page, overwritten method from base-class
        /// </summary>
        /// <param name="TripleOfBSOD">TripleOfBSOD with data of business-object</param>
        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);

            // Stays false while the controls are filled. This makes AuthentificationChanged skip
            // its confirmation dialog and apply its initialization locking instead.
            PageWasInitialized = false;
            _Pxs = TripleOfBSOD.SecurityBusinessObjectData as PxsServerInfo;
            try
            {
                // True when there is no object or it has never been saved. Then the inputs are
                // editable and the change buttons are off. A saved server (non-empty Guid) gives
                // false, which locks password and user behind their change buttons.
                bool activeServerSelected = _Pxs == null || _Pxs.Guid == Guid.Empty;
                txtSystempassword.ReadOnly = !activeServerSelected;
                txtSystemUser.ReadOnly = !activeServerSelected;
                cbxCertificates.Enabled = activeServerSelected;
                btnSysPassChange.Enabled = !activeServerSelected;
                btnCertificateChange.Enabled = !activeServerSelected;
                btnSysUserChange.Enabled = !activeServerSelected;
                if (!activeServerSelected)
                {
                    txtName.Text = _Pxs.Name;
                    txtHostIpAdress.Text = _Pxs.Host;
                    rdHttps.Checked = _Pxs.UseHttps;
                    rdHttp.Checked = !_Pxs.UseHttps;
                    txtSystemUser.Text = _Pxs.SystemUsername;
                    cbActiv.Checked = _Pxs.Enabled;
                    rbAuthentificationCertificate.Checked = _Pxs.UseCertificate;
                    rbAuthentificationPassword.Checked = !_Pxs.UseCertificate;
                    // Must follow the radio assignments above. Those fire AuthentificationChanged,
                    // which disables both change buttons; only the button for the stored method is
                    // re-enabled here.
                    btnSysPassChange.Enabled = (!_Pxs.UseCertificate);
                    btnCertificateChange.Enabled = (_Pxs.UseCertificate);
                    // An empty stored version falls back to the version number reported by
                    // CommServer.
                    if (String.IsNullOrEmpty(_Pxs.Version))
                    {
                        txtVersion.Text = CommServer.Instance.PxsVersionNr;
                    }
                    else
                    {
                        txtVersion.Text = _Pxs.Version;
                    }
                    // The list is rebound before selecting, so SelectedValue is matched against
                    // the current certificate values.
                    InitCertificateComboBox();
                    if (_Pxs.UseCertificate && _Pxs.SystemAuthentication != null)
                    {
                        cbxCertificates.SelectedValue = _Pxs.SystemAuthentication;
                    }
                    else if (rbAuthentificationPassword.Checked)
                    {
                        // In password mode SystemAuthentication holds the encrypted password,
                        // which is decrypted only for display.
                        txtSystempassword.Text = PasswordHelper.Decrypt(_Pxs.SystemAuthentication);
                    }
                    if (_Pxs.Guid == Guid.Empty)
                    {
                        SetHasChanged(true);
                    }
                    else 
                    {
                        SetHasChanged(false);
                    }
                }
                else
                {
                    // New entry defaults: https, inactive, password authentication, empty fields.
                    txtName.Text = String.Empty;
                    txtHostIpAdress.Text = String.Empty;
                    rdHttps.Checked = true;
                    txtSystemUser.Text = String.Empty;
                    txtSystempassword.Text = String.Empty;
                    cbActiv.Checked = false;
                    txtVersion.Text = CommServer.Instance.PxsVersionNr;
                    rbAuthentificationCertificate.Checked = false;
                    rbAuthentificationPassword.Checked = true;
                    txtSystemUser.ReadOnly = false;
                    InitCertificateComboBox();
                }

                // Export needs an existing server object, so it is offered only for saved entries.
                btnExportConfig.Enabled = !activeServerSelected;
            }
            catch (Exception ex)
            {
                // Errors are shown, and the page is still marked as initialized below.
                MessageDialog.ShowError(ex.Message);
            }
            PageWasInitialized = true;
            // Assignment, not +=, so each initialization replaces whatever handler the field held
            // before with CommServer's.
            PxsServerWasSaved = CommServer.Instance.PxsServerWasSaved;
        }

        private void InitCertificateComboBox()
        {
            // Each item exposes Key as display text and Value as the stored identifier, which
            // ApplyChanges writes to SystemAuthentication.
            cbxCertificates.DisplayMember = "Key";
            cbxCertificates.ValueMember = "Value";
            cbxCertificates.DataSource = CommServer.Instance.GetCertificates();
        }

        /// <summary>
        ///     Applie the changes made to control of the page, overwritten method from base-class
        /// </summary>
        /// <param name="e">Event arguments for validation</param>
        protected override void ApplyChanges(System.ComponentModel.CancelEventArgs e)
        {
            base.ApplyChanges(e);

            // These two flags record what the catch block must undo if saving fails partway.
            bool newEntry = _Pxs == null;
            bool guidAssigned = false;
            try
            {
                // Any exception from here on lands in the catch block, which cancels the apply and
                // shows the message.
                mandatoryFieldExtender.ValidateFields();
                // Password rules apply only in password mode with non-empty input: at least 3
                // characters and no spaces. For example, "ab" fails the length check and "a b"
                // fails the space check.
                if (rbAuthentificationPassword.Checked && txtSystempassword.Text.Length > 0)
                {
                    if (txtSystempassword.Text.Length < 3)
                    {
                        txtSystempassword.Focus();
                        // The label text, minus & and :, names the field in the message.
                        throw new Exception(String.Format(SR.UM_Message_MinChars, lblSystempassword.Text.Replace("&", String.Empty).Replace(":",String.Empty),3));
                    }
                    if (txtSystempassword.Text.IndexOf(' ') >= 0)
                    {
                        txtSystempassword.Select();
                        throw new Exception(SR.CSM_PassWithSpace);
                    }
                }
                if (_Pxs == null)
                {
                    // For a new entry the name is checked by text before an object exists.
                    if (CommServer.Instance.ExistsServerName(txtName.Text))
                    {
                        throw new Exception(String.Format(SR.CSM_ServerNameAllreadyExists, txtName.Text));
                    }
                    _Pxs = new PxsServerInfo();
                }
                if (_Pxs != null)
                {
                    if (_Pxs.Guid == Guid.Empty)
                    {
                        // guidAssigned lets a failed save return the Guid to empty, so the entry
                        // still counts as unsaved.
                        _Pxs.Guid = Guid.NewGuid();
                        guidAssigned = true;
                    }
                    _Pxs.Name = txtName.Text;
                    //Check for Duplicate Serverluster
                    if (CommServer.Instance.ExistsServerName(_Pxs))
                    {
                        throw new Exception(String.Format(SR.CSM_ServerNameAllreadyExists, txtName.Text));
                    }

                    _Pxs.Host = txtHostIpAdress.Text;
                    _Pxs.UseHttps = rdHttps.Checked;
                    _Pxs.SystemUsername = txtSystemUser.Text;
                    _Pxs.Enabled = cbActiv.Checked;
                    _Pxs.Version = txtVersion.Text;
                    _Pxs.UseCertificate = rbAuthentificationCertificate.Checked;
                    // The certificate value is stored only when the list has items. Otherwise the
                    // encrypted password text is stored, even if certificate mode is selected.
                    if (_Pxs.UseCertificate && cbxCertificates.Items.Count > 0)
                    {
                        _Pxs.SystemAuthentication = cbxCertificates.SelectedValue.ToString();
                    }
                    else
                    {
                        _Pxs.SystemAuthentication = PasswordHelper.Encrypt(txtSystempassword.Text);
                    }

                    // set the values in the TripleOfBSOD for persist it
                    TripleOfSBOD.SecurityBusinessObjectData = _Pxs;
                    // Both slots receive the same object, which is the one passed on for
                    // persisting.
                    TripleOfSBOD.SecurityBusinessObject = _Pxs;
                }

                // save the configuration in the Database
                PxsConfiguration.SetServer(_Pxs);
                // Clearing the flags after a successful store means a later failure no longer
                // rolls back the saved Guid or object.
                newEntry = guidAssigned = false;

                SetHasChanged(false);
                InvokeEventPxsServerWasSaved(this, new EventArgs());
            }
            catch (Exception ex)
            {
                // Cancelling keeps the page from being treated as applied. The rollback below
                // restores the state from before this attempt.
                e.Cancel = true;
                if (guidAssigned)
                {
                    _Pxs.Guid = Guid.Empty;
                }
                if (newEntry)
                {
                    _Pxs = null;
                }
                MessageDialog.ShowError(ex.Message);
            }
        }
        #endregion


        #region Events

        private void LocalControlChanged(object sender, EventArgs e)
        {
            // Forwards to the base class change tracking.
            ControlChanged(sender, e);
        }

        private void AuthentificationChanged(object sender, EventArgs e)
        {
            // The confirmation is asked only after initialization and only for a saved server.
            if (PageWasInitialized && _Pxs != null)
            {
                if (_Pxs.Guid != Guid.Empty)
                {
                    if (MessageDialog.YesNo(this, SR.CSM_ChangeAuthentificationText) == DialogResult.No)
                    {
                        // The handler is detached so the revert below does not re-enter and ask
                        // again. Trace: the user picks certificate, so password is false;
                        // certificate is then set to false and password to true, restoring the
                        // original choice.
                        rbAuthentificationPassword.CheckedChanged -= AuthentificationChanged;
                        rbAuthentificationCertificate.Checked = rbAuthentificationPassword.Checked;
                        rbAuthentificationPassword.Checked = !rbAuthentificationCertificate.Checked;
                        rbAuthentificationPassword.CheckedChanged += AuthentificationChanged;
                        return;
                    }
                }
            }
            bool pw = rbAuthentificationPassword.Checked;
            // The required input follows the selected method: the password box in password mode,
            // otherwise the certificate list.
            mandatoryFieldExtender.SetForceInput(txtSystempassword, pw);
            mandatoryFieldExtender.SetForceInput(cbxCertificates, !pw);
            if (!PageWasInitialized)
            {
               
                // While initializing a saved server both inputs stay locked whatever the method;
                // otherwise editability follows the selected method.
                if (_Pxs != null && _Pxs.Guid != Guid.Empty)
                {
                    txtSystempassword.ReadOnly = true;
                    cbxCertificates.Enabled = false;
                }
                else 
                {
                    txtSystempassword.ReadOnly = !pw;
                    cbxCertificates.Enabled = !pw;
                }
            }
            else
            {
                txtSystempassword.ReadOnly = !pw;
                cbxCertificates.Enabled = !pw;
            }
            // Both change buttons are disabled here; InitializePage re-enables the matching one
            // afterwards.
            btnCertificateChange.Enabled = false;
            btnSysPassChange.Enabled = false;
            // The input of the method not chosen is cleared, so it is not stored by ApplyChanges.
            if (pw)
            {    
                cbxCertificates.SelectedValue = String.Empty;
            }
            else 
            {
                txtSystempassword.Text = String.Empty;
            }
        }

        private void TxtSystemUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters rejected by CommServer are swallowed; backspace (8) is always let through
            // so text can still be deleted.
            if (!CommServer.Instance.IsValidChar(e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }

        }

        private void PXSServerPage_Load(object sender, EventArgs e)
        {
            // The handler is added on Load rather than in the designer.
            txtSystemUser.TextChanged += TxtSystemUser_TextChanged;
        }

        private void TxtSystemUser_TextChanged(object sender, EventArgs e)
        {
            // The handler is detached while CommServer processes the text, so any text change made
            // there does not re-enter it.
            txtSystemUser.TextChanged -= TxtSystemUser_TextChanged;
            CommServer.Instance.TextBoxTextChanged(sender, e);
            txtSystemUser.TextChanged += TxtSystemUser_TextChanged;
        }

        private void ButtonSysPassChangedClicked(object sender, EventArgs e)
        {
            // CommServer asks for confirmation and handles unlocking the password box, given its
            // label, text box and button.
            CommServer.Instance.ShowQuestionDialogByFieldChange(this, lblSystempassword.Text,SR.CSM_ChangeComServerFildQuestionText, txtSystempassword,btnSysPassChange);
        }

        private void ButtonCertificateChangeClicked(object sender, EventArgs e)
        {
            // Only after confirmation does the certificate list become selectable; the button
            // stays off for the rest of the edit.
            if (MessageDialog.YesNo(this, SR.CSM_ChangecertificateQuestionText) == DialogResult.Yes)
            {
                btnCertificateChange.Enabled = false;
                cbxCertificates.Enabled = true;
                cbxCertificates.Focus();
            }
        }

        private void ButtonExportConfigClicked(object sender, EventArgs e)
        {
            // Nothing is exported for a new entry that has no object yet.
            if (_Pxs != null) 
            {
                PxsConfigurationSerializer.ExportConfiguration(_Pxs);
            }
        }

        private void ComboBoxCertificatesSelectedIndexChanged(object sender, EventArgs e)
        {
            LocalControlChanged(sender, e);
        }

        private void InvokeEventPxsServerWasSaved(object sender, EventArgs e)
        {
            // The null check matters because the field holds whatever InitializePage copied from
            // CommServer.
            if (PxsServerWasSaved != null)
            {
                PxsServerWasSaved(sender, e);
            }
        }

        private void ButtonSysUserChangeClicked(object sender, EventArgs e)
        {
            // Same confirmation flow as the password change, applied to the system user field and
            // its button.
            CommServer.Instance.ShowQuestionDialogByFieldChange(this, lblSystemUser.Text, SR.CSM_ChangeComServerFildQuestionText, txtSystemUser, btnSysUserChange);
        }

        #endregion
    }
}
