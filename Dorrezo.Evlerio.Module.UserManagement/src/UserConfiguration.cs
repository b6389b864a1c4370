/*
 * Connects the user-management module to the client after a login and holds per-user settings. A
 * single lazily created instance is reached through Instance. InitializeUserChanging runs the
 * login sequence: security setup, filling the ribbon cost-center box, setting the user type, the
 * Administrator's first-run setup and document, and the user name in the UI. Picking an entry in
 * the cost-center box updates the shared UserManagementService._CostCenter, rebuilds waiting rooms
 * for plain cost centers, raises the service's change event and stores the chosen BSNR as this
 * workstation's preference, which the next filling of the box reads back. The settings methods
 * read and write values through ModulPreferences, and two validators check stamp-line lengths and
 * the pseudo LANR.
 */
#region USING DIRECTIVES
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement;
using Dorrezo.Evlerio.Module.UserManagement.Dialogs;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;

using Infragistics.Win.UltraWinToolbars;

using Dorrezo.Evlerio.Beo.Common;

#endregion

namespace Dorrezo.Evlerio.Module.UserManagement
{
    internal class UserConfiguration : IDisposable
    {
        #region PRIVATE/INTERNAL MEMBERS
        /// <summary>
        /// Cleared by Dispose, so the next Instance access builds a fresh object.
        /// </summary>
        private static UserConfiguration _Instance;

        public static UserConfiguration Instance
        {
            get
            {
                // Locking on the type object means concurrent first accesses create only one
                // instance.
                lock (typeof(UserConfiguration))
                {
                    if (_Instance == null)
                    {
                        _Instance = new UserConfiguration();
                    }
                }
                return _Instance;
            }
        }


        /// <summary>
        /// Id of the user-management document this instance last created. "-1" stands for none yet,
        /// so the first open creates a new document.
        /// </summary>
        private string _UserManDocWindowID = "-1";


        /// <summary>
        /// Looked up once when the singleton is constructed; Dispose sets it to null.
        /// </summary>
        private IUIService _UIService =
              ServiceManager.GetService<IUIService>();

        private UserConfiguration()
        {            
        }

        #endregion

        #region INTERNAL/PUBLIC METHODS
        /// <summary>
        /// Tells the client framework whether the current user is an administrator.
        /// </summary>
        internal void SetUserTypeForClientFramework()
        {
            AppRuntime.SpecialUser = UserManagementHelper.IsCurrentUserAdministrator;
        }

