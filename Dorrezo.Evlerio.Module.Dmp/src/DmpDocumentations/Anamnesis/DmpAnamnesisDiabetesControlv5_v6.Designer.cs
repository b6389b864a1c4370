namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Anamnesis
{
    partial class DmpAnamnesisDiabetesControlv5_v6
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource _bsDiabetes;
        private System.Windows.Forms.Label _lblHbA1cValue;
        private System.Windows.Forms.Label _lblHbA1cProzent;
        private System.Windows.Forms.Label _lblPathUrinAlbuminExpulsion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _txtHbA1cValuePerc;
        private System.Windows.Forms.Panel _pnlPathUrinAlbuminExpulsion;
        private DeselectableRadioButton _optPathUrinAlbuminExpulsionNotExamined;
        private DeselectableRadioButton _optPathUrinAlbuminExpulsionNo;
        private DeselectableRadioButton _optPathUrinAlbuminExpulsionYes;
        private System.Windows.Forms.GroupBox _grpFootStatus;
        private System.Windows.Forms.Panel _pnlAdditionalRiskForUlcus;
        private DeselectableRadioButton _optAdditionalRiskForUlcusNotEvaluated;
        private DeselectableRadioButton _optAdditionalRiskForUlcusYes;
        private DeselectableRadioButton _optAdditionalRiskForUlcusNo;
        private System.Windows.Forms.Label _lblAdditionalRiskForUlcus;
        private System.Windows.Forms.Panel _pnlPulseStatus;
        private DeselectableRadioButton _optPulseStatusNotEvaluated;
        private DeselectableRadioButton _optPulseStatusConspicuous;
        private DeselectableRadioButton _optPulseStatusInconspicuous;
        private System.Windows.Forms.Label _lblPulseStatus;
        private System.Windows.Forms.Panel _pnlEsthesiometry;
        private DeselectableRadioButton _optEsthesiometryStatusNotEvaluated;
        private DeselectableRadioButton _optEsthesiometryStatusConspicuous;
        private DeselectableRadioButton _optEsthesiometryStatusInconspicuous;
        private System.Windows.Forms.Label _lblEsthesiometryStatus;
        private System.Windows.Forms.CheckBox _chkDiabeticNephropathy;
        private System.Windows.Forms.CheckBox _chkDiabeticNeuropathy;
        private System.Windows.Forms.CheckBox _chkDiabeticRetinopathy;
        private System.Windows.Forms.Label _lblHbA1cMol;
        private System.Windows.Forms.TextBox _txtHbA1cValueMol;
        private System.Windows.Forms.Label _lblEgfr;
        private System.Windows.Forms.Panel _pnlEgfr;
        private System.Windows.Forms.TextBox _txtEgfrKof;
        private System.Windows.Forms.Label _lblEgfrKof;
        private System.Windows.Forms.CheckBox _chkEgfrNotSpecified;
        private System.Windows.Forms.Label _lblInjectionSite;
        private DeselectableRadioButton _optInjectionSiteInconspicuous;
        private DeselectableRadioButton _optInjectionSiteConspicuous;
        private DeselectableRadioButton _optInjectionSiteNotEvaluated;
        private System.Windows.Forms.GroupBox grpDiabetes;
        private System.Windows.Forms.Panel _pnlInjectionSite;
        private System.Windows.Forms.Panel _pnlHbA1c;
        private System.Windows.Forms.GroupBox _grpAdditionalRiskForUlcusDetails;
        private System.Windows.Forms.CheckBox cbPriorAmputation;
        private System.Windows.Forms.CheckBox cbPriorUlcus;
        private System.Windows.Forms.CheckBox cbHyperKeratosisWithBleeding;
        private System.Windows.Forms.CheckBox cbFootDeformity;
        private System.Windows.Forms.Panel _pnlWoundInfection;
        private DeselectableRadioButton _optWoundInfectionNotEvaluated;
        private DeselectableRadioButton _optWoundInfectionYes;
        private DeselectableRadioButton _optWoundInfectionNo;
        private System.Windows.Forms.Label lblWoundInfection;
        private System.Windows.Forms.Panel _pnlUlcus;
        private DeselectableRadioButton _optUlkusDeep;
        private DeselectableRadioButton _optUlkusNotEvaluated;
        private DeselectableRadioButton _optUlkusSuperficial;
        private DeselectableRadioButton _optUlkusNo;
        private System.Windows.Forms.Label lblUlkus;
        private System.Windows.Forms.GroupBox _grpIntervalFootstatus;
        private DeselectableRadioButton _optQuarterlyOrMore;
        private DeselectableRadioButton _optBiannually;
        private DeselectableRadioButton _optAnnually;
        private System.Windows.Forms.Button _btnShowFootInspectionIntervalTable;
        private System.Windows.Forms.Button btnShowFootStateMessage;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnShowUlcusMsg;
        private System.Windows.Forms.Button btnFootCheckMsg;


        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmpAnamnesisDiabetesControlv5_v6));
            this._lblHbA1cValue = new System.Windows.Forms.Label();
            this._lblHbA1cProzent = new System.Windows.Forms.Label();
            this._lblPathUrinAlbuminExpulsion = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._txtHbA1cValuePerc = new System.Windows.Forms.TextBox();
            this._pnlPathUrinAlbuminExpulsion = new System.Windows.Forms.Panel();
            this._optPathUrinAlbuminExpulsionNotExamined = new DeselectableRadioButton();
            this._optPathUrinAlbuminExpulsionNo = new DeselectableRadioButton();
            this._optPathUrinAlbuminExpulsionYes = new DeselectableRadioButton();
            this._grpFootStatus = new System.Windows.Forms.GroupBox();
            this.btnFootCheckMsg = new System.Windows.Forms.Button();
            this.btnShowUlcusMsg = new System.Windows.Forms.Button();
            this.btnShowFootStateMessage = new System.Windows.Forms.Button();
            this._pnlWoundInfection = new System.Windows.Forms.Panel();
            this._optWoundInfectionNotEvaluated = new DeselectableRadioButton();
            this._optWoundInfectionYes = new DeselectableRadioButton();
            this._optWoundInfectionNo = new DeselectableRadioButton();
            this.lblWoundInfection = new System.Windows.Forms.Label();
            this._pnlUlcus = new System.Windows.Forms.Panel();
            this._optUlkusDeep = new DeselectableRadioButton();
            this._optUlkusNotEvaluated = new DeselectableRadioButton();
            this._optUlkusSuperficial = new DeselectableRadioButton();
            this._optUlkusNo = new DeselectableRadioButton();
            this.lblUlkus = new System.Windows.Forms.Label();
            this._pnlAdditionalRiskForUlcus = new System.Windows.Forms.Panel();
            this._optAdditionalRiskForUlcusNotEvaluated = new DeselectableRadioButton();
            this._optAdditionalRiskForUlcusYes = new DeselectableRadioButton();
            this._optAdditionalRiskForUlcusNo = new DeselectableRadioButton();
            this._lblAdditionalRiskForUlcus = new System.Windows.Forms.Label();
            this._pnlPulseStatus = new System.Windows.Forms.Panel();
            this._optPulseStatusNotEvaluated = new DeselectableRadioButton();
            this._optPulseStatusConspicuous = new DeselectableRadioButton();
            this._optPulseStatusInconspicuous = new DeselectableRadioButton();
            this._lblPulseStatus = new System.Windows.Forms.Label();
            this._pnlEsthesiometry = new System.Windows.Forms.Panel();
            this._optEsthesiometryStatusNotEvaluated = new DeselectableRadioButton();
            this._optEsthesiometryStatusConspicuous = new DeselectableRadioButton();
            this._optEsthesiometryStatusInconspicuous = new DeselectableRadioButton();
            this._lblEsthesiometryStatus = new System.Windows.Forms.Label();
            this._chkDiabeticNephropathy = new System.Windows.Forms.CheckBox();
            this._chkDiabeticNeuropathy = new System.Windows.Forms.CheckBox();
            this._chkDiabeticRetinopathy = new System.Windows.Forms.CheckBox();
            this._lblHbA1cMol = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._btnShowFootInspectionIntervalTable = new System.Windows.Forms.Button();
            this._txtHbA1cValueMol = new System.Windows.Forms.TextBox();
            this._lblEgfr = new System.Windows.Forms.Label();
            this._pnlEgfr = new System.Windows.Forms.Panel();
            this._txtEgfrKof = new System.Windows.Forms.TextBox();
            this._lblEgfrKof = new System.Windows.Forms.Label();
            this._chkEgfrNotSpecified = new System.Windows.Forms.CheckBox();
            this._lblInjectionSite = new System.Windows.Forms.Label();
            this.grpDiabetes = new System.Windows.Forms.GroupBox();
            this._grpIntervalFootstatus = new System.Windows.Forms.GroupBox();
            this._optQuarterlyOrMore = new DeselectableRadioButton();
            this._optBiannually = new DeselectableRadioButton();
            this._optAnnually = new DeselectableRadioButton();
            this._grpAdditionalRiskForUlcusDetails = new System.Windows.Forms.GroupBox();
            this.cbPriorAmputation = new System.Windows.Forms.CheckBox();
            this.cbPriorUlcus = new System.Windows.Forms.CheckBox();
            this.cbHyperKeratosisWithBleeding = new System.Windows.Forms.CheckBox();
            this.cbFootDeformity = new System.Windows.Forms.CheckBox();
            this._pnlHbA1c = new System.Windows.Forms.Panel();
            this._pnlInjectionSite = new System.Windows.Forms.Panel();
            this._optInjectionSiteNotEvaluated = new DeselectableRadioButton();
            this._optInjectionSiteInconspicuous = new DeselectableRadioButton();
            this._optInjectionSiteConspicuous = new DeselectableRadioButton();
            this._bsDiabetes = new System.Windows.Forms.BindingSource(this.components);
            this._pnlPathUrinAlbuminExpulsion.SuspendLayout();
            this._grpFootStatus.SuspendLayout();
            this._pnlWoundInfection.SuspendLayout();
            this._pnlUlcus.SuspendLayout();
            this._pnlAdditionalRiskForUlcus.SuspendLayout();
            this._pnlPulseStatus.SuspendLayout();
            this._pnlEsthesiometry.SuspendLayout();
            this._pnlEgfr.SuspendLayout();
            this.grpDiabetes.SuspendLayout();
            this._grpIntervalFootstatus.SuspendLayout();
            this._grpAdditionalRiskForUlcusDetails.SuspendLayout();
            this._pnlHbA1c.SuspendLayout();
            this._pnlInjectionSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsDiabetes)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblHbA1cValue
            // 
            this._lblHbA1cValue.AutoSize = true;
            this._lblHbA1cValue.Location = new System.Drawing.Point(6, 22);
            this._lblHbA1cValue.Name = "_lblHbA1cValue";
            this._lblHbA1cValue.Size = new System.Drawing.Size(69, 13);
            this._lblHbA1cValue.TabIndex = 0;
            this._lblHbA1cValue.Text = "HbA1c-Wert:";
            this._lblHbA1cValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblHbA1cProzent
            // 
            this._lblHbA1cProzent.AutoSize = true;
            this._lblHbA1cProzent.Location = new System.Drawing.Point(57, 6);
            this._lblHbA1cProzent.Name = "_lblHbA1cProzent";
            this._lblHbA1cProzent.Size = new System.Drawing.Size(15, 13);
            this._lblHbA1cProzent.TabIndex = 2;
            this._lblHbA1cProzent.Text = "%";
            this._lblHbA1cProzent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblPathUrinAlbuminExpulsion
            // 
            this._lblPathUrinAlbuminExpulsion.AutoSize = true;
            this._lblPathUrinAlbuminExpulsion.Location = new System.Drawing.Point(233, 22);
            this._lblPathUrinAlbuminExpulsion.Name = "_lblPathUrinAlbuminExpulsion";
            this._lblPathUrinAlbuminExpulsion.Size = new System.Drawing.Size(209, 13);
            this._lblPathUrinAlbuminExpulsion.TabIndex = 3;
            this._lblPathUrinAlbuminExpulsion.Text = "Pathologische Urin-Albumin-Ausscheidung:";
            this._lblPathUrinAlbuminExpulsion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Spätfolgen:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _txtHbA1cValuePerc
            // 
            this._txtHbA1cValuePerc.Location = new System.Drawing.Point(3, 3);
            this._txtHbA1cValuePerc.MaxLength = 4;
            this._txtHbA1cValuePerc.Name = "_txtHbA1cValuePerc";
            this._txtHbA1cValuePerc.Size = new System.Drawing.Size(48, 20);
            this._txtHbA1cValuePerc.TabIndex = 0;
            this._txtHbA1cValuePerc.TextChanged += new System.EventHandler(this.HbA1cValue_TextChanged);
            // 
            // _pnlPathUrinAlbuminExpulsion
            // 
            this._pnlPathUrinAlbuminExpulsion.Controls.Add(this._optPathUrinAlbuminExpulsionNotExamined);
            this._pnlPathUrinAlbuminExpulsion.Controls.Add(this._optPathUrinAlbuminExpulsionNo);
            this._pnlPathUrinAlbuminExpulsion.Controls.Add(this._optPathUrinAlbuminExpulsionYes);
            this._pnlPathUrinAlbuminExpulsion.Location = new System.Drawing.Point(448, 19);
            this._pnlPathUrinAlbuminExpulsion.Name = "_pnlPathUrinAlbuminExpulsion";
            this._pnlPathUrinAlbuminExpulsion.Size = new System.Drawing.Size(193, 20);
            this._pnlPathUrinAlbuminExpulsion.TabIndex = 1;
            // 
            // _optPathUrinAlbuminExpulsionNotExamined
            // 
            this._optPathUrinAlbuminExpulsionNotExamined.AutoSize = true;
            this._optPathUrinAlbuminExpulsionNotExamined.Location = new System.Drawing.Point(91, 1);
            this._optPathUrinAlbuminExpulsionNotExamined.Name = "_optPathUrinAlbuminExpulsionNotExamined";
            this._optPathUrinAlbuminExpulsionNotExamined.Size = new System.Drawing.Size(101, 17);
            this._optPathUrinAlbuminExpulsionNotExamined.TabIndex = 2;
            this._optPathUrinAlbuminExpulsionNotExamined.TabStop = true;
            this._optPathUrinAlbuminExpulsionNotExamined.Text = "nicht untersucht";
            this._optPathUrinAlbuminExpulsionNotExamined.UseVisualStyleBackColor = true;
            this._optPathUrinAlbuminExpulsionNotExamined.CheckedChanged += new System.EventHandler(this._optPathUrinAlbuminExpulsion_CheckedChanged);
            // 
            // _optPathUrinAlbuminExpulsionNo
            // 
            this._optPathUrinAlbuminExpulsionNo.AutoSize = true;
            this._optPathUrinAlbuminExpulsionNo.Location = new System.Drawing.Point(40, 1);
            this._optPathUrinAlbuminExpulsionNo.Name = "_optPathUrinAlbuminExpulsionNo";
            this._optPathUrinAlbuminExpulsionNo.Size = new System.Drawing.Size(45, 17);
            this._optPathUrinAlbuminExpulsionNo.TabIndex = 1;
            this._optPathUrinAlbuminExpulsionNo.TabStop = true;
            this._optPathUrinAlbuminExpulsionNo.Text = "nein";
            this._optPathUrinAlbuminExpulsionNo.UseVisualStyleBackColor = true;
            this._optPathUrinAlbuminExpulsionNo.CheckedChanged += new System.EventHandler(this._optPathUrinAlbuminExpulsion_CheckedChanged);
            // 
            // _optPathUrinAlbuminExpulsionYes
            // 
            this._optPathUrinAlbuminExpulsionYes.AutoSize = true;
            this._optPathUrinAlbuminExpulsionYes.Location = new System.Drawing.Point(3, 1);
            this._optPathUrinAlbuminExpulsionYes.Name = "_optPathUrinAlbuminExpulsionYes";
            this._optPathUrinAlbuminExpulsionYes.Size = new System.Drawing.Size(33, 17);
            this._optPathUrinAlbuminExpulsionYes.TabIndex = 0;
            this._optPathUrinAlbuminExpulsionYes.TabStop = true;
            this._optPathUrinAlbuminExpulsionYes.Text = "ja";
            this._optPathUrinAlbuminExpulsionYes.UseVisualStyleBackColor = true;
            this._optPathUrinAlbuminExpulsionYes.CheckedChanged += new System.EventHandler(this._optPathUrinAlbuminExpulsion_CheckedChanged);
            // 
            // _grpFootStatus
            // 
            this._grpFootStatus.Controls.Add(this.btnFootCheckMsg);
            this._grpFootStatus.Controls.Add(this.btnShowUlcusMsg);
            this._grpFootStatus.Controls.Add(this.btnShowFootStateMessage);
            this._grpFootStatus.Controls.Add(this._pnlWoundInfection);
            this._grpFootStatus.Controls.Add(this._pnlUlcus);
            this._grpFootStatus.Controls.Add(this._pnlAdditionalRiskForUlcus);
            this._grpFootStatus.Controls.Add(this._pnlPulseStatus);
            this._grpFootStatus.Controls.Add(this._pnlEsthesiometry);
            this._grpFootStatus.Location = new System.Drawing.Point(6, 128);
            this._grpFootStatus.Name = "_grpFootStatus";
            this._grpFootStatus.Size = new System.Drawing.Size(366, 160);
            this._grpFootStatus.TabIndex = 7;
            this._grpFootStatus.TabStop = false;
            this._grpFootStatus.Text = "Fußstatus";
            // 
            // btnFootCheckMsg
            // 
            this.btnFootCheckMsg.BackColor = System.Drawing.Color.Transparent;
            this.btnFootCheckMsg.FlatAppearance.BorderSize = 0;
            this.btnFootCheckMsg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFootCheckMsg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFootCheckMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFootCheckMsg.ForeColor = System.Drawing.Color.Transparent;
            this.btnFootCheckMsg.Image = global::Dorrezo.Evlerio.Module.Dmp.SR.Informationen_16;
            this.btnFootCheckMsg.Location = new System.Drawing.Point(61, -8);
            this.btnFootCheckMsg.Name = "btnFootCheckMsg";
            this.btnFootCheckMsg.Size = new System.Drawing.Size(22, 24);
            this.btnFootCheckMsg.TabIndex = 22;
            this.toolTip1.SetToolTip(this.btnFootCheckMsg, resources.GetString("btnFootCheckMsg.ToolTip"));
            this.btnFootCheckMsg.UseVisualStyleBackColor = false;
            this.btnFootCheckMsg.Visible = false;
            this.btnFootCheckMsg.Click += new System.EventHandler(this.btnFootCheckMsg_Click);
            // 
            // btnShowUlcusMsg
            // 
            this.btnShowUlcusMsg.BackColor = System.Drawing.Color.Transparent;
            this.btnShowUlcusMsg.FlatAppearance.BorderSize = 0;
            this.btnShowUlcusMsg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShowUlcusMsg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShowUlcusMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowUlcusMsg.ForeColor = System.Drawing.Color.Transparent;
            this.btnShowUlcusMsg.Image = global::Dorrezo.Evlerio.Module.Dmp.SR.Informationen_16;
            this.btnShowUlcusMsg.Location = new System.Drawing.Point(345, 101);
            this.btnShowUlcusMsg.Name = "btnShowUlcusMsg";
            this.btnShowUlcusMsg.Size = new System.Drawing.Size(22, 24);
            this.btnShowUlcusMsg.TabIndex = 21;
            this.toolTip1.SetToolTip(this.btnShowUlcusMsg, resources.GetString("btnShowUlcusMsg.ToolTip"));
            this.btnShowUlcusMsg.UseVisualStyleBackColor = false;
            this.btnShowUlcusMsg.Visible = false;
            this.btnShowUlcusMsg.Click += new System.EventHandler(this.btnShowUlcusMsg_Click);
            // 
            // btnShowFootStateMessage
            // 
            this.btnShowFootStateMessage.BackColor = System.Drawing.Color.Transparent;
            this.btnShowFootStateMessage.FlatAppearance.BorderSize = 0;
            this.btnShowFootStateMessage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShowFootStateMessage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShowFootStateMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowFootStateMessage.ForeColor = System.Drawing.Color.Transparent;
            this.btnShowFootStateMessage.Image = global::Dorrezo.Evlerio.Module.Dmp.SR.Informationen_16;
            this.btnShowFootStateMessage.Location = new System.Drawing.Point(345, 25);
            this.btnShowFootStateMessage.Name = "btnShowFootStateMessage";
            this.btnShowFootStateMessage.Size = new System.Drawing.Size(22, 24);
            this.btnShowFootStateMessage.TabIndex = 20;
            this.toolTip1.SetToolTip(this.btnShowFootStateMessage, resources.GetString("btnShowFootStateMessage.ToolTip"));
            this.btnShowFootStateMessage.UseVisualStyleBackColor = false;
            this.btnShowFootStateMessage.Click += new System.EventHandler(this.btnShowFootStateMessage_Click);
            // 
            // _pnlWoundInfection
            // 
            this._pnlWoundInfection.AutoSize = true;
            this._pnlWoundInfection.Controls.Add(this._optWoundInfectionNotEvaluated);
            this._pnlWoundInfection.Controls.Add(this._optWoundInfectionYes);
            this._pnlWoundInfection.Controls.Add(this._optWoundInfectionNo);
            this._pnlWoundInfection.Controls.Add(this.lblWoundInfection);
            this._pnlWoundInfection.Location = new System.Drawing.Point(1, 129);
            this._pnlWoundInfection.Name = "_pnlWoundInfection";
            this._pnlWoundInfection.Size = new System.Drawing.Size(344, 21);
            this._pnlWoundInfection.TabIndex = 4;
            // 
            // _optWoundInfectionNotEvaluated
            // 
            this._optWoundInfectionNotEvaluated.AutoSize = true;
            this._optWoundInfectionNotEvaluated.Location = new System.Drawing.Point(233, 1);
            this._optWoundInfectionNotEvaluated.Name = "_optWoundInfectionNotEvaluated";
            this._optWoundInfectionNotEvaluated.Size = new System.Drawing.Size(101, 17);
            this._optWoundInfectionNotEvaluated.TabIndex = 2;
            this._optWoundInfectionNotEvaluated.TabStop = true;
            this._optWoundInfectionNotEvaluated.Text = "nicht untersucht";
            this._optWoundInfectionNotEvaluated.UseVisualStyleBackColor = true;
            this._optWoundInfectionNotEvaluated.CheckedChanged += new System.EventHandler(this._optWoundInfection_CheckedChanged);
            // 
            // _optWoundInfectionYes
            // 
            this._optWoundInfectionYes.AutoSize = true;
            this._optWoundInfectionYes.Location = new System.Drawing.Point(171, 1);
            this._optWoundInfectionYes.Name = "_optWoundInfectionYes";
            this._optWoundInfectionYes.Size = new System.Drawing.Size(33, 17);
            this._optWoundInfectionYes.TabIndex = 1;
            this._optWoundInfectionYes.TabStop = true;
            this._optWoundInfectionYes.Text = "ja";
            this._optWoundInfectionYes.UseVisualStyleBackColor = true;
            this._optWoundInfectionYes.CheckedChanged += new System.EventHandler(this._optWoundInfection_CheckedChanged);
            // 
            // _optWoundInfectionNo
            // 
            this._optWoundInfectionNo.AutoSize = true;
            this._optWoundInfectionNo.Location = new System.Drawing.Point(98, 1);
            this._optWoundInfectionNo.Name = "_optWoundInfectionNo";
            this._optWoundInfectionNo.Size = new System.Drawing.Size(45, 17);
            this._optWoundInfectionNo.TabIndex = 0;
            this._optWoundInfectionNo.TabStop = true;
            this._optWoundInfectionNo.Text = "nein";
            this._optWoundInfectionNo.UseVisualStyleBackColor = true;
            this._optWoundInfectionNo.CheckedChanged += new System.EventHandler(this._optWoundInfection_CheckedChanged);
            // 
            // lblWoundInfection
            // 
            this.lblWoundInfection.AutoSize = true;
            this.lblWoundInfection.Location = new System.Drawing.Point(0, 3);
            this.lblWoundInfection.Name = "lblWoundInfection";
            this.lblWoundInfection.Size = new System.Drawing.Size(83, 13);
            this.lblWoundInfection.TabIndex = 0;
            this.lblWoundInfection.Text = "(Wund)Infektion";
            this.lblWoundInfection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlUlcus
            // 
            this._pnlUlcus.AutoSize = true;
            this._pnlUlcus.Controls.Add(this._optUlkusDeep);
            this._pnlUlcus.Controls.Add(this._optUlkusNotEvaluated);
            this._pnlUlcus.Controls.Add(this._optUlkusSuperficial);
            this._pnlUlcus.Controls.Add(this._optUlkusNo);
            this._pnlUlcus.Controls.Add(this.lblUlkus);
            this._pnlUlcus.Location = new System.Drawing.Point(1, 104);
            this._pnlUlcus.Name = "_pnlUlcus";
            this._pnlUlcus.Size = new System.Drawing.Size(344, 21);
            this._pnlUlcus.TabIndex = 3;
            // 
            // _optUlkusDeep
            // 
            this._optUlkusDeep.AutoSize = true;
            this._optUlkusDeep.Location = new System.Drawing.Point(191, 1);
            this._optUlkusDeep.Name = "_optUlkusDeep";
            this._optUlkusDeep.Size = new System.Drawing.Size(39, 17);
            this._optUlkusDeep.TabIndex = 3;
            this._optUlkusDeep.TabStop = true;
            this._optUlkusDeep.Text = "tief";
            this._optUlkusDeep.UseVisualStyleBackColor = true;
            this._optUlkusDeep.CheckedChanged += new System.EventHandler(this._optUlkus_CheckedChanged);
            // 
            // _optUlkusNotEvaluated
            // 
            this._optUlkusNotEvaluated.AutoSize = true;
            this._optUlkusNotEvaluated.Location = new System.Drawing.Point(233, 1);
            this._optUlkusNotEvaluated.Name = "_optUlkusNotEvaluated";
            this._optUlkusNotEvaluated.Size = new System.Drawing.Size(101, 17);
            this._optUlkusNotEvaluated.TabIndex = 2;
            this._optUlkusNotEvaluated.TabStop = true;
            this._optUlkusNotEvaluated.Text = "nicht untersucht";
            this._optUlkusNotEvaluated.UseVisualStyleBackColor = true;
            this._optUlkusNotEvaluated.CheckedChanged += new System.EventHandler(this._optUlkus_CheckedChanged);
            // 
            // _optUlkusSuperficial
            // 
            this._optUlkusSuperficial.AutoSize = true;
            this._optUlkusSuperficial.Location = new System.Drawing.Point(103, 1);
            this._optUlkusSuperficial.Name = "_optUlkusSuperficial";
            this._optUlkusSuperficial.Size = new System.Drawing.Size(85, 17);
            this._optUlkusSuperficial.TabIndex = 1;
            this._optUlkusSuperficial.TabStop = true;
            this._optUlkusSuperficial.Text = "oberflächlich";
            this._optUlkusSuperficial.UseVisualStyleBackColor = true;
            this._optUlkusSuperficial.CheckedChanged += new System.EventHandler(this._optUlkus_CheckedChanged);
            // 
            // _optUlkusNo
            // 
            this._optUlkusNo.AutoSize = true;
            this._optUlkusNo.Location = new System.Drawing.Point(56, 1);
            this._optUlkusNo.Name = "_optUlkusNo";
            this._optUlkusNo.Size = new System.Drawing.Size(45, 17);
            this._optUlkusNo.TabIndex = 0;
            this._optUlkusNo.TabStop = true;
            this._optUlkusNo.Text = "nein";
            this._optUlkusNo.UseVisualStyleBackColor = true;
            this._optUlkusNo.CheckedChanged += new System.EventHandler(this._optUlkus_CheckedChanged);
            // 
            // lblUlkus
            // 
            this.lblUlkus.AutoSize = true;
            this.lblUlkus.Location = new System.Drawing.Point(0, 3);
            this.lblUlkus.Name = "lblUlkus";
            this.lblUlkus.Size = new System.Drawing.Size(34, 13);
            this.lblUlkus.TabIndex = 0;
            this.lblUlkus.Text = "Ulkus";
            this.lblUlkus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlAdditionalRiskForUlcus
            // 
            this._pnlAdditionalRiskForUlcus.AutoSize = true;
            this._pnlAdditionalRiskForUlcus.Controls.Add(this._optAdditionalRiskForUlcusNotEvaluated);
            this._pnlAdditionalRiskForUlcus.Controls.Add(this._optAdditionalRiskForUlcusYes);
            this._pnlAdditionalRiskForUlcus.Controls.Add(this._optAdditionalRiskForUlcusNo);
            this._pnlAdditionalRiskForUlcus.Controls.Add(this._lblAdditionalRiskForUlcus);
            this._pnlAdditionalRiskForUlcus.Location = new System.Drawing.Point(2, 65);
            this._pnlAdditionalRiskForUlcus.Name = "_pnlAdditionalRiskForUlcus";
            this._pnlAdditionalRiskForUlcus.Size = new System.Drawing.Size(344, 35);
            this._pnlAdditionalRiskForUlcus.TabIndex = 2;
            // 
            // _optAdditionalRiskForUlcusNotEvaluated
            // 
            this._optAdditionalRiskForUlcusNotEvaluated.AutoSize = true;
            this._optAdditionalRiskForUlcusNotEvaluated.Location = new System.Drawing.Point(233, 8);
            this._optAdditionalRiskForUlcusNotEvaluated.Name = "_optAdditionalRiskForUlcusNotEvaluated";
            this._optAdditionalRiskForUlcusNotEvaluated.Size = new System.Drawing.Size(101, 17);
            this._optAdditionalRiskForUlcusNotEvaluated.TabIndex = 2;
            this._optAdditionalRiskForUlcusNotEvaluated.TabStop = true;
            this._optAdditionalRiskForUlcusNotEvaluated.Text = "nicht untersucht";
            this._optAdditionalRiskForUlcusNotEvaluated.UseVisualStyleBackColor = true;
            this._optAdditionalRiskForUlcusNotEvaluated.CheckedChanged += new System.EventHandler(this._optAdditionalRiskForUlcus_CheckedChanged);
            // 
            // _optAdditionalRiskForUlcusYes
            // 
            this._optAdditionalRiskForUlcusYes.AutoSize = true;
            this._optAdditionalRiskForUlcusYes.Location = new System.Drawing.Point(171, 8);
            this._optAdditionalRiskForUlcusYes.Name = "_optAdditionalRiskForUlcusYes";
            this._optAdditionalRiskForUlcusYes.Size = new System.Drawing.Size(33, 17);
            this._optAdditionalRiskForUlcusYes.TabIndex = 1;
            this._optAdditionalRiskForUlcusYes.TabStop = true;
            this._optAdditionalRiskForUlcusYes.Text = "ja";
            this._optAdditionalRiskForUlcusYes.UseVisualStyleBackColor = true;
            this._optAdditionalRiskForUlcusYes.CheckedChanged += new System.EventHandler(this._optAdditionalRiskForUlcus_CheckedChanged);
            // 
            // _optAdditionalRiskForUlcusNo
            // 
            this._optAdditionalRiskForUlcusNo.AutoSize = true;
            this._optAdditionalRiskForUlcusNo.Location = new System.Drawing.Point(98, 8);
            this._optAdditionalRiskForUlcusNo.Name = "_optAdditionalRiskForUlcusNo";
            this._optAdditionalRiskForUlcusNo.Size = new System.Drawing.Size(45, 17);
            this._optAdditionalRiskForUlcusNo.TabIndex = 0;
            this._optAdditionalRiskForUlcusNo.TabStop = true;
            this._optAdditionalRiskForUlcusNo.Text = "nein";
            this._optAdditionalRiskForUlcusNo.UseVisualStyleBackColor = true;
            this._optAdditionalRiskForUlcusNo.CheckedChanged += new System.EventHandler(this._optAdditionalRiskForUlcus_CheckedChanged);
            // 
            // _lblAdditionalRiskForUlcus
            // 
            this._lblAdditionalRiskForUlcus.Location = new System.Drawing.Point(0, 3);
            this._lblAdditionalRiskForUlcus.Name = "_lblAdditionalRiskForUlcus";
            this._lblAdditionalRiskForUlcus.Size = new System.Drawing.Size(92, 27);
            this._lblAdditionalRiskForUlcus.TabIndex = 0;
            this._lblAdditionalRiskForUlcus.Text = "Weiteres Risiko für Ulkus";
            this._lblAdditionalRiskForUlcus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlPulseStatus
            // 
            this._pnlPulseStatus.AutoSize = true;
            this._pnlPulseStatus.Controls.Add(this._optPulseStatusNotEvaluated);
            this._pnlPulseStatus.Controls.Add(this._optPulseStatusConspicuous);
            this._pnlPulseStatus.Controls.Add(this._optPulseStatusInconspicuous);
            this._pnlPulseStatus.Controls.Add(this._lblPulseStatus);
            this._pnlPulseStatus.Location = new System.Drawing.Point(2, 15);
            this._pnlPulseStatus.Name = "_pnlPulseStatus";
            this._pnlPulseStatus.Size = new System.Drawing.Size(344, 21);
            this._pnlPulseStatus.TabIndex = 0;
            // 
            // _optPulseStatusNotEvaluated
            // 
            this._optPulseStatusNotEvaluated.AutoSize = true;
            this._optPulseStatusNotEvaluated.Location = new System.Drawing.Point(233, 1);
            this._optPulseStatusNotEvaluated.Name = "_optPulseStatusNotEvaluated";
            this._optPulseStatusNotEvaluated.Size = new System.Drawing.Size(101, 17);
            this._optPulseStatusNotEvaluated.TabIndex = 2;
            this._optPulseStatusNotEvaluated.TabStop = true;
            this._optPulseStatusNotEvaluated.Text = "nicht untersucht";
            this._optPulseStatusNotEvaluated.UseVisualStyleBackColor = true;
            this._optPulseStatusNotEvaluated.CheckedChanged += new System.EventHandler(this._optPulseStatus_CheckedChanged);
            // 
            // _optPulseStatusConspicuous
            // 
            this._optPulseStatusConspicuous.AutoSize = true;
            this._optPulseStatusConspicuous.Location = new System.Drawing.Point(171, 1);
            this._optPulseStatusConspicuous.Name = "_optPulseStatusConspicuous";
            this._optPulseStatusConspicuous.Size = new System.Drawing.Size(61, 17);
            this._optPulseStatusConspicuous.TabIndex = 1;
            this._optPulseStatusConspicuous.TabStop = true;
            this._optPulseStatusConspicuous.Text = "auffällig";
            this._optPulseStatusConspicuous.UseVisualStyleBackColor = true;
            this._optPulseStatusConspicuous.CheckedChanged += new System.EventHandler(this._optPulseStatus_CheckedChanged);
            // 
            // _optPulseStatusInconspicuous
            // 
            this._optPulseStatusInconspicuous.AutoSize = true;
            this._optPulseStatusInconspicuous.Location = new System.Drawing.Point(98, 1);
            this._optPulseStatusInconspicuous.Name = "_optPulseStatusInconspicuous";
            this._optPulseStatusInconspicuous.Size = new System.Drawing.Size(73, 17);
            this._optPulseStatusInconspicuous.TabIndex = 0;
            this._optPulseStatusInconspicuous.TabStop = true;
            this._optPulseStatusInconspicuous.Text = "unauffällig";
            this._optPulseStatusInconspicuous.UseVisualStyleBackColor = true;
            this._optPulseStatusInconspicuous.CheckedChanged += new System.EventHandler(this._optPulseStatus_CheckedChanged);
            // 
            // _lblPulseStatus
            // 
            this._lblPulseStatus.AutoSize = true;
            this._lblPulseStatus.Location = new System.Drawing.Point(0, 3);
            this._lblPulseStatus.Name = "_lblPulseStatus";
            this._lblPulseStatus.Size = new System.Drawing.Size(55, 13);
            this._lblPulseStatus.TabIndex = 0;
            this._lblPulseStatus.Text = "Pulsstatus";
            this._lblPulseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlEsthesiometry
            // 
            this._pnlEsthesiometry.AutoSize = true;
            this._pnlEsthesiometry.Controls.Add(this._optEsthesiometryStatusNotEvaluated);
            this._pnlEsthesiometry.Controls.Add(this._optEsthesiometryStatusConspicuous);
            this._pnlEsthesiometry.Controls.Add(this._optEsthesiometryStatusInconspicuous);
            this._pnlEsthesiometry.Controls.Add(this._lblEsthesiometryStatus);
            this._pnlEsthesiometry.Location = new System.Drawing.Point(2, 40);
            this._pnlEsthesiometry.Name = "_pnlEsthesiometry";
            this._pnlEsthesiometry.Size = new System.Drawing.Size(344, 21);
            this._pnlEsthesiometry.TabIndex = 1;
            // 
            // _optEsthesiometryStatusNotEvaluated
            // 
            this._optEsthesiometryStatusNotEvaluated.AutoSize = true;
            this._optEsthesiometryStatusNotEvaluated.Location = new System.Drawing.Point(233, 1);
            this._optEsthesiometryStatusNotEvaluated.Name = "_optEsthesiometryStatusNotEvaluated";
            this._optEsthesiometryStatusNotEvaluated.Size = new System.Drawing.Size(101, 17);
            this._optEsthesiometryStatusNotEvaluated.TabIndex = 2;
            this._optEsthesiometryStatusNotEvaluated.TabStop = true;
            this._optEsthesiometryStatusNotEvaluated.Text = "nicht untersucht";
            this._optEsthesiometryStatusNotEvaluated.UseVisualStyleBackColor = true;
            this._optEsthesiometryStatusNotEvaluated.CheckedChanged += new System.EventHandler(this._optEsthesiometryStatus_CheckedChanged);
            // 
            // _optEsthesiometryStatusConspicuous
            // 
            this._optEsthesiometryStatusConspicuous.AutoSize = true;
            this._optEsthesiometryStatusConspicuous.Location = new System.Drawing.Point(171, 1);
            this._optEsthesiometryStatusConspicuous.Name = "_optEsthesiometryStatusConspicuous";
            this._optEsthesiometryStatusConspicuous.Size = new System.Drawing.Size(61, 17);
            this._optEsthesiometryStatusConspicuous.TabIndex = 1;
            this._optEsthesiometryStatusConspicuous.TabStop = true;
            this._optEsthesiometryStatusConspicuous.Text = "auffällig";
            this._optEsthesiometryStatusConspicuous.UseVisualStyleBackColor = true;
            this._optEsthesiometryStatusConspicuous.CheckedChanged += new System.EventHandler(this._optEsthesiometryStatus_CheckedChanged);
            // 
            // _optEsthesiometryStatusInconspicuous
            // 
            this._optEsthesiometryStatusInconspicuous.AutoSize = true;
            this._optEsthesiometryStatusInconspicuous.Location = new System.Drawing.Point(98, 1);
            this._optEsthesiometryStatusInconspicuous.Name = "_optEsthesiometryStatusInconspicuous";
            this._optEsthesiometryStatusInconspicuous.Size = new System.Drawing.Size(73, 17);
            this._optEsthesiometryStatusInconspicuous.TabIndex = 0;
            this._optEsthesiometryStatusInconspicuous.TabStop = true;
            this._optEsthesiometryStatusInconspicuous.Text = "unauffällig";
            this._optEsthesiometryStatusInconspicuous.UseVisualStyleBackColor = true;
            this._optEsthesiometryStatusInconspicuous.CheckedChanged += new System.EventHandler(this._optEsthesiometryStatus_CheckedChanged);
            // 
            // _lblEsthesiometryStatus
            // 
            this._lblEsthesiometryStatus.AutoSize = true;
            this._lblEsthesiometryStatus.Location = new System.Drawing.Point(0, 3);
            this._lblEsthesiometryStatus.Name = "_lblEsthesiometryStatus";
            this._lblEsthesiometryStatus.Size = new System.Drawing.Size(98, 13);
            this._lblEsthesiometryStatus.TabIndex = 0;
            this._lblEsthesiometryStatus.Text = "Sensibilitätsprüfung";
            this._lblEsthesiometryStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _chkDiabeticNephropathy
            // 
            this._chkDiabeticNephropathy.AutoSize = true;
            this._chkDiabeticNephropathy.Location = new System.Drawing.Point(100, 99);
            this._chkDiabeticNephropathy.Name = "_chkDiabeticNephropathy";
            this._chkDiabeticNephropathy.Size = new System.Drawing.Size(149, 17);
            this._chkDiabeticNephropathy.TabIndex = 4;
            this._chkDiabeticNephropathy.Text = "Diabetische Nephropathie";
            this._chkDiabeticNephropathy.UseVisualStyleBackColor = true;
            // 
            // _chkDiabeticNeuropathy
            // 
            this._chkDiabeticNeuropathy.AutoSize = true;
            this._chkDiabeticNeuropathy.Location = new System.Drawing.Point(255, 99);
            this._chkDiabeticNeuropathy.Name = "_chkDiabeticNeuropathy";
            this._chkDiabeticNeuropathy.Size = new System.Drawing.Size(143, 17);
            this._chkDiabeticNeuropathy.TabIndex = 5;
            this._chkDiabeticNeuropathy.Text = "Diabetische Neuropathie";
            this._chkDiabeticNeuropathy.UseVisualStyleBackColor = true;
            // 
            // _chkDiabeticRetinopathy
            // 
            this._chkDiabeticRetinopathy.AutoSize = true;
            this._chkDiabeticRetinopathy.Location = new System.Drawing.Point(404, 99);
            this._chkDiabeticRetinopathy.Name = "_chkDiabeticRetinopathy";
            this._chkDiabeticRetinopathy.Size = new System.Drawing.Size(145, 17);
            this._chkDiabeticRetinopathy.TabIndex = 6;
            this._chkDiabeticRetinopathy.Text = "Diabetische Retinopathie";
            this._chkDiabeticRetinopathy.UseVisualStyleBackColor = true;
            // 
            // _lblHbA1cMol
            // 
            this._lblHbA1cMol.AutoSize = true;
            this._lblHbA1cMol.Location = new System.Drawing.Point(57, 32);
            this._lblHbA1cMol.Name = "_lblHbA1cMol";
            this._lblHbA1cMol.Size = new System.Drawing.Size(52, 13);
            this._lblHbA1cMol.TabIndex = 27;
            this._lblHbA1cMol.Text = "mmol/mol";
            this._lblHbA1cMol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _btnShowFootInspectionIntervalTable
            // 
            this._btnShowFootInspectionIntervalTable.BackColor = System.Drawing.Color.Transparent;
            this._btnShowFootInspectionIntervalTable.FlatAppearance.BorderSize = 0;
            this._btnShowFootInspectionIntervalTable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnShowFootInspectionIntervalTable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnShowFootInspectionIntervalTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowFootInspectionIntervalTable.ForeColor = System.Drawing.Color.Transparent;
            this._btnShowFootInspectionIntervalTable.Image = global::Dorrezo.Evlerio.Module.Dmp.SR.Informationen_16;
            this._btnShowFootInspectionIntervalTable.Location = new System.Drawing.Point(253, 0);
            this._btnShowFootInspectionIntervalTable.Name = "_btnShowFootInspectionIntervalTable";
            this._btnShowFootInspectionIntervalTable.Size = new System.Drawing.Size(22, 24);
            this._btnShowFootInspectionIntervalTable.TabIndex = 19;
            this.toolTip1.SetToolTip(this._btnShowFootInspectionIntervalTable, resources.GetString("_btnShowFootInspectionIntervalTable.ToolTip"));
            this._btnShowFootInspectionIntervalTable.UseVisualStyleBackColor = false;
            this._btnShowFootInspectionIntervalTable.Click += new System.EventHandler(this._btnShowFootInspectionIntervalTable_Click);
            // 
            // _txtHbA1cValueMol
            // 
            this._txtHbA1cValueMol.Location = new System.Drawing.Point(3, 29);
            this._txtHbA1cValueMol.MaxLength = 3;
            this._txtHbA1cValueMol.Name = "_txtHbA1cValueMol";
            this._txtHbA1cValueMol.Size = new System.Drawing.Size(50, 20);
            this._txtHbA1cValueMol.TabIndex = 1;
            this._txtHbA1cValueMol.TextChanged += new System.EventHandler(this.HbA1cValue_TextChanged);
            // 
            // _lblEgfr
            // 
            this._lblEgfr.AutoSize = true;
            this._lblEgfr.Location = new System.Drawing.Point(233, 48);
            this._lblEgfr.Name = "_lblEgfr";
            this._lblEgfr.Size = new System.Drawing.Size(38, 13);
            this._lblEgfr.TabIndex = 29;
            this._lblEgfr.Text = "eGFR:";
            this._lblEgfr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlEgfr
            // 
            this._pnlEgfr.Controls.Add(this._txtEgfrKof);
            this._pnlEgfr.Controls.Add(this._lblEgfrKof);
            this._pnlEgfr.Controls.Add(this._chkEgfrNotSpecified);
            this._pnlEgfr.Location = new System.Drawing.Point(277, 43);
            this._pnlEgfr.Name = "_pnlEgfr";
            this._pnlEgfr.Size = new System.Drawing.Size(364, 25);
            this._pnlEgfr.TabIndex = 2;
            // 
            // _txtEgfrKof
            // 
            this._txtEgfrKof.Location = new System.Drawing.Point(127, 2);
            this._txtEgfrKof.MaxLength = 9;
            this._txtEgfrKof.Name = "_txtEgfrKof";
            this._txtEgfrKof.Size = new System.Drawing.Size(50, 20);
            this._txtEgfrKof.TabIndex = 1;
            this._txtEgfrKof.TextChanged += new System.EventHandler(this._txtEgfrKof_TextChanged);
            // 
            // _lblEgfrKof
            // 
            this._lblEgfrKof.AutoSize = true;
            this._lblEgfrKof.Location = new System.Drawing.Point(183, 5);
            this._lblEgfrKof.Name = "_lblEgfrKof";
            this._lblEgfrKof.Size = new System.Drawing.Size(99, 13);
            this._lblEgfrKof.TabIndex = 29;
            this._lblEgfrKof.Text = "ml/min/1,73m² KOF";
            this._lblEgfrKof.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _chkEgfrNotSpecified
            // 
            this._chkEgfrNotSpecified.AutoSize = true;
            this._chkEgfrNotSpecified.Location = new System.Drawing.Point(3, 4);
            this._chkEgfrNotSpecified.Name = "_chkEgfrNotSpecified";
            this._chkEgfrNotSpecified.Size = new System.Drawing.Size(95, 17);
            this._chkEgfrNotSpecified.TabIndex = 0;
            this._chkEgfrNotSpecified.Text = "Nicht bestimmt";
            this._chkEgfrNotSpecified.UseVisualStyleBackColor = true;
            this._chkEgfrNotSpecified.CheckedChanged += new System.EventHandler(this._chkEgfr_CheckedChanged);
            // 
            // _lblInjectionSite
            // 
            this._lblInjectionSite.AutoSize = true;
            this._lblInjectionSite.Location = new System.Drawing.Point(-3, 7);
            this._lblInjectionSite.Name = "_lblInjectionSite";
            this._lblInjectionSite.Size = new System.Drawing.Size(179, 13);
            this._lblInjectionSite.TabIndex = 33;
            this._lblInjectionSite.Text = "Injektionsstellen (bei Insulintherapie):";
            this._lblInjectionSite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpDiabetes
            // 
            this.grpDiabetes.Controls.Add(this._grpIntervalFootstatus);
            this.grpDiabetes.Controls.Add(this._grpAdditionalRiskForUlcusDetails);
            this.grpDiabetes.Controls.Add(this._pnlHbA1c);
            this.grpDiabetes.Controls.Add(this._pnlInjectionSite);
            this.grpDiabetes.Controls.Add(this._pnlEgfr);
            this.grpDiabetes.Controls.Add(this._lblEgfr);
            this.grpDiabetes.Controls.Add(this._chkDiabeticRetinopathy);
            this.grpDiabetes.Controls.Add(this._chkDiabeticNeuropathy);
            this.grpDiabetes.Controls.Add(this._chkDiabeticNephropathy);
            this.grpDiabetes.Controls.Add(this._grpFootStatus);
            this.grpDiabetes.Controls.Add(this._pnlPathUrinAlbuminExpulsion);
            this.grpDiabetes.Controls.Add(this.label4);
            this.grpDiabetes.Controls.Add(this._lblPathUrinAlbuminExpulsion);
            this.grpDiabetes.Controls.Add(this._lblHbA1cValue);
            this.grpDiabetes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDiabetes.Location = new System.Drawing.Point(3, 3);
            this.grpDiabetes.Name = "grpDiabetes";
            this.grpDiabetes.Size = new System.Drawing.Size(697, 298);
            this.grpDiabetes.TabIndex = 0;
            this.grpDiabetes.TabStop = false;
            this.grpDiabetes.Text = "Diabetes mellitus Typ 2";
            // 
            // _grpIntervalFootstatus
            // 
            this._grpIntervalFootstatus.Controls.Add(this._btnShowFootInspectionIntervalTable);
            this._grpIntervalFootstatus.Controls.Add(this._optQuarterlyOrMore);
            this._grpIntervalFootstatus.Controls.Add(this._optBiannually);
            this._grpIntervalFootstatus.Controls.Add(this._optAnnually);
            this._grpIntervalFootstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._grpIntervalFootstatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this._grpIntervalFootstatus.Location = new System.Drawing.Point(378, 122);
            this._grpIntervalFootstatus.Name = "_grpIntervalFootstatus";
            this._grpIntervalFootstatus.Size = new System.Drawing.Size(275, 67);
            this._grpIntervalFootstatus.TabIndex = 31;
            this._grpIntervalFootstatus.TabStop = false;
            this._grpIntervalFootstatus.Text = "Intervall für künftige Fußinspektionen (bei Patienten ab vollendetem 18. Lebensj.)";
            // 
            // _optQuarterlyOrMore
            // 
            this._optQuarterlyOrMore.BackColor = System.Drawing.Color.Transparent;
            this._optQuarterlyOrMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._optQuarterlyOrMore.Location = new System.Drawing.Point(73, 32);
            this._optQuarterlyOrMore.Name = "_optQuarterlyOrMore";
            this._optQuarterlyOrMore.Size = new System.Drawing.Size(186, 17);
            this._optQuarterlyOrMore.TabIndex = 3;
            this._optQuarterlyOrMore.TabStop = true;
            this._optQuarterlyOrMore.Text = "alle drei Monate oder häufiger";
            this._optQuarterlyOrMore.UseVisualStyleBackColor = false;
            this._optQuarterlyOrMore.CheckedChanged += new System.EventHandler(this._optFootInspectionInterval_CheckedChanged);
            // 
            // _optBiannually
            // 
            this._optBiannually.AutoSize = true;
            this._optBiannually.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._optBiannually.Location = new System.Drawing.Point(73, 49);
            this._optBiannually.Name = "_optBiannually";
            this._optBiannually.Size = new System.Drawing.Size(111, 17);
            this._optBiannually.TabIndex = 2;
            this._optBiannually.TabStop = true;
            this._optBiannually.Text = "alle sechs Monate";
            this._optBiannually.UseVisualStyleBackColor = true;
            this._optBiannually.CheckedChanged += new System.EventHandler(this._optFootInspectionInterval_CheckedChanged);
            // 
            // _optAnnually
            // 
            this._optAnnually.AutoSize = true;
            this._optAnnually.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._optAnnually.Location = new System.Drawing.Point(6, 32);
            this._optAnnually.Name = "_optAnnually";
            this._optAnnually.Size = new System.Drawing.Size(61, 17);
            this._optAnnually.TabIndex = 1;
            this._optAnnually.TabStop = true;
            this._optAnnually.Text = "Jährlich";
            this._optAnnually.UseVisualStyleBackColor = true;
            this._optAnnually.CheckedChanged += new System.EventHandler(this._optFootInspectionInterval_CheckedChanged);
            // 
            // _grpAdditionalRiskForUlcusDetails
            // 
            this._grpAdditionalRiskForUlcusDetails.Controls.Add(this.cbPriorAmputation);
            this._grpAdditionalRiskForUlcusDetails.Controls.Add(this.cbPriorUlcus);
            this._grpAdditionalRiskForUlcusDetails.Controls.Add(this.cbHyperKeratosisWithBleeding);
            this._grpAdditionalRiskForUlcusDetails.Controls.Add(this.cbFootDeformity);
            this._grpAdditionalRiskForUlcusDetails.Location = new System.Drawing.Point(378, 193);
            this._grpAdditionalRiskForUlcusDetails.Name = "_grpAdditionalRiskForUlcusDetails";
            this._grpAdditionalRiskForUlcusDetails.Size = new System.Drawing.Size(275, 95);
            this._grpAdditionalRiskForUlcusDetails.TabIndex = 30;
            this._grpAdditionalRiskForUlcusDetails.TabStop = false;
            this._grpAdditionalRiskForUlcusDetails.Text = "Ulkus-Risiken";
            // 
            // cbPriorAmputation
            // 
            this.cbPriorAmputation.AutoSize = true;
            this.cbPriorAmputation.Location = new System.Drawing.Point(26, 74);
            this.cbPriorAmputation.Name = "cbPriorAmputation";
            this.cbPriorAmputation.Size = new System.Drawing.Size(101, 17);
            this.cbPriorAmputation.TabIndex = 3;
            this.cbPriorAmputation.Text = "Z.n. Amputation";
            this.cbPriorAmputation.UseVisualStyleBackColor = true;
            this.cbPriorAmputation.CheckedChanged += new System.EventHandler(this.cbUlcusRisks_CheckedChanged);
            // 
            // cbPriorUlcus
            // 
            this.cbPriorUlcus.AutoSize = true;
            this.cbPriorUlcus.Location = new System.Drawing.Point(26, 55);
            this.cbPriorUlcus.Name = "cbPriorUlcus";
            this.cbPriorUlcus.Size = new System.Drawing.Size(75, 17);
            this.cbPriorUlcus.TabIndex = 2;
            this.cbPriorUlcus.Text = "Z.n. Ulkus";
            this.cbPriorUlcus.UseVisualStyleBackColor = true;
            this.cbPriorUlcus.CheckedChanged += new System.EventHandler(this.cbUlcusRisks_CheckedChanged);
            // 
            // cbHyperKeratosisWithBleeding
            // 
            this.cbHyperKeratosisWithBleeding.AutoSize = true;
            this.cbHyperKeratosisWithBleeding.Location = new System.Drawing.Point(26, 36);
            this.cbHyperKeratosisWithBleeding.Name = "cbHyperKeratosisWithBleeding";
            this.cbHyperKeratosisWithBleeding.Size = new System.Drawing.Size(164, 17);
            this.cbHyperKeratosisWithBleeding.TabIndex = 1;
            this.cbHyperKeratosisWithBleeding.Text = "Hyperkeratose mit Einblutung";
            this.cbHyperKeratosisWithBleeding.UseVisualStyleBackColor = true;
            this.cbHyperKeratosisWithBleeding.CheckedChanged += new System.EventHandler(this.cbUlcusRisks_CheckedChanged);
            // 
            // cbFootDeformity
            // 
            this.cbFootDeformity.AutoSize = true;
            this.cbFootDeformity.Location = new System.Drawing.Point(26, 17);
            this.cbFootDeformity.Name = "cbFootDeformity";
            this.cbFootDeformity.Size = new System.Drawing.Size(90, 17);
            this.cbFootDeformity.TabIndex = 0;
            this.cbFootDeformity.Text = "Fußdeformität";
            this.cbFootDeformity.UseVisualStyleBackColor = true;
            this.cbFootDeformity.CheckedChanged += new System.EventHandler(this.cbUlcusRisks_CheckedChanged);
            // 
            // _pnlHbA1c
            // 
            this._pnlHbA1c.Controls.Add(this._txtHbA1cValuePerc);
            this._pnlHbA1c.Controls.Add(this._lblHbA1cProzent);
            this._pnlHbA1c.Controls.Add(this._lblHbA1cMol);
            this._pnlHbA1c.Controls.Add(this._txtHbA1cValueMol);
            this._pnlHbA1c.Location = new System.Drawing.Point(81, 16);
            this._pnlHbA1c.Name = "_pnlHbA1c";
            this._pnlHbA1c.Size = new System.Drawing.Size(112, 53);
            this._pnlHbA1c.TabIndex = 0;
            // 
            // _pnlInjectionSite
            // 
            this._pnlInjectionSite.AutoSize = true;
            this._pnlInjectionSite.Controls.Add(this._lblInjectionSite);
            this._pnlInjectionSite.Controls.Add(this._optInjectionSiteNotEvaluated);
            this._pnlInjectionSite.Controls.Add(this._optInjectionSiteInconspicuous);
            this._pnlInjectionSite.Controls.Add(this._optInjectionSiteConspicuous);
            this._pnlInjectionSite.Location = new System.Drawing.Point(9, 70);
            this._pnlInjectionSite.Name = "_pnlInjectionSite";
            this._pnlInjectionSite.Size = new System.Drawing.Size(631, 27);
            this._pnlInjectionSite.TabIndex = 3;
            // 
            // _optInjectionSiteNotEvaluated
            // 
            this._optInjectionSiteNotEvaluated.AutoSize = true;
            this._optInjectionSiteNotEvaluated.Location = new System.Drawing.Point(498, 5);
            this._optInjectionSiteNotEvaluated.Name = "_optInjectionSiteNotEvaluated";
            this._optInjectionSiteNotEvaluated.Size = new System.Drawing.Size(103, 17);
            this._optInjectionSiteNotEvaluated.TabIndex = 36;
            this._optInjectionSiteNotEvaluated.TabStop = true;
            this._optInjectionSiteNotEvaluated.Text = "Nicht untersucht";
            this._optInjectionSiteNotEvaluated.UseVisualStyleBackColor = true;
            this._optInjectionSiteNotEvaluated.CheckedChanged += new System.EventHandler(this._optInjectionSite_CheckedChanged);
            // 
            // _optInjectionSiteInconspicuous
            // 
            this._optInjectionSiteInconspicuous.AutoSize = true;
            this._optInjectionSiteInconspicuous.Location = new System.Drawing.Point(194, 5);
            this._optInjectionSiteInconspicuous.Name = "_optInjectionSiteInconspicuous";
            this._optInjectionSiteInconspicuous.Size = new System.Drawing.Size(75, 17);
            this._optInjectionSiteInconspicuous.TabIndex = 34;
            this._optInjectionSiteInconspicuous.TabStop = true;
            this._optInjectionSiteInconspicuous.Text = "Unauffällig";
            this._optInjectionSiteInconspicuous.UseVisualStyleBackColor = true;
            this._optInjectionSiteInconspicuous.CheckedChanged += new System.EventHandler(this._optInjectionSite_CheckedChanged);
            // 
            // _optInjectionSiteConspicuous
            // 
            this._optInjectionSiteConspicuous.AutoSize = true;
            this._optInjectionSiteConspicuous.Location = new System.Drawing.Point(349, 5);
            this._optInjectionSiteConspicuous.Name = "_optInjectionSiteConspicuous";
            this._optInjectionSiteConspicuous.Size = new System.Drawing.Size(62, 17);
            this._optInjectionSiteConspicuous.TabIndex = 35;
            this._optInjectionSiteConspicuous.TabStop = true;
            this._optInjectionSiteConspicuous.Text = "Auffällig";
            this._optInjectionSiteConspicuous.UseVisualStyleBackColor = true;
            this._optInjectionSiteConspicuous.CheckedChanged += new System.EventHandler(this._optInjectionSite_CheckedChanged);
            // 
            // _bsDiabetes
            // 
            this._bsDiabetes.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationDiabetes);
            // 
            // DmpAnamnesisDiabetesControlv5_v6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDiabetes);
            this.Name = "DmpAnamnesisDiabetesControlv5_v6";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(703, 304);
            this._pnlPathUrinAlbuminExpulsion.ResumeLayout(false);
            this._pnlPathUrinAlbuminExpulsion.PerformLayout();
            this._grpFootStatus.ResumeLayout(false);
            this._grpFootStatus.PerformLayout();
            this._pnlWoundInfection.ResumeLayout(false);
            this._pnlWoundInfection.PerformLayout();
            this._pnlUlcus.ResumeLayout(false);
            this._pnlUlcus.PerformLayout();
            this._pnlAdditionalRiskForUlcus.ResumeLayout(false);
            this._pnlAdditionalRiskForUlcus.PerformLayout();
            this._pnlPulseStatus.ResumeLayout(false);
            this._pnlPulseStatus.PerformLayout();
            this._pnlEsthesiometry.ResumeLayout(false);
            this._pnlEsthesiometry.PerformLayout();
            this._pnlEgfr.ResumeLayout(false);
            this._pnlEgfr.PerformLayout();
            this.grpDiabetes.ResumeLayout(false);
            this.grpDiabetes.PerformLayout();
            this._grpIntervalFootstatus.ResumeLayout(false);
            this._grpIntervalFootstatus.PerformLayout();
            this._grpAdditionalRiskForUlcusDetails.ResumeLayout(false);
            this._grpAdditionalRiskForUlcusDetails.PerformLayout();
            this._pnlHbA1c.ResumeLayout(false);
            this._pnlHbA1c.PerformLayout();
            this._pnlInjectionSite.ResumeLayout(false);
            this._pnlInjectionSite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsDiabetes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
