/*
 * Edits the osteoporosis part of a DMP documentation in a WinForms user control. The caller sets
 * Document, which caches its DocumentationOsteoporose object, can set Validator, and then calls
 * InitializeControls to load the stored values into the controls. After that, change handlers
 * write each edit straight back to the osteoporosis object, enable or disable dependent panels and
 * recolor the labels of unanswered mandatory questions. The shared _Initializing flag silences the
 * CheckedChanged handlers while code sets controls itself. IsFirstDocumentation decides which pair
 * of fracture and fall properties the fracture and falls fields read and write.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Anamnesis
{
	[System.ComponentModel.ToolboxItem(false)]
	public class DmpAnamnesisOstControl : UserControl
	{
		private DmpDocumentationDocument _Document;
		private Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationOsteoporose _OstDocument;
		private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation.DmpGuiValidationTool _Validator;
		/// <summary>
		/// True while code sets controls itself; CheckedChanged handlers then return at once, and
		/// UpdateDependentControls will not clear the prophylaxis answer.
		/// </summary>
		private bool _Initializing;
		private System.ComponentModel.IContainer components;

		private GroupBox _grpOsteoporose;
		private TableLayoutPanel _layout;
		private Label _lblFracture;
		private Label _lblFractureLocations;
		private Label _lblFalls;
		private Label _lblFallRisk;
		private Label _lblFallProphylaxis;
		private Label _lblRegularPhysicalTraining;
		private FlowLayoutPanel _pnlFracture;
		private FlowLayoutPanel _pnlFractureLocations;
		private FlowLayoutPanel _pnlFallRisk;
		private FlowLayoutPanel _pnlFallProphylaxis;
		private FlowLayoutPanel _pnlRegularPhysicalTraining;
		private DeselectableRadioButton _optFractureYes;
		private DeselectableRadioButton _optFractureNo;
		private DeselectableRadioButton _optFallRiskYes;
		private DeselectableRadioButton _optFallRiskNo;
		private DeselectableRadioButton _optProphylaxisYes;
		private DeselectableRadioButton _optProphylaxisNo;
		private CheckBox _chkProximalFemur;
		private CheckBox _chkSingularVertebral;
		private CheckBox _chkMultipleVertebral;
		private CheckBox _chkPelvis;
		private CheckBox _chkHumerus;
		private CheckBox _chkRadius;
		private CheckBox _chkOther;
		private CheckBox _chkTrainingYes;
		private CheckBox _chkTrainingNo;
		private CheckBox _chkTrainingNotPossible;
		private TextBox _txtFalls;

		public DmpAnamnesisOstControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setting null clears both the document and the cached osteoporosis part. Controls are not
		/// refreshed until InitializeControls runs.
		/// </summary>
		internal DmpDocumentationDocument Document
		{
			get { return _Document; }
			set
			{
				_Document = value;
				_OstDocument = value == null ? null : value.DocumentationOsteoporose;
			}
		}

		internal Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation.DmpGuiValidationTool Validator
		{
			get { return _Validator; }
			set { _Validator = value; }
		}

		/// <summary>
		/// Does nothing when no osteoporosis part is set. Otherwise it loads every field with the
		/// handlers silenced, then recolors the labels.
		/// </summary>
		public void InitializeControls()
		{
			if (_OstDocument == null) return;
			_Initializing = true;
			// A null IsFirstDocumentation is treated as a follow-up documentation.
			var firstDocumentation = _OstDocument.IsFirstDocumentation.GetValueOrDefault(false);
			var fractureValue = firstDocumentation ? _OstDocument.FractureLast12Months : _OstDocument.NewFractureSinceLastDocumentation;
			_lblFracture.Text = firstDocumentation ? "Osteoporosebedingte Fraktur in den letzten 12 Monaten:" : "Neue osteoporosebedingte Fraktur seit der letzten Dokumentation:";
			SetBooleanButtons(fractureValue, _optFractureYes, _optFractureNo);
			_lblFalls.Text = firstDocumentation ? "Stürze in den letzten 6 Monaten (0–99):" : "Stürze seit der letzten Dokumentation (0–99):";
			var falls = firstDocumentation ? _OstDocument.FallsLast6Months : _OstDocument.FallsSinceLastDocumentation;
			_txtFalls.Text = falls.HasValue ? falls.Value.ToString() : string.Empty;
			var locations = _OstDocument.FractureLocations;
			_chkProximalFemur.Checked = locations.ProximalFemur.GetValueOrDefault(false);
			_chkSingularVertebral.Checked = locations.SingularVertebral.GetValueOrDefault(false);
			_chkMultipleVertebral.Checked = locations.MultipleVertebral.GetValueOrDefault(false);
			_chkPelvis.Checked = locations.Pelvis.GetValueOrDefault(false);
			_chkHumerus.Checked = locations.Humerus.GetValueOrDefault(false);
			_chkRadius.Checked = locations.Radius.GetValueOrDefault(false);
			_chkOther.Checked = locations.Other.GetValueOrDefault(false);
			SetBooleanButtons(_OstDocument.IncreasedFallRiskAge70, _optFallRiskYes, _optFallRiskNo);
			SetBooleanButtons(_OstDocument.FallProphylaxisRecommended, _optProphylaxisYes, _optProphylaxisNo);
			// The two checkboxes No and Not possible together encode NeinNichtMoeglich, which
			// checks both. Any other value, such as KeineAngabe, leaves all three boxes cleared.
			_chkTrainingYes.Checked = _OstDocument.RegularPhysicalTraining == RegularSportsTraining.Ja;
			_chkTrainingNo.Checked = _OstDocument.RegularPhysicalTraining == RegularSportsTraining.Nein || _OstDocument.RegularPhysicalTraining == RegularSportsTraining.NeinNichtMoeglich;
			_chkTrainingNotPossible.Checked = _OstDocument.RegularPhysicalTraining == RegularSportsTraining.NichtMoeglich || _OstDocument.RegularPhysicalTraining == RegularSportsTraining.NeinNichtMoeglich;
			// The fall-risk question is enabled only for a patient aged 70 or more on CompareDate,
			// and only here.
			_pnlFallRisk.Enabled = IsPatientAtLeast70();
			// This runs while _Initializing is still true, so a stored prophylaxis answer is kept
			// even when the loaded falls and risk would disable its panel.
			UpdateDependentControls();
			_Initializing = false;
			ValidateMandatoryFields();
		}

		/// <summary>
		/// Maps null to both buttons unchecked, true to Yes only and false to No only.
		/// </summary>
		private static void SetBooleanButtons(bool? value, RadioButton yes, RadioButton no)
		{
			yes.Checked = value.GetValueOrDefault(false);
			no.Checked = value.HasValue && !value.Value;
		}

		/// <summary>
		/// Both buttons share this handler, so it may run once for each button that changes. The
		/// value is read from both buttons, not from sender.
		/// </summary>
		private void _optFracture_CheckedChanged(object sender, EventArgs e)
		{
			if (_Initializing) return;
			var value = GetBooleanValue(_optFractureYes, _optFractureNo);
			if (_OstDocument.IsFirstDocumentation.GetValueOrDefault(false))
				_OstDocument.FractureLast12Months = value;
			else
				_OstDocument.NewFractureSinceLastDocumentation = value;
			// Only an explicit No clears the locations. A deselected answer (null) keeps them,
			// although the location panel is disabled.
			if (value == false) ClearFractureLocations();
			UpdateDependentControls();
			Validate(_pnlFracture);
			Validate(_pnlFractureLocations);
		}

		/// <summary>
		/// Every change copies all seven boxes into the model, whichever box raised the event.
		/// </summary>
		private void _fractureLocation_CheckedChanged(object sender, EventArgs e)
		{
			if (_Initializing) return;
			var locations = _OstDocument.FractureLocations;
			locations.ProximalFemur = _chkProximalFemur.Checked;
			locations.SingularVertebral = _chkSingularVertebral.Checked;
			locations.MultipleVertebral = _chkMultipleVertebral.Checked;
			locations.Pelvis = _chkPelvis.Checked;
			locations.Humerus = _chkHumerus.Checked;
			locations.Radius = _chkRadius.Checked;
			locations.Other = _chkOther.Checked;
			Validate(_pnlFractureLocations);
			ValidateMandatoryFields();
		}

		/// <summary>
		/// This has no _Initializing guard because it runs on leaving the field, not on Checked
		/// changes. Blank text stores null and "7" stores 7. MaxLength 2 still allows "-1" or "ab",
		/// which are reported and leave the model unchanged.
		/// </summary>
		private void _txtFalls_Validated(object sender, EventArgs e)
		{
			int falls;
			int? value;
			if (string.IsNullOrWhiteSpace(_txtFalls.Text))
				value = null;
			else if (int.TryParse(_txtFalls.Text, out falls) && falls >= 0)
				value = falls;
			else
			{
				// The error is reported only when a validator is set.
				if (_Validator != null) _Validator.ReportFieldError(_txtFalls, "Die Anzahl der Stürze muss eine ganze Zahl zwischen 0 und 99 sein.");
				return;
			}
			if (_OstDocument.IsFirstDocumentation.GetValueOrDefault(false)) _OstDocument.FallsLast6Months = value;
			else _OstDocument.FallsSinceLastDocumentation = value;
			UpdateDependentControls();
			Validate(_txtFalls);
			Validate(_pnlFallProphylaxis);
		}

		/// <summary>
		/// Changing the fall risk can enable or disable the prophylaxis question.
		/// </summary>
		private void _optFallRisk_CheckedChanged(object sender, EventArgs e)
		{
			if (_Initializing) return;
			_OstDocument.IncreasedFallRiskAge70 = GetBooleanValue(_optFallRiskYes, _optFallRiskNo);
			UpdateDependentControls();
			Validate(_pnlFallRisk);
			Validate(_pnlFallProphylaxis);
		}

		private void _optProphylaxis_CheckedChanged(object sender, EventArgs e)
		{
			if (_Initializing) return;
			_OstDocument.FallProphylaxisRecommended = GetBooleanValue(_optProphylaxisYes, _optProphylaxisNo);
			Validate(_pnlFallProphylaxis);
			ValidateMandatoryFields();
		}

		/// <summary>
		/// Yes excludes the other two boxes, but No and Not possible can be checked together. The
		/// flag is raised so that the boxes unchecked here do not re-enter this handler. Example:
		/// No plus Not possible stores NeinNichtMoeglich, and no box checked stores KeineAngabe.
		/// </summary>
		private void _training_CheckedChanged(object sender, EventArgs e)
		{
			if (_Initializing) return;
			_Initializing = true;
			// Unchecking Yes matches neither branch, so it only re-derives the stored value.
			if (sender == _chkTrainingYes && _chkTrainingYes.Checked)
			{
				_chkTrainingNo.Checked = false;
				_chkTrainingNotPossible.Checked = false;
			}
			else if (sender == _chkTrainingNo || sender == _chkTrainingNotPossible)
			{
				if (((CheckBox)sender).Checked) _chkTrainingYes.Checked = false;
			}
			if (_chkTrainingYes.Checked) _OstDocument.RegularPhysicalTraining = RegularSportsTraining.Ja;
			else if (_chkTrainingNo.Checked && _chkTrainingNotPossible.Checked) _OstDocument.RegularPhysicalTraining = RegularSportsTraining.NeinNichtMoeglich;
			else if (_chkTrainingNo.Checked) _OstDocument.RegularPhysicalTraining = RegularSportsTraining.Nein;
			else if (_chkTrainingNotPossible.Checked) _OstDocument.RegularPhysicalTraining = RegularSportsTraining.NichtMoeglich;
			else _OstDocument.RegularPhysicalTraining = RegularSportsTraining.KeineAngabe;
			_Initializing = false;
			Validate(_pnlRegularPhysicalTraining);
			ValidateMandatoryFields();
		}

		/// <summary>
		/// Yes takes priority if both are checked. Neither checked gives null, meaning unanswered.
		/// </summary>
		private static bool? GetBooleanValue(RadioButton yes, RadioButton no)
		{
			if (yes.Checked) return true;
			if (no.Checked) return false;
			return null;
		}

		/// <summary>
		/// Fracture locations apply only when fracture is Yes. Prophylaxis applies when the falls
		/// text parses to more than 0 or fall risk is Yes. For example, "3" enables it, while "0",
		/// blank or "x" do not.
		/// </summary>
		private void UpdateDependentControls()
		{
			var hasFracture = _optFractureYes.Checked;
			_pnlFractureLocations.Enabled = hasFracture;
			var falls = 0;
			var hasFalls = int.TryParse(_txtFalls.Text, out falls) && falls > 0;
			var hasRiskAtLeast70 = hasFalls || _optFallRiskYes.Checked;
			// Outside initialization, losing the condition clears both prophylaxis buttons and
			// sets the stored recommendation to null.
			if (!hasRiskAtLeast70 && !_Initializing)
			{
				_optProphylaxisYes.Checked = false;
				_optProphylaxisNo.Checked = false;
				_OstDocument.FallProphylaxisRecommended = null;
			}
			_pnlFallProphylaxis.Enabled = hasRiskAtLeast70;
			ValidateMandatoryFields();
		}

		/// <summary>
		/// The handlers stay silent for all seven boxes, so the model flags are cleared here
		/// directly. The flag is reset to false at the end, so calling this while _Initializing is
		/// already true would end that suppression early.
		/// </summary>
		private void ClearFractureLocations()
		{
			_Initializing = true;
			_chkProximalFemur.Checked = false;
			_chkSingularVertebral.Checked = false;
			_chkMultipleVertebral.Checked = false;
			_chkPelvis.Checked = false;
			_chkHumerus.Checked = false;
			_chkRadius.Checked = false;
			_chkOther.Checked = false;
			var locations = _OstDocument.FractureLocations;
			locations.ProximalFemur = false;
			locations.SingularVertebral = false;
			locations.MultipleVertebral = false;
			locations.Pelvis = false;
			locations.Humerus = false;
			locations.Radius = false;
			locations.Other = false;
			_Initializing = false;
		}

		/// <summary>
		/// Age is counted on CompareDate. A missing patient or an unparseable birth date gives
		/// false. Example: a birthday one day after CompareDate's month and day, 70 years earlier,
		/// gives a year difference of 70, but AddYears(-70) falls before the birth date, so age
		/// becomes 69 and the result is false.
		/// </summary>
		private bool IsPatientAtLeast70()
		{
			if (_Document == null || _Document.CurrentPatient == null) return false;
			var birthDate = Dorrezo.Evlerio.Services.Dmp.Contract.DmpBirthDateHelper.ParsePatientBirthDate(_Document.CurrentPatient.BirthDate);
			if (!birthDate.HasValue) return false;
			var compareDate = _OstDocument.CompareDate.Date;
			var age = compareDate.Year - birthDate.Value.Year;
			if (birthDate.Value.Date > compareDate.AddYears(-age)) age--;
			return age >= 70;
		}

		/// <summary>
		/// Per-field validation runs only with a validator, but the labels are always recolored.
		/// </summary>
		private void Validate(Control control)
		{
			if (_Validator != null) _Validator.ValidateField(control);
			ValidateMandatoryFields();
		}

		/// <summary>
		/// A label gets MANDATORY_COLOR while its question is enabled and unanswered; a disabled
		/// panel counts as answered. Fracture and training are always required. Locations count as
		/// answered through the model's HasAnySelection.
		/// </summary>
		private void ValidateMandatoryFields()
		{
			_lblFracture.ForeColor = _optFractureYes.Checked || _optFractureNo.Checked ? DmpUtilities.NON_MANDATORY_COLOR : DmpUtilities.MANDATORY_COLOR;
			_lblFractureLocations.ForeColor = !_pnlFractureLocations.Enabled || (_OstDocument != null && _OstDocument.FractureLocations.HasAnySelection) ? DmpUtilities.NON_MANDATORY_COLOR : DmpUtilities.MANDATORY_COLOR;
			_lblFallRisk.ForeColor = !_pnlFallRisk.Enabled || _optFallRiskYes.Checked || _optFallRiskNo.Checked ? DmpUtilities.NON_MANDATORY_COLOR : DmpUtilities.MANDATORY_COLOR;
			_lblFallProphylaxis.ForeColor = !_pnlFallProphylaxis.Enabled || _optProphylaxisYes.Checked || _optProphylaxisNo.Checked ? DmpUtilities.NON_MANDATORY_COLOR : DmpUtilities.MANDATORY_COLOR;
			_lblRegularPhysicalTraining.ForeColor = _chkTrainingYes.Checked || _chkTrainingNo.Checked || _chkTrainingNotPossible.Checked ? DmpUtilities.NON_MANDATORY_COLOR : DmpUtilities.MANDATORY_COLOR;
		}

		/// <summary>
		/// Releases the component container before the base control disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout in code as a two-column table with a 310-pixel label column and six
		/// rows. Each Yes/No radio pair sits in its own panel, so WinForms keeps the pairs
		/// independent of each other. Handlers are attached on creation, so setting Checked later
		/// raises them.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			_grpOsteoporose = new GroupBox();
			_layout = new TableLayoutPanel();
			_lblFracture = CreateLabel("Fraktur:");
			_lblFractureLocations = CreateLabel("Lokalisation der Fraktur:");
			_lblFalls = CreateLabel("Stürze (0–99):");
			_lblFallRisk = CreateLabel("Teilnehmer ab 70 Jahre: erhöhtes Sturzrisiko:");
			_lblFallProphylaxis = CreateLabel("Sturzprophylaxemaßnahme empfohlen:");
			_lblRegularPhysicalTraining = CreateLabel("Regelmäßiges körperliches Training:");
			_pnlFracture = CreatePanel("_pnlOstFracture");
			_optFractureYes = CreateRadio("Ja", _optFracture_CheckedChanged);
			_optFractureNo = CreateRadio("Nein", _optFracture_CheckedChanged);
			_pnlFracture.Controls.AddRange(new Control[] { _optFractureYes, _optFractureNo });
			_pnlFractureLocations = CreatePanel("_pnlOstFractureLocations");
			_chkProximalFemur = CreateCheck("Proximale Femurfraktur", _fractureLocation_CheckedChanged);
			_chkSingularVertebral = CreateCheck("Singuläre Wirbelkörperfraktur", _fractureLocation_CheckedChanged);
			_chkMultipleVertebral = CreateCheck("Multiple Wirbelkörperfrakturen", _fractureLocation_CheckedChanged);
			_chkPelvis = CreateCheck("Beckenfraktur", _fractureLocation_CheckedChanged);
			_chkHumerus = CreateCheck("Humerusfraktur", _fractureLocation_CheckedChanged);
			_chkRadius = CreateCheck("Radiusfraktur", _fractureLocation_CheckedChanged);
			_chkOther = CreateCheck("Andere", _fractureLocation_CheckedChanged);
			_pnlFractureLocations.Controls.AddRange(new Control[] { _chkProximalFemur, _chkSingularVertebral, _chkMultipleVertebral, _chkPelvis, _chkHumerus, _chkRadius, _chkOther });
			_txtFalls = new TextBox();
			_txtFalls.Name = "_txtOstFalls";
			_txtFalls.MaxLength = 2;
			_txtFalls.Width = 45;
			_txtFalls.Validated += _txtFalls_Validated;
			_pnlFallRisk = CreatePanel("_pnlOstIncreasedFallRiskAge70");
			_optFallRiskYes = CreateRadio("Ja", _optFallRisk_CheckedChanged);
			_optFallRiskNo = CreateRadio("Nein", _optFallRisk_CheckedChanged);
			_pnlFallRisk.Controls.AddRange(new Control[] { _optFallRiskYes, _optFallRiskNo });
			_pnlFallProphylaxis = CreatePanel("_pnlOstFallProphylaxisRecommended");
			_optProphylaxisYes = CreateRadio("Ja", _optProphylaxis_CheckedChanged);
			_optProphylaxisNo = CreateRadio("Nein", _optProphylaxis_CheckedChanged);
			_pnlFallProphylaxis.Controls.AddRange(new Control[] { _optProphylaxisYes, _optProphylaxisNo });
			_pnlRegularPhysicalTraining = CreatePanel("_pnlOstRegularPhysicalTraining");
			_chkTrainingYes = CreateCheck("Ja", _training_CheckedChanged);
			_chkTrainingNo = CreateCheck("Nein", _training_CheckedChanged);
			_chkTrainingNotPossible = CreateCheck("Nicht möglich", _training_CheckedChanged);
			_pnlRegularPhysicalTraining.Controls.AddRange(new Control[] { _chkTrainingYes, _chkTrainingNo, _chkTrainingNotPossible });
			_layout.ColumnCount = 2;
			_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 310));
			_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			_layout.Dock = DockStyle.Fill;
			_layout.AutoSize = true;
			AddRow(0, _lblFracture, _pnlFracture);
			AddRow(1, _lblFractureLocations, _pnlFractureLocations);
			AddRow(2, _lblFalls, _txtFalls);
			AddRow(3, _lblFallRisk, _pnlFallRisk);
			AddRow(4, _lblFallProphylaxis, _pnlFallProphylaxis);
			AddRow(5, _lblRegularPhysicalTraining, _pnlRegularPhysicalTraining);
			_grpOsteoporose.Text = "Osteoporose";
			_grpOsteoporose.Dock = DockStyle.Top;
			_grpOsteoporose.AutoSize = true;
			_grpOsteoporose.Controls.Add(_layout);
			BackColor = System.Drawing.Color.White;
			Controls.Add(_grpOsteoporose);
			Dock = DockStyle.Top;
			AutoSize = true;
			Name = "DmpAnamnesisOstControl";
		}

		/// <summary>
		/// Each call appends one AutoSize row style, so rows should be added once each, in
		/// ascending order.
		/// </summary>
		private void AddRow(int row, Control label, Control value)
		{
			_layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_layout.Controls.Add(label, 0, row);
			_layout.Controls.Add(value, 1, row);
		}

		private static Label CreateLabel(string text)
		{
			return new Label { AutoSize = true, Text = text, Margin = new Padding(6, 7, 3, 3) };
		}

		private static FlowLayoutPanel CreatePanel(string name)
		{
			return new FlowLayoutPanel { Name = name, AutoSize = true, Dock = DockStyle.Fill, WrapContents = true };
		}

		private static DeselectableRadioButton CreateRadio(string text, EventHandler handler)
		{
			var radio = new DeselectableRadioButton { AutoSize = true, Text = text };
			radio.CheckedChanged += handler;
			return radio;
		}

		private static CheckBox CreateCheck(string text, EventHandler handler)
		{
			var check = new CheckBox { AutoSize = true, Text = text };
			check.CheckedChanged += handler;
			return check;
		}
	}
}
