namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Anamnesis
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
    using Dorrezo.Evlerio.Services.Dmp.Contract;

    /// <summary>
    /// The general anamnesis data every DMP documentation shares: body height (m), weight (kg),
    /// blood pressure (mmHg), serum creatinine (mg/dl or µmol/l, or not determined), smoker and
    /// the secondary disorders. Values are written to DocumentationGeneral as they are entered and
    /// each field is validated through the controls the validator maps (ControlPropertyMap).
    /// </summary>
    [ToolboxItem(false)]
    public class DmpCommonDataAnamnesisControl : UserControl
    {
        private DmpDocumentationDocument _Document;
        private DmpGuiValidationTool _Validator;
        private bool _Initializing;

        private readonly Label _lblBodyHeightM = new Label();
        private readonly TextBox _txtBodyHeight = new TextBox();
        private readonly Label _lblWeightKg = new Label();
        private readonly TextBox _txtWeight = new TextBox();
        private readonly Label _lblBloodPressureMmhg = new Label();
        private readonly TextBox _txtSystolic = new TextBox();
        private readonly TextBox _txtDiastolic = new TextBox();
        private readonly Label _lblSerumCreatinineMg = new Label();
        private readonly TextBox _txtSerumCreatinineMg = new TextBox();
        private readonly Label _lblSerumCreatinineMol = new Label();
        private readonly TextBox _txtSerumCreatinineMol = new TextBox();
        private readonly CheckBox _chkSerumCreatinineNotSpecified = new CheckBox();
        private readonly Panel _pnlSmoker = new Panel();
        private readonly RadioButton _optSmokerYes = new RadioButton();
        private readonly RadioButton _optSmokerNo = new RadioButton();
        private readonly Label _lblSecondaryDisorders = new Label();
        private readonly FlowLayoutPanel _pnlSecondaryDisorders = new FlowLayoutPanel();
        private readonly CheckBox[] _SecondaryDisorderBoxes;

        private static readonly string[] SecondaryDisorderNames =
        {
            "ArterialHypertension", "LipometabolicDisorder", "DiabetesMellitus", "Khk", "Avk",
            "ChronCardiacInsufficiency", "Stroke", "AsthmaBronchiale", "Copd", "NotSpecified"
        };
        private static readonly string[] SecondaryDisorderTexts =
        {
            "Arterielle Hypertonie", "Fettstoffwechselstörung", "Diabetes mellitus", "KHK", "AVK",
            "Chronische Herzinsuffizienz", "Schlaganfall", "Asthma bronchiale", "COPD", "Keine der genannten"
        };

        public DmpCommonDataAnamnesisControl()
        {
            _SecondaryDisorderBoxes = new CheckBox[SecondaryDisorderNames.Length];
            InitializeComponent();
        }

        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set { _Document = value; }
        }

        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        private DmpDocumentationGeneral General
        {
            get { return _Document.DocumentationGeneral; }
        }

        public void InitializeControls()
        {
            _Initializing = true;
            try
            {
                CultureInfo culture = CultureInfo.CurrentCulture;
                _txtBodyHeight.Text = General.BodyHeight.HasValue ? General.BodyHeight.Value.ToString("0.00", culture) : string.Empty;
                _txtWeight.Text = General.Weight.HasValue ? General.Weight.Value.ToString(culture) : string.Empty;
                _txtSystolic.Text = General.BloodPressureSystolic.HasValue ? General.BloodPressureSystolic.Value.ToString(culture) : string.Empty;
                _txtDiastolic.Text = General.BloodPressureDiastolic.HasValue ? General.BloodPressureDiastolic.Value.ToString(culture) : string.Empty;
                _txtSerumCreatinineMg.Text = General.SerumCreatinineMg.HasValue ? General.SerumCreatinineMg.Value.ToString("0.0#", culture) : string.Empty;
                _txtSerumCreatinineMol.Text = General.SerumCreatinineMol.HasValue ? General.SerumCreatinineMol.Value.ToString(culture) : string.Empty;
                _chkSerumCreatinineNotSpecified.Checked = General.SerumCreatinineNotSpecified == true;
                _optSmokerYes.Checked = General.IsSmoker == true;
                _optSmokerNo.Checked = General.IsSmoker == false;
                if (General.SecondaryDisorders == null)
                    General.SecondaryDisorders = new DmpSecondaryDisorders();
                for (int i = 0; i < SecondaryDisorderNames.Length; i++)
                {
                    bool? value = (bool?)typeof(DmpSecondaryDisorders).GetProperty(SecondaryDisorderNames[i]).GetValue(General.SecondaryDisorders, null);
                    _SecondaryDisorderBoxes[i].Checked = value == true;
                }
            }
            finally
            {
                _Initializing = false;
            }
        }

        private static decimal? ReadDecimal(TextBox box)
        {
            decimal value;
            return decimal.TryParse(box.Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : (decimal?)null;
        }

        private static int? ReadInt(TextBox box)
        {
            int value;
            return int.TryParse(box.Text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out value) ? value : (int?)null;
        }

        private void Validate(Control field)
        {
            if (Validator != null)
                Validator.ValidateField(field);
        }

        private void BodyHeight_Changed(object sender, EventArgs e)
        {
            if (_Initializing) return;
            General.BodyHeight = ReadDecimal(_txtBodyHeight);
            Validate(_lblBodyHeightM);
        }

        private void Weight_Changed(object sender, EventArgs e)
        {
            if (_Initializing) return;
            General.Weight = ReadInt(_txtWeight);
            Validate(_lblWeightKg);
        }

        private void BloodPressure_Changed(object sender, EventArgs e)
        {
            if (_Initializing) return;
            General.BloodPressureSystolic = ReadInt(_txtSystolic);
            General.BloodPressureDiastolic = ReadInt(_txtDiastolic);
            Validate(_lblBloodPressureMmhg);
        }

        private void SerumCreatinine_Changed(object sender, EventArgs e)
        {
            if (_Initializing) return;
            General.SerumCreatinineMg = ReadDecimal(_txtSerumCreatinineMg);
            General.SerumCreatinineMol = ReadInt(_txtSerumCreatinineMol);
            General.SerumCreatinineNotSpecified = _chkSerumCreatinineNotSpecified.Checked;
            Validate(_lblSerumCreatinineMg);
            Validate(_lblSerumCreatinineMol);
        }

        private void Smoker_Changed(object sender, EventArgs e)
        {
            if (_Initializing) return;
            General.IsSmoker = _optSmokerYes.Checked ? true : _optSmokerNo.Checked ? (bool?)false : null;
            Validate(_pnlSmoker);
        }

        private void SecondaryDisorder_Changed(object sender, EventArgs e)
        {
            if (_Initializing) return;
            if (General.SecondaryDisorders == null)
                General.SecondaryDisorders = new DmpSecondaryDisorders();
            for (int i = 0; i < SecondaryDisorderNames.Length; i++)
            {
                typeof(DmpSecondaryDisorders).GetProperty(SecondaryDisorderNames[i]).SetValue(General.SecondaryDisorders, (bool?)_SecondaryDisorderBoxes[i].Checked, null);
            }
            Validate(_lblSecondaryDisorders);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            int y = 6;
            AddRow(_lblBodyHeightM, "_lblBodyHeightM", "Körpergröße (m)", ref y, _txtBodyHeight);
            AddRow(_lblWeightKg, "_lblWeightKg", "Körpergewicht (kg)", ref y, _txtWeight);
            AddRow(_lblBloodPressureMmhg, "_lblBloodPressureMmhg", "Blutdruck (mmHg, systolisch / diastolisch)", ref y, _txtSystolic, _txtDiastolic);
            AddRow(_lblSerumCreatinineMg, "_lblSerumCreatinineMg", "Serum-Kreatinin (mg/dl)", ref y, _txtSerumCreatinineMg);
            AddRow(_lblSerumCreatinineMol, "_lblSerumCreatinineMol", "Serum-Kreatinin (µmol/l)", ref y, _txtSerumCreatinineMol, _chkSerumCreatinineNotSpecified);
            _chkSerumCreatinineNotSpecified.Text = "nicht bestimmt";
            _chkSerumCreatinineNotSpecified.AutoSize = true;

            Label smoker = new Label { Text = "Raucher", Location = new Point(6, y + 3), Size = new Size(250, 17) };
            _pnlSmoker.Name = "_pnlSmoker";
            _pnlSmoker.Location = new Point(260, y);
            _pnlSmoker.Size = new Size(200, 24);
            _optSmokerYes.Text = "Ja";
            _optSmokerYes.Location = new Point(0, 2);
            _optSmokerYes.AutoSize = true;
            _optSmokerNo.Text = "Nein";
            _optSmokerNo.Location = new Point(70, 2);
            _optSmokerNo.AutoSize = true;
            _pnlSmoker.Controls.Add(_optSmokerYes);
            _pnlSmoker.Controls.Add(_optSmokerNo);
            Controls.Add(smoker);
            Controls.Add(_pnlSmoker);
            y += 28;

            _lblSecondaryDisorders.Name = "_lblSecondaryDisorders";
            _lblSecondaryDisorders.Text = "Begleiterkrankungen";
            _lblSecondaryDisorders.Location = new Point(6, y + 3);
            _lblSecondaryDisorders.Size = new Size(250, 17);
            _pnlSecondaryDisorders.Location = new Point(260, y);
            _pnlSecondaryDisorders.Size = new Size(480, 50);
            for (int i = 0; i < SecondaryDisorderNames.Length; i++)
            {
                _SecondaryDisorderBoxes[i] = new CheckBox { Text = SecondaryDisorderTexts[i], AutoSize = true };
                _SecondaryDisorderBoxes[i].CheckedChanged += SecondaryDisorder_Changed;
                _pnlSecondaryDisorders.Controls.Add(_SecondaryDisorderBoxes[i]);
            }
            Controls.Add(_lblSecondaryDisorders);
            Controls.Add(_pnlSecondaryDisorders);

            _txtBodyHeight.TextChanged += BodyHeight_Changed;
            _txtWeight.TextChanged += Weight_Changed;
            _txtSystolic.TextChanged += BloodPressure_Changed;
            _txtDiastolic.TextChanged += BloodPressure_Changed;
            _txtSerumCreatinineMg.TextChanged += SerumCreatinine_Changed;
            _txtSerumCreatinineMol.TextChanged += SerumCreatinine_Changed;
            _chkSerumCreatinineNotSpecified.CheckedChanged += SerumCreatinine_Changed;
            _optSmokerYes.CheckedChanged += Smoker_Changed;
            _optSmokerNo.CheckedChanged += Smoker_Changed;

            Name = "DmpCommonDataAnamnesisControl";
            Size = new Size(749, 190);
            ResumeLayout(false);
        }

        private void AddRow(Label label, string name, string text, ref int y, params Control[] inputs)
        {
            label.Name = name;
            label.Text = text;
            label.Location = new Point(6, y + 3);
            label.Size = new Size(250, 17);
            Controls.Add(label);
            int x = 260;
            foreach (Control input in inputs)
            {
                input.Location = new Point(x, y);
                if (input is TextBox)
                    input.Width = 70;
                Controls.Add(input);
                x += (input is TextBox ? 70 : input.Width) + 8;
            }
            y += 26;
        }
    }
}
