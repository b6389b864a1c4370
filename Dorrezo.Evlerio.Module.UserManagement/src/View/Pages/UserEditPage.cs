/*
 * Edits one user account: login name, four-position token, password, a set of right checkboxes,
 * and cost-center assignments through an embedded list and a second page. InitializePage loads
 * either an existing User or the unsaved UserData of a new user into the controls. The first time
 * the page becomes visible inside its full parent chain, OnVisibleChanged decides which of the
 * list, the second tab and the rights box are shown or enabled. Every edit passes through
 * LocalControlChanged, which writes the name back into the data and marks the page changed.
 * ApplyChanges validates, copies the controls into the data, creates the business object for a new
 * user, and then saves the cost centers and the second page in that order.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Module.UserManagement.Dialogs;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    /// <summary>
    /// Keeps the page out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class UserEditPage : ViewPageUMBase
    {
        #region Fields (13)

        /// <summary>
        /// The data being edited: the existing User's Data, or the SecurityBusinessObjectData of a
        /// user not created yet.
        /// </summary>
        private UserData _UserData;
        /// <summary>
        /// Null while a new user is being created; ChangePassword dereferences it.
        /// </summary>
        private User _User;
        /// <summary>
        /// When true, ApplyChanges encrypts and stores the password. It is set for new users and
        /// after the dialog, and cleared on init and after a successful apply.
        /// </summary>
        private Boolean _PasswordChanged;
        /// <summary>
        /// Passed to both the inline PasswordControl and the PasswordChangeDialog, so both enforce
        /// the same minimum.
        /// </summary>
        private const int _PasswordMinChars = 3;
        /// <summary>
        /// Checked only for non-empty names. An empty name is left to the mandatory field check.
        /// </summary>
        private const int _UserNameMinChars = 3; 
        /// <summary>
        /// Tab index remembered on the first refresh and restored by SelectPageWithIndex when the
        /// page first becomes visible.
        /// </summary>
        private int _SelectedPageIndex;
        private TextBox _NameTextBox;
        private Label _NameLabel;
        private UltraMaskedEdit _UserTokenUltraEdit;
        private Label lblUserToken;
        private PasswordControl _PasswordControl;
        private Button _ChangePasswordButton;
        private CostCenterListForUser _CostCenterList;
        private GroupBox _AdmininitrationRightsGroupBox;
        private CheckBox _LDPImportCheckBox;
        private CheckBox _LaborAdminitrationCheckBox;
        private CheckBox _KVAbrechnungCheckBox;
        private CheckBox _DmpManagementCheckBox;
        private Panel _RightsDmpPanel;
        private Panel _RightsPcdPanel;
        private CheckBox _PVSAbrechnungCheckBox;
        private CheckBox _PrivatAbrechnungCheckBox;
        private CheckBox _KVReaccountScheinCheckBox;
        private CheckBox _StatisticCheckBox;
        private CheckBox _PatientMoveCheckBox;
        private CheckBox _ShowPricesInStatisticCheckBox;

        #endregion Fields

        #region Constructors (1)

        public UserEditPage()
        {
            InitializeComponent();
            // Cost-center checks mark the page changed and update the second page's group box
            // state.
            _CostCenterList.HasChanged += CostCenterList_HasChanged;

            // Kept disabled until InitializePage knows whether the user is new. Sort index 2
            // places it after name (0) and token (1) in the extender's order, and Dispose
            // unregisters it.
            _PasswordControl.Enabled = false;
            _PasswordControl.RegisterAtMandatoryFieldExtender(mandatoryFieldExtender, 2);

            Description = SR.UM_User;
            Key = PageKeys.UserEditPage;
            _PasswordChanged = false;
            _PasswordControl.PasswordMinChars = _PasswordMinChars;
            _PasswordControl.SetFocus = false; // dies bedeutet: Fokus nicht selbst setzen, sondern von außen
            _ChangePasswordButton.Text = SR.UM_Change;
            // Limits the token to four mask positions.
            _UserTokenUltraEdit.InputMask = "aaaa";

            Focus();
            _NameTextBox.Focus();
        }

        #endregion Constructors

        #region Event handlers (16)

        private void CostCenterList_HasChanged(object sender, EventArgs e)
        {
            // The change is flagged first, then the second page is updated.
            this.ControlChanged(sender, e);
            SendCostCenterInfos2Page2();
        }

        private void SendCostCenterInfos2Page2()
        {
            // The list holds Gesetzlich only if at least one statutory cost center is checked;
            // otherwise an empty list is sent. The second page is reached here by key, elsewhere
            // as Pages[1].
            List<AccountingMode> c = new List<AccountingMode>();
            if (_CostCenterList.HasOnecheckedGesetzlich())
                c.Add(AccountingMode.Gesetzlich);

            ((UserEditPage2)Pages[PageKeys.UserEditPage2]).SetGruopBoxEnabled(c);
        }
        #endregion Event handlers

        #region Methods (17)

        // Protected Methods (8) 

        protected override void Dispose(bool disposing)
        {
            // Mirrors the registration made in the constructor.
            _PasswordControl.UnregisterFromMandatoryFieldExtender(mandatoryFieldExtender);
            base.Dispose(disposing);
        }

        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);
            _PasswordChanged = false;
            var organisation = (Organisation)TripleOfBSOD.ParentSecurityBusinessObject;
            _User = TripleOfBSOD.SecurityBusinessObject as User;
            // Existing user: data comes from User.Data and the list is bound to that user. New
            // user: the data comes from the triple, the password counts as changed so whatever is
            // typed gets encrypted, and the list is unbound.
            if (this.TripleOfSBOD.SecurityBusinessObject is User)
            {
                _UserData = ((User)this.TripleOfSBOD.SecurityBusinessObject).Data;
                _CostCenterList.SetUser(_User);
            }
            else
            {
                _UserData = (UserData)TripleOfSBOD.SecurityBusinessObjectData;
                _PasswordChanged = true;
                _CostCenterList.SetUser(null);
            }

            _NameTextBox.Text = _UserData.Name;
            _UserTokenUltraEdit.Text = _UserData.Token;
            _PasswordControl.Password = _UserData.Password;

            _LaborAdminitrationCheckBox.Checked = _UserData.Rights.LaborManagement;
            _LDPImportCheckBox.Checked = _UserData.Rights.LDTImport;
            _KVAbrechnungCheckBox.Checked = _UserData.Rights.KVAbrechnung;
            _PVSAbrechnungCheckBox.Checked = _UserData.Rights.PVSAbrechnung;
            _PrivatAbrechnungCheckBox.Checked = _UserData.Rights.PrivatAbrechnung;
            _StatisticCheckBox.Checked = _UserData.Rights.Statistic;
            _DmpManagementCheckBox.Checked = _UserData.Rights.DMPManagement;
            _KVReaccountScheinCheckBox.Checked = _UserData.Rights.ReaccountSchein;
            _PatientMoveCheckBox.Checked = _UserData.Rights.MovePatient;
            _ShowPricesInStatisticCheckBox.Checked = _UserData.Rights.ShowPricesInStatistic;

            // An existing user has its change flag reset and edits the password only through the
            // button. A new user types the password directly.
            if (TripleOfBSOD.SecurityBusinessObject != null)
            {
                this.Enabled = true;
                SetHasChanged(false);
                _PasswordControl.Enabled = false;
            }
            else
            {
                _PasswordControl.Enabled = true;
            }
            EnableAssigneControl();

            Select(true, true);
            _NameTextBox.Focus();
            // Only on the first refresh is the current tab remembered and the view switched to tab
            // 0.
            if (RefreshingCount <= 1)
            {
                _SelectedPageIndex = SelectedPageIndex;
                SelectedPageIndex = 0;
            }
        }

        /// <summary>
        /// Editing another user (current user not Dummy): name and token are editable with
        /// CanChangeOtherLoginName or while the name is still empty. For example, a new user with
        /// no name yet is editable even without that right. Editing oneself, or acting as Dummy,
        /// needs CanChangeSelfLoginName or Dummy, and is never allowed for the name
        /// "Administrator".
        /// </summary>
        private void EnableAssigneControl()
        {
            if ((World.Instance.CurrentUser.Type != UserTypes.Dummy) && (_NameTextBox.Text != World.Instance.CurrentUser.Name))
            {
                _NameTextBox.Enabled = ((RightsForCurrentUser.CanChangeOtherLoginName) || (_NameTextBox.Text == ""));
                _UserTokenUltraEdit.Enabled = ((RightsForCurrentUser.CanChangeOtherLoginName) || (_NameTextBox.Text == ""));
            }
            else
            {
                _NameTextBox.Enabled = ((RightsForCurrentUser.CanChangeSelfLoginName) || (World.Instance.CurrentUser.Type == UserTypes.Dummy)) && (_NameTextBox.Text != "Administrator");
                _UserTokenUltraEdit.Enabled = ((RightsForCurrentUser.CanChangeSelfLoginName) || (World.Instance.CurrentUser.Type == UserTypes.Dummy)) && (_NameTextBox.Text != "Administrator"); ;
            }
            if (_NameTextBox.Text != "Administrator")
            {
                // Exceptions from this validation are swallowed. ApplyChanges runs it again and
                // reports them.
                try
                {
                    mandatoryFieldExtender.ValidateFields();
                }
                catch { }
            }
        }
        protected override void Discard(EventArgs e)
        {
            // Discarding a new user that was never created makes the parent view reload its
            // current selection. Parent must be a UserManagementView.
            if (TripleOfSBOD.SecurityBusinessObject == null && TripleOfSBOD.SecurityBusinessObjectData is UserData)
            {
                ((Base.UserManagementView)Parent).RefreshCurrentSelection();
            }

            base.Discard(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                _NameTextBox.Focus();
                _NameTextBox.Select();
                // Setup runs only once the page sits three parents deep. Until then
                // PageWasInitialized stays false, so it is retried on the next show.
                // SelectPageWithIndex runs either way.
                if (!PageWasInitialized)
                {
                    _CostCenterList.SetDataGridViewStyle();

                    if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
                    {
                        PageWasInitialized = true;
                        EnabledCostCenterListAndPage2();
                        SendCostCenterInfos2Page2();
                    }
                    SelectPageWithIndex(_SelectedPageIndex);
                }
            }
        }

        private void EnabledCostCenterListAndPage2()
        {
            // && binds tighter than ||, so the list is visible for a new user or any
            // non-administrator.
            _CostCenterList.Visible = _User != null && _User.Type != UserTypes.Administrator || _User == null;

            // The second page is enabled for a new user, an active non-administrator, or when the
            // edited object is the current user itself (reference comparison).
            Pages[1].Parent.Enabled = _User != null && !_User.IsDeactivated && _User.Type != UserTypes.Administrator || _User == null || _User == World.Instance.CurrentUser;

            // Without a tab page container, the tab, permission and rights settings below are
            // skipped.
            if (Pages[1].Parent.Parent == null)
                return;
            var tabContol = Pages[1].Parent.Parent as UltraTabPageControl;
            tabContol.Tab.Visible = _User != null && !_User.IsDeactivated && _User.Type != UserTypes.Administrator || _User == null;
            // For a deactivated user whose grandparent is enabled, the right-hand side is always
            // false in this branch, so the parent gets disabled.
            if (Parent.Parent != null && Parent.Parent.Enabled && _User != null && _User.IsDeactivated)
            {
                Parent.Enabled = _User != null && !_User.IsDeactivated || _User == null;
            }

            // A user without CanChangeData who is editing their own account may still change the
            // password. The rights box is disabled, and everything under the tab page's first
            // nested control is re-enabled.
            if (!RightsForCurrentUser.CanChangeData && _NameTextBox.Text == World.Instance.CurrentUser.Name)
            {
                _ChangePasswordButton.Enabled = true;
                _AdmininitrationRightsGroupBox.Enabled = false;
                EnableControls(tabContol.Controls[0].Controls[0], true);
            }

            //if the current logined user has no rights change data than the Page1 (CostCenterList) is read only 
            _CostCenterList.Enabled = RightsForCurrentUser.CanChangeData;
            // The second tab is usable only while the cost-center list is shown.
            tabContol.Enabled = _CostCenterList.Visible;

            SetAdmininitrationRightsVisibility();
        }

        private void SetAdmininitrationRightsVisibility()
        {
            // Everything is first made visible so the per-feature flags below start from a known
            // state. The password button appears only while the inline password field is disabled,
            // which is the case for existing users.
            _AdmininitrationRightsGroupBox.Visible = true;
            _RightsPcdPanel.Visible = true;
            _RightsDmpPanel.Visible = true;
            _ChangePasswordButton.Visible = !_PasswordControl.Enabled;

            _DmpManagementCheckBox.Visible = UserManagementHelper.IsDMPEnabled;

            _LaborAdminitrationCheckBox.Visible = UserManagementHelper.IsLaborEnabled;
            _LDPImportCheckBox.Visible = UserManagementHelper.IsLaborEnabled;

            _KVAbrechnungCheckBox.Visible = UserManagementHelper.IsKVAbrechnungEnabled;
            _KVReaccountScheinCheckBox.Visible = UserManagementHelper.IsKVAbrechnungEnabled;

            _PrivatAbrechnungCheckBox.Visible = UserManagementHelper.IsPrivatAbrechnungEnabled;
            _PVSAbrechnungCheckBox.Visible = UserManagementHelper.IsPrivatAbrechnungEnabled;

            _StatisticCheckBox.Visible = UserManagementHelper.IsStatisticEnabled;

            _PatientMoveCheckBox.Visible = UserManagementHelper.IsMovePatientEnabled;
            _ShowPricesInStatisticCheckBox.Visible = UserManagementHelper.IsShowPricesInStatisticEnabled;

            // The box stays only if the list is shown and at least one non-panel control inside it
            // is visible.
            _AdmininitrationRightsGroupBox.Visible = _CostCenterList.Visible && HasVisibleControlls(_AdmininitrationRightsGroupBox);
        }

        public override void ValidatePage()
        {
            base.ValidatePage();

            // Runs after the base validation. For an administrator with DMP enabled, an expired
            // licence key locks the DMP checkbox.
            if (UserManagementHelper.IsCurrentUserAdministrator && UserManagementHelper.IsDMPEnabled)
            {
                _DmpManagementCheckBox.Enabled = !UserManagementHelper.DmpLicenceKeyIsExpired;
            }
        }

        /// <summary>
        /// Depth-first search. A Panel never counts by itself; only its children do. So a box whose
        /// panels are visible but whose checkboxes are all hidden returns false.
        /// </summary>
        private bool HasVisibleControlls(Control ctr)
        {
            bool ret = false;
            foreach (Control c in ctr.Controls)
            {
                if (c is Panel == false && c.Visible)
                {
                    ret = true;
                    break;
                }
                else if (c.Controls.Count > 0)
                {
                    ret = HasVisibleControlls(c);
                    if (ret) break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Sets Enabled on all descendants recursively, but not on ctrl itself.
        /// </summary>
        private void EnableControls(Control ctrl, bool enable)
        {
            for (int i = 0; i < ctrl.Controls.Count; i++)
            {
                ctrl.Controls[i].Enabled = enable;
                if (ctrl.Controls[i].Controls.Count > 0)
                    EnableControls(ctrl.Controls[i], enable);
            }
        }

        protected override void ApplyChanges(CancelEventArgs e)
        {
            base.ApplyChanges(e);

            if (HasSomeChanges)
            {
                try
                {
                    // A name of length 1 or 2 is rejected. For example, "ab" gives 2 < 3, so focus
                    // returns to the name and the message shows the label text and 3.
                    if (_NameTextBox.Text.Length > 0 && _NameTextBox.Text.Length < _UserNameMinChars)
                    {
                        _NameTextBox.Focus();
                        e.Cancel = true;
                        throw new Exception(string.Format(SR.UM_Message_MinChars, GetCleanLabelText(_NameLabel), _UserNameMinChars));
                    }
                    mandatoryFieldExtender.ValidateFields();
                    _PasswordControl.ValidatePassord();
                    // At least one accounting info must be checked in the list.
                    if (!_CostCenterList.HasOnecheckedAccountingInfo())
                    {
                        throw new Exception(SR.GUI_Message_ChoiceOneAccountingInfo);
                    }

                    // Every earlier failure throws, so the only way to reach here cancelled is
                    // through base.ApplyChanges.
                    if (!e.Cancel)
                    {
                        _UserData.Name = _NameTextBox.Text;

                        // Without a change, the stored password value is left untouched.
                        if (_PasswordChanged)
                            _UserData.Password = UserManagementHelper.GetEncryptedPassword(_PasswordControl.Password);

                        _UserData.Token = _UserTokenUltraEdit.Text;

                        _UserData.Rights.LaborManagement = _LaborAdminitrationCheckBox.Checked;
                        _UserData.Rights.LDTImport = _LDPImportCheckBox.Checked;
                        _UserData.Rights.KVAbrechnung = _KVAbrechnungCheckBox.Checked;
                        _UserData.Rights.PrivatAbrechnung = _PrivatAbrechnungCheckBox.Checked;
                        _UserData.Rights.PVSAbrechnung = _PVSAbrechnungCheckBox.Checked;
                        _UserData.Rights.DMPManagement = _DmpManagementCheckBox.Checked;
                        _UserData.Rights.ReaccountSchein = _KVReaccountScheinCheckBox.Checked;
                        _UserData.Rights.Statistic = _StatisticCheckBox.Checked;
                        _UserData.Rights.MovePatient = _PatientMoveCheckBox.Checked;
                        _UserData.Rights.ShowPricesInStatistic = _ShowPricesInStatisticCheckBox.Checked;

                        // The bitmap is taken from Rights only after all flags have been set.
                        _UserData.RightsBitMap = _UserData.Rights.RightsBitMap;

                        var user = (User)TripleOfSBOD.SecurityBusinessObject;
                        // An existing user gets the data directly. A new user is created from the
                        // data first, and the list then receives that object so its cost centers
                        // can be saved against it.
                        if (user != null)
                        {
                            user.Data = _UserData;
                            TripleOfSBOD.SecurityBusinessObjectData = _UserData;
                        }
                        else
                        {
                            TripleOfSBOD.SecurityBusinessObjectData = _UserData;
                            TripleOfSBOD.CreateSecurityBusinessObject();
                            user = TripleOfSBOD.SecurityBusinessObject as User;
                            _CostCenterList.UserForCostCenterList = user;
                        }
                        // Must run after the user exists, because both the list and the second
                        // page save against it.
                        _CostCenterList.ApplyChanges();
                        ((UserEditPage2)this.Pages[1]).SaveChanges(user);
                        _PasswordChanged = false;
                    }

                    // Runs even when base cancelled the apply.
                    SelectedPageIndex = GetSelectTabPageIndex();
                }
                catch (Exception ex)
                {
                    // Every validation or save error ends here: the apply is cancelled and the
                    // message is shown.
                    e.Cancel = true;
                    MessageDialog.ShowError(this, ex.Message);
                }
            }
        }

        private void ReLoginUser(User user, String clearPassword)
        {
            // Only when the edited user is the logged-in one (compared by name) and the session is
            // not Dummy. The context key is "token\name"; for example, org token "ABCD" and user
            // "clerk" give "ABCD\clerk", together with the clear password and the ID.
            if (World.Instance.CurrentUser.Type != UserTypes.Dummy && World.Instance.CurrentUser.Name.Equals(user.Data.Name))
                AppRuntime.SetContextData(string.Format(@"{0}\{1}", user.Organisation.Token, user.Name), clearPassword, user.ID);
        }

        private void LocalControlChanged(object sender, EventArgs e)
        {
            // Every name, token or checkbox change and page-2 WasChanged event passes here. The
            // name is pushed into the data before the base change handling runs.
            _UserData.Name = _NameTextBox.Text;
            TripleOfSBOD.SecurityBusinessObjectData = _UserData;
            ControlChanged(sender, e);
        }

        private void ButtonChangePasswordClicked(object sender, EventArgs e)
        {
            ChangePassword(true);
        }
        private void ChangePassword(Boolean changeOnlyPasswort)
        {
            // Administrators are warned, but the change still proceeds.
            if (_User.Type == UserTypes.Administrator)
            {
                MessageDialog.Show(this, SR.UM_Password_WarningAdminPassChanged);
            }
            var dialog = new PasswordChangeDialog(_User);
            dialog.passwordControl.PasswordMinChars = _PasswordMinChars;
            dialog.StartPosition = FormStartPosition.CenterParent;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _PasswordControl.Password = dialog.passwordControl.Password;
                _PasswordChanged = true;
                MessageDialog.Show(this, SR.UM_Password_HasBeenChanged);

                // Unlike ApplyChanges, the password is encrypted into the data right away, and for
                // an existing user the session is refreshed with the clear text.
                _UserData.Password = UserManagementHelper.GetEncryptedPassword(_PasswordControl.Password);
                var user = (User)TripleOfSBOD.SecurityBusinessObject;
                if (user != null)
                {
                    user.Data = _UserData;
                    TripleOfSBOD.SecurityBusinessObjectData = _UserData;

                    ReLoginUser(user, _PasswordControl.Password);
                }
            }
            else
            {
                MessageDialog.Show(this, SR.UM_Password_HasBeenNotChanged);
            }
            // Disposed on both the OK and the cancel path.
            dialog.Dispose();
        }

        /// <summary>
        /// Subscribed at Load so that second-page edits also flow through LocalControlChanged.
        /// </summary>
        private void UserEditPage_Load(object sender, EventArgs e)
        {
            ((UserEditPage2)this.Pages[1]).WasChanged += LocalControlChanged;
        }

        #endregion Methods 

        /// <summary>
        /// Name and token are registered as forced mandatory fields with sort indexes 0 and 1 and
        /// their red labels as descriptions. The DMP checkbox sits alone in one panel and the nine
        /// other rights in another. Every checkbox and text change is wired to LocalControlChanged.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEditPage));
            var appearance1 = new Infragistics.Win.Appearance();
            this._NameTextBox = new System.Windows.Forms.TextBox();
            this._NameLabel = new System.Windows.Forms.Label();
            this._UserTokenUltraEdit = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblUserToken = new System.Windows.Forms.Label();
            this._ChangePasswordButton = new System.Windows.Forms.Button();
            this._PasswordControl = new Dorrezo.Evlerio.Module.UserManagement.Controls.PasswordControl();
            this._CostCenterList = new Dorrezo.Evlerio.Module.UserManagement.Controls.CostCenterListForUser();
            this._AdmininitrationRightsGroupBox = new System.Windows.Forms.GroupBox();
            this._RightsDmpPanel = new System.Windows.Forms.Panel();
            this._DmpManagementCheckBox = new System.Windows.Forms.CheckBox();
            this._RightsPcdPanel = new System.Windows.Forms.Panel();
            this._ShowPricesInStatisticCheckBox = new System.Windows.Forms.CheckBox();
            this._PatientMoveCheckBox = new System.Windows.Forms.CheckBox();
            this._KVReaccountScheinCheckBox = new System.Windows.Forms.CheckBox();
            this._LaborAdminitrationCheckBox = new System.Windows.Forms.CheckBox();
            this._StatisticCheckBox = new System.Windows.Forms.CheckBox();
            this._LDPImportCheckBox = new System.Windows.Forms.CheckBox();
            this._PVSAbrechnungCheckBox = new System.Windows.Forms.CheckBox();
            this._PrivatAbrechnungCheckBox = new System.Windows.Forms.CheckBox();
            this._KVAbrechnungCheckBox = new System.Windows.Forms.CheckBox();
            this._AdmininitrationRightsGroupBox.SuspendLayout();
            this._RightsDmpPanel.SuspendLayout();
            this._RightsPcdPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _NameTextBox
            // 
            resources.ApplyResources(this._NameTextBox, "_NameTextBox");
            this.mandatoryFieldExtender.SetDescription(this._NameTextBox, resources.GetString("_NameTextBox.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._NameTextBox, this._NameLabel);
            this.mandatoryFieldExtender.SetForceInput(this._NameTextBox, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._NameTextBox, true);
            this._NameTextBox.Name = "_NameTextBox";
            this.mandatoryFieldExtender.SetSortIndex(this._NameTextBox, 0);
            this._NameTextBox.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _NameLabel
            // 
            resources.ApplyResources(this._NameLabel, "_NameLabel");
            this._NameLabel.ForeColor = System.Drawing.Color.Red;
            this._NameLabel.Name = "_NameLabel";
            // 
            // _UserTokenUltraEdit
            // 
            resources.ApplyResources(this._UserTokenUltraEdit, "_UserTokenUltraEdit");
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this._UserTokenUltraEdit.Appearance = appearance1;
            this.mandatoryFieldExtender.SetDescription(this._UserTokenUltraEdit, resources.GetString("_UserTokenUltraEdit.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._UserTokenUltraEdit, this.lblUserToken);
            this.mandatoryFieldExtender.SetForceInput(this._UserTokenUltraEdit, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._UserTokenUltraEdit, true);
            this._UserTokenUltraEdit.Name = "_UserTokenUltraEdit";
            this.mandatoryFieldExtender.SetSortIndex(this._UserTokenUltraEdit, 1);
            this._UserTokenUltraEdit.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblUserToken
            // 
            resources.ApplyResources(this.lblUserToken, "lblUserToken");
            this.lblUserToken.ForeColor = System.Drawing.Color.Red;
            this.lblUserToken.Name = "lblUserToken";
            // 
            // _ChangePasswordButton
            // 
            resources.ApplyResources(this._ChangePasswordButton, "_ChangePasswordButton");
            this._ChangePasswordButton.Name = "_ChangePasswordButton";
            this._ChangePasswordButton.UseVisualStyleBackColor = true;
            this._ChangePasswordButton.Click += new System.EventHandler(this.ButtonChangePasswordClicked);
            // 
            // _PasswordControl
            // 
            resources.ApplyResources(this._PasswordControl, "_PasswordControl");
            this._PasswordControl.Name = "_PasswordControl";
            this._PasswordControl.Password = "";
            this._PasswordControl.PasswordMinChars = 3;
            this._PasswordControl.SetFocus = false;
            // 
            // _CostCenterList
            // 
            this._CostCenterList.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._CostCenterList, "_CostCenterList");
            this._CostCenterList.Name = "_CostCenterList";
            // 
            // _AdmininitrationRightsGroupBox
            // 
            this._AdmininitrationRightsGroupBox.Controls.Add(this._RightsDmpPanel);
            this._AdmininitrationRightsGroupBox.Controls.Add(this._RightsPcdPanel);
            resources.ApplyResources(this._AdmininitrationRightsGroupBox, "_AdmininitrationRightsGroupBox");
            this._AdmininitrationRightsGroupBox.Name = "_AdmininitrationRightsGroupBox";
            this._AdmininitrationRightsGroupBox.TabStop = false;
            // 
            // _RightsDmpPanel
            // 
            this._RightsDmpPanel.Controls.Add(this._DmpManagementCheckBox);
            resources.ApplyResources(this._RightsDmpPanel, "_RightsDmpPanel");
            this._RightsDmpPanel.Name = "_RightsDmpPanel";
            // 
            // _DmpManagementCheckBox
            // 
            resources.ApplyResources(this._DmpManagementCheckBox, "_DmpManagementCheckBox");
            this._DmpManagementCheckBox.Name = "_DmpManagementCheckBox";
            this._DmpManagementCheckBox.UseVisualStyleBackColor = true;
            this._DmpManagementCheckBox.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _RightsPcdPanel
            // 
            this._RightsPcdPanel.Controls.Add(this._ShowPricesInStatisticCheckBox);
            this._RightsPcdPanel.Controls.Add(this._PatientMoveCheckBox);
            this._RightsPcdPanel.Controls.Add(this._KVReaccountScheinCheckBox);
            this._RightsPcdPanel.Controls.Add(this._LaborAdminitrationCheckBox);
            this._RightsPcdPanel.Controls.Add(this._StatisticCheckBox);
            this._RightsPcdPanel.Controls.Add(this._LDPImportCheckBox);
            this._RightsPcdPanel.Controls.Add(this._PVSAbrechnungCheckBox);
            this._RightsPcdPanel.Controls.Add(this._PrivatAbrechnungCheckBox);
            this._RightsPcdPanel.Controls.Add(this._KVAbrechnungCheckBox);
            resources.ApplyResources(this._RightsPcdPanel, "_RightsPcdPanel");
            this._RightsPcdPanel.Name = "_RightsPcdPanel";
            // 
            // _ShowPricesInStatisticCheckBox
            // 
            resources.ApplyResources(this._ShowPricesInStatisticCheckBox, "_ShowPricesInStatisticCheckBox");
            this._ShowPricesInStatisticCheckBox.Name = "_ShowPricesInStatisticCheckBox";
            this._ShowPricesInStatisticCheckBox.UseVisualStyleBackColor = true;
            this._ShowPricesInStatisticCheckBox.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _PatientMoveCheckBox
            // 
            resources.ApplyResources(this._PatientMoveCheckBox, "_PatientMoveCheckBox");
            this._PatientMoveCheckBox.Name = "_PatientMoveCheckBox";
            this._PatientMoveCheckBox.UseVisualStyleBackColor = true;
            this._PatientMoveCheckBox.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _KVReaccountScheinCheckBox
            // 
            resources.ApplyResources(this._KVReaccountScheinCheckBox, "_KVReaccountScheinCheckBox");
            this._KVReaccountScheinCheckBox.Name = "_KVReaccountScheinCheckBox";
            this._KVReaccountScheinCheckBox.UseVisualStyleBackColor = true;
            this._KVReaccountScheinCheckBox.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _LaborAdminitrationCheckBox
            // 
            resources.ApplyResources(this._LaborAdminitrationCheckBox, "_LaborAdminitrationCheckBox");
            this._LaborAdminitrationCheckBox.Name = "_LaborAdminitrationCheckBox";
            this._LaborAdminitrationCheckBox.UseVisualStyleBackColor = true;
            this._LaborAdminitrationCheckBox.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _StatisticCheckBox
            // 
            resources.ApplyResources(this._StatisticCheckBox, "_StatisticCheckBox");
            this._StatisticCheckBox.Name = "_StatisticCheckBox";
            this._StatisticCheckBox.UseVisualStyleBackColor = true;
            this._StatisticCheckBox.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _LDPImportCheckBox
            // 
            resources.ApplyResources(this._LDPImportCheckBox, "_LDPImportCheckBox");
            this._LDPImportCheckBox.Name = "_LDPImportCheckBox";
            this._LDPImportCheckBox.UseVisualStyleBackColor = true;
            this._LDPImportCheckBox.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _PVSAbrechnungCheckBox
            // 
            resources.ApplyResources(this._PVSAbrechnungCheckBox, "_PVSAbrechnungCheckBox");
            this._PVSAbrechnungCheckBox.Name = "_PVSAbrechnungCheckBox";
            this._PVSAbrechnungCheckBox.UseVisualStyleBackColor = true;
            this._PVSAbrechnungCheckBox.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _PrivatAbrechnungCheckBox
            // 
            resources.ApplyResources(this._PrivatAbrechnungCheckBox, "_PrivatAbrechnungCheckBox");
            this._PrivatAbrechnungCheckBox.Name = "_PrivatAbrechnungCheckBox";
            this._PrivatAbrechnungCheckBox.UseVisualStyleBackColor = true;
            this._PrivatAbrechnungCheckBox.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _KVAbrechnungCheckBox
            // 
            resources.ApplyResources(this._KVAbrechnungCheckBox, "_KVAbrechnungCheckBox");
            this._KVAbrechnungCheckBox.Name = "_KVAbrechnungCheckBox";
            this._KVAbrechnungCheckBox.UseVisualStyleBackColor = true;
            this._KVAbrechnungCheckBox.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // UserEditPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._AdmininitrationRightsGroupBox);
            this.Controls.Add(this._CostCenterList);
            this.Controls.Add(this._ChangePasswordButton);
            this.Controls.Add(this._PasswordControl);
            this.Controls.Add(this._UserTokenUltraEdit);
            this.Controls.Add(this.lblUserToken);
            this.Controls.Add(this._NameTextBox);
            this.Controls.Add(this._NameLabel);
            this.Name = "UserEditPage";
            this.Load += new System.EventHandler(this.UserEditPage_Load);
            this._AdmininitrationRightsGroupBox.ResumeLayout(false);
            this._RightsDmpPanel.ResumeLayout(false);
            this._RightsPcdPanel.ResumeLayout(false);
            this._RightsPcdPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
