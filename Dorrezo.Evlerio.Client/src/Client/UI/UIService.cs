using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Configuration;
using Dorrezo.Evlerio.Client.Information;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Common;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Common.EventHelper;
using System.Windows.Forms.VisualStyles;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// the service providing access to the layout- and navigationthings
    /// </summary>
    public class UIService : IUIService
    {
        /// <summary>
        /// Raised with the same sender and flag that UITab reports, so subscribers see the tab that
        /// changed the patient context and whether it is now active.
        /// </summary>
        public event GenericEventHandler<object, bool> PatientContextChanged;

        /// <summary>
        /// Occurs when a <see cref="StatusInformation"/> registered for callback should be shown.
        /// </summary>
        public event EventHandler<StatusInformationEventArgs> StatusInformationShowDialogEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="UIService"/> class.
        /// </summary>
        public UIService()
        {
            // The subscription is to a static event and is never removed, so each UIService
            // instance stays reachable and keeps forwarding for the life of the process.
            UITab.PatientContextChanged += OnPatientContextChanged;
        }

        void OnPatientContextChanged(System.Object sender, System.Boolean contextActive)
        {
            // Only forwards when someone is subscribed; the handler is read twice, so a subscriber
            // removed on another thread between the check and the call can still be invoked.
            if (this.PatientContextChanged != null)
                this.PatientContextChanged(sender, contextActive);
        }

        #region UserDefinedQuickAccess
        /// <summary>
        /// Returns an empty list, never null, when the main window is not a TabbedMainForm.
        /// </summary>
        public List<string> GetUserDefinedQuickAccessTools()
        {
            List<string> retValue = new List<string>();

            if (AppRuntime.MainWindow is TabbedMainForm)
            {

                {
                    TabbedMainForm main = AppRuntime.MainWindow as TabbedMainForm;
                    retValue = main.GetListOfUserDefinedQuickAccessTools();
                }
            }

            return retValue;
        }//end fct


        /// <summary>
        /// Resets the user defined quick access tools.
        /// </summary>
        public void ClearUserDefinedQuickAccessTools()
        {
            // Does nothing when the main window is not a TabbedMainForm.
            if (AppRuntime.MainWindow is TabbedMainForm)
            {
                TabbedMainForm main = AppRuntime.MainWindow as TabbedMainForm;
                main.ResetUserDefinedQuickAccessTools();              
            }
        }//end fct

        /// <summary>
        /// Rebuilds the user defined quick access tools. Keep this for compatibility, dont use anymore
        /// </summary>
        public void SetUserDefinedQuickAccessTools(List<string> UDTools)
        {
            // Ignored when the main window is not a TabbedMainForm; otherwise the list is handed
            // on unchanged.
            if (AppRuntime.MainWindow is TabbedMainForm)
            {
                TabbedMainForm main = AppRuntime.MainWindow as TabbedMainForm;
                main.RebuildUserDefinedQuickAccess(UDTools);
            }

        }//end fct
        #endregion
        /// <summary>
        /// Gets a UIPopupMenu
        /// </summary>
        /// <param name="name">The name of the PopupMenu</param>
        /// <returns>A UIPopupMenu</returns>
        public UIPopupMenu GetMenu(string name)
        {
            return UIPopupMenu.GetPopupMenu(name);
        }//end fct

        /// <summary>
        /// Gets a UIPopupMenu
        /// </summary>
        /// <param name="name">The name of the PopupMenu</param>
        /// <param name="group">The Groupname where the Menu should appended to</param>
        /// <returns>A UIPopupMenu</returns>
        public UIPopupMenu GetMenu(string name, string group)
        {
            return UIPopupMenu.GetPopupMenu(name, group);
        }//end fct

        /// <summary>
        /// Gets a UIPopupMenu
        /// </summary>
        /// <param name="name">The name of the PopupMenu</param>
        /// <param name="group">The Groupname where the Menu should appended to</param>
        /// <param name="subMenu">True if the Menu shoud be a subMenuTool</param>
        /// <returns>A UIPopupMenu</returns>
        public UIPopupMenu GetMenu(string name, string group, bool subMenu)
        {
            return UIPopupMenu.GetPopupMenu(name, group, subMenu);
        }//end fct

        /// <summary>
        /// Gets a UIPopupGallery
        /// </summary>
        /// <param name="name">The name of the PopupGallery</param>
        /// <param name="group">The Groupname where the Gallery should appended to</param>
        /// <returns>A UIPopupGallery</returns>
        public UIPopupGallery GetGallery(string name, string group)
        {
            return UIPopupGallery.GetPopupGallery(name, group);
        }//end fct

        /// <summary>
        /// Gets a UIButton
        /// </summary>
        /// <param name="name">The name of the UIButton</param>
        /// <param name="group">The Groupname where the UIButton should appended to</param>
        /// <param name="showInRibbon">True if the Button should added to the Group else only in the ToolsCollection</param>
        /// <returns>A UIButton</returns>
        public UIButton GetButton(string name, string group, bool showInRibbon)
        {
            return UIButton.GetButton(name, group, showInRibbon);
        }//end fct

        /// <summary>
        /// Gets a UIButton of the given group
        /// </summary>
        public UIButton GetButton(string name, string group)
        {
            return UIButton.GetButton(name, group);
        }


        /// <summary>
        /// Gets a UIButton
        /// </summary>
        /// <param name="name">The name of the UIButton</param>
        /// <returns>A UIButton</returns>
        public UIButton GetButton(string name)
        {
            return UIButton.GetButton(name);
        }//end fct

        /// <summary>
        /// Gets a UIStateButton
        /// </summary>
        /// <param name="name">The name of the UIStateButton</param>
        /// <param name="group">The Groupname where the UIStateButton should appended to</param>
        /// <param name="showInRibbon">True if the UIStateButton should added to the Group else only in the ToolsCollection</param>
        /// <returns>A UIStateButton</returns>
        public UIStateButton GetStateButton(string name, string group, bool showInRibbon)
        {
            return UIStateButton.GetStateButton(name, group, showInRibbon);
        }//end fct

        /// <summary>
        /// Gets a UIStateButton
        /// </summary>
        /// <param name="name">The name of the UIStateButton</param>
        /// <returns>A UIStateButton</returns>
        public UIStateButton GetStateButton(string name)
        {
            return UIStateButton.GetStateButton(name);
        }//end fct


        /// <summary>
        /// Gets the ApplicationCommand by name and binds it to an EventHandler
        /// </summary>
        /// <param name="name"> The key of the Command.</param>
        /// <param name="e">The EventHandler that invoke if the Command was execute</param>
        /// <returns>The ApplicationCommand</returns>
        public ApplicationCommand GetCommand(string name, CommandEventHandler e)
        {
            return AppRuntime.GetApplicationCommand(name, e);
        }//end fct

        /// <summary>
        /// Gets a UITab that already exist.
        /// </summary>
        /// <param name="name">The name of the UITab</param>
        /// <returns> A UITab</returns>
        public UITab GetTab(string name)
        {
            return UITab.GetTab(name);
        }//end fct

        /// <summary>
        /// Gets a UIGroup that already exist.
        /// </summary>
        /// <param name="name">The name of the UIGroup</param>
        /// <param name="tab">The Tabname where the Group appended to</param>
        /// <returns> A UIGroup</returns>
        public UIGroup GetGroup(string name, string tab)
        {
            return UIGroup.GetGroup(name, tab);

        }//end fct

        /// <summary>
        /// Gets a UIComboBox that already exist.
        /// </summary>
        /// <param name="name">The name of the UIComboBox</param>
        /// <param name="group">The Groupname where the UIComboBox appended to</param>
        /// <returns> A UIComboBox</returns>
        public UIComboBox GetComboBox(string name, string group)
        {
            return UIComboBox.GetComboBox(name, group);

        }//end fct

        /// <summary>
        /// Gets a UITextBox 
        /// </summary>
        /// <param name="name">The name of the UITextBox</param>
        /// <param name="group">The Groupname where the UITextBox appended to</param>
        /// <returns> A UITextBox</returns>
        public UITextBox GetTextBox(string name, string group)
        {
            return UITextBox.GetTextBox(name, group);
        }//end fct

        /// <summary>
        /// Gets a UIStatusButton
        /// </summary>
        /// <param name="name">The name of the UIStatusBar that is the name &amp; key of the UltrastatusButton</param>
        ///<returns>A UIStatusButton</returns>
        public UIStatusButton GetStatusButton(string name)
        {
            return UIStatusButton.GetStatusButton(name); ;
        }//end fct

        /// <summary>
        /// Gets a UIStatusControl.
        /// </summary>
        /// <param name="name">In dingen. Name und Key in dem statusbar control.</param>
        ///<param name="control">The status control.</param>
        /// <returns>A UIStatusControl</returns>
        public UIStatusControl GetStatusControl(string name, Control control)
        {
            return UIStatusControl.GetStatusControl(name, control);
        }//end fct

        /// <summary>
        /// Gets a UIStatusControl.
        /// </summary>
        /// <param name="name">In dingen. Name und Key in dem statusbar control.</param>
        /// <returns>A UIStatusControl</returns>
        public UIStatusControl GetStatusControl(string name)
        {
            // A null control is passed on, so the status panel is registered without an attached
            // control.
            return UIStatusControl.GetStatusControl(name, null);
        }//end fct

        /// <summary>
        /// Gets a AppMenuButton that already exist. 
        /// This Button appended itself on the right panel of the Ribbon.
        /// </summary>
        /// <param name="name">The name of the UIButton that is the name &amp; key of the UltrastatusButton.</param>
        /// <returns> A UIAppMenuButton</returns>
        public UIAppMenuButton GetAppMenuButton(string name)
        {
            return UIAppMenuButton.GetAppMenuButton(name); ;
        }//end fct

        /// <summary>
        /// Gets a AppMenuButton that already exist. 
        /// </summary>
        /// <param name="name">The name of the UIButton that is the name &amp; key of the UltrastatusButton.</param>
        ///  <param name="leftMenu">True if a left appMenuButton should be Retreived; False if a Right appMenuButton should be retrieved.</param>
        /// <returns> A UIAppMenuButton</returns>
        public UIAppMenuButton GetAppMenuButton(string name, bool leftMenu)
        {
           return UIAppMenuButton.GetAppMenuButton(name,leftMenu);
        }//end fct

        #region contextual tabs
        /// <summary>
        /// Sets the caption of a contextual tab
        /// </summary>
        /// <param name="contextName">The contextname.</param>
        /// <param name="contextCaption">The context caption.</param>
        public void SetContextualTabCaption(string contextName, string contextCaption)
        {
            UITab.SetContextGroupName(contextName, contextCaption);
        }//end fct

        /// <summary>
        /// Sets the visibility of a contextual tab
        /// </summary>
        /// <param name="contextName">The contextname.</param>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        public void SetContextualTabVisible(string contextName, bool visible)
        {
            UITab.SetContextGroupVisible(contextName, visible);
        }//end fct
        #endregion
       

        /// <summary>
        /// Index operator to get an ApplicationCommand by its name
        /// </summary>
        /// <param name="name">The ApplicationCommand</param>
        public ApplicationCommand this[string name]
        {
            get
            {
                // An unknown name yields a new ApplicationCommand (registered under it) rather than null,
                // so callers testing for null never take that branch through this indexer.
                if (AppRuntime._ApplicationCommands.Keys.Contains(name))
                {
                    return AppRuntime._ApplicationCommands[name];
                }
                else
                {
                    return new ApplicationCommand(name);
                }
            }
        }//end fct

        /// <summary>
        /// Set focus to the specified tab
        /// </summary>
        /// <param name="name">as stored with the tab</param>
        public void ShowTab(string name)
        {

            ((TabbedMainForm)(AppRuntime.MainWindow)).ToolbarManager.Ribbon.SelectedTab = UITab.GetTab(name).UnderlyingInfragisticsTool;
        }//end fct

        /// <summary>
        /// Gets the UIBase that Registers a Control. in dingen!
        /// </summary>
        /// <param name="name">In dingen. Name und Key in dem UIControls Dictionary.</param>
        /// <returns> A UIBase; Null if the control was not found.</returns>
        public UIBase GetUIBase(string name)
        {
            // Keys are compared case-insensitively and the first match wins, so two controls whose
            // keys differ only in case cannot both be reached here.
            return AppRuntime.UIControls.Find(element => string.Compare(element.Key, name, StringComparison.InvariantCultureIgnoreCase) == 0);
        }//end fct

        /// <summary>
        /// Binds a Command from its name. 
        /// The command has to exist.
        /// </summary>
        /// <param name="AppCmd">Name of the command.</param>
        /// <param name="ceh">The command</param>
        /// <returns></returns>
        public ApplicationCommand BindCommand(string AppCmd, CommandEventHandler ceh)
        {

            // Because the indexer never returns null, this overload always returns a command,
            // possibly a fresh one.
            ApplicationCommand executeCommand = this[AppCmd];
            if (executeCommand == null)
            {
                return null;
            }
            // A null handler leaves any existing handler on the command in place rather than
            // clearing it.
            if (ceh != null)
            {
                executeCommand.CommandHandler = ceh;
            }
            return executeCommand;
        }//end fct

        /// <summary>
        /// Initialize an UIBase (Control).
        /// </summary>
        /// <param name="controlName">Name of the control.</param>
        /// <param name="appCmd">The linked command.</param>
        /// <returns>The command created</returns>
        public ApplicationCommand BindCommand(string controlName, string appCmd)
        {
            return BindCommand(controlName, appCmd, null);
        }//end fct

        /// <summary>
        /// Initialize an UIBase (Control).
        /// </summary>
        /// <param name="controlName">Name of the control.</param>
        /// <param name="appCmd">AppCmd inserted in the IEvlerioPublicationProperties</param>
        /// <param name="ceh">CEH inserted in the IEvlerioPublicationProperties</param>
        /// <returns>The command created</returns>
        public ApplicationCommand BindCommand(string controlName, string appCmd, CommandEventHandler ceh)
        {
            // The tooltip is refreshed before the command is resolved, so it still runs when the
            // method later throws for a missing control.
            UIBase ctrl = GetUIBase(controlName);
            if (ctrl != null)
            {
                ctrl.RefreshTooltip();
            }

            ApplicationCommand execCmd = this[appCmd];
            //if there is no command linked to this appCmd
            if (execCmd == null)
            {
                // The indexer never returns null, so this exception is not raised for an unknown
                // command key.
                throw new ClientException(SR.BindCommand_AppCmdError);
            }
            if (ceh != null)
            {
                execCmd.CommandHandler = ceh;
            }
            if (ctrl != null)
            {
                ctrl.LinkedCommand = execCmd;
            }
            else
            {
                // The handler has already been assigned to the command by the time this throws, so
                // a missing control still leaves the command rebound.
                throw new ClientException(string.Format(SR.BindCommand_UIControl_IsNull, controlName));
            }
            return execCmd;
        }//end fct

        /// <summary>
        /// Gets or sets the fluent interface that initializes an UIBase (Control) in the latest way
        /// </summary>
        /// <param name="commandKey">The command key.</param>
        /// <returns>a fluent API</returns>
        public ICommandBindingExpression BindCommand(string commandKey)
        {
            // Each call starts a new expression bound to this service; nothing is shared between
            // calls.
            CommandBindingExpression expression = new CommandBindingExpression(this);

            return expression.BindCommand(commandKey);
        }
        /// <summary>
        /// Gets or sets the fluent interface that initializes an UIBase (Control) in the latest way
        /// </summary>
        /// <param name="commandKey">The command key.</param>
        /// <returns>a fluent API</returns>
        public ICommandUpdateExpression UpdateCommand(string commandKey)
        {
            CommandUpdateExpression expression = new CommandUpdateExpression(this);
            return expression.UpdateCommand(commandKey);
        } //end fct

        #region Add Tools to Toolmanger
        /// <summary>
        /// insert a toolbartools into the "->underlying "Toolscollection
        /// </summary>
        /// <param name="ToolToAdd">toolitem to insert </param>
        /// <returns></returns>

        public bool AddToolToManager(ToolBase ToolToAdd)
        {
            bool retValue = false;

            // Assumes the main window is a TabbedMainForm; any other window makes main null and
            // the next line throws.
            TabbedMainForm main = AppRuntime.MainWindow as TabbedMainForm;

            // Adds only when no tool with this key exists yet, so a duplicate key returns false
            // instead of throwing.
            if (main.ToolbarManager.Tools[ToolToAdd.Key] == null)
            {
                if (main.ToolbarManager.Tools.Add(ToolToAdd) > -1)
                {
                    retValue = true;
                }
            }

            return retValue;
        }//end fct
        #endregion

        /// <summary>
        /// Set the Last Action in the UIPopupMenu as default one if the Mode of the button is segmented
        /// </summary>
        /// <param name="popupMenu">The name of the UIPopupMenu.</param>
        /// <param name="sender">The UIBase Element to clone.</param>
        public void SetSplitButtonCommand(string popupMenu, object sender)
        {
            UIPopupMenu.SetSplitButtonCommand(popupMenu, sender);
        }//end fct

        /// <summary>
        /// Set the Last Action in the UIPopupMenu as default one if the Mode of the button is segmented
        /// </summary>
        /// <param name="popupMenu">The name of the UIPopupMenu.</param>
        /// <param name="sender">The UIBase Element to clone.</param>
        /// <param name="additionalControl">A Control attached to the UIBase Control.</param>
        public void SetSplitButtonCommand(string popupMenu, object sender, UIBase additionalControl)
        {
            UIPopupMenu.SetSplitButtonCommand(popupMenu, sender, additionalControl);
        }//end fct

        /// <summary>
        /// Closes all opened Childwindows
        /// </summary>
        /// <returns>True if the Logoff Pocess was not interrupted</returns>
        public bool LogOff()
        {
            // Counts windows before closing so each Close can be checked by whether the collection
            // shrank.
            bool abort = false;
            int countWindows = AppRuntime.LayoutManager.ChildWindows.Count;
            //Ignore closetabevents raised from childwindows
            ((TabbedMainForm)AppRuntime.LayoutManager.MainWindow).TabbedMdiManager.EventManager.AllEventsEnabled = false;
            try
            {
                // The collection is enumerated while Close removes from it; this relies on the
                // layout manager's collection allowing that.
                foreach (IChildWindow cw in AppRuntime.LayoutManager.ChildWindows)
                {
                    cw.Close();
                    // If the count did not drop, the window refused to close, so logoff stops and
                    // later windows stay open.
                    abort = countWindows == AppRuntime.LayoutManager.ChildWindows.Count;
                    if (abort) break;
                    countWindows--;
                }
            }
            finally
            {
                ((TabbedMainForm)AppRuntime.LayoutManager.MainWindow).TabbedMdiManager.EventManager.AllEventsEnabled = true;
            }
            // Ribbon state is reset only when every window actually closed.
            if (!abort) RibbonConditions.NoChildWindows();
            return !abort;
        }//end fct

        /// <summary>
        /// This function shall be called upon any user changing activity
        /// </summary>
        public void UserChanging()
        {
            // The main tab is selected before listeners hear of the user change, so they see the
            // ribbon on its main tab.
            ShowTab("ribbon.main");
            AppRuntime.OnUserChanging(null, EventArgs.Empty);
        }//end fct

        /// <summary>
        /// Displays the User name in the statusbar
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        public void SetUserName(string userName)
        {
            // Example: user "Smith" gives " <RibbonUser>: Smith  "; a null or empty name shows
            // "n/a". The surrounding spaces are kept on purpose for the panel layout.
            string panelText = string.Format(" {0}: {1}  ", SR.RibbonUser, string.IsNullOrEmpty(userName) ? "n/a" : userName);
            UltraStatusBar statusBar = ((TabbedMainForm)AppRuntime.MainWindow).StatusBar;
            statusBar.Panels["statusbar.username"].Text = panelText;            
        }//end fct

        /// <summary>
        /// Add a Status Information.
        /// </summary>
        /// <param name="si">The status information.</param>
        public void AddStatusInformation(StatusInformation si)
        {
            // Null is ignored; duplicates are not checked, so the same notice can be added and
            // counted twice.
            if (si != null)
            {
                AppRuntime.ListSI.Add(si);
                ShowHideBell();
            }
        }//end fct

        /// <summary>
        /// Clears the StatusInformation.
        /// </summary>
        public void ClearStatusInformation()
        {
            AppRuntime.ListSI.Clear();
            ShowHideBell();
        }//end fct

        /// <summary>
        /// Removes the status information.
        /// </summary>
        /// <param name="si">The status information.</param>
        public void RemoveStatusInformation(StatusInformation si)
        {
            if (si != null)
            {
                // Matching is by the seven fields below, not by reference, so an equal copy
                // removes the first stored entry.
                if (ExistStatusInformation(si))
                {
                    StatusInformation status = AppRuntime.ListSI.Find(
                            delegate(StatusInformation p)
                            {
                                if (p.InformationType.Equals(si.InformationType))
                                    if (p.PatientId.Equals(si.PatientId))
                                        if (p.CareProviderId.Equals(si.CareProviderId))
                                            if (p.CostCenterId.Equals(si.CostCenterId))
                                                if (p.InformationState.Equals(si.InformationState))
                                                    if (p.ShortText.Equals(si.ShortText))
                                                        return p.UserId.Equals(si.UserId);
                                return false;
                            });
                    AppRuntime.ListSI.Remove(status);
                }
                // The bell is refreshed even when nothing matched.
                ShowHideBell();
            }
        }//end fct

        /// <summary>
        /// Determines whether the specified StatusInformation is exist in the list.
        /// </summary>
        /// <param name="si">The status information.</param>
        /// <returns>
        ///     <c>true</c> if [contains status information] [the specified si]; otherwise, <c>false</c>.
        /// </returns>
        public bool ExistStatusInformation(StatusInformation si)
        {
            bool exist = false;
            // Equals is called on the stored entry's fields, so a stored entry with a null field
            // throws before a match is found.
            if (si != null && AppRuntime.ListSI.Exists(delegate(StatusInformation p)
            {
                if (p.InformationType.Equals(si.InformationType))
                    if (p.PatientId.Equals(si.PatientId))
                        if (p.CareProviderId.Equals(si.CareProviderId))
                            if (p.CostCenterId.Equals(si.CostCenterId))
                                if (p.InformationState.Equals(si.InformationState))
                                    if (p.ShortText.Equals(si.ShortText))
                                        return p.UserId.Equals(si.UserId);
                return false;
            }))
                                              exist = true; return exist;
        }//end fct

        /// <summary>
        /// Shows the status information dialog.
        /// </summary>
        /// <param name="si">The status information to show.</param>
        public void ShowStatusInformationDialog(StatusInformation si)
        {
            if (si != null)
            {
                //if the event has no subscriber then it is null.
                if (si.RegisteredForCallback && StatusInformationShowDialogEvent != null)
                {
                    StatusInformationShowDialogEvent(this, new StatusInformationEventArgs(si));
                }
                else
                {
                    // General errors are shown and then removed, so they appear only once; other
                    // types stay in the list and are shown only when their flag asks for it.
                    if (si.InformationType == StatusInformationType.GeneralError)
                    {
                        MessageDialog.ShowError(si.Text);
                        RemoveStatusInformation(si);
                    }
                    else if (si.ShowStatusInformationDialog)
                    {
                        MessageDialog.ShowInformation(si.Text);
                    }
                }
            }
        }//end fct

        /// <summary>
        /// Show or hide the StatusBar's bell
        /// </summary>
        private void ShowHideBell()
        {
            string tooltipText = string.Empty;
            UltraStatusBar statusBar = ((TabbedMainForm)AppRuntime.MainWindow).StatusBar;
            object previousImage = statusBar.Panels["statusbar.StatusInformation"].Appearance.Image;
            // Tooltip count example: one notice gives "1 Hinweis", three give "3 Hinweise".
            if (AppRuntime.ListSI != null && AppRuntime.ListSI.Count > 0)
            {
                //TWO51-77
                if (AppRuntime.ListSI.Count == 1)
                {
                    tooltipText = string.Format("{0} Hinweis", AppRuntime.ListSI.Count.ToString());
                }
                else
                {
                    tooltipText = string.Format("{0} Hinweise", AppRuntime.ListSI.Count.ToString());
                }


                System.Drawing.Bitmap image = null;
                // Priority is red for any general error, then yellow for warnings or patient,
                // care-provider and cost-center notices; other types keep the plain filled bell.
                if (AppRuntime.ListSI.Exists(delegate(StatusInformation p) { return (p.InformationType == StatusInformationType.GeneralError); }))
                    image = SR.FilledBell_Red;
                else if (AppRuntime.ListSI.Exists(delegate(StatusInformation p) { return (p.InformationType == StatusInformationType.GeneralWarning); }))
                    image = SR.FilledBell_Yellow;
                else if (AppRuntime.ListSI.Exists(delegate(StatusInformation p) { return (p.InformationType == StatusInformationType.Patient || p.InformationType == StatusInformationType.CareProvider || p.InformationType == StatusInformationType.CostCenter); }))
                    image = SR.FilledBell_Yellow;
                if (image == null)
                    image = SR.Filled_Bell.ToBitmap();

                statusBar.Panels["statusbar.StatusInformation"].Appearance.Image = image;
            }
            else
            {
                tooltipText = "Keine Hinweise";
                System.Drawing.Icon icon = SR.Bell;
                statusBar.Panels["statusbar.StatusInformation"].Appearance.Image = icon.ToBitmap();
            }
            if (previousImage is System.Drawing.Image && !ReferenceEquals(previousImage, statusBar.Panels["statusbar.StatusInformation"].Appearance.Image))
                ((System.Drawing.Image)previousImage).Dispose();
            // Every notice adds its short text; the full text is added only when the notice is not
            // handled by a callback.
            if (AppRuntime.ListSI != null)
                foreach (StatusInformation si in AppRuntime.ListSI)
                {
                    tooltipText = tooltipText + Environment.NewLine + si.ShortText;
                    if (!si.RegisteredForCallback)
                    {
                        tooltipText = tooltipText + Environment.NewLine + si.Text;
                    }
                }
            statusBar.Panels["statusbar.StatusInformation"].ToolTipText = tooltipText;
        }//end fct

        #region properties
        /// <summary>
        /// Determines whether Ribbon is minimized.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if is ribbon minimized; otherwise, <c>false</c>.
        /// </returns>
        public bool IsRibbonMinimized
        {
            get
            {
                return ((TabbedMainForm)AppRuntime.LayoutManager.MainWindow).ToolbarManager.Ribbon.IsMinimized;
            }
        }
        #endregion

        #region IService Members

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Shutdowns this instance.
        /// </summary>
        public void Shutdown()
        {
        }

        /// <summary>
        /// Gets Guid ServiceId.
        /// </summary>
        public Guid ServiceID
        {
            // Fixed identifier for this service; changing it breaks lookups by ServiceID.
            get { return new Guid("{CA4A30FB-095C-42a2-9BDA-E666019B3FF2}"); }
        }

        /// <summary>
        /// Gets Name.
        /// </summary>
        public string Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Gets Description.
        /// </summary>
        public string Description
        {
            get { return ""; }
        }

        #endregion

        /// <summary>
        /// Reset command target and the commandhandler
        /// </summary>
        /// <param name="target">The target</param>
        public void ResetCommandHandler(object target)
        {
            AppRuntime.ResetCommandHandler(target);
        }//end fct

        /// <summary>
        /// Focuses the sub view tab.
        /// </summary>
        public void FocusSubViewTab()
        {
            IChildWindow cw = AppRuntime.LayoutManager.ActiveChildWindow;
            // Returns early without an active child window, so the check below always holds.
            if (cw == null) return;
            if (cw != null)
            {
                cw.FocusSubViewTab();
            }
        }//end fct
    }//end class
}