        /// <summary>
        /// Initialize this instance.
        /// </summary>
        internal bool InitializeUserChanging()
        {
            // Any failure in these steps is traced and turns into a false return, so callers
            // learn only that the user switch failed.
            try
            {
                // Wird für die Anmeldung von SecurityToken.dll an den SecurityManager benötigt
                SecurityManager.Initialize();
                // Detaches and reattaches its selection handler each time, so repeated user
                // changes do not stack handlers.
                this.FillCostCenterComboBox();                
                RightsForCurrentUser.SetUserType();
                this.OpenUMLannetorIfAdminIsLogged();
                Oids.Initialize();
                // Shows the new user's token. The patient search text is cleared next, so nothing
                // typed for the previous user stays in the ribbon.
                _UIService.SetUserName(World.Instance.CurrentUser.Token);
                ((UIBase)_UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup")).Text = string.Empty;
            }
            catch (Exception e)
            {
                // The trace is the only place the exception details are kept.
                Trace.WriteLine(e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>Displays the configuration dialog of this module.</summary>
        /// <param name="owner">The window that owns the dialog.</param>
        internal void ShowUserConfigurationDialog(IWin32Window owner)
        {
            // Brings up the main window when one exists, then opens or fronts the user-management
            // document. That handler ignores its null arguments.
            if (AppRuntime.MainWindow != null)
                AppRuntime.MainWindow.Show();

            this.OnGeneralEditPraxisManagement(null, null);
        }

        /// <summary>
        /// Acts only for an administrator whose user name is exactly "Administrator" (ordinal,
        /// case-sensitive). It offers the data-initialization dialog while the organisation has no
        /// cost centers, no care providers or at most one user. It then switches the ribbon to
        /// administrator mode, opens the user-management document and records this login as the
        /// workstation's last user. Exceptions are traced by message and rethrown.
        /// </summary>
        internal void OpenUMLannetorIfAdminIsLogged()
        {
            try
            {
                if (UserManagementHelper.IsCurrentUserAdministrator && World.Instance.CurrentUser.Name == "Administrator")
                {
                    if (World.Instance.CurrentUser.Organisation.CostCenters.Length == 0 || World.Instance.CurrentUser.Organisation.CareProviders.Length == 0
                        || World.Instance.CurrentUser.Organisation.Users.Length <= 1)
                    {
                        Form loginForm = null;
                        // Keeps the last open form named LoginDialog, in any letter case, as the
                        // dialog owner. If none is found, the message box and dialog get a null
                        // owner.
                        foreach (Form f in Application.OpenForms)
                        {
                            if (String.Compare(f.Name, "LoginDialog", StringComparison.InvariantCultureIgnoreCase) == 0)
                                loginForm = f;
                        }

                        if (MessageBox.Show(loginForm, SR.UM_InitMessage, "Hinweis",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            DataInitializationDialog lannetor = new DataInitializationDialog();
                            lannetor.ShowDialog(loginForm);
                        }
                    }

                    // eine Git hint festlegen damit der Anwender das Administrations-Modul nicht vergisst !
                    Dorrezo.Evlerio.Client.Configuration.RibbonConditions.AdministratorMode();
                    // When there is no main window, a temporary form serves as owner and is
                    // disposed after the call. A null resource in a using statement is allowed.
                    using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
                        this.ShowUserConfigurationDialog(AppRuntime.MainWindow ?? tempOwner);
                    // Example: organisation token "ORG" and user "Administrator" give
                    // "ORG\Administrator".
                    string lastUserName = World.Instance.CurrentUser.Organisation.Token + "\\" + World.Instance.CurrentUser.Name;
                    // The container path and the property key are both derived from the same
                    // "LastLoggedInUserName" string by UncPathHelper, inside this workstation's
                    // property area.
                    IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("LastLoggedInUserName")), false);
                    pc.SetProperty(UncPathHelper.ExtractKey("LastLoggedInUserName"), lastUserName);
                    AppRuntime.PropertyService.SaveProperties(pc);
                }
            }
            catch (Exception e)
            {
                // Logs only the message, then rethrows the original exception unchanged.
                Trace.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>Opens the UserManagementDocument.</summary>
        /// <param name="sender">The object that sends the event.</param>
        /// <param name="e">An <see cref="System.EventArgs"/> that contains the event data.</param>
        internal void OnGeneralEditPraxisManagement(object sender, CommandEventArgs e)
        {
            // The "as" cast makes a found document of another type count as absent, so a new one
            // is created in that case.
            Document document = AppRuntime.LayoutManager.FindDocument(_UserManDocWindowID) as UserManagementDocument;
            if (document != null)
            {
                // nicht noch einmal anlegen, sondern einfach in den Vordergrund bringen !
                document.ChildWindow.BringToFront();
            }
            else
            {
                UserManagementDocument newDocument = new UserManagementDocument();
                AppRuntime.LayoutManager.CreateChildWindow(newDocument, "PraxisManagement");
                // Remembering the new id lets the next call bring this window forward instead of
                // opening a second copy.
                _UserManDocWindowID = newDocument.DocumentId;
            }
        }

        /// <summary>
        /// Fills the cost center combo box data.
        /// </summary>
        internal void FillCostCenterComboBox()
        {
            //Davon war ausgegangen worden, dass die ComboBox im RIBBON sowie NICHT im RIBBON für die Kostenstellen
            //das selbe Steuerelement bzw den selben Typ verwenden. Ist jedoch NICHT so.
            //Die CostCenterBox unter dieser Form von UIService aus dem RIBBON holen klappt daher NICHT mehr.

            UIComboBox costCenterBox = UIComboBox.GetComboBox("ribbon.CostCenterCombo", "ribbon.defaultgroup");

            // Removing the handler first keeps exactly one subscription across refills, and the
            // handler stays detached while the items change.
            costCenterBox.SelectionChanged -= new SelectionChangedHandler(CostCenterBox_OnSelectionChanged);
            costCenterBox.Clear();

            // Each cost center is followed directly by its annexes, which are indented, suffixed "
            // (NBS)" and shown in italics. Both kinds store the object itself as the item value.
            foreach (CostCenter costCenter in World.Instance.CurrentUser.CostCenters)
            {
                costCenterBox.AddItem(costCenter.Name, costCenter);
                if (costCenter.HasAnnexes() == true)
                {
                    foreach (CostCenterAnnex costCenterAnnex in costCenter.CostCenterAnnexes)
                    {
                        costCenterBox.AddItem(" " + costCenterAnnex.Name + " (NBS)", costCenterAnnex);
                        costCenterBox.Items[costCenterBox.Items.Count - 1].Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
                    }
                }
            }
            // Annex items count too: one cost center with one annex gives two items and leaves the
            // element enabled, while a single cost center disables it.
            if (costCenterBox.Items.Count < 2)
            {
                _UIService["UserManagement.RootData.CostCenter"].Enabled = false;
            }
            // Reattached before SelectedIndex is set, so a selection event raised by that
            // assignment reaches the handler.
            costCenterBox.SelectionChanged += new SelectionChangedHandler(CostCenterBox_OnSelectionChanged);
            if (costCenterBox.Items.Count > 0)
            {
                // Index 0 is the fallback when no BSNR is stored or none matches.
                int desireCostCenterIndex = this.GetDesiredCostCenterIndex();// Only workstations related which CostCenter is selected
                if (costCenterBox.Items.Count > desireCostCenterIndex)
                {
                    costCenterBox.SelectedIndex = desireCostCenterIndex;
                }
                else
                {
                    costCenterBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first combo item whose value is a CostCenterBase with this
        /// workstation's preferred BSNR, compared culture-sensitively and case-sensitively, or 0
        /// otherwise. Example: items with BSNRs 111, 111 and 222, with 222 stored, give 2.
        /// </summary>
        private int GetDesiredCostCenterIndex()
        {
            string bsnr = this.GetDesiredCostCenterBaseBSNR();
            int index = 0;

            if (!string.IsNullOrEmpty(bsnr))
            {
                UIComboBox costCenterBox = UIComboBox.GetComboBox("ribbon.CostCenterCombo", "ribbon.defaultgroup");                

                foreach (var item in costCenterBox.Items)
                {
                    var ccb = item.DataValue as CostCenterBase;

                    if (ccb != null && string.Compare(ccb.BSNR, bsnr, StringComparison.CurrentCulture) == 0)
                    {
                        index = costCenterBox.Items.IndexOf(item);
                        break;
                    }
                }                
            }

            return index;
        }

        /// <summary>
        /// Stores the BSNR of the selected value. Does nothing when no item is selected or the
        /// value is not a CostCenterBase.
        /// </summary>
        private void SetDesiredCostCenterIndex(ComboBoxTool costCenterBox)
        {
            if (costCenterBox.SelectedItem != null)
            {
                CostCenterBase costCenter = costCenterBox.Value as CostCenterBase;
                if (costCenter != null)
                {
                    this.SetDesiredCostCenterBaseBSNR(costCenter.BSNR);
                }
            }
        }

        private void SetDesiredCostCenterBaseBSNR(string bsnr)
        {            
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath("/System/CostCenters/"), false);
            // A SelectionPreference of 0, which is also the default when it is missing, makes each
            // selection overwrite PreferredBSNR. Any other value leaves PreferredBSNR untouched.
            if (container.GetInt32("SelectionPreference", 0) == 0)
            {
                container.SetProperty("PreferredBSNR", bsnr);
                AppRuntime.PropertyService.SaveProperties(container);
            }
        }

        private string GetDesiredCostCenterBaseBSNR()
        {
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath("/System/CostCenters/"), false);
            // Returns an empty string when nothing is stored, which makes
            // GetDesiredCostCenterIndex fall back to 0.
            return container.GetString("PreferredBSNR", string.Empty);
        }

        /// <summary>
        /// CostCenter box on selection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CostCenterBox_OnSelectionChanged(object sender, object e)
        {
            // e carries the selected item's value. Null and values that are not a CostCenterBase
            // are ignored.
            try
            {
                if (e != null)
                {
                    CostCenterBase costCenter = e as CostCenterBase;
                    if (costCenter != null)
                    {
                        // Bei einer Änderung muss das Warteraum neu aufgebaut werden + Patienten die letzte Woche behandelt wurden
                        bool doUpdate = false;

                        // Da der "Kontoaufruf" das Selection Changed event kracht, ohne dass eine Änderung vorliegt,
                        // muss dagegen noch geprüft werden
                        if (UserManagementService._CostCenter != null)
                        {
                            // A different ID is a real change. If patient documents are open, the
                            // user must first agree to close them.
                            if (costCenter.ID != UserManagementService._CostCenter.ID)
                            {
                                doUpdate = true;
                                if (this.IsPatientDocumentOpen())
                                {
                                    // Yes closes every patient document and continues. No puts the
                                    // combo back on the current cost center and returns with the
                                    // shared state unchanged. If that assignment raises this event
                                    // again, the handler finds the same cost center and makes no
                                    // update.
                                    if (MessageDialog.YesNo(AppRuntime.MainWindow, SR.UM_CostCenterChangedWarning) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        this.ClosePatientDocuments();
                                    }
                                    else
                                    {
                                        ((ComboBoxTool)sender).SelectedItem = ((ComboBoxTool)sender).ValueList.FindByDataValue(UserManagementService._CostCenter);
                                        doUpdate = false;
                                        return;
                                    }
                                }
                            }
                            // Make sure that we are not switching from a normal cost center to an annex and vice versa
                            else if ((costCenter is CostCenterAnnex) && (UserManagementService._CostCenter is CostCenter) ||
                                (UserManagementService._CostCenter is CostCenterAnnex) && (costCenter is CostCenter))
                            {
                                // Equal IDs still count as a change when one side is an annex and
                                // the other a cost center. Example: a current CostCenter with ID 5
                                // and a selected annex with ID 5 reach this branch and update.
                                doUpdate = true;
                            }
                            // Make sure that we want to switch to another annex
                            else if ((costCenter is CostCenterAnnex) && (UserManagementService._CostCenter is CostCenterAnnex) &&
                                ((CostCenterAnnex)costCenter).AnnexID != ((CostCenterAnnex)UserManagementService._CostCenter).AnnexID)
                            {
                                // Two annexes with equal IDs are told apart by AnnexID, and only a
                                // different AnnexID updates. In any remaining case the event
                                // repeats the current selection and nothing happens.
                                doUpdate = true;
                            }
                        }
                        else
                        {
                            // No cost center has been chosen yet, so the first selection always
                            // applies.
                            doUpdate = true;
                        }
                        if (doUpdate)
                        {
                            // The shared field is already set when the rebuild runs and the change
                            // event is raised.
                            UserManagementService._CostCenter = costCenter;
                            if (costCenter is CostCenter)
                            {
                                // Waiting rooms are rebuilt only for plain cost centers, not for
                                // annexes.
                                RebuildWaitingRoomList();
                            }                                                        
                            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
                            if (costCenter is CostCenterAnnex)
                            {
                                ((ComboBoxTool)sender).EditAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
                            }
                            else
                            {
                                ((ComboBoxTool)sender).EditAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.False;
                            }
                            // Raised after the edit font has been set to show whether an annex is
                            // selected; the BSNR is stored last.
                            ums.ThrowCostCenterSelectionChanged();
                            this.SetDesiredCostCenterIndex((ComboBoxTool)sender);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure clears the shared cost center, so the next selection is treated as
                // the first. The error is rethrown as a plain Exception carrying only the message.
                UserManagementService._CostCenter = null;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sets the ribbon tab, group and button text, tooltip and image for the administration
        /// area from SR resources.
        /// </summary>
        private void InitUIControls()
        {            
            ((UIBase)_UIService.GetTab("ribbon.administration")).Text = SR.RibbonAdministration;
            ((UIBase)_UIService.GetGroup("ribbon.administration.options", "ribbon.administration")).Text = SR.RibbonAdministrationOptions;
            UIButton buttonRoot = _UIService.GetButton("ribbon.administration.BtnPraxisManagement", "ribbon.administration.options", true);
            buttonRoot.Text = SR.RibbonUserManagement;
            buttonRoot.DefaultTooltip = SR.UM_PraxisManagement;
            buttonRoot.SmallImage = SR.Benutzerverwaltung2_small;
        }

        #region Public settings methods

        /// <summary>
        /// Sets the PP contract flag by user.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="flag">if set to <c>true</c> [flag].</param>
        public void SetPpContractFlagByUser(User user, bool flag)
        {
            // Stored under "NotSendWarning" as 1 for true and 0 for false.
            int value = 0;
            if (flag)
                value = 1;
            ModulPreferences userModulPreferences = new ModulPreferences();
            userModulPreferences.SetIntPropertyForPpContractByUser(user, "NotSendWarning", value);
        }

        /// <summary>
        /// Gets the PP contract flag by user.
        /// </summary>
        /// <param name="user">The user.</param>
        public bool GetPpContractFlagByUser(User user)
        {
            ModulPreferences userModulPreferences = new ModulPreferences();
            // Any stored value above 0 reads as true. The default of 1 makes a user with no stored
            // value read as true.
            return userModulPreferences.GetIntPropertyForPpContractByUser(user, "NotSendWarning", 1) > 0;
        }

        /// <summary>
        /// Sets the user defined quick access tools by user.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="UDTools">The UD tools.</param>
        public void SetUserDefinedQuickAccessToolsByUser(User user, List<string> UDTools)
        {
            ModulPreferences userModulPreferences = new ModulPreferences();
            // Example: ["A", "B"] is stored as "A;B". A name containing ";" comes back as two
            // entries, and a null list throws.
            userModulPreferences.SetStringPropertyForUserDefinedQuickAccessToolsByUser(user, "UDQuickAccessTools", String.Join(";", UDTools.ToArray()));
        }

        /// <summary>
        /// Gets the user defined quick access tools by user.
        /// </summary>
        /// <param name="user">The user.</param>
        public List<string> GetUserDefinedQuickAccessToolsByUser(User user)
        {
            ModulPreferences userModulPreferences = new ModulPreferences();
            String result = userModulPreferences.GetStringPropertyForUserDefinedQuickAccessToolsByUser(user, "UDQuickAccessTools", String.Empty);
            List<string> UDTools = null;
            // An empty stored string yields an empty list rather than a single empty entry, which
            // Split would give.
            if (result.Length > 0)
                UDTools = new List<string>(result.Split(';'));
            else
                UDTools = new List<string>();
            return UDTools;
        }

        public Quarter GetQuarterForArribaLastShownInfoByUser(User user)
        {
            ModulPreferences userModulPreferences = new ModulPreferences();
            // Falls back to the quarter of today's date when nothing is stored. The value
            // round-trips through Quarter's string form.
            return new Quarter(userModulPreferences.GetStringPropertyForArribaLastShownInfoByUser(user, "LastShownInfo", new Quarter(DateTime.Today).ToString()));
        }
        public void SetQuarterForArribaLastShownInfoByUser(User user, Quarter q)
        {
            ModulPreferences userModulPreferences = new ModulPreferences();
            userModulPreferences.SetStringPropertyForArribaLastShownInfoByUser(user, "LastShownInfo", q.ToString());
        }

        public int GetPatientSearchFlagByUser(User user)
        {
            ModulPreferences userModulPreferences = new ModulPreferences();
            // The default search option is 1 when UserManagementHelper.IsP4M is true, otherwise 0.
            // A stored value takes precedence.
            int def = 0;
            if (UserManagementHelper.IsP4M)
                def = 1;
            return userModulPreferences.GetIntPropertyByUser(user, SR.UM_Settings_PatientSearchFlag, def);
        }
        public void SetPatientSearchFlagByUser(User user, int optionNr)
        {
            ModulPreferences userModulPreferences = new ModulPreferences();
            userModulPreferences.SetIntPropertyByUser(user, SR.UM_Settings_PatientSearchFlag, optionNr);
        }

        public void SetPatientFlagForOpenSearchResultByUser(User user, bool flag)
        {
            // Stored as 1 for true and 0 for false.
            int value = 0;
            if (flag)
                value = 1;
            ModulPreferences userModulPreferences = new ModulPreferences();
            userModulPreferences.SetIntPropertyByUser(user, SR.ModulPreference_OpenPatientAfterSearchResult, value);
        }

        public int GetPatientFlagForOpenSearchResultByUser(User user)
        {
            ModulPreferences userModulPreferences = new ModulPreferences();
            // Users with no stored value get 1.
            return userModulPreferences.GetIntPropertyByUser(user, SR.ModulPreference_OpenPatientAfterSearchResult, 1);
        }
        #endregion

        /// <summary>
        /// Returns false when the patient-management service is unavailable; otherwise returns true
        /// at the first child window holding a patient document.
        /// </summary>
        private bool IsPatientDocumentOpen()
        {
            IPatientManagementService pms =
                ServiceManager.GetService<IPatientManagementService>();
            if (pms != null)
            {
                // Check if there's open patient documents
                foreach (IChildWindow childWindow in AppRuntime.LayoutManager.ChildWindows)
                {
                    if (pms.IsPatientDocument(childWindow.Document))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Asks the patient-management service, when it is available, to rebuild the waiting rooms.
        /// The result is always false, and the caller ignores it.
        /// </summary>
        private bool RebuildWaitingRoomList()
        {
           IPatientManagementService pms =
                ServiceManager.GetService<IPatientManagementService>();
            if (pms != null)
            {
                pms.BuildWaitingRooms();
            }
            return false;
        }
        /// <summary>
        /// Closes every child window whose document the service recognizes as a patient document.
        /// </summary>
        private void ClosePatientDocuments()
        {
            IPatientManagementService pms =
                ServiceManager.GetService<IPatientManagementService>();
            if (pms != null)
            {
                // Check if there's open patient documents
                foreach (IChildWindow childWindow in AppRuntime.LayoutManager.ChildWindows)
                {
                    if (pms.IsPatientDocument(childWindow.Document))
                    {
                        childWindow.Close();
                    }
                }
            }           
        }
        /// <summary>
        /// True only when an active child window exists and holds a patient document.
        /// </summary>
        private bool IsPatientDocumentActive()
        {
            IPatientManagementService pms =
                ServiceManager.GetService<IPatientManagementService>();
            if (pms != null && AppRuntime.LayoutManager.ActiveChildWindow != null
                && pms.IsPatientDocument(AppRuntime.LayoutManager.ActiveChildWindow.Document))
            {
                return true;
            }
            return false;
        }    
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Drops the singleton, so Instance creates a new object next time.
        /// </summary>
        public void Dispose()
        {
            _UIService = null;
            _Instance = null;
        }

        #endregion

        /// <summary>
        /// Cuts every stamp line longer than 32 characters down to its first 32, for each care
        /// provider and cost center of the organisation. Each affected object is listed once in a
        /// message shown after the warning text. Example: a 40-character line keeps characters 0 to
        /// 31.
        /// </summary>
        internal void ValidateStampLenghts()
        {
            const int maxStampLen = 32;
            StringBuilder sbErrorStampLenght = new StringBuilder();
            bool isError;
            CareProviderData cpdata = new CareProviderData();
            CostCenterData ccdata = new CostCenterData();
            foreach (CareProvider cp in World.Instance.CurrentUser.Organisation.CareProviders)
            {
                isError = false;
                cpdata = cp.Data;
                // isError marks the provider as already listed, so several long lines add only one
                // message line.
                for (int i = 0; i < cp.StampLine.Length; i++)
                {
                    if (cp.StampLine[i].Length > maxStampLen)
                    {
                        if (!isError)
                        {
                            sbErrorStampLenght.Append(String.Format("\r\n- {0}: {1}", SR.UM_CareProvider, cp.ToString()));
                            isError = true;
                        }
                        // The cut line is written into the object read from cp.Data, which is
                        // assigned back only when something was cut. The CareProviderData created
                        // before the loop is replaced on the first provider.
                        cpdata.StampLine[i] = cp.StampLine[i].Substring(0, 32);
                    }
                }
                if (isError)
                {
                    cp.Data = cpdata;
                }
            }

            foreach (CostCenter cc in World.Instance.CurrentUser.Organisation.CostCenters)
            {
                isError = false;
                ccdata = cc.Data;
                for (int i = 0; i < cc.StampLines.Length; i++)
                {
                    if (cc.StampLines[i].Length > maxStampLen)
                    {
                        if (!isError)
                        {
                            sbErrorStampLenght.Append(String.Format("\r\n- {0}: {1}", SR.UM_CostCenter, cc.ToString()));
                            isError = true;
                        }
                        ccdata.StampLines[i] = cc.StampLines[i].Substring(0, 32);
                    }
                }
                if (isError)
                {
                    cc.Data = ccdata;
                }
            }
            if (sbErrorStampLenght.Length > 0)
            {
                sbErrorStampLenght.Insert(0, SR.UM_StampLenghtWarningText);
                // Requires a main window. Nothing is shown when all lines fit.
                MessageDialog.Show(AppRuntime.MainWindow.ActiveControl, sbErrorStampLenght.ToString(), SR.UM_MesgBoxCaptionInformationText);
            }
        }
        /// <summary>
        /// All printed LANRs except the pseudo LANR 888888888 must be valid. If one CareProvider has set the LANR 888888888, 
        /// this funtion should inform the User about this settings.
        /// </summary>
        /// <returns>true: a CareProvider has set the LANR 888888888 - otherwise: false</returns>
        /// <param name="showAdminInfo">
        /// true  = show info for administrator
        /// false = show info for normal user
        /// </param>
        internal bool ValidateCareProviderLANRsNoNeeds(bool showAdminInfo)
        {
            // Stops at the first care provider with a number equal to PhysicianNeedsNoNumber, so
            // only that provider is named.
            bool LANRnoNeedsExisted = false;
            string careProvider = string.Empty;
            foreach (CareProvider cp in World.Instance.CurrentUser.Organisation.CareProviders)
            {
                foreach (string cpn in cp.CareProviderNumbers.Items)
                {
                    if (cpn == CareProviderNumberData.PhysicianNeedsNoNumber)
                    {
                        LANRnoNeedsExisted = true;
                        break;
                    }
                }
                if (LANRnoNeedsExisted)
                {
                    careProvider = String.Format("{0} {1}", cp.Vorname, cp.Name);
                    break;
                }
            }

            if (LANRnoNeedsExisted)
            {
                // Administrators get an error naming the provider; other users get a general
                // notice without a name.
                if (showAdminInfo)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow.ActiveControl, String.Format(SR.UM_MassageText_PseudoLANR888xIsNotValidForAdmin, careProvider));
                }
                else
                {
                    MessageDialog.Show(AppRuntime.MainWindow.ActiveControl, SR.UM_MassageText_PseudoLANR888xIsNotValid, SR.UM_MesgBoxCaptionInformationText);
                }
            }

            return LANRnoNeedsExisted;
        }
    }
}
