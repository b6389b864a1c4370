using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.TreatmentPlan
{
    /// <summary>
    /// Edits the asthma part of a treatment plan: the written self-management plan (yes, no, or
    /// not possible for other reasons) and, on documentations before Q2 2019, the referral.
    /// Document must be set before InitializeControls. The panels carry the names the validator
    /// maps to the documentation's fields (ControlPropertyMap).
    /// </summary>
    [ToolboxItem(false)]
    public class DmpTreatmentPlanAsthmaControl : UserControl
    {
        private DmpDocumentationDocument _Document;
        private DmpDocumentationAsthma _AsthmaDocument;
        private DmpGuiValidationTool _Validator;
        private bool _Initializing;

        private readonly Label _lblWrittenSelfManagementPlan = new Label();
        private readonly Panel _pnlWrittenSelfManagementPlan = new Panel();
        private readonly RadioButton _optWrittenSelfManagementPlanYes = new RadioButton();
        private readonly RadioButton _optWrittenSelfManagementPlanNo = new RadioButton();
        private readonly CheckBox _chkWrittenSelfManagementPlanOther = new CheckBox();
        private readonly Label _lblAsthmaReferal = new Label();
        private readonly Panel _pnlAsthmaReferal = new Panel();
        private readonly RadioButton _optAsthmaReferalYes = new RadioButton();
        private readonly RadioButton _optAsthmaReferalNo = new RadioButton();

        public DmpTreatmentPlanAsthmaControl()
        {
            InitializeComponent();
        }

        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                _AsthmaDocument = _Document.DocumentationAsthma;
            }
        }

        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        public void InitializeControls()
        {
            _Initializing = true;
            try
            {
                DmpTripleValue plan = _AsthmaDocument.WrittenSelfManagementPlan ?? new DmpTripleValue();
                _AsthmaDocument.WrittenSelfManagementPlan = plan;
                _optWrittenSelfManagementPlanYes.Checked = plan.YesNo == true;
                _optWrittenSelfManagementPlanNo.Checked = plan.YesNo == false;
                _chkWrittenSelfManagementPlanOther.Checked = plan.Other == true;

                bool referralShown = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(_AsthmaDocument);
                _lblAsthmaReferal.Visible = referralShown;
                _pnlAsthmaReferal.Visible = referralShown;
                if (referralShown)
                {
                    _optAsthmaReferalYes.Checked = _AsthmaDocument.AsthmaReferal == true;
                    _optAsthmaReferalNo.Checked = _AsthmaDocument.AsthmaReferal == false;
                }
            }
            finally
            {
                _Initializing = false;
            }
            ValidateMandatoryFields();
        }

        private void ValidateMandatoryFields()
        {
            DmpTripleValue plan = _AsthmaDocument.WrittenSelfManagementPlan;
            bool planAnswered = plan != null && (plan.YesNo.HasValue || plan.Other == true);
            _lblWrittenSelfManagementPlan.ForeColor = planAnswered ? DmpUtilities.NON_MANDATORY_COLOR : DmpUtilities.MANDATORY_COLOR;
            if (_pnlAsthmaReferal.Visible)
            {
                _lblAsthmaReferal.ForeColor = _AsthmaDocument.AsthmaReferal.HasValue ? DmpUtilities.NON_MANDATORY_COLOR : DmpUtilities.MANDATORY_COLOR;
            }
        }

        private void WrittenSelfManagementPlan_Changed(object sender, EventArgs e)
        {
            if (_Initializing || _AsthmaDocument == null)
                return;
            DmpTripleValue plan = _AsthmaDocument.WrittenSelfManagementPlan ?? new DmpTripleValue();
            plan.YesNo = _optWrittenSelfManagementPlanYes.Checked ? true : _optWrittenSelfManagementPlanNo.Checked ? (bool?)false : null;
            plan.Other = _chkWrittenSelfManagementPlanOther.Checked;
            _AsthmaDocument.WrittenSelfManagementPlan = plan;
            if (Validator != null)
                Validator.ValidateField(_pnlWrittenSelfManagementPlan);
            ValidateMandatoryFields();
        }

        private void AsthmaReferal_Changed(object sender, EventArgs e)
        {
            if (_Initializing || _AsthmaDocument == null)
                return;
            _AsthmaDocument.AsthmaReferal = _optAsthmaReferalYes.Checked ? true : _optAsthmaReferalNo.Checked ? (bool?)false : null;
            if (Validator != null)
                Validator.ValidateField(_pnlAsthmaReferal);
            ValidateMandatoryFields();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            _lblWrittenSelfManagementPlan.Text = "Schriftlicher Selbstmanagementplan";
            _lblWrittenSelfManagementPlan.Location = new Point(6, 9);
            _lblWrittenSelfManagementPlan.Size = new Size(260, 17);
            _pnlWrittenSelfManagementPlan.Name = "_pnlWrittenSelfManagementPlan";
            _pnlWrittenSelfManagementPlan.Location = new Point(270, 3);
            _pnlWrittenSelfManagementPlan.Size = new Size(460, 26);
            AddChoice(_pnlWrittenSelfManagementPlan, _optWrittenSelfManagementPlanYes, "Ja", 0);
            AddChoice(_pnlWrittenSelfManagementPlan, _optWrittenSelfManagementPlanNo, "Nein", 70);
            _chkWrittenSelfManagementPlanOther.Text = "aus anderen Gründen nicht";
            _chkWrittenSelfManagementPlanOther.Location = new Point(150, 3);
            _chkWrittenSelfManagementPlanOther.AutoSize = true;
            _pnlWrittenSelfManagementPlan.Controls.Add(_chkWrittenSelfManagementPlanOther);
            _optWrittenSelfManagementPlanYes.CheckedChanged += WrittenSelfManagementPlan_Changed;
            _optWrittenSelfManagementPlanNo.CheckedChanged += WrittenSelfManagementPlan_Changed;
            _chkWrittenSelfManagementPlanOther.CheckedChanged += WrittenSelfManagementPlan_Changed;

            _lblAsthmaReferal.Text = "Asthmabezogene Über- bzw. Einweisung veranlasst";
            _lblAsthmaReferal.Location = new Point(6, 41);
            _lblAsthmaReferal.Size = new Size(260, 17);
            _pnlAsthmaReferal.Name = "_pnlAsthmaReferal";
            _pnlAsthmaReferal.Location = new Point(270, 35);
            _pnlAsthmaReferal.Size = new Size(460, 26);
            AddChoice(_pnlAsthmaReferal, _optAsthmaReferalYes, "Ja", 0);
            AddChoice(_pnlAsthmaReferal, _optAsthmaReferalNo, "Nein", 70);
            _optAsthmaReferalYes.CheckedChanged += AsthmaReferal_Changed;
            _optAsthmaReferalNo.CheckedChanged += AsthmaReferal_Changed;

            Controls.Add(_lblWrittenSelfManagementPlan);
            Controls.Add(_pnlWrittenSelfManagementPlan);
            Controls.Add(_lblAsthmaReferal);
            Controls.Add(_pnlAsthmaReferal);
            Name = "DmpTreatmentPlanAsthmaControl";
            Size = new Size(743, 76);
            ResumeLayout(false);
        }

        private static void AddChoice(Panel panel, RadioButton option, string text, int x)
        {
            option.Text = text;
            option.Location = new Point(x, 3);
            option.AutoSize = true;
            panel.Controls.Add(option);
        }
    }
}
