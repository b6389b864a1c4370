/*
 * Hosts a rule-check option page, a patient receipt option page and a header/footer template list,
 * all bound to the cost center taken from the object passed to InitializePage. Change events from
 * both option pages go through one handler, which marks this page changed and raises HasChanged
 * only once PageWasInitialized is set. The template list's own HasChanged is wired to the same
 * HasChanged delegate. SaveChanges writes the rule-check, receipt and template settings in that
 * order.
 */
using System;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    [ToolboxItem(false)]
    public class CostCenterReceiptOptionPage : ViewPageUMBase
    {
        /// <summary>
        /// Stays null when the bound object is not a CostCenter, and the template list is then
        /// given the ID -1.
        /// </summary>
        private CostCenter _CostCenter = null;
        private CostCenterData _CostCenterData;

        /// <summary>
        /// Raised by PatientReceiptOptionPage_Changed and also subscribed to the template list's
        /// HasChanged.
        /// </summary>
        internal System.EventHandler HasChanged;

        // Overridden Constructors
        public CostCenterReceiptOptionPage() : base()
        {
            InitializeComponent();

            this.Description = SR.UM_Management;

            this.Key = PageKeys.CostCenterRcptOptPage;

            // Both option pages share one handler, so either one's edits mark this page changed.
            patientReceiptOptionPage.Changed += new EventHandler(PatientReceiptOptionPage_Changed);
            ruleCheckOptionPage.Changed_OptionPage += new EventHandler(PatientReceiptOptionPage_Changed);
        }

        // Overridden Functions
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // The template list is set up only once the page sits three container levels deep, and
            // PageWasInitialized lets change notifications through from then on.
            if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
            {
                this.PageWasInitialized = true;
                headerFooterTemplateListControl1.InitializeHFTemplateControl(_CostCenter, this._CostCenter == null ? -1 : this._CostCenter.ID);
                // Removing before adding keeps a single subscription when this runs repeatedly on
                // visibility changes and re-initialization.
                headerFooterTemplateListControl1.HasChanged -= HasChanged;
                headerFooterTemplateListControl1.HasChanged += HasChanged;
            }
        }

        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);
            if (TripleOfBSOD.SecurityBusinessObject is CostCenter)
            {
                _CostCenter = TripleOfBSOD.SecurityBusinessObject as CostCenter;
            }
            else
            {
                _CostCenter = null;
            }
            if (_CostCenter != null)
            {
                _CostCenterData = _CostCenter.Data;
            }
            else
            {
                // For a non-CostCenter object, the data comes straight from
                // SecurityBusinessObjectData.
                this._CostCenterData = (CostCenterData)TripleOfBSOD.SecurityBusinessObjectData;
            }

            this.Enabled = true;

            ruleCheckOptionPage.InititializeWrappedPage(TripleOfBSOD.SecurityBusinessObject);
            patientReceiptOptionPage.InititializeWrappedPage((CostCenter)TripleOfBSOD.SecurityBusinessObject);

            // With no CostCenter this passes (null, -1); a cost center with ID 7 passes (it, 7).
            headerFooterTemplateListControl1.InitializeHFTemplateControl(_CostCenter, this._CostCenter == null ? -1 : this._CostCenter.ID);
            headerFooterTemplateListControl1.HasChanged -= HasChanged;
            headerFooterTemplateListControl1.HasChanged += HasChanged;
        }

        internal void SaveChanges(CostCenter cc)
        {
            if (cc != null)
            {
                // One CancelEventArgs, starting uncancelled, is shared by both option pages' apply
                // calls.
                System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs(false);
                this.ruleCheckOptionPage.InitPartyObject(cc);
                this.ruleCheckOptionPage.ApplyChangesWrapped(e);
                patientReceiptOptionPage.ApplyChangesWrapped(e);
                // The template list saves against the cost center passed in, not the one stored at
                // initialization.
                this.headerFooterTemplateListControl1.OwnCostCenter = cc;
                this.headerFooterTemplateListControl1.Save();
            }
        }

        internal void ValidateFields()
        {
            try
            {
                this.patientReceiptOptionPage.ValidateFields();
            }
            catch (Exception)
            {
                // Index 4 is selected before the exception is rethrown unchanged to the caller.
                this.SelectPageWithIndex(4);
                throw;
            }
        }


        internal void ApplyChangesWrapped(CancelEventArgs e, long id)
        {
                // Only the receipt page takes the explicit id.
                patientReceiptOptionPage.ApplyChangesWrapped(e, id);
        }

        protected override void Discard(EventArgs e)
        {
            base.Discard(e);
            this.Enabled = true;
        }

        private void PatientReceiptOptionPage_Changed(object sender, EventArgs e)
        {
            // Edits raised before the page is initialized set no flag and raise no event.
            if (this.PageWasInitialized)
            {
                this.SetHasChanged(true);
                if (this.HasChanged != null)
                {
                    this.HasChanged(sender, e);
                }
            }
        }

        private void patientReceiptOptionPage_Load(object sender, EventArgs e)
        {

        }

        // Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostCenterReceiptOptionPage));
            this.gbxRuleCheck = new System.Windows.Forms.GroupBox();
            this.pnlRuleCheck = new System.Windows.Forms.Panel();
            this.ruleCheckOptionPage = new Dorrezo.Evlerio.Module.UserManagement.View.Pages.RulecheckOptionPage();
            this.patientReceiptOptionPage = new Dorrezo.Evlerio.Module.UserManagement.View.Pages.PatientReceiptOptionPage();
            this.headerFooterTemplateListControl1 = new Dorrezo.Evlerio.Module.UserManagement.Controls.HeaderFooterTemplateListControl();
            this.gbxRuleCheck.SuspendLayout();
            this.pnlRuleCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxRuleCheck
            // 
            this.gbxRuleCheck.Controls.Add(this.pnlRuleCheck);
            resources.ApplyResources(this.gbxRuleCheck, "gbxRuleCheck");
            this.gbxRuleCheck.Name = "gbxRuleCheck";
            this.gbxRuleCheck.TabStop = false;
            // 
            // pnlRuleCheck
            // 
            this.pnlRuleCheck.Controls.Add(this.ruleCheckOptionPage);
            resources.ApplyResources(this.pnlRuleCheck, "pnlRuleCheck");
            this.pnlRuleCheck.Name = "pnlRuleCheck";
            // 
            // ruleCheckOptionPage
            // 
            this.ruleCheckOptionPage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ruleCheckOptionPage, "ruleCheckOptionPage");
            this.ruleCheckOptionPage.Name = "ruleCheckOptionPage";
            // 
            // patientReceiptOptionPage
            // 
            this.patientReceiptOptionPage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.patientReceiptOptionPage, "patientReceiptOptionPage");
            this.patientReceiptOptionPage.Name = "patientReceiptOptionPage";
            this.patientReceiptOptionPage.Load += new System.EventHandler(this.patientReceiptOptionPage_Load);

            resources.ApplyResources(this.headerFooterTemplateListControl1, "headerFooterTemplateListControl1");
            this.headerFooterTemplateListControl1.Name = "headerFooterTemplateListControl1";
            this.headerFooterTemplateListControl1.OwnCareProvider = null;
            this.headerFooterTemplateListControl1.OwnCareProviderData = ((Dorrezo.Evlerio.Security.CareProviderData)(resources.GetObject("headerFooterTemplateListControl1.OwnCareProviderData")));
            this.headerFooterTemplateListControl1.OwnCostCenter = null;
            this.headerFooterTemplateListControl1.OwnCostCenterData = ((Dorrezo.Evlerio.Security.CostCenterData)(resources.GetObject("headerFooterTemplateListControl1.OwnCostCenterData")));
            // 
            // CostCenterReceiptOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.headerFooterTemplateListControl1);
            this.Controls.Add(this.patientReceiptOptionPage);
            this.Controls.Add(this.gbxRuleCheck);
           
            this.Name = "CostCenterReceiptOptionPage";
            this.gbxRuleCheck.ResumeLayout(false);
            this.pnlRuleCheck.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbxRuleCheck;
        private RulecheckOptionPage ruleCheckOptionPage;
        private PatientReceiptOptionPage patientReceiptOptionPage;
        private System.Windows.Forms.Panel pnlRuleCheck;
        private UserManagement.Controls.HeaderFooterTemplateListControl headerFooterTemplateListControl1;
    }
}
