/*
 * Lets the user edit the KHK anamnesis part of a DMP documentation: angina pectoris, LDL
 * cholesterol and serum electrolytes. Date checks in DmpUtilities decide which rows are shown. The
 * constructor builds the controls and hides or disposes the rows that do not apply.
 * InitializeControls, which needs Document set, copies the stored values into the controls. From
 * then on each CheckedChanged or TextChanged handler writes the control state back into
 * Document.DocumentationKhk, asks the validator to check the affected panel and recolours the
 * mandatory labels. On Load, and when the electrolyte option's Enabled changes, Check_LastDMPLevel
 * can offer an earlier LDL value from the patient history.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using System.Drawing;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Infragistics.Win;
using ToolTip = System.Windows.Forms.ToolTip;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Anamnesis
{
    [ToolboxItem(false)]
    public class DmpAnamnesisKhkControl : UserControl
    {
        #region Members

        /// <summary>
        /// The Document setter caches _Document.DocumentationKhk in _KhkDocument;
        /// InitializeControls reads the cache while the handlers write through
        /// _Document.DocumentationKhk.
        /// </summary>
        private DmpDocumentationDocument _Document;
        private DmpDocumentationKhk _KhkDocument;
        /// <summary>
        /// Every handler and Check_LastDMPLevel call ValidateField on it, so it must be set before
        /// any of them runs.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        /// <summary>
        /// Set once Check_LastDMPLevel has run in Create or Update mode, whether or not a value was
        /// chosen, so the history dialog appears at most once.
        /// </summary>
        private bool _FindingChecked;
        /// <summary>
        /// Computed in the Load handler from the KHK record; until Load runs it keeps its default
        /// false, so the serum electrolyte branches treat the document as Q2 2021 or later.
        /// </summary>
        private bool isPreQ22021;

        #endregion Members

        #region Constructor

        public DmpAnamnesisKhkControl()
        {
            // Both layout steps run before Document is set, so they depend only on the date checks
            // and never on the record.
            InitializeComponent();
            HideAfterQ32015();
            HideShowAfterQ12018(DateTime.Today);
        }

        private void DmpAnamnesisKhkControl_Load(object sender, EventArgs e)
        {
            // Document must be set before the control loads, because a null _Document throws here.
            isPreQ22021 = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22021(_Document.DocumentationKhk);
            Check_LastDMPLevel();
        }
        #endregion Constructor

        #region Properties

        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                // value must not be null, since the next line dereferences it.
                _Document = value;
                _KhkDocument = _Document.DocumentationKhk;
            }
        }

        internal DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        #endregion Properties

        #region Public Methode

        /// <summary>
        /// Each assignment to Checked or Text below fires the matching handler, which writes the
        /// value back into the record and revalidates. For that reason the Validator must also be
        /// set before this method is called.
        /// </summary>
        public void InitializeControls()
        {
            if (DmpUtilities.IsPreQ32015())
            {
                if (_KhkDocument.AnginaPectoris.HasValue)
                {
                    switch (_KhkDocument.AnginaPectoris.Value)
                    {
                        case DmpAnginaPectoris.Typical:
                            _optAnginaPectorisTypical.Checked = true;
                            break;

                        case DmpAnginaPectoris.Atypical:
                            _optAnginaPectorisAtypical.Checked = true;
                            break;

                        case DmpAnginaPectoris.No:
                            _optAnginaPectorisNoPreQ32015.Checked = true;
                            break;
                    }
                }
            }
            else
            {
                if (_KhkDocument.AnginaPectorisQ315.HasValue)
                {
                    switch (_KhkDocument.AnginaPectorisQ315.Value)
                    {
                        case DmpAnginaPectorisQ315.No:
                            _optAnginaPectorisNo.Checked = true;
                            break;

                        case DmpAnginaPectorisQ315.CCSI:
                            _optAnginaPectorisCCSI.Checked = true;
                            break;

                        case DmpAnginaPectorisQ315.CCSII:
                            _optAnginaPectorisCCSII.Checked = true;
                            break;

                        case DmpAnginaPectorisQ315.CCSIII:
                            _optAnginaPectorisCCSIII.Checked = true;
                            break;

                        case DmpAnginaPectorisQ315.CCSIV:
                            _optAnginaPectorisCCSIV.Checked = true;
                            break;
                    }
                }

                // A checked "not specified" takes precedence over any stored number, and LdlMg is
                // shown in preference to LdlMol when both are set.
                if (_KhkDocument.LdlNotSpecified.GetValueOrDefault(false))
                {
                    _chkLdlNichtBestimmt.Checked = true;
                }
                else
                {
                    if (_KhkDocument.LdlMg.HasValue)
                    {
                        _txtLdlMg.Text = _KhkDocument.LdlMg.ToString();
                    }
                    else if (_KhkDocument.LdlMol.HasValue)
                    {
                        // Shown with all stored decimal places, so the text parses back to the same value.
                        _txtLdlMol.Text = _KhkDocument.LdlMol.Value.ToString();
                    }
                }
            }
            // A stored true checks Bestimmt, false checks Nicht bestimmt, and null leaves both
            // unchecked; for Q2 2021 and later documents the row is hidden instead.
            if (isPreQ22021)
            {
                _optSerumElectrolyteAppointed.Checked = _KhkDocument.SerumElectrolyte.HasValue ? _KhkDocument.SerumElectrolyte.Value : false;
                _optSerumElectrolyteDisappointed.Checked = _KhkDocument.SerumElectrolyte.HasValue ? !_KhkDocument.SerumElectrolyte.Value : false;
            }
            else
            {
                _lblSerumElectrolyte.Visible = false;
                _pnlSerumElectrolyte.Visible = false;
            }

            // Called explicitly because no handler fires when nothing was stored, and the labels
            // must still show their mandatory colour.
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Offers the patient's earlier DMP LDL values for reuse. It does nothing when there is no
        /// document, before Q3 2015, or once already done. It acts only when the DmpMainControl
        /// three parents up is creating or updating; the cast requires that nesting.
        /// </summary>
        private void Check_LastDMPLevel()
        {
            string LDL_Level_Mg = string.Empty;
            string LDL_Level_Mmol = string.Empty;

            if (_Document == null)
                return;

            if (DmpUtilities.IsPreQ32015())
                return;

            if (_FindingChecked)
                return;

            if ((this.Parent.Parent.Parent as DmpMainControl)._DocViewMode == DmpDocumentationViewMode.Create || (this.Parent.Parent.Parent as DmpMainControl)._DocViewMode == DmpDocumentationViewMode.Update)
            {
                using (var service = ServiceManager.GetService<IPatientHistoryService>())
                {
                    // The dialog is shown only if the history holds at least one LDL entry, and
                    // its selection is used only when it closes with DialogResult.Yes.
                    var lastHistoryEntries = service.GetLastPatientHistoryEntryDates(_Document.CurrentPatient.PatientID);
                    if (lastHistoryEntries.LastDMPLDLList != null && lastHistoryEntries.LastDMPLDLList.Count > 0)
                    {
                        LastDMPLDL selectedLDL = null;
                        using (var dialog = new DmpLastFindingValueSelectionDialog(lastHistoryEntries.LastDMPLDLList))
                        {
                            if (dialog.ShowDialog() == DialogResult.Yes)
                            {
                                selectedLDL = dialog.SelectedLDL;
                            }
                        }
                        if (selectedLDL != null)
                        {
                            // The unit is matched by its string form. A unit that is neither
                            // leaves both strings empty, so no field changes, but validation still
                            // runs.
                            if (selectedLDL.LastDMPLDLLevelUnit.ToString() == "0")//mg
                            {
                                LDL_Level_Mg = selectedLDL.LastDMPLDLLevel.ToString();
                            }
                            else if (selectedLDL.LastDMPLDLLevelUnit.ToString() == "1")//mmol
                            {
                                LDL_Level_Mmol = selectedLDL.LastDMPLDLLevel.ToString();
                            }

                            if (!String.IsNullOrEmpty(LDL_Level_Mg))
                            {
                                // If the checkbox was checked, clearing it runs Ldl_Changed, which
                                // re-enables both text boxes before the value is written.
                                _chkLdlNichtBestimmt.Checked = false;
                                _txtLdlMg.Text = LDL_Level_Mg;
                            }
                            else if (!String.IsNullOrEmpty(LDL_Level_Mmol))
                            {
                                _chkLdlNichtBestimmt.Checked = false;
                                // The mg box is emptied before the mmol text is set, because
                                // Ldl_Changed clears and disables the mmol box whenever the mg box
                                // holds text.
                                _txtLdlMg.Text = string.Empty;
                                _txtLdlMol.Text = LDL_Level_Mmol;
                            }

                            _Validator.ValidateField(_pnlLDLCholesterin);
                            ValidateMandatoryFields();
                        }
                    }
                }

                // Set even when the dialog was cancelled or no history exists, so later calls
                // return early; outside Create and Update the flag stays false.
                _FindingChecked = true;
            }
        }

        /// <summary>
        /// Keeps only the angina pectoris panel for the current period. Before Q3 2015 the CCS
        /// panel and the LDL label and panel are hidden and disposed; otherwise the
        /// typical/atypical panel is.
        /// </summary>
        private void HideAfterQ32015()
        {
            if (DmpUtilities.IsPreQ32015())
            {
                _pnlAnginaPectoris.Visible = false;
                this.Controls.Remove(_pnlAnginaPectoris);
                _pnlAnginaPectoris.Dispose();

                _lblLDLCholesterin.Visible = false;
                _pnlLDLCholesterin.Visible = false;
                this.Controls.Remove(_pnlLDLCholesterin);
                _pnlLDLCholesterin.Dispose();
            }
            else
            {
                _pnlAnginaPectorisPreQ32015.Visible = false;
                this.Controls.Remove(_pnlAnginaPectorisPreQ32015);
                _pnlAnginaPectorisPreQ32015.Dispose();
            }
        }

        /// <summary>
        /// Can be called again with any date; the constructor passes today. For a date where
        /// IsPreQ22018 holds, the label, panel and both options are shown; for any other date all
        /// four are hidden.
        /// </summary>
        public void HideShowAfterQ12018(DateTime date)
        {
            bool isPreQ22018 = DmpUtilities.IsPreQ22018(date);
            _lblSerumElectrolyte.Visible = isPreQ22018;
            _pnlSerumElectrolyte.Visible = isPreQ22018;
            _optSerumElectrolyteAppointed.Visible = isPreQ22018;
            _optSerumElectrolyteDisappointed.Visible = isPreQ22018;
        }

        /// <summary>
        /// Each mandatory label gets NON_MANDATORY_COLOR once its field has an answer and
        /// MANDATORY_COLOR while it is empty. Only the fields of the current period are checked.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            if (DmpUtilities.IsPreQ32015())
            {
                if (_optAnginaPectorisAtypical.Checked ||
                _optAnginaPectorisNoPreQ32015.Checked ||
                _optAnginaPectorisTypical.Checked)
                {
                    _lblAnginaPectoris.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblAnginaPectoris.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
            else
            {
                if (_optAnginaPectorisNo.Checked ||
                    _optAnginaPectorisCCSI.Checked ||
                    _optAnginaPectorisCCSII.Checked ||
                    _optAnginaPectorisCCSIII.Checked ||
                    _optAnginaPectorisCCSIV.Checked)
                {
                    _lblAnginaPectoris.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblAnginaPectoris.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // Any one of the checkbox, the mg text or the mmol text counts as answered;
                // whether the text parses as a number is not tested here.
                if (_chkLdlNichtBestimmt.Checked || _txtLdlMg.Text != string.Empty || _txtLdlMol.Text != string.Empty)
                {
                    _lblLDLCholesterin.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblLDLCholesterin.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }

            // The electrolyte label is recoloured only when every nested condition holds: a pre-Q2
            // 2021 document, a DMP_KHK entry, IsPreQ22018 for the signature date (or today when
            // none is set), module participation true, and a first or follow-up documentation. In
            // every other case its colour is left unchanged.
            if (isPreQ22021)
            {
                if (_Document.PossibleDocumentations.ContainsKey("DMP_KHK"))
                {
                    if (DmpUtilities.IsPreQ22018(_Document.ParentControl.SignatureDatePicker.Value != null ? _Document.ParentControl.SignatureDatePicker.DateTime : DateTime.Today))
                    {
                        if (_Document.PossibleDocumentations["DMP_KHK"].ModuleParticipation.HasValue)
                        {
                            if (_Document.PossibleDocumentations["DMP_KHK"].ModuleParticipation.Value)
                            {
                                if (_Document.PossibleDocumentations["DMP_KHK"].FirstDocumentation
                                    || _Document.PossibleDocumentations["DMP_KHK"].FollowupDocumentation)
                                {
                                    if (_optSerumElectrolyteAppointed.Checked || _optSerumElectrolyteDisappointed.Checked)
                                    {
                                        _lblSerumElectrolyte.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                                    }
                                    else
                                    {
                                        _lblSerumElectrolyte.ForeColor = DmpUtilities.MANDATORY_COLOR;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For pre-Q2 2021 documents this runs Check_LastDMPLevel only when the Bestimmt option
        /// becomes enabled; otherwise it runs on every change. The _FindingChecked flag keeps the
        /// dialog to one showing.
        /// </summary>
        private void _optSerumElectrolyteAppointed_EnabledChanged(object sender, EventArgs e)
        {
            if (isPreQ22021)
            {
                if (_optSerumElectrolyteAppointed.Enabled)
                    Check_LastDMPLevel();
            }
            else
                Check_LastDMPLevel();
        }

        /// <summary>
        /// The value is rebuilt from all three options rather than from the sender. The handler
        /// also fires for the option being unchecked, and the last run still stores the final
        /// selection. If none is checked, null is stored; if several were, the later test wins.
        /// </summary>
        private void _optAnginaPectoris_CheckedChanged(object sender, EventArgs e)
        {
            DmpAnginaPectoris? newValue = null;
            if (_optAnginaPectorisTypical.Checked)
            {
                newValue = DmpAnginaPectoris.Typical;
            }
            if (_optAnginaPectorisAtypical.Checked)
            {
                newValue = DmpAnginaPectoris.Atypical;
            }
            if (_optAnginaPectorisNoPreQ32015.Checked)
            {
                newValue = DmpAnginaPectoris.No;
            }
            _Document.DocumentationKhk.AnginaPectoris = newValue;
            _Validator.ValidateField(_pnlAnginaPectorisPreQ32015);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Uses the same scheme for the five CCS options. It runs once per option whose Checked
        /// changes, and each run rebuilds the value from all five, so the final run stores the
        /// current selection or null.
        /// </summary>
        private void _optAnginaPectorisQ32015_CheckedChanged(object sender, EventArgs e)
        {
            DmpAnginaPectorisQ315? newValue = null;
            if (_optAnginaPectorisNo.Checked)
            {
                newValue = DmpAnginaPectorisQ315.No;
            }
            if (_optAnginaPectorisCCSI.Checked)
            {
                newValue = DmpAnginaPectorisQ315.CCSI;
            }
            if (_optAnginaPectorisCCSII.Checked)
            {
                newValue = DmpAnginaPectorisQ315.CCSII;
            }
            if (_optAnginaPectorisCCSIII.Checked)
            {
                newValue = DmpAnginaPectorisQ315.CCSIII;
            }
            if (_optAnginaPectorisCCSIV.Checked)
            {
                newValue = DmpAnginaPectorisQ315.CCSIV;
            }

            _Document.DocumentationKhk.AnginaPectorisQ315 = newValue;
            _Validator.ValidateField(_pnlAnginaPectoris);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Does nothing for Q2 2021 and later documents, where the row is hidden. Otherwise
        /// Bestimmt stores true, Nicht bestimmt stores false, and neither stores null.
        /// </summary>
        private void _optSerumElectrolyte_CheckedChanged(object sender, EventArgs e)
        {
            if (isPreQ22021)
            {
                bool? newValue = null;
                if (_optSerumElectrolyteAppointed.Checked)
                {
                    newValue = true;
                }
                if (_optSerumElectrolyteDisappointed.Checked)
                {
                    newValue = false;
                }
                _Document.DocumentationKhk.SerumElectrolyte = newValue;
                _Validator.ValidateField(_pnlSerumElectrolyte);
                ValidateMandatoryFields();
            }
        }

        /// <summary>
        /// Shared by the checkbox and both text boxes. It is re-entered whenever it changes one of
        /// their texts, so each run recomputes all three LDL values from the current control state.
        /// </summary>
        private void Ldl_Changed(object sender, EventArgs e)
        {
            // Checking "not specified" empties both boxes, and each clear raises TextChanged and
            // runs this method again. The boxes are then disabled. Unchecking re-enables both and
            // stores null rather than false.
            if (_chkLdlNichtBestimmt.Checked)
            {
                _txtLdlMg.Text = string.Empty;
                _txtLdlMol.Text = string.Empty;
                _Document.DocumentationKhk.LdlMg = null;
                _Document.DocumentationKhk.LdlMol = null;
                _Document.DocumentationKhk.LdlNotSpecified = true;
                _txtLdlMg.Enabled = false;
                _txtLdlMol.Enabled = false;
            }
            else
            {
                _txtLdlMg.Enabled = true;
                _txtLdlMol.Enabled = true;
                _Document.DocumentationKhk.LdlNotSpecified = null;
            }

            // Mg and mmol exclude each other, and mg takes priority: text in the mg box clears and
            // disables the mmol box. Example: "130" stores LdlMg 130 and nulls LdlMol; "13x" fails
            // int.TryParse and stores null while the mmol box stays disabled.
            if (_txtLdlMg.Text != string.Empty)
            {
                _txtLdlMol.Text = string.Empty;
                _txtLdlMol.Enabled = false;
                _Document.DocumentationKhk.LdlMol = null;
                int newValue;
                if (int.TryParse(_txtLdlMg.Text, out newValue))
                {
                    _Document.DocumentationKhk.LdlMg = newValue;
                }
                else
                {
                    _Document.DocumentationKhk.LdlMg = null;
                }
            }
            else
            {
                _Document.DocumentationKhk.LdlMg = null;
            }

            // This branch holds text only when the mg box is empty. decimal.TryParse uses the
            // current culture, so with a comma decimal separator "3,4" parses to 3.4.
            if (_txtLdlMol.Text != string.Empty)
            {
                _txtLdlMg.Text = string.Empty;
                _txtLdlMg.Enabled = false;
                _Document.DocumentationKhk.LdlMg = null;
                decimal newValue;
                if (decimal.TryParse(_txtLdlMol.Text, out newValue))
                {
                    _Document.DocumentationKhk.LdlMol = newValue;
                }
                else
                {
                    _Document.DocumentationKhk.LdlMol = null;
                }
            }
            else
            {
                _Document.DocumentationKhk.LdlMol = null;
            }

            // Validation runs on every pass, including the nested ones triggered by the clears
            // above.
            _Validator.ValidateField(_pnlLDLCholesterin);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Shows the CCS form modally and disposes it when it closes; nothing is read back from it.
        /// </summary>
        void _btnShowCCS_Click(object sender, EventArgs e)
        {

            using (FrmCCS frmCcs = new FrmCCS())
            {
                frmCcs.ShowDialog();
            }
        }
        #endregion Public Methode

        #region Designer

        /// <summary>
        /// Owns toolTip1, which is created with this container and so is disposed with it in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private GroupBox grpAnamnesisKhk;
        /// <summary>
        /// The two angina pectoris panels share one location, and HideAfterQ32015 keeps only the
        /// one for the current period.
        /// </summary>
        private Panel _pnlAnginaPectorisPreQ32015;
        private DeselectableRadioButton _optAnginaPectorisTypical;
        private DeselectableRadioButton _optAnginaPectorisNoPreQ32015;
        private DeselectableRadioButton _optAnginaPectorisAtypical;
        private Label _lblSerumElectrolyte;
        private Panel _pnlSerumElectrolyte;
        private DeselectableRadioButton _optSerumElectrolyteDisappointed;
        private DeselectableRadioButton _optSerumElectrolyteAppointed;
        private Label _lblAnginaPectoris;
        private Panel _pnlAnginaPectoris;
        private DeselectableRadioButton _optAnginaPectorisCCSII;
        private DeselectableRadioButton _optAnginaPectorisCCSI;
        private DeselectableRadioButton _optAnginaPectorisNo;
        private DeselectableRadioButton _optAnginaPectorisCCSIV;
        private DeselectableRadioButton _optAnginaPectorisCCSIII;
        private Label _lblLDLCholesterin;
        private Panel _pnlLDLCholesterin;
        private CheckBox _chkLdlNichtBestimmt;
        private TextBox _txtLdlMol;
        private TextBox _txtLdlMg;
        private Label _lblLdlMmol;
        private Label _lblLdlMg;
        private Button _btnShowCCS;
        private ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five CCS options share _optAnginaPectorisQ32015_CheckedChanged, and the three older
        /// options share _optAnginaPectoris_CheckedChanged. Both LDL boxes and the checkbox share
        /// Ldl_Changed, and the Bestimmt option also raises EnabledChanged. The mg box accepts at
        /// most 5 characters and the mmol box 9.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DmpAnamnesisKhkControl));
            this.grpAnamnesisKhk = new GroupBox();
            this._lblLDLCholesterin = new Label();
            this._pnlAnginaPectoris = new Panel();
            this._optAnginaPectorisCCSIV = new DeselectableRadioButton();
            this._optAnginaPectorisCCSIII = new DeselectableRadioButton();
            this._optAnginaPectorisCCSII = new DeselectableRadioButton();
            this._optAnginaPectorisCCSI = new DeselectableRadioButton();
            this._optAnginaPectorisNo = new DeselectableRadioButton();
            this._pnlLDLCholesterin = new Panel();
            this._txtLdlMol = new TextBox();
            this._txtLdlMg = new TextBox();
            this._lblLdlMmol = new Label();
            this._lblLdlMg = new Label();
            this._chkLdlNichtBestimmt = new CheckBox();
            this._lblSerumElectrolyte = new Label();
            this._pnlSerumElectrolyte = new Panel();
            this._optSerumElectrolyteDisappointed = new DeselectableRadioButton();
            this._optSerumElectrolyteAppointed = new DeselectableRadioButton();
            this._lblAnginaPectoris = new Label();
            this._pnlAnginaPectorisPreQ32015 = new Panel();
            this._optAnginaPectorisNoPreQ32015 = new DeselectableRadioButton();
            this._optAnginaPectorisAtypical = new DeselectableRadioButton();
            this._optAnginaPectorisTypical = new DeselectableRadioButton();
            this._btnShowCCS = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.grpAnamnesisKhk.SuspendLayout();
            this._pnlAnginaPectoris.SuspendLayout();
            this._pnlLDLCholesterin.SuspendLayout();
            this._pnlSerumElectrolyte.SuspendLayout();
            this._pnlAnginaPectorisPreQ32015.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAnamnesisKhk
            // 
            this.grpAnamnesisKhk.Controls.Add(this._btnShowCCS);
            this.grpAnamnesisKhk.Controls.Add(this._lblLDLCholesterin);
            this.grpAnamnesisKhk.Controls.Add(this._pnlAnginaPectoris);
            this.grpAnamnesisKhk.Controls.Add(this._pnlLDLCholesterin);
            this.grpAnamnesisKhk.Controls.Add(this._lblSerumElectrolyte);
            this.grpAnamnesisKhk.Controls.Add(this._pnlSerumElectrolyte);
            this.grpAnamnesisKhk.Controls.Add(this._lblAnginaPectoris);
            this.grpAnamnesisKhk.Controls.Add(this._pnlAnginaPectorisPreQ32015);
            this.grpAnamnesisKhk.Dock = DockStyle.Fill;
            this.grpAnamnesisKhk.Location = new Point(3, 3);
            this.grpAnamnesisKhk.Name = "grpAnamnesisKhk";
            this.grpAnamnesisKhk.Size = new Size(744, 125);
            this.grpAnamnesisKhk.TabIndex = 0;
            this.grpAnamnesisKhk.TabStop = false;
            this.grpAnamnesisKhk.Text = "KHK";
            // 
            // _lblLDLCholesterin
            // 
            this._lblLDLCholesterin.AutoSize = true;
            this._lblLDLCholesterin.Location = new Point(6, 72);
            this._lblLDLCholesterin.Name = "_lblLDLCholesterin";
            this._lblLDLCholesterin.Size = new Size(85, 13);
            this._lblLDLCholesterin.TabIndex = 5;
            this._lblLDLCholesterin.Text = "LDL-Cholesterin:";
            // 
            // _pnlAnginaPectoris
            // 
            this._pnlAnginaPectoris.Controls.Add(this._optAnginaPectorisCCSIV);
            this._pnlAnginaPectoris.Controls.Add(this._optAnginaPectorisCCSIII);
            this._pnlAnginaPectoris.Controls.Add(this._optAnginaPectorisCCSII);
            this._pnlAnginaPectoris.Controls.Add(this._optAnginaPectorisCCSI);
            this._pnlAnginaPectoris.Controls.Add(this._optAnginaPectorisNo);
            this._pnlAnginaPectoris.Location = new Point(104, 19);
            this._pnlAnginaPectoris.Name = "_pnlAnginaPectoris";
            this._pnlAnginaPectoris.Size = new Size(331, 20);
            this._pnlAnginaPectoris.TabIndex = 1;
            // 
            // _optAnginaPectorisCCSIV
            // 
            this._optAnginaPectorisCCSIV.AutoSize = true;
            this._optAnginaPectorisCCSIV.Location = new Point(252, 1);
            this._optAnginaPectorisCCSIV.Name = "_optAnginaPectorisCCSIV";
            this._optAnginaPectorisCCSIV.Size = new Size(59, 17);
            this._optAnginaPectorisCCSIV.TabIndex = 4;
            this._optAnginaPectorisCCSIV.TabStop = true;
            this._optAnginaPectorisCCSIV.Text = "CCS IV";
            this._optAnginaPectorisCCSIV.UseVisualStyleBackColor = true;
            this._optAnginaPectorisCCSIV.CheckedChanged += new EventHandler(this._optAnginaPectorisQ32015_CheckedChanged);
            // 
            // _optAnginaPectorisCCSIII
            // 
            this._optAnginaPectorisCCSIII.AutoSize = true;
            this._optAnginaPectorisCCSIII.Location = new Point(188, 1);
            this._optAnginaPectorisCCSIII.Name = "_optAnginaPectorisCCSIII";
            this._optAnginaPectorisCCSIII.Size = new Size(58, 17);
            this._optAnginaPectorisCCSIII.TabIndex = 3;
            this._optAnginaPectorisCCSIII.TabStop = true;
            this._optAnginaPectorisCCSIII.Text = "CCS III";
            this._optAnginaPectorisCCSIII.UseVisualStyleBackColor = true;
            this._optAnginaPectorisCCSIII.CheckedChanged += new EventHandler(this._optAnginaPectorisQ32015_CheckedChanged);
            // 
            // _optAnginaPectorisCCSII
            // 
            this._optAnginaPectorisCCSII.AutoSize = true;
            this._optAnginaPectorisCCSII.Location = new Point(127, 1);
            this._optAnginaPectorisCCSII.Name = "_optAnginaPectorisCCSII";
            this._optAnginaPectorisCCSII.Size = new Size(55, 17);
            this._optAnginaPectorisCCSII.TabIndex = 2;
            this._optAnginaPectorisCCSII.TabStop = true;
            this._optAnginaPectorisCCSII.Text = "CCS II";
            this._optAnginaPectorisCCSII.UseVisualStyleBackColor = true;
            this._optAnginaPectorisCCSII.CheckedChanged += new EventHandler(this._optAnginaPectorisQ32015_CheckedChanged);
            // 
            // _optAnginaPectorisCCSI
            // 
            this._optAnginaPectorisCCSI.AutoSize = true;
            this._optAnginaPectorisCCSI.Location = new Point(69, 1);
            this._optAnginaPectorisCCSI.Name = "_optAnginaPectorisCCSI";
            this._optAnginaPectorisCCSI.Size = new Size(52, 17);
            this._optAnginaPectorisCCSI.TabIndex = 1;
            this._optAnginaPectorisCCSI.TabStop = true;
            this._optAnginaPectorisCCSI.Text = "CCS I";
            this._optAnginaPectorisCCSI.UseVisualStyleBackColor = true;
            this._optAnginaPectorisCCSI.CheckedChanged += new EventHandler(this._optAnginaPectorisQ32015_CheckedChanged);
            // 
            // _optAnginaPectorisNo
            // 
            this._optAnginaPectorisNo.AutoSize = true;
            this._optAnginaPectorisNo.Location = new Point(1, 1);
            this._optAnginaPectorisNo.Name = "_optAnginaPectorisNo";
            this._optAnginaPectorisNo.Size = new Size(47, 17);
            this._optAnginaPectorisNo.TabIndex = 0;
            this._optAnginaPectorisNo.TabStop = true;
            this._optAnginaPectorisNo.Text = "Nein";
            this._optAnginaPectorisNo.UseVisualStyleBackColor = true;
            this._optAnginaPectorisNo.CheckedChanged += new EventHandler(this._optAnginaPectorisQ32015_CheckedChanged);
            // 
            // _pnlLDLCholesterin
            // 
            this._pnlLDLCholesterin.Controls.Add(this._txtLdlMol);
            this._pnlLDLCholesterin.Controls.Add(this._txtLdlMg);
            this._pnlLDLCholesterin.Controls.Add(this._lblLdlMmol);
            this._pnlLDLCholesterin.Controls.Add(this._lblLdlMg);
            this._pnlLDLCholesterin.Controls.Add(this._chkLdlNichtBestimmt);
            this._pnlLDLCholesterin.Location = new Point(104, 69);
            this._pnlLDLCholesterin.Name = "_pnlLDLCholesterin";
            this._pnlLDLCholesterin.Size = new Size(330, 53);
            this._pnlLDLCholesterin.TabIndex = 3;
            // 
            // _txtLdlMol
            // 
            this._txtLdlMol.Location = new Point(101, 26);
            this._txtLdlMol.MaxLength = 9;
            this._txtLdlMol.Name = "_txtLdlMol";
            this._txtLdlMol.Size = new Size(50, 20);
            this._txtLdlMol.TabIndex = 2;
            this._txtLdlMol.TextChanged += new EventHandler(this.Ldl_Changed);
            // 
            // _txtLdlMg
            // 
            this._txtLdlMg.Location = new Point(101, 0);
            this._txtLdlMg.MaxLength = 5;
            this._txtLdlMg.Name = "_txtLdlMg";
            this._txtLdlMg.Size = new Size(50, 20);
            this._txtLdlMg.TabIndex = 1;
            this._txtLdlMg.TextChanged += new EventHandler(this.Ldl_Changed);
            // 
            // _lblLdlMmol
            // 
            this._lblLdlMmol.AutoSize = true;
            this._lblLdlMmol.Location = new Point(155, 29);
            this._lblLdlMmol.Name = "_lblLdlMmol";
            this._lblLdlMmol.Size = new Size(38, 13);
            this._lblLdlMmol.TabIndex = 29;
            this._lblLdlMmol.Text = "mmol/l";
            this._lblLdlMmol.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lblLdlMg
            // 
            this._lblLdlMg.AutoSize = true;
            this._lblLdlMg.Location = new Point(155, 3);
            this._lblLdlMg.Name = "_lblLdlMg";
            this._lblLdlMg.Size = new Size(34, 13);
            this._lblLdlMg.TabIndex = 28;
            this._lblLdlMg.Text = "mg/dl";
            this._lblLdlMg.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _chkLdlNichtBestimmt
            // 
            this._chkLdlNichtBestimmt.AutoSize = true;
            this._chkLdlNichtBestimmt.Location = new Point(0, 2);
            this._chkLdlNichtBestimmt.Name = "_chkLdlNichtBestimmt";
            this._chkLdlNichtBestimmt.Size = new Size(95, 17);
            this._chkLdlNichtBestimmt.TabIndex = 0;
            this._chkLdlNichtBestimmt.Text = "Nicht bestimmt";
            this._chkLdlNichtBestimmt.UseVisualStyleBackColor = true;
            this._chkLdlNichtBestimmt.CheckedChanged += new EventHandler(this.Ldl_Changed);
            // 
            // _lblSerumElectrolyte
            // 
            this._lblSerumElectrolyte.AutoSize = true;
            this._lblSerumElectrolyte.Location = new Point(6, 48);
            this._lblSerumElectrolyte.Name = "_lblSerumElectrolyte";
            this._lblSerumElectrolyte.Size = new Size(92, 13);
            this._lblSerumElectrolyte.TabIndex = 3;
            this._lblSerumElectrolyte.Text = "Serum-Elektrolyte:";
            // 
            // _pnlSerumElectrolyte
            // 
            this._pnlSerumElectrolyte.Controls.Add(this._optSerumElectrolyteDisappointed);
            this._pnlSerumElectrolyte.Controls.Add(this._optSerumElectrolyteAppointed);
            this._pnlSerumElectrolyte.Location = new Point(104, 45);
            this._pnlSerumElectrolyte.Name = "_pnlSerumElectrolyte";
            this._pnlSerumElectrolyte.Size = new Size(194, 20);
            this._pnlSerumElectrolyte.TabIndex = 2;
            // 
            // _optSerumElectrolyteDisappointed
            // 
            this._optSerumElectrolyteDisappointed.AutoSize = true;
            this._optSerumElectrolyteDisappointed.Location = new Point(69, 1);
            this._optSerumElectrolyteDisappointed.Name = "_optSerumElectrolyteDisappointed";
            this._optSerumElectrolyteDisappointed.Size = new Size(94, 17);
            this._optSerumElectrolyteDisappointed.TabIndex = 1;
            this._optSerumElectrolyteDisappointed.TabStop = true;
            this._optSerumElectrolyteDisappointed.Text = "Nicht bestimmt";
            this._optSerumElectrolyteDisappointed.UseVisualStyleBackColor = true;
            this._optSerumElectrolyteDisappointed.CheckedChanged += new EventHandler(this._optSerumElectrolyte_CheckedChanged);
            // 
            // _optSerumElectrolyteAppointed
            // 
            this._optSerumElectrolyteAppointed.AutoSize = true;
            this._optSerumElectrolyteAppointed.Location = new Point(1, 1);
            this._optSerumElectrolyteAppointed.Name = "_optSerumElectrolyteAppointed";
            this._optSerumElectrolyteAppointed.Size = new Size(67, 17);
            this._optSerumElectrolyteAppointed.TabIndex = 0;
            this._optSerumElectrolyteAppointed.TabStop = true;
            this._optSerumElectrolyteAppointed.Text = "Bestimmt";
            this._optSerumElectrolyteAppointed.UseVisualStyleBackColor = true;
            this._optSerumElectrolyteAppointed.CheckedChanged += new EventHandler(this._optSerumElectrolyte_CheckedChanged);
            this._optSerumElectrolyteAppointed.EnabledChanged += new EventHandler(this._optSerumElectrolyteAppointed_EnabledChanged);
            // 
            // _lblAnginaPectoris
            // 
            this._lblAnginaPectoris.AutoSize = true;
            this._lblAnginaPectoris.Location = new Point(6, 22);
            this._lblAnginaPectoris.Name = "_lblAnginaPectoris";
            this._lblAnginaPectoris.Size = new Size(83, 13);
            this._lblAnginaPectoris.TabIndex = 1;
            this._lblAnginaPectoris.Text = "Angina pectoris:";
            // 
            // _pnlAnginaPectorisPreQ32015
            // 
            this._pnlAnginaPectorisPreQ32015.Controls.Add(this._optAnginaPectorisNoPreQ32015);
            this._pnlAnginaPectorisPreQ32015.Controls.Add(this._optAnginaPectorisAtypical);
            this._pnlAnginaPectorisPreQ32015.Controls.Add(this._optAnginaPectorisTypical);
            this._pnlAnginaPectorisPreQ32015.Location = new Point(104, 19);
            this._pnlAnginaPectorisPreQ32015.Name = "_pnlAnginaPectorisPreQ32015";
            this._pnlAnginaPectorisPreQ32015.Size = new Size(194, 20);
            this._pnlAnginaPectorisPreQ32015.TabIndex = 0;
            // 
            // _optAnginaPectorisNoPreQ32015
            // 
            this._optAnginaPectorisNoPreQ32015.AutoSize = true;
            this._optAnginaPectorisNoPreQ32015.Location = new Point(140, 1);
            this._optAnginaPectorisNoPreQ32015.Name = "_optAnginaPectorisNoPreQ32015";
            this._optAnginaPectorisNoPreQ32015.Size = new Size(47, 17);
            this._optAnginaPectorisNoPreQ32015.TabIndex = 2;
            this._optAnginaPectorisNoPreQ32015.TabStop = true;
            this._optAnginaPectorisNoPreQ32015.Text = "Nein";
            this._optAnginaPectorisNoPreQ32015.UseVisualStyleBackColor = true;
            this._optAnginaPectorisNoPreQ32015.CheckedChanged += new EventHandler(this._optAnginaPectoris_CheckedChanged);
            // 
            // _optAnginaPectorisAtypical
            // 
            this._optAnginaPectorisAtypical.AutoSize = true;
            this._optAnginaPectorisAtypical.Location = new Point(69, 1);
            this._optAnginaPectorisAtypical.Name = "_optAnginaPectorisAtypical";
            this._optAnginaPectorisAtypical.Size = new Size(65, 17);
            this._optAnginaPectorisAtypical.TabIndex = 1;
            this._optAnginaPectorisAtypical.TabStop = true;
            this._optAnginaPectorisAtypical.Text = "Atypisch";
            this._optAnginaPectorisAtypical.UseVisualStyleBackColor = true;
            this._optAnginaPectorisAtypical.CheckedChanged += new EventHandler(this._optAnginaPectoris_CheckedChanged);
            // 
            // _optAnginaPectorisTypical
            // 
            this._optAnginaPectorisTypical.AutoSize = true;
            this._optAnginaPectorisTypical.Location = new Point(1, 1);
            this._optAnginaPectorisTypical.Name = "_optAnginaPectorisTypical";
            this._optAnginaPectorisTypical.Size = new Size(62, 17);
            this._optAnginaPectorisTypical.TabIndex = 0;
            this._optAnginaPectorisTypical.TabStop = true;
            this._optAnginaPectorisTypical.Text = "Typisch";
            this._optAnginaPectorisTypical.UseVisualStyleBackColor = true;
            this._optAnginaPectorisTypical.CheckedChanged += new EventHandler(this._optAnginaPectoris_CheckedChanged);
            // 
            // _btnShowCCS
            // 
            this._btnShowCCS.BackColor = Color.Transparent;
            this._btnShowCCS.FlatAppearance.BorderSize = 0;
            this._btnShowCCS.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this._btnShowCCS.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this._btnShowCCS.FlatStyle = FlatStyle.Flat;
            this._btnShowCCS.ForeColor = Color.Transparent;
            this._btnShowCCS.Image = SR.Informationen_16;
            this._btnShowCCS.Location = new Point(481, 16);
            this._btnShowCCS.Name = "_btnShowCCS";
            this.toolTip1.SetToolTip(this._btnShowCCS, resources.GetString("_btnShowCCS.ToolTip"));
            this._btnShowCCS.Size = new Size(22, 24);
            this._btnShowCCS.TabIndex = 20;
            this._btnShowCCS.UseVisualStyleBackColor = false;
            this._btnShowCCS.Click += new EventHandler(this._btnShowCCS_Click);
            // 
            // DmpAnamnesisKhkControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpAnamnesisKhk);
            this.Name = "DmpAnamnesisKhkControl";
            this.Padding = new Padding(3);
            this.Size = new Size(750, 131);
            this.Load += new EventHandler(this.DmpAnamnesisKhkControl_Load);
            this.grpAnamnesisKhk.ResumeLayout(false);
            this.grpAnamnesisKhk.PerformLayout();
            this._pnlAnginaPectoris.ResumeLayout(false);
            this._pnlAnginaPectoris.PerformLayout();
            this._pnlLDLCholesterin.ResumeLayout(false);
            this._pnlLDLCholesterin.PerformLayout();
            this._pnlSerumElectrolyte.ResumeLayout(false);
            this._pnlSerumElectrolyte.PerformLayout();
            this._pnlAnginaPectorisPreQ32015.ResumeLayout(false);
            this._pnlAnginaPectorisPreQ32015.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
