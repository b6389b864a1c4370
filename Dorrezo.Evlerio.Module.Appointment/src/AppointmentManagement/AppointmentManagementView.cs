/*
 * Presents the appointment settings for the selected cost center as a navigation tree beside five
 * section controls, one shown at a time, and routes the shared Save, New, Cancel and Delete ribbon
 * commands to them. The schedule for the cost center is loaded lazily through CurrentSchedule and
 * cached until the cost-center selection changes. The constructor reads the schedule before
 * building the controls, and builds none when there is no schedule. Sections report edits through
 * ControlHasChanged, which enables Save; the save, cancel and navigation handlers then save or
 * discard per section and disable Save again. Closing the view prompts when any section holds
 * edits.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Appointment.Library;
using Dorrezo.Evlerio.Client.Services;
using System.ComponentModel;
using Dorrezo.Evlerio.Client;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;

namespace Dorrezo.Evlerio.Module.Appointment.AppointmentManagement
{
    /// <summary>
    /// Keeps the view out of the Windows Forms designer toolbox; it is created in code.
    /// </summary>
    [ToolboxItem(false)]
    public class AppointmentManagementView : SubView
    {
        /// <summary>
        /// Created in the constructor and used to load the schedule, save it and be told of
        /// schedule changes; set to null in Dispose.
        /// </summary>
        private AppointmentService _AppService;

        /// <summary>
        /// Fetched in the constructor and fetched again by CurrentSchedule if still null; source of
        /// the selected cost center and of the selection-changed event.
        /// </summary>
        private IUserManagementService _UmService;
        private IUIService _UIService;
        /// <summary>
        /// Cache behind CurrentSchedule; cleared when the cost center changes and in Dispose, so
        /// the next read loads afresh.
        /// </summary>
        private Schedule  _CurrentSchedule;

        /// <summary>
        /// Disposed in Dispose only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The service lookups and the event subscription run before the schedule check, so they
        /// happen even when no section controls are built.
        /// </summary>
        public AppointmentManagementView()
        {
            _UIService = ServiceManager.GetService<IUIService>();
            _UmService = ServiceManager.GetService<IUserManagementService>();
            if(_UmService != null)
            {
                // Removing the handler before adding it leaves at most one subscription of this
                // handler, so a cost-center change clears the cache once.
                _UmService.CostCenterSelectionChanged -= UMServiceCostCenterSelectionChanged;
                _UmService.CostCenterSelectionChanged += UMServiceCostCenterSelectionChanged;
            }
            _AppService = new AppointmentService();
            // Reading CurrentSchedule here fills _CurrentSchedule, which InitializeComponent then
            // passes to the calendar and opening-hours controls, so this read must come first.
            // With no selected cost center the getter returns null and no controls are created.
            if (CurrentSchedule != null)
            {
                InitCurrentSchedule();
                InitializeComponent();
                InitControls();

                // The view opens on the opening-hours section.
                appNavigationControl1.SelectedNode = StaticStrings.ConfigNavigationControl_NodeKey_PracticeOHours;
            }
        }

        /// <summary>
        /// Lazily loads the schedule of the selected cost center on first read and returns the
        /// cached object afterwards. While no cost center is selected it returns null and caches
        /// nothing, so a later read tries again. Example: cost center A selected, first read loads
        /// A's schedule; the selection changes to B, the handler clears the cache, and the next
        /// read loads B's schedule.
        /// </summary>
        public Schedule CurrentSchedule
        {
            get
            {
                if(_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                }

                if (_CurrentSchedule == null && _UmService.GetSelectedCostCenter() != null)
                {
                    // The schedule is looked up by the party id of the selected cost center, not
                    // by the cost center object.
                    _CurrentSchedule = _AppService.GetScheduleProperties(_UmService.GetSelectedCostCenterPartyId()); 
                }
                return _CurrentSchedule;
            }
        }

        /// <summary>
        /// Saves the schedule record if it has no id yet, then each edited section, and sets Save
        /// to reflect the overall result. Sections without edits are not called.
        /// </summary>
        internal void OnSaveClick(object sender, CommandEventArgs e)
        {
            // Called before any save, as it is in the New and Delete handlers.
            _AppService.SchedulePropertiesHasChanged();

            //----------------------------- Save of current schedule
            if (CurrentSchedule.ScheduleID <= 0)//We didn't have a current schedule so we make a new one.
            {
                // The returned id is stored on the cached schedule, so later saves find an id
                // above zero and skip this step.
                CurrentSchedule.ScheduleID = _AppService.SaveScheduleProperties(CurrentSchedule, _UmService.GetSelectedCostCenterPartyId());
            }
            
            //Save active control
            bool saved = true;
            // The result starts true and each save ANDs its own result into it, so one failing
            // section makes the total false.
            if(calenderConfigControl1.IsEdited)
            {
                // The &= operator on bool evaluates its right side every time, so every edited
                // section is saved even after an earlier section has failed.
                saved &= calenderConfigControl1.OnSave_Click();
            }

            if(appTypesControl.IsEdited)
            {
                saved &= appTypesControl.OnSave_Click();
            }

            if(practiceOpeningHoursControl1.IsEdited)
            {
                saved &= practiceOpeningHoursControl1.OnSave_Click();
            }

            if (specialAppsControl.IsEdited)
            {
                saved &= specialAppsControl.OnSave_Click();
            }

            if (appPrintListControl.IsEdited)
            {
                saved &= appPrintListControl.OnSave_Click();
            }

            // Example: the calendar and types sections are edited, the calendar saves and the
            // types save fails; saved becomes false, so Save stays enabled. With nothing edited,
            // saved stays true and Save is disabled. OnClosing reads this state to decide whether
            // to stay open.
            _UIService["Appointment.Management.Save"].Enabled = !saved;
        }

        internal void OnCancelClick(object sender, CommandEventArgs e)
        {
            // Cancel discards edits only in the section currently shown. If that section has no
            // edits, the checks fall through and the view closes, so a second Cancel closes the
            // window. Without a schedule at construction no section exists, and the view closes.
            if (appNavigationControl1 == null)
            {
                CloseThis();
                return;
            }

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_AppointmentTypes)
            {
                if (appTypesControl.IsEdited)
                {
                    appTypesControl.OnCancel_Click();

                    // Save is disabled after the discard, and returning keeps the view open.
                    _UIService["Appointment.Management.Save"].Enabled = false;
                    return;
                }
            }

            if(appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_CalenderProperties)
            {
                if (calenderConfigControl1.IsEdited)
                {
                    calenderConfigControl1.OnCancel_Click();

                    _UIService["Appointment.Management.Save"].Enabled = false;
                    return;
                }
            }

            if(appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_PracticeOHours)
            {
                if (practiceOpeningHoursControl1.IsEdited)
                {
                    practiceOpeningHoursControl1.OnCancel_Click();

                    _UIService["Appointment.Management.Save"].Enabled = false;
                    return;
                }
            }

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_SpecialAppointments)
            {
                if (specialAppsControl.IsEdited)
                {
                    specialAppsControl.OnCancel_Click();

                    _UIService["Appointment.Management.Save"].Enabled = false;
                    return;
                }
            }

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_AppointmentPrintList)
            {
                if (appPrintListControl.IsEdited)
                {
                    appPrintListControl.OnCancel_Click();

                    _UIService["Appointment.Management.Save"].Enabled = false;
                    return;
                }
            }

            CloseThis();
        }

        /// <summary>
        /// Closes whichever child window the layout manager reports as active; exceptions from
        /// Close are rethrown to the caller.
        /// </summary>
        private void CloseThis()
        {
            try
            {
                AppRuntime.LayoutManager.ActiveChildWindow.Close();
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only the appointment types and special appointments sections create items; the calendar
        /// and opening-hours nodes return at once, and any other node, such as the print list,
        /// matches no branch and does nothing. These are the two sections for which node selection
        /// enables New.
        /// </summary>
        internal void OnNewClick(object sender, CommandEventArgs e)
        {
            _AppService.SchedulePropertiesHasChanged();

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_AppointmentTypes)
            {
                appTypesControl.OnNew_Click();
                return;
            }

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_CalenderProperties)
            {
                //Calender props does not have an new-function
                return;
            }

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_PracticeOHours)
            {
                //OpeningHours does not have an new-function
                return;
            }

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_SpecialAppointments)
            {
                specialAppsControl.OnNew_Click();
            }
        }

        /// <summary>
        /// Mirrors OnNewClick: only the appointment types and special appointments sections delete,
        /// and every other node leaves the call without effect.
        /// </summary>
        internal void OnDeleteClick(object sender, CommandEventArgs e)
        {
            _AppService.SchedulePropertiesHasChanged();

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_AppointmentTypes)
            {
                appTypesControl.OnDelete_Click();
                return;
            }

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_CalenderProperties)
            {
                //Calender does not have an delete-function
                return;
            }

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_PracticeOHours)
            {
                //OpeningHours does not have an delete-function
                return;
            }

            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_SpecialAppointments)
            {
                specialAppsControl.OnDelete_Click();
            }
        }

        #region Init-Funcs

        private void InitControls()
        {
        }

        /// <summary>
        /// Wired to the ControlHasChanged event of all five sections in InitializeComponent, so the
        /// first edit in any section enables Save.
        /// </summary>
        private void ControlHasChanged(object sender, EventArgs e)
        {
            _UIService["Appointment.Management.Save"].Enabled = true;
        }

        private void InitCurrentSchedule()
        {
        }

        #endregion Init-Funcs


        /// <summary>
        /// Shows exactly one section control and hides the other four, then enables New and Delete
        /// only for the appointment types and special appointments sections, matching the sections
        /// that OnNewClick and OnDeleteClick act on. An unknown node matches no branch and leaves
        /// visibility and commands unchanged.
        /// </summary>
        private void appNavigationControl1_TreeNodeSelected(object sender, EventArgs e)
        {
            if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_AppointmentTypes)
            {
                calenderConfigControl1.Hide();
                appTypesControl.Show();
                practiceOpeningHoursControl1.Hide();
                specialAppsControl.Hide();
                appPrintListControl.Hide();

                appTypesControl.ShowControl();

                _UIService["Appointment.Management.New"].Enabled = true;
                _UIService["Appointment.Management.Delete"].Enabled = true;

            }
            else if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_CalenderProperties)
            {
                calenderConfigControl1.Show();
                appTypesControl.Hide();
                practiceOpeningHoursControl1.Hide();
                specialAppsControl.Hide();
                appPrintListControl.Hide();

                calenderConfigControl1.ShowControl();

                _UIService["Appointment.Management.New"].Enabled = false;
                _UIService["Appointment.Management.Delete"].Enabled = false;

            }
            else if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_PracticeOHours)
            {
                calenderConfigControl1.Hide();
                appTypesControl.Hide();
                specialAppsControl.Hide();
                practiceOpeningHoursControl1.Show();
                // The opening-hours control is handed CurrentSchedule on each selection, so after
                // a cost-center change it receives the newly loaded schedule.
                practiceOpeningHoursControl1.CurrentSchedule = CurrentSchedule;
                appPrintListControl.Hide();

                _UIService["Appointment.Management.New"].Enabled = false;
                _UIService["Appointment.Management.Delete"].Enabled = false;

            }
            else if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_SpecialAppointments)
            {
                specialAppsControl.Show();
                calenderConfigControl1.Hide();
                appTypesControl.Hide();
                practiceOpeningHoursControl1.Hide();
                appPrintListControl.Hide();

                specialAppsControl.ShowControl();

                _UIService["Appointment.Management.New"].Enabled = true;
                _UIService["Appointment.Management.Delete"].Enabled = true;
            }
            else if (appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_AppointmentPrintList)
            {
                calenderConfigControl1.Hide();
                appTypesControl.Hide();
                specialAppsControl.Hide();
                practiceOpeningHoursControl1.Hide();
                appPrintListControl.Show();

                appPrintListControl.ShowControl();

                _UIService["Appointment.Management.New"].Enabled = false;
                _UIService["Appointment.Management.Delete"].Enabled = false;

            }
        }

        /// <summary>
        /// Runs before a node change and checks the section being left, named by PrevSelectedNode.
        /// If it holds edits, the user is asked to save: Yes with a successful save allows the
        /// change; Yes with a failed save resets SelectedNode to the previous node and forbids the
        /// change; No discards the edits and allows it. A section without edits falls through to
        /// the end, which allows the change.
        /// </summary>
        private void appNavigationControl1_BeforeTreeNodeSelected(object sender, EventArgs e)
        {
            if (appNavigationControl1.PrevSelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_AppointmentTypes)
            {
                // The types and special appointments sections also count an unsaved new item, not
                // only edits to existing ones.
                if (appTypesControl.HasNewType || appTypesControl.IsEdited)
                {
                    if (MessageDialog.YesNo(AppRuntime.MainWindow, SR.AppointmentType_ToSaveQuestion) == DialogResult.Yes)
                    {
                        if (appTypesControl.OnSave_Click())
                        {
                            _UIService["Appointment.Management.Save"].Enabled = false;
                            appNavigationControl1.SelectionAllowed = true;
                        }
                        else
                        {
                            // Resetting the node together with SelectionAllowed false keeps the
                            // user on the section whose save failed, so its edits are not lost.
                            appNavigationControl1.SelectedNode = appNavigationControl1.PrevSelectedNode;
                            appNavigationControl1.SelectionAllowed = false;
                        }
                    }
                    else
                    {
                        appTypesControl.OnCancel_Click();
                        appNavigationControl1.SelectionAllowed = true;
                        // After a discard no section edit is pending from this section, so Save is
                        // disabled.
                        _UIService["Appointment.Management.Save"].Enabled = false;
                    }
                    return;
                }
            }

            if (appNavigationControl1.PrevSelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_CalenderProperties)
            {
                if (calenderConfigControl1.IsEdited)
                {
                    if (MessageDialog.YesNo(AppRuntime.MainWindow, SR.AppointmentType_ToSaveQuestion) == DialogResult.Yes)
                    {
                        if (calenderConfigControl1.OnSave_Click())
                        {
                            _UIService["Appointment.Management.Save"].Enabled = false;
                            appNavigationControl1.SelectionAllowed = true;
                        }
                        else
                        {
                            appNavigationControl1.SelectedNode = appNavigationControl1.PrevSelectedNode;
                            appNavigationControl1.SelectionAllowed = false;
                        }
                    }
                    else
                    {
                        calenderConfigControl1.OnCancel_Click();
                        appNavigationControl1.SelectionAllowed = true;
                        _UIService["Appointment.Management.Save"].Enabled = false;
                    }
                    return;
                }
            }

            if (appNavigationControl1.PrevSelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_PracticeOHours)
            {
                if (practiceOpeningHoursControl1.IsEdited)
                {

                    if (MessageDialog.YesNo(AppRuntime.MainWindow, SR.AppointmentType_ToSaveQuestion) == DialogResult.Yes)
                    {
                        if (practiceOpeningHoursControl1.OnSave_Click())
                        {
                            _UIService["Appointment.Management.Save"].Enabled = false;
                            appNavigationControl1.SelectionAllowed = true;
                        }
                        else
                        {
                            appNavigationControl1.SelectedNode = appNavigationControl1.PrevSelectedNode;
                            appNavigationControl1.SelectionAllowed = false;
                        }
                    }
                    else
                    {
                        practiceOpeningHoursControl1.OnCancel_Click();
                        appNavigationControl1.SelectionAllowed = true;
                        _UIService["Appointment.Management.Save"].Enabled = false;
                    }
                    return;
                }
            }

            if(appNavigationControl1.PrevSelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_SpecialAppointments)
            {
                // As in the types branch, a new unsaved appointment alone is enough to trigger the
                // prompt.
                if (specialAppsControl.HasNewAppointment || specialAppsControl.IsEdited)
                {
                    if(MessageDialog.YesNo(AppRuntime.MainWindow, SR.SpecialAppointment_ToSaveQuestion) == DialogResult.Yes)
                    {
                        if (specialAppsControl.OnSave_Click())
                        {
                            _UIService["Appointment.Management.Save"].Enabled = false;
                            appNavigationControl1.SelectionAllowed = true;
                        }
                        else
                        {
                            appNavigationControl1.SelectedNode = appNavigationControl1.PrevSelectedNode;
                            appNavigationControl1.SelectionAllowed = false;
                        }
                    }
                    else
                    {
                        specialAppsControl.OnCancel_Click();
                        appNavigationControl1.SelectionAllowed = true;
                        _UIService["Appointment.Management.Save"].Enabled = false;
                    }
                    return;
                }
            }

            if (appNavigationControl1.PrevSelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_AppointmentPrintList)
            {
                if (appPrintListControl.IsEdited)
                {
                    if (MessageDialog.YesNo(AppRuntime.MainWindow, SR.AppointmentType_ToSaveQuestion) == DialogResult.Yes)
                    {
                        if (appPrintListControl.OnSave_Click())
                        {
                            _UIService["Appointment.Management.Save"].Enabled = false;
                            appNavigationControl1.SelectionAllowed = true;
                        }
                        else
                        {
                            appNavigationControl1.SelectedNode = appNavigationControl1.PrevSelectedNode;
                            appNavigationControl1.SelectionAllowed = false;
                        }
                    }
                    else
                    {
                        appPrintListControl.OnCancel_Click();
                        appNavigationControl1.SelectionAllowed = true;
                        _UIService["Appointment.Management.Save"].Enabled = false;
                    }
                    return;
                }
            }
            
            // Reached when the section being left has no edits, or when the previous node matches
            // none of the five keys.
            appNavigationControl1.SelectionAllowed = true;
        }

        /// <summary>
        /// The navigation tree keeps its width and gets the view's height minus 7; each section
        /// gets the rest of the width minus 6. Example: a 1000 by 600 view gives the tree 210 by
        /// 593 and each section 784 by 593; placed at x 215, a section ends at x 999. Only the
        /// visible section matters, but all five are resized so a section shown later already fits.
        /// </summary>
        private void AppointmentManagementView_Resize(object sender, EventArgs e)
        {
            appNavigationControl1.Size = new System.Drawing.Size(appNavigationControl1.Width, this.Height - 7);
            calenderConfigControl1.Size = new System.Drawing.Size(this.Width - appNavigationControl1.Width - 6, this.Height - 7);
            practiceOpeningHoursControl1.Size = new System.Drawing.Size(this.Width - appNavigationControl1.Width - 6, this.Height - 7);
            appTypesControl.Size = new System.Drawing.Size(this.Width - appNavigationControl1.Width - 6, this.Height - 7);
            specialAppsControl.Size = new System.Drawing.Size(this.Width - appNavigationControl1.Width - 6, this.Height - 7);
            appPrintListControl.Size = new System.Drawing.Size(this.Width - appNavigationControl1.Width - 6, this.Height - 7);
        }

        protected override void OnActivateView(EventArgs e)
        {
            base.OnActivateView(e);
        }

        /// <summary>
        /// The four ribbon commands are shared objects, so each time this view's UI is shown their
        /// handlers are pointed back at this view and the ribbon buttons are linked to them.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            //Save
            ApplicationCommand command = _UIService["Appointment.Management.Save"];
            command.CommandHandler = OnSaveClick;
            // Save starts disabled on every show; it is enabled again only through
            // ControlHasChanged.
            command.Enabled = false;
            ((UIBase)_UIService.GetButton("ribbon.save")).LinkedCommand = command;

            //New
            command = _UIService["Appointment.Management.New"];
            command.CommandHandler = OnNewClick;
            ((UIBase)_UIService.GetButton("ribbon.edit.new")).LinkedCommand = command;

            //Cancel
            command = _UIService["Appointment.Management.Cancel"];
            command.CommandHandler = OnCancelClick;
            // Cancel is always available, since it also closes the view when nothing is edited.
            command.Enabled = true;
            ((UIBase)_UIService.GetButton("ribbon.cancel")).LinkedCommand = command;

            //Delete
            command = _UIService["Appointment.Management.Delete"];
            command.CommandHandler = OnDeleteClick;
            ((UIBase)_UIService.GetButton("ribbon.centralprint.removedocument")).LinkedCommand = command;

            
            // The null checks cover a view built without a schedule, where no section controls
            // exist. Example: on the types section with a new type pending, New and Delete are
            // disabled until that type is saved or discarded. Other sections keep the New and
            // Delete state that node selection set.
            if(appNavigationControl1 != null &&
               appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_AppointmentTypes 
                && appTypesControl != null)
            {
                _UIService["Appointment.Management.New"].Enabled = !appTypesControl.HasNewType;
                _UIService["Appointment.Management.Delete"].Enabled = !appTypesControl.HasNewType;
            }
            else if(appNavigationControl1 != null &&
               appNavigationControl1.SelectedNode == StaticStrings.ConfigNavigationControl_NodeKey_SpecialAppointments 
                && specialAppsControl != null)
            {
                _UIService["Appointment.Management.New"].Enabled = !specialAppsControl.HasNewAppointment;
                _UIService["Appointment.Management.Delete"].Enabled = !specialAppsControl.HasNewAppointment;
            }

            base.OnShowUI(e);
        }

        /// <summary>
        /// All four shared commands are disabled while this view is hidden; the handlers stay
        /// assigned until the next OnShowUI reassigns them.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            //HideCommands
            _UIService["Appointment.Management.Save"].Enabled = false;
            _UIService["Appointment.Management.New"].Enabled = false;
            _UIService["Appointment.Management.Cancel"].Enabled = false;
            _UIService["Appointment.Management.Delete"].Enabled = false;

            base.OnHideUI(e);
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Every section is checked, not only the visible one, because edits in hidden sections
            // would otherwise be lost without a prompt. Without a schedule at construction no
            // section exists, so there is nothing to check.
            if (appTypesControl != null && (appTypesControl.IsEdited || calenderConfigControl1.IsEdited ||
                practiceOpeningHoursControl1.IsEdited || specialAppsControl.IsEdited || 
                appPrintListControl.IsEdited))
            {
                // Yes saves all sections and closes only if Save ends disabled; No closes without
                // saving; Cancel keeps the view open.
                DialogResult result = MessageDialog.YesNoCancel(AppRuntime.MainWindow, SR.AppointmentView_BeforeClosingQuestion);

                if (result == DialogResult.Yes)
                {//save and close
                    // Yes saves all edited sections and lets the close go ahead only if every save
                    // succeeded. No closes without saving. The null arguments are fine because
                    // OnSaveClick does not read them.
                    OnSaveClick(null, null);
                    // Save stays enabled when a section did not save, so the view stays open.
                    if (_UIService["Appointment.Management.Save"].Enabled)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (result == DialogResult.Cancel)
                {//dont close
                    e.Cancel = true;
                    return;
                }
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Only the cache is cleared; the next read of CurrentSchedule loads the schedule for the
        /// newly selected cost center.
        /// </summary>
        private void UMServiceCostCenterSelectionChanged(object sender, EventArgs e)
        {
            //reset the currents
            _CurrentSchedule = null;
        }

        #region Dispose
        /// <summary>
        /// Detaching the handler stops the user management service from keeping a reference to this
        /// view through its event. The fields are cleared only when the service is set, and this
        /// block runs for either value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (_UmService != null)
            {
                _UmService.CostCenterSelectionChanged -= UMServiceCostCenterSelectionChanged;
                _UmService = null;
                _CurrentSchedule = null;
                _AppService = null;
                _UIService = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppManagNavigationControl));
            this.appNavigationControl1 = new AppManagNavigationControl();
            this.calenderConfigControl1 = new CalenderConfigControl(_CurrentSchedule);
            this.practiceOpeningHoursControl1 = new PracticeOpeningHoursControl(_CurrentSchedule);
            this.appTypesControl = new AppointmentTypesControl();
            this.specialAppsControl = new SpecialAppointmentsControl();
            this.appPrintListControl = new AppointmentPrintListControl();
            this.SuspendLayout();
            // 
            // appNavigationControl1
            // 
            resources.ApplyResources(this.appNavigationControl1, "appNavigationControl1");
            this.appNavigationControl1.MinimumSize = new System.Drawing.Size(210, 530);
            this.appNavigationControl1.Size = new System.Drawing.Size(210, appNavigationControl1.Height);
            this.appNavigationControl1.Name = "appNavigationControl1";
            this.appNavigationControl1.TreeNodeSelected += new System.EventHandler(this.appNavigationControl1_TreeNodeSelected);
            this.appNavigationControl1.BeforeTreeNodeSelected += new System.EventHandler(this.appNavigationControl1_BeforeTreeNodeSelected);
            this.appNavigationControl1.Location = new System.Drawing.Point(0, 4);
            // 
            // calenderConfigControl1
            // 
            resources.ApplyResources(this.calenderConfigControl1, "calenderConfigControl1");
            this.calenderConfigControl1.MinimumSize = new System.Drawing.Size(740, 530);
            this.calenderConfigControl1.Name = "calenderConfigControl1";
            this.calenderConfigControl1.Location = new System.Drawing.Point(215, 4);
            this.calenderConfigControl1.ControlHasChanged += new EventHandler(ControlHasChanged);
            // 
            // practiceOpeningHoursControl1
            // 
            resources.ApplyResources(this.practiceOpeningHoursControl1, "practiceOpeningHoursControl1");
            this.practiceOpeningHoursControl1.MinimumSize = new System.Drawing.Size(740, 530);
            this.practiceOpeningHoursControl1.Name = "practiceOpeningHoursControl1";
            this.practiceOpeningHoursControl1.Location = new System.Drawing.Point(215, 4);
            this.practiceOpeningHoursControl1.ControlHasChanged += new EventHandler(ControlHasChanged);
            // 
            // appTypesControl
            // 
            resources.ApplyResources(this.appTypesControl, "appTypesControl");
            this.appTypesControl.MinimumSize = new System.Drawing.Size(740, 530);
            this.appTypesControl.Name = "appTypesControl";
            this.appTypesControl.Location = new System.Drawing.Point(215, 4);
            this.appTypesControl.ControlHasChanged += new EventHandler(ControlHasChanged);
            // 
            //specialAppointmentsControl
            // 
            resources.ApplyResources(this.specialAppsControl, "specialAppsControl");
            this.specialAppsControl.MinimumSize = new System.Drawing.Size(740, 530);
            this.specialAppsControl.Name = "specialAppsControl";
            this.specialAppsControl.Location = new System.Drawing.Point(215, 4);
            this.specialAppsControl.ControlHasChanged += new EventHandler(ControlHasChanged);
            // 
            //appPrintListControl
            // 
            resources.ApplyResources(this.appPrintListControl, "appPrintListControl");
            this.appPrintListControl.MinimumSize = new System.Drawing.Size(740, 530);
            this.appPrintListControl.Name = "appPrintListControl";
            this.appPrintListControl.Location = new System.Drawing.Point(215, 4);
            this.appPrintListControl.ControlHasChanged += new EventHandler(ControlHasChanged);
            // 
            // AppointmentConfigView
            // 
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.appNavigationControl1);
            this.Controls.Add(this.calenderConfigControl1);
            this.Controls.Add(this.practiceOpeningHoursControl1);
            this.Controls.Add(this.appTypesControl);
            this.Controls.Add(this.specialAppsControl);
            this.Controls.Add(this.appPrintListControl);
            this.Name = "AppointmentConfigView";
            this.Resize += new System.EventHandler(this.AppointmentManagementView_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The six child controls are created only in InitializeComponent, so all stay null when
        /// the constructor found no schedule; the null checks in OnCancelClick, OnShowUI and
        /// OnClosing depend on that.
        /// </summary>
        private AppManagNavigationControl appNavigationControl1;
        private CalenderConfigControl calenderConfigControl1;
        private PracticeOpeningHoursControl practiceOpeningHoursControl1;
        private AppointmentTypesControl appTypesControl;
        private SpecialAppointmentsControl specialAppsControl;
        private AppointmentPrintListControl appPrintListControl;

        #endregion
    }
}
