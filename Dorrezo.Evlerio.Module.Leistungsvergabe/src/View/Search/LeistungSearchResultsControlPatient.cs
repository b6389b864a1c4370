/*
 * Shows the leistungen of one patient in a results tree and offers a right-click menu to edit
 * them. The patient context comes from the enclosing LeistungSearchWindow and is re-read on Load,
 * when that window raises ContextRefreshed, and when visibility changes. The catalog item chosen
 * by the user decides which list FillResultTree loads and which tree builder turns it into rows.
 * Every menu action (Zusatzangaben, date and quantity, Tagtrennung, delete, change of care
 * provider) works on the selected nodes' Leistung tags, saves through services or a
 * LeistungsvergabeManager, and then rebuilds the tree. The cached Schein-editable flag and the
 * cached lists are shared by the menu setup and these actions.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win.Tools;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Security;

using Infragistics.Win.UltraWinToolbars;

using Beo = Dorrezo.Evlerio.Beo;


using Client = Dorrezo.Evlerio.Client;
using PB = Dorrezo.Evlerio.Beo.Phr;


#endregion

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// Provides the layout for the leistung search results control
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchResultsControlPatient : LeistungSearchResultsControl
    {
        #region data members

        // the context for the patient the leistungen were searched for
        private LeistungContext _Context;

        // <summary>
        // the current selected catalog item to search leistung
        // </summary>
        private string _SelectedCatalogueItem;

        // the list of leistungen for this search results
        private List<Beo.Leistungsvergabe.Leistung> _LeistungList = null;

        /// <summary>
        /// Patient-wide list of top leistungen loaded by GetAllTopLeistungenToPatient; the "All",
        /// "AllEbm", "AllGoae" and "AllWeldelor" views all read from this one list, and the last
        /// three filter it by fee schedule.
        /// </summary>
        private List<TopLeistung> _TopLeistungList = null;

        /// <summary>
        /// Whether _TopLeistungList is loaded and may be reused. Showing "CurrentSchein" resets it
        /// to false, so the next "All…" view fetches again. For example: CurrentSchein (false),
        /// then AllEbm loads and sets true, then AllGoae reuses the same list without a new fetch.
        /// </summary>
        private bool _AllLeistungenLoaded;

        /// <summary>
        /// The EBM access object is the one used for creating and undoing Tagtrennung on the
        /// current context.
        /// </summary>
        private EbmCatalogueAccess _EBMCatalogAccess;
        private GoaeCatalogueAccess _GoaeCatalogAccess;
        private WeldelorCatalogueAccess _WeldelorCatalogAccess;

        /// <summary>
        /// is the current debit note state so, that workflow is allowed
        /// </summary>
        private bool _IsCurrentScheinEditable = default(bool);

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="LeistungSearchResultsControlPatient"/> class.
        /// </summary>
        public LeistungSearchResultsControlPatient()
        {
            // The toolbar tools must exist before the lines below can look them up by key, so
            // InitializeComponent has to run first.
            this.InitializeComponent();

            this._EBMCatalogAccess = new EbmCatalogueAccess();
            this._GoaeCatalogAccess = new GoaeCatalogueAccess();
            this._WeldelorCatalogAccess = new WeldelorCatalogueAccess();

            // These five tools are hidden from the start. The right-click handler may still set
            // some of them to Enabled, but they stay invisible because only Visible=false is ever
            // set here.
            this.ultraToolbarsManager.Tools["btKennziffer"].SharedProps.Visible = false;
            this.ultraToolbarsManager.Tools["btEbmBrowser"].SharedProps.Visible = false;
            this.ultraToolbarsManager.Tools["btAddCategory"].SharedProps.Visible = false;
            this.ultraToolbarsManager.Tools["btShortcuts"].SharedProps.Visible = false;
            this.ultraToolbarsManager.Tools["btZiffernReihenfolge"].SharedProps.Visible = false;

        }

        #endregion

        #region Implementation of UserControl

        /// <summary>
        /// Wiring up controls.
        /// </summary>
        private void LeistungSearchResultsControlPatient_Load(object sender, EventArgs e)
        {
            // The search window is found from this control, so this only works once the control is
            // placed inside that window, which is why it runs on Load and not in the constructor.
            LeistungSearchWindow LSW =
                LeistungsvergabeHelper.GetLeistungSearchWindow(this);

            // The context is read before the editable flag below is computed, because
            // IsCurrentScheinEditable reads the current Schein from _Context.
            this._Context = LSW.Context;

            // Connect search window refresh
            LSW.ContextRefreshed += new EventHandler<EventArgs>(SearchWindowContextRefreshed);

            // Cached so the right-click handler does not query the Schein each time the menu
            // opens.
            this._IsCurrentScheinEditable = IsCurrentScheinEditable();
        }

        /// <summary>
        /// Runs when the search window's context changes. It keeps the old context if the window
        /// reports none, rebuilds the tree from freshly loaded data, and then recomputes the
        /// editable flag for the possibly new Schein.
        /// </summary>
        void SearchWindowContextRefreshed(object sender, EventArgs e)
        {
            //Refresh context
            LeistungSearchWindow LSW =
                LeistungsvergabeHelper.GetLeistungSearchWindow(this);

            if (LSW != null)
            {
                if (LSW.Context != null)
                {
                    this._Context = LSW.Context;
                }
                // isUpdate false makes the CurrentSchein view fetch its leistungen again instead
                // of reusing _LeistungList.
                this.FillResultTree(false);
            }

            this._IsCurrentScheinEditable = IsCurrentScheinEditable();
        }

        /// <summary>
        /// Selects the node whose tag has the same LeistungId as the given leistung and deselects
        /// every other top-level node. If the context was not set yet, it takes it from the search
        /// window first.
        /// </summary>
        public void SelectLeistung(Leistung leistung)
        {
            if (this._Context == null)
            {
                LeistungSearchWindow LSW =
                LeistungsvergabeHelper.GetLeistungSearchWindow(this);
                this._Context = LSW.Context;
            }

            // Only top-level nodes are visited, and each Tag is cast to Leistung, so this expects
            // every top-level node to carry a Leistung.
            foreach (UltraTreeNode node in this.ultraTreeResults.Nodes)
            {
                if (((Leistung)node.Tag).LeistungId == leistung.LeistungId)
                {
                    node.Selected = true;
                }
                else
                {
                    node.Selected = false;
                }
            }
        }

        #endregion

        #region overrides

        /// <summary>
        /// Remembers the chosen catalog node's key, which is the value FillResultTree switches on,
        /// and reloads the tree for it.
        /// </summary>
        protected internal override void OnSelectedCatalogItemChanged(object sender,
            SelectedCatalogItemChangedEventArgs e)
        {
            base.OnSelectedCatalogItemChanged(sender, e);

            this._SelectedCatalogueItem = e.SelectedUltraTreeNode.Key;

            this.FillResultTree(false);
        }

        /// <summary>
        /// Builds the context menu before it opens. The clicked node is selected, and earlier
        /// selections are cleared unless Ctrl is held. Captions are then set, and tools are enabled
        /// in one of four ways: no selection, a selection outside the current Schein view, a
        /// non-editable Schein, or an editable Schein.
        /// </summary>
        protected override void UltraTreeResults_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking empty space keeps the current selection as it is.
                if (this.ultraTreeResults.GetNodeFromPoint(e.Location) != null)
                {
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        ultraTreeResults.SelectedNodes.Clear();
                    }
                    this.ultraTreeResults.GetNodeFromPoint(e.Location).Selected = true;
                }

                // The caption is reset on every open because an earlier open may have changed it
                // to the undo text for a Tagtrennungsleistung.
                this.ultraToolbarsManager.Tools["btTagtrennung"].SharedProps.Caption = Leistungsvergabe.SR.MenuItemTagtrennung;

                //Change CareProvider

                User user = World.Instance.CurrentUser;

                //If user has more than one cost center, change "CareProvider" to following text
                if (user.CostCenters.Length > 1 || (user.CostCenters.Length == 1 && user.CostCenters[0].HasAnnexes()))
                {
                    // Used when the user has several cost centers, or exactly one that has
                    // annexes. With one cost center and no annexes, the shorter caption below is
                    // shown.
                    this.ultraToolbarsManager.Tools["btChangeCP"].SharedProps.Caption = "Behandler oder Betriebsstätte ändern";
                }
                else
                {
                    this.ultraToolbarsManager.Tools["btChangeCP"].SharedProps.Caption = "Behandler ändern";
                }

                // This flag stays false in the shown code, so the next test depends only on the
                // selected catalog item.
                bool isOneNodeSelected = false;

                //catalog item selected
                if (this.ultraTreeResults.SelectedNodes.Count == 0)
                {
                    // With nothing selected, every tool is disabled and only the EBM browser stays
                    // enabled.
                    foreach (ToolBase toolBase in this.ultraToolbarsManager.Tools)
                    {
                        toolBase.SharedProps.Enabled = false;
                    }
                    this.ultraToolbarsManager.Tools["btEbmBrowser"].SharedProps.Enabled = true;

                }
                    // Schein context menu
                else if (!isOneNodeSelected && !this._SelectedCatalogueItem.Equals("CurrentSchein"))
                {
                    // Reached when nodes are selected but the view is not "CurrentSchein". Only
                    // the catalog-related tools are enabled here.
                    foreach (ToolBase toolBase in this.ultraToolbarsManager.Tools)
                    {
                        toolBase.SharedProps.Enabled = false;
                    }
                    this.ultraToolbarsManager.Tools["btKennziffer"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager.Tools["btAddCategory"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager.Tools["btShortcuts"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager.Tools["btEbmBrowser"].SharedProps.Enabled = true;

                }
                    // node context menu
                else if (!this._IsCurrentScheinEditable)
                {
                    // For an accounted or missing Schein only these five editing tools are
                    // disabled. Any other tool keeps the enabled state it had after the last menu
                    // opening.
                    this.ultraToolbarsManager.Tools["btZiffernzusaetz"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager.Tools["btDateCount"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager.Tools["btTagtrennung"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager.Tools["btDelete"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager.Tools["btChangeCP"].SharedProps.Enabled = false;
                }
                else
                {
                    // An editable Schein starts with every tool enabled; Tagtrennung is then
                    // switched off and re-enabled only under the single-node rules below.
                    foreach (ToolBase toolBase in this.ultraToolbarsManager.Tools)
                    {
                        toolBase.SharedProps.Enabled = true;
                    }

                    this.ultraToolbarsManager.Tools["btTagtrennung"].SharedProps.Enabled = false;
                    // Changing date and quantity is never offered on a WELDELOR Schein.
                    this.ultraToolbarsManager.Tools["btDateCount"].SharedProps.Enabled = !this._Context.IsWeldelorSchein;

                    //If one node of the current schein is selected
                    if (this.ultraTreeResults.SelectedNodes.Count == 1 && this._SelectedCatalogueItem == "CurrentSchein")
                    {
                        // The same-date list is taken from _LeistungList, which holds the
                        // CurrentSchein leistungen loaded by FillResultTree.
                        Leistung leistung = (Leistung)this.ultraTreeResults.SelectedNodes[0].Tag;
                        List<Leistung> sameDateLeistungen = TagtrennungHelper.GetAllLeistungenForDate(leistung.Date, _LeistungList);

                        // A leistung that already is a Tagtrennungsleistung offers undo under the
                        // alternate caption.
                        if (leistung.IsTagtrennungsLeistung)
                        {
                            this.ultraToolbarsManager.Tools["btTagtrennung"].SharedProps.Enabled = true;
                            this.ultraToolbarsManager.Tools["btTagtrennung"].SharedProps.Caption = Leistungsvergabe.SR.MenuItemUndoTagtrennung;
                        }
                        else if (leistung.LeistungId > TagtrennungHelper.GetLastTagtrennLeistungID(sameDateLeistungen) && leistung.LeistungId != TagtrennungHelper.GetFirstLeistungForPatientVisit(leistung.PatientVisitId, sameDateLeistungen).LeistungId)
                        {

                            // Creating a split is offered only for a leistung after the last split
                            // of that day that is not the first of its patient visit. For example,
                            // with ids 10 (first of visit), 11, 12 (split) and 13 on one date, id
                            // 13 qualifies; 11 does not, because 11 < 12; and 10 never qualifies.
                            this.ultraToolbarsManager.Tools["btTagtrennung"].SharedProps.Enabled = true;
                        }

                    }

                    // Outside WELDELOR, Zusatzangaben stay enabled without a contract check.
                    bool enable = true;
                    IUserManagementService userManagement = ServiceManager.GetService<IUserManagementService>();
                    // On WELDELOR, extra details are allowed only if the contract for the selected
                    // cost center has one of these software functions. Without the user service,
                    // the item stays enabled.
                    if (userManagement != null && this._Context.IsWeldelorSchein)
                    {
                        // The contract is looked up by the selected cost center, the context's
                        // identifying name and its date of placing. No contract found (null)
                        // disables the item.
                        IntegratedCareContract nlf =
                        World.Instance.IntegratedCareContracts.getIntegratedCareContract(userManagement.GetSelectedCostCenter(), this._Context.IdentifyingName, this._Context.DateOfPlacing);

                        // One matching software function out of the three codes is enough to
                        // enable the item.
                        enable = nlf != null && (nlf.hasSoftwareFunction(userManagement.GetSelectedCostCenter(), "ABRD991") ||
                                   nlf.hasSoftwareFunction(userManagement.GetSelectedCostCenter(), "ABRD994") ||
                                   nlf.hasSoftwareFunction(userManagement.GetSelectedCostCenter(), "ABRD995"));
                    }

                    this.ultraToolbarsManager.Tools["btZiffernzusaetz"].SharedProps.Enabled = enable;

                }
            }
        }

        #endregion

        #region UltraToolbarsManager event handlers

        /// <summary>
        /// Routes menu clicks by tool key. Keys not listed here (for example the hidden catalog
        /// tools) do nothing in this control.
        /// </summary>
        private void UltraToolbarsManagerToolClicked(object sender, ToolClickEventArgs e)
        {
            string keyString = e.Tool.Key;

            switch (keyString)
            {
                case "btZiffernzusaetz":
                    this.OnZiffernzusatz();
                    break;

                case "btDateCount":
                    this.OnDateAndQuantity();
                    break;

                case "btTagtrennung":
                    this.OnTagtrennung();
                    break;

                case "btDelete":
                    this.OnDelete();
                    break;

                case "btChangeCP":
                    this.OnChangeCP();
                    break;
            }
        }

        #endregion

        #region private helpers

        /// <summary>
        /// Editable means a Schein is selected and it is not yet accounted. A null Schein gives
        /// false.
        /// </summary>
        private bool IsCurrentScheinEditable()
        {
            Beo.ScheinManagement.Schein currentSchein = this._Context.GetCurrentSelectedSchein();

            if (currentSchein != null && !currentSchein.Accounted)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called when the change care provider has to be called.
        /// </summary>
        private void OnChangeCP()
        {

            // The tree is rebuilt only on OK, and isUpdate true keeps the current lists instead of
            // fetching them again.
            using (ChangeCareProviderDialog dialog = new ChangeCareProviderDialog())
            {
                List<Leistung> selectedLeistungen = this.GetSelectedLeistungen();
                if (dialog.ShowDialog(this, selectedLeistungen, this._Context) == DialogResult.OK)
                {
                    FillResultTree(true);
                }
            }
        }

        /// <summary>
        /// Called when the delete behavior has to called.
        /// </summary>
        private void OnDelete()
        {
            // The flyout stays pinned while the confirmation and any error dialogs are shown. No,
            // the default button, leaves everything unchanged.
            using (new PinFlyoutWindow())
            {
                if (MessageDialog.YesNo(this, SR.DeleteLeistungMessage, MessageBoxDefaultButton.Button2)
                    == DialogResult.Yes)
                {
                    IPatientRecordService recordService =
                        ServiceManager.GetService<IPatientRecordService>();
                    IHausarztPlusService hausarztService =
                        ServiceManager.GetService<IHausarztPlusService>();
                    // The manager instance is created here but not used by the shown deletion
                    // steps.
                    LeistungsvergabeManager lstgManager = new LeistungsvergabeManager(this._Context);

                    Leistung leistung = null;

                    string accountedLeistungenString = string.Empty;

                    // Makes sure the accounted-but-deletable information is shown at most once per
                    // delete run, even when several selected leistungen hit that case.
                    bool infoSuppressed = false;

                    foreach (UltraTreeNode node in this.ultraTreeResults.SelectedNodes)
                    {
                        // Starts true for each node; it turns false only when the accounting check
                        // says the leistung is accounted and must not be deleted.
                        bool noAccountedLeistung = true;
                        leistung = (Leistung)node.Tag;
                        try
                        {
                            AccountingState state = hausarztService.GetAccountingStateForLeistung(leistung.LeistungId, this);
                            if (state == AccountingState.Accounted)
                            {
                                // Accounted keeps the leistung and adds its text to the error
                                // list. AccountedCanDeleteShowInfo shows the info once and still
                                // deletes it. Any other result deletes it silently.
                                AccountingState retval = hausarztService.CanFavLeistungDeleteWithInfo(leistung.ScheinId, leistung.Date, state);
                                switch (retval)
                                {
                                    case AccountingState.Accounted:
                                        noAccountedLeistung = false;
                                        break;
                                    case AccountingState.AccountedCanDeleteShowInfo:
                                        if (!infoSuppressed)
                                        {
                                            MessageDialog.ShowInformation(SR.FaV_ABRD1008);
                                        }
                                        infoSuppressed = true;
                                        break;
                                    default:
                                        break;
                                }
                                if (!noAccountedLeistung)
                                {
                                    // Texts are joined with line breaks, with no break before the
                                    // first one, so they appear as one block under the accounted
                                    // message shown after the loop.
                                    accountedLeistungenString += (!string.IsNullOrEmpty(accountedLeistungenString) ? Environment.NewLine : string.Empty) + leistung.Leistungstext;
                                }

                            }

                            // Deletion needs the patient record service. If the service is absent,
                            // no leistung is removed and no error is shown.
                            if (recordService != null && noAccountedLeistung == true)
                            {
                                // The record entry is read before the deletion and handed to
                                // UpdatePhrAfterDelete afterwards.
                                Beo.Phr.PatientRecordEntry PREentry = recordService.GetPatientRecordEntryByIdEntryDetail(leistung.LeistungId, Beo.Phr.SystemEntryType.Leistung, this);

                                ServiceManager.GetService<ILeistungsvergabeService>().
                                    DeleteLeistungAndPhrEntry(leistung.LeistungId, this._Context.GetCurrentSelectedSchein(), this);

                                recordService.UpdatePhrAfterDelete(PREentry);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure is reported for this leistung only; the loop goes on with
                            // the remaining selected nodes.
                            MessageDialog.ShowError(
                                string.Format(SR.DeleteLeistungFailed, ex.Message));
                        }
                    }
                    if (!String.IsNullOrEmpty(accountedLeistungenString))
                    {
                        MessageDialog.ShowError(this, SR.Message_LeistungAlreadyAccounted + Environment.NewLine + accountedLeistungenString);
                    }
                    // isUpdate false reloads from the service, so removed leistungen disappear
                    // from the tree.
                    this.FillResultTree(false);
                }
            }
        }

        /// <summary>
        /// Opens the Zusatzangaben dialog for the current selection; the result is not used here.
        /// </summary>
        private void OnZiffernzusatz()
        {
            List<Leistung> selectedLeistungen = this.GetSelectedLeistungen();

            this.OpenZiffernZusatzDialog(selectedLeistungen);
        }

        /// <summary>
        /// Edits run on a deep copy made by SerializationUtil.Clone, so the dialog never changes
        /// the tree's objects directly. On OK the copies' Zusatzangaben are written back by index.
        /// On cancel, any entries the dialog saved in between are matched back by CompareTo and
        /// written too. Both paths then save and rebuild the tree.
        /// </summary>
        private DialogResult OpenZiffernZusatzDialog(List<Leistung> selectedLeistungen)
        {
            List<Beo.Leistungsvergabe.Leistung> clonedLeistung =
                    SerializationUtil.Clone<List<Beo.Leistungsvergabe.Leistung>>(selectedLeistungen);

            IZusatzInfo zusatzInfo = null;

            // The dialog's context uses the date of the first cloned leistung and the fee schedule
            // of this control's context.
            LeistungContext leistungContext =
                new LeistungContext(this, clonedLeistung[0].Date, this._Context.GO);
            try
            {
                zusatzInfo =
                            new ZusatzInfo(clonedLeistung, leistungContext);
            }
            catch (LeistungsvergabeException exc)
            {
                // A LeistungsvergabeException while building the info stops before any dialog
                // opens, and Abort is returned.
                MessageDialog.ShowError(exc.Message);
                return DialogResult.Abort;
            }

            // Passes the Tagtrennung leistungen of every selected day, so the dialog can see the
            // split times of those days.
            List<Leistung> ttLeistungen = GetTTLeistungen(selectedLeistungen);

            //Variable for the dialogResult
            DialogResult dialogResult = DialogResult.None;
            //Variable for the saved time leistungen
            List<Leistung> savedLeistungen = new List<Leistung>();

            //Which dialog, GoaeD
            if (selectedLeistungen.Count > 0 && (selectedLeistungen[0].FK4121.Equals(GebuehrenOrdnung.GOAE) ||
                selectedLeistungen[0].FK4121.Equals(GebuehrenOrdnung.UvGoae) ||
                selectedLeistungen[0].FK4121.Equals(GebuehrenOrdnung.GoaeDkgnt)))
            {

                // The dialog type is chosen by the first selected leistung's fee schedule only:
                // any of the three GOÄ variants opens the GOÄ dialog, WELDELOR its own dialog, and
                // everything else the EBM dialog.
                using (ZusatzangabenDialogGOAE zusatzangabenLannetor = new ZusatzangabenDialogGOAE())
                using (new PinFlyoutWindow())
                {
                    dialogResult = zusatzangabenLannetor.ShowDialog(this, zusatzInfo, this._Context, ttLeistungen);

                    savedLeistungen = zusatzangabenLannetor.SavedLeistungen;
                }
            }

                //Which dialog, WeldelorD
            else if (selectedLeistungen.Count > 0 && selectedLeistungen[0].FK4121.Equals(GebuehrenOrdnung.WELDELOR))
            {
                using (ZusatzangabenDialogWELDELOR zusatzangabenLannetor = new ZusatzangabenDialogWELDELOR())
                using (new PinFlyoutWindow())
                {
                    dialogResult = zusatzangabenLannetor.ShowDialog(this, zusatzInfo, this._Context, ttLeistungen);

                    savedLeistungen = zusatzangabenLannetor.SavedLeistungen;
                }
            }

                //Which dialog, EbmD
            else
            {
                using (ZusatzangabenDialog zusatzangabenLannetor = new ZusatzangabenDialog())
                using (new PinFlyoutWindow())
                {
                    dialogResult = zusatzangabenLannetor.ShowDialog(this, zusatzInfo, this._Context, ttLeistungen);
                    savedLeistungen = zusatzangabenLannetor.SavedLeistungen;
                }


            }


            // Index i of clonedLeistung matches index i of selectedLeistungen because the clone
            // keeps the list order.
            if (dialogResult == DialogResult.OK)
            {
                for (int i = 0; i < selectedLeistungen.Count; i++)
                {
                    selectedLeistungen[i].Zusatzangaben =
                        clonedLeistung[i].Zusatzangaben;
                }
                this.UpdateLeistungenAndTree(selectedLeistungen);
            }
                //Cancel, so it should update the temporarly saved time leistungen
            else if (savedLeistungen != null && savedLeistungen.Count > 0)
            {
                // Each saved entry updates at most one selected leistung, the first one whose
                // CompareTo returns 0.
                foreach (Leistung savedleistung in savedLeistungen)
                {
                    foreach (Leistung selectedleistung in selectedLeistungen)
                    {
                        if (savedleistung.CompareTo(selectedleistung) == 0)
                        {
                            selectedleistung.Zusatzangaben = savedleistung.Zusatzangaben;
                            break; //Exit the loop (found)
                        }
                    }
                }
                this.UpdateLeistungenAndTree(selectedLeistungen);

            }

            return dialogResult;
        }



        /// <summary>
        /// Saves the given leistungen and always rebuilds the tree, also after an error, which is
        /// reported through ShowLeistungsexception. The rollback list it receives is not used.
        /// </summary>
        private void UpdateLeistungenAndTree(List<Leistung> leistungen)
        {
            try
            {
                List<Leistung> rollbackItems = null;
                LeistungsvergabeManager manager = new LeistungsvergabeManager(this._Context);
                manager.UpdateLeistungen(leistungen, out rollbackItems);
            }
            catch (Exception exc)
            {
                LeistungsvergabeManager.ShowLeistungsexception(this, exc);
            }
            finally
            {
                // isUpdate true rebuilds the CurrentSchein view from the list already held instead
                // of fetching it again.
                this.FillResultTree(true);
            }
        }

        /// <summary>
        /// Collects, for each distinct day among the selected leistungen, that day's first leistung
        /// followed by its sorted Tagtrennungsleistungen. Days without a split add nothing. Two
        /// selections on one day are looked up once, because the key is the date without its time.
        /// </summary>
        private List<Leistung> GetTTLeistungen(List<Leistung> selectedLeistungen)
        {
            Dictionary<DateTime, List<Leistung>> dayLeistungenDict = new Dictionary<DateTime, List<Leistung>>();
            List<Leistung> ttLeistungen = new List<Leistung>();

            // collect dictionary with all selected leistungen and idays
            foreach (Leistung leistung in selectedLeistungen)
            {
                if (!dayLeistungenDict.ContainsKey(leistung.Date.Date))
                {
                    // The day's leistungen come from _LeistungList, the CurrentSchein list, and
                    // not from the selection.
                    dayLeistungenDict.Add(leistung.Date.Date, TagtrennungHelper.GetAllLeistungenForDate(leistung.Date, this._LeistungList));
                }
            }

            // collect all Tagtrennungsleistungen
            foreach (List<Leistung> dayLeistungen in dayLeistungenDict.Values)
            {
                List<Leistung> ttDayLeistungen = TagtrennungHelper.GetAllTagtrennLeistungenSorted(dayLeistungen);
                if (ttDayLeistungen.Count > 0)
                {
                    // The day's first leistung goes in front of the split leistungen, so each
                    // day's block starts with its opening leistung.
                    ttLeistungen.Add(TagtrennungHelper.GetFirstLeistungOfTTDay(dayLeistungen));
                    ttLeistungen.AddRange(ttDayLeistungen);
                }
            }

            return ttLeistungen;
        }

        /// <summary>
        /// Opens the date-and-quantity dialog with the selection and the Tagtrennung data of the
        /// affected days. The tree is rebuilt only when the dialog returns OK.
        /// </summary>
        private void OnDateAndQuantity()
        {
            List<Leistung> selectedLeistungen = this.GetSelectedLeistungen();

            List<Leistung> ttLeistungen = GetTTLeistungen(selectedLeistungen);

            using (DateAndQuantityDialog dateAndQuant = new DateAndQuantityDialog())
            {
                if (dateAndQuant.ShowDialog(this, selectedLeistungen, this._Context, ttLeistungen)
                    == DialogResult.OK)
                {
                    this.FillResultTree(true);
                }
            }
        }

        /// <summary>
        /// Expects exactly one selected node, which the context menu ensures by enabling this tool
        /// only for a single CurrentSchein node. A Tagtrennungsleistung is undone. Otherwise a
        /// split is created if the day has more than one leistung; a day with only this leistung
        /// gets a message instead.
        /// </summary>
        private void OnTagtrennung()
        {
            Leistung selectedLeistung = (Leistung)this.ultraTreeResults.SelectedNodes[0].Tag;
            List<Leistung> sameDateLeistungen = TagtrennungHelper.GetAllLeistungenForDate(selectedLeistung.Date, this._LeistungList);
            List<Leistung> rollbackItems = null;

            if (selectedLeistung.IsTagtrennungsLeistung)
            {
                this.DeleteTagtrennung(selectedLeistung, sameDateLeistungen, rollbackItems);
            }
            else if (sameDateLeistungen.Count > 1)
            {
                this.CreateTagtrennung(selectedLeistung, sameDateLeistungen, rollbackItems);
            }
            else
            {
                MessageDialog.Show(this, SR.TagtrennungsLeistungMissing);
            }
        }

        /// <summary>
        /// Lets the user set the split between the first leistung of the selected one's patient
        /// visit and the selected leistung. The dialog edits clones; on OK they are copied back,
        /// saved, and the split is registered for the last leistung in the list.
        /// </summary>
        private void CreateTagtrennung(Leistung selectedLeistung, List<Leistung> tagesLeistungen, List<Leistung> rollbackItems)
        {
            List<Leistung> uchLeistung = new List<Leistung>();

            uchLeistung.Add(TagtrennungHelper.GetFirstLeistungForPatientVisit(selectedLeistung.PatientVisitId, tagesLeistungen));
            uchLeistung.Add(selectedLeistung);

            List<Leistung> ttLeistungen = TagtrennungHelper.GetAllTagtrennLeistungenSorted(tagesLeistungen);

            // The dialog works on copies, so cancelling leaves the tree's leistungen untouched.
            List<Leistung> sortedTTLeistungen = SerializationUtil.Clone<List<Leistung>>(uchLeistung);

            using (new PinFlyoutWindow())
            {
                // The using statement covers only the if statement that follows, so the dialog is
                // disposed right after OK handling.
                using (TagtrennungDialog ttDialog = new TagtrennungDialog())
                if (ttDialog.ShowDialog(this, sortedTTLeistungen, ttLeistungen) == DialogResult.OK)
                {

                    for (int i = 0; i < uchLeistung.Count; i++)
                    {
                        uchLeistung[i] = sortedTTLeistungen[i];
                    }
                    try
                    {
                        LeistungsvergabeManager manager = new LeistungsvergabeManager(this._Context);
                        manager.UpdateLeistungen(uchLeistung, out rollbackItems);

                        // The split is registered only after UpdateLeistungen succeeds; if saving
                        // throws, this step is skipped and only the error is shown.
                        this._EBMCatalogAccess.DoTagTrennung(this._Context, uchLeistung[uchLeistung.Count - 1].LeistungId);
                    }
                    catch (Exception exc)
                    {
                        LeistungsvergabeManager.ShowLeistungsexception(this, exc);
                    }
                    finally
                    {
                        this.FillResultTree(false);
                    }
                }
            }
        }


        /// <summary>
        /// Undoes the split after a Yes confirmation. The leistung gets the patient visit id
        /// returned by UndoTagtrennung, loses its flag and its time detail, and is saved. Any
        /// failure shows one generic error, and the tree is reloaded in every case.
        /// </summary>
        private void DeleteTagtrennung(Leistung selectedLeistung, List<Leistung> tagesLeistungen, List<Leistung> rollbackItems)
        {
            if (MessageDialog.YesNo(this, SR.DeleteTagtrennungWarning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Computed before the flag is cleared below, so a count of 1 means the selected
                // leistung was the only split of that day.
                List<Leistung> ttLeistungen = TagtrennungHelper.GetAllTagtrennLeistungenSorted(tagesLeistungen);

                try
                {
                    LeistungsvergabeManager manager = new LeistungsvergabeManager(this._Context);
                    selectedLeistung.PatientVisitId = this._EBMCatalogAccess.UndoTagtrennung(this._Context, selectedLeistung.LeistungId);
                    selectedLeistung.IsTagtrennungsLeistung = false;

                    LeistungHelper.DeleteZusatz(selectedLeistung, GnrZusatzangabe.Uhrzeit);

                    // When the last split of the day goes away, the first leistung of that day
                    // also loses its time detail and is saved together with the selected one.
                    if (ttLeistungen.Count == 1)
                    {
                        Leistung firstLeistung = TagtrennungHelper.GetFirstLeistungOfTTDay(tagesLeistungen);
                        LeistungHelper.DeleteZusatz(firstLeistung, GnrZusatzangabe.Uhrzeit);
                        manager.UpdateLeistungen(new Leistung[] { firstLeistung, selectedLeistung }, out rollbackItems);
                    }
                    else
                    {
                        manager.UpdateLeistungen(new Leistung[] { selectedLeistung }, out rollbackItems);
                    }
                }
                catch
                {
                    MessageDialog.ShowError(SR.RemoveTagtrennungFailed);
                }
                finally
                {
                    this.FillResultTree(false);
                }
            }
        }

        /// <summary>
        /// Returns the tag of each selected node in selection order. An empty selection gives an
        /// empty list.
        /// </summary>
        private List<Leistung> GetSelectedLeistungen()
        {
            List<Leistung> selectedLeistungen = new List<Leistung>();
            foreach (UltraTreeNode node in ultraTreeResults.SelectedNodes)
            {
                selectedLeistungen.Add((Leistung)node.Tag);
            }
            return selectedLeistungen;
        }

        /// <summary>
        /// Rebuilds the tree for the selected catalog item. isUpdate true reuses the cached
        /// CurrentSchein list; for "All" it also reuses the cached top list when one is loaded. The
        /// filtered views reload only when nothing is cached. "AllBG", "Kennziffern" and unknown
        /// keys produce no table, so the tree is left unbound.
        /// </summary>
        private void FillResultTree(bool isUpdate)
        {
            // The old binding is removed first, so a view that produces no table shows an empty
            // tree.
            this.ultraTreeResults.SetDataBinding(null, null);
            Dictionary<string, object> contextMenuParameters = null;

            ITreeBuilder treeBuilder = null;

            // With no Schein selected, the cast -1 is compared like any other value; anything not
            // matched falls to the EBM tree builder.
            GebuehrenOrdnung currentScheinGO = this._Context.GetCurrentSelectedSchein() != null ? this._Context.GetCurrentSelectedSchein().FK4121 : (GebuehrenOrdnung)(-1);

            if (currentScheinGO == GebuehrenOrdnung.GOAE || currentScheinGO == GebuehrenOrdnung.GoaeDkgnt || currentScheinGO == GebuehrenOrdnung.UvGoae)
            {
                treeBuilder = new GoaeTreeBuilder(currentScheinGO);
            }
            else if (currentScheinGO == GebuehrenOrdnung.WELDELOR)
            {
                // A WELDELOR Schein is cast to IvSchein to pass its contract name to the builder.
                // This assumes every WELDELOR Schein is an IvSchein.
                treeBuilder = new WELDELORTreeBuilder(((IvSchein)this._Context.GetCurrentSelectedSchein()).PatientParticipation.IdentifyingContractName);
            }
            else
            {
                treeBuilder = new EBMTreeBuilder();
            }
            DataTable dt = null;
            switch (this._SelectedCatalogueItem)
            {
                case "CurrentSchein":
                    if (!isUpdate)
                    {
                        // The CurrentSchein list is fetched only for a full refresh; updates
                        // rebuild from the leistung objects already held.
                        this._LeistungList = new CatalogueAccess().GetLeistungenToCurrentSchein(this._Context);
                    }
                    this.InitialSortCharacteristic = new SortCharacteristic(Leistungsvergabe.SR.ColDate, SortType.Ascending);
                    dt = treeBuilder.FillPatientResultsTable(this._LeistungList, out contextMenuParameters, false);
                    // Clearing the flag makes the next "All…" view fetch the top leistungen again,
                    // so changes made in the Schein view show up there.
                    this._AllLeistungenLoaded = false;
                    break;

                case "All":
                    // "All" fetches again whenever this is not an update, while the three filtered
                    // views below reuse any loaded list.
                    if (!this._AllLeistungenLoaded || !isUpdate)
                    {
                        this._TopLeistungList = new CatalogueAccess().GetAllTopLeistungenToPatient(this._Context);
                        this._AllLeistungenLoaded = true;
                    }
                    this.InitialSortCharacteristic = new SortCharacteristic(Leistungsvergabe.SR.ColLastAssignmentDate, SortType.Ascending);
                    dt = treeBuilder.FillTopLeistungResultsTable(this._TopLeistungList, out contextMenuParameters, true);
                    break;

                case "AllEbm":
                    if (!this._AllLeistungenLoaded)
                    {
                        this._TopLeistungList = new CatalogueAccess().GetAllTopLeistungenToPatient(this._Context);
                        this._AllLeistungenLoaded = true;
                    }

                    // Keeps only EBM, BMAE and EGO entries from the shared list; the table is
                    // built from this filtered copy, so the cache stays complete.
                    List<TopLeistung> ebmLeistungen = new List<TopLeistung>();
                    foreach (TopLeistung topLstg in this._TopLeistungList)
                    {
                        if (topLstg.FK4121 == GebuehrenOrdnung.EBM ||
                            topLstg.FK4121 == GebuehrenOrdnung.BMAE ||
                            topLstg.FK4121 == GebuehrenOrdnung.EGO)
                        {
                            ebmLeistungen.Add(topLstg);
                        }
                    }

                    this.InitialSortCharacteristic = new SortCharacteristic(Leistungsvergabe.SR.ColLastAssignmentDate, SortType.Ascending);
                    dt = treeBuilder.FillTopLeistungResultsTable(ebmLeistungen, out contextMenuParameters, false);
                    break;

                case "AllGoae":
                    if (!this._AllLeistungenLoaded)
                    {
                        this._TopLeistungList = new CatalogueAccess().GetAllTopLeistungenToPatient(this._Context);
                        this._AllLeistungenLoaded = true;
                    }

                    // Keeps the three GOÄ variants: GOAE, UvGoae and GoaeDkgnt.
                    List<TopLeistung> goaeLeistungen = new List<TopLeistung>();
                    foreach (TopLeistung topLstg in this._TopLeistungList)
                    {
                        if (topLstg.FK4121 == GebuehrenOrdnung.GOAE ||
                            topLstg.FK4121 == GebuehrenOrdnung.UvGoae ||
                            topLstg.FK4121 == GebuehrenOrdnung.GoaeDkgnt)
                        {
                            goaeLeistungen.Add(topLstg);
                        }
                    }

                    this.InitialSortCharacteristic = new SortCharacteristic(Leistungsvergabe.SR.ColLastAssignmentDate, SortType.Ascending);
                    dt = treeBuilder.FillTopLeistungResultsTable(goaeLeistungen, out contextMenuParameters, false);
                    break;

                case "AllWeldelor":
                    if (!this._AllLeistungenLoaded)
                    {
                        this._TopLeistungList = new CatalogueAccess().GetAllTopLeistungenToPatient(this._Context);
                        this._AllLeistungenLoaded = true;
                    }

                    // Keeps only WELDELOR entries.
                    List<TopLeistung> weldelorLeistungen = new List<TopLeistung>();
                    foreach (TopLeistung topLstg in this._TopLeistungList)
                    {
                        if (topLstg.FK4121 == GebuehrenOrdnung.WELDELOR)
                        {
                            weldelorLeistungen.Add(topLstg);
                        }
                    }

                    this.InitialSortCharacteristic = new SortCharacteristic(Leistungsvergabe.SR.ColLastAssignmentDate, SortType.Ascending);
                    dt = treeBuilder.FillTopLeistungResultsTable(weldelorLeistungen, out contextMenuParameters, false);
                    break;

                case "AllBG":
                    // Only the sort order is set; dt stays null, so no tree is generated for this
                    // item.
                    this.InitialSortCharacteristic = new SortCharacteristic(Leistungsvergabe.SR.ColLastAssignmentDate, SortType.Ascending);
                    break;

                case "Kennziffern":

                    break;
            }

            // GenerateResultsTree runs only for the views that built a table.
            if (dt != null)
            {
                this.GenerateResultsTree(dt, contextMenuParameters);
            }
        }

        /// <summary>
        /// Re-reads the context whenever visibility changes. The tree is reloaded only if a catalog
        /// item has already been chosen, since FillResultTree switches on that key. Without a
        /// search window nothing is changed.
        /// </summary>
        private void LeistungSearchResultsControlPatient_VisibleChanged(object sender, EventArgs e)
        {
            LeistungSearchWindow LSW =
                LeistungsvergabeHelper.GetLeistungSearchWindow(this);
            if (LSW == null)
            {
                return;
            }
            if (LSW.Context != null)
            {
                this._Context = LSW.Context;
            }
            if (this._SelectedCatalogueItem != null)
            {
                FillResultTree(false);
            }

            // Recomputed after the context may have been replaced above, so the menu rules use the
            // current Schein.
            this._IsCurrentScheinEditable = IsCurrentScheinEditable();
        }

        #endregion

        /// <summary>
        /// Releases the designer container only during explicit disposal, then defers to the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbToolTip");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchResultsControlPatient));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btZiffernzusaetz");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDateCount");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btZiffernReihenfolge");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btKennziffer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAddCategory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btShortcuts");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEbmBrowser");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("pmToolTip");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btZiffernzusaetz");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDateCount");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btTagtrennung");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btZiffernReihenfolge");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btKennziffer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAddCategory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btShortcuts");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEbmBrowser");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btChangeCP");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btTagtrennung");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btChangeCP");
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.AllowAll;
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeResults, "pmToolTip");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            buttonTool1.SharedProps.Caption = resources.GetString("resource.Caption");
            buttonTool1.SharedProps.CustomizerCaption = resources.GetString("resource.CustomizerCaption");
            buttonTool2.SharedProps.Caption = resources.GetString("resource.Caption1");
            buttonTool3.SharedProps.Caption = resources.GetString("resource.Caption2");
            buttonTool4.SharedProps.Caption = resources.GetString("resource.Caption3");
            buttonTool5.SharedProps.Caption = resources.GetString("resource.Caption4");
            buttonTool6.SharedProps.Caption = resources.GetString("resource.Caption5");
            buttonTool7.SharedProps.Caption = resources.GetString("resource.Caption6");
            buttonTool8.SharedProps.Caption = resources.GetString("resource.Caption7");
            popupMenuTool1.SharedProps.Caption = resources.GetString("resource.Caption8");
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18});
            buttonTool19.SharedProps.Caption = resources.GetString("resource.Caption9");
            buttonTool20.SharedProps.Caption = resources.GetString("resource.Caption10");
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            popupMenuTool1,
            buttonTool19,
            buttonTool20});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClicked);
            // 
            // LeistungSearchResultsControlPatient
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "LeistungSearchResultsControlPatient";
            this.Load += new System.EventHandler(this.LeistungSearchResultsControlPatient_Load);
            this.VisibleChanged += new System.EventHandler(this.LeistungSearchResultsControlPatient_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
