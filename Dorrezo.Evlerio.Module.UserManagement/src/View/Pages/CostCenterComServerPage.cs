/*
 * Edits one cost centre's communication-server identification, its server assignment list and its
 * EasyTI integration settings, as a page of the user-management view. InitializePage shows the
 * fixed namespace values and loads the identification, which is either stored or derived from the
 * cost-centre name. It also loads the server list and reads the EasyTI values from a property
 * container under /System/EasyTI/ for the cost-centre ID. Edits in the controls are forwarded
 * through HasChangedComServer once the page has been shown. SetComServerChanges first validates
 * the identification, which also prepares the shared _PxsCCInfo object, and then hands that object
 * to the server list and saves the EasyTI properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Classes;
using Dorrezo.Evlerio.Services.Prg.Common;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    /// <summary>
    /// Info-Page für die Zuordnung eines CommunicationServers
    /// </summary>
    [ToolboxItem(false)]
    public class CostCenterComServerPage : ViewPageUMBase
    {
        #region Members
        /// <summary>
        /// Cost centre taken from the page's business object in InitializePage; null means there is
        /// no cost centre to load from, and the EasyTI part then shows defaults.
        /// </summary>
        private Security.CostCenter _CostCenter = null;
        /// <summary>
        /// Stored communication-server info for the cost centre, reused by ValidateCommServerPage
        /// and filled by the server list in SetComServerChanges.
        /// </summary>
        private PxsCostCenterInfo _PxsCCInfo = null;
        /// <summary>
        /// True when the cost centre is null or has no name; it decides the read-only state of the
        /// identification and whether validation starts from a fresh info object.
        /// </summary>
        private Boolean _IsNewPage = false;

        #endregion

        #region events
        ///<summary>Die Kommunikationsserver haben sich geändert</summary>
        internal event EventHandler HasChangedComServer;
        #endregion
        #region Constructor

        public CostCenterComServerPage()
        {
            InitializeComponent();

            Description = SR.CSM_CommunicationServer;
            Key = PageKeys.CostCenterComServerPage;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialisiert die Seite
        /// </summary>
        /// <param name="TripleOfBSOD"></param>
        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);

            if (TripleOfSBOD.SecurityBusinessObject is Security.CostCenter)
                _CostCenter = (Security.CostCenter)TripleOfSBOD.SecurityBusinessObject;
            else
                _CostCenter = (Security.CostCenter)TripleOfSBOD.SecurityBusinessObject;

            // The namespace and organisation values are fixed and shown in read-only text boxes.
            this.txtNamesSpaceOrganisation.Text = Security.Oids.Organization;
            this.txtIdentificationOrganisation.Text = Security.Oids.OrganizationExtension;
            this.txtNamespaceCostCenter.Text = Security.Oids.CostCenter;
            if (_CostCenter != null && _CostCenter.Name != null)
            {
                // A stored identification wins; if it is null or empty, the cleaned-up cost-centre
                // name is proposed instead.
                _PxsCCInfo = PxsConfiguration.GetCostCenterInfo(_CostCenter.ID);
                if (String.IsNullOrEmpty(_PxsCCInfo.Identification))
                    this.txtIdentificationCostcenter.Text = CommServer.Instance.CleanUpString(_CostCenter.Name);
                else
                    txtIdentificationCostcenter.Text = _PxsCCInfo.Identification;
                this.comServerListForCostCenterCtrl.LoadServers(_CostCenter.ID);
                _IsNewPage = false;
            }
            else
            {
                txtIdentificationCostcenter.Text = String.Empty;
                // With no usable cost centre, -1 is passed as the ID to load the list.
                this.comServerListForCostCenterCtrl.LoadServers(-1);
                _IsNewPage = true;
            }

            if (TripleOfBSOD.SecurityBusinessObject != null)
                this.Enabled = true;


            //nur wenn der aktuelle Benutzer auch Admin ist, kann die Zuordnung zum Server verändert werden
            if (UserManagementHelper.IsCurrentUserAdministrator)
            {
                // Removing the handler before adding it keeps repeated InitializePage calls from
                // subscribing twice; only administrators get the reload on RefreshList.
                comServerListForCostCenterCtrl.RefreshList -= ComServerListForCostCenterCtrl_RefreshList;
                comServerListForCostCenterCtrl.RefreshList += ComServerListForCostCenterCtrl_RefreshList;
            }

            // Only a null cost centre takes this branch, so one with a null name still reads its
            // settings by ID below.
            if (_CostCenter == null)
            {
                // A new cost centre has no EasyTI settings yet: the page shows their defaults.
                rbActiveNein.Checked = true;
                tbURL.Text = tbUsername.Text = tbPassword.Text = string.Empty;
                numLastXYears.Value = 5;
                return;
            }
            // Values are read with fallbacks, so missing keys give Nein, empty texts and 5 years.
            IPropertyContainer container = PropertyServiceProvider.PropertyService.GetPropertyContainer(_CostCenter.ID, UncPathHelper.BuildDbsUncPath("/System/EasyTI/"), true);
            // Only the exact string "true" selects Ja; any other stored value selects Nein.
            if (container.GetString("active", string.Empty) == "true")
            {
                rbActiveJa.Checked = true;
            }
            else
            {
                rbActiveNein.Checked = true;
            }
            tbURL.Text = container.GetString("baseURL", string.Empty);
            tbUsername.Text = container.GetString("username", string.Empty);
            tbPassword.Text = container.GetString("password", string.Empty);
            // The control accepts only 1 to 20, and NumericUpDown throws if a stored value outside
            // that range is assigned.
            numLastXYears.Value = container.GetInt32("LastXYears", 5);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                //neue CC -> Felder auch ohne Formular freigeben
                if (!PageWasInitialized || this.btnIdentificationCostcenterChange.Enabled == _IsNewPage)
                {
                    btnIdentificationCostcenterChange.Enabled = !_IsNewPage;
                    txtIdentificationCostcenter.ReadOnly = !_IsNewPage;
                    PageWasInitialized = true;
                }
            }
        }

        /// <summary>
        /// Reloads the list for the current cost centre; without one the refresh does nothing.
        /// </summary>
        private void ComServerListForCostCenterCtrl_RefreshList(object sender, EventArgs e)
        {
            if (_CostCenter != null)
                this.comServerListForCostCenterCtrl.LoadServers(_CostCenter.ID);
        }

        /// <summary>
        /// Builds _PxsCCInfo from the page and throws if its ID or identification is already in
        /// use.
        /// </summary>
        internal void ValidateCommServerPage(long costCenterId)
        {
            this.mandatoryFieldExtender.ValidateFields();

            // A new page always starts from an empty info object, so values of a previously shown
            // cost centre are not carried over.
            if (_PxsCCInfo == null || _IsNewPage)
                _PxsCCInfo = new PxsCostCenterInfo();

            // Zero or negative IDs leave the info object's existing party ID unchanged.
            if (costCenterId > 0)
                _PxsCCInfo.CostCenterPartyId = costCenterId;
            _PxsCCInfo.Identification = txtIdentificationCostcenter.Text;

            if (CommServer.Instance.ExistsCostCenterID(_PxsCCInfo) ||
                CommServer.Instance.ExistsServerName(_PxsCCInfo.Identification))
            {
                this.txtIdentificationCostcenter.Focus();
                throw new Exception(SR.CSM_AllreadyExistsCostCenterIdentification);
            }
        }

        /// <summary>
        /// Validation runs first, so a duplicate identification stops the call before the server
        /// list or the EasyTI properties are written.
        /// </summary>
        internal void SetComServerChanges(Security.CostCenter cc)
        {
            try
            {
                ValidateCommServerPage(cc.ID);
                //schreibt DCSServer in PxsCCInfo für den Mandanten
                this.comServerListForCostCenterCtrl.ApplyChanges(_PxsCCInfo);

                // The same container path as in InitializePage, now addressed by the ID of the
                // passed cost centre.
                IPropertyContainer container = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath("/System/EasyTI/"), true);
                container.SetProperty("active", rbActiveJa.Checked ? "true" : "false");
                container.SetProperty("baseURL", tbURL.Text);
                container.SetProperty("username", tbUsername.Text);
                container.SetProperty("password", tbPassword.Text);
                container.SetInt32("LastXYears", (int)numLastXYears.Value);

                AppRuntime.PropertyService.SaveProperties(container);
            }
            catch (Exception e)
            {
                // On any failure this page is selected again before the exception is passed on.
                SelectPageWithIndex(5);
                throw e;
            }
        }

        /// <summary>
        /// Changes made before OnVisibleChanged has set PageWasInitialized, such as values filled
        /// in while loading, are not forwarded.
        /// </summary>
        private void LocalControlChanged(object sender, EventArgs e)
        {
            if (HasChangedComServer != null && PageWasInitialized)
            {
                HasChangedComServer(sender, e);
            }
        }

        #endregion

        #region Eventhandler
        private void CostCenterComServerPage_Load(object sender, EventArgs e)
        {
            // Removing the handler before adding it prevents double subscription if Load is raised
            // again.
            comServerListForCostCenterCtrl.HasChanged -= new EventHandler(LocalControlChanged);
            comServerListForCostCenterCtrl.HasChanged += new EventHandler(LocalControlChanged);

            ((CostCenterEditPage)this.Pages[0]).CostCenterIdentificationString += new CostCenterEditPage.DelegateIdentificationString(CostCenterComServerPage_CostCenterIdentificationString);

            // This is in addition to the designer's LocalControlChanged subscription on the same
            // event.
            this.txtIdentificationCostcenter.TextChanged += TxtIdentificationCostcenter_TextChanged;

            this.comServerListForCostCenterCtrl.SetDataGridViewStyle();


        }

        /// <summary>
        /// The handler is detached while CommServer handles the change, so that if that call
        /// rewrites the text, this handler is not re-entered.
        /// </summary>
        private void TxtIdentificationCostcenter_TextChanged(object sender, EventArgs e)
        {
            this.txtIdentificationCostcenter.TextChanged -= TxtIdentificationCostcenter_TextChanged;
            CommServer.Instance.TextBoxTextChanged(sender, e);
            this.txtIdentificationCostcenter.TextChanged += TxtIdentificationCostcenter_TextChanged;
        }

        /// <summary>
        /// Receives a name string from the edit page and proposes it, cleaned up, as identification
        /// only while the field is still empty, so a typed or loaded value is never overwritten.
        /// </summary>
        public void CostCenterComServerPage_CostCenterIdentificationString(string str)
        {
            //nur wenn noch nicht angepasst wurde
            if (this.txtIdentificationCostcenter.Text.Length == 0)
                this.txtIdentificationCostcenter.Text = CommServer.Instance.CleanUpString(str);
        }

        /// <summary>
        /// Keys rejected by IsValidChar are swallowed, except backspace, so the user can still
        /// delete characters.
        /// </summary>
        private void TxtIdentificationCostcenter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // backspace(8)
            if (!CommServer.Instance.IsValidChar(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        /// <summary>
        /// Empty text is left empty, so the mandatory-field check still catches it.
        /// </summary>
        private void TxtIdentificationCostcenter_Leave(object sender, EventArgs e)
        {
            if (this.txtIdentificationCostcenter.Text.Length > 0)
                this.txtIdentificationCostcenter.Text = CommServer.Instance.CleanUpString(this.txtIdentificationCostcenter.Text);

        }

        /// <summary>
        /// The label text, question text, text box and button are passed to CommServer, which asks
        /// before the read-only identification may be changed.
        /// </summary>
        private void ButtonIdentificationCostcenterChange_Click(object sender, EventArgs e)
        {
            CommServer.Instance.ShowQuestionDialogByFieldChange(this, this.lblIdentificationCostCenter.Text, SR.CSM_ChangeComServerFildQuestionText
            , this.txtIdentificationCostcenter, this.btnIdentificationCostcenterChange);
        }
        #endregion

        #region Designer

        private ComServerListForCostCenterCtrl comServerListForCostCenterCtrl;
        private GroupBox gbComServer;
        private Button btnIdentificationCostcenterChange;
        private TextBox txtNamesSpaceOrganisation;
        private TextBox txtIdentificationCostcenter;
        private Label lblIdentificationCostCenter;
        private Label lblNamesSpaceOrganisation;
        private Label lblIdentificationOrganisation;
        private TextBox txtNamespaceCostCenter;
        private TextBox txtIdentificationOrganisation;
        private Label lblNamesSpaceCostCenter;
        private GroupBox gbEasyTI;
        private Panel panel3;
        private TextBox tbPassword;
        private Label label4;
        private Label label1;
        private Panel panel2;
        private TextBox tbUsername;
        private Label label3;
        private Panel pnlePA;
        private RadioButton rbActiveJa;
        private Label lblActive;
        private RadioButton rbActiveNein;
        private Panel panel1;
        private TextBox tbURL;
        private Label label2;
        private Panel panel4;
        private NumericUpDown numLastXYears;
        private Label label5;

        /// <summary>
        /// Designer layout: the cost-centre identification is the only mandatory field (at most 60
        /// characters), and every editable EasyTI control reports changes through
        /// LocalControlChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.comServerListForCostCenterCtrl = new ComServerListForCostCenterCtrl();
            this.gbComServer = new GroupBox();
            this.btnIdentificationCostcenterChange = new Button();
            this.txtNamesSpaceOrganisation = new TextBox();
            this.txtIdentificationCostcenter = new TextBox();
            this.lblNamesSpaceOrganisation = new Label();
            this.lblIdentificationCostCenter = new Label();
            this.lblIdentificationOrganisation = new Label();
            this.txtNamespaceCostCenter = new TextBox();
            this.txtIdentificationOrganisation = new TextBox();
            this.lblNamesSpaceCostCenter = new Label();
            this.gbEasyTI = new GroupBox();
            this.panel3 = new Panel();
            this.tbPassword = new TextBox();
            this.label4 = new Label();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.tbUsername = new TextBox();
            this.label3 = new Label();
            this.pnlePA = new Panel();
            this.rbActiveJa = new RadioButton();
            this.lblActive = new Label();
            this.rbActiveNein = new RadioButton();
            this.panel1 = new Panel();
            this.tbURL = new TextBox();
            this.label2 = new Label();
            this.panel4 = new Panel();
            this.numLastXYears = new NumericUpDown();
            this.label5 = new Label();
            this.gbComServer.SuspendLayout();
            this.gbEasyTI.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlePA.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)this.numLastXYears).BeginInit();
            this.SuspendLayout();
            // 
            // comServerListForCostCenterCtrl
            // 
            this.comServerListForCostCenterCtrl.CCIdentification = null;
            this.comServerListForCostCenterCtrl.Location = new Point(148, 123);
            this.comServerListForCostCenterCtrl.Name = "comServerListForCostCenterCtrl";
            this.comServerListForCostCenterCtrl.Size = new Size(483, 207);
            this.comServerListForCostCenterCtrl.TabIndex = 8;
            // 
            // gbComServer
            // 
            this.gbComServer.Controls.Add(this.comServerListForCostCenterCtrl);
            this.gbComServer.Controls.Add(this.btnIdentificationCostcenterChange);
            this.gbComServer.Controls.Add(this.txtNamesSpaceOrganisation);
            this.gbComServer.Controls.Add(this.txtIdentificationCostcenter);
            this.gbComServer.Controls.Add(this.lblNamesSpaceOrganisation);
            this.gbComServer.Controls.Add(this.lblIdentificationCostCenter);
            this.gbComServer.Controls.Add(this.lblIdentificationOrganisation);
            this.gbComServer.Controls.Add(this.txtNamespaceCostCenter);
            this.gbComServer.Controls.Add(this.txtIdentificationOrganisation);
            this.gbComServer.Controls.Add(this.lblNamesSpaceCostCenter);
            this.gbComServer.Location = new Point(3, 3);
            this.gbComServer.Name = "gbComServer";
            this.gbComServer.Size = new Size(727, 349);
            this.gbComServer.TabIndex = 17;
            this.gbComServer.TabStop = false;
            this.gbComServer.Text = "Kommunikationsserver";
            // 
            // btnIdentificationCostcenterChange
            // 
            this.btnIdentificationCostcenterChange.Enabled = false;
            this.btnIdentificationCostcenterChange.Location = new Point(564, 97);
            this.btnIdentificationCostcenterChange.Name = "btnIdentificationCostcenterChange";
            this.btnIdentificationCostcenterChange.Size = new Size(64, 20);
            this.btnIdentificationCostcenterChange.TabIndex = 16;
            this.btnIdentificationCostcenterChange.Text = "Ändern";
            this.btnIdentificationCostcenterChange.UseVisualStyleBackColor = true;
            this.btnIdentificationCostcenterChange.Click += new EventHandler(this.ButtonIdentificationCostcenterChange_Click);
            // 
            // txtNamesSpaceOrganisation
            // 
            this.mandatoryFieldExtender.SetDescription(this.txtNamesSpaceOrganisation, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtNamesSpaceOrganisation, null);
            this.mandatoryFieldExtender.SetForceInput(this.txtNamesSpaceOrganisation, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtNamesSpaceOrganisation, false);
            this.txtNamesSpaceOrganisation.Location = new Point(148, 19);
            this.txtNamesSpaceOrganisation.Name = "txtNamesSpaceOrganisation";
            this.txtNamesSpaceOrganisation.ReadOnly = true;
            this.txtNamesSpaceOrganisation.Size = new Size(480, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtNamesSpaceOrganisation, -1);
            this.txtNamesSpaceOrganisation.TabIndex = 1;
            // 
            // txtIdentificationCostcenter
            // 
            this.mandatoryFieldExtender.SetDescription(this.txtIdentificationCostcenter, "Identifikation Mandant");
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtIdentificationCostcenter, this.lblIdentificationCostCenter);
            this.mandatoryFieldExtender.SetForceInput(this.txtIdentificationCostcenter, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtIdentificationCostcenter, true);
            this.txtIdentificationCostcenter.Location = new Point(148, 97);
            this.txtIdentificationCostcenter.MaxLength = 60;
            this.txtIdentificationCostcenter.Name = "txtIdentificationCostcenter";
            this.txtIdentificationCostcenter.Size = new Size(410, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtIdentificationCostcenter, 0);
            this.txtIdentificationCostcenter.TabIndex = 7;
            this.txtIdentificationCostcenter.TextChanged += new EventHandler(this.LocalControlChanged);
            this.txtIdentificationCostcenter.KeyPress += new KeyPressEventHandler(this.TxtIdentificationCostcenter_KeyPress);
            this.txtIdentificationCostcenter.Leave += new EventHandler(this.TxtIdentificationCostcenter_Leave);
            // 
            // lblNamesSpaceOrganisation
            // 
            this.lblNamesSpaceOrganisation.AutoSize = true;
            this.lblNamesSpaceOrganisation.Location = new Point(8, 22);
            this.lblNamesSpaceOrganisation.Name = "lblNamesSpaceOrganisation";
            this.lblNamesSpaceOrganisation.Size = new Size(134, 13);
            this.lblNamesSpaceOrganisation.TabIndex = 0;
            this.lblNamesSpaceOrganisation.Text = "Namensraum Organisation:";
            // 
            // lblIdentificationCostCenter
            // 
            this.lblIdentificationCostCenter.AutoSize = true;
            this.lblIdentificationCostCenter.ForeColor = Color.Red;
            this.lblIdentificationCostCenter.Location = new Point(8, 100);
            this.lblIdentificationCostCenter.Name = "lblIdentificationCostCenter";
            this.lblIdentificationCostCenter.Size = new Size(115, 13);
            this.lblIdentificationCostCenter.TabIndex = 6;
            this.lblIdentificationCostCenter.Text = "Identifikation Mandant:";
            // 
            // lblIdentificationOrganisation
            // 
            this.lblIdentificationOrganisation.AutoSize = true;
            this.lblIdentificationOrganisation.Location = new Point(8, 48);
            this.lblIdentificationOrganisation.Name = "lblIdentificationOrganisation";
            this.lblIdentificationOrganisation.Size = new Size(132, 13);
            this.lblIdentificationOrganisation.TabIndex = 2;
            this.lblIdentificationOrganisation.Text = "Identifikation Organisation:";
            // 
            // txtNamespaceCostCenter
            // 
            this.mandatoryFieldExtender.SetDescription(this.txtNamespaceCostCenter, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtNamespaceCostCenter, null);
            this.mandatoryFieldExtender.SetForceInput(this.txtNamespaceCostCenter, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtNamespaceCostCenter, false);
            this.txtNamespaceCostCenter.Location = new Point(148, 71);
            this.txtNamespaceCostCenter.Name = "txtNamespaceCostCenter";
            this.txtNamespaceCostCenter.ReadOnly = true;
            this.txtNamespaceCostCenter.Size = new Size(480, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtNamespaceCostCenter, -1);
            this.txtNamespaceCostCenter.TabIndex = 5;
            // 
            // txtIdentificationOrganisation
            // 
            this.mandatoryFieldExtender.SetDescription(this.txtIdentificationOrganisation, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtIdentificationOrganisation, null);
            this.mandatoryFieldExtender.SetForceInput(this.txtIdentificationOrganisation, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtIdentificationOrganisation, false);
            this.txtIdentificationOrganisation.Location = new Point(148, 45);
            this.txtIdentificationOrganisation.Name = "txtIdentificationOrganisation";
            this.txtIdentificationOrganisation.ReadOnly = true;
            this.txtIdentificationOrganisation.Size = new Size(480, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtIdentificationOrganisation, -1);
            this.txtIdentificationOrganisation.TabIndex = 3;
            // 
            // lblNamesSpaceCostCenter
            // 
            this.lblNamesSpaceCostCenter.AutoSize = true;
            this.lblNamesSpaceCostCenter.Location = new Point(8, 74);
            this.lblNamesSpaceCostCenter.Name = "lblNamesSpaceCostCenter";
            this.lblNamesSpaceCostCenter.Size = new Size(117, 13);
            this.lblNamesSpaceCostCenter.TabIndex = 4;
            this.lblNamesSpaceCostCenter.Text = "Namensraum Mandant:";
            // 
            // gbEasyTI
            // 
            this.gbEasyTI.Controls.Add(this.panel4);
            this.gbEasyTI.Controls.Add(this.panel3);
            this.gbEasyTI.Controls.Add(this.label1);
            this.gbEasyTI.Controls.Add(this.panel2);
            this.gbEasyTI.Controls.Add(this.pnlePA);
            this.gbEasyTI.Controls.Add(this.panel1);
            this.gbEasyTI.Location = new Point(3, 358);
            this.gbEasyTI.Name = "gbEasyTI";
            this.gbEasyTI.Size = new Size(727, 227);
            this.gbEasyTI.TabIndex = 18;
            this.gbEasyTI.TabStop = false;
            this.gbEasyTI.Text = "EasyTI-Einstellungen";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tbPassword);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new Point(9, 147);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(619, 27);
            this.panel3.TabIndex = 7;
            // 
            // tbPassword
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbPassword, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbPassword, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbPassword, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbPassword, false);
            this.tbPassword.Location = new Point(164, 4);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new Size(452, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.tbPassword, -1);
            this.tbPassword.TabIndex = 9;
            this.tbPassword.TextChanged += new EventHandler(this.LocalControlChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 7);
            this.label4.Name = "label4";
            this.label4.Size = new Size(50, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Passwort";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Location = new Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(510, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bitte richten Sie easyTI in Ihrer Praxis ein und konfigurieren Sie dann hier die Integration in Praxis4More.";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbUsername);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new Point(9, 114);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(619, 27);
            this.panel2.TabIndex = 7;
            // 
            // tbUsername
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbUsername, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbUsername, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbUsername, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbUsername, false);
            this.tbUsername.Location = new Point(164, 4);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new Size(452, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.tbUsername, -1);
            this.tbUsername.TabIndex = 7;
            this.tbUsername.TextChanged += new EventHandler(this.LocalControlChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(75, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Benutzername";
            // 
            // pnlePA
            // 
            this.pnlePA.Controls.Add(this.rbActiveJa);
            this.pnlePA.Controls.Add(this.lblActive);
            this.pnlePA.Controls.Add(this.rbActiveNein);
            this.pnlePA.Location = new Point(9, 48);
            this.pnlePA.Name = "pnlePA";
            this.pnlePA.Size = new Size(619, 27);
            this.pnlePA.TabIndex = 3;
            // 
            // rbActiveJa
            // 
            this.rbActiveJa.AutoSize = true;
            this.rbActiveJa.Location = new Point(166, 5);
            this.rbActiveJa.Name = "rbActiveJa";
            this.rbActiveJa.Size = new Size(36, 17);
            this.rbActiveJa.TabIndex = 2;
            this.rbActiveJa.TabStop = true;
            this.rbActiveJa.Text = "Ja";
            this.rbActiveJa.UseVisualStyleBackColor = true;
            this.rbActiveJa.CheckedChanged += new EventHandler(this.LocalControlChanged);
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = true;
            this.lblActive.Location = new Point(3, 7);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new Size(119, 13);
            this.lblActive.TabIndex = 1;
            this.lblActive.Text = "EasyTI-Integration aktiv";
            // 
            // rbActiveNein
            // 
            this.rbActiveNein.AutoSize = true;
            this.rbActiveNein.Location = new Point(258, 5);
            this.rbActiveNein.Name = "rbActiveNein";
            this.rbActiveNein.Size = new Size(47, 17);
            this.rbActiveNein.TabIndex = 3;
            this.rbActiveNein.TabStop = true;
            this.rbActiveNein.Text = "Nein";
            this.rbActiveNein.UseVisualStyleBackColor = true;
            this.rbActiveNein.CheckedChanged += new EventHandler(this.LocalControlChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbURL);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new Point(9, 81);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(619, 27);
            this.panel1.TabIndex = 6;
            // 
            // tbURL
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbURL, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbURL, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbURL, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbURL, false);
            this.tbURL.Location = new Point(164, 4);
            this.tbURL.Name = "tbURL";
            this.tbURL.Size = new Size(452, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.tbURL, -1);
            this.tbURL.TabIndex = 5;
            this.tbURL.TextChanged += new EventHandler(this.LocalControlChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(121, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "URL der lokalen Instanz";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.numLastXYears);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Location = new Point(9, 180);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(619, 27);
            this.panel4.TabIndex = 9;
            // 
            // numLastXYears
            // 
            this.mandatoryFieldExtender.SetDescription(this.numLastXYears, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.numLastXYears, null);
            this.mandatoryFieldExtender.SetForceInput(this.numLastXYears, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.numLastXYears, false);
            this.numLastXYears.Location = new Point(166, 4);
            this.numLastXYears.Maximum = 20;
            this.numLastXYears.Minimum = 1;
            this.numLastXYears.Name = "numLastXYears";
            this.numLastXYears.Size = new Size(65, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.numLastXYears, -1);
            this.numLastXYears.TabIndex = 9;
            this.numLastXYears.Value = 1;
            this.numLastXYears.ValueChanged += new EventHandler(this.LocalControlChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(3, 7);
            this.label5.Name = "label5";
            this.label5.Size = new Size(134, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Abrufen der letzten n Jahre";
            // 
            // CostCenterComServerPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.gbEasyTI);
            this.Controls.Add(this.gbComServer);
            this.Name = "CostCenterComServerPage";
            this.Size = new Size(733, 588);
            this.Load += new EventHandler(this.CostCenterComServerPage_Load);
            this.gbComServer.ResumeLayout(false);
            this.gbComServer.PerformLayout();
            this.gbEasyTI.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlePA.ResumeLayout(false);
            this.pnlePA.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((ISupportInitialize)this.numLastXYears).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
