namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Hks
{
    partial class HksNoDermaControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grpCheckUp35 = new System.Windows.Forms.GroupBox();
            this._lblCheckUp35 = new System.Windows.Forms.Label();
            this._pnlCheckUp35 = new System.Windows.Forms.Panel();
            this._optCheckUp35No = new DeselectableRadioButton();
            this._optCheckUp35Yes = new DeselectableRadioButton();
            this.grpPresumptiveDiag = new System.Windows.Forms.GroupBox();
            this._lblSpinozellularesKarzinom = new System.Windows.Forms.Label();
            this._pnlSpinozellularesKarzinom = new System.Windows.Forms.Panel();
            this._optSpinozellularesKarzinomNo = new DeselectableRadioButton();
            this._optSpinozellularesKarzinomYes = new DeselectableRadioButton();
            this._lblBasalzellkarzinom = new System.Windows.Forms.Label();
            this._pnlBasalzellkarzinom = new System.Windows.Forms.Panel();
            this._optBasalzellkarzinomNo = new DeselectableRadioButton();
            this._optBasalzellkarzinomYes = new DeselectableRadioButton();
            this._lblMalignesMelanom = new System.Windows.Forms.Label();
            this._pnlMalignesMelanom = new System.Windows.Forms.Panel();
            this._optMalignesMelanomNo = new DeselectableRadioButton();
            this._optMalignesMelanomYes = new DeselectableRadioButton();
            this.gbVerdachtsdiagnose = new System.Windows.Forms.GroupBox();
            this._lblNIUeberweisungDermatologe = new System.Windows.Forms.Label();
            this._pnlNIUeberweisungDermatologe = new System.Windows.Forms.Panel();
            this._optNIUeberweisungDermatologeNo = new DeselectableRadioButton();
            this._optNIUeberweisungDermatologeYes = new DeselectableRadioButton();
            this._lblNISonstigerBefund = new System.Windows.Forms.Label();
            this._pnlNISonstigerBefund = new System.Windows.Forms.Panel();
            this._optNISonstBefundNo = new DeselectableRadioButton();
            this._optNISonstBefundYes = new DeselectableRadioButton();
            this._lblNIAndererHautkrebs = new System.Windows.Forms.Label();
            this._pnlNIAndererHautkrebs = new System.Windows.Forms.Panel();
            this._optNIAndererHautkrebsNo = new DeselectableRadioButton();
            this._optNIAndererHautkrebsYes = new DeselectableRadioButton();
            this.lblNIVerdachtsdiagnose = new System.Windows.Forms.Label();
            this._pnlVerdachtsdiagnose = new System.Windows.Forms.Panel();
            this._optNIVerdachtsdiagnoseNo = new DeselectableRadioButton();
            this._optNIVerdachtsdiagnoseYes = new DeselectableRadioButton();
            this._lblNISpinozellularesKarzinom = new System.Windows.Forms.Label();
            this._pnlNISpinozellularesKarzinom = new System.Windows.Forms.Panel();
            this._optNISpinozellularesKarzinomNo = new DeselectableRadioButton();
            this._optNISpinozellularesKarzinomYes = new DeselectableRadioButton();
            this._lblNIBasalzellkarzinom = new System.Windows.Forms.Label();
            this._pnlNIBasalzellkarzinom = new System.Windows.Forms.Panel();
            this._optNIBasalzellkarzinomNo = new DeselectableRadioButton();
            this._optNIBasalzellkarzinomYes = new DeselectableRadioButton();
            this._lblNIMalignesMelanom = new System.Windows.Forms.Label();
            this._pnlNIMalignesMelanom = new System.Windows.Forms.Panel();
            this._optNIMalignesMelanomNo = new DeselectableRadioButton();
            this._optNIMalignesMelanomYes = new DeselectableRadioButton();
            this.grpCheckUp35.SuspendLayout();
            this._pnlCheckUp35.SuspendLayout();
            this.grpPresumptiveDiag.SuspendLayout();
            this._pnlSpinozellularesKarzinom.SuspendLayout();
            this._pnlBasalzellkarzinom.SuspendLayout();
            this._pnlMalignesMelanom.SuspendLayout();
            this.gbVerdachtsdiagnose.SuspendLayout();
            this._pnlNIUeberweisungDermatologe.SuspendLayout();
            this._pnlNISonstigerBefund.SuspendLayout();
            this._pnlNIAndererHautkrebs.SuspendLayout();
            this._pnlVerdachtsdiagnose.SuspendLayout();
            this._pnlNISpinozellularesKarzinom.SuspendLayout();
            this._pnlNIBasalzellkarzinom.SuspendLayout();
            this._pnlNIMalignesMelanom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCheckUp35
            // 
            this.grpCheckUp35.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCheckUp35.Controls.Add(this._lblCheckUp35);
            this.grpCheckUp35.Controls.Add(this._pnlCheckUp35);
            this.grpCheckUp35.Location = new System.Drawing.Point(3, 196);
            this.grpCheckUp35.Name = "grpCheckUp35";
            this.grpCheckUp35.Size = new System.Drawing.Size(602, 53);
            this.grpCheckUp35.TabIndex = 1;
            this.grpCheckUp35.TabStop = false;
            this.grpCheckUp35.Text = "2. Gleichzeitige Gesundheitsuntersuchung";
            // 
            // _lblCheckUp35
            // 
            this._lblCheckUp35.AutoSize = true;
            this._lblCheckUp35.Location = new System.Drawing.Point(6, 22);
            this._lblCheckUp35.Name = "_lblCheckUp35";
            this._lblCheckUp35.Size = new System.Drawing.Size(89, 13);
            this._lblCheckUp35.TabIndex = 1;
            this._lblCheckUp35.Text = "2.1 Check-up 35:";
            // 
            // _pnlCheckUp35
            // 
            this._pnlCheckUp35.Controls.Add(this._optCheckUp35No);
            this._pnlCheckUp35.Controls.Add(this._optCheckUp35Yes);
            this._pnlCheckUp35.Location = new System.Drawing.Point(383, 19);
            this._pnlCheckUp35.Name = "_pnlCheckUp35";
            this._pnlCheckUp35.Size = new System.Drawing.Size(116, 20);
            this._pnlCheckUp35.TabIndex = 1;
            // 
            // _optCheckUp35No
            // 
            this._optCheckUp35No.AutoSize = true;
            this._optCheckUp35No.Location = new System.Drawing.Point(69, 1);
            this._optCheckUp35No.Name = "_optCheckUp35No";
            this._optCheckUp35No.Size = new System.Drawing.Size(47, 17);
            this._optCheckUp35No.TabIndex = 1;
            this._optCheckUp35No.TabStop = true;
            this._optCheckUp35No.Text = "Nein";
            this._optCheckUp35No.UseVisualStyleBackColor = true;
            // 
            // _optCheckUp35Yes
            // 
            this._optCheckUp35Yes.AutoSize = true;
            this._optCheckUp35Yes.Location = new System.Drawing.Point(1, 1);
            this._optCheckUp35Yes.Name = "_optCheckUp35Yes";
            this._optCheckUp35Yes.Size = new System.Drawing.Size(36, 17);
            this._optCheckUp35Yes.TabIndex = 0;
            this._optCheckUp35Yes.TabStop = true;
            this._optCheckUp35Yes.Text = "Ja";
            this._optCheckUp35Yes.UseVisualStyleBackColor = true;
            // 
            // grpPresumptiveDiag
            // 
            this.grpPresumptiveDiag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPresumptiveDiag.Controls.Add(this._lblSpinozellularesKarzinom);
            this.grpPresumptiveDiag.Controls.Add(this._pnlSpinozellularesKarzinom);
            this.grpPresumptiveDiag.Controls.Add(this._lblBasalzellkarzinom);
            this.grpPresumptiveDiag.Controls.Add(this._pnlBasalzellkarzinom);
            this.grpPresumptiveDiag.Controls.Add(this._lblMalignesMelanom);
            this.grpPresumptiveDiag.Controls.Add(this._pnlMalignesMelanom);
            this.grpPresumptiveDiag.Location = new System.Drawing.Point(3, 6);
            this.grpPresumptiveDiag.Name = "grpPresumptiveDiag";
            this.grpPresumptiveDiag.Size = new System.Drawing.Size(602, 99);
            this.grpPresumptiveDiag.TabIndex = 1;
            this.grpPresumptiveDiag.TabStop = false;
            this.grpPresumptiveDiag.Text = "1. Verdachtsdiagnose";
            // 
            // _lblSpinozellularesKarzinom
            // 
            this._lblSpinozellularesKarzinom.AutoSize = true;
            this._lblSpinozellularesKarzinom.Location = new System.Drawing.Point(6, 71);
            this._lblSpinozellularesKarzinom.Name = "_lblSpinozellularesKarzinom";
            this._lblSpinozellularesKarzinom.Size = new System.Drawing.Size(144, 13);
            this._lblSpinozellularesKarzinom.TabIndex = 5;
            this._lblSpinozellularesKarzinom.Text = "1.3 Spinozelluläres Karzinom:";
            // 
            // _pnlSpinozellularesKarzinom
            // 
            this._pnlSpinozellularesKarzinom.Controls.Add(this._optSpinozellularesKarzinomNo);
            this._pnlSpinozellularesKarzinom.Controls.Add(this._optSpinozellularesKarzinomYes);
            this._pnlSpinozellularesKarzinom.Location = new System.Drawing.Point(383, 68);
            this._pnlSpinozellularesKarzinom.Name = "_pnlSpinozellularesKarzinom";
            this._pnlSpinozellularesKarzinom.Size = new System.Drawing.Size(116, 20);
            this._pnlSpinozellularesKarzinom.TabIndex = 2;
            // 
            // _optSpinozellularesKarzinomNo
            // 
            this._optSpinozellularesKarzinomNo.AutoSize = true;
            this._optSpinozellularesKarzinomNo.Location = new System.Drawing.Point(69, 1);
            this._optSpinozellularesKarzinomNo.Name = "_optSpinozellularesKarzinomNo";
            this._optSpinozellularesKarzinomNo.Size = new System.Drawing.Size(47, 17);
            this._optSpinozellularesKarzinomNo.TabIndex = 1;
            this._optSpinozellularesKarzinomNo.TabStop = true;
            this._optSpinozellularesKarzinomNo.Text = "Nein";
            this._optSpinozellularesKarzinomNo.UseVisualStyleBackColor = true;
            // 
            // _optSpinozellularesKarzinomYes
            // 
            this._optSpinozellularesKarzinomYes.AutoSize = true;
            this._optSpinozellularesKarzinomYes.Location = new System.Drawing.Point(1, 1);
            this._optSpinozellularesKarzinomYes.Name = "_optSpinozellularesKarzinomYes";
            this._optSpinozellularesKarzinomYes.Size = new System.Drawing.Size(36, 17);
            this._optSpinozellularesKarzinomYes.TabIndex = 0;
            this._optSpinozellularesKarzinomYes.TabStop = true;
            this._optSpinozellularesKarzinomYes.Text = "Ja";
            this._optSpinozellularesKarzinomYes.UseVisualStyleBackColor = true;
            // 
            // _lblBasalzellkarzinom
            // 
            this._lblBasalzellkarzinom.AutoSize = true;
            this._lblBasalzellkarzinom.Location = new System.Drawing.Point(6, 47);
            this._lblBasalzellkarzinom.Name = "_lblBasalzellkarzinom";
            this._lblBasalzellkarzinom.Size = new System.Drawing.Size(111, 13);
            this._lblBasalzellkarzinom.TabIndex = 3;
            this._lblBasalzellkarzinom.Text = "1.2 Basalzellkarzinom:";
            // 
            // _pnlBasalzellkarzinom
            // 
            this._pnlBasalzellkarzinom.Controls.Add(this._optBasalzellkarzinomNo);
            this._pnlBasalzellkarzinom.Controls.Add(this._optBasalzellkarzinomYes);
            this._pnlBasalzellkarzinom.Location = new System.Drawing.Point(383, 44);
            this._pnlBasalzellkarzinom.Name = "_pnlBasalzellkarzinom";
            this._pnlBasalzellkarzinom.Size = new System.Drawing.Size(116, 20);
            this._pnlBasalzellkarzinom.TabIndex = 1;
            // 
            // _optBasalzellkarzinomNo
            // 
            this._optBasalzellkarzinomNo.AutoSize = true;
            this._optBasalzellkarzinomNo.Location = new System.Drawing.Point(69, 1);
            this._optBasalzellkarzinomNo.Name = "_optBasalzellkarzinomNo";
            this._optBasalzellkarzinomNo.Size = new System.Drawing.Size(47, 17);
            this._optBasalzellkarzinomNo.TabIndex = 1;
            this._optBasalzellkarzinomNo.TabStop = true;
            this._optBasalzellkarzinomNo.Text = "Nein";
            this._optBasalzellkarzinomNo.UseVisualStyleBackColor = true;
            // 
            // _optBasalzellkarzinomYes
            // 
            this._optBasalzellkarzinomYes.AutoSize = true;
            this._optBasalzellkarzinomYes.Location = new System.Drawing.Point(1, 1);
            this._optBasalzellkarzinomYes.Name = "_optBasalzellkarzinomYes";
            this._optBasalzellkarzinomYes.Size = new System.Drawing.Size(36, 17);
            this._optBasalzellkarzinomYes.TabIndex = 0;
            this._optBasalzellkarzinomYes.TabStop = true;
            this._optBasalzellkarzinomYes.Text = "Ja";
            this._optBasalzellkarzinomYes.UseVisualStyleBackColor = true;
            // 
            // _lblMalignesMelanom
            // 
            this._lblMalignesMelanom.AutoSize = true;
            this._lblMalignesMelanom.Location = new System.Drawing.Point(6, 22);
            this._lblMalignesMelanom.Name = "_lblMalignesMelanom";
            this._lblMalignesMelanom.Size = new System.Drawing.Size(116, 13);
            this._lblMalignesMelanom.TabIndex = 1;
            this._lblMalignesMelanom.Text = "1.1 Malignes Melanom:";
            // 
            // _pnlMalignesMelanom
            // 
            this._pnlMalignesMelanom.Controls.Add(this._optMalignesMelanomNo);
            this._pnlMalignesMelanom.Controls.Add(this._optMalignesMelanomYes);
            this._pnlMalignesMelanom.Location = new System.Drawing.Point(383, 19);
            this._pnlMalignesMelanom.Name = "_pnlMalignesMelanom";
            this._pnlMalignesMelanom.Size = new System.Drawing.Size(116, 20);
            this._pnlMalignesMelanom.TabIndex = 0;
            // 
            // _optMalignesMelanomNo
            // 
            this._optMalignesMelanomNo.AutoSize = true;
            this._optMalignesMelanomNo.Location = new System.Drawing.Point(69, 1);
            this._optMalignesMelanomNo.Name = "_optMalignesMelanomNo";
            this._optMalignesMelanomNo.Size = new System.Drawing.Size(47, 17);
            this._optMalignesMelanomNo.TabIndex = 1;
            this._optMalignesMelanomNo.TabStop = true;
            this._optMalignesMelanomNo.Text = "Nein";
            this._optMalignesMelanomNo.UseVisualStyleBackColor = true;
            // 
            // _optMalignesMelanomYes
            // 
            this._optMalignesMelanomYes.AutoSize = true;
            this._optMalignesMelanomYes.Location = new System.Drawing.Point(1, 1);
            this._optMalignesMelanomYes.Name = "_optMalignesMelanomYes";
            this._optMalignesMelanomYes.Size = new System.Drawing.Size(36, 17);
            this._optMalignesMelanomYes.TabIndex = 0;
            this._optMalignesMelanomYes.TabStop = true;
            this._optMalignesMelanomYes.Text = "Ja";
            this._optMalignesMelanomYes.UseVisualStyleBackColor = true;
            // 
            // gbVerdachtsdiagnose
            // 
            this.gbVerdachtsdiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbVerdachtsdiagnose.Controls.Add(this._lblNIUeberweisungDermatologe);
            this.gbVerdachtsdiagnose.Controls.Add(this._pnlNIUeberweisungDermatologe);
            this.gbVerdachtsdiagnose.Controls.Add(this._lblNISonstigerBefund);
            this.gbVerdachtsdiagnose.Controls.Add(this._pnlNISonstigerBefund);
            this.gbVerdachtsdiagnose.Controls.Add(this._lblNIAndererHautkrebs);
            this.gbVerdachtsdiagnose.Controls.Add(this._pnlNIAndererHautkrebs);
            this.gbVerdachtsdiagnose.Controls.Add(this.lblNIVerdachtsdiagnose);
            this.gbVerdachtsdiagnose.Controls.Add(this._pnlVerdachtsdiagnose);
            this.gbVerdachtsdiagnose.Controls.Add(this._lblNISpinozellularesKarzinom);
            this.gbVerdachtsdiagnose.Controls.Add(this._pnlNISpinozellularesKarzinom);
            this.gbVerdachtsdiagnose.Controls.Add(this._lblNIBasalzellkarzinom);
            this.gbVerdachtsdiagnose.Controls.Add(this._pnlNIBasalzellkarzinom);
            this.gbVerdachtsdiagnose.Controls.Add(this._lblNIMalignesMelanom);
            this.gbVerdachtsdiagnose.Controls.Add(this._pnlNIMalignesMelanom);
            this.gbVerdachtsdiagnose.Location = new System.Drawing.Point(3, 6);
            this.gbVerdachtsdiagnose.Name = "gbVerdachtsdiagnose";
            this.gbVerdachtsdiagnose.Size = new System.Drawing.Size(602, 184);
            this.gbVerdachtsdiagnose.TabIndex = 2;
            this.gbVerdachtsdiagnose.TabStop = false;
            this.gbVerdachtsdiagnose.Text = "1. Verdachtsdiagnose";
            // 
            // _lblNIUeberweisungDermatologe
            // 
            this._lblNIUeberweisungDermatologe.AutoSize = true;
            this._lblNIUeberweisungDermatologe.Location = new System.Drawing.Point(6, 165);
            this._lblNIUeberweisungDermatologe.Name = "_lblNIUeberweisungDermatologe";
            this._lblNIUeberweisungDermatologe.Size = new System.Drawing.Size(323, 13);
            this._lblNIUeberweisungDermatologe.TabIndex = 13;
            this._lblNIUeberweisungDermatologe.Text = "1.7 Screening-Teilnehmer wird an einen Dermatologen überwiesen:";
            // 
            // _pnlNIUeberweisungDermatologe
            // 
            this._pnlNIUeberweisungDermatologe.Controls.Add(this._optNIUeberweisungDermatologeNo);
            this._pnlNIUeberweisungDermatologe.Controls.Add(this._optNIUeberweisungDermatologeYes);
            this._pnlNIUeberweisungDermatologe.Location = new System.Drawing.Point(383, 162);
            this._pnlNIUeberweisungDermatologe.Name = "_pnlNIUeberweisungDermatologe";
            this._pnlNIUeberweisungDermatologe.Size = new System.Drawing.Size(116, 20);
            this._pnlNIUeberweisungDermatologe.TabIndex = 12;
            // 
            // _optNIUeberweisungDermatologeNo
            // 
            this._optNIUeberweisungDermatologeNo.AutoSize = true;
            this._optNIUeberweisungDermatologeNo.Location = new System.Drawing.Point(69, 1);
            this._optNIUeberweisungDermatologeNo.Name = "_optNIUeberweisungDermatologeNo";
            this._optNIUeberweisungDermatologeNo.Size = new System.Drawing.Size(47, 17);
            this._optNIUeberweisungDermatologeNo.TabIndex = 1;
            this._optNIUeberweisungDermatologeNo.TabStop = true;
            this._optNIUeberweisungDermatologeNo.Text = "Nein";
            this._optNIUeberweisungDermatologeNo.UseVisualStyleBackColor = true;
            // 
            // _optNIUeberweisungDermatologeYes
            // 
            this._optNIUeberweisungDermatologeYes.AutoSize = true;
            this._optNIUeberweisungDermatologeYes.Location = new System.Drawing.Point(1, 1);
            this._optNIUeberweisungDermatologeYes.Name = "_optNIUeberweisungDermatologeYes";
            this._optNIUeberweisungDermatologeYes.Size = new System.Drawing.Size(36, 17);
            this._optNIUeberweisungDermatologeYes.TabIndex = 0;
            this._optNIUeberweisungDermatologeYes.TabStop = true;
            this._optNIUeberweisungDermatologeYes.Text = "Ja";
            this._optNIUeberweisungDermatologeYes.UseVisualStyleBackColor = true;
            // 
            // _lblNISonstigerBefund
            // 
            this._lblNISonstigerBefund.AutoSize = true;
            this._lblNISonstigerBefund.Location = new System.Drawing.Point(32, 141);
            this._lblNISonstigerBefund.Name = "_lblNISonstigerBefund";
            this._lblNISonstigerBefund.Size = new System.Drawing.Size(292, 13);
            this._lblNISonstigerBefund.TabIndex = 11;
            this._lblNISonstigerBefund.Text = "1.6 sonstiger  dermatologisch  abklärungsbedürftiger Befund:";
            // 
            // _pnlNISonstigerBefund
            // 
            this._pnlNISonstigerBefund.Controls.Add(this._optNISonstBefundNo);
            this._pnlNISonstigerBefund.Controls.Add(this._optNISonstBefundYes);
            this._pnlNISonstigerBefund.Location = new System.Drawing.Point(409, 138);
            this._pnlNISonstigerBefund.Name = "_pnlNISonstigerBefund";
            this._pnlNISonstigerBefund.Size = new System.Drawing.Size(116, 20);
            this._pnlNISonstigerBefund.TabIndex = 9;
            // 
            // _optNISonstBefundNo
            // 
            this._optNISonstBefundNo.AutoSize = true;
            this._optNISonstBefundNo.Location = new System.Drawing.Point(69, 1);
            this._optNISonstBefundNo.Name = "_optNISonstBefundNo";
            this._optNISonstBefundNo.Size = new System.Drawing.Size(47, 17);
            this._optNISonstBefundNo.TabIndex = 1;
            this._optNISonstBefundNo.TabStop = true;
            this._optNISonstBefundNo.Text = "Nein";
            this._optNISonstBefundNo.UseVisualStyleBackColor = true;
            // 
            // _optNISonstBefundYes
            // 
            this._optNISonstBefundYes.AutoSize = true;
            this._optNISonstBefundYes.Location = new System.Drawing.Point(1, 1);
            this._optNISonstBefundYes.Name = "_optNISonstBefundYes";
            this._optNISonstBefundYes.Size = new System.Drawing.Size(36, 17);
            this._optNISonstBefundYes.TabIndex = 0;
            this._optNISonstBefundYes.TabStop = true;
            this._optNISonstBefundYes.Text = "Ja";
            this._optNISonstBefundYes.UseVisualStyleBackColor = true;
            // 
            // _lblNIAndererHautkrebs
            // 
            this._lblNIAndererHautkrebs.AutoSize = true;
            this._lblNIAndererHautkrebs.Location = new System.Drawing.Point(32, 117);
            this._lblNIAndererHautkrebs.Name = "_lblNIAndererHautkrebs";
            this._lblNIAndererHautkrebs.Size = new System.Drawing.Size(116, 13);
            this._lblNIAndererHautkrebs.TabIndex = 10;
            this._lblNIAndererHautkrebs.Text = "1.5 anderer Hautkrebs:";
            // 
            // _pnlNIAndererHautkrebs
            // 
            this._pnlNIAndererHautkrebs.Controls.Add(this._optNIAndererHautkrebsNo);
            this._pnlNIAndererHautkrebs.Controls.Add(this._optNIAndererHautkrebsYes);
            this._pnlNIAndererHautkrebs.Location = new System.Drawing.Point(409, 114);
            this._pnlNIAndererHautkrebs.Name = "_pnlNIAndererHautkrebs";
            this._pnlNIAndererHautkrebs.Size = new System.Drawing.Size(116, 20);
            this._pnlNIAndererHautkrebs.TabIndex = 8;
            // 
            // _optNIAndererHautkrebsNo
            // 
            this._optNIAndererHautkrebsNo.AutoSize = true;
            this._optNIAndererHautkrebsNo.Location = new System.Drawing.Point(69, 1);
            this._optNIAndererHautkrebsNo.Name = "_optNIAndererHautkrebsNo";
            this._optNIAndererHautkrebsNo.Size = new System.Drawing.Size(47, 17);
            this._optNIAndererHautkrebsNo.TabIndex = 1;
            this._optNIAndererHautkrebsNo.TabStop = true;
            this._optNIAndererHautkrebsNo.Text = "Nein";
            this._optNIAndererHautkrebsNo.UseVisualStyleBackColor = true;
            // 
            // _optNIAndererHautkrebsYes
            // 
            this._optNIAndererHautkrebsYes.AutoSize = true;
            this._optNIAndererHautkrebsYes.Location = new System.Drawing.Point(1, 1);
            this._optNIAndererHautkrebsYes.Name = "_optNIAndererHautkrebsYes";
            this._optNIAndererHautkrebsYes.Size = new System.Drawing.Size(36, 17);
            this._optNIAndererHautkrebsYes.TabIndex = 0;
            this._optNIAndererHautkrebsYes.TabStop = true;
            this._optNIAndererHautkrebsYes.Text = "Ja";
            this._optNIAndererHautkrebsYes.UseVisualStyleBackColor = true;
            // 
            // lblNIVerdachtsdiagnose
            // 
            this.lblNIVerdachtsdiagnose.AutoSize = true;
            this.lblNIVerdachtsdiagnose.Location = new System.Drawing.Point(6, 22);
            this.lblNIVerdachtsdiagnose.Name = "lblNIVerdachtsdiagnose";
            this.lblNIVerdachtsdiagnose.Size = new System.Drawing.Size(189, 13);
            this.lblNIVerdachtsdiagnose.TabIndex = 7;
            this.lblNIVerdachtsdiagnose.Text = "1.1 Liegt eine Verdachtsdiagnose vor?";
            // 
            // _pnlVerdachtsdiagnose
            // 
            this._pnlVerdachtsdiagnose.Controls.Add(this._optNIVerdachtsdiagnoseNo);
            this._pnlVerdachtsdiagnose.Controls.Add(this._optNIVerdachtsdiagnoseYes);
            this._pnlVerdachtsdiagnose.Location = new System.Drawing.Point(383, 19);
            this._pnlVerdachtsdiagnose.Name = "_pnlVerdachtsdiagnose";
            this._pnlVerdachtsdiagnose.Size = new System.Drawing.Size(116, 20);
            this._pnlVerdachtsdiagnose.TabIndex = 6;
            // 
            // _optNIVerdachtsdiagnoseNo
            // 
            this._optNIVerdachtsdiagnoseNo.AutoSize = true;
            this._optNIVerdachtsdiagnoseNo.Location = new System.Drawing.Point(69, 1);
            this._optNIVerdachtsdiagnoseNo.Name = "_optNIVerdachtsdiagnoseNo";
            this._optNIVerdachtsdiagnoseNo.Size = new System.Drawing.Size(47, 17);
            this._optNIVerdachtsdiagnoseNo.TabIndex = 1;
            this._optNIVerdachtsdiagnoseNo.TabStop = true;
            this._optNIVerdachtsdiagnoseNo.Text = "Nein";
            this._optNIVerdachtsdiagnoseNo.UseVisualStyleBackColor = true;
            // 
            // _optNIVerdachtsdiagnoseYes
            // 
            this._optNIVerdachtsdiagnoseYes.AutoSize = true;
            this._optNIVerdachtsdiagnoseYes.Location = new System.Drawing.Point(1, 1);
            this._optNIVerdachtsdiagnoseYes.Name = "_optNIVerdachtsdiagnoseYes";
            this._optNIVerdachtsdiagnoseYes.Size = new System.Drawing.Size(36, 17);
            this._optNIVerdachtsdiagnoseYes.TabIndex = 0;
            this._optNIVerdachtsdiagnoseYes.TabStop = true;
            this._optNIVerdachtsdiagnoseYes.Text = "Ja";
            this._optNIVerdachtsdiagnoseYes.UseVisualStyleBackColor = true;
            // 
            // _lblNISpinozellularesKarzinom
            // 
            this._lblNISpinozellularesKarzinom.AutoSize = true;
            this._lblNISpinozellularesKarzinom.Location = new System.Drawing.Point(32, 93);
            this._lblNISpinozellularesKarzinom.Name = "_lblNISpinozellularesKarzinom";
            this._lblNISpinozellularesKarzinom.Size = new System.Drawing.Size(144, 13);
            this._lblNISpinozellularesKarzinom.TabIndex = 5;
            this._lblNISpinozellularesKarzinom.Text = "1.4 Spinozelluläres Karzinom:";
            // 
            // _pnlNISpinozellularesKarzinom
            // 
            this._pnlNISpinozellularesKarzinom.Controls.Add(this._optNISpinozellularesKarzinomNo);
            this._pnlNISpinozellularesKarzinom.Controls.Add(this._optNISpinozellularesKarzinomYes);
            this._pnlNISpinozellularesKarzinom.Location = new System.Drawing.Point(409, 90);
            this._pnlNISpinozellularesKarzinom.Name = "_pnlNISpinozellularesKarzinom";
            this._pnlNISpinozellularesKarzinom.Size = new System.Drawing.Size(116, 20);
            this._pnlNISpinozellularesKarzinom.TabIndex = 2;
            // 
            // _optNISpinozellularesKarzinomNo
            // 
            this._optNISpinozellularesKarzinomNo.AutoSize = true;
            this._optNISpinozellularesKarzinomNo.Location = new System.Drawing.Point(69, 1);
            this._optNISpinozellularesKarzinomNo.Name = "_optNISpinozellularesKarzinomNo";
            this._optNISpinozellularesKarzinomNo.Size = new System.Drawing.Size(47, 17);
            this._optNISpinozellularesKarzinomNo.TabIndex = 1;
            this._optNISpinozellularesKarzinomNo.TabStop = true;
            this._optNISpinozellularesKarzinomNo.Text = "Nein";
            this._optNISpinozellularesKarzinomNo.UseVisualStyleBackColor = true;
            // 
            // _optNISpinozellularesKarzinomYes
            // 
            this._optNISpinozellularesKarzinomYes.AutoSize = true;
            this._optNISpinozellularesKarzinomYes.Location = new System.Drawing.Point(1, 1);
            this._optNISpinozellularesKarzinomYes.Name = "_optNISpinozellularesKarzinomYes";
            this._optNISpinozellularesKarzinomYes.Size = new System.Drawing.Size(36, 17);
            this._optNISpinozellularesKarzinomYes.TabIndex = 0;
            this._optNISpinozellularesKarzinomYes.TabStop = true;
            this._optNISpinozellularesKarzinomYes.Text = "Ja";
            this._optNISpinozellularesKarzinomYes.UseVisualStyleBackColor = true;
            // 
            // _lblNIBasalzellkarzinom
            // 
            this._lblNIBasalzellkarzinom.AutoSize = true;
            this._lblNIBasalzellkarzinom.Location = new System.Drawing.Point(32, 69);
            this._lblNIBasalzellkarzinom.Name = "_lblNIBasalzellkarzinom";
            this._lblNIBasalzellkarzinom.Size = new System.Drawing.Size(111, 13);
            this._lblNIBasalzellkarzinom.TabIndex = 3;
            this._lblNIBasalzellkarzinom.Text = "1.3 Basalzellkarzinom:";
            // 
            // _pnlNIBasalzellkarzinom
            // 
            this._pnlNIBasalzellkarzinom.Controls.Add(this._optNIBasalzellkarzinomNo);
            this._pnlNIBasalzellkarzinom.Controls.Add(this._optNIBasalzellkarzinomYes);
            this._pnlNIBasalzellkarzinom.Location = new System.Drawing.Point(409, 66);
            this._pnlNIBasalzellkarzinom.Name = "_pnlNIBasalzellkarzinom";
            this._pnlNIBasalzellkarzinom.Size = new System.Drawing.Size(116, 20);
            this._pnlNIBasalzellkarzinom.TabIndex = 1;
            // 
            // _optNIBasalzellkarzinomNo
            // 
            this._optNIBasalzellkarzinomNo.AutoSize = true;
            this._optNIBasalzellkarzinomNo.Location = new System.Drawing.Point(69, 1);
            this._optNIBasalzellkarzinomNo.Name = "_optNIBasalzellkarzinomNo";
            this._optNIBasalzellkarzinomNo.Size = new System.Drawing.Size(47, 17);
            this._optNIBasalzellkarzinomNo.TabIndex = 1;
            this._optNIBasalzellkarzinomNo.TabStop = true;
            this._optNIBasalzellkarzinomNo.Text = "Nein";
            this._optNIBasalzellkarzinomNo.UseVisualStyleBackColor = true;
            // 
            // _optNIBasalzellkarzinomYes
            // 
            this._optNIBasalzellkarzinomYes.AutoSize = true;
            this._optNIBasalzellkarzinomYes.Location = new System.Drawing.Point(1, 1);
            this._optNIBasalzellkarzinomYes.Name = "_optNIBasalzellkarzinomYes";
            this._optNIBasalzellkarzinomYes.Size = new System.Drawing.Size(36, 17);
            this._optNIBasalzellkarzinomYes.TabIndex = 0;
            this._optNIBasalzellkarzinomYes.TabStop = true;
            this._optNIBasalzellkarzinomYes.Text = "Ja";
            this._optNIBasalzellkarzinomYes.UseVisualStyleBackColor = true;
            // 
            // _lblNIMalignesMelanom
            // 
            this._lblNIMalignesMelanom.AutoSize = true;
            this._lblNIMalignesMelanom.Location = new System.Drawing.Point(32, 44);
            this._lblNIMalignesMelanom.Name = "_lblNIMalignesMelanom";
            this._lblNIMalignesMelanom.Size = new System.Drawing.Size(116, 13);
            this._lblNIMalignesMelanom.TabIndex = 1;
            this._lblNIMalignesMelanom.Text = "1.2 Malignes Melanom:";
            // 
            // _pnlNIMalignesMelanom
            // 
            this._pnlNIMalignesMelanom.Controls.Add(this._optNIMalignesMelanomNo);
            this._pnlNIMalignesMelanom.Controls.Add(this._optNIMalignesMelanomYes);
            this._pnlNIMalignesMelanom.Location = new System.Drawing.Point(409, 41);
            this._pnlNIMalignesMelanom.Name = "_pnlNIMalignesMelanom";
            this._pnlNIMalignesMelanom.Size = new System.Drawing.Size(116, 20);
            this._pnlNIMalignesMelanom.TabIndex = 0;
            // 
            // _optNIMalignesMelanomNo
            // 
            this._optNIMalignesMelanomNo.AutoSize = true;
            this._optNIMalignesMelanomNo.Location = new System.Drawing.Point(69, 1);
            this._optNIMalignesMelanomNo.Name = "_optNIMalignesMelanomNo";
            this._optNIMalignesMelanomNo.Size = new System.Drawing.Size(47, 17);
            this._optNIMalignesMelanomNo.TabIndex = 1;
            this._optNIMalignesMelanomNo.TabStop = true;
            this._optNIMalignesMelanomNo.Text = "Nein";
            this._optNIMalignesMelanomNo.UseVisualStyleBackColor = true;
            // 
            // _optNIMalignesMelanomYes
            // 
            this._optNIMalignesMelanomYes.AutoSize = true;
            this._optNIMalignesMelanomYes.Location = new System.Drawing.Point(1, 1);
            this._optNIMalignesMelanomYes.Name = "_optNIMalignesMelanomYes";
            this._optNIMalignesMelanomYes.Size = new System.Drawing.Size(36, 17);
            this._optNIMalignesMelanomYes.TabIndex = 0;
            this._optNIMalignesMelanomYes.TabStop = true;
            this._optNIMalignesMelanomYes.Text = "Ja";
            this._optNIMalignesMelanomYes.UseVisualStyleBackColor = true;
            // 
            // HksNoDermaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbVerdachtsdiagnose);
            this.Controls.Add(this.grpPresumptiveDiag);
            this.Controls.Add(this.grpCheckUp35);
            this.Name = "HksNoDermaControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(608, 259);
            this.grpCheckUp35.ResumeLayout(false);
            this.grpCheckUp35.PerformLayout();
            this._pnlCheckUp35.ResumeLayout(false);
            this._pnlCheckUp35.PerformLayout();
            this.grpPresumptiveDiag.ResumeLayout(false);
            this.grpPresumptiveDiag.PerformLayout();
            this._pnlSpinozellularesKarzinom.ResumeLayout(false);
            this._pnlSpinozellularesKarzinom.PerformLayout();
            this._pnlBasalzellkarzinom.ResumeLayout(false);
            this._pnlBasalzellkarzinom.PerformLayout();
            this._pnlMalignesMelanom.ResumeLayout(false);
            this._pnlMalignesMelanom.PerformLayout();
            this.gbVerdachtsdiagnose.ResumeLayout(false);
            this.gbVerdachtsdiagnose.PerformLayout();
            this._pnlNIUeberweisungDermatologe.ResumeLayout(false);
            this._pnlNIUeberweisungDermatologe.PerformLayout();
            this._pnlNISonstigerBefund.ResumeLayout(false);
            this._pnlNISonstigerBefund.PerformLayout();
            this._pnlNIAndererHautkrebs.ResumeLayout(false);
            this._pnlNIAndererHautkrebs.PerformLayout();
            this._pnlVerdachtsdiagnose.ResumeLayout(false);
            this._pnlVerdachtsdiagnose.PerformLayout();
            this._pnlNISpinozellularesKarzinom.ResumeLayout(false);
            this._pnlNISpinozellularesKarzinom.PerformLayout();
            this._pnlNIBasalzellkarzinom.ResumeLayout(false);
            this._pnlNIBasalzellkarzinom.PerformLayout();
            this._pnlNIMalignesMelanom.ResumeLayout(false);
            this._pnlNIMalignesMelanom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpCheckUp35;
        private System.Windows.Forms.Panel _pnlCheckUp35;
        private DeselectableRadioButton _optCheckUp35Yes;
        private DeselectableRadioButton _optCheckUp35No;
        private System.Windows.Forms.Label _lblCheckUp35;
        private System.Windows.Forms.GroupBox grpPresumptiveDiag;
        private System.Windows.Forms.Label _lblMalignesMelanom;
        private System.Windows.Forms.Panel _pnlMalignesMelanom;
        private DeselectableRadioButton _optMalignesMelanomNo;
        private DeselectableRadioButton _optMalignesMelanomYes;
        private System.Windows.Forms.Label _lblSpinozellularesKarzinom;
        private System.Windows.Forms.Panel _pnlSpinozellularesKarzinom;
        private DeselectableRadioButton _optSpinozellularesKarzinomNo;
        private DeselectableRadioButton _optSpinozellularesKarzinomYes;
        private System.Windows.Forms.Label _lblBasalzellkarzinom;
        private System.Windows.Forms.Panel _pnlBasalzellkarzinom;
        private DeselectableRadioButton _optBasalzellkarzinomNo;
        private DeselectableRadioButton _optBasalzellkarzinomYes;
        private System.Windows.Forms.GroupBox gbVerdachtsdiagnose;
        private System.Windows.Forms.Label _lblNISonstigerBefund;
        private System.Windows.Forms.Panel _pnlNISonstigerBefund;
        private DeselectableRadioButton _optNISonstBefundNo;
        private DeselectableRadioButton _optNISonstBefundYes;
        private System.Windows.Forms.Label _lblNIAndererHautkrebs;
        private System.Windows.Forms.Panel _pnlNIAndererHautkrebs;
        private DeselectableRadioButton _optNIAndererHautkrebsNo;
        private DeselectableRadioButton _optNIAndererHautkrebsYes;
        private System.Windows.Forms.Label lblNIVerdachtsdiagnose;
        private System.Windows.Forms.Panel _pnlVerdachtsdiagnose;
        private DeselectableRadioButton _optNIVerdachtsdiagnoseNo;
        private DeselectableRadioButton _optNIVerdachtsdiagnoseYes;
        private System.Windows.Forms.Label _lblNISpinozellularesKarzinom;
        private System.Windows.Forms.Panel _pnlNISpinozellularesKarzinom;
        private DeselectableRadioButton _optNISpinozellularesKarzinomNo;
        private DeselectableRadioButton _optNISpinozellularesKarzinomYes;
        private System.Windows.Forms.Label _lblNIBasalzellkarzinom;
        private System.Windows.Forms.Panel _pnlNIBasalzellkarzinom;
        private DeselectableRadioButton _optNIBasalzellkarzinomNo;
        private DeselectableRadioButton _optNIBasalzellkarzinomYes;
        private System.Windows.Forms.Label _lblNIMalignesMelanom;
        private System.Windows.Forms.Panel _pnlNIMalignesMelanom;
        private DeselectableRadioButton _optNIMalignesMelanomNo;
        private DeselectableRadioButton _optNIMalignesMelanomYes;
        private System.Windows.Forms.Label _lblNIUeberweisungDermatologe;
        private System.Windows.Forms.Panel _pnlNIUeberweisungDermatologe;
        private DeselectableRadioButton _optNIUeberweisungDermatologeNo;
        private DeselectableRadioButton _optNIUeberweisungDermatologeYes;
    }
}
