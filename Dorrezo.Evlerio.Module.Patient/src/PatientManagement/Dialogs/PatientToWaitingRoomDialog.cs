/*
 * A dialog that puts one patient into a waiting room, or into several at once, or edits an entry
 * that already exists. Callers set the write-only properties before the form is shown. OnLoad then
 * picks one of two layouts from the multiple-select flag. In single mode it shows one edit group.
 * In multiple mode it shows one row control per active waiting room. On OK the dialog saves
 * through the legacy waiting-room service. SaveSingleWR creates a new entry or updates the
 * existing one, and SaveMultipleWR creates one entry per checked row. When validation or the
 * service call fails, the dialog shows an error and sets Cancel on the event args.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    public class PatientToWaitingRoomDialog : DialogBase
    {
        /// <summary>
        /// Cleared after the remark box gets focus on the first activation in single mode.
        /// </summary>
        private bool _FirstActivate = true;
        /// <summary>
        /// Starts as a fresh entry from the constructor. A WaitingRoomEntryID above zero means the
        /// entry already exists, so saving updates it instead of creating a new one.
        /// </summary>
        private Beo.PatientManagement.WaitingRoomEntry _WaitingRoomEntry = null;
        /// <summary>
        /// Target room for a new single entry; multiple mode takes the room ID from each row
        /// instead.
        /// </summary>
        private long _WaitingRoomID = 0;
        private long _PatientID = 0;
        /// <summary>
        /// Chooses the layout in OnLoad and the save path on OK, so it must be set before the form
        /// loads.
        /// </summary>
        private bool _IsMultipleSelect = false;
        private System.Windows.Forms.Label _lPatientData;
        private System.Windows.Forms.Label _lRemark;
        private System.Windows.Forms.TextBox _tbRemark;
        private System.Windows.Forms.CheckBox _cbDate;
        private System.Windows.Forms.GroupBox _gbSingleWaitingRoomEntry;
        private System.Windows.Forms.GroupBox _gbMultiWaitingRoomEntry;
        private System.Windows.Forms.GroupBox _gbPriority;
        private System.Windows.Forms.RadioButton _rbEmergency;
        private System.Windows.Forms.RadioButton _rbHigh;
        private System.Windows.Forms.RadioButton _rbMedium;
        private System.Windows.Forms.RadioButton _rbLow;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dteTime;
        private Label _lMultiIsDate;
        private Label _lMultiTime;
        private Label _lMultiPriority;
        private Label _lMultiWRName;
        private Label _lMultiRemark;
        private Label _lEntryTime;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The time editor starts at the current time as a short time string, and Medium starts as
        /// the selected priority.
        /// </summary>
        public PatientToWaitingRoomDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Text = StringResources.SR.WaitingRoomDocument_Title;

            string strTime = DateTime.Now.ToShortTimeString();
            _dteTime.Value = strTime;
            this._WaitingRoomEntry = new WaitingRoomEntry();
            _dteTime.Enabled = true;
            BuildRadioPriority();
        }
        #region Properties
        internal string PatientInfo
        {
            // A null value keeps the label's current text.
            set { this._lPatientData.Text = value != null ? value : _lPatientData.Text; }
        }
        internal bool IsMultipleSelect
        {
            set { this._IsMultipleSelect = value; }
        }
        internal long WaitingRoomID
        {
            set { this._WaitingRoomID = value; }
        }
        internal long PatientID
        {
            set { this._PatientID = value; }
        }
        /// <summary>
        /// Only an entry with an ID above zero is copied into the controls. Any other value is just
        /// stored, and SaveSingleWR later fills it as a new entry.
        /// </summary>
        internal WaitingRoomEntry WaitingRoomEntry
        {
            set
            {
                _WaitingRoomEntry = value;
                if (_WaitingRoomEntry != null && _WaitingRoomEntry.WaitingRoomEntryID > 0)
                {
                    // These overwrite any PatientID or WaitingRoomID set earlier, so set this
                    // property after those two if it should win.
                    this._PatientID = _WaitingRoomEntry.PatientID;
                    this._WaitingRoomID = _WaitingRoomEntry.WaitingRoomID;
                    this._dteTime.Value = _WaitingRoomEntry.Time;
                    _dteTime.Enabled = true;
                    _cbDate.Checked = _WaitingRoomEntry.IsDate;
                    _tbRemark.Text = _WaitingRoomEntry.Note;
                    // A priority value not listed here leaves the current radio selection, Medium
                    // by default, unchanged.
                    switch (_WaitingRoomEntry.Priority)
                    {
                        case Beo.PatientManagement.WaitingPriority.SOSImportant: this._rbEmergency.Checked = true;
                            break;
                        case Beo.PatientManagement.WaitingPriority.Important: this._rbHigh.Checked = true;
                            break;
                        case Beo.PatientManagement.WaitingPriority.NotImportant: this._rbLow.Checked = true;
                            break;
                        case Beo.PatientManagement.WaitingPriority.Normal: this._rbMedium.Checked = true;
                            break;
                    }
                    // Editing an existing entry forces single mode, so setting IsMultipleSelect to
                    // true after this property turns multiple mode back on.
                    this._IsMultipleSelect = false;
                }
            }
        }
        #endregion
        protected override void OnLoad(EventArgs e)
        {
            if (_IsMultipleSelect)
            {
                this.Width = 540;
                _gbMultiWaitingRoomEntry.Width = 490;
                // Adding the patient label here moves it out of the single-entry group box, since
                // a WinForms control has only one parent.
                _gbMultiWaitingRoomEntry.Controls.Add(_lPatientData);
                Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] _wr = null;
                // Waiting rooms are read through the client-side service here, while saving uses
                // the legacy contract service.
                Dorrezo.Evlerio.Client.Services.IWaitingRoomService _ws = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IWaitingRoomService>();
                if (_ws != null)
                {
                    Dorrezo.Evlerio.Client.Services.IUserManagementService _ums = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
                    // Rooms are loaded for the current user's organisation and selected cost
                    // center. If either service is missing, the list stays null and no rows are
                    // added.
                    if (_ums != null)
                        _wr = _ws.GetWaitingRooms(World.Instance.CurrentUser.Organisation.ID, _ums.GetSelectedCostCenter());
                }
                // Despite the names, _LocationY is the horizontal offset and _LocationX is the
                // vertical one.
                int _LocationY = 10;
                // Rows stack 30 pixels apart, starting 25 below the room-name header label. For
                // example, if the header's Y is 20, the first row sits at Y 45 and the second at Y
                // 75.
                int _LocationX = _lMultiWRName.Location.Y - 5;
                foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom _item in _wr ?? new Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[0])
                {
                    // Inactive rooms and category entries get no row.
                    if (_item.IsActive && !_item.IsCategory)
                    {
                        PatientToMultiWaitingRoomControl _PatientToWaitingRoomControl = new PatientToMultiWaitingRoomControl();
                        _PatientToWaitingRoomControl.Name = _item.WaitingRoomName;
                        _PatientToWaitingRoomControl.WaitingRoomID = _item.WaitingRoomID;
                        _PatientToWaitingRoomControl.WaitingRoomName = _item.WaitingRoomName;
                        _LocationX = _LocationX + 30;
                        _PatientToWaitingRoomControl.Location = new System.Drawing.Point(_LocationY, _LocationX);
                        this._gbMultiWaitingRoomEntry.Controls.Add(_PatientToWaitingRoomControl);
                    }
                }
                // The form height is derived from the multi-entry group box plus the button panel,
                // with 60 pixels to spare.
                base.Height = _gbMultiWaitingRoomEntry.Height + BtnPanel.Height + 60;
                _gbSingleWaitingRoomEntry.Visible = false;
                _gbMultiWaitingRoomEntry.Visible = true;
            }
            else
            {
                _gbSingleWaitingRoomEntry.Visible = true;
                _gbMultiWaitingRoomEntry.Visible = false;
            }
            base.OnLoad(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // In multiple mode the flag stays set, so this check runs on every activation but does
            // nothing.
            if (this._FirstActivate)
                if (!this._IsMultipleSelect)
                {
                    this._tbRemark.Focus();
                    this._FirstActivate = false;
                }
        }

        /// <summary>
        /// The save methods set e.Cancel before the base handler runs, so the base handler sees a
        /// failed validation or save.
        /// </summary>
        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            if (_IsMultipleSelect)
                SaveMultipleWR(e);
            else
                SaveSingleWR(e);

            base.OnOkButtonClick(e);
        }

        protected override void OnCancelButtonClick(EventArgs e)
        {
            base.OnCancelButtonClick(e);
        }

        /// <summary>
        /// Each radio button's Tag holds its WaitingPriority value, and SaveSingleWR reads the
        /// priority back from the Tag of the checked button.
        /// </summary>
        private void BuildRadioPriority()
        {
            this._gbPriority.Text = SR.PatientToWaitingRoomDialog_GroupBoxPriority;
            this._rbLow.Text = StringResources.SR.WaitingRoomPriority_Low;
            this._rbLow.Tag = Beo.PatientManagement.WaitingPriority.NotImportant;
            this._rbMedium.Text = StringResources.SR.WaitingRoomPriority_Medium;
            this._rbMedium.Tag = Beo.PatientManagement.WaitingPriority.Normal;
            this._rbHigh.Text = StringResources.SR.WaitingRoomPriority_High;
            this._rbHigh.Tag = Beo.PatientManagement.WaitingPriority.Important;
            this._rbEmergency.Text = StringResources.SR.WaitingRoomPriority_Emergency;
            this._rbEmergency.Tag = Beo.PatientManagement.WaitingPriority.SOSImportant;
            this._rbMedium.Checked = true;
        }

        private void SaveSingleWR(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A null time blocks the save before any entry is touched.
                if (this._dteTime.Value == null)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, SR.PatientToWaitingRoomDialog_EmptyDateError);
                    e.Cancel = true;
                    return;
                }

                // Covers the case where the WaitingRoomEntry property was set to null.
                if (_WaitingRoomEntry == null)
                    this._WaitingRoomEntry = new Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry();

                // Patient, room and user are set only on a new entry; an existing entry keeps the
                // ones it was loaded with.
                if (!(_WaitingRoomEntry.WaitingRoomEntryID > 0))
                {
                    this._WaitingRoomEntry.PatientID = _PatientID;
                    this._WaitingRoomEntry.WaitingRoomID = _WaitingRoomID;
                    this._WaitingRoomEntry.UserID = World.Instance.CurrentUser.ID;
                }
                this._WaitingRoomEntry.Time = Convert.ToDateTime(this._dteTime.Value);
                this._WaitingRoomEntry.Note = this._tbRemark.Text;
                // If no radio button is checked, the entry keeps the priority it already had.
                if (_rbLow.Checked)
                    this._WaitingRoomEntry.Priority = (Beo.PatientManagement.WaitingPriority)this._rbLow.Tag;
                else if (_rbMedium.Checked)
                    this._WaitingRoomEntry.Priority = (Beo.PatientManagement.WaitingPriority)this._rbMedium.Tag;
                else if (_rbHigh.Checked)
                    this._WaitingRoomEntry.Priority = (Beo.PatientManagement.WaitingPriority)this._rbHigh.Tag;
                else if (_rbEmergency.Checked)
                    this._WaitingRoomEntry.Priority = (Beo.PatientManagement.WaitingPriority)this._rbEmergency.Tag;
                this._WaitingRoomEntry.IsDate = this._cbDate.Checked;
                // The service is disposed when the using block ends. An exception anywhere in the
                // try block, including a missing service, goes to the catch below.
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IWaitingRoomService _wrService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IWaitingRoomService>())
                {
                    if (!(_WaitingRoomEntry.WaitingRoomEntryID > 0))
                    {
                        // Creation takes an array, so the single entry is wrapped in a one-element
                        // array.
                        _wrService.CreateWaitingRoomEntry(new Beo.PatientManagement.WaitingRoomEntry[] { this._WaitingRoomEntry });
                    }
                    else
                    {
                        _wrService.UpdateWaitingRoomEntry(this._WaitingRoomEntry);
                    }
                }
            }
            catch
            {
                // The user sees an error, and e.Cancel is set true before the base OK handler
                // runs.
                MessageDialog.ShowError(Client.AppRuntime.MainWindow, SR.PatientToWaitingRoomDialog_ErrMsgRefreshWR);
                e.Cancel = true;
            }
        }

        private void SaveMultipleWR(System.ComponentModel.CancelEventArgs e)
        {
            // This instance is created only to get the row control type for the exact type checks
            // below. Labels and subclasses of the row control never match that type.
            PatientToMultiWaitingRoomControl _PatientToWaitingRoomControl = new PatientToMultiWaitingRoomControl();
            // The first pass validates every checked row before any entry is built, so one row
            // with an empty time stops the whole save.
            foreach (Control _control in _gbMultiWaitingRoomEntry.Controls)
            {
                if (_control.GetType() == _PatientToWaitingRoomControl.GetType())
                {
                    PatientToMultiWaitingRoomControl _multiControl = (PatientToMultiWaitingRoomControl)_control;
                    if (_multiControl.IsChecked)
                        if (_multiControl.Time == null)
                        {
                            MessageDialog.ShowError(AppRuntime.MainWindow, SR.PatientToWaitingRoomDialog_EmptyDateError);
                            e.Cancel = true;
                            return;
                        }
                }
            }

            // Entries fill the array from index 0, one per checked row, in the group box's control
            // order.
            Beo.PatientManagement.WaitingRoomEntry[] _WaitingRoomEntrys = new Beo.PatientManagement.WaitingRoomEntry[this._gbMultiWaitingRoomEntry.Controls.Count];
            int i = 0;
            foreach (Control _control in _gbMultiWaitingRoomEntry.Controls)
            {
                if (_control.GetType() == _PatientToWaitingRoomControl.GetType())
                {
                    PatientToMultiWaitingRoomControl _multiControl = (PatientToMultiWaitingRoomControl)_control;
                    if (_multiControl.IsChecked)
                    {
                        WaitingRoomEntry _entry = new WaitingRoomEntry();
                        // Every entry gets the dialog's single patient ID. The room, note,
                        // priority, time and date flag come from each row.
                        _entry.PatientID = _PatientID;
                        _entry.WaitingRoomID = _multiControl.WaitingRoomID;
                        _entry.Note = _multiControl.Remark;
                        _entry.Priority = _multiControl.Priority;
                        _entry.Time = Convert.ToDateTime(_multiControl.Time);
                        _entry.UserID = World.Instance.CurrentUser.ID;
                        _entry.IsDate = _multiControl.IsDate;
                        _WaitingRoomEntrys[i] = _entry;
                        i++;
                    }
                }
            }
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IWaitingRoomService _wrService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IWaitingRoomService>())
                {
                    // All entries go to the service in one create call. If no row is checked,
                    // validation still passes and this call still runs.
                    _wrService.CreateWaitingRoomEntry(_WaitingRoomEntrys);
                }
            }
            catch
            {
                MessageDialog.ShowError(Client.AppRuntime.MainWindow, SR.PatientToWaitingRoomDialog_ErrMsgRefreshWR);
                e.Cancel = true;
            }
        }

        #region Control Event Handlers

        private void _tbRemark_Enter(object sender, EventArgs e)
        {
            // While the remark has focus, Enter must not trigger the OK button;
            // it is restored as the default button on leave
            this.AcceptButton = null;
        }

        private void _tbRemark_Leave(object sender, EventArgs e)
        {
            base.SetOkAsDefaultButton();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only an explicit Dispose call releases the designer container; a finalizer call goes
            // straight to the base class.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientToWaitingRoomDialog));
            this._lPatientData = new System.Windows.Forms.Label();
            this._lRemark = new System.Windows.Forms.Label();
            this._tbRemark = new System.Windows.Forms.TextBox();
            this._cbDate = new System.Windows.Forms.CheckBox();
            this._gbSingleWaitingRoomEntry = new System.Windows.Forms.GroupBox();
            this._dteTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._gbPriority = new System.Windows.Forms.GroupBox();
            this._rbEmergency = new System.Windows.Forms.RadioButton();
            this._rbHigh = new System.Windows.Forms.RadioButton();
            this._rbMedium = new System.Windows.Forms.RadioButton();
            this._rbLow = new System.Windows.Forms.RadioButton();
            this._lEntryTime = new System.Windows.Forms.Label();
            this._gbMultiWaitingRoomEntry = new System.Windows.Forms.GroupBox();
            this._lMultiRemark = new System.Windows.Forms.Label();
            this._lMultiIsDate = new System.Windows.Forms.Label();
            this._lMultiTime = new System.Windows.Forms.Label();
            this._lMultiPriority = new System.Windows.Forms.Label();
            this._lMultiWRName = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this._gbSingleWaitingRoomEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dteTime)).BeginInit();
            this._gbPriority.SuspendLayout();
            this._gbMultiWaitingRoomEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._gbSingleWaitingRoomEntry);
            this.ContentPanel.Controls.Add(this._gbMultiWaitingRoomEntry);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // _lPatientData
            // 
            resources.ApplyResources(this._lPatientData, "_lPatientData");
            this._lPatientData.Name = "_lPatientData";
            // 
            // _lRemark
            // 
            resources.ApplyResources(this._lRemark, "_lRemark");
            this._lRemark.Name = "_lRemark";
            // 
            // _tbRemark
            // 
            resources.ApplyResources(this._tbRemark, "_tbRemark");
            this._tbRemark.Name = "_tbRemark";
            this._tbRemark.Enter += new System.EventHandler(this._tbRemark_Enter);
            this._tbRemark.Leave += new System.EventHandler(this._tbRemark_Leave);
            // 
            // _cbDate
            // 
            resources.ApplyResources(this._cbDate, "_cbDate");
            this._cbDate.Name = "_cbDate";
            this._cbDate.Text = global::Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientToWaitingRoomDialog_DateLabel;
            this._cbDate.UseVisualStyleBackColor = true;
            // 
            // _gbSingleWaitingRoomEntry
            // 
            this._gbSingleWaitingRoomEntry.Controls.Add(this._dteTime);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._gbPriority);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._tbRemark);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._lPatientData);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._lRemark);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._cbDate);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._lEntryTime);
            resources.ApplyResources(this._gbSingleWaitingRoomEntry, "_gbSingleWaitingRoomEntry");
            this._gbSingleWaitingRoomEntry.Name = "_gbSingleWaitingRoomEntry";
            this._gbSingleWaitingRoomEntry.TabStop = false;
            // 
            // _dteTime
            // 
            this._dteTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            resources.ApplyResources(this._dteTime, "_dteTime");
            this._dteTime.MaskInput = "{time}";
            this._dteTime.Name = "_dteTime";
            // 
            // _gbPriority
            // 
            this._gbPriority.Controls.Add(this._rbEmergency);
            this._gbPriority.Controls.Add(this._rbHigh);
            this._gbPriority.Controls.Add(this._rbMedium);
            this._gbPriority.Controls.Add(this._rbLow);
            resources.ApplyResources(this._gbPriority, "_gbPriority");
            this._gbPriority.Name = "_gbPriority";
            this._gbPriority.TabStop = false;
            // 
            // _rbEmergency
            // 
            resources.ApplyResources(this._rbEmergency, "_rbEmergency");
            this._rbEmergency.Name = "_rbEmergency";
            this._rbEmergency.TabStop = true;
            this._rbEmergency.UseVisualStyleBackColor = true;
            // 
            // _rbHigh
            // 
            resources.ApplyResources(this._rbHigh, "_rbHigh");
            this._rbHigh.Name = "_rbHigh";
            this._rbHigh.TabStop = true;
            this._rbHigh.UseVisualStyleBackColor = true;
            // 
            // _rbMedium
            // 
            resources.ApplyResources(this._rbMedium, "_rbMedium");
            this._rbMedium.Name = "_rbMedium";
            this._rbMedium.TabStop = true;
            this._rbMedium.UseVisualStyleBackColor = true;
            // 
            // _rbLow
            // 
            resources.ApplyResources(this._rbLow, "_rbLow");
            this._rbLow.Name = "_rbLow";
            this._rbLow.TabStop = true;
            this._rbLow.UseVisualStyleBackColor = true;
            // 
            // _lEntryTime
            // 
            resources.ApplyResources(this._lEntryTime, "_lEntryTime");
            this._lEntryTime.Name = "_lEntryTime";
            // 
            // _gbMultiWaitingRoomEntry
            // 
            resources.ApplyResources(this._gbMultiWaitingRoomEntry, "_gbMultiWaitingRoomEntry");
            this._gbMultiWaitingRoomEntry.Controls.Add(this._lMultiRemark);
            this._gbMultiWaitingRoomEntry.Controls.Add(this._lMultiIsDate);
            this._gbMultiWaitingRoomEntry.Controls.Add(this._lMultiTime);
            this._gbMultiWaitingRoomEntry.Controls.Add(this._lMultiPriority);
            this._gbMultiWaitingRoomEntry.Controls.Add(this._lMultiWRName);
            this._gbMultiWaitingRoomEntry.Name = "_gbMultiWaitingRoomEntry";
            this._gbMultiWaitingRoomEntry.TabStop = false;
            // 
            // _lMultiRemark
            // 
            resources.ApplyResources(this._lMultiRemark, "_lMultiRemark");
            this._lMultiRemark.Name = "_lMultiRemark";
            // 
            // _lMultiIsDate
            // 
            resources.ApplyResources(this._lMultiIsDate, "_lMultiIsDate");
            this._lMultiIsDate.Name = "_lMultiIsDate";
            // 
            // _lMultiTime
            // 
            resources.ApplyResources(this._lMultiTime, "_lMultiTime");
            this._lMultiTime.Name = "_lMultiTime";
            // 
            // _lMultiPriority
            // 
            resources.ApplyResources(this._lMultiPriority, "_lMultiPriority");
            this._lMultiPriority.Name = "_lMultiPriority";
            // 
            // _lMultiWRName
            // 
            resources.ApplyResources(this._lMultiWRName, "_lMultiWRName");
            this._lMultiWRName.Name = "_lMultiWRName";
            // 
            // PatientToWaitingRoomDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PatientToWaitingRoomDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this._gbSingleWaitingRoomEntry.ResumeLayout(false);
            this._gbSingleWaitingRoomEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dteTime)).EndInit();
            this._gbPriority.ResumeLayout(false);
            this._gbPriority.PerformLayout();
            this._gbMultiWaitingRoomEntry.ResumeLayout(false);
            this._gbMultiWaitingRoomEntry.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
