/*
 * Edits the round-robin settings of a cost center: a participation choice, a unit-use choice,
 * three material check boxes and a RoundRobinListForCostCenter grid. InitializePage reads
 * ModulPreferences for the cost center ID into the controls while _initializing is set, then runs
 * EnableControls, FillGrid and ShowColumns in that order. Change handlers reload the grid or
 * adjust its columns only after OnVisibleChanged has set PageWasInitialized, and
 * LocalControlChanged forwards edits to HasChangedRoundRobin or to ControlChanged.
 * SetRoundRobinChanges writes the controls back into ModulPreferences and saves the grid's
 * certificates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.RoundRobin.Model;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.General;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    using ModulPreferences = Dorrezo.Evlerio.Module.RoundRobin.Model.ModulPreferences;
    [ToolboxItem(false)]
    public class CostCenterRoundRobinPage : ViewPageUMBase
    {
        #region "Fields"
        private Dorrezo.Evlerio.Security.CostCenter _CostCenter;

        /// <summary>
        /// Set true when there is no cost center or it has no Name, false otherwise.
        /// </summary>
        bool _IsNewPage;
        bool _initializing;
        private RoundRobinListForCostCenter RoundRobinListForCostCenterCtrl;
        private Label label1;
        private Label label2;
        private ComboBox cmbParticipation;
        private CheckBox cbMat1;
        private CheckBox cbMat2;
        private CheckBox cbMat3;
        private ComboBox cmbUnitUse;
        private Label label4;
        #endregion

        internal event EventHandler HasChangedRoundRobin;

        public CostCenterRoundRobinPage()
            : base()
        {
            InitializeComponent();
            RoundRobinListForCostCenterCtrl.HasChanged += new EventHandler(RoundRobinList_HasChanged);

            // preferences
            cbMat1.CheckedChanged += new EventHandler(LocalControlChanged);
            // Each material check box also has a designer handler that reloads the grid; this one
            // only reports the change.
            cbMat2.CheckedChanged += new EventHandler(LocalControlChanged);
            cbMat3.CheckedChanged += new EventHandler(LocalControlChanged);
            cmbParticipation.SelectedIndexChanged += new EventHandler(LocalControlChanged);
            cmbUnitUse.SelectedIndexChanged += new EventHandler(LocalControlChanged);

            Description = SR.RR_RoundRobinDescription;
            Key = PageKeys.CostCenterRoundRobinPage;

            // Item order is the index mapping: participation 1 means yes, and the unit-use index
            // is cast to and from ModulPreferences.UnitUseSD, so new items must keep the enum's
            // order.
            cmbParticipation.Items.Add("Nein");
            cmbParticipation.Items.Add("Ja");
            cmbUnitUse.Items.Add("Nein");
            cmbUnitUse.Items.Add("Ja - ausschließlich");
            cmbUnitUse.Items.Add("Ja - teilweise");
    }

        private void RoundRobinList_HasChanged(object sender, EventArgs e)
        {
            ControlChanged(sender, e);
        }

        internal void EnableControls()
        {
            // Preferences need participation "Ja" and at least one grid row; with "Ja" but no
            // rows, every control is disabled and the grid is read-only.
            bool bEnablePreferences = cmbParticipation.SelectedIndex==1 && RoundRobinListForCostCenterCtrl.HasRows;

            cmbParticipation.Enabled = RoundRobinListForCostCenterCtrl.HasRows;
            cmbUnitUse.Enabled = bEnablePreferences;
            cbMat1.Enabled = bEnablePreferences;
            cbMat2.Enabled = bEnablePreferences;
            cbMat3.Enabled = bEnablePreferences;

            RoundRobinListForCostCenterCtrl.ReadOnlyV(!bEnablePreferences);
            RoundRobinListForCostCenterCtrl.ReadOnlyNV(!bEnablePreferences);
            RoundRobinListForCostCenterCtrl.ReadOnlyUU(!bEnablePreferences);
        }

        internal void ResetControls()
        {
            cbMat1.Checked = false;
            cbMat2.Checked = false;
            cbMat3.Checked = false;
            // Setting the index and the check states raises the change handlers, which reload the
            // grid once PageWasInitialized is set.
            cmbUnitUse.SelectedIndex = 0;
        }

        internal void ShowColumns()
        {
            if (RoundRobinListForCostCenterCtrl.HasColumns)
            {
                // Index 0 hides the unit-use column and shows certificates, index 1 shows unit use
                // and hides certificates, and index 2 shows both.
                RoundRobinListForCostCenterCtrl.ShowHideUnitUse(cmbUnitUse.SelectedIndex != 0);
                RoundRobinListForCostCenterCtrl.ShowHideCertificates(cmbUnitUse.SelectedIndex != 1);
            }
        }

        internal void FillGrid()
        {
            // The grid is loaded only for a cost center with a Name, using its ID and the current
            // material flags.
            if (_CostCenter != null && _CostCenter.Name != null)
                RoundRobinListForCostCenterCtrl.LoadCertificates(_CostCenter.ID, GetMatIDs());
        }

        internal long[] GetMatIDs()
        {
            // One flag per check box in fixed order; with the first and third checked the result
            // is {1, 0, 1}.
            return new long[] { cbMat1.Checked ? 1 : 0, cbMat2.Checked ? 1 : 0, cbMat3.Checked ? 1 : 0 };
        }

        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);

            _initializing = true;

            if (TripleOfSBOD.SecurityBusinessObject is CostCenter)
            {
                _CostCenter = ((CostCenter)TripleOfSBOD.SecurityBusinessObject);
            }
            else
            {
                _CostCenter = ((Dorrezo.Evlerio.Security.CostCenter)TripleOfSBOD.SecurityBusinessObject);
            }

            if (_CostCenter != null && _CostCenter.Name != null)
            {
                ModulPreferences mp = new ModulPreferences(_CostCenter.ID);
                // Materials and unit use are read only when participation is stored; otherwise the
                // controls fall back to "Nein" with everything cleared.
                if (mp.DoRVParticipation)
                {
                    cbMat1.Checked = mp.GetMaterial(ModulPreferences.MaterialType.mtSePlVb);
                    cbMat2.Checked = mp.GetMaterial(ModulPreferences.MaterialType.mtUrin);
                    cbMat3.Checked = mp.GetMaterial(ModulPreferences.MaterialType.mtLiquor);
                    // Raises cmbParticipation_SelectedIndexChanged, which does nothing until
                    // PageWasInitialized is set.
                    cmbParticipation.SelectedIndex = (mp.DoRVParticipation) ? 1 : 0;
                    cmbUnitUse.SelectedIndex = (int)mp.DoRVUnitUse;
                    RoundRobinListForCostCenterCtrl.CheckEntries();
                }
                else
                {
                    
                    cmbParticipation.SelectedIndex = 0;
                    ResetControls();
                }
                _IsNewPage = false;
            }
            else
            {
                cmbParticipation.SelectedIndex = 0;
                ResetControls();
                _IsNewPage = true;

            }


            if (TripleOfBSOD.SecurityBusinessObject != null)
                Enabled = true;

            if (UserManagementHelper.IsCurrentUserAdministrator)
            {
                // Only administrators get the refresh hook; removing it first prevents duplicates
                // when InitializePage runs more than once.
                RoundRobinListForCostCenterCtrl.RefreshList -= new System.EventHandler(this.RoundRobinListForCostCenterCtrl_RefreshList);
                RoundRobinListForCostCenterCtrl.RefreshList += new System.EventHandler(this.RoundRobinListForCostCenterCtrl_RefreshList);
            }

            EnableControls();
            FillGrid();
            ShowColumns();

            _initializing = false;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
                {
                    PageWasInitialized = true;
                    // Enabling depends on grid rows, so it is re-evaluated each time the page
                    // becomes visible.
                    EnableControls();
                }
            }
        }

        private void RoundRobinListForCostCenterCtrl_RefreshList(object sender, System.EventArgs e)
        {
            if (_CostCenter != null)
                RoundRobinListForCostCenterCtrl.LoadCertificates(_CostCenter.ID, GetMatIDs());
        }

        internal void ValidateRoundRobinPage(long costCenterId)
        {
            mandatoryFieldExtender.ValidateFields();
        }

        internal void SetRoundRobinChanges(long costCenterId)
        {
            try
            {
                ValidateRoundRobinPage(costCenterId);
                ModulPreferences mp = new ModulPreferences(costCenterId);
                // Participation is stored from the combo index; when it is off, unit use is reset
                // to 0 and the materials to a fixed string, whatever the controls show.
                mp.DoRVParticipation =cmbParticipation.SelectedIndex == 1;
                if (mp.DoRVParticipation)
                {
                    mp.DoRVUnitUse = (ModulPreferences.UnitUseSD)cmbUnitUse.SelectedIndex;
                    mp.SetMaterial(ModulPreferences.MaterialType.mtSePlVb, cbMat1.Checked);
                    mp.SetMaterial(ModulPreferences.MaterialType.mtUrin, cbMat2.Checked);
                    mp.SetMaterial(ModulPreferences.MaterialType.mtLiquor, cbMat3.Checked);                    
                }
                else
                {
                    mp.DoRVUnitUse = 0;
                    mp.DoRVMaterials = "0|0|0";
                }
                // Certificates are saved from the grid whether or not participation is set.
                RoundRobinListForCostCenterCtrl.SaveCertificates();
            }
            catch (Exception exception)
            {
                // Selects the page at index 6 before rethrowing, so the error appears with that
                // page in front.
                SelectPageWithIndex(6);
                throw exception;
            }
        }

        private void LocalControlChanged(object sender, EventArgs e)
        {
            if (!_initializing)
            {
                if (HasChangedRoundRobin != null)
                {
                    HasChangedRoundRobin(sender, e);
                    return;
                }
                ControlChanged(sender, e);
            }
        }

        private void CostCenterRoundRobinPage_Load(object sender, EventArgs e)
        {
            // Removing before adding keeps a single LocalControlChanged subscription if Load fires
            // again; the constructor's RoundRobinList_HasChanged stays attached as well.
            RoundRobinListForCostCenterCtrl.HasChanged -= new EventHandler(LocalControlChanged);
            RoundRobinListForCostCenterCtrl.HasChanged += new EventHandler(LocalControlChanged);

            RoundRobinListForCostCenterCtrl.SetDataGridViewStyle();
        }

        private void cmbParticipation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PageWasInitialized)
            {
                // Choosing "Ja" loads certificates for the cost center; any other choice loads
                // with ID -1. Materials and unit use are then reset, and the enable state and
                // columns are recomputed.
                if (cmbParticipation.SelectedIndex == 1)
                    RoundRobinListForCostCenterCtrl.LoadCertificates(_CostCenter.ID, GetMatIDs());
                else
                    RoundRobinListForCostCenterCtrl.LoadCertificates(-1, GetMatIDs());

                ResetControls();
                EnableControls();
                ShowColumns();
            }
        }

        #region "Designer"

        private void InitializeComponent()
        {
            this.RoundRobinListForCostCenterCtrl = new Dorrezo.Evlerio.Module.UserManagement.Controls.RoundRobinListForCostCenter();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbParticipation = new System.Windows.Forms.ComboBox();
            this.cbMat1 = new System.Windows.Forms.CheckBox();
            this.cbMat2 = new System.Windows.Forms.CheckBox();
            this.cbMat3 = new System.Windows.Forms.CheckBox();
            this.cmbUnitUse = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // RoundRobinListForCostCenterCtrl
            // 
            this.RoundRobinListForCostCenterCtrl.Location = new System.Drawing.Point(43, 90);
            this.RoundRobinListForCostCenterCtrl.Name = "RoundRobinListForCostCenterCtrl";
            this.RoundRobinListForCostCenterCtrl.Size = new System.Drawing.Size(650, 334);
            this.RoundRobinListForCostCenterCtrl.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Ringversuchsteilnahme";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(264, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Angabe der betriebsstättenindividuellen RV-Materialien";
            // 
            // cmbParticipation
            // 
            this.mandatoryFieldExtender.SetDescription(this.cmbParticipation, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.cmbParticipation, null);
            this.cmbParticipation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this.cmbParticipation, false);
            this.cmbParticipation.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.cmbParticipation, false);
            this.cmbParticipation.Location = new System.Drawing.Point(310, 3);
            this.cmbParticipation.Name = "cmbParticipation";
            this.cmbParticipation.Size = new System.Drawing.Size(121, 21);
            this.mandatoryFieldExtender.SetSortIndex(this.cmbParticipation, -1);
            this.cmbParticipation.TabIndex = 13;
            this.cmbParticipation.SelectedIndexChanged += new System.EventHandler(this.cmbParticipation_SelectedIndexChanged);
            // 
            // cbMat1
            // 
            this.cbMat1.AutoSize = true;
            this.cbMat1.Enabled = false;
            this.cbMat1.Location = new System.Drawing.Point(311, 31);
            this.cbMat1.Name = "cbMat1";
            this.cbMat1.Size = new System.Drawing.Size(76, 17);
            this.cbMat1.TabIndex = 14;
            this.cbMat1.Text = "SE/PL/Vb";
            this.cbMat1.UseVisualStyleBackColor = true;
            this.cbMat1.CheckedChanged += new System.EventHandler(this.cbMat1_CheckedChanged);
            // 
            // cbMat2
            // 
            this.cbMat2.AutoSize = true;
            this.cbMat2.Enabled = false;
            this.cbMat2.Location = new System.Drawing.Point(393, 31);
            this.cbMat2.Name = "cbMat2";
            this.cbMat2.Size = new System.Drawing.Size(45, 17);
            this.cbMat2.TabIndex = 15;
            this.cbMat2.Text = "Urin";
            this.cbMat2.UseVisualStyleBackColor = true;
            this.cbMat2.CheckedChanged += new System.EventHandler(this.cbMat2_CheckedChanged);
            // 
            // cbMat3
            // 
            this.cbMat3.AutoSize = true;
            this.cbMat3.Enabled = false;
            this.cbMat3.Location = new System.Drawing.Point(475, 31);
            this.cbMat3.Name = "cbMat3";
            this.cbMat3.Size = new System.Drawing.Size(55, 17);
            this.cbMat3.TabIndex = 16;
            this.cbMat3.Text = "Liquor";
            this.cbMat3.UseVisualStyleBackColor = true;
            this.cbMat3.CheckedChanged += new System.EventHandler(this.cbMat3_CheckedChanged);
            // 
            // cmbUnitUse
            // 
            this.mandatoryFieldExtender.SetDescription(this.cmbUnitUse, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.cmbUnitUse, null);
            this.cmbUnitUse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitUse.Enabled = false;
            this.mandatoryFieldExtender.SetForceInput(this.cmbUnitUse, false);
            this.cmbUnitUse.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.cmbUnitUse, false);
            this.cmbUnitUse.Location = new System.Drawing.Point(310, 54);
            this.cmbUnitUse.Name = "cmbUnitUse";
            this.cmbUnitUse.Size = new System.Drawing.Size(121, 21);
            this.mandatoryFieldExtender.SetSortIndex(this.cmbUnitUse, -1);
            this.cmbUnitUse.TabIndex = 18;
            this.cmbUnitUse.SelectedIndexChanged += new System.EventHandler(this.cmbUnitUse_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "UnitUse";
            // 
            // CostCenterRoundRobinPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cmbUnitUse);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbMat3);
            this.Controls.Add(this.cbMat2);
            this.Controls.Add(this.cbMat1);
            this.Controls.Add(this.cmbParticipation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RoundRobinListForCostCenterCtrl);
            this.Name = "CostCenterRoundRobinPage";
            this.Size = new System.Drawing.Size(733, 489);
            this.Load += new System.EventHandler(this.CostCenterRoundRobinPage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void cbMat1_CheckedChanged(object sender, EventArgs e)
        {
            // Any material change reloads the grid with the new flags from GetMatIDs.
            if(PageWasInitialized)
                FillGrid();
        }

        private void cbMat2_CheckedChanged(object sender, EventArgs e)
        {
            if (PageWasInitialized)
                FillGrid();
        }

        private void cbMat3_CheckedChanged(object sender, EventArgs e)
        {
            if (PageWasInitialized)
                FillGrid();
        }

        private void cmbUnitUse_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PageWasInitialized)
            {
                // A unit-use change only switches the visible columns and re-checks the entries;
                // the grid is not reloaded.
                ShowColumns();
                RoundRobinListForCostCenterCtrl.CheckEntries();
            }
        }
    }
}
