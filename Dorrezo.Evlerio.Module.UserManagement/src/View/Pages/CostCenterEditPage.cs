/*
 * Edits one cost center: its name, contact data, address, stamp lines and the billing types it
 * offers, and keeps the billing tab pages in step with those check boxes. InitializePage copies
 * _CostCenterData into the controls with the billing handlers detached, then records the check
 * states in _AccState. OnVisibleChanged wires the sub-pages' change events into
 * LocalControlChanged once the page sits in its tab hierarchy. CheckBox_CheckedChanged couples the
 * billing boxes, recolours them and enables their tabs. ApplyChanges validates, writes the
 * controls back into _CostCenterData, lets the sub-pages add and save their parts, then either
 * updates the existing cost center and reconciles its billing infos and user relations against
 * _AccState, or creates a new cost center.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;

#endregion

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
	/// <summary>
	/// Hauptseite f>r das Anzeigen/Ändern/Anlegen von Kostenstellen
	/// die sonstigen Seiten sind per TabControl einsortiert
	/// </summary>
	[ToolboxItem( false )]
	public partial class CostCenterEditPage : ViewPageUMBase
	{

        /// <summary>
        /// How a billing type's check box at save time compares to the state recorded at load:
        /// Unknow means no difference was seen, added means newly ticked, Deleted means newly
        /// unticked.
        /// </summary>
        private enum AbrechnungsArtStatus
        {
            Unknow,
            added,
            Deleted
        }

        /// <summary>
        /// Holds one pair of values for each of the five billing types: the Checked value recorded
        /// by InitAccountingsState and the status that SetAccountingsState derives from it.
        /// </summary>
        private struct AccountingsState
        {
            public bool _OldStateG;
            public bool _OldStateP;
            public bool _OldStateI;
            public bool _OldStateIV;
            public bool _OldStateBG;
            /// <summary>
            /// Derived statuses; SetAbrechnungsInfosChanges reads them to decide which billing
            /// infos and user relations to delete or create.
            /// </summary>
            public CostCenterEditPage.AbrechnungsArtStatus StateGesetzlich;
            public CostCenterEditPage.AbrechnungsArtStatus StatePrivate;
            public CostCenterEditPage.AbrechnungsArtStatus StateIGEL;
            public CostCenterEditPage.AbrechnungsArtStatus StateIV;
            public CostCenterEditPage.AbrechnungsArtStatus StateBG;
        }

		#region Private instance variables

		/// <summary>
		/// Working copy of the cost center data. InitializePage fills the controls from it, and
		/// ApplyChanges writes the controls back into it before passing it by ref to the sub-pages.
		/// </summary>
		private CostCenterData _CostCenterData;
		/// <summary>
		/// The saved cost center, or null while a new one is being edited; several checks use null
		/// to mean "new", and ApplyChanges sets it after CreateSecurityBusinessObject.
		/// </summary>
		private CostCenter _CostCenter;
		/// <summary>
		/// CheckBox_CheckedChanged keeps this true exactly while the statutory or BG box is ticked.
		/// </summary>
		private bool _SurgeryTypeMEAlreadyAssigned = true;
        /// <summary>
        /// Tab index remembered by InitializePage and reselected by OnVisibleChanged after the
        /// sub-pages are wired.
        /// </summary>
        private int _SelectedPageIndex = 0;
        /// <summary>
        /// A single delegate instance, so each -= before a += in OnVisibleChanged removes the
        /// earlier subscription and no sub-page ends up calling LocalControlChanged twice.
        /// </summary>
        private EventHandler _LocalControlChangedEventHandler;
        private string _CurrentKVNr = string.Empty;
        /// <summary>
        /// Recorded check states and change statuses of the billing boxes; InitAccountingsState
        /// fills it and SetAccountingsState updates it.
        /// </summary>
        private CostCenterEditPage.AccountingsState _AccState;

		#endregion

		#region Class constructor
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CostCenterEditPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Caption and key of this page, set on the base class properties.
			Description = SR.UM_CostCenter;
			Key = PageKeys.CostCenterEditPage;
            _LocalControlChangedEventHandler = new EventHandler(LocalControlChanged);
            // Edits to the stamp lines flag the page as changed through the same handler as the
            // text boxes.
            this.surgeryStampControl.SurgeryStampTextChanged += new EventHandler(this.LocalControlChanged);
            // The IV caption comes from the shared string resources, not from the form resources
            // applied in InitializeComponent.
            this.cbxAbrechnungsArtIV.Text = SR.CareProviderSelection_IV;

            // Private and IGEL both depend on the Accounting_Private license, and BG depends on
            // Accounting_Accident. A hidden box keeps its loaded Checked value, and ApplyChanges
            // still saves it.
            cbxAbrechnungsArtPrivat.Visible = AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.Accounting_Private );
            cbxAbrechnungsArtIGEL.Visible = AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Accounting_Private);
            cbxAbrechnungsArtBG.Visible = AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Accounting_Accident);
        }

		#endregion

		#region Methods

        /// <summary>
        /// Initialisiert die Abrechnungsarten Seiten
        /// </summary>
        private void InitializeAbrechnungsArtPages()
        {
            // The tab pages can only be reached through three levels of parents. Returning here
            // leaves PageWasInitialized false, so OnVisibleChanged tries again on the next
            // visibility change.
            if (Parent == null || ( Parent.Parent == null || Parent.Parent.Parent == null) )
            {
                return;
            }


            // Only these three boxes have their own tab in EnableAbrechnungsArtPage; IGEL and BG
            // have none.
            EnableAbrechnungsArtPage(cbxAbrechnungsArtPrivat);
            EnableAbrechnungsArtPage(cbxAbrechnungsArtGesetzlich);
            EnableAbrechnungsArtPage(cbxAbrechnungsArtIV);

            EnabledDeactivatedCostCenterPages();
            // From here on LocalControlChanged forwards edits, and OnVisibleChanged no longer
            // repeats its setup.
            PageWasInitialized = true;
        }

        /// <summary>
        /// Cancels the edit. For a cost center that was never saved, the parent tree view first
        /// refreshes its current selection, because there is no stored object to fall back to.
        /// </summary>
        protected override void Discard(EventArgs e)
        {
            // Having no business object but CostCenterData means the page was editing a new cost
            // center; the cast requires the parent to be a TreeDocumentBaseView.
            if ( TripleOfSBOD.SecurityBusinessObject == null && TripleOfSBOD.SecurityBusinessObjectData is CostCenterData )
            {
                ((TreeDocumentBaseView)this.Parent).RefreshCurrentSelection();
            }
            base.Discard( e );
        }

		/// <summary>
		/// Verfeinerung der Methode für das Handling der Seite
		/// </summary>
		/// <param name="tripleOf">Die entscheidende Daten zur Initialisierung der Seite</param>
		protected override void InitializePage(TripleOfSBOD tripleOf)
		{
			// Runs the base handling first. The code below reads data through TripleOfSBOD and
			// uses the parameter only for null checks.
			base.InitializePage ( tripleOf );

			// An existing cost center is loaded with the page disabled. CheckBox_CheckedChanged
			// checks Enabled, so setting the boxes here does not flag a change; the page is
			// enabled again further down.
			if ( tripleOf.SecurityBusinessObject != null )
			{
				this.Enabled = false;
			}
		
			// A saved cost center supplies its Data; a new one supplies only the loose data
			// object.
			if ( TripleOfSBOD.SecurityBusinessObject is CostCenter )
			{
				_CostCenterData = ((CostCenter)TripleOfSBOD.SecurityBusinessObject).Data;
			}
			else
			{
				_CostCenterData = (CostCenterData)TripleOfSBOD.SecurityBusinessObjectData;
			}
		    // Stays null for a new cost center, and that drives the "new" branches in later
		    // methods.
		    _CostCenter = tripleOf.SecurityBusinessObject as CostCenter;

		    // Setting Text raises TextChanged into LocalControlChanged. For an existing cost
		    // center, SetHasChanged(false) below clears any flag this raises.
		    txtName.Text = _CostCenterData.Name;
			txtPhone.Text = _CostCenterData.Phone;
			txtFax.Text = _CostCenterData.Fax;
			txtEMail.Text = _CostCenterData.Email;
			txtStreet.Text = _CostCenterData.Street;
			txtHouseNumber.Text = _CostCenterData.HouseNumber;
			umePostCode.Text = _CostCenterData.PostCode;
			txtCity.Text = _CostCenterData.City;
			cbInterdisciplinaryGP.Checked = _CostCenterData.InterdisciplinaryGP;
            
            // Each billing handler is detached before its box is set. Without this, loading would
            // run the coupling in CheckAbrechnungsArtCheckBoxes and tick or untick other boxes,
            // overwriting the stored values.
            cbxAbrechnungsArtGesetzlich.CheckedChanged -= CheckBox_CheckedChanged;
            cbxAbrechnungsArtGesetzlich.Checked = _CostCenterData.AbrechnungsArtGesetzlich;
            cbxAbrechnungsArtIV.CheckedChanged -= CheckBox_CheckedChanged;
            cbxAbrechnungsArtIV.Checked = _CostCenterData.AbrechnungsArtIV;
            cbxAbrechnungsArtBG.CheckedChanged -= CheckBox_CheckedChanged;
            cbxAbrechnungsArtBG.Checked = _CostCenterData.AbrechnungsArtBG;
			cbxAbrechnungsArtPrivat.CheckedChanged -= CheckBox_CheckedChanged;
			cbxAbrechnungsArtPrivat.Checked = _CostCenterData.AbrechnungsArtPrivat;
            cbxAbrechnungsArtIGEL.CheckedChanged -= CheckBox_CheckedChanged;
            cbxAbrechnungsArtIGEL.Checked = _CostCenterData.AbrechnungsArtIGEL;
            cbxAbrechnungsArtGesetzlich.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			cbxAbrechnungsArtIV.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
            cbxAbrechnungsArtBG.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			cbxAbrechnungsArtPrivat.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
            // InitializeComponent wires no handler on the IGEL box, so this is where it first gets
            // one. The -= above keeps repeated loads at a single subscription.
            cbxAbrechnungsArtIGEL.CheckedChanged += CheckBox_CheckedChanged;

            // Loads the stamp lines, which raises SurgeryStampTextChanged into
            // LocalControlChanged.
            surgeryStampControl.SurgeryStampLines = _CostCenterData.StampLines;

			if ( tripleOf.SecurityBusinessObject != null )
			{
				this.Enabled = true;
				// Once a saved cost center has statutory billing, that box is locked so it cannot
				// be unticked here; if statutory billing is off, the box stays free to tick.
				if ( _CostCenterData.AbrechnungsArtGesetzlich  )
				{
					this.cbxAbrechnungsArtGesetzlich.Enabled = false;
				}
				else
				{
					this.cbxAbrechnungsArtGesetzlich.Enabled = true;
				}
                // A freshly loaded existing cost center starts unchanged.
                SetHasChanged( false );
			}
			else
			{
				this.cbxAbrechnungsArtGesetzlich.Enabled = true;
                // A new cost center starts as changed, so it can be saved even before any edit.
                SetHasChanged( true );
                // A new cost center gets IV billing ticked at once when IsWELDELOR is set. The
                // handler is attached again at this point, so this tick runs the full check box
                // logic.
                if (UserManagementHelper.IsWELDELOR)
                {
                    cbxAbrechnungsArtIV.Checked = true;
                }
            }

            // The null sender makes this a refresh only: colours and the flag field are updated,
            // but the page is not marked changed and no tabs are enabled.
            CheckBox_CheckedChanged(null, null);
            // The check states are recorded after every change made during loading, including the
            // automatic IV tick for a new cost center, so SetAccountingsState later sees only the
            // user's toggles.
            InitAccountingsState();

            // Activates the page and puts the cursor into the name field.
            this.Select( true, true );
			this.txtName.Focus();
			
			// On the first refresh (RefreshingCount 0 or 1) the current tab index is remembered
			// and the view is switched to the main tab; OnVisibleChanged later reselects the
			// remembered index.
			if ( RefreshingCount <= 1 )
            {
                this._SelectedPageIndex = SelectedPageIndex;
                SelectedPageIndex = 0;
			}

            // A new cost center always reopens on the main tab.
            if (null == this._CostCenter)
            {
                this._SelectedPageIndex = 0;
            }
        }

        /// <summary>
        /// Finishes setup that needs the page to be inside its tab control, which is only the case
        /// once it is shown.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Runs while the page is visible and not yet initialized. If
            // InitializeAbrechnungsArtPages returns early, the wiring below still runs; the -=
            // before each += keeps that repeat harmless.
            if ( this.Visible && !this.PageWasInitialized)
            {
                txtName.Focus();
                txtName.Select();

                if (!this.PageWasInitialized)
                {
                    // Sets PageWasInitialized when the parent chain exists, which ends this setup
                    // for later visibility changes.
                    InitializeAbrechnungsArtPages();
                    
                    ((CostCenterAccountingGesetzlichPage)Pages[PageKeys.CostCenterGesetzlichPage]).HasChangedGesetzlich -= this._LocalControlChangedEventHandler;
                    ((CostCenterAccountingGesetzlichPage)Pages[PageKeys.CostCenterGesetzlichPage]).HasChangedGesetzlich += this._LocalControlChangedEventHandler;
                    ((CostCenterAccountingIVPage)Pages[PageKeys.CostCenterIVPage]).HasChangedIV -= this._LocalControlChangedEventHandler;
                    ((CostCenterAccountingIVPage)Pages[PageKeys.CostCenterIVPage]).HasChangedIV += this._LocalControlChangedEventHandler;

                    // The private tab's page is only cast and wired when that license is present.
                    if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Accounting_Private))
                    {
                        ((CostCenterAccountingPrivatPage)Pages[PageKeys.CostCenterPrivatPage]).HasChangedPrivat -= this._LocalControlChangedEventHandler;
                        ((CostCenterAccountingPrivatPage)Pages[PageKeys.CostCenterPrivatPage]).HasChangedPrivat += this._LocalControlChangedEventHandler;
                    }

                    ((CostCenterReceiptOptionPage)Pages[PageKeys.CostCenterRcptOptPage]).HasChanged -= this._LocalControlChangedEventHandler;
                    ((CostCenterReceiptOptionPage)Pages[PageKeys.CostCenterRcptOptPage]).HasChanged += this._LocalControlChangedEventHandler;

                    ((CostCenterComServerPage)Pages[PageKeys.CostCenterComServerPage]).HasChangedComServer -= this._LocalControlChangedEventHandler;
                    ((CostCenterComServerPage)Pages[PageKeys.CostCenterComServerPage]).HasChangedComServer += this._LocalControlChangedEventHandler;
                    
                    ((CostCenterRoundRobinPage)Pages[PageKeys.CostCenterRoundRobinPage]).HasChangedRoundRobin -= this._LocalControlChangedEventHandler;
                    ((CostCenterRoundRobinPage)Pages[PageKeys.CostCenterRoundRobinPage]).HasChangedRoundRobin += this._LocalControlChangedEventHandler;

                    ((CostCenterFileArchivePage)Pages[PageKeys.CostCenterFileArchivePage]).HasChangedArchive -= this._LocalControlChangedEventHandler;
                    ((CostCenterFileArchivePage)Pages[PageKeys.CostCenterFileArchivePage]).HasChangedArchive += this._LocalControlChangedEventHandler;

                    ((CostCenterKIMPage)Pages[PageKeys.CostCenterKIMPage]).KIMHasChanged -= this._LocalControlChangedEventHandler;
                    ((CostCenterKIMPage)Pages[PageKeys.CostCenterKIMPage]).KIMHasChanged += this._LocalControlChangedEventHandler;

                    ((UltraTabPageControl)(Pages[PageKeys.CostCenterIVPage].Parent.Parent)).Tab.Visible = UserManagementHelper.IsWELDELOR;
                    // The IV box follows the same IsWELDELOR flag as the IV tab. The round-robin
                    // tab follows IsP4M.
                    cbxAbrechnungsArtIV.Visible = UserManagementHelper.IsWELDELOR;
                    ((UltraTabPageControl)Pages[PageKeys.CostCenterRoundRobinPage].Parent.Parent).Tab.Visible = UserManagementHelper.IsP4M;

                    // The receipt option tab is enabled only while statutory billing is ticked,
                    // the same rule EnableAbrechnungsArtPage applies when that box is toggled.
                    this.EnablePageWithIndex(Pages[PageKeys.CostCenterRcptOptPage].PageIndex, cbxAbrechnungsArtGesetzlich.Checked);
                    // Restores the tab remembered in InitializePage, or 0 for a new cost center.
                    this.SelectPageWithIndex(_SelectedPageIndex);
                }
            }
        }

        /// <summary>
        /// Aktiviert oder Deaktiviert die Kostenstellenregister wenn eine Kostenstelle deaktiviert wurde
        /// </summary>
        private void EnabledDeactivatedCostCenterPages()
        {
            // Acts only for a saved, deactivated cost center whose grandparent is still enabled;
            // otherwise nothing is changed.
            if ( this.Parent.Parent.Enabled && _CostCenter != null && _CostCenter.IsDeactivated )
            {
                // Inside this branch _CostCenter is non-null and deactivated, so the expression is
                // always false. For example, IsDeactivated true gives (true && false) || false =
                // false, and the parent is disabled.
                this.Parent.Enabled = ( _CostCenter != null && !_CostCenter.IsDeactivated )
                    || _CostCenter == null;

                // Each billing tab that is still enabled takes the parent's value, which means it
                // is disabled too; tabs that are already disabled stay as they are.
                if ( this.Pages[PageKeys.CostCenterGesetzlichPage].Parent.Enabled )
                {
                    this.Pages[PageKeys.CostCenterGesetzlichPage].Parent.Enabled = this.Parent.Enabled;
                }

                if ( this.Pages[PageKeys.CostCenterPrivatPage].Parent.Enabled )
                {
                    this.Pages[PageKeys.CostCenterPrivatPage].Parent.Enabled = this.Parent.Enabled;
                }

                if ( this.Pages[PageKeys.CostCenterIVPage].Parent.Enabled )
                {
                    this.Pages[PageKeys.CostCenterIVPage].Parent.Enabled = this.Parent.Enabled;
                }

                if ( this.Pages[PageKeys.CostCenterRcptOptPage].Parent.Enabled )
                {
                    this.Pages[PageKeys.CostCenterRcptOptPage].Parent.Enabled = this.Parent.Enabled;
                }
            }
        }

		/// <summary>
		/// Überträgt Änderungen vom Anwender in das zu bearbeitende Objekt
		/// Hier erfolgt die Validierung der eingegebenen Daten.
        /// Bei Fehlern wird der Anwender beim Speichern auf dieser Seite auf das Fehlerhafte Feld gesetzt.
		/// </summary>
		/// <param name="e">der Event für den ValidateEvent um dort den Cancelflag setzen zu können</param>
		protected override void ApplyChanges(CancelEventArgs e)
		{
			// Runs the base handling first; e.Cancel may already be set, and every check below is
			// skipped once it is.
			base.ApplyChanges ( e );
		    // Stays true until the mandatory-field validation has passed. The catch block uses it
		    // to decide whether to jump back to the main tab.
		    bool catched = true;

            //Mindestens eine Abrechnungsart muss gezogen sein
            if ( !e.Cancel
                 && !cbxAbrechnungsArtIV.Checked
                 && !cbxAbrechnungsArtPrivat.Checked
                 && !cbxAbrechnungsArtIGEL.Checked
                 && !cbxAbrechnungsArtGesetzlich.Checked
                 && !cbxAbrechnungsArtBG.Checked )
            {
                // Every error on this tab moves back to the main tab first, so the message appears
                // next to the fields it refers to.
                this.SelectPageWithIndex( 0 );
                MessageDialog.ShowError( this, SR.UM_Message_MustHaveOneAccountingInfo  );
                e.Cancel = true;
            }

            // Sibling cost centers of the parent. The cast to Organisation happens before e.Cancel
            // is checked, so the parent must always be an Organisation.
            CostCenter[] machos = ((Organisation)TripleOfSBOD.ParentSecurityBusinessObject).CostCenters;
            // Duplicate names are checked only when a new cost center is created.
            if ( !e.Cancel
                && TripleOfSBOD.SecurityBusinessObject == null && machos != null )
            {
                // Stops at the first match. String == compares ordinally and is case-sensitive, so
                // "Lab" and "lab" do not count as duplicates.
                for ( int i = 0; !e.Cancel && i <= machos.Length - 1; i++ )
                {
                    if ( txtName.Text == machos[i].Name )
                    {
                        this.SelectPageWithIndex( 0 );
                        MessageDialog.ShowError( this, String.Format( SR.UM_Message_AlreadyExists, SR.UM_CostCenter + " " + txtName.Text ) );
                        e.Cancel = true;
                    }
                }
            }
            
            // An empty post code passes this check and is left to the mandatory-field rules. For
            // example, "123" (length 3) fails with the minimum of 4, while "1234" and "12345"
            // pass.
            if ( !e.Cancel && umePostCode.Text.Length > 0 && umePostCode.Text.Length < 4 )
            {
                this.SelectPageWithIndex( 0 );
                MessageDialog.ShowError( this, String.Format( SR.UM_Message_MinChars, GetCleanLabelText( lblPostCode ).Replace( ",", String.Empty ), 4 ) );
                e.Cancel = true;
            }

            if ( !e.Cancel )
            {
                // Description is always saved as empty; there is no field on this page for it.
                _CostCenterData.Description = String.Empty;
                _CostCenterData.Name = txtName.Text;
                _CostCenterData.Phone = txtPhone.Text;
                _CostCenterData.Fax = txtFax.Text;
                _CostCenterData.Email = txtEMail.Text;

                // All five billing flags are copied, whether or not their boxes are visible.
                _CostCenterData.AbrechnungsArtBG = cbxAbrechnungsArtBG.Checked;
                _CostCenterData.AbrechnungsArtGesetzlich = cbxAbrechnungsArtGesetzlich.Checked;
                _CostCenterData.AbrechnungsArtPrivat = cbxAbrechnungsArtPrivat.Checked;
                _CostCenterData.AbrechnungsArtIV = cbxAbrechnungsArtIV.Checked;
                _CostCenterData.AbrechnungsArtIGEL = cbxAbrechnungsArtIGEL.Checked;
                _CostCenterData.InterdisciplinaryGP = cbInterdisciplinaryGP.Checked;
                _CostCenterData.Street = txtStreet.Text;
                _CostCenterData.HouseNumber = txtHouseNumber.Text;
                _CostCenterData.PostCode = umePostCode.Text;
                _CostCenterData.City = txtCity.Text;

                // The stamp lines are also read back into the data object before validation.
                _CostCenterData.StampLines = surgeryStampControl.SurgeryStampLines;

                try
                {
                    // If this throws, catched is still true and the catch block returns to the
                    // main tab.
                    this.mandatoryFieldExtender.ValidateFields();
                    catched = false;

                    // A negative index (no tab selected) counts as the main tab.
                    int indexItemSelected = GetSelectTabPageIndex();
                    if ( indexItemSelected < 0)
                    {
                        indexItemSelected = 0;
                    }
                    // The sub-pages write their parts into the same data object; the selected tab
                    // decides their order.
                    SetCostCenterChangesForPages( indexItemSelected, ref _CostCenterData );

                    ((CostCenterFileArchivePage)Pages[PageKeys.CostCenterFileArchivePage]).SetCostCenterChanges(ref _CostCenterData);
			
                    // The receipt options are checked only for statutory billing, the same
                    // condition that enables their tab.
                    if ( cbxAbrechnungsArtGesetzlich.Checked )
                    {
                        ((CostCenterReceiptOptionPage)Pages[PageKeys.CostCenterRcptOptPage]).ValidateFields();
                    }

                    if( AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.Accounting_Private ) )
                        if ( cbxAbrechnungsArtPrivat.Checked)
                        {
                            ((CostCenterAccountingPrivatPage)Pages[PageKeys.CostCenterPrivatPage]).ValidateAccountingPrivatePage( -1 );
                        }

                    ((CostCenterComServerPage)Pages[PageKeys.CostCenterComServerPage]).ValidateCommServerPage(-1);
                    ((CostCenterRoundRobinPage)Pages[PageKeys.CostCenterRoundRobinPage]).ValidateRoundRobinPage(-1);



                    // A saved cost center gets the updated data in place; otherwise a new business
                    // object is created from the data.
                    if ( TripleOfSBOD.SecurityBusinessObject != null)
                    {
                        ((CostCenter)TripleOfSBOD.SecurityBusinessObject).Data = _CostCenterData;
                        // Keeps the triple's data reference in step with the object's Data.
                        TripleOfSBOD.SecurityBusinessObjectData = _CostCenterData;

                        // Only an existing cost center goes through SetAbrechnungsInfosChanges,
                        // which compares the billing boxes with the states recorded at load.
                        SetAbrechnungsInfosChanges();

                    }
                    else
                    {
                        // The data must be placed on the triple before
                        // CreateSecurityBusinessObject, and _CostCenter is read back afterwards so
                        // the receipt option page can use the new ID.
                        TripleOfSBOD.SecurityBusinessObjectData = _CostCenterData;
                        TripleOfSBOD.CreateSecurityBusinessObject();
                        _CostCenter = (CostCenter)TripleOfSBOD.SecurityBusinessObject;

                        ((CostCenterReceiptOptionPage)Pages[PageKeys.CostCenterRcptOptPage]).ApplyChangesWrapped( e,_CostCenter.ID);
                    }
                    
                    // Saving follows the same conditions as validation: receipt options only with
                    // statutory billing, and the private page only when it is licensed and ticked.
                    if ( cbxAbrechnungsArtGesetzlich.Checked )	
                    {
                        ((CostCenterReceiptOptionPage)Pages[PageKeys.CostCenterRcptOptPage]).SaveChanges( _CostCenter );
                    }

                    if( AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.Accounting_Private ) )
                        if ( cbxAbrechnungsArtPrivat.Checked )
                        {
                            ((CostCenterAccountingPrivatPage)Pages[PageKeys.CostCenterPrivatPage]).SaveChanges( _CostCenter );
                        }

                    ((CostCenterComServerPage)Pages[PageKeys.CostCenterComServerPage]).SetComServerChanges( _CostCenter );
                    
                    ((CostCenterRoundRobinPage)Pages[PageKeys.CostCenterRoundRobinPage]).SetRoundRobinChanges(_CostCenter.ID);

                    // Reached only when every validation and save above has succeeded.
                    SetHasChanged( false );

                    // Der angewaehlte Registerkarten Index darf erst nach erfolgreicher validation zurueckgesetzt werden, da
                    // bei der Validation das SelectTabPageIndex = 0 gesetzt wird wenn die Validierung fehl schlaegt. 
                    SelectedPageIndex = GetSelectTabPageIndex();
                }
                catch ( System.Exception exception)
                {
                    // Any failure cancels the save and shows the exception message. The page
                    // returns to the main tab only if the failure came before the mandatory-field
                    // validation passed.
                    e.Cancel = true;
                    if ( catched ) SelectPageWithIndex( 0 );
                    MessageDialog.ShowError( this, exception.Message );
                }
            }
		}

        /// <summary>
        /// Each step passes the same data by ref to one billing page, so the order decides which
        /// page writes last. Tab 2 runs IV last, tab 3 runs private last, and any other tab runs
        /// statutory, private, IV.
        /// </summary>
        private void SetCostCenterChangesForPages( int SelectedTabIndex, ref CostCenterData costCenterData )
        {
            switch(SelectedTabIndex)
            {
                // For example, with tab 2 selected the order is private, statutory, IV.
                case 2:
                    // tab IV (ist so vertauscht !?)
                    SetCostCenterForPrivat( ref costCenterData );
                    SetCostCenterForGesetzlich( ref costCenterData );
                    SetCostCenterForIV( ref costCenterData );
                    break;
                // With tab 3 selected the order is IV, statutory, private.
                case 3:
                    //tab Priv (ist so vertauscht !?)
                    SetCostCenterForIV( ref costCenterData );
                    SetCostCenterForGesetzlich( ref costCenterData );
                    SetCostCenterForPrivat( ref costCenterData );
                    break;
                // Covers the main tab, the clamped index 0 and every other tab.
                default:
                    SetCostCenterForGesetzlich( ref costCenterData );
                    SetCostCenterForPrivat( ref costCenterData );
                    SetCostCenterForIV( ref costCenterData );
                    break;
            }
        }

        /// <summary>
        /// Forwards only when the data already has statutory billing set, which ApplyChanges copies
        /// from the box before calling.
        /// </summary>
        private void SetCostCenterForGesetzlich( ref CostCenterData costCenterData )
        {
            if ( costCenterData.AbrechnungsArtGesetzlich )
            {
                ((CostCenterAccountingGesetzlichPage)Pages[PageKeys.CostCenterGesetzlichPage]).SetCostCenterChanges( ref costCenterData );
            }
        }

        /// <summary>
        /// Needs both the license and the private flag in the data; without the license there is no
        /// private page to cast.
        /// </summary>
        private void SetCostCenterForPrivat( ref CostCenterData costCenterData )
        {
            if( AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.Accounting_Private ) )
                if ( costCenterData.AbrechnungsArtPrivat )
                {
                    ((CostCenterAccountingPrivatPage)Pages[PageKeys.CostCenterPrivatPage]).SetCostCenterChanges( ref costCenterData );
                }
        }

        /// <summary>
        /// The IV page takes part only when IV is ticked and IsWELDELOR is set, the same flag that
        /// shows the IV tab.
        /// </summary>
        private void SetCostCenterForIV( ref CostCenterData costCenterData )
        {
            if ( costCenterData.AbrechnungsArtIV && UserManagementHelper.IsWELDELOR )
            {
                ((CostCenterAccountingIVPage)Pages[PageKeys.CostCenterIVPage]).SetCostCenterChanges( ref costCenterData );
            }
        }

        /// <summary>
        /// Edits before PageWasInitialized are ignored. This keeps the values written while loading
        /// from marking the page as changed.
        /// </summary>
        private void LocalControlChanged( object sender , EventArgs e )
        {
            if ( this.PageWasInitialized )
            {
                ControlChanged( sender , e );
            }
        }

        /// <summary>
        /// Shared handler for the billing boxes. A null sender means a refresh during loading, with
        /// no change flag and no tab handling.
        /// </summary>
        private void CheckBox_CheckedChanged( object sender, EventArgs e )
        {
            // A user toggle marks the page changed only while it is enabled. During the load of an
            // existing cost center the page is disabled.
            if ( this.Enabled && sender != null )
            {
                SetHasChanged( true );
            }

            // Sets the flag only when it differs, so it ends up true exactly while statutory or BG
            // is ticked.
            if ( cbxAbrechnungsArtGesetzlich.Checked || cbxAbrechnungsArtBG.Checked )
            {
                if ( !_SurgeryTypeMEAlreadyAssigned )
                {
                    _SurgeryTypeMEAlreadyAssigned = true;
                }
            }
            else if ( _SurgeryTypeMEAlreadyAssigned )
            {
                _SurgeryTypeMEAlreadyAssigned = false;
            }

            // Red while no billing type is ticked, black as soon as any one is. This mirrors the
            // rule in ApplyChanges that at least one type must be chosen.
            if ( cbxAbrechnungsArtPrivat.Checked 
                || cbxAbrechnungsArtIGEL.Checked
                || cbxAbrechnungsArtGesetzlich.Checked 
                || cbxAbrechnungsArtIV.Checked 
                || cbxAbrechnungsArtBG.Checked )
            {
				lblAbrechnungsArt.ForeColor	= Color.Black;
				cbxAbrechnungsArtGesetzlich.ForeColor = Color.Black;
				cbxAbrechnungsArtPrivat.ForeColor  = Color.Black;
                cbxAbrechnungsArtIGEL.ForeColor = Color.Black;
				cbxAbrechnungsArtIV.ForeColor = Color.Black;
                cbxAbrechnungsArtBG.ForeColor = Color.Black;
			}
			else
			{
				lblAbrechnungsArt.ForeColor	= Color.Red;
				cbxAbrechnungsArtGesetzlich.ForeColor = Color.Red;
				cbxAbrechnungsArtPrivat.ForeColor  = Color.Red;
                cbxAbrechnungsArtIGEL.ForeColor = Color.Red;
                cbxAbrechnungsArtIV.ForeColor = Color.Red;
                cbxAbrechnungsArtBG.ForeColor = Color.Red;
            }
			
			// Tab enabling and box coupling follow only real toggles, and the sender is always one
			// of the five billing boxes.
			if ( sender != null )
			{
				EnableAbrechnungsArtPage( (CheckBox)sender );
                CheckAbrechnungsArtCheckBoxes((CheckBox)sender);
			}
        }

		/// <summary>
		/// Setzt die Checkboxen f>r die Abrechnungsart unten
		/// </summary>
		private void CheckAbrechnungsArtCheckBoxes( CheckBox cbx )
		{
            //Wenn der Mandant über IV Abrechnung verfügt, können die restlichen Abrechnungsarten einzeln ausgewählt werden
            if ( !AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.DORREZO_INCOMECENTERTRUSTUS ) )
            {
                // The state the user just set; it is copied to the coupled boxes below.
                bool check = cbx.Checked;

                // Without that license, statutory and IV move together. Toggling either one sets
                // both, and ticking private, IGEL or BG also ticks both. Unticking private, IGEL
                // or BG leaves them alone.
                if ( cbx == this.cbxAbrechnungsArtIV
                    || cbx == this.cbxAbrechnungsArtGesetzlich
                    || ( cbx == this.cbxAbrechnungsArtPrivat
                    && check )
                    || ( cbx == this.cbxAbrechnungsArtIGEL
                    && check )
                    || ( cbx == this.cbxAbrechnungsArtBG
                    && check ) )
                {
                    // Setting Checked raises CheckedChanged on the other box, which calls this
                    // method again. A CheckBox raises the event only on a real change, so the
                    // second pass changes nothing and the recursion stops. For example, ticking
                    // private with everything off ticks statutory, whose pass ticks IV.
                    cbxAbrechnungsArtGesetzlich.Checked = check;
                    cbxAbrechnungsArtIV.Checked = check;

                    // Only when statutory or IV is being unticked, IV is visible, and private,
                    // IGEL and BG are all ticked, those three are cleared as well.
                    if ( cbxAbrechnungsArtIV.Visible && cbx != cbxAbrechnungsArtPrivat && cbxAbrechnungsArtPrivat.Checked && !check && cbx != cbxAbrechnungsArtIGEL && cbxAbrechnungsArtIGEL.Checked && !check && cbx != cbxAbrechnungsArtBG && cbxAbrechnungsArtBG.Checked && !check )
                    {
                        cbxAbrechnungsArtPrivat.Checked = false;
                        cbxAbrechnungsArtBG.Checked = false;
                        cbxAbrechnungsArtIGEL.Checked = false;
                    }
                }
            }
		}

        /// <summary>
        /// Enables or disables the tab belonging to the toggled box, and links or unlinks the
        /// number-change events between the statutory and IV pages.
        /// </summary>
        private void EnableAbrechnungsArtPage( CheckBox cbx )
        {
            if ( cbx == null || this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null )
            {
                return;
            }
            // Tab index into Pages: 1 for statutory, 2 for private, and for IV 3 with the private
            // license or 2 without. For IGEL, BG and the interdisciplinary box it stays -1.
            int p = -1;
            bool RRDisable = false;

            if ( cbx.Name == this.cbxAbrechnungsArtGesetzlich.Name )
            {
                p = 1;
            }

            if ( cbx.Name == this.cbxAbrechnungsArtPrivat.Name )
            {
                p = 2;
            }

            if ( cbx.Name == this.cbxAbrechnungsArtIV.Name )
            {
                RRDisable = true;
                if (!AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.Accounting_Private ))
                {
                    p = 2;
                }
                else
                {
                    p = 3;
                }
            }

            // Any exception from the page lookups or the event wiring is caught below and ignored,
            // so a toggle never fails its caller.
            try
            {
                if ( Pages[p].Parent == null )
                {
                    return;
                }

                // The page's grandparent is the tab page control, and it is enabled while the box
                // is ticked.
                this.Pages[p].Parent.Parent.Enabled = cbx.Checked;

                if ( p == 1 )
                {
                    // The receipt option tab follows the statutory box.
                    this.EnablePageWithIndex( Pages[PageKeys.CostCenterRcptOptPage].PageIndex, cbx.Checked );
                }

                if ( RRDisable )
                {
                    // While IV is ticked, each page's KVNrWasChanged feeds the other's receive
                    // handler. Removing before adding keeps repeated ticks at one subscription,
                    // and unticking removes both links.
                    if ( cbx.Checked )
                    {
                        ( (CostCenterAccountingGesetzlichPage)Pages[PageKeys.CostCenterGesetzlichPage] ).KVNrWasChanged -= ( (CostCenterAccountingIVPage)Pages[PageKeys.CostCenterIVPage] ).RecievChangedBSNR;
                        ( (CostCenterAccountingIVPage)Pages[PageKeys.CostCenterIVPage] ).KVNrWasChanged -= ( (CostCenterAccountingGesetzlichPage)Pages[PageKeys.CostCenterGesetzlichPage] ).RecievChangedKVNr;
                        ( (CostCenterAccountingGesetzlichPage)Pages[PageKeys.CostCenterGesetzlichPage] ).KVNrWasChanged += ( (CostCenterAccountingIVPage)Pages[PageKeys.CostCenterIVPage] ).RecievChangedBSNR;
                        ( (CostCenterAccountingIVPage)Pages[PageKeys.CostCenterIVPage] ).KVNrWasChanged += ( (CostCenterAccountingGesetzlichPage)Pages[PageKeys.CostCenterGesetzlichPage] ).RecievChangedKVNr;
                    }
                    else
                    {
                        ( (CostCenterAccountingGesetzlichPage)Pages[PageKeys.CostCenterGesetzlichPage] ).KVNrWasChanged -= ( (CostCenterAccountingIVPage)Pages[PageKeys.CostCenterIVPage] ).RecievChangedBSNR;
                        ( (CostCenterAccountingIVPage)Pages[PageKeys.CostCenterIVPage] ).KVNrWasChanged -= ( (CostCenterAccountingGesetzlichPage)Pages[PageKeys.CostCenterGesetzlichPage] ).RecievChangedKVNr;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Checks the length of an IK field: empty, 7 or 9 characters pass. Any other length fails;
        /// if outputError is set, a message is shown and the field selected. Returns true on
        /// failure.
        /// </summary>
        private bool HasErrorIKs( UltraMaskedEdit txtIK, Label lblIK, bool outputError )
        {
            // For example, 8 characters match no case and fall through to the error path, while 9
            // returns false at once.
            switch ( txtIK.Text.Length )
            {
                case 0:
                case 7:
                case 9: return false;
            }

            if ( outputError )
            {
                MessageDialog.ShowError( this, String.Format( SR.UM_Nummer_Need7Or9Digits, GetCleanLabelText( lblIK ) ) );
                txtIK.Select();
            }

            return true;
        }

        #region Zustände der Abrechnungsarten prüfen
        /// <summary>
        /// Records the check states right after loading and resets every status to Unknow.
        /// </summary>
        private void InitAccountingsState()
        {
            _AccState._OldStateG = cbxAbrechnungsArtGesetzlich.Checked;
            _AccState._OldStateP = cbxAbrechnungsArtPrivat.Checked;
            _AccState._OldStateI = cbxAbrechnungsArtIGEL.Checked;
            _AccState._OldStateIV = cbxAbrechnungsArtIV.Checked;
            _AccState._OldStateBG = cbxAbrechnungsArtBG.Checked;
            _AccState.StateGesetzlich = AbrechnungsArtStatus.Unknow;
            _AccState.StatePrivate = AbrechnungsArtStatus.Unknow;
            _AccState.StateIGEL = AbrechnungsArtStatus.Unknow;
            _AccState.StateIV = AbrechnungsArtStatus.Unknow;
            _AccState.StateBG = AbrechnungsArtStatus.Unknow;
    }

          /// <summary>
          /// Compares each box with its recorded state. A box that matches keeps its previous
          /// status, which is Unknow since InitAccountingsState. Example: private loaded as ticked
          /// and saved unticked becomes Deleted.
          /// </summary>
          private void SetAccountingsState()
        {

            if ( _AccState._OldStateG != cbxAbrechnungsArtGesetzlich.Checked )
            {
                if (cbxAbrechnungsArtGesetzlich.Checked)
                {
                    _AccState.StateGesetzlich = AbrechnungsArtStatus.added;
                }
                else
                {
                    _AccState.StateGesetzlich = AbrechnungsArtStatus.Deleted;
                }

            }

            if (_AccState._OldStateP != cbxAbrechnungsArtPrivat.Checked)
            {
                if (cbxAbrechnungsArtPrivat.Checked)
                {
                    _AccState.StatePrivate = AbrechnungsArtStatus.added;
                }
                else
                {
                    _AccState.StatePrivate = AbrechnungsArtStatus.Deleted;
                }
            }

            if ( _AccState._OldStateI != cbxAbrechnungsArtIGEL.Checked )
            {
                if ( cbxAbrechnungsArtIGEL.Checked )
                {
                    _AccState.StateIGEL = AbrechnungsArtStatus.added;
                }
                else
                {
                    _AccState.StateIGEL = AbrechnungsArtStatus.Deleted;
                }
            }

            if ( _AccState._OldStateBG != cbxAbrechnungsArtBG.Checked )
            {
                if ( cbxAbrechnungsArtBG.Checked )
                {
                    _AccState.StateBG = AbrechnungsArtStatus.added;
                }
                else
                {
                    _AccState.StateBG = AbrechnungsArtStatus.Deleted;
                }
            }

            if (_AccState._OldStateIV != cbxAbrechnungsArtIV.Checked)
            {
                if (cbxAbrechnungsArtIV.Checked)
                {
                    _AccState.StateIV = AbrechnungsArtStatus.added;
                }
                else
                {
                    _AccState.StateIV = AbrechnungsArtStatus.Deleted;
                }
            }
        }

        /// <summary>
        /// Called after an existing cost center was updated. First it adds or removes billing infos
        /// for each care provider, then user relations, by the statuses from SetAccountingsState.
        /// </summary>
        private void SetAbrechnungsInfosChanges()
        {
            this.SetAccountingsState();

            // Billing infos grouped per care provider.
            CareProviderAccounting[] accountingInfos = _CostCenter.GetAllAbrechnungsInfos();
            foreach(CareProviderAccounting CpAcc in accountingInfos)
            {
                List<AbrechnungsInfo> lstList = new List<AbrechnungsInfo>();
                // Requires at least one info per group, since entry 0 supplies the care provider
                // ID used for new infos below.
                long CPId = CpAcc.AbrechnungsInfos[0].RelatedCareProvider.ID;

                foreach (AbrechnungsInfo entry in CpAcc.AbrechnungsInfos)
                {
                    //Abrechnungsarten zu löschen, die keinen Arztzugriff mehr haben, wenn die Option im Register Kostenstelle gezogen wurde
                    if ( entry.AbrechnungsArt == AccountingMode.Gesetzlich && _AccState.StateGesetzlich == AbrechnungsArtStatus.Deleted )
                    {
                        lstList.Add(entry);
                    }
                    else if ( entry.AbrechnungsArt == AccountingMode.Privat && _AccState.StatePrivate == AbrechnungsArtStatus.Deleted )
                    {
                        lstList.Add( entry );
                    }
                    else if ( entry.AbrechnungsArt == AccountingMode.IGEL && _AccState.StateIGEL == AbrechnungsArtStatus.Deleted )
                    {
                        lstList.Add( entry );
                    }
                    else if (entry.AbrechnungsArt == AccountingMode.IV && _AccState.StateIV == AbrechnungsArtStatus.Deleted)
                    {
                        lstList.Add(entry);
                    }
                    //BG
                    if ( entry.AbrechnungsArt == AccountingMode.BG && _AccState.StateBG == AbrechnungsArtStatus.Deleted )
                    {
                        lstList.Add( entry );
                    }
                }

                // Deletions run after the scan, so the enumeration over CpAcc.AbrechnungsInfos is
                // finished before any entry is removed.
                int iCount = lstList.Count;
                for ( int i = 0; i < iCount; i++ )
                {
                    _CostCenter.DeleteAbrechnungsInfo( lstList[i].Data );
                }

                //Abrechnungsinfos hinzufügen
                if ( !CpAcc.AccountingAccess.HatZugriffGesetzlich && _AccState.StateGesetzlich == AbrechnungsArtStatus.added )
                {
                    // A new info is created only for a type the care provider has no access to
                    // yet, so an existing entry is not duplicated; the same pattern repeats for
                    // private, IGEL, IV and BG.
                    AbrechnungsInfoData aid = new AbrechnungsInfoData();
                    aid.CostCenterID = _CostCenter.ID;
                    aid.CareProviderID = CPId;
                    aid.AbrechnungsArt = AccountingMode.Gesetzlich;
                    _CostCenter.CreateAbrechnungsInfo( aid );
                }

                if ( !CpAcc.AccountingAccess.HatZugriffPrivat && _AccState.StatePrivate == AbrechnungsArtStatus.added )
                {
                    AbrechnungsInfoData aid = new AbrechnungsInfoData();
                    aid.CostCenterID = _CostCenter.ID;
                    aid.CareProviderID = CPId;
                    aid.AbrechnungsArt = AccountingMode.Privat;
                    _CostCenter.CreateAbrechnungsInfo( aid );
                }

                if ( !CpAcc.AccountingAccess.HatZugriffIGEL && _AccState.StateIGEL == AbrechnungsArtStatus.added)
                {
                    AbrechnungsInfoData aid = new AbrechnungsInfoData();
                    aid.CostCenterID = _CostCenter.ID;
                    aid.CareProviderID = CPId;
                    aid.AbrechnungsArt = AccountingMode.IGEL;
                    _CostCenter.CreateAbrechnungsInfo( aid );
                }

                if ( !CpAcc.AccountingAccess.HatZugriffIV && _AccState.StateIV == AbrechnungsArtStatus.added )
                {
                    AbrechnungsInfoData aid = new AbrechnungsInfoData();
                    aid.CostCenterID = _CostCenter.ID;
                    aid.CareProviderID = CPId;
                    aid.AbrechnungsArt = AccountingMode.IV;
                    _CostCenter.CreateAbrechnungsInfo( aid );
                }
                //BG
                if ( !CpAcc.AccountingAccess.HatZugriffBG && _AccState.StateBG == AbrechnungsArtStatus.added )
                {
                    AbrechnungsInfoData aid = new AbrechnungsInfoData();
                    aid.CostCenterID = _CostCenter.ID;
                    aid.CareProviderID = CPId;
                    aid.AbrechnungsArt = AccountingMode.BG;
                    _CostCenter.CreateAbrechnungsInfo( aid );
                }
            }

            // --- Kostenstellen Benutzer Relation
            IList costCtrRelations = this._CostCenter.GetAllCostCenterUserRelations();
            // For each user relation, access to removed types is withdrawn, a relation with no
            // access at all is deleted, and access to added types is granted.
            foreach ( CostCenterUserRelation entry in costCtrRelations )
            {
                CostCenterUserRelationData ccuData = new CostCenterUserRelationData();
                //Aktuellen Status holen
                ccuData = entry.Data;
                //Wenn ein Arztzugriff auf die Kostenstelle für einen Anwender vorhanden ist und die Option im Register Kostenstelle
                //ausgeschaltet wird --> löschen
                if ( entry.CostCenterAccess.HatZugriffGesetzlich && _AccState.StateGesetzlich == AbrechnungsArtStatus.Deleted )
                {
                    // Clears the flag in ccuData before deleting with it. Later flags build on the
                    // same ccuData, so several removed types add up.
                    ccuData.ZugriffGesetzlich = false;
                    _CostCenter.DeleteCostCenterUserRelation( ccuData );
                }

                if ( entry.CostCenterAccess.HatZugriffPrivat && _AccState.StatePrivate == AbrechnungsArtStatus.Deleted )
                {
                    ccuData.ZugriffPrivat = false;
                    _CostCenter.DeleteCostCenterUserRelation( ccuData );
                }

                if ( entry.CostCenterAccess.HatZugriffIGEL && _AccState.StateIGEL == AbrechnungsArtStatus.Deleted )
                {
                    ccuData.ZugriffIGEL = false;
                    _CostCenter.DeleteCostCenterUserRelation( ccuData );
                }

                if ( entry.CostCenterAccess.HatZugriffIV && _AccState.StateIV == AbrechnungsArtStatus.Deleted )
                {
                    ccuData.ZugriffIV = false;
                    _CostCenter.DeleteCostCenterUserRelation( ccuData );
                }
                //BG
                if ( entry.CostCenterAccess.HatZugriffBG && _AccState.StateBG == AbrechnungsArtStatus.Deleted )
                {
                    ccuData.ZugriffBG = false;
                    _CostCenter.DeleteCostCenterUserRelation( ccuData );
                }

                // A relation that grants none of the five types is deleted outright, judged from
                // entry.CostCenterAccess.
                if ( !entry.CostCenterAccess.HatZugriffGesetzlich && !entry.CostCenterAccess.HatZugriffPrivat
                    && !entry.CostCenterAccess.HatZugriffIGEL && !entry.CostCenterAccess.HatZugriffIV
                    && !entry.CostCenterAccess.HatZugriffBG )
                {
                    this._CostCenter.DeleteCostCenterUserRelation( entry.Data );
                }

                // Writes the data after the removals back to the entry before the grant checks
                // run.
                entry.Data = ccuData;

                //Wenn kein Zugriff auf die Kostenstelle für einen Anwender vorhanden ist und die Option im Register Kostenstelle
                //eingeschaltet wird --> anlegen
                if ( !entry.CostCenterAccess.HatZugriffGesetzlich && this._AccState.StateGesetzlich == AbrechnungsArtStatus.added )
                {
                    // Each added type sets its flag on ccuData and updates the relation. With two
                    // added types, UpdateCostCenterUserRelation is called twice, the second time
                    // with both flags set.
                    ccuData.ZugriffGesetzlich = true;
                    this._CostCenter.UpdateCostCenterUserRelation( ccuData );
                }

                if ( !entry.CostCenterAccess.HatZugriffPrivat && this._AccState.StatePrivate == AbrechnungsArtStatus.added )
                {
                    ccuData.ZugriffPrivat = true;
                    this._CostCenter.UpdateCostCenterUserRelation( ccuData );
                }

                if ( !entry.CostCenterAccess.HatZugriffIGEL && this._AccState.StateIGEL == AbrechnungsArtStatus.added )
                {
                    ccuData.ZugriffIGEL = true;
                    this._CostCenter.UpdateCostCenterUserRelation( ccuData );
                }

                if ( !entry.CostCenterAccess.HatZugriffIV && this._AccState.StateIV == AbrechnungsArtStatus.added )
                {
                    ccuData.ZugriffIV = true;
                    this._CostCenter.UpdateCostCenterUserRelation( ccuData );
                }
                //BG
                if ( !entry.CostCenterAccess.HatZugriffBG && this._AccState.StateBG == AbrechnungsArtStatus.added )
                {
                    ccuData.ZugriffBG = true;
                    this._CostCenter.UpdateCostCenterUserRelation( ccuData );
                }

                // Stores the final flag state on the entry.
                entry.Data = ccuData;
            }
        }

        #endregion
        
        /// <summary>
        /// Blocks typing the '&amp;' character into the name; text pasted in is not filtered here.
        /// </summary>
        private void TxtName_KeyPress ( object sender, KeyPressEventArgs e )
        {
            if (e.KeyChar == '&')
            {
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// For a new cost center with a non-empty name, subscribers receive the typed name when the
        /// field loses focus.
        /// </summary>
        private void TxtName_Leave( object sender, EventArgs e )
		{
            if ( _CostCenter == null && CostCenterIdentificationString != null && txtName.Text.Length > 0 )
			{
                CostCenterIdentificationString( txtName.Text );
			}
		}

		#endregion

        #region Event Handlers
        /// <summary>
        /// Signature for the handler that receives the name.
        /// </summary>
        public delegate void DelegateIdentificationString( string str );
        /// <summary>
        /// Raised only by TxtName_Leave, and only while the cost center is new; null-checked there,
        /// so it may have no subscriber.
        /// </summary>
        public event DelegateIdentificationString CostCenterIdentificationString;
        #endregion
    }
}
