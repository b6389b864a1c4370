/*
 * Assigns one OPS entry to a patient, or edits an assigned one, inside a host dialog. It can start
 * from a catalogue Ops, a CustomOps, a PatientOps or a patient record entry, and each constructor
 * fills the labels, date and side radio buttons and keeps its source object in a field. When the
 * host presses OK, OnOkButtonClick runs CheckUserInput, which reads the text and side into
 * _CustomText and _Sl and collects errors. It then either assigns through the diagnoses service
 * and DiagnosesTools, or saves edits through the diagnoses and OPS services. In Assign mode, an
 * entry with subdivisions adds a list of child entries and grows the control, and later its parent
 * form, by 134 pixels. The resulting record entry is left in PhrEntry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Diagnoses;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    /// <summary>
    /// Control for assigning an OPS entry to a patient or editing an assigned one.
    /// </summary>
    [ToolboxItem(false)]
    public class OpsControl : UserControl
    {
        #region controls
        private Label l_opsKey;
        private ToolTip toolTip1;
        private Label l_opsName;
        private GroupBox gb_sideLocalization;
        private RadioButton rb_left;
        private RadioButton rb_right;
        private RadioButton rb_bothSides;
        private RadioButton rb_none;
        private GroupBox gb_date;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dte_date;
        private GroupBox gb_advice;
        private Label tb_advice;
        private Label l_customOpsText;
        private TextBox tb_customOpsText;
        private Panel panel1;
        #endregion

        #region fields
        /// <summary>
        /// Catalogue entry being assigned; a pick in the subdivision list replaces it.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Ops.Ops _Ops;
        /// <summary>
        /// Set by the CustomOps constructor; a subdivision pick clears it, so assignment then takes
        /// the _Ops path.
        /// </summary>
        private CustomOps _CustomOps;
        /// <summary>
        /// Set only by the PatientOps constructor and read by EditOps and CheckUserInput.
        /// </summary>
        private PatientOps _PatientOps;
        private DialogMode _Mode;
        /// <summary>
        /// Set by every constructor; the record-entry constructor takes it from the record
        /// service's current patient.
        /// </summary>
        private long _PatientId;
        /// <summary>
        /// Set only by the Ops and CustomOps constructors and read only by the assign paths; the
        /// other constructors leave it at 0.
        /// </summary>
        private long _UserId;
        /// <summary>
        /// Result of the OK action: the record entry created by assignment or returned by the OPS
        /// service after an edit.
        /// </summary>
        private PatientRecordEntry _PhrEntry;
        /// <summary>
        /// Holds newline-separated validation messages; GetCustomProperties resets it to null at
        /// each check.
        /// </summary>
        private string _ErrorMessage;
        /// <summary>
        /// Exists only after ExtendDialog has run.
        /// </summary>
        private SortedListView _SubList;
        /// <summary>
        /// Tells OnLoad to grow the parent form to match the height ExtendDialog added to the
        /// control.
        /// </summary>
        private bool _IsExtended;
        /// <summary>
        /// Written by CheckUserInput and read by the assign paths and the first two EditOps
        /// branches, so CheckUserInput must run before them.
        /// </summary>
        private string _CustomText;
        /// <summary>
        /// Side chosen on the radio buttons, filled together with _CustomText.
        /// </summary>
        private SideLocalization _Sl;
        /// <summary>
        /// Set only by the record-entry constructor; it marks the ToPatientRecordEntry path in
        /// EditOps.
        /// </summary>
        private PatientRecordEntry _PatientRecordEntry;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region properties
        /// <summary>
        /// Null until an assignment or edit has run from the OK action.
        /// </summary>
        public PatientRecordEntry PhrEntry
        {
            get { return _PhrEntry; }
        }
        /// <summary>
        /// Holds the constructor's subdivision note until the first validation clears and rebuilds
        /// it.
        /// </summary>
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }
        /// <summary>
        /// Reads the editor's current value each time rather than a stored copy.
        /// </summary>
        public DateTime OpsDate
        {
            get { return dte_date.DateTime; }
        }
        #endregion

        #region constructors
        public OpsControl()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Example: with ops.SideLocalization true, rb_none is disabled and unchecked, so the user
        /// must pick a side or validation reports the missing side.
        /// </summary>
        public OpsControl(IWin32Window owner, Ops ops, DialogMode mode, long patientId, long userId)
            : this()
        {
            #region set properties
            l_opsKey.Text = ops.Key;
            l_opsName.Text = ops.Name;
            tb_advice.Text = ops.Advice;
            dte_date.Value = DateTime.Now;
            _Ops = ops;
            // The chained assignment gives Enabled and Checked the same value, so "none" is
            // available and preselected only when the entry needs no side.
            rb_none.Enabled = rb_none.Checked = !ops.SideLocalization;
            #endregion

            _Mode = mode;
            _PatientId = patientId;
            _UserId = userId;

            // The advice is repeated as a tooltip only when there is advice text.
            if (!String.IsNullOrEmpty(ops.Advice))
                toolTip1.SetToolTip(tb_advice, ops.Advice);

            if (mode == DialogMode.Assign)
            {
                //If this Ops have subdivisions we have to extend the dialog box.
                if (_Ops.SubdivisionCharacteristic)
                {
                    // ExtendDialog adds the child list and grows this control; _IsExtended makes
                    // OnLoad grow the parent form by the same amount.
                    ExtendDialog(_Ops);
                    _IsExtended = true;

                    //Sets the ErrorMsg to the subdivision message because there is no point in 
                    //assigning the same ops to two different ops subdivisions.
                    _ErrorMessage += SR.DiagnosesView_SubdivisionCharacteristic;
                }
            }
        }
        /// <summary>
        /// In Assign mode the date starts at now; otherwise it starts at the stored CreateDate,
        /// which must then have a value.
        /// </summary>
        public OpsControl(IWin32Window owner, CustomOps customOps, DialogMode mode, long patientId, long userId)
            : this()
        {
            #region set properties
            l_opsKey.Text = customOps.Key;
            l_opsName.Text = customOps.Name;
            tb_advice.Text = customOps.Advice;
            tb_customOpsText.Text = customOps.CustomText;
            if (mode == DialogMode.Assign) dte_date.Value = DateTime.Now;
            else dte_date.Value = customOps.CreateDate.Value;

            // When a side is required, rb_none is disabled and the None case leaves every radio
            // button unchecked, forcing a choice.
            rb_none.Enabled = !customOps.Ops.SideLocalization;
            switch (customOps.FK6004)
            {
                case SideLocalization.None:
                    rb_none.Checked = !customOps.Ops.SideLocalization;
                    break;
                case SideLocalization.BothSides:
                    rb_bothSides.Checked = true;
                    break;
                case SideLocalization.Left:
                    rb_left.Checked = true;
                    break;
                case SideLocalization.Right:
                    rb_right.Checked = true;
                    break;
            }
            #endregion

            _CustomOps = customOps;
            _Mode = mode;
            _PatientId = patientId;
            _UserId = userId;

            if (mode == DialogMode.Assign)
            {
                //If this Ops have subdivisions we have to extend the dialog box.
                if (_CustomOps.SubdivisionCharacteristic)
                {
                    // Child entries are looked up under the underlying catalogue entry.
                    ExtendDialog(_CustomOps.Ops);
                    _IsExtended = true;

                    //Sets the ErrorMsg to the subdivision message because there is no point in 
                    //assigning the same ops to two different ops subdivisions.
                    _ErrorMessage += SR.DiagnosesView_SubdivisionCharacteristic;
                }
            }

            //Don't want to change the sidelocalization when editing
            if (mode == DialogMode.Edit) gb_sideLocalization.Enabled = false;
        }
        /// <summary>
        /// This constructor takes no user id, so only the edit paths, which do not read _UserId,
        /// can use it.
        /// </summary>
        public OpsControl(IWin32Window owner, PatientOps patientOps, DialogMode mode, long patientId)
            : this()
        {
            #region set properties
            l_opsKey.Text = patientOps.CustomOps.Ops.Key;
            l_opsName.Text = patientOps.CustomOps.Ops.Name;
            tb_advice.Text = patientOps.CustomOps.Ops.Advice;
            tb_customOpsText.Text = patientOps.CustomOps.CustomText;
            dte_date.Value = patientOps.Date;

            rb_none.Enabled = !patientOps.CustomOps.Ops.SideLocalization;
            switch (patientOps.FK6004)
            {
                case SideLocalization.None:
                    rb_none.Checked = !patientOps.CustomOps.Ops.SideLocalization;
                    break;
                case SideLocalization.BothSides:
                    rb_bothSides.Checked = true;
                    break;
                case SideLocalization.Left:
                    rb_left.Checked = true;
                    break;
                case SideLocalization.Right:
                    rb_right.Checked = true;
                    break;
            }
            #endregion

            _PatientOps = patientOps;
            _Mode = mode;
            _PatientId = patientId;
        }

        /// <summary>
        /// entry.EntryDetail is expected to be a PatientOps; unlike the other constructors, the
        /// patient id comes from the record service's current patient.
        /// </summary>
        public OpsControl(PatientRecordEntry entry, DialogMode mode)
            : this()
        {
            PatientOps patientOps = entry.EntryDetail as PatientOps;
            #region set properties
            l_opsKey.Text = patientOps.CustomOps.Ops.Key;
            l_opsName.Text = patientOps.CustomOps.Ops.Name;
            tb_advice.Text = patientOps.CustomOps.Ops.Advice;
            tb_customOpsText.Text = patientOps.CustomOps.CustomText;
            dte_date.Value = patientOps.Date;

            rb_none.Enabled = !patientOps.CustomOps.Ops.SideLocalization;
            switch (patientOps.FK6004)
            {
                case SideLocalization.None:
                    rb_none.Checked = !patientOps.CustomOps.Ops.SideLocalization;
                    break;
                case SideLocalization.BothSides:
                    rb_bothSides.Checked = true;
                    break;
                case SideLocalization.Right:
                    rb_right.Checked = true;
                    break;
                case SideLocalization.Left:
                    rb_left.Checked = true;
                    break;
            }
            #endregion
            _PatientRecordEntry = entry;
            _PatientId = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>().CurrentPatient.PatientID;
            _Mode = mode;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Done here because ParentForm is available only once the control sits in a form; the
            // 134 pixels match the growth added in ExtendDialog.
            if (_IsExtended)
                this.ParentForm.Height += 134;
        }
        #endregion

        #region methods
        /// <summary>
        /// Sets e.Cancel and returns false when validation fails. Edit and ToPatientRecordEntry
        /// return the result of EditOps, Assign returns true after assigning, and any other mode
        /// returns true with no action.
        /// </summary>
        public bool OnOkButtonClick(CancelEventArgs e)
        {
            // ToPatientRecordEntry skips validation, and EditOps reads the controls itself in that
            // case.
            if (!(_Mode == DialogMode.ToPatientRecordEntry))
            {
                if (!this.CheckUserInput())
                {
                    e.Cancel = true;
                    return false;
                }
            }
            switch (_Mode)
            {
                case DialogMode.Edit:
                    return EditOps(e);
                case DialogMode.ToPatientRecordEntry:
                    return EditOps(e);
                case DialogMode.Assign:
                    AssignOpsToPatient(e);
                    break;
            }
            return true;
        }
        private void SubList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A ListView also raises this event when the old item is deselected, with nothing
            // selected; such calls are ignored.
            if (_SubList.SelectedItems.Count == 0)
                return;
            // Tag holds the Ops that ExtendDialog stored on each row.
            Dorrezo.Evlerio.Beo.Ops.Ops ops = _SubList.SelectedItems[0].Tag as Dorrezo.Evlerio.Beo.Ops.Ops;
            if (_Ops != null)
            {
                // Picking the entry that is already current changes nothing.
                if (_Ops == ops) return;
                l_opsKey.Text = ops.Key;
                l_opsName.Text = ops.Name;
                _Ops = ops;
            }
            else
            {
                // Starting from a CustomOps, a pick switches to the catalogue path: _Ops takes the
                // child and _CustomOps is dropped, so assignment and validation use the child.
                if (_CustomOps.Ops == ops) return;
                l_opsKey.Text = ops.Key;
                l_opsName.Text = ops.Name;
                _Ops = ops;
                _CustomOps = null;
            }
        }
        private void AssignOpsToPatient(CancelEventArgs e)
        {
            // If neither source is set, nothing is assigned and OnOkButtonClick still returns
            // true.
            if (_Ops != null)
            {
                AssignOpsToPatient(_CustomText, _Sl, dte_date.DateTime);
            }
            else if (_CustomOps != null)
            {
                AssignCustomOpsToPatient(_CustomText, _Sl, dte_date.DateTime);
            }
        }
        private void AssignOpsToPatient(string customText, SideLocalization sl, DateTime date)
        {
            // A new custom diagnosis with id 0 and empty lists is saved first, so that the stored
            // version is what gets linked to the patient.
            CustomBase custBase = new CustomBase(0, customText, DiagnosticSureness.NotAssigned, sl, new List<string>(),
                new List<string>(), _PatientId, null, _UserId, date, null, _Ops);

            PatientOps patOps;
            using (IDiagnosesService diagS = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                custBase = diagS.SaveCustomDiagnosis(custBase);
            }
            // DiagnosesTools creates the patient link and writes the new record entry into
            // _PhrEntry.
            patOps = DiagnosesTools.AssignOpsToPatient(custBase, _PatientId, _UserId, date, sl,this,out _PhrEntry);
            
        }
        private void AssignCustomOpsToPatient(string customText, SideLocalization sl, DateTime date)
        {
            // By default the CustomOps is linked as it is, without saving it again.
            CustomBase custBase = _CustomOps.ConvertToCustomBase();
            
            // It is saved again only when the typed text differs from the stored text; the saved
            // version is then the one linked.
            if (!customText.Equals(_CustomOps.CustomText))
            {
                custBase.CustomText = customText;
                using (IDiagnosesService diagS = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    custBase = diagS.SaveCustomDiagnosis(custBase);
                }
            }
            PatientOps patOps = DiagnosesTools.AssignOpsToPatient(custBase, _PatientId, _UserId, date, sl,this,out _PhrEntry);
        }
        private void AssignEmergencyOps(SideLocalization sl, DateTime? date)
        {
            // Stops without inserting when the DiagnosesTools count check for this patient
            // refuses.
            if (!DiagnosesTools.CheckEmergencyDiagnosisOpsCount(_PatientId, this))
            { return; }

            Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiaOps = new Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps();
            // Stored as a short date string, or as an empty string when no date is given.
            emergencyDiaOps.EmergencyDiagnosisOpsDate = (date != null) ? date.Value.ToShortDateString() : string.Empty;
            emergencyDiaOps.FK6003 = DiagnosticSureness.NotAssigned;
            emergencyDiaOps.FK6004 = sl;
            emergencyDiaOps.PatientId = _PatientId;
            emergencyDiaOps.IsDiagnosis = false;
            if (_Ops != null)
            {
                emergencyDiaOps.DiaOpsKey = _Ops.Key;
                emergencyDiaOps.DiaOpsName = _Ops.Name;
            }
            else if (_CustomOps != null)
            {
                emergencyDiaOps.DiaOpsKey = _CustomOps.Ops.Key;
                emergencyDiaOps.DiaOpsName = _CustomOps.Ops.Name;
            }
            // Example: key "K" and name "N" give "K - N".
            emergencyDiaOps.EmergencyDiagnosisOpsName = string.Format("{0} - {1}",
                             emergencyDiaOps.DiaOpsKey, emergencyDiaOps.DiaOpsName);
            IEmergencyManagementService emsService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IEmergencyManagementService>();
            // Nothing is inserted when no emergency management service is registered.
            if (emsService != null)
            {
                emsService.InsertEmergencyDiagnosisOps(emergencyDiaOps, this);
            }
        }
        private void GetCustomProperties(out string customText, out DateTime date, out SideLocalization sl)
        {
            _ErrorMessage = null;
            customText = tb_customOpsText.Text;
            // The date output is always the current time; a missing editor date only adds a
            // message, resets the editor to now and focuses it.
            date = DateTime.Now;
            if (dte_date.Value == null)
            {
                _ErrorMessage += SR.DiagnosesView_NoDate + "\n";
                dte_date.Value = DateTime.Now;
                dte_date.Select();
            }
            // rb_none is checked last and overrides the others; with no button checked, the side
            // stays None.
            sl = SideLocalization.None;
            if (rb_bothSides.Checked) sl = SideLocalization.BothSides;
            if (rb_left.Checked) sl = SideLocalization.Left;
            if (rb_right.Checked) sl = SideLocalization.Right;
            if (rb_none.Checked) sl = SideLocalization.None;
        }
        /// <summary>
        /// Reads _CustomText and _Sl as CheckUserInput filled them, except the record entry branch,
        /// which reads them from the controls itself. Exactly one of _CustomOps,
        /// _PatientOps and _PatientRecordEntry is set, depending on the constructor used.
        /// </summary>
        private bool EditOps(CancelEventArgs e)
        {
            // CustomOps branch: writes the text, date and side into the object and saves its
            // converted custom base; no record entry is produced, so _PhrEntry is not set here.
            if (_CustomOps != null)
            {
                _CustomOps.CustomText = _CustomText;
                _CustomOps.CreateDate = dte_date.DateTime;
                _CustomOps.FK6004 = _Sl;
                using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    diaService.SaveCustomDiagnosis(_CustomOps.ConvertToCustomBase());
                }
            }
            else if (_PatientOps != null)
            {
                // The custom diagnosis is saved only when its text changed; the date and side are
                // always applied.
                if (!_CustomText.Equals(_PatientOps.CustomOps.CustomText))
                {
                    _PatientOps.CustomOps.CustomText = _CustomText;
                    using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                    {
                        diaService.SaveCustomDiagnosis(_PatientOps.CustomOps);
                    }
                }
                _PatientOps.Date = dte_date.DateTime;
                _PatientOps.FK6004 = _Sl;
                // Reloads the record entry by PatientOpsId and entry type, then refreshes its
                // text, detail and time from the edited PatientOps before the OPS service saves
                // both and returns the stored entry.
                _PhrEntry = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>().GetPatientRecordEntryByIdEntryDetail(_PatientOps.PatientOpsId,
                                                                    _PatientOps.SystemEntryType, this);
                _PhrEntry.DetailText = _PatientOps.ToPatientRecordString();
                _PhrEntry.EntryDetail = _PatientOps;
                _PhrEntry.TimeInserted = _PatientOps.Date;
                using (IOpsService opsService = Dorrezo.Common.Services.ServiceManager.GetService<IOpsService>())
                {
                    _PhrEntry = opsService.EditPatientOpsAndPhrEntry(_PhrEntry);
                }
            }
            else if (_PatientRecordEntry != null)
            {
                DateTime opsDate;
                // Reads text and side here, because OnOkButtonClick skips CheckUserInput in this
                // mode.
                GetCustomProperties(out _CustomText, out opsDate, out _Sl);
                PatientOps patOps = _PatientRecordEntry.EntryDetail as PatientOps;
                if (!_CustomText.Equals(patOps.CustomOps.CustomText))
                {
                    patOps.CustomOps.CustomText = _CustomText;
                    using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                    {
                        diaService.SaveCustomDiagnosis(patOps.CustomOps);
                    }
                }
                patOps.Date = dte_date.DateTime;
                patOps.FK6004 = _Sl;
                // The passed entry is changed in place before it is sent, so the caller's object
                // also shows the edits.
                _PhrEntry = _PatientRecordEntry;
                _PhrEntry.DetailText = patOps.ToPatientRecordString();
                _PhrEntry.EntryDetail = patOps;
                _PhrEntry.TimeInserted = patOps.Date;
                using (IOpsService opsService = Dorrezo.Common.Services.ServiceManager.GetService<IOpsService>())
                {
                    _PhrEntry = opsService.EditPatientOpsAndPhrEntry(_PhrEntry);
                }
            }
            return true;
        }
        private void ExtendDialog(Ops ops)
        {
            _SubList = new SortedListView();
            // The list takes the text box's width and anchor and sits 34 pixels below its top.
            _SubList.Width = tb_customOpsText.Width;
            _SubList.Anchor = tb_customOpsText.Anchor;
            _SubList.Height = 100;
            _SubList.GridLines = true;
            _SubList.MultiSelect = false;
            _SubList.Location = new Point(tb_customOpsText.Location.X, tb_customOpsText.Location.Y + 34);
            // Selection in the list drives SubList_SelectedIndexChanged, which swaps the current
            // Ops.
            _SubList.SelectedIndexChanged += new EventHandler(SubList_SelectedIndexChanged);

            _SubList.AutoSizeLastColumn = true;
            ColumnHeader colHead_Key = new ColumnHeader();
            colHead_Key.Text = SR.DiagnosesView_OpsKey;
            colHead_Key.Width = 100;
            ColumnHeader colHead_Name = new ColumnHeader();
            colHead_Name.Text = SR.DiagnosesView_OpsName;
            colHead_Name.Width = 120;
            _SubList.Columns.AddRange(new ColumnHeader[] { colHead_Key, colHead_Name });

            ICollection<Ops> subOpsList;
            using (IOpsService opsService = Dorrezo.Common.Services.ServiceManager.GetService<IOpsService>())
            {
                // Child entries are fetched from the OPS service under the parent entry; each row
                // shows the key and name and carries the Ops in Tag.
                subOpsList = opsService.GetOpsByParentOps(ops);
            }
            foreach (Ops op in subOpsList)
            {
                ListViewItem item = _SubList.Items.Add(op.Key);
                item.SubItems.Add(op.Name);
                item.Tag = op;
            }

            // This growth is matched on the parent form in OnLoad through _IsExtended.
            this.Height += 134;

            this.Controls.Add(_SubList);
            _SubList.BringToFront();
        }
        /// <summary>
        /// Public so a host can validate; every message is collected and shown in one error dialog,
        /// and any message returns false. Example: a required side left at None on an entry with
        /// subdivisions yields two lines.
        /// </summary>
        public bool CheckUserInput()
        {
            DateTime opsDate = DateTime.Now;
            
            GetCustomProperties(out _CustomText, out opsDate, out _Sl);
            if (_Ops != null)
            {
                if (_Ops.SideLocalization && _Sl == SideLocalization.None)
                    _ErrorMessage += SR.DiagnosesView_NoSideLocalization + "\n";
                // An entry with subdivisions is always rejected, so in Assign mode the user must
                // pick a child from the list; the check then passes only if the child's own flag
                // is false.
                if (_Ops.SubdivisionCharacteristic)
                    _ErrorMessage += SR.DiagnosesView_SubdivisionCharacteristic + "\n";
            }
            else if (_CustomOps != null)
            {
                if (_CustomOps.SideLocalization && _Sl == SideLocalization.None)
                    _ErrorMessage += SR.DiagnosesView_NoSideLocalization + "\n";
                if (_CustomOps.SubdivisionCharacteristic)
                    _ErrorMessage += SR.DiagnosesView_SubdivisionCharacteristic + "\n";
            }
            else if (_PatientOps != null)
            {
                // A PatientOps is checked only for a missing side; with only a record entry set,
                // just the date check in GetCustomProperties applies.
                if (_PatientOps.CustomOps.Ops.SideLocalization && _Sl == SideLocalization.None)
                    _ErrorMessage += SR.DiagnosesView_NoSideLocalization + "\n";

            }
            if (!string.IsNullOrEmpty(_ErrorMessage))
            {
                MessageDialog.ShowError(this, _ErrorMessage);
                return false;
            }
            else
                return true;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpsControl));
            this.l_opsKey = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.l_opsName = new System.Windows.Forms.Label();
            this.rb_left = new System.Windows.Forms.RadioButton();
            this.rb_right = new System.Windows.Forms.RadioButton();
            this.rb_bothSides = new System.Windows.Forms.RadioButton();
            this.rb_none = new System.Windows.Forms.RadioButton();
            this.dte_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tb_advice = new System.Windows.Forms.Label();
            this.tb_customOpsText = new System.Windows.Forms.TextBox();
            this.gb_sideLocalization = new System.Windows.Forms.GroupBox();
            this.gb_date = new System.Windows.Forms.GroupBox();
            this.gb_advice = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.l_customOpsText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dte_date)).BeginInit();
            this.gb_sideLocalization.SuspendLayout();
            this.gb_date.SuspendLayout();
            this.gb_advice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // l_opsKey
            // 
            resources.ApplyResources(this.l_opsKey, "l_opsKey");
            this.l_opsKey.Name = "l_opsKey";
            this.toolTip1.SetToolTip(this.l_opsKey, resources.GetString("l_opsKey.ToolTip"));
            // 
            // l_opsName
            // 
            resources.ApplyResources(this.l_opsName, "l_opsName");
            this.l_opsName.BackColor = System.Drawing.Color.Transparent;
            this.l_opsName.Name = "l_opsName";
            this.toolTip1.SetToolTip(this.l_opsName, resources.GetString("l_opsName.ToolTip"));
            // 
            // rb_left
            // 
            resources.ApplyResources(this.rb_left, "rb_left");
            this.rb_left.Name = "rb_left";
            this.rb_left.TabStop = true;
            this.toolTip1.SetToolTip(this.rb_left, resources.GetString("rb_left.ToolTip"));
            this.rb_left.UseVisualStyleBackColor = true;
            // 
            // rb_right
            // 
            resources.ApplyResources(this.rb_right, "rb_right");
            this.rb_right.Name = "rb_right";
            this.rb_right.TabStop = true;
            this.toolTip1.SetToolTip(this.rb_right, resources.GetString("rb_right.ToolTip"));
            this.rb_right.UseVisualStyleBackColor = true;
            // 
            // rb_bothSides
            // 
            resources.ApplyResources(this.rb_bothSides, "rb_bothSides");
            this.rb_bothSides.Name = "rb_bothSides";
            this.rb_bothSides.TabStop = true;
            this.toolTip1.SetToolTip(this.rb_bothSides, resources.GetString("rb_bothSides.ToolTip"));
            this.rb_bothSides.UseVisualStyleBackColor = true;
            // 
            // rb_none
            // 
            resources.ApplyResources(this.rb_none, "rb_none");
            this.rb_none.Name = "rb_none";
            this.rb_none.TabStop = true;
            this.toolTip1.SetToolTip(this.rb_none, resources.GetString("rb_none.ToolTip"));
            this.rb_none.UseVisualStyleBackColor = true;
            // 
            // dte_date
            // 
            resources.ApplyResources(this.dte_date, "dte_date");
            this.dte_date.Name = "dte_date";
            this.toolTip1.SetToolTip(this.dte_date, resources.GetString("dte_date.ToolTip"));
            // 
            // tb_advice
            // 
            resources.ApplyResources(this.tb_advice, "tb_advice");
            this.tb_advice.BackColor = System.Drawing.Color.Transparent;
            this.tb_advice.MaximumSize = new System.Drawing.Size(190, 0);
            this.tb_advice.MinimumSize = new System.Drawing.Size(190, 53);
            this.tb_advice.Name = "tb_advice";
            this.toolTip1.SetToolTip(this.tb_advice, resources.GetString("tb_advice.ToolTip"));
            // 
            // tb_customOpsText
            // 
            resources.ApplyResources(this.tb_customOpsText, "tb_customOpsText");
            this.tb_customOpsText.Name = "tb_customOpsText";
            this.toolTip1.SetToolTip(this.tb_customOpsText, resources.GetString("tb_customOpsText.ToolTip"));
            // 
            // gb_sideLocalization
            // 
            this.gb_sideLocalization.Controls.Add(this.rb_left);
            this.gb_sideLocalization.Controls.Add(this.rb_right);
            this.gb_sideLocalization.Controls.Add(this.rb_bothSides);
            this.gb_sideLocalization.Controls.Add(this.rb_none);
            resources.ApplyResources(this.gb_sideLocalization, "gb_sideLocalization");
            this.gb_sideLocalization.Name = "gb_sideLocalization";
            this.gb_sideLocalization.TabStop = false;
            // 
            // gb_date
            // 
            resources.ApplyResources(this.gb_date, "gb_date");
            this.gb_date.Controls.Add(this.dte_date);
            this.gb_date.Name = "gb_date";
            this.gb_date.TabStop = false;
            // 
            // gb_advice
            // 
            resources.ApplyResources(this.gb_advice, "gb_advice");
            this.gb_advice.Controls.Add(this.panel1);
            this.gb_advice.Name = "gb_advice";
            this.gb_advice.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.tb_advice);
            this.panel1.Name = "panel1";
            // 
            // l_customOpsText
            // 
            resources.ApplyResources(this.l_customOpsText, "l_customOpsText");
            this.l_customOpsText.Name = "l_customOpsText";
            // 
            // OpsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_customOpsText);
            this.Controls.Add(this.l_customOpsText);
            this.Controls.Add(this.gb_advice);
            this.Controls.Add(this.gb_date);
            this.Controls.Add(this.gb_sideLocalization);
            this.Controls.Add(this.l_opsName);
            this.Controls.Add(this.l_opsKey);
            this.Name = "OpsControl";
            ((System.ComponentModel.ISupportInitialize)(this.dte_date)).EndInit();
            this.gb_sideLocalization.ResumeLayout(false);
            this.gb_sideLocalization.PerformLayout();
            this.gb_date.ResumeLayout(false);
            this.gb_date.PerformLayout();
            this.gb_advice.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
    }
}
