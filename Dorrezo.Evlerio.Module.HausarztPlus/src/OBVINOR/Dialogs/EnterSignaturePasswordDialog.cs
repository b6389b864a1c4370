/*
 * Shows a dialog in which the user picks a care provider and enters the signature password, then
 * gives the chosen provider and password to the caller after OK. The constructor fills the
 * provider combo box with providers of the selected cost center that take part in OBVINOR and have
 * a contract offering the "OBVINOR1578" software function. On OK, the typed password is used. For
 * providers with SignaturePreference, a password stored earlier for the same provider and
 * workstation is reused if it was saved today. A password typed for such a provider is written
 * back to that property container together with the current ticks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.HausarztPlus.OBVINOR.Dialogs
{
	/// <summary>
	/// Dialog zur Eingabe des Signaturkennworts.
	/// </summary>
    [ComVisible(false)]
    public class EnterSignaturePasswordDialog : DialogBase
	{
		/// <summary>
		/// Provider passed in by the caller; only FillCareProviders reads it, to preselect the
		/// matching combo entry.
		/// </summary>
		private CareProvider _CareProvider = null;
        /// <summary>
        /// Result read through PassWord; empty until OK sets it, and still empty if OK is cancelled
        /// because no provider is selected.
        /// </summary>
        private string _Password = null;
        private IContainer components;
        private Label label1;
        private PasswordTextBox tbPassWord;
        private ToolTip toolTip1;
        private ComboBox cmbCareProvider;

        public EnterSignaturePasswordDialog(CareProvider cp)
        {
            // InitializeComponent creates the combo box, and _CareProvider is set before
            // FillCareProviders reads both; a different order would leave the combo null or skip
            // the preselection.
            InitializeComponent();
            tbPassWord.UpdatePasswordChar();
            _CareProvider = cp;
            _Password = String.Empty;
            FillCareProviders(cmbCareProvider);
        }

        public string PassWord
        {
            get { return _Password; }
        }

        /// <summary>
        /// Gibt den ausgewählten Behandler zurück
        /// </summary>
        public CareProvider SelectedCP
        {
            // Looks the provider up again by the ID in SelectedValue, which is a long because
            // ValueMember is the Key of the long/string pairs; returns null while nothing is
            // selected.
            get
            {
                CareProvider cp = null;
                if (cmbCareProvider.SelectedIndex > -1)
                {
                    cp = CareProvider.FindByID((long)cmbCareProvider.SelectedValue);
                }
                return cp;
            }
        }

	    /// <summary>
	    /// Works in stages: load the property container for the provider and workstation, choose a
	    /// stored or typed password, validate, save, and only then hand e to the base class.
	    /// </summary>
	    protected override void OnOkButtonClick(CancelEventArgs e)
        {
            IPropertyContainer propertyContainer = null;
            CareProvider cp = null;
            bool isPasswordRequired = true;
            bool writePropertyBack = false;

            if (cmbCareProvider.SelectedIndex > -1)
            {
                cp = CareProvider.FindByID((long)cmbCareProvider.SelectedValue);
            }

            if (cp != null)
            {
                // The container path includes the workstation name, so each provider and
                // workstation pair keeps its own stored values.
                propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(cp.ID,
                UncPathHelper.BuildDbsUncPath
                (UncPathHelper.ExtractPath(@"/OBVINOR/SessionPassWord/" + AppRuntime.GetWorkStationName() + @"/")), false);
            }

            if (cp != null)
            {
                if (cp.SignaturePreference)
                {
                    if (propertyContainer != null)
                    {
                        string pw = propertyContainer.GetString(UncPathHelper.ExtractKey("WSPW"), String.Empty);
                        Int64 ticks = propertyContainer.GetInt64(UncPathHelper.ExtractKey("Ticks"), 0);

                        // Without a stored Ticks value, dt stays MinValue, whose date is never
                        // today, so no stored password is reused.
                        DateTime dt = DateTime.MinValue;
                        if (ticks > 0)
                        {
                            dt = new DateTime(ticks);
                        }

                        if (String.IsNullOrEmpty(tbPassWord.Text))
                        {
                            if (!String.IsNullOrEmpty(pw))
                            {
                                // Reuse only holds on the day of saving: a value saved at 08:00
                                // today passes, but one saved yesterday at 23:59 does not, so the
                                // user must type again.
                                if (dt.Date.Equals(DateTime.Today))
                                {
                                    isPasswordRequired = false;
                                    _Password = pw;
                                }
                            }
                        }

                        // A typed password always takes precedence over the stored one and marks
                        // it for saving.
                        if (!String.IsNullOrEmpty(tbPassWord.Text))
                        {
                            _Password = tbPassWord.Text.Trim();
                            isPasswordRequired = false;
                            writePropertyBack = true;
                        }
                    }
                    else
                    {
                        // Without a container or without SignaturePreference, nothing is stored or
                        // reused and isPasswordRequired stays true, so an empty box fails the
                        // check below.
                        _Password = tbPassWord.Text.Trim();
                    }
                }
                else
                {
                    _Password = tbPassWord.Text.Trim();
                }
            }

            // The missing-provider check comes first, so its message is shown instead of the
            // password message.
            if (cp == null)
            {
                MessageDialog.ShowStop("Bitte wählen Sie einen Behandler aus");
                tbPassWord.Focus();
                writePropertyBack = false;
                e.Cancel = true;
            }
            else if (isPasswordRequired && String.IsNullOrEmpty(tbPassWord.Text))
            {
                MessageDialog.ShowError("Bitte geben Sie das bei der Zertifikatserstellung angegebene Kennwort ein!");
                tbPassWord.Focus();
                writePropertyBack = false;
                e.Cancel = true;
            }

            // Stores the text box content with the current ticks, which the date check above reads
            // on a later OK.
            if (writePropertyBack && !e.Cancel && !String.IsNullOrEmpty(tbPassWord.Text))
            {
                if (propertyContainer != null)
                {
                    propertyContainer.SetProperty("WSPW", tbPassWord.Text);
                    propertyContainer.SetInt64("Ticks", DateTime.Now.Ticks);
                    AppRuntime.PropertyService.SaveProperties(propertyContainer);
                }
            }

            // Called even when e.Cancel was set, so the base class receives the cancel flag.
            base.OnOkButtonClick(e);
        }

		/// <summary>
		/// Puts the cursor in the password box when the dialog first appears.
		/// </summary>
		private void UndoAccountingPasswordDialog_Shown(object sender, EventArgs e)
		{
			tbPassWord.Focus();
		}

        /// <summary>
        /// Behandler holen 
        /// </summary>
        /// <param name="comboBox"></param>
        public void FillCareProviders(ComboBox comboBox)
        {
            // The combo box stays unfilled when no user is logged in, no service is found or no
            // cost center is selected.
            if (World.Instance.CurrentUser == null)
                return;

            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            if (userManagementService != null)
            {
                CostCenterBase ccSelected = userManagementService.GetSelectedCostCenter();

                if (ccSelected != null)
                {
                    int selIndex = -1;
                    List<KeyValuePair<long, string>> pairs = new List<KeyValuePair<long, string>>();

                    // A provider qualifies when it takes part in OBVINOR and one of its
                    // participations for today maps to a contract offering "OBVINOR1578"; several
                    // matching participations would add it repeatedly, so the Exists check keeps
                    // one entry per ID.
                    CareProvider[] cps = ccSelected.GetCareProviders(AccountingMode.DentalDigitalProcedure);
                    foreach (CareProvider cp in cps)
                    {
                        if (cp.OBVINORParticipation)
                        {
                            List<CareProviderParticipation> cpps = cp.getCareProviderParticipations(ccSelected.ID, DateTime.Today);
                            foreach (CareProviderParticipation cpp in cpps)
                            {
                                IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract
                                    (ccSelected, cpp.IdentifyingContractName, DateTime.Today);

                                if (icc != null && icc.hasSoftwareFunction(ccSelected, "OBVINOR1578"))
                                {
                                    if (!pairs.Exists(delegate (KeyValuePair<long, string> p)
                                    { return p.Key.Equals(cp.ID); }))
                                    {
                                        pairs.Add(new KeyValuePair<long, string>(cp.ID, cp.ToString()));

                                        if (_CareProvider != null)
                                        {
                                            if (_CareProvider.ID.Equals(cp.ID))
                                            {
                                                // selIndex is the position in pairs, which becomes
                                                // the combo index after binding.
                                                selIndex = pairs.Count - 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    comboBox.DataSource = pairs;
                    comboBox.DisplayMember = "Value";
                    comboBox.ValueMember = "Key";

                    // With no preselected match, a single entry is selected automatically, while
                    // two or more leave the choice to the user; for example, three entries and no
                    // match give index -1.
                    if (pairs.Count > 0 && selIndex == -1)
                    {
                        if (pairs.Count == 1)
                        {
                            selIndex = 0;
                        }
                        else
                        {
                            selIndex = -1;
                        }
                    }
                    comboBox.SelectedIndex = selIndex;
                    // The combo is disabled when it has zero or one entries, as there is nothing
                    // to choose.
                    comboBox.Enabled = (pairs.Count > 1);
                }
            }
        }

        private void cmbCareProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the typed password whenever the provider changes, including when the
            // selection is set during filling.
            tbPassWord.Text = string.Empty;
        }

        /// <summary>
        /// Disposes the designer container, which owns the tool tip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code; it also wires the Shown and SelectedIndexChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterSignaturePasswordDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.tbPassWord = new Dorrezo.Evlerio.Client.UI.PasswordTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmbCareProvider = new System.Windows.Forms.ComboBox();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.cmbCareProvider);
            this.ContentPanel.Controls.Add(this.tbPassWord);
            this.ContentPanel.Controls.Add(this.label1);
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // tbPassWord
            // 
            resources.ApplyResources(this.tbPassWord, "tbPassWord");
            this.tbPassWord.Name = "tbPassWord";
            this.toolTip1.SetToolTip(this.tbPassWord, resources.GetString("tbPassWord.ToolTip"));
            // 
            // cmbCareProvider
            // 
            resources.ApplyResources(this.cmbCareProvider, "cmbCareProvider");
            this.cmbCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCareProvider.FormattingEnabled = true;
            this.cmbCareProvider.Name = "cmbCareProvider";
            this.cmbCareProvider.SelectedIndexChanged += new System.EventHandler(this.cmbCareProvider_SelectedIndexChanged);
            // 
            // EnterSignaturePasswordDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EnterSignaturePasswordDialog";
            this.Shown += new System.EventHandler(this.UndoAccountingPasswordDialog_Shown);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
