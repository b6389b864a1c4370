/*
 * Edits appointment types in a WinForms control: a list box bound to a DataTable of IDs and names,
 * beside a details panel holding name, short name, description, duration and colour. ShowControl
 * creates and binds the table and loads the types from AppointmentService; the internal New, Save,
 * Delete and Cancel methods then change that list through the same service. _CurrentAppType is the
 * type whose values fill the fields, and _PrevAppType is the one selected before a list click,
 * against which the fields are compared so that unsaved edits can be saved before switching. While
 * _NewType is set, an unsaved placeholder with ID -1 sits at the end of both the table and
 * _TypeList. ShowControl must run first, because the other methods use the table it creates.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Client.Services;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client;
using Infragistics.Win.UltraWinEditors;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;

namespace Dorrezo.Evlerio.Module.Appointment.AppointmentManagement
{
    [ToolboxItem(false)]
    public class AppointmentTypesControl : UserControl
    {
        #region Attributes

        private AppointmentService _AppService;
        /// <summary>
        /// Type shown in the detail fields; OnSave_Click writes into it and IsEdited compares
        /// against it.
        /// </summary>
        private AppointmentsType _CurrentAppType;
        /// <summary>
        /// Inverse of the enabled state of the New and Delete commands; only ShowEditButtons sets
        /// it.
        /// </summary>
        private bool _HasNewType = false;
        /// <summary>
        /// Set from OnNew_Click until the new type is saved, cancelled or discarded; while set, the
        /// -1 placeholder is present in _TypeList and _TypesTable.
        /// </summary>
        private bool _NewType = false;
        /// <summary>
        /// Type selected before the latest list click; AskAndSaveChanges, OnSavePrevious_Click and
        /// TypeValuesHasChanged work on it.
        /// </summary>
        private AppointmentsType _PrevAppType;
        /// <summary>
        /// Last array returned by the service, plus the appended placeholder during a new entry;
        /// searched by GetTypeByID and by the duplicate check.
        /// </summary>
        private AppointmentsType[] _TypeList;
        /// <summary>
        /// List box data source: column 0 is the Int64 ID (ValueMember), column 1 the displayed
        /// name.
        /// </summary>
        private DataTable _TypesTable;
        private IUIService _UIService;

        #endregion

        #region Designer Fields

        private IContainer components = null;
        private Panel _pCommon;
        private ListBox _lbTypes;
        private UltraColorPicker _ultraColorPicker1;
        private Label label4;
        private TextBox _tbDescription;
        private Label label3;
        private TextBox _tbShortName;
        private Label _lShortName;
        private TextBox _tbName;
        private Label _lName;
        private GroupBox groupBox1;
        private Panel _pDetails;
        private TextBox _tbDuration;
        private Label _lDuration;

        #endregion

        #region Properties

        public bool HasNewType
        {
            get { return this._HasNewType; }
        }
        public bool IsEdited
        {
            get
            {
                // Returns false when nothing is selected. Duration is compared as text, so a box
                // holding "05" against a stored 5 counts as edited; colours are compared by ARGB
                // value only; description is compared untrimmed.
                if (_CurrentAppType == null) return false;

                if (_tbName.Text.Trim() != _CurrentAppType.Name
                    || _tbShortName.Text.Trim() != _CurrentAppType.ShortName
                    || _tbDescription.Text != _CurrentAppType.Description
                    || _tbDuration.Text.Trim() != _CurrentAppType.Duration.ToString()
                    || _ultraColorPicker1.Color.ToArgb() != _CurrentAppType.TypeColor.ToArgb())
                    return true;
                else
                    return false;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor for AppointmentTypesControl
        /// </summary>
        public AppointmentTypesControl()
        {
            _AppService = new AppointmentService();
            // The UI service is fetched before InitializeComponent, so ShowEditButtons can reach
            // the commands as soon as the control exists.
            _UIService = ServiceManager.GetService<IUIService>();

            InitializeComponent();
        }
        #endregion

        #region Event Handlers

        internal void OnCancel_Click()
        {
            // Reloading from the service drops the unsaved -1 placeholder, which discards a
            // pending new type.
            ShowEditButtons(true);
            _NewType = false;
            GetAppointmentTypes();
            if (_lbTypes.Items.Count > 0)
            {
                // Row 0 holds the first type returned by the service; if its ID is not found,
                // GetTypeByID keeps _CurrentAppType.
                _CurrentAppType = GetTypeByID((Int64)_TypesTable.Rows[0][0]);
                _PrevAppType = _CurrentAppType;
                _lbTypes.SelectedValue = _CurrentAppType.AppointmentsTypeID;
                FillTypeDetail();
            }
            else
            {
                EmptyTypeDetails();
                _pDetails.Enabled = false;
            }
        }
        internal void OnDelete_Click()
        {
            // Only a saved type with ID above zero can be deleted, so the -1 placeholder is never
            // passed to the service.
            if (_lbTypes.Items.Count > 0 && (Int64)_lbTypes.SelectedValue > 0)
            {
                // The three built-in types, recognised by a short name equal to one of these
                // resource strings, cannot be deleted; FillTypeDetail uses the same test to lock
                // their short name.
                if (_CurrentAppType.ShortName.Equals(SR.UserView_Holiday) ||
                    _CurrentAppType.ShortName.Equals(SR.UserView_Illness) ||
                    _CurrentAppType.ShortName.Equals(SR.UserView_AdvancedEducation))
                {
                    MessageDialog.ShowInformation(SR.AppointmentType_CantBeDeleted);
                    return;
                }

                if (
                    MessageDialog.YesNo(
                        AppRuntime.MainWindow,
                        SR.Question_DeleteAppointmentType
                        ) == DialogResult.Yes
                    )
                {
                    _AppService.DeleteAppointmentType(_CurrentAppType.AppointmentsTypeID);
                    // After the reload, whichever row the list box then selects becomes the
                    // current type.
                    GetAppointmentTypes();
                    if (_lbTypes.Items.Count > 0)
                    {
                        _CurrentAppType = GetTypeByID((Int64)_lbTypes.SelectedValue);
                        _PrevAppType = _CurrentAppType;
                        FillTypeDetail();
                    }

                }
            }

        }
        internal void OnNew_Click()
        {
            // Disables New and Delete until the entry is saved or cancelled, and raises
            // ControlHasChanged.
            ShowEditButtons(false);
            OnControlHasChanged(null);
            if (!_pDetails.Enabled)
                _pDetails.Enabled = true;
            _tbShortName.Enabled = true;
            // Kept so that AskAndSaveChanges can go back to the type selected before New.
            _PrevAppType = _CurrentAppType;
            _ultraColorPicker1.Color = Color.FromArgb(255, 255, 255);
            _ultraColorPicker1.DefaultColor = Color.FromArgb(255, 255, 255);
            _ultraColorPicker1.CustomColors[0].Color = Color.FromArgb(255, 255, 255);
            DataRow dr = _TypesTable.NewRow();
            // The table row and the AppointmentsType built below both carry ID -1, so
            // GetTypeByID(-1) and the duplicate check in ValidateAppointmentType see the
            // placeholder.
            dr[0] = -1;
            dr[1] = SR.String_NewAppointmentType;
            _TypesTable.Rows.Add(dr);
            _CurrentAppType = new AppointmentsType();
            _CurrentAppType.AppointmentsTypeID = -1;
            _CurrentAppType.Name = string.Empty;
            _CurrentAppType.ShortName = string.Empty;
            _CurrentAppType.Description = string.Empty;
            _CurrentAppType.Duration = 0;
            _CurrentAppType.TypeColor = Color.White;
            // Array.Resize copies into an array one longer, so 3 loaded types become 4, with the
            // new one at index 3.
            Array.Resize<AppointmentsType>(ref _TypeList, _TypeList.Length + 1);
            _TypeList[_TypeList.Length - 1] = _CurrentAppType;
            EmptyTypeDetails();
            _NewType = true;
            // The placeholder is the last row, so selecting the final index shows it.
            _lbTypes.SelectedIndex = _lbTypes.Items.Count - 1;
            this._tbName.Focus();
        }
        internal bool OnSave_Click()
        {
            // Returns false without saving when any validation rule fails; the error has already
            // been shown.
            if (!ValidateAppointmentType()) return false;
            if (this._NewType)
                this._CurrentAppType.AppointmentsTypeID = -1;
            this._CurrentAppType.Name = this._tbName.Text.Trim();
            this._CurrentAppType.ShortName = this._tbShortName.Text.Trim();
            this._CurrentAppType.Description = this._tbDescription.Text;
            // Empty text saves as 0; validation has already trimmed the box and checked that it
            // parses as an Int32 of at least 0.
            this._CurrentAppType.Duration = (_tbDuration.Text == string.Empty) ? 0 : int.Parse(_tbDuration.Text);
            this._CurrentAppType.TypeColor = this._ultraColorPicker1.Color;
            // The ID returned by the service replaces -1, so the reselect after the reload below
            // can find the saved row.
            this._CurrentAppType.AppointmentsTypeID = _AppService.SaveAppointmentType(this._CurrentAppType);
            _NewType = false;
            GetAppointmentTypes();
            _lbTypes.SelectedValue = _CurrentAppType.AppointmentsTypeID;
            _PrevAppType = _CurrentAppType;
            ShowEditButtons(true);
            return true;
        }
        internal void ShowControl()
        {
            // A new table is built on each call, and its column names must match the DisplayMember
            // and ValueMember strings below.
            this._TypesTable = new DataTable();
            this._TypesTable.Columns.Add("AppointmentTypeID", Type.GetType("System.Int64"));
            this._TypesTable.Columns.Add("Name", Type.GetType("System.String"));

            _lbTypes.DataSource = this._TypesTable;
            _lbTypes.DisplayMember = "Name";
            _lbTypes.ValueMember = "AppointmentTypeID";

            GetAppointmentTypes();

            if (_lbTypes.Items.Count > 0)
            {
                _CurrentAppType = GetTypeByID((Int64)_TypesTable.Rows[0][0]);
                _PrevAppType = _CurrentAppType;
                _lbTypes.SelectedValue = _CurrentAppType.AppointmentsTypeID;
                FillTypeDetail();
            }
            else
            {
                EmptyTypeDetails();
                _pDetails.Enabled = false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called on a list click before the clicked type is loaded. For an edited saved type it
        /// asks, saves into _PrevAppType and reselects it. For a pending new type it asks and then
        /// saves, or discards by reloading. Returns true only when the save succeeded; on false the
        /// caller loads the clicked row unless _NewType is still set. TypeValuesHasChanged also
        /// raises ControlHasChanged as a side effect.
        /// </summary>
        private bool AskAndSaveChanges()
        {
            if (_PrevAppType != null && _PrevAppType.AppointmentsTypeID > 0 && TypeValuesHasChanged() && !_NewType)
            {
                if (MessageDialog.YesNo(AppRuntime.MainWindow,
                        SR.AppointmentType_ToSaveQuestion) == DialogResult.Yes)
                {
                    this.OnSavePrevious_Click();
                    _lbTypes.SelectedValue = _PrevAppType.AppointmentsTypeID;
                    return true;
                }
                return false;
            }
            if (this._NewType)
            {
                if (MessageDialog.YesNo(AppRuntime.MainWindow,
                    SR.AppointmentType_ToSaveQuestion) == DialogResult.Yes)
                {
                    if (this.OnSavePrevious_Click())
                    {
                        _NewType = false;
                        _lbTypes.SelectedValue = _PrevAppType.AppointmentsTypeID;
                    }
                    else
                    {
                        // Validation failed, so the placeholder, the last row, is reselected to
                        // keep the user on the new entry.
                        _lbTypes.SelectedIndex = _lbTypes.Items.Count - 1;
                        return false;
                    }
                    return true;
                }
                else
                {
                    // The clicked ID is read before the reload, because the reload drops the
                    // placeholder and rebinds the list.
                    var id = (Int64)_lbTypes.SelectedValue;
                    _NewType = false;
                    this.ShowEditButtons(true);
                    this.GetAppointmentTypes();
                    this._CurrentAppType = GetTypeByID(id);
                    _PrevAppType = _CurrentAppType;
                    _lbTypes.SelectedValue = _CurrentAppType.AppointmentsTypeID;
                    FillTypeDetail();
                    return false;
                }
            }
            return false;

        }
        private void EmptyTypeDetails()
        {
            _tbName.Text = string.Empty;
            _tbShortName.Text = string.Empty;
            _tbDescription.Text = string.Empty;
            _tbDuration.Text = string.Empty;
            // White is set on the colour, the default colour and the first custom colour, the same
            // way OnNew_Click does it.
            _ultraColorPicker1.Color = Color.FromArgb(255, 255, 255);
            _ultraColorPicker1.DefaultColor = Color.FromArgb(255, 255, 255);
            _ultraColorPicker1.CustomColors[0].Color = Color.FromArgb(255, 255, 255);
        }
        private void FillTypeDetail()
        {
            if (_CurrentAppType == null)
                return;
            _tbName.Text = _CurrentAppType.Name;
            _tbShortName.Text = _CurrentAppType.ShortName;
            // Short-name editing is locked for the three built-in types, which are matched on
            // their short name.
            _tbShortName.Enabled = !_CurrentAppType.ShortName.Equals(SR.UserView_Holiday) &&
                                      !_CurrentAppType.ShortName.Equals(SR.UserView_Illness) &&
                                      !_CurrentAppType.ShortName.Equals(SR.UserView_AdvancedEducation);
            _tbDescription.Text = _CurrentAppType.Description;
            _tbDuration.Text = _CurrentAppType.Duration.ToString();
            _ultraColorPicker1.Color = Color.FromArgb(_CurrentAppType.TypeColorArgb);
        }
        private void FillTypesTable()
        {
            // Rebuilds every row from _TypeList. When the list is empty, both tracked types become
            // null and the details panel is disabled.
            _TypesTable.Rows.Clear();
            foreach (AppointmentsType Value in _TypeList)
            {
                DataRow dr = _TypesTable.NewRow();
                dr[0] = Value.AppointmentsTypeID;
                dr[1] = Value.Name;
                _TypesTable.Rows.Add(dr);
            }
            if (_lbTypes.Items.Count > 0)
            {
                _pDetails.Enabled = true;
            }
            else
            {
                _CurrentAppType = null;
                _PrevAppType = null;
                this.EmptyTypeDetails();
                _pDetails.Enabled = false;
            }
        }
        private void GetAppointmentTypes()
        {
            _TypeList = _AppService.GetAppointmentTypes();
            FillTypesTable();
        }
        private AppointmentsType GetTypeByID(Int64 typeID)
        {
            // Linear search by ID; with no match the current type is returned unchanged rather
            // than null.
            foreach (AppointmentsType Value in _TypeList)
            {
                if (Value.AppointmentsTypeID == typeID)
                {
                    return Value;
                }
            }
            return _CurrentAppType;

        }
        /// <summary>
        /// Same as OnSave_Click but writes the fields into _PrevAppType, for use from
        /// AskAndSaveChanges while the list already shows the clicked row. It does not clear
        /// _NewType; the caller does that.
        /// </summary>
        private bool OnSavePrevious_Click()
        {
            if (!this.ValidateAppointmentType()) return false;
            if (this._NewType)
            {
                // For a new entry the target ID is set to -1, the placeholder's ID. If no type was
                // selected before New, the placeholder itself becomes the target.
                if (_PrevAppType != null)
                    this._PrevAppType.AppointmentsTypeID = -1;
                else
                    this._PrevAppType = _CurrentAppType;
            }
            this._PrevAppType.Name = this._tbName.Text.Trim();
            this._PrevAppType.ShortName = this._tbShortName.Text.Trim();
            this._PrevAppType.Description = this._tbDescription.Text;
            this._PrevAppType.Duration = (_tbDuration.Text == string.Empty) ? 0 : int.Parse(_tbDuration.Text);
            this._PrevAppType.TypeColor = this._ultraColorPicker1.Color;
            this._PrevAppType.AppointmentsTypeID = _AppService.SaveAppointmentType(this._PrevAppType);
            GetAppointmentTypes();
            ShowEditButtons(true);
            return true;
        }
        private void ShowEditButtons(bool visible)
        {
            _UIService["Appointment.Management.New"].Enabled = visible;
            _UIService["Appointment.Management.Delete"].Enabled = visible;
            // Commands are looked up by string key in the UI service; _HasNewType is true exactly
            // while they are disabled.
            _HasNewType = !visible;
        }
        private bool TypeValuesHasChanged()
        {
            // Uses the same comparison as IsEdited, but against _PrevAppType.
            if (_PrevAppType == null)
                return false;
            if (_tbName.Text.Trim() != _PrevAppType.Name
                || _tbShortName.Text.Trim() != _PrevAppType.ShortName
                || _tbDescription.Text != _PrevAppType.Description
                || _tbDuration.Text.Trim() != _PrevAppType.Duration.ToString()
                || _ultraColorPicker1.Color.ToArgb() != _PrevAppType.TypeColor.ToArgb())
            {
                // Finding a difference also raises ControlHasChanged, so calling this method has a
                // side effect.
                OnControlHasChanged(null);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Checks run in this order: mandatory fields, duration, duplicates, reserved word. The
        /// first failure shows its error, focuses the field and returns false.
        /// </summary>
        private bool ValidateAppointmentType()
        {
            // Nome e Nome breve obbligatori
            if (_tbName.Text.Trim().Equals(string.Empty) ||
                _tbShortName.Text.Trim().Equals(string.Empty))
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, SR.AppointmentType_MandatoryFieldError);
                if (_tbName.Text.Trim().Equals(string.Empty))
                    this._tbName.Focus();
                else
                    this._tbShortName.Focus();
                return false;
            }
            // Valida la durata
            if (!this.ValidateDuration())
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, SR.AppointmentType_DurationError);
                _tbDuration.Focus();
                return false;
            }
            // Nome e Nome breve non ripetuti
            foreach (AppointmentsType appType in this._TypeList)
            {
                // The entry being edited is skipped by ID, which for a new type skips the -1
                // placeholder. The comparison ignores case and surrounding spaces, so an existing
                // "Visit" rejects " visit ".
                if (appType.AppointmentsTypeID != _CurrentAppType.AppointmentsTypeID)
                {
                    if (appType.Name.ToLower() == this._tbName.Text.Trim().ToLower())
                    {
                        MessageDialog.ShowError(AppRuntime.MainWindow, SR.AppointmentType_DoubleNameError);
                        this._tbName.Focus();
                        return false;
                    }
                    if (appType.ShortName.ToLower() == this._tbShortName.Text.Trim().ToLower())
                    {
                        MessageDialog.ShowError(AppRuntime.MainWindow, SR.AppointmentType_DoubleShortNameError);
                        this._tbShortName.Focus();
                        return false;
                    }
                }
            }

            //Nome e Nome breve non deve essere "Nulla"
            if (this._tbName.Text.Trim().ToLower() == SR.String_Nothing.ToLower())
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, SR.AppointmentType_NameReservedWordError);
                this._tbName.Focus();
                return false;
            }

            if (this._tbShortName.Text.Trim().ToLower() == SR.String_Nothing.ToLower())
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, SR.AppointmentType_ShortNameReservedWordError);
                this._tbShortName.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Trims the duration box in place, which the later int.Parse relies on. Empty is valid and
        /// is saved as 0. Otherwise the text must parse as an Int32 of at least 0: "15" passes,
        /// while "-5", "abc" and "99999999999" (overflow) fail.
        /// </summary>
        private bool ValidateDuration()
        {
            int duration = -1;
            _tbDuration.Text = _tbDuration.Text.Trim();
            if (!_tbDuration.Text.Equals(string.Empty))
            {
                if (Int32.TryParse(_tbDuration.Text, out duration))
                {
                    if (duration >= 0)
                        return true;
                }
            }
            else
                return true;
            return false;
        }
        #endregion

        #region Controls Event Handlers

        /// <summary>
        /// Raised on key presses in the text boxes, by OnNew_Click and when TypeValuesHasChanged
        /// finds a difference.
        /// </summary>
        public event EventHandler ControlHasChanged;

        public void OnControlHasChanged(EventArgs e)
        {
            if (ControlHasChanged != null)
                ControlHasChanged(this, e);
        }
        private void _Controls_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Fires for any key press, including ones that leave the text unchanged.
            this.OnControlHasChanged(null);
        }
        private void _lbTypes_MouseClick(object sender, MouseEventArgs e)
        {
            // Details are loaded only on mouse clicks; the wired SelectedIndexChanged handler does
            // nothing.
            if (_lbTypes.SelectedValue != null)
            {
                if (!AskAndSaveChanges())
                {
                    if (!_NewType)
                    {
                        if (_lbTypes.SelectedValue == null)
                        {
                            // With no selected value, the current type falls back to the previous
                            // one.
                            _CurrentAppType = _PrevAppType;
                        }
                        else
                        {
                            this._CurrentAppType = GetTypeByID((Int64)_lbTypes.SelectedValue);
                        }
                        _PrevAppType = _CurrentAppType;
                        FillTypeDetail();
                    }
                }
            }

        }

        private void _lbTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void _tbName_TextChanged(object sender, EventArgs e)
        {
            // The label turns red while the mandatory field is empty; the designer also starts
            // both labels red.
            if (_tbName.Text.Equals(string.Empty))
            {
                _lName.ForeColor = Color.Red;
            }
            else
            {
                _lName.ForeColor = Color.Black;
            }
        }
        private void _tbShortName_TextChanged(object sender, EventArgs e)
        {
            if (_tbShortName.Text.Equals(string.Empty))
            {
                _lShortName.ForeColor = Color.Red;
            }
            else
            {
                _lShortName.ForeColor = Color.Black;
            }
        }
        private void _ultraColorPicker1_AfterCloseUp(object sender, EventArgs e)
        {
            // Replaces the picked colour with an unnamed Color that has the same ARGB value.
            _ultraColorPicker1.Color = Color.FromArgb(_ultraColorPicker1.Color.ToArgb());
        }
        private void _ultraColorPicker1_ColorChanged(object sender, EventArgs e)
        {
            Int32 colorValue = this._ultraColorPicker1.Color.ToArgb();
            // Called for its side effect, which raises ControlHasChanged when the colour differs
            // from _PrevAppType.
            TypeValuesHasChanged();
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(true).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies layout and text from the resource file and wires the handlers; MouseClick on the
        /// list box is what drives switching between types.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AppointmentTypesControl));
            this._pCommon = new Panel();
            this.groupBox1 = new GroupBox();
            this._pDetails = new Panel();
            this._tbDuration = new TextBox();
            this._lDuration = new Label();
            this.label4 = new Label();
            this._lName = new Label();
            this._tbShortName = new TextBox();
            this._ultraColorPicker1 = new UltraColorPicker();
            this.label3 = new Label();
            this._lShortName = new Label();
            this._tbDescription = new TextBox();
            this._tbName = new TextBox();
            this._lbTypes = new ListBox();
            this._pCommon.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._pDetails.SuspendLayout();
            ((ISupportInitialize)(this._ultraColorPicker1)).BeginInit();
            this.SuspendLayout();
            // 
            // _pCommon
            // 
            this._pCommon.Controls.Add(this.groupBox1);
            resources.ApplyResources(this._pCommon, "_pCommon");
            this._pCommon.Name = "_pCommon";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._pDetails);
            this.groupBox1.Controls.Add(this._lbTypes);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _pDetails
            // 
            this._pDetails.Controls.Add(this._tbDuration);
            this._pDetails.Controls.Add(this._lDuration);
            this._pDetails.Controls.Add(this.label4);
            this._pDetails.Controls.Add(this._lName);
            this._pDetails.Controls.Add(this._tbShortName);
            this._pDetails.Controls.Add(this._ultraColorPicker1);
            this._pDetails.Controls.Add(this.label3);
            this._pDetails.Controls.Add(this._lShortName);
            this._pDetails.Controls.Add(this._tbDescription);
            this._pDetails.Controls.Add(this._tbName);
            resources.ApplyResources(this._pDetails, "_pDetails");
            this._pDetails.Name = "_pDetails";
            // 
            // _tbDuration
            // 
            resources.ApplyResources(this._tbDuration, "_tbDuration");
            this._tbDuration.Name = "_tbDuration";
            this._tbDuration.KeyPress += new KeyPressEventHandler(this._Controls_KeyPress);
            // 
            // _lDuration
            // 
            resources.ApplyResources(this._lDuration, "_lDuration");
            this._lDuration.ForeColor = SystemColors.ControlText;
            this._lDuration.Name = "_lDuration";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _lName
            // 
            resources.ApplyResources(this._lName, "_lName");
            this._lName.ForeColor = Color.Red;
            this._lName.Name = "_lName";
            // 
            // _tbShortName
            // 
            resources.ApplyResources(this._tbShortName, "_tbShortName");
            this._tbShortName.Name = "_tbShortName";
            this._tbShortName.TextChanged += new EventHandler(this._tbShortName_TextChanged);
            this._tbShortName.KeyPress += new KeyPressEventHandler(this._Controls_KeyPress);
            // 
            // _ultraColorPicker1
            // 
            this._ultraColorPicker1.Color = Color.White;
            this._ultraColorPicker1.DefaultColor = Color.FromArgb(255, 255, 255);
            resources.ApplyResources(this._ultraColorPicker1, "_ultraColorPicker1");
            this._ultraColorPicker1.Name = "_ultraColorPicker1";
            this._ultraColorPicker1.ColorChanged += new EventHandler(this._ultraColorPicker1_ColorChanged);
            this._ultraColorPicker1.AfterCloseUp += new EventHandler(this._ultraColorPicker1_AfterCloseUp);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _lShortName
            // 
            resources.ApplyResources(this._lShortName, "_lShortName");
            this._lShortName.ForeColor = Color.Red;
            this._lShortName.Name = "_lShortName";
            // 
            // _tbDescription
            // 
            resources.ApplyResources(this._tbDescription, "_tbDescription");
            this._tbDescription.Name = "_tbDescription";
            this._tbDescription.KeyPress += new KeyPressEventHandler(this._Controls_KeyPress);
            // 
            // _tbName
            // 
            resources.ApplyResources(this._tbName, "_tbName");
            this._tbName.Name = "_tbName";
            this._tbName.TextChanged += new EventHandler(this._tbName_TextChanged);
            this._tbName.KeyPress += new KeyPressEventHandler(this._Controls_KeyPress);
            // 
            // _lbTypes
            // 
            this._lbTypes.FormattingEnabled = true;
            resources.ApplyResources(this._lbTypes, "_lbTypes");
            this._lbTypes.Name = "_lbTypes";
            this._lbTypes.MouseClick += new MouseEventHandler(this._lbTypes_MouseClick);
            this._lbTypes.SelectedIndexChanged += new EventHandler(this._lbTypes_SelectedIndexChanged);
            // 
            // AppointmentTypesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._pCommon);
            this.Name = "AppointmentTypesControl";
            this._pCommon.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this._pDetails.ResumeLayout(false);
            this._pDetails.PerformLayout();
            ((ISupportInitialize)(this._ultraColorPicker1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
