/*
 * Shows and edits two kinds of per-practitioner setting for the practitioners of the cost centre
 * the user has selected: automatic accounting permissions for outgoing and incoming letters, and
 * whether MDNs are sent. The Load handler fills the practitioner combo, the settings list and the
 * mdnSettings dictionary in one pass. It then selects the first practitioner, which copies that
 * practitioner's values into the radio buttons and checkbox. The CheckedChanged handlers write
 * user edits back into those in-memory collections, and nothing is persisted until ApplyChanges.
 * The shared initializing flag tells the handlers whether a control change came from the user or
 * from code loading values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Common;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.General
{
	/// <summary>
	/// Option page for eArztbrief billing and MDN handling, kept per practitioner of the selected
	/// cost centre.
	/// </summary>
	public class eArztbriefOptionPage : OptionPage
	{
		/// <summary>
		/// Set in InitializePage. ApplyChanges skips the accounting writes when it is null, but
		/// loading the page calls it without a check, so it must be resolved before the Load
		/// handler runs.
		/// </summary>
		private IKVConnectManagementService _kvcMgtSrv;
        /// <summary>
        /// One accounting entry per practitioner of the selected cost centre, edited in place by
        /// the radio buttons.
        /// </summary>
        List<KVConnectEABAccountingSettings> settings = new List<KVConnectEABAccountingSettings>();
        /// <summary>
        /// Send-MDN flag per practitioner ID.
        /// </summary>
        Dictionary<long, bool> mdnSettings = new Dictionary<long, bool>();
        /// <summary>
        /// True while controls are being filled from code, so change handlers skip writing back.
        /// </summary>
        bool initializing;

        #region Constructor and Dispose

        /// <summary>
        /// Only builds the controls. Practitioner data is loaded later by the Load handler.
        /// </summary>
        public eArztbriefOptionPage()
		{
			InitializeComponent();
		}

        protected override void InitializePage()
        {
            base.InitializePage();
            // The loading code and ApplyChanges both use this service.
            _kvcMgtSrv = ServiceManager.GetService<IKVConnectManagementService>();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Edits live only in settings and mdnSettings until this runs. Accounting settings are
        /// written through the service, and MDN flags go into each practitioner's property
        /// container.
        /// </summary>
        protected override void ApplyChanges()
        {
            base.ApplyChanges();

            // When the service is missing, only the MDN flags below are saved.
            if (_kvcMgtSrv != null)
            {
                foreach (KVConnectEABAccountingSettings setting in settings)
                {
                    // Every entry in settings is written back, whether or not the user changed it.
                    _kvcMgtSrv.SetAutomaticAccountingSettings(setting);
                }
            }

            foreach (KeyValuePair<long, bool> setting in mdnSettings)
            {
                // Each practitioner ID has its own container. Every entry is saved separately,
                // including unchanged ones, so a failure partway through leaves the earlier
                // practitioners saved.
                IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(setting.Key, UncPathHelper.BuildDbsUncPath("KVConnect/eABMDNHandling"), false);
                propertyContainer.SetBoolean("SendMDN", setting.Value);
                AppRuntime.PropertyService.SaveProperties(propertyContainer);
            }
        }

        protected override void OnDeactivate(CancelEventArgs e)
        {
            base.OnDeactivate(e);

            // Cancelling the deactivation keeps the user on this page.
            if (!ValidateInput())
                e.Cancel = true;
        }

        private bool ValidateInput()
        {
            return true;
        }

        #endregion

        private void eArztbriefOptionPage_Load(object sender, EventArgs e)
        {
            // Rebuilds all per-practitioner state from storage each time the page loads, which
            // discards any unapplied edits held in the collections.
            FillCareProviderComboAndInitSettings();
        }

        private void FillCareProviderComboAndInitSettings()
        {
            // Clearing and filling the combo can raise SelectedIndexChanged; the flag makes the
            // handler ignore it until all lists are built.
            this.initializing = true;

            // disable settings when there are no  items, enable them in cboBehandler.SelectionChangeCommitted selection changed event
            this.gbOutgoing.Enabled = false;
            this.gbIncoming.Enabled = false;
            this.gbMDNSettings.Enabled = false;

            this.cboBehandler.Items.Clear();
            this.settings.Clear();
            this.mdnSettings.Clear();

            // The practitioners shown are those of the user's currently selected cost centre.
            CostCenterBase currentCC = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter();
            Quarter quarter = new Quarter(DateTime.Now);

            foreach (CareProvider cp in currentCC.CareProviders)
            {
                // get automatic service accounting setting
                long id = cp.ID;
                // Accounting settings are fetched for the quarter containing today's date.
                KVConnectEABAccountingSettings s = this._kvcMgtSrv.GetAutomaticAccountingSettings(id, quarter);
                this.settings.Add(s);

                // The combo holds the object returned by FindByID rather than cp. Lookups match
                // only on ID, so the item just needs to carry the right ID.
                CareProvider careProvider = CareProvider.FindByID(id);
                this.cboBehandler.Items.Add(careProvider);

                // A practitioner with no stored value defaults to sending MDNs. The property path
                // must match the one used in ApplyChanges.
                bool sendMDN = AppRuntime.PropertyService.GetPropertyContainer(id, UncPathHelper.BuildDbsUncPath("KVConnect/eABMDNHandling"), false).GetBoolean("SendMDN", true);
                // Add throws if the same practitioner ID occurs twice in the cost centre.
                this.mdnSettings.Add(id, sendMDN);
            }

            this.initializing = false;

            // The designer wires SelectedIndexChanged to cboBehandler_SelectionChangeCommitted, so
            // this assignment fills the controls for the first practitioner. It must come after
            // initializing is reset, or the handler returns early and the groups stay disabled.
            if (this.cboBehandler.Items.Count > 0)
                this.cboBehandler.SelectedIndex = 0;

            // With a single practitioner there is nothing to choose, so the combo stays disabled.
            this.cboBehandler.Enabled = this.cboBehandler.Items.Count > 1;
        }

        /// <summary>
        /// Finds the in-memory entry for the selected practitioner and mirrors it into the
        /// controls. For example, an entry with PermissionForOutboundLetters = false checks
        /// rbOutgoingNo, and the radio group clears rbOutgoingYes.
        /// </summary>
        private void cboBehandler_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializing == true)
                return;

            int settingIndex = GetCurrentSettingForCareProvider();
            if (settingIndex >= 0)
            {
                // re-enable the sections
                this.gbOutgoing.Enabled = true;
                this.gbIncoming.Enabled = true;
                this.gbMDNSettings.Enabled = true;

                // Setting Checked below fires the CheckedChanged handlers; the flag stops them
                // from writing the loaded values back into settings.
                this.initializing = true;

                // The permissions are nullable booleans, so each group has three states: true,
                // false and not set.
                if (settings[settingIndex].PermissionForOutboundLetters != null)
                {
                    if (settings[settingIndex].PermissionForOutboundLetters == true)
                        this.rbOutgoingYes.Checked = true;
                    else
                        this.rbOutgoingNo.Checked = true;
                }
                else
                {
                    // A null permission shows both radio buttons unchecked, and
                    // SetSettingForOutgoing maps that state back to null.
                    this.rbOutgoingYes.Checked = false;
                    this.rbOutgoingNo.Checked = false;
                }

                if (settings[settingIndex].PermissionForInboundLetters != null)
                {
                    if (settings[settingIndex].PermissionForInboundLetters == true)
                        this.rbIncomingYes.Checked = true;
                    else
                        this.rbIncomingNo.Checked = true;
                }
                else
                {
                    this.rbIncomingYes.Checked = false;
                    this.rbIncomingNo.Checked = false;
                }


                // The MDN flag is keyed by the practitioner ID of the found entry, not by the
                // combo index.
                long cpId = settings[settingIndex].CareProviderId;
                if (!this.mdnSettings.ContainsKey(cpId))
                {
                    // Same default as on loading: send MDNs when nothing is recorded.
                    this.mdnSettings[cpId] = true;
                }

                this.cbSendMDN.Checked = this.mdnSettings[cpId];


                // From here on, changes to the controls are treated as user edits.
                this.initializing = false;
            }
            else
            {
                // either none seleceted or bad selection, disable chrckboxes
                this.gbOutgoing.Enabled = false;
                this.gbIncoming.Enabled = false;
                this.gbMDNSettings.Enabled = false;
            }
        }

        /// <summary>
        /// Returns -1 in three cases: nothing is selected, the item is not a CareProvider, or no
        /// entry has a matching ID. FindIndex returns the first match, so duplicate IDs would all
        /// resolve to the first entry.
        /// </summary>
        private int GetCurrentSettingForCareProvider()
        {
            if (this.cboBehandler.SelectedItem != null)
            {
                CareProvider cp = this.cboBehandler.SelectedItem as CareProvider;
                if (cp != null)
                {
                    // Matches by practitioner ID rather than by combo index, so the lookup does
                    // not depend on the two lists staying in the same order.
                    return this.settings.FindIndex(delegate(KVConnectEABAccountingSettings set) { return set.CareProviderId == cp.ID; });
                }
                return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Checking one radio button unchecks its partner, so one click raises both handlers.
        /// SetSettingForOutgoing reads both buttons, so either call stores the same value.
        /// </summary>
        private void rbOutgoingYes_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing == true)
                return;

            int settingIndex = GetCurrentSettingForCareProvider();
            if (settingIndex >= 0)
                SetSettingForOutgoing(settingIndex);
        }

        /// <summary>
        /// Mirrors rbOutgoingYes_CheckedChanged. See the comment there for why both handlers store
        /// the same value.
        /// </summary>
        private void rbOutgoingNo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing == true)
                return;

            int settingIndex = GetCurrentSettingForCareProvider();
            if (settingIndex >= 0)
                SetSettingForOutgoing(settingIndex);
        }

        /// <summary>
        /// Maps the two buttons to the nullable flag: Yes checked gives true, No checked gives
        /// false, and neither checked gives null. For example, clicking No while Yes is checked
        /// stores false from both resulting events.
        /// </summary>
        private void SetSettingForOutgoing(int settingIndex)
        {
            if (rbOutgoingYes.Checked || rbOutgoingNo.Checked)
                this.settings[settingIndex].PermissionForOutboundLetters = rbOutgoingYes.Checked;
            else
                this.settings[settingIndex].PermissionForOutboundLetters = null; // no setting
        }

        /// <summary>
        /// Same pattern as the outgoing handlers, applied to PermissionForInboundLetters.
        /// </summary>
        private void rbIncomingYes_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing == true)
                return;

            int settingIndex = GetCurrentSettingForCareProvider();
            if (settingIndex >= 0)
                SetSettingForIncoming(settingIndex);

        }

        /// <summary>
        /// Reads both incoming buttons through SetSettingForIncoming, so the order of the paired
        /// events does not matter.
        /// </summary>
        private void rbIncomingNo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing == true)
                return;

            int settingIndex = GetCurrentSettingForCareProvider();
            if (settingIndex >= 0)
                SetSettingForIncoming(settingIndex);
        }

        /// <summary>
        /// Same mapping as SetSettingForOutgoing: Yes gives true, No gives false, and neither gives
        /// null.
        /// </summary>
        private void SetSettingForIncoming(int settingIndex)
        {
            if (rbIncomingYes.Checked || rbIncomingNo.Checked)
                this.settings[settingIndex].PermissionForInboundLetters = rbIncomingYes.Checked;
            else
                this.settings[settingIndex].PermissionForInboundLetters = null; // no setting
        }

        /// <summary>
        /// Writes straight into mdnSettings by the selected practitioner's ID, without looking up
        /// an accounting entry.
        /// </summary>
        private void cbSendMDN_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing == true)
                return;

            if (this.cboBehandler.SelectedItem != null)
            {
                CareProvider cp = this.cboBehandler.SelectedItem as CareProvider;
                if (cp != null)
                {
                    SetSettingForMDN(cp.ID);
                }
            }
        }

        /// <summary>
        /// Stores the checkbox state for the practitioner given by cpId. ApplyChanges later
        /// persists it under the key "SendMDN".
        /// </summary>
        private void SetSettingForMDN(long cpId)
        {
            // The indexer adds a missing key or overwrites an existing one.
            if (this.cbSendMDN.Checked)
                this.mdnSettings[cpId] = true;
            else
                this.mdnSettings[cpId] = false;
        }
  
		/// <summary>
		/// Releases the designer-created component container before the base class disposes the
		/// page.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region eArztbriefOptionPage Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region UI Controls
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbOutgoing;
        private System.Windows.Forms.GroupBox gbIncoming;
        private System.Windows.Forms.RadioButton rbIncomingNo;
        private System.Windows.Forms.RadioButton rbIncomingYes;
        private System.Windows.Forms.RadioButton rbOutgoingNo;
        private System.Windows.Forms.RadioButton rbOutgoingYes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;        
        /// <summary>
        /// Its items are CareProvider objects, which GetCurrentSettingForCareProvider and
        /// cbSendMDN_CheckedChanged cast back.
        /// </summary>
        private ComboBox cboBehandler;
        private GroupBox gbMDNSettings;
        private CheckBox cbSendMDN;
        private Label label2;
        #endregion

        /// <summary>
        /// Builds and wires the controls. Docked-top controls are stacked with the last added at
        /// the top. The page therefore shows the practitioner combo first, then the accounting
        /// group, then the MDN group, and inside the accounting group the outgoing group sits above
        /// the incoming one. The combo's SelectedIndexChanged event and the page Load event are
        /// wired here, and the loading logic depends on both.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eArztbriefOptionPage));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbIncoming = new System.Windows.Forms.GroupBox();
            this.rbIncomingNo = new System.Windows.Forms.RadioButton();
            this.rbIncomingYes = new System.Windows.Forms.RadioButton();
            this.gbOutgoing = new System.Windows.Forms.GroupBox();
            this.rbOutgoingNo = new System.Windows.Forms.RadioButton();
            this.rbOutgoingYes = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cboBehandler = new System.Windows.Forms.ComboBox();
            this.gbMDNSettings = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSendMDN = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.gbIncoming.SuspendLayout();
            this.gbOutgoing.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbMDNSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gbIncoming);
            this.groupBox1.Controls.Add(this.gbOutgoing);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 226);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Einstellungen für die Leistungsabrechnung";
            // 
            // gbIncoming
            // 
            this.gbIncoming.Controls.Add(this.rbIncomingNo);
            this.gbIncoming.Controls.Add(this.rbIncomingYes);
            this.gbIncoming.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbIncoming.Location = new System.Drawing.Point(3, 86);
            this.gbIncoming.Name = "gbIncoming";
            this.gbIncoming.Size = new System.Drawing.Size(417, 68);
            this.gbIncoming.TabIndex = 1;
            this.gbIncoming.TabStop = false;
            this.gbIncoming.Text = "Eingehende Arztbriefe";
            // 
            // rbIncomingNo
            // 
            this.rbIncomingNo.AutoSize = true;
            this.rbIncomingNo.Location = new System.Drawing.Point(15, 42);
            this.rbIncomingNo.Name = "rbIncomingNo";
            this.rbIncomingNo.Size = new System.Drawing.Size(360, 17);
            this.rbIncomingNo.TabIndex = 1;
            this.rbIncomingNo.TabStop = true;
            this.rbIncomingNo.Text = "automatische Abrechnung der Pauschale pro Absenderpraxis verbieten";
            this.rbIncomingNo.UseVisualStyleBackColor = true;
            this.rbIncomingNo.CheckedChanged += new System.EventHandler(this.rbIncomingNo_CheckedChanged);
            // 
            // rbIncomingYes
            // 
            this.rbIncomingYes.AutoSize = true;
            this.rbIncomingYes.Location = new System.Drawing.Point(15, 19);
            this.rbIncomingYes.Name = "rbIncomingYes";
            this.rbIncomingYes.Size = new System.Drawing.Size(357, 17);
            this.rbIncomingYes.TabIndex = 0;
            this.rbIncomingYes.TabStop = true;
            this.rbIncomingYes.Text = "automatische Abrechnung der Pauschale pro Absenderpraxis erlauben";
            this.rbIncomingYes.UseVisualStyleBackColor = true;
            this.rbIncomingYes.CheckedChanged += new System.EventHandler(this.rbIncomingYes_CheckedChanged);
            // 
            // gbOutgoing
            // 
            this.gbOutgoing.Controls.Add(this.rbOutgoingNo);
            this.gbOutgoing.Controls.Add(this.rbOutgoingYes);
            this.gbOutgoing.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOutgoing.Location = new System.Drawing.Point(3, 16);
            this.gbOutgoing.Name = "gbOutgoing";
            this.gbOutgoing.Size = new System.Drawing.Size(417, 70);
            this.gbOutgoing.TabIndex = 0;
            this.gbOutgoing.TabStop = false;
            this.gbOutgoing.Text = "Ausgehende Arztbriefe";
            // 
            // rbOutgoingNo
            // 
            this.rbOutgoingNo.AutoSize = true;
            this.rbOutgoingNo.Location = new System.Drawing.Point(15, 42);
            this.rbOutgoingNo.Name = "rbOutgoingNo";
            this.rbOutgoingNo.Size = new System.Drawing.Size(366, 17);
            this.rbOutgoingNo.TabIndex = 1;
            this.rbOutgoingNo.TabStop = true;
            this.rbOutgoingNo.Text = "automatische Abrechnung der Pauschale pro Empfängerpraxis verbieten";
            this.rbOutgoingNo.UseVisualStyleBackColor = true;
            this.rbOutgoingNo.CheckedChanged += new System.EventHandler(this.rbOutgoingNo_CheckedChanged);
            // 
            // rbOutgoingYes
            // 
            this.rbOutgoingYes.AutoSize = true;
            this.rbOutgoingYes.Location = new System.Drawing.Point(15, 19);
            this.rbOutgoingYes.Name = "rbOutgoingYes";
            this.rbOutgoingYes.Size = new System.Drawing.Size(363, 17);
            this.rbOutgoingYes.TabIndex = 0;
            this.rbOutgoingYes.TabStop = true;
            this.rbOutgoingYes.Text = "automatische Abrechnung der Pauschale pro Empfängerpraxis erlauben";
            this.rbOutgoingYes.UseVisualStyleBackColor = true;
            this.rbOutgoingYes.CheckedChanged += new System.EventHandler(this.rbOutgoingYes_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 205);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(395, 56);
            this.label1.TabIndex = 1;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cboBehandler);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(423, 45);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Behandlerauswahl";
            // 
            // cboBehandler
            // 
            this.cboBehandler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBehandler.FormattingEnabled = true;
            this.cboBehandler.Location = new System.Drawing.Point(15, 15);
            this.cboBehandler.Name = "cboBehandler";
            this.cboBehandler.Size = new System.Drawing.Size(396, 21);
            this.cboBehandler.TabIndex = 0;
            this.cboBehandler.SelectedIndexChanged += new System.EventHandler(this.cboBehandler_SelectionChangeCommitted);
            // 
            // gbMDNSettings
            // 
            this.gbMDNSettings.Controls.Add(this.label2);
            this.gbMDNSettings.Controls.Add(this.cbSendMDN);
            this.gbMDNSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMDNSettings.Location = new System.Drawing.Point(0, 271);
            this.gbMDNSettings.Name = "gbMDNSettings";
            this.gbMDNSettings.Size = new System.Drawing.Size(423, 99);
            this.gbMDNSettings.TabIndex = 4;
            this.gbMDNSettings.TabStop = false;
            this.gbMDNSettings.Text = "Einstellungen für Rückmeldungen (MDN)";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(395, 35);
            this.label2.TabIndex = 2;
            this.label2.Text = "Hinweis: Diese Einstellung gilt dauerhaft pro Behandler und kann jederzeit geänder" +
    "t werden.";
            // 
            // cbSendMDN
            // 
            this.cbSendMDN.Location = new System.Drawing.Point(15, 19);
            this.cbSendMDN.Name = "cbSendMDN";
            this.cbSendMDN.Size = new System.Drawing.Size(399, 37);
            this.cbSendMDN.TabIndex = 0;
            this.cbSendMDN.Text = "Angeforderte Rückmeldung (MDN)  bei empfangenen eArztbriefen automatisch senden (" +
    "empfohlen)";
            this.cbSendMDN.UseVisualStyleBackColor = true;
            this.cbSendMDN.CheckedChanged += new System.EventHandler(this.cbSendMDN_CheckedChanged);
            // 
            // eArztbriefOptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbMDNSettings);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Name = "eArztbriefOptionPage";
            this.Size = new System.Drawing.Size(423, 439);
            this.Load += new System.EventHandler(this.eArztbriefOptionPage_Load);
            this.groupBox1.ResumeLayout(false);
            this.gbIncoming.ResumeLayout(false);
            this.gbIncoming.PerformLayout();
            this.gbOutgoing.ResumeLayout(false);
            this.gbOutgoing.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.gbMDNSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
