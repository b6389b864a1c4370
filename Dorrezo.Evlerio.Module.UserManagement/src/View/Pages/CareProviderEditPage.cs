/*
 * Edits one care provider: its name, token, first name, name affix, title and stamp lines, plus
 * its cost center and cost center annex lists. InitializePage fills the fields from the
 * TripleOfSBOD business object if one exists, otherwise from its data object. OnVisibleChanged
 * later finishes setup once, wiring the sibling pages' change events and enabling tabs by which
 * kinds of cost center are checked; checking or unchecking cost centers re-runs that enabling.
 * ApplyChanges gathers changes from the sibling pages and the fields into _CareProviderData,
 * creates the business object for a new provider, then saves the lists and sibling pages; any
 * exception cancels the apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Module.UserManagement.View.Pages;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.UI;


namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
	/// <summary>
	/// Summary description for <see cref="CareProviderEditPage"/>.
	/// </summary>
	[ToolboxItem(false)]
	public class CareProviderEditPage : ViewPageUMBase
	{
		#region Enums
		/// <summary>
		/// Values are fixed explicitly as 0, 1 and 2, so code that stores or compares the numbers
		/// keeps working if the members are reordered.
		/// </summary>
		public enum BillingType
		{
			Public = 0,
			Private = 1,
            BG = 2
		}
		#endregion

		#region Delegate / Event
		public delegate void DelegateIdentificationString(string str);

		public event EventHandler CostCenterListWasChanged;
        public event EventHandler CostCenterAnnexListWasChanged;
		/// <summary>
		/// Raised from UmeCareProviderToken_Leave with the typed token, only while no CareProvider
		/// object exists yet and the token is not empty.
		/// </summary>
		public event DelegateIdentificationString CareProviderIdentificationString;
		#endregion

		#region International Business Logic Class
		/// <summary>
		/// Null while a new care provider is being entered; ApplyChanges sets it once TripleOfSBOD
		/// has created the business object.
		/// </summary>
		private CareProvider _CareProvider;
		/// <summary>
		/// Working copy that InitializePage fills from and that ApplyChanges and the sibling pages
		/// write into by ref before it is stored back on TripleOfSBOD.
		/// </summary>
		private CareProviderData _CareProviderData;
		Dictionary<string, string> _DictFachgruppenInfo;
		Dictionary<int, string> _DictAdditionalQualificationIndices;
		Dictionary<string, int> _DictEBMCodeIndices;
		#endregion


        /// <summary>
        /// Tab index remembered on the first refresh, when InitializePage switches to tab 0, so
        /// OnVisibleChanged can select it again.
        /// </summary>
        int _SelectedPageIndex;
        private TextBox txtName;
        private Label lblName;
        private SurgeryStampControl surgeryStampControl;
        private Label lblCareProviderToken;
        private UltraMaskedEdit umeCareProviderToken;
        private CostCenterAnnexListForCareProvider costCenterAnnexList;
        private Label lblTitel;
        private TextBox txtVorname;
        private Label lblVorname;
        private TextBox txtTitel;
        private TextBox txtNamenszusatz;
        private Label lblNamenszusatz;
        private CostCenterListForCareProvider costCenterList;


        /// <summary>
        /// constructor to <see cref="CareProviderEditPage"/>
        /// </summary>
        public CareProviderEditPage()
		{
			// Must run before the subscriptions below, because the two lists only exist once the
			// designer code has created them.
			InitializeComponent();

            costCenterList.HasChanged += new EventHandler(CostCenterList_HasChanged);
            costCenterAnnexList.RelationHasChanged += new EventHandler(costCenterAnnexList_RelationHasChanged);

			this.Description = SR.UM_CareProvider;
            this.Key = PageKeys.CareProviderEditPage;

			// Four mask positions, so the token field takes at most four characters.
			umeCareProviderToken.InputMask = @"aaaa";

            _DictFachgruppenInfo = new Dictionary<string, string>();

            _DictAdditionalQualificationIndices = new Dictionary<int, string>();

            _DictEBMCodeIndices = new Dictionary<string, int>();
		}

        #region EventHandler
        /// <summary>
        /// Marks the page as changed first, then passes the same sender and args on to outside
        /// subscribers.
        /// </summary>
        void costCenterAnnexList_RelationHasChanged(object sender, EventArgs e)
        {
			this.ControlChanged(sender, e);

			if (this.CostCenterAnnexListWasChanged != null)
			{
				this.CostCenterAnnexListWasChanged(sender, e);
			}
        }

        void CostCenterList_HasChanged(object sender, EventArgs e)
        {
			ControlChanged(sender, e);

            // The communication server list is reloaded before its tab visibility is reset, so
            // HaveComServerItems sees the new list.
            RefreshComminicationServer();
            SetVisibilityForCommServerPage();

            // The LANRs and additional settings tabs need at least one checked Gesetzlich or IV
            // cost center; with only a private one checked, both are disabled.
            EnablePageWithIndex(Pages[PageKeys.CareProviderLANRsPage].PageIndex, costCenterList.HasOnecheckedGesetzlich() || costCenterList.HasOnecheckedIV());
            EnablePageWithIndex(Pages[PageKeys.CareProviderIVPage].PageIndex, costCenterList.HasOnecheckedIV());
            EnablePageWithIndex(Pages[PageKeys.CareProviderAdditionSettingsPage].PageIndex, costCenterList.HasOnecheckedGesetzlich() || costCenterList.HasOnecheckedIV());
            // The BG tab is only touched when the AmbulanteBehandlungLAMP license function is
            // present, matching the guarded event wiring in OnVisibleChanged.
            if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.AmbulanteBehandlungLAMP))
            {
                EnablePageWithIndex(Pages[PageKeys.CareProviderBGPage].PageIndex, costCenterList.HasOnecheckedBG());
            }

			if (this.CostCenterListWasChanged != null)
			{
				this.CostCenterListWasChanged(sender, e);
			}

            // While there is no provider yet, or it has no provider numbers, the LANRs page is
            // told about the change, but only if its container is enabled.
            if (_CareProvider == null ||
                (_CareProvider != null && _CareProvider.CareProviderNumbers.Items.Count == 0))
            {
                if (Pages[PageKeys.CareProviderLANRsPage].Parent.Parent.Enabled)
                {
                    ((CareProviderLANRsPage)Pages[PageKeys.CareProviderLANRsPage]).LocalControlChanged(sender, e);
                }
            }
        }

        void RefreshComminicationServer()
        {
            // Sent as -1 before the provider has been created, since no ID exists yet.
            long careProviderID = (long)-1;
            if (_CareProvider != null)
            {
                careProviderID = _CareProvider.ID;
            }
            ((CareProviderComServerPage)Pages[PageKeys.CareProviderComServerPage]).LoadServersFromList(careProviderID);
        }

        #endregion

        /// <summary>
        /// Discard method
        /// </summary>
        /// <param name="e">
        /// e is eventargs.
        /// </param>
        protected override void Discard(EventArgs e)
        {
            // For a new provider (no business object yet) whose data is CareProviderData, the
            // parent tree view refreshes its current selection before the base discard runs; this
            // cast needs the parent to be a TreeDocumentBaseView.
            if (this.TripleOfSBOD.SecurityBusinessObject == null)
            {
				if (this.TripleOfSBOD.SecurityBusinessObjectData is CareProviderData)
				{
					((TreeDocumentBaseView)this.Parent).RefreshCurrentSelection();
				}
            }

            base.Discard(e);
        }

        #region InitializePage
        /// <summary>
		/// Initialize the Page
		/// </summary>
		/// <param name="TripleOfBSOD">
		/// View information
		/// </param>
		protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
		{
			base.InitializePage(TripleOfBSOD);

            // The as-cast leaves this null for a new provider, and both lists are told so.
            _CareProvider = TripleOfBSOD.SecurityBusinessObject as CareProvider;

            costCenterList.SetCareProvider(_CareProvider);
            costCenterAnnexList.SetCareProvider(_CareProvider);

            // When an existing provider is loaded, the page stays disabled while the fields are
            // filled and is enabled again afterwards.
            if (TripleOfBSOD.SecurityBusinessObject != null)
            {
                this.Enabled = false;
            }

            // An existing provider supplies its own Data; a new one uses the data object carried
            // by TripleOfSBOD.
            if (this.TripleOfSBOD.SecurityBusinessObject is CareProvider)
            {
                _CareProviderData = ( (CareProvider)this.TripleOfSBOD.SecurityBusinessObject).Data;
            }
			else
			{
				_CareProviderData = (CareProviderData)this.TripleOfSBOD.SecurityBusinessObjectData;
			}

			this.txtName.Text = _CareProviderData.Name;
			this.umeCareProviderToken.Text = _CareProviderData.Token;
            this.txtVorname.Text = _CareProviderData.FirstName;
            this.txtNamenszusatz.Text = _CareProviderData.NameAffix;
            this.txtTitel.Text = _CareProviderData.Title;

            surgeryStampControl.SurgeryStampLines = _CareProviderData.StampLine;

            if (TripleOfBSOD.SecurityBusinessObject != null)
            {
                this.Enabled = true;
            }

            Select( true, true );

            this.txtTitel.Focus();

            // Only on the first refresh (count 0 or 1) is the current tab remembered and tab 0
            // shown; later refreshes keep the user's tab.
            if(this.RefreshingCount <= 1)
            {
                this._SelectedPageIndex = this.SelectedPageIndex;
                this.SelectedPageIndex = 0;
            }
		}

        /// <summary>
        /// OnVisibleChanged
        /// </summary>
        /// <param name="e">
        /// EventArgs e
        /// </param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Runs while the page is visible and not yet initialized; the setup below uses Parent
            // chains that only exist once the page is hosted in its tabs.
            if ( this.Visible && !this.PageWasInitialized)
            {
                this.txtTitel.Focus();
                this.txtTitel.Select();

                if (!this.PageWasInitialized)
                {
                    // The IV and additional settings tabs are shown only when
                    // UserManagementHelper.IsWELDELOR is true; each handler is removed before
                    // being added so a repeat of this block does not attach it twice.
                    costCenterList.SetDataGridViewStyle();

                    ((UltraTabPageControl)this.Pages[PageKeys.CareProviderIVPage].Parent.Parent).Tab.Visible = UserManagementHelper.IsWELDELOR;
                    ((UltraTabPageControl)this.Pages[PageKeys.CareProviderAdditionSettingsPage].Parent.Parent).Tab.Visible = UserManagementHelper.IsWELDELOR;

                    ((CareProviderIVPage)Pages[PageKeys.CareProviderIVPage]).HasChangedIV -= new EventHandler(LocalControlChanged);
                    ((CareProviderIVPage)Pages[PageKeys.CareProviderIVPage]).HasChangedIV += new EventHandler(LocalControlChanged);

                    ((CareProviderComServerPage)Pages[PageKeys.CareProviderComServerPage]).HasChangedComServer -= new EventHandler(LocalControlChanged);
                    ((CareProviderComServerPage)Pages[PageKeys.CareProviderComServerPage]).HasChangedComServer += new EventHandler(LocalControlChanged);

                    if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.AmbulanteBehandlungLAMP))
                    {
                        ((CareProviderBGPage)Pages[PageKeys.CareProviderBGPage]).HasChangedBG -= new EventHandler(LocalControlChanged);
                        ((CareProviderBGPage)Pages[PageKeys.CareProviderBGPage]).HasChangedBG += new EventHandler(LocalControlChanged);
                    }
                }

                // Without the three-level parent chain, PageWasInitialized stays false and this
                // whole block runs again on the next visibility change.
                if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
                {
                    if (!PageWasInitialized)
                    {
                        this.EnabledDeactivatedCareProviderPages();
                    }

                    if (!PageWasInitialized)
                    {
                        SelectPageWithIndex(this._SelectedPageIndex);
                    }

                    // Must be set before SetVisibilityForCommServerPage, which does nothing until
                    // the page counts as initialized.
                    PageWasInitialized = true;

                    SetVisibilityForCommServerPage();
                }
            }
        }

        /// <summary>
        /// Sets which sibling tabs are enabled from the provider's state and the checked cost
        /// centers.
        /// </summary>
        void EnabledDeactivatedCareProviderPages()
        {
            // A deactivated existing provider gets the page's parent disabled.
            if (this.Parent.Parent.Enabled && 
                _CareProvider != null && _CareProvider.IsDeactivated)
            {
                this.Parent.Enabled = (_CareProvider != null && !_CareProvider.IsDeactivated) || _CareProvider == null;
            }

            // The IV page needs a saved provider and an enabled page.
            this.Pages[PageKeys.CareProviderIVPage].Enabled = _CareProvider != null && this.Enabled;

            if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.AmbulanteBehandlungLAMP))
            {
                this.Pages[PageKeys.CareProviderBGPage].Enabled = _CareProvider != null && this.Enabled && costCenterList.HasOnecheckedBG();
            }
            
            // The LANRs container needs a saved provider, an enabled page and a checked Gesetzlich
            // or IV cost center.
            this.Pages[PageKeys.CareProviderLANRsPage].Parent.Parent.Enabled = _CareProvider != null && this.Enabled && (costCenterList.HasOnecheckedGesetzlich() || costCenterList.HasOnecheckedIV());
            EnablePageWithIndex(Pages[PageKeys.CareProviderAdditionSettingsPage].PageIndex, costCenterList.HasOnecheckedGesetzlich() || costCenterList.HasOnecheckedIV());

            // An enabled IV container is disabled again when no IV cost center is checked; this
            // method never re-enables it.
            if (this.Pages[PageKeys.CareProviderIVPage].Parent.Parent.Enabled)
            {
                this.Pages[PageKeys.CareProviderIVPage].Parent.Parent.Enabled = costCenterList.HasOnecheckedIV();
            }
        }
        #endregion InitializePage

		#region ApplyChanges
        /// <summary>
        /// ApplyChanges
        /// </summary>
        /// <param name="e">
        /// CancelEventArgs e
        /// </param>
        protected override void ApplyChanges(CancelEventArgs e)
        {
            // The base class may already set Cancel, in which case nothing below runs.
            base.ApplyChanges(e);

            this.SelectedPageIndex = 0;

            if (!e.Cancel)
            {
                try
                {
                    // SelectedPageIndex is set before each step, so if that step throws, the catch
                    // shows its tab: 0 for mandatory fields and cost centers, 2 for IV, 4 for BG,
                    // 6 for additional settings, 1 for the header fields and LANRs.
                    this.SelectedPageIndex = 0;
                    
                    this.mandatoryFieldExtender.ValidateFields();

                    // At least one choice item must be checked; otherwise the thrown message ends
                    // in the catch and cancels the apply.
                    if (!this.costCenterList.HasOnecheckedChoiceItem())
                    {
                        throw (new Exception(SR.GUI_Message_ChoiceOneCostCenter));
                    }
                    this.SelectedPageIndex = 2;
                    if (UserManagementHelper.IsWELDELOR && ((CareProviderIVPage)Pages[PageKeys.CareProviderIVPage]).Enabled)
                    {
                        ((CareProviderIVPage)Pages[PageKeys.CareProviderIVPage]).SetCareProviderChanges(ref _CareProviderData);
                    }

                    if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.AmbulanteBehandlungLAMP))
                    {
                        this.SelectedPageIndex = 4;
                        if (((CareProviderBGPage)Pages[PageKeys.CareProviderBGPage]).Enabled)
                        {
                            ((CareProviderBGPage)Pages[PageKeys.CareProviderBGPage]).SetCareProviderChanges(ref _CareProviderData);
                        }
                    }

                    this.SelectedPageIndex = 6;
                    if (((CareProviderAdditionSettingsPage)Pages[PageKeys.CareProviderAdditionSettingsPage]).Enabled)
                    {
                        ((CareProviderAdditionSettingsPage)Pages[PageKeys.CareProviderAdditionSettingsPage]).SetCareProviderChanges(ref _CareProviderData);
                    }

                    this.SelectedPageIndex = 1;
                    // The header fields are copied after the sibling pages have written into
                    // _CareProviderData, so for these fields the text boxes win.
                    this._CareProviderData.Name = this.txtName.Text;
                    this._CareProviderData.Token = this.umeCareProviderToken.Text;
                    this._CareProviderData.FirstName = this.txtVorname.Text;
                    this._CareProviderData.NameAffix = this.txtNamenszusatz.Text;
                    this._CareProviderData.Title = this.txtTitel.Text;
                    this._CareProviderData.StampLine = this.surgeryStampControl.SurgeryStampLines;

                    ((CareProviderLANRsPage)Pages[PageKeys.CareProviderLANRsPage]).SetAdditionalQualifications(ref _CareProviderData);
                    ((CareProviderLANRsPage)Pages[PageKeys.CareProviderLANRsPage]).SetSonstigeAngaben(ref _CareProviderData);

                    // LANRs are validated only when their container is enabled, so hidden or
                    // disabled numbers do not block saving.
                    if (Pages[PageKeys.CareProviderLANRsPage].Parent.Parent.Enabled)
                    {
                        ((CareProviderLANRsPage)Pages[PageKeys.CareProviderLANRsPage]).ValidateLANRs();
                    }

                    this.SelectedPageIndex = 0;
                    // An existing provider gets the data on both the object and the triple; a new
                    // one has its business object created from the data, and that object is handed
                    // to the cost center list before the list saves.
                    if (this.TripleOfSBOD.SecurityBusinessObject != null)
                    {
                        ((CareProvider)this.TripleOfSBOD.SecurityBusinessObject).Data = this._CareProviderData;
                        this.TripleOfSBOD.SecurityBusinessObjectData = this._CareProviderData;
                    }
                    else
                    {
                        this.TripleOfSBOD.SecurityBusinessObjectData = this._CareProviderData;
                        this.TripleOfSBOD.CreateSecurityBusinessObject();

                        this._CareProvider = this.TripleOfSBOD.SecurityBusinessObject as CareProvider;
                        costCenterList.CareProviderForCostCenterList = this._CareProvider;
                    }

                    // Both lists save after the business object exists, so their relations can
                    // point at it.
                    this.costCenterList.ApplyChanges();
                    this.costCenterAnnexList.ApplyChanges();

                    // Communication server settings are saved only when their tab is visible;
                    // _CareProvider has an ID by this point.
                    if (IsVisibleCommServerPage())
                    {
                        ((CareProviderComServerPage)Pages[PageKeys.CareProviderComServerPage]).SetComServerChanges(_CareProvider.ID);
                    }

                    ((CareProviderLANRsPage)Pages[PageKeys.CareProviderLANRsPage]).SetCareProvider(_CareProvider);

                    if (UserManagementHelper.IsWELDELOR)
                    {
                        ((CareProviderIVPage)Pages[PageKeys.CareProviderIVPage]).SetCareProvider(_CareProvider);
                        ((CareProviderIVPage)Pages[PageKeys.CareProviderIVPage]).SaveChanges(_CareProvider);
                    }

                    // After a successful save, the tab from GetSelectTabPageIndex is selected
                    // instead of the last step's index.
                    this.SelectedPageIndex = this.GetSelectTabPageIndex();
                }
                catch (Exception ex)
                {
                    // Shows the tab of the step that failed, cancels the apply and shows the
                    // exception message.
                    this.SelectPageWithIndex(this.SelectedPageIndex);
                    e.Cancel = true;
                    MessageDialog.ShowError(this, ex.Message);
                }
            }
        }

        /// <summary>
        /// Passes through to the cost center list's checked IDs.
        /// </summary>
        internal List<Int64> GetAllSelectedCostCenterIDs()
        {
            return costCenterList.GetAllCheckedCostCenterIDs();

        }

        internal List<Int64> GetAllGesetzlichSelectedCostCenterIDs()
        {
            return costCenterList.GetAllGesetzlichCheckedCostCenterIDs();

        }

        #endregion

        #region general helper
        #region Communication Server
        /// <summary>
        /// Before initialization the tab visibility is left as it is.
        /// </summary>
        void SetVisibilityForCommServerPage()
        {
            if (this.PageWasInitialized)
            {
                ((UltraTabPageControl)this.Pages[PageKeys.CareProviderComServerPage].Parent.Parent).Tab.Visible = ((CareProviderComServerPage)Pages[PageKeys.CareProviderComServerPage]).HaveComServerItems();
            }
        }

        /// <summary>
        /// Reports false before initialization, so an apply before the page was first shown skips
        /// saving communication servers.
        /// </summary>
        bool IsVisibleCommServerPage()
        {
            bool visible = false;
            if (this.PageWasInitialized)
            {
                visible = ((UltraTabPageControl)this.Pages[PageKeys.CareProviderComServerPage].Parent.Parent).Tab.Visible;
            }
            return visible;
        }
        #endregion
        /// <summary>
        /// Gets array of existing billing types in given cost center
        /// </summary>
        /// <param name="costCenter">Cost Center</param>
        /// <returns>Array of billing types</returns>
        string[] GetSelectableBillingTypes(CostCenter costCenter)
        {
            List<String> billingList = new List<string>();

            if (costCenter.AbrechnungsArtGesetzlich)
            {
                billingList.Add(SR.GUI_BillingTypes_Public);
            }
            if (costCenter.AbrechnungsArtPrivat)
            {
                billingList.Add(SR.GUI_BillingTypes_Private);
            }
            if (costCenter.AbrechnungsArtIGEL)
            {
                billingList.Add(SR.GUI_BillingTypes_IGEL);
            }
            if (costCenter.AbrechnungsArtBG)
            {
                billingList.Add(SR.GUI_BillingTypes_BG);
            }

            return billingList.ToArray();
        }

		/// <summary>
		/// Shared handler through which the text fields, the stamp control and the IV, BG and
		/// communication server pages mark the page as changed.
		/// </summary>
		internal void LocalControlChanged(object sender, EventArgs e)
		{
			this.ControlChanged( sender, e );
		}

        void UmeCareProviderToken_Leave(object sender, EventArgs e)
        {
            if (_CareProvider == null && CareProviderIdentificationString != null && umeCareProviderToken.Text.Length > 0)
            {
                CareProviderIdentificationString(umeCareProviderToken.Text);
            }
        }
        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Adds nothing of its own to the base disposal.
        /// </summary>
        protected override void Dispose( bool disposing ) { base.Dispose( disposing ); }
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Name, token and first name are marked mandatory with sort indices 3, 1 and 2 and red
		/// labels, while title and name affix are optional with -1; every edit field reports
		/// changes through LocalControlChanged.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CareProviderEditPage));
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.surgeryStampControl = new Dorrezo.Evlerio.Module.UserManagement.Controls.SurgeryStampControl();
            this.lblCareProviderToken = new System.Windows.Forms.Label();
            this.umeCareProviderToken = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblTitel = new System.Windows.Forms.Label();
            this.txtVorname = new System.Windows.Forms.TextBox();
            this.lblVorname = new System.Windows.Forms.Label();
            this.txtTitel = new System.Windows.Forms.TextBox();
            this.txtNamenszusatz = new System.Windows.Forms.TextBox();
            this.lblNamenszusatz = new System.Windows.Forms.Label();
            this.costCenterAnnexList = new Dorrezo.Evlerio.Module.UserManagement.Controls.CostCenterAnnexListForCareProvider();
            this.costCenterList = new Dorrezo.Evlerio.Module.UserManagement.Controls.CostCenterListForCareProvider();
            this.SuspendLayout();
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.mandatoryFieldExtender.SetDescription(this.txtName, resources.GetString("txtName.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtName, this.lblName);
            this.mandatoryFieldExtender.SetForceInput(this.txtName, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtName, true);
            this.txtName.Name = "txtName";
            this.mandatoryFieldExtender.SetSortIndex(this.txtName, 3);
            this.txtName.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.ForeColor = System.Drawing.Color.Red;
            this.lblName.Name = "lblName";
            // 
            // surgeryStampControl
            // 
            resources.ApplyResources(this.surgeryStampControl, "surgeryStampControl");
            this.surgeryStampControl.IsGeneralSurgeryStamp = false;
            this.surgeryStampControl.Name = "surgeryStampControl";
            this.surgeryStampControl.SurgeryStampBackColor = System.Drawing.SystemColors.Window;
            this.surgeryStampControl.SurgeryStampLocation = new System.Drawing.Point(151, 2);
            this.surgeryStampControl.SurgeryStampSize = new System.Drawing.Size(230, 126);
            this.surgeryStampControl.SurgeryStampTextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblCareProviderToken
            // 
            resources.ApplyResources(this.lblCareProviderToken, "lblCareProviderToken");
            this.lblCareProviderToken.ForeColor = System.Drawing.Color.Red;
            this.lblCareProviderToken.Name = "lblCareProviderToken";
            // 
            // umeCareProviderToken
            // 
            resources.ApplyResources(this.umeCareProviderToken, "umeCareProviderToken");
            this.mandatoryFieldExtender.SetDescription(this.umeCareProviderToken, resources.GetString("umeCareProviderToken.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.umeCareProviderToken, this.lblCareProviderToken);
            this.umeCareProviderToken.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.mandatoryFieldExtender.SetForceInput(this.umeCareProviderToken, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.umeCareProviderToken, true);
            this.umeCareProviderToken.Name = "umeCareProviderToken";
            this.mandatoryFieldExtender.SetSortIndex(this.umeCareProviderToken, 1);
            this.umeCareProviderToken.TextChanged += new System.EventHandler(this.LocalControlChanged);
            this.umeCareProviderToken.Leave += new System.EventHandler(this.UmeCareProviderToken_Leave);
            // 
            // lblTitel
            // 
            resources.ApplyResources(this.lblTitel, "lblTitel");
            this.lblTitel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitel.Name = "lblTitel";
            // 
            // txtVorname
            // 
            resources.ApplyResources(this.txtVorname, "txtVorname");
            this.mandatoryFieldExtender.SetDescription(this.txtVorname, resources.GetString("txtVorname.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtVorname, this.lblVorname);
            this.mandatoryFieldExtender.SetForceInput(this.txtVorname, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtVorname, true);
            this.txtVorname.Name = "txtVorname";
            this.mandatoryFieldExtender.SetSortIndex(this.txtVorname, 2);
            this.txtVorname.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblVorname
            // 
            resources.ApplyResources(this.lblVorname, "lblVorname");
            this.lblVorname.ForeColor = System.Drawing.Color.Red;
            this.lblVorname.Name = "lblVorname";
            // 
            // txtTitel
            // 
            resources.ApplyResources(this.txtTitel, "txtTitel");
            this.mandatoryFieldExtender.SetDescription(this.txtTitel, resources.GetString("txtTitel.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtTitel, null);
            this.mandatoryFieldExtender.SetForceInput(this.txtTitel, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtTitel, false);
            this.txtTitel.Name = "txtTitel";
            this.mandatoryFieldExtender.SetSortIndex(this.txtTitel, -1);
            this.txtTitel.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // txtNamenszusatz
            // 
            resources.ApplyResources(this.txtNamenszusatz, "txtNamenszusatz");
            this.mandatoryFieldExtender.SetDescription(this.txtNamenszusatz, resources.GetString("txtNamenszusatz.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtNamenszusatz, null);
            this.mandatoryFieldExtender.SetForceInput(this.txtNamenszusatz, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtNamenszusatz, false);
            this.txtNamenszusatz.Name = "txtNamenszusatz";
            this.mandatoryFieldExtender.SetSortIndex(this.txtNamenszusatz, -1);
            this.txtNamenszusatz.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblNamenszusatz
            // 
            resources.ApplyResources(this.lblNamenszusatz, "lblNamenszusatz");
            this.lblNamenszusatz.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNamenszusatz.Name = "lblNamenszusatz";
            // 
            // costCenterAnnexList
            // 
            resources.ApplyResources(this.costCenterAnnexList, "costCenterAnnexList");
            this.costCenterAnnexList.Name = "costCenterAnnexList";
            // 
            // costCenterList
            // 
            this.costCenterList.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.costCenterList, "costCenterList");
            this.costCenterList.Name = "costCenterList";
            // 
            // CareProviderEditPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtNamenszusatz);
            this.Controls.Add(this.lblNamenszusatz);
            this.Controls.Add(this.txtTitel);
            this.Controls.Add(this.lblCareProviderToken);
            this.Controls.Add(this.txtVorname);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVorname);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.umeCareProviderToken);
            this.Controls.Add(this.costCenterList);
            this.Controls.Add(this.costCenterAnnexList);
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.surgeryStampControl);
            this.Name = "CareProviderEditPage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		#endregion
    }
}
