namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
  partial class DmpBrkBefuStatPrimTuControl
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

    #region Component-Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this._gpBefundstatusPrimTumor = new System.Windows.Forms.GroupBox();
      this.flowBefundStatus = new System.Windows.Forms.FlowLayoutPanel();
      this._pnl_TNMClassification = new System.Windows.Forms.Panel();
      this._opt_TNMClassification_yp = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._opt_TNMClassification_c = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._opt_TNMClassification_p = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._lblBSP_TNMClassification = new System.Windows.Forms.Label();
      this._pnlPraeNeoTherapie = new System.Windows.Forms.Panel();
      this._optPraeNeoTherapie_Nein = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._optPraeNeoTherapie_Ja = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._lblBSP_PraeNeoTherapie = new System.Windows.Forms.Label();
      this._pnlPT = new System.Windows.Forms.Panel();
      this._chkPT_KeineOP = new System.Windows.Forms.CheckBox();
      this._chkPT_4 = new System.Windows.Forms.CheckBox();
      this._chkPT_3 = new System.Windows.Forms.CheckBox();
      this._chkPT_2 = new System.Windows.Forms.CheckBox();
      this._chkPT_1 = new System.Windows.Forms.CheckBox();
      this._chkPT_0 = new System.Windows.Forms.CheckBox();
      this._chkPT_x = new System.Windows.Forms.CheckBox();
      this._chkPT_Tis = new System.Windows.Forms.CheckBox();
      this._lblBSP_pT = new System.Windows.Forms.Label();
      this._pnlPN = new System.Windows.Forms.Panel();
      this._chkPN_KeineOP = new System.Windows.Forms.CheckBox();
      this._chkPN_3 = new System.Windows.Forms.CheckBox();
      this._chkPN_2 = new System.Windows.Forms.CheckBox();
      this._chkPN_1 = new System.Windows.Forms.CheckBox();
      this._chkPN_0 = new System.Windows.Forms.CheckBox();
      this._chkPN_x = new System.Windows.Forms.CheckBox();
      this._lblBSP_pN = new System.Windows.Forms.Label();
      this._pnlM = new System.Windows.Forms.Panel();
      this._optM_1 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._optM_x = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._optM_0 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._lblBSP_M = new System.Windows.Forms.Label();
      this._pnlGrading = new System.Windows.Forms.Panel();
      this._optGrading_Unbekannt = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._optGrading_3 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._optGrading_2 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._optGrading_1 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._lblBSP_Grading = new System.Windows.Forms.Label();
      this._pnlResektionsstatus = new System.Windows.Forms.Panel();
      this._chkResektionsstatus_KeineOP = new System.Windows.Forms.CheckBox();
      this._chkResektionsstatus_Unbekannt = new System.Windows.Forms.CheckBox();
      this._chkResektionsstatus_R2 = new System.Windows.Forms.CheckBox();
      this._chkResektionsstatus_R1 = new System.Windows.Forms.CheckBox();
      this._chkResektionsstatus_R0 = new System.Windows.Forms.CheckBox();
      this._lblBSP_Resektionsstatus = new System.Windows.Forms.Label();
      this._pnlImmunhistHormonstatus = new System.Windows.Forms.Panel();
      this._optImmunhistHormonstatus_Unbekannt = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._optImmunhistHormonstatus_Negativ = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._optImmunhistHormonstatus_Positiv = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._lblBSP_ImmunhistHormonstatus = new System.Windows.Forms.Label();
      this._pnlHer2NeuStatus = new System.Windows.Forms.Panel();
      this._optHer2NeuStatus_Unbekannt = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._lblBSP_Her2NeuStatus = new System.Windows.Forms.Label();
      this._optHer2NeuStatus_Negativ = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._optHer2NeuStatus_Positiv = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
      this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
      this._gpBefundstatusPrimTumor.SuspendLayout();
      this.flowBefundStatus.SuspendLayout();
      this._pnl_TNMClassification.SuspendLayout();
      this._pnlPraeNeoTherapie.SuspendLayout();
      this._pnlPT.SuspendLayout();
      this._pnlPN.SuspendLayout();
      this._pnlM.SuspendLayout();
      this._pnlGrading.SuspendLayout();
      this._pnlResektionsstatus.SuspendLayout();
      this._pnlImmunhistHormonstatus.SuspendLayout();
      this._pnlHer2NeuStatus.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
      this.SuspendLayout();
      // 
      // _gpBefundstatusPrimTumor
      // 
      this._gpBefundstatusPrimTumor.AutoSize = true;
      this._gpBefundstatusPrimTumor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._gpBefundstatusPrimTumor.Controls.Add(this.flowBefundStatus);
      this._gpBefundstatusPrimTumor.Dock = System.Windows.Forms.DockStyle.Fill;
      this._gpBefundstatusPrimTumor.Location = new System.Drawing.Point(3, 3);
      this._gpBefundstatusPrimTumor.Name = "_gpBefundstatusPrimTumor";
      this._gpBefundstatusPrimTumor.Size = new System.Drawing.Size(662, 343);
      this._gpBefundstatusPrimTumor.TabIndex = 0;
      this._gpBefundstatusPrimTumor.TabStop = false;
      this._gpBefundstatusPrimTumor.Text = "Aktueller Befundstatus des Primärtumors / kontralateralen Brustkrebses";
      // 
      // flowBefundStatus
      // 
      this.flowBefundStatus.Controls.Add(this._pnl_TNMClassification);
      this.flowBefundStatus.Controls.Add(this._pnlPraeNeoTherapie);
      this.flowBefundStatus.Controls.Add(this._pnlPT);
      this.flowBefundStatus.Controls.Add(this._pnlPN);
      this.flowBefundStatus.Controls.Add(this._pnlM);
      this.flowBefundStatus.Controls.Add(this._pnlGrading);
      this.flowBefundStatus.Controls.Add(this._pnlResektionsstatus);
      this.flowBefundStatus.Controls.Add(this._pnlImmunhistHormonstatus);
      this.flowBefundStatus.Controls.Add(this._pnlHer2NeuStatus);
      this.flowBefundStatus.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowBefundStatus.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.flowBefundStatus.Location = new System.Drawing.Point(3, 16);
      this.flowBefundStatus.Margin = new System.Windows.Forms.Padding(2);
      this.flowBefundStatus.Name = "flowBefundStatus";
      this.flowBefundStatus.Size = new System.Drawing.Size(656, 324);
      this.flowBefundStatus.TabIndex = 19;
      // 
      // _pnl_TNMClassification
      // 
      this._pnl_TNMClassification.Controls.Add(this._opt_TNMClassification_yp);
      this._pnl_TNMClassification.Controls.Add(this._opt_TNMClassification_c);
      this._pnl_TNMClassification.Controls.Add(this._opt_TNMClassification_p);
      this._pnl_TNMClassification.Controls.Add(this._lblBSP_TNMClassification);
      this._pnl_TNMClassification.Dock = System.Windows.Forms.DockStyle.Top;
      this._pnl_TNMClassification.Location = new System.Drawing.Point(3, 3);
      this._pnl_TNMClassification.Name = "_pnl_TNMClassification";
      this._pnl_TNMClassification.Size = new System.Drawing.Size(632, 49);
      this._pnl_TNMClassification.TabIndex = 18;
      this._pnl_TNMClassification.Visible = false;
      // 
      // _optTNMClassification_yp
      // 
      this._opt_TNMClassification_yp.AutoSize = true;
      this._opt_TNMClassification_yp.Location = new System.Drawing.Point(212, 24);
      this._opt_TNMClassification_yp.Name = "_opt_TNMClassification_yp";
      this._opt_TNMClassification_yp.Size = new System.Drawing.Size(316, 17);
      this._opt_TNMClassification_yp.TabIndex = 2;
      this._opt_TNMClassification_yp.TabStop = true;
      this._opt_TNMClassification_yp.Text = "(yp) Pathologisch (postoperativ) nach neoadjuvanter Therapie";
      this._opt_TNMClassification_yp.UseVisualStyleBackColor = true;
      // 
      // _optTNMClassification_c
      // 
      this._opt_TNMClassification_c.AutoSize = true;
      this._opt_TNMClassification_c.Location = new System.Drawing.Point(386, 3);
      this._opt_TNMClassification_c.Name = "_opt_TNMClassification_c";
      this._opt_TNMClassification_c.Size = new System.Drawing.Size(76, 17);
      this._opt_TNMClassification_c.TabIndex = 1;
      this._opt_TNMClassification_c.TabStop = true;
      this._opt_TNMClassification_c.Text = "(c) Klinisch";
      this._opt_TNMClassification_c.UseVisualStyleBackColor = true;
      // 
      // _optTNMClassification_p
      // 
      this._opt_TNMClassification_p.AutoSize = true;
      this._opt_TNMClassification_p.Location = new System.Drawing.Point(212, 3);
      this._opt_TNMClassification_p.Name = "_opt_TNMClassification_p";
      this._opt_TNMClassification_p.Size = new System.Drawing.Size(168, 17);
      this._opt_TNMClassification_p.TabIndex = 0;
      this._opt_TNMClassification_p.TabStop = true;
      this._opt_TNMClassification_p.Text = "(p) Pathologisch (postoperativ)";
      this._opt_TNMClassification_p.UseVisualStyleBackColor = true;
      // 
      // _lblBSP_TNMClassification
      // 
      this._lblBSP_TNMClassification.AutoSize = true;
      this._lblBSP_TNMClassification.Location = new System.Drawing.Point(3, 5);
      this._lblBSP_TNMClassification.Name = "_lblBSP_TNMClassification";
      this._lblBSP_TNMClassification.Size = new System.Drawing.Size(103, 13);
      this._lblBSP_TNMClassification.TabIndex = 0;
      this._lblBSP_TNMClassification.Text = "TNM-Klassifizierung:";
      // 
      // _pnlPraeNeoTherapie
      // 
      this._pnlPraeNeoTherapie.Controls.Add(this._optPraeNeoTherapie_Nein);
      this._pnlPraeNeoTherapie.Controls.Add(this._optPraeNeoTherapie_Ja);
      this._pnlPraeNeoTherapie.Controls.Add(this._lblBSP_PraeNeoTherapie);
      this._pnlPraeNeoTherapie.Location = new System.Drawing.Point(3, 58);
      this._pnlPraeNeoTherapie.Name = "_pnlPraeNeoTherapie";
      this._pnlPraeNeoTherapie.Size = new System.Drawing.Size(632, 25);
      this._pnlPraeNeoTherapie.TabIndex = 1;
      // 
      // _optPraeNeoTherapie_Nein
      // 
      this._optPraeNeoTherapie_Nein.AutoSize = true;
      this._optPraeNeoTherapie_Nein.Location = new System.Drawing.Point(262, 3);
      this._optPraeNeoTherapie_Nein.Name = "_optPraeNeoTherapie_Nein";
      this._optPraeNeoTherapie_Nein.Size = new System.Drawing.Size(47, 17);
      this._optPraeNeoTherapie_Nein.TabIndex = 1;
      this._optPraeNeoTherapie_Nein.TabStop = true;
      this._optPraeNeoTherapie_Nein.Text = "Nein";
      this._optPraeNeoTherapie_Nein.UseVisualStyleBackColor = true;
      // 
      // _optPraeNeoTherapie_Ja
      // 
      this._optPraeNeoTherapie_Ja.AutoSize = true;
      this._optPraeNeoTherapie_Ja.Location = new System.Drawing.Point(212, 3);
      this._optPraeNeoTherapie_Ja.Name = "_optPraeNeoTherapie_Ja";
      this._optPraeNeoTherapie_Ja.Size = new System.Drawing.Size(36, 17);
      this._optPraeNeoTherapie_Ja.TabIndex = 0;
      this._optPraeNeoTherapie_Ja.TabStop = true;
      this._optPraeNeoTherapie_Ja.Text = "Ja";
      this._optPraeNeoTherapie_Ja.UseVisualStyleBackColor = true;
      // 
      // _lblBSP_PraeNeoTherapie
      // 
      this._lblBSP_PraeNeoTherapie.AutoSize = true;
      this._lblBSP_PraeNeoTherapie.Location = new System.Drawing.Point(3, 5);
      this._lblBSP_PraeNeoTherapie.Name = "_lblBSP_PraeNeoTherapie";
      this._lblBSP_PraeNeoTherapie.Size = new System.Drawing.Size(191, 13);
      this._lblBSP_PraeNeoTherapie.TabIndex = 0;
      this._lblBSP_PraeNeoTherapie.Text = "Präoperative / neoadjuvante Therapie:";
      // 
      // _pnlPT
      // 
      this._pnlPT.Controls.Add(this._chkPT_KeineOP);
      this._pnlPT.Controls.Add(this._chkPT_4);
      this._pnlPT.Controls.Add(this._chkPT_3);
      this._pnlPT.Controls.Add(this._chkPT_2);
      this._pnlPT.Controls.Add(this._chkPT_1);
      this._pnlPT.Controls.Add(this._chkPT_0);
      this._pnlPT.Controls.Add(this._chkPT_x);
      this._pnlPT.Controls.Add(this._chkPT_Tis);
      this._pnlPT.Controls.Add(this._lblBSP_pT);
      this._pnlPT.Location = new System.Drawing.Point(3, 89);
      this._pnlPT.Name = "_pnlPT";
      this._pnlPT.Size = new System.Drawing.Size(632, 29);
      this._pnlPT.TabIndex = 3;
      // 
      // _chkPT_KeineOP
      // 
      this._chkPT_KeineOP.AutoSize = true;
      this._chkPT_KeineOP.Location = new System.Drawing.Point(556, 6);
      this._chkPT_KeineOP.Name = "_chkPT_KeineOP";
      this._chkPT_KeineOP.Size = new System.Drawing.Size(71, 17);
      this._chkPT_KeineOP.TabIndex = 7;
      this._chkPT_KeineOP.Text = "Keine OP";
      this._chkPT_KeineOP.UseVisualStyleBackColor = true;
      // 
      // _chkPT_4
      // 
      this._chkPT_4.AutoSize = true;
      this._chkPT_4.Location = new System.Drawing.Point(512, 6);
      this._chkPT_4.Name = "_chkPT_4";
      this._chkPT_4.Size = new System.Drawing.Size(32, 17);
      this._chkPT_4.TabIndex = 6;
      this._chkPT_4.Text = "4";
      this._chkPT_4.UseVisualStyleBackColor = true;
      // 
      // _chkPT_3
      // 
      this._chkPT_3.AutoSize = true;
      this._chkPT_3.Location = new System.Drawing.Point(462, 6);
      this._chkPT_3.Name = "_chkPT_3";
      this._chkPT_3.Size = new System.Drawing.Size(32, 17);
      this._chkPT_3.TabIndex = 5;
      this._chkPT_3.Text = "3";
      this._chkPT_3.UseVisualStyleBackColor = true;
      // 
      // _chkPT_2
      // 
      this._chkPT_2.AutoSize = true;
      this._chkPT_2.Location = new System.Drawing.Point(412, 6);
      this._chkPT_2.Name = "_chkPT_2";
      this._chkPT_2.Size = new System.Drawing.Size(32, 17);
      this._chkPT_2.TabIndex = 4;
      this._chkPT_2.Text = "2";
      this._chkPT_2.UseVisualStyleBackColor = true;
      // 
      // _chkPT_1
      // 
      this._chkPT_1.AutoSize = true;
      this._chkPT_1.Location = new System.Drawing.Point(362, 6);
      this._chkPT_1.Name = "_chkPT_1";
      this._chkPT_1.Size = new System.Drawing.Size(32, 17);
      this._chkPT_1.TabIndex = 3;
      this._chkPT_1.Text = "1";
      this._chkPT_1.UseVisualStyleBackColor = true;
      // 
      // _chkPT_0
      // 
      this._chkPT_0.AutoSize = true;
      this._chkPT_0.Location = new System.Drawing.Point(312, 6);
      this._chkPT_0.Name = "_chkPT_0";
      this._chkPT_0.Size = new System.Drawing.Size(32, 17);
      this._chkPT_0.TabIndex = 2;
      this._chkPT_0.Text = "0";
      this._chkPT_0.UseVisualStyleBackColor = true;
      // 
      // _chkPT_x
      // 
      this._chkPT_x.AutoSize = true;
      this._chkPT_x.Location = new System.Drawing.Point(262, 6);
      this._chkPT_x.Name = "_chkPT_x";
      this._chkPT_x.Size = new System.Drawing.Size(31, 17);
      this._chkPT_x.TabIndex = 1;
      this._chkPT_x.Text = "x";
      this._chkPT_x.UseVisualStyleBackColor = true;
      // 
      // _chkPT_Tis
      // 
      this._chkPT_Tis.AutoSize = true;
      this._chkPT_Tis.Location = new System.Drawing.Point(212, 6);
      this._chkPT_Tis.Name = "_chkPT_Tis";
      this._chkPT_Tis.Size = new System.Drawing.Size(40, 17);
      this._chkPT_Tis.TabIndex = 0;
      this._chkPT_Tis.Text = "Tis";
      this._chkPT_Tis.UseVisualStyleBackColor = true;
      // 
      // _lblBSP_pT
      // 
      this._lblBSP_pT.AutoSize = true;
      this._lblBSP_pT.Location = new System.Drawing.Point(3, 7);
      this._lblBSP_pT.Name = "_lblBSP_pT";
      this._lblBSP_pT.Size = new System.Drawing.Size(23, 13);
      this._lblBSP_pT.TabIndex = 2;
      this._lblBSP_pT.Text = "pT:";
      // 
      // _pnlPN
      // 
      this._pnlPN.Controls.Add(this._chkPN_KeineOP);
      this._pnlPN.Controls.Add(this._chkPN_3);
      this._pnlPN.Controls.Add(this._chkPN_2);
      this._pnlPN.Controls.Add(this._chkPN_1);
      this._pnlPN.Controls.Add(this._chkPN_0);
      this._pnlPN.Controls.Add(this._chkPN_x);
      this._pnlPN.Controls.Add(this._lblBSP_pN);
      this._pnlPN.Location = new System.Drawing.Point(3, 124);
      this._pnlPN.Name = "_pnlPN";
      this._pnlPN.Size = new System.Drawing.Size(632, 25);
      this._pnlPN.TabIndex = 5;
      // 
      // _chkPN_KeineOP
      // 
      this._chkPN_KeineOP.AutoSize = true;
      this._chkPN_KeineOP.Location = new System.Drawing.Point(556, 3);
      this._chkPN_KeineOP.Name = "_chkPN_KeineOP";
      this._chkPN_KeineOP.Size = new System.Drawing.Size(71, 17);
      this._chkPN_KeineOP.TabIndex = 5;
      this._chkPN_KeineOP.Text = "Keine OP";
      this._chkPN_KeineOP.UseVisualStyleBackColor = true;
      // 
      // _chkPN_3
      // 
      this._chkPN_3.AutoSize = true;
      this._chkPN_3.Location = new System.Drawing.Point(461, 3);
      this._chkPN_3.Name = "_chkPN_3";
      this._chkPN_3.Size = new System.Drawing.Size(32, 17);
      this._chkPN_3.TabIndex = 4;
      this._chkPN_3.Text = "3";
      this._chkPN_3.UseVisualStyleBackColor = true;
      // 
      // _chkPN_2
      // 
      this._chkPN_2.AutoSize = true;
      this._chkPN_2.Location = new System.Drawing.Point(411, 3);
      this._chkPN_2.Name = "_chkPN_2";
      this._chkPN_2.Size = new System.Drawing.Size(32, 17);
      this._chkPN_2.TabIndex = 3;
      this._chkPN_2.Text = "2";
      this._chkPN_2.UseVisualStyleBackColor = true;
      // 
      // _chkPN_1
      // 
      this._chkPN_1.AutoSize = true;
      this._chkPN_1.Location = new System.Drawing.Point(361, 3);
      this._chkPN_1.Name = "_chkPN_1";
      this._chkPN_1.Size = new System.Drawing.Size(32, 17);
      this._chkPN_1.TabIndex = 2;
      this._chkPN_1.Text = "1";
      this._chkPN_1.UseVisualStyleBackColor = true;
      // 
      // _chkPN_0
      // 
      this._chkPN_0.AutoSize = true;
      this._chkPN_0.Location = new System.Drawing.Point(311, 3);
      this._chkPN_0.Name = "_chkPN_0";
      this._chkPN_0.Size = new System.Drawing.Size(32, 17);
      this._chkPN_0.TabIndex = 1;
      this._chkPN_0.Text = "0";
      this._chkPN_0.UseVisualStyleBackColor = true;
      // 
      // _chkPN_x
      // 
      this._chkPN_x.AutoSize = true;
      this._chkPN_x.Location = new System.Drawing.Point(261, 3);
      this._chkPN_x.Name = "_chkPN_x";
      this._chkPN_x.Size = new System.Drawing.Size(31, 17);
      this._chkPN_x.TabIndex = 0;
      this._chkPN_x.Text = "x";
      this._chkPN_x.UseVisualStyleBackColor = true;
      // 
      // _lblBSP_pN
      // 
      this._lblBSP_pN.AutoSize = true;
      this._lblBSP_pN.Location = new System.Drawing.Point(3, 4);
      this._lblBSP_pN.Name = "_lblBSP_pN";
      this._lblBSP_pN.Size = new System.Drawing.Size(24, 13);
      this._lblBSP_pN.TabIndex = 4;
      this._lblBSP_pN.Text = "pN:";
      // 
      // _pnlM
      // 
      this._pnlM.Controls.Add(this._optM_1);
      this._pnlM.Controls.Add(this._optM_x);
      this._pnlM.Controls.Add(this._optM_0);
      this._pnlM.Controls.Add(this._lblBSP_M);
      this._pnlM.Location = new System.Drawing.Point(3, 155);
      this._pnlM.Name = "_pnlM";
      this._pnlM.Size = new System.Drawing.Size(632, 25);
      this._pnlM.TabIndex = 7;
      // 
      // _optM_1
      // 
      this._optM_1.AutoSize = true;
      this._optM_1.Location = new System.Drawing.Point(361, 3);
      this._optM_1.Name = "_optM_1";
      this._optM_1.Size = new System.Drawing.Size(31, 17);
      this._optM_1.TabIndex = 2;
      this._optM_1.TabStop = true;
      this._optM_1.Text = "1";
      this._optM_1.UseVisualStyleBackColor = true;
      // 
      // _optM_x
      // 
      this._optM_x.AutoSize = true;
      this._optM_x.Location = new System.Drawing.Point(261, 3);
      this._optM_x.Name = "_optM_x";
      this._optM_x.Size = new System.Drawing.Size(30, 17);
      this._optM_x.TabIndex = 0;
      this._optM_x.TabStop = true;
      this._optM_x.Text = "x";
      this._optM_x.UseVisualStyleBackColor = true;
      // 
      // _optM_0
      // 
      this._optM_0.AutoSize = true;
      this._optM_0.Location = new System.Drawing.Point(311, 3);
      this._optM_0.Name = "_optM_0";
      this._optM_0.Size = new System.Drawing.Size(31, 17);
      this._optM_0.TabIndex = 1;
      this._optM_0.TabStop = true;
      this._optM_0.Text = "0";
      this._optM_0.UseVisualStyleBackColor = true;
      // 
      // _lblBSP_M
      // 
      this._lblBSP_M.AutoSize = true;
      this._lblBSP_M.Location = new System.Drawing.Point(3, 5);
      this._lblBSP_M.Name = "_lblBSP_M";
      this._lblBSP_M.Size = new System.Drawing.Size(19, 13);
      this._lblBSP_M.TabIndex = 6;
      this._lblBSP_M.Text = "M:";
      // 
      // _pnlGrading
      // 
      this._pnlGrading.Controls.Add(this._optGrading_Unbekannt);
      this._pnlGrading.Controls.Add(this._optGrading_3);
      this._pnlGrading.Controls.Add(this._optGrading_2);
      this._pnlGrading.Controls.Add(this._optGrading_1);
      this._pnlGrading.Controls.Add(this._lblBSP_Grading);
      this._pnlGrading.Location = new System.Drawing.Point(3, 186);
      this._pnlGrading.Name = "_pnlGrading";
      this._pnlGrading.Size = new System.Drawing.Size(632, 25);
      this._pnlGrading.TabIndex = 10;
      // 
      // _optGrading_Unbekannt
      // 
      this._optGrading_Unbekannt.AutoSize = true;
      this._optGrading_Unbekannt.Location = new System.Drawing.Point(462, 3);
      this._optGrading_Unbekannt.Name = "_optGrading_Unbekannt";
      this._optGrading_Unbekannt.Size = new System.Drawing.Size(78, 17);
      this._optGrading_Unbekannt.TabIndex = 3;
      this._optGrading_Unbekannt.TabStop = true;
      this._optGrading_Unbekannt.Text = "Unbekannt";
      this._optGrading_Unbekannt.UseVisualStyleBackColor = true;
      // 
      // _optGrading_3
      // 
      this._optGrading_3.AutoSize = true;
      this._optGrading_3.Location = new System.Drawing.Point(362, 3);
      this._optGrading_3.Name = "_optGrading_3";
      this._optGrading_3.Size = new System.Drawing.Size(31, 17);
      this._optGrading_3.TabIndex = 2;
      this._optGrading_3.TabStop = true;
      this._optGrading_3.Text = "3";
      this._optGrading_3.UseVisualStyleBackColor = true;
      // 
      // _optGrading_2
      // 
      this._optGrading_2.AutoSize = true;
      this._optGrading_2.Location = new System.Drawing.Point(312, 3);
      this._optGrading_2.Name = "_optGrading_2";
      this._optGrading_2.Size = new System.Drawing.Size(31, 17);
      this._optGrading_2.TabIndex = 1;
      this._optGrading_2.TabStop = true;
      this._optGrading_2.Text = "2";
      this._optGrading_2.UseVisualStyleBackColor = true;
      // 
      // _optGrading_1
      // 
      this._optGrading_1.AutoSize = true;
      this._optGrading_1.Location = new System.Drawing.Point(262, 3);
      this._optGrading_1.Name = "_optGrading_1";
      this._optGrading_1.Size = new System.Drawing.Size(31, 17);
      this._optGrading_1.TabIndex = 0;
      this._optGrading_1.TabStop = true;
      this._optGrading_1.Text = "1";
      this._optGrading_1.UseVisualStyleBackColor = true;
      // 
      // _lblBSP_Grading
      // 
      this._lblBSP_Grading.AutoSize = true;
      this._lblBSP_Grading.Location = new System.Drawing.Point(3, 5);
      this._lblBSP_Grading.Name = "_lblBSP_Grading";
      this._lblBSP_Grading.Size = new System.Drawing.Size(47, 13);
      this._lblBSP_Grading.TabIndex = 9;
      this._lblBSP_Grading.Text = "Grading:";
      // 
      // _pnlResektionsstatus
      // 
      this._pnlResektionsstatus.Controls.Add(this._chkResektionsstatus_KeineOP);
      this._pnlResektionsstatus.Controls.Add(this._chkResektionsstatus_Unbekannt);
      this._pnlResektionsstatus.Controls.Add(this._chkResektionsstatus_R2);
      this._pnlResektionsstatus.Controls.Add(this._chkResektionsstatus_R1);
      this._pnlResektionsstatus.Controls.Add(this._chkResektionsstatus_R0);
      this._pnlResektionsstatus.Controls.Add(this._lblBSP_Resektionsstatus);
      this._pnlResektionsstatus.Location = new System.Drawing.Point(3, 217);
      this._pnlResektionsstatus.Name = "_pnlResektionsstatus";
      this._pnlResektionsstatus.Size = new System.Drawing.Size(632, 25);
      this._pnlResektionsstatus.TabIndex = 12;
      // 
      // _chkResektionsstatus_KeineOP
      // 
      this._chkResektionsstatus_KeineOP.AutoSize = true;
      this._chkResektionsstatus_KeineOP.Location = new System.Drawing.Point(556, 3);
      this._chkResektionsstatus_KeineOP.Name = "_chkResektionsstatus_KeineOP";
      this._chkResektionsstatus_KeineOP.Size = new System.Drawing.Size(71, 17);
      this._chkResektionsstatus_KeineOP.TabIndex = 4;
      this._chkResektionsstatus_KeineOP.Text = "Keine OP";
      this._chkResektionsstatus_KeineOP.UseVisualStyleBackColor = true;
      // 
      // _chkResektionsstatus_Unbekannt
      // 
      this._chkResektionsstatus_Unbekannt.AutoSize = true;
      this._chkResektionsstatus_Unbekannt.Location = new System.Drawing.Point(462, 3);
      this._chkResektionsstatus_Unbekannt.Name = "_chkResektionsstatus_Unbekannt";
      this._chkResektionsstatus_Unbekannt.Size = new System.Drawing.Size(79, 17);
      this._chkResektionsstatus_Unbekannt.TabIndex = 3;
      this._chkResektionsstatus_Unbekannt.Text = "Unbekannt";
      this._chkResektionsstatus_Unbekannt.UseVisualStyleBackColor = true;
      // 
      // _chkResektionsstatus_R2
      // 
      this._chkResektionsstatus_R2.AutoSize = true;
      this._chkResektionsstatus_R2.Location = new System.Drawing.Point(312, 3);
      this._chkResektionsstatus_R2.Name = "_chkResektionsstatus_R2";
      this._chkResektionsstatus_R2.Size = new System.Drawing.Size(40, 17);
      this._chkResektionsstatus_R2.TabIndex = 2;
      this._chkResektionsstatus_R2.Text = "R2";
      this._chkResektionsstatus_R2.UseVisualStyleBackColor = true;
      // 
      // _chkResektionsstatus_R1
      // 
      this._chkResektionsstatus_R1.AutoSize = true;
      this._chkResektionsstatus_R1.Location = new System.Drawing.Point(262, 3);
      this._chkResektionsstatus_R1.Name = "_chkResektionsstatus_R1";
      this._chkResektionsstatus_R1.Size = new System.Drawing.Size(40, 17);
      this._chkResektionsstatus_R1.TabIndex = 1;
      this._chkResektionsstatus_R1.Text = "R1";
      this._chkResektionsstatus_R1.UseVisualStyleBackColor = true;
      // 
      // _chkResektionsstatus_R0
      // 
      this._chkResektionsstatus_R0.AutoSize = true;
      this._chkResektionsstatus_R0.Location = new System.Drawing.Point(212, 3);
      this._chkResektionsstatus_R0.Name = "_chkResektionsstatus_R0";
      this._chkResektionsstatus_R0.Size = new System.Drawing.Size(40, 17);
      this._chkResektionsstatus_R0.TabIndex = 0;
      this._chkResektionsstatus_R0.Text = "R0";
      this._chkResektionsstatus_R0.UseVisualStyleBackColor = true;
      // 
      // _lblBSP_Resektionsstatus
      // 
      this._lblBSP_Resektionsstatus.AutoSize = true;
      this._lblBSP_Resektionsstatus.Location = new System.Drawing.Point(3, 4);
      this._lblBSP_Resektionsstatus.Name = "_lblBSP_Resektionsstatus";
      this._lblBSP_Resektionsstatus.Size = new System.Drawing.Size(91, 13);
      this._lblBSP_Resektionsstatus.TabIndex = 11;
      this._lblBSP_Resektionsstatus.Text = "Resektionsstatus:";
      // 
      // _pnlImmunhistHormonstatus
      // 
      this._pnlImmunhistHormonstatus.Controls.Add(this._optImmunhistHormonstatus_Unbekannt);
      this._pnlImmunhistHormonstatus.Controls.Add(this._optImmunhistHormonstatus_Negativ);
      this._pnlImmunhistHormonstatus.Controls.Add(this._optImmunhistHormonstatus_Positiv);
      this._pnlImmunhistHormonstatus.Controls.Add(this._lblBSP_ImmunhistHormonstatus);
      this._pnlImmunhistHormonstatus.Location = new System.Drawing.Point(3, 248);
      this._pnlImmunhistHormonstatus.Name = "_pnlImmunhistHormonstatus";
      this._pnlImmunhistHormonstatus.Size = new System.Drawing.Size(632, 35);
      this._pnlImmunhistHormonstatus.TabIndex = 15;
      // 
      // _optImmunhistHormonstatus_Unbekannt
      // 
      this._optImmunhistHormonstatus_Unbekannt.AutoSize = true;
      this._optImmunhistHormonstatus_Unbekannt.Location = new System.Drawing.Point(462, 8);
      this._optImmunhistHormonstatus_Unbekannt.Name = "_optImmunhistHormonstatus_Unbekannt";
      this._optImmunhistHormonstatus_Unbekannt.Size = new System.Drawing.Size(78, 17);
      this._optImmunhistHormonstatus_Unbekannt.TabIndex = 2;
      this._optImmunhistHormonstatus_Unbekannt.TabStop = true;
      this._optImmunhistHormonstatus_Unbekannt.Text = "Unbekannt";
      this._optImmunhistHormonstatus_Unbekannt.UseVisualStyleBackColor = true;
      // 
      // _optImmunhistHormonstatus_Negativ
      // 
      this._optImmunhistHormonstatus_Negativ.AutoSize = true;
      this._optImmunhistHormonstatus_Negativ.Location = new System.Drawing.Point(363, 8);
      this._optImmunhistHormonstatus_Negativ.Name = "_optImmunhistHormonstatus_Negativ";
      this._optImmunhistHormonstatus_Negativ.Size = new System.Drawing.Size(62, 17);
      this._optImmunhistHormonstatus_Negativ.TabIndex = 1;
      this._optImmunhistHormonstatus_Negativ.TabStop = true;
      this._optImmunhistHormonstatus_Negativ.Text = "Negativ";
      this._optImmunhistHormonstatus_Negativ.UseVisualStyleBackColor = true;
      // 
      // _optImmunhistHormonstatus_Positiv
      // 
      this._optImmunhistHormonstatus_Positiv.AutoSize = true;
      this._optImmunhistHormonstatus_Positiv.Location = new System.Drawing.Point(262, 8);
      this._optImmunhistHormonstatus_Positiv.Name = "_optImmunhistHormonstatus_Positiv";
      this._optImmunhistHormonstatus_Positiv.Size = new System.Drawing.Size(56, 17);
      this._optImmunhistHormonstatus_Positiv.TabIndex = 0;
      this._optImmunhistHormonstatus_Positiv.TabStop = true;
      this._optImmunhistHormonstatus_Positiv.Text = "Positiv";
      this._optImmunhistHormonstatus_Positiv.UseVisualStyleBackColor = true;
      // 
      // _lblBSP_ImmunhistHormonstatus
      // 
      this._lblBSP_ImmunhistHormonstatus.Location = new System.Drawing.Point(3, 3);
      this._lblBSP_ImmunhistHormonstatus.Name = "_lblBSP_ImmunhistHormonstatus";
      this._lblBSP_ImmunhistHormonstatus.Size = new System.Drawing.Size(253, 29);
      this._lblBSP_ImmunhistHormonstatus.TabIndex = 14;
      this._lblBSP_ImmunhistHormonstatus.Text = "Immunhistochemischer Hormonrezeptorstatus \r\n(Östrogen und/oder Progesteron):";
      // 
      // _pnlHer2NeuStatus
      // 
      this._pnlHer2NeuStatus.Controls.Add(this._optHer2NeuStatus_Unbekannt);
      this._pnlHer2NeuStatus.Controls.Add(this._lblBSP_Her2NeuStatus);
      this._pnlHer2NeuStatus.Controls.Add(this._optHer2NeuStatus_Negativ);
      this._pnlHer2NeuStatus.Controls.Add(this._optHer2NeuStatus_Positiv);
      this._pnlHer2NeuStatus.Location = new System.Drawing.Point(3, 289);
      this._pnlHer2NeuStatus.Name = "_pnlHer2NeuStatus";
      this._pnlHer2NeuStatus.Size = new System.Drawing.Size(632, 25);
      this._pnlHer2NeuStatus.TabIndex = 17;
      // 
      // _optHer2NeuStatus_Unbekannt
      // 
      this._optHer2NeuStatus_Unbekannt.AutoSize = true;
      this._optHer2NeuStatus_Unbekannt.Location = new System.Drawing.Point(462, 3);
      this._optHer2NeuStatus_Unbekannt.Name = "_optHer2NeuStatus_Unbekannt";
      this._optHer2NeuStatus_Unbekannt.Size = new System.Drawing.Size(78, 17);
      this._optHer2NeuStatus_Unbekannt.TabIndex = 2;
      this._optHer2NeuStatus_Unbekannt.TabStop = true;
      this._optHer2NeuStatus_Unbekannt.Text = "Unbekannt";
      this._optHer2NeuStatus_Unbekannt.UseVisualStyleBackColor = true;
      // 
      // _lblBSP_Her2NeuStatus
      // 
      this._lblBSP_Her2NeuStatus.AutoSize = true;
      this._lblBSP_Her2NeuStatus.Location = new System.Drawing.Point(3, 5);
      this._lblBSP_Her2NeuStatus.Name = "_lblBSP_Her2NeuStatus";
      this._lblBSP_Her2NeuStatus.Size = new System.Drawing.Size(95, 13);
      this._lblBSP_Her2NeuStatus.TabIndex = 16;
      this._lblBSP_Her2NeuStatus.Text = "HER2/neu-Status:";
      // 
      // _optHer2NeuStatus_Negativ
      // 
      this._optHer2NeuStatus_Negativ.AutoSize = true;
      this._optHer2NeuStatus_Negativ.Location = new System.Drawing.Point(363, 3);
      this._optHer2NeuStatus_Negativ.Name = "_optHer2NeuStatus_Negativ";
      this._optHer2NeuStatus_Negativ.Size = new System.Drawing.Size(62, 17);
      this._optHer2NeuStatus_Negativ.TabIndex = 1;
      this._optHer2NeuStatus_Negativ.TabStop = true;
      this._optHer2NeuStatus_Negativ.Text = "Negativ";
      this._optHer2NeuStatus_Negativ.UseVisualStyleBackColor = true;
      // 
      // _optHer2NeuStatus_Positiv
      // 
      this._optHer2NeuStatus_Positiv.AutoSize = true;
      this._optHer2NeuStatus_Positiv.Location = new System.Drawing.Point(262, 3);
      this._optHer2NeuStatus_Positiv.Name = "_optHer2NeuStatus_Positiv";
      this._optHer2NeuStatus_Positiv.Size = new System.Drawing.Size(56, 17);
      this._optHer2NeuStatus_Positiv.TabIndex = 0;
      this._optHer2NeuStatus_Positiv.TabStop = true;
      this._optHer2NeuStatus_Positiv.Text = "Positiv";
      this._optHer2NeuStatus_Positiv.UseVisualStyleBackColor = true;
      // 
      // _bsGeneral
      // 
      this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
      // 
      // DmpBrkBefuStatPrimTuControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._gpBefundstatusPrimTumor);
      this.Name = "DmpBrkBefuStatPrimTuControl";
      this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
      this.Size = new System.Drawing.Size(668, 349);
      this._gpBefundstatusPrimTumor.ResumeLayout(false);
      this.flowBefundStatus.ResumeLayout(false);
      this._pnl_TNMClassification.ResumeLayout(false);
      this._pnl_TNMClassification.PerformLayout();
      this._pnlPraeNeoTherapie.ResumeLayout(false);
      this._pnlPraeNeoTherapie.PerformLayout();
      this._pnlPT.ResumeLayout(false);
      this._pnlPT.PerformLayout();
      this._pnlPN.ResumeLayout(false);
      this._pnlPN.PerformLayout();
      this._pnlM.ResumeLayout(false);
      this._pnlM.PerformLayout();
      this._pnlGrading.ResumeLayout(false);
      this._pnlGrading.PerformLayout();
      this._pnlResektionsstatus.ResumeLayout(false);
      this._pnlResektionsstatus.PerformLayout();
      this._pnlImmunhistHormonstatus.ResumeLayout(false);
      this._pnlImmunhistHormonstatus.PerformLayout();
      this._pnlHer2NeuStatus.ResumeLayout(false);
      this._pnlHer2NeuStatus.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.GroupBox _gpBefundstatusPrimTumor;
    private System.Windows.Forms.Label _lblBSP_PraeNeoTherapie;
    private System.Windows.Forms.BindingSource _bsGeneral;
    private System.Windows.Forms.Label _lblBSP_pT;
    private System.Windows.Forms.Label _lblBSP_Grading;
    private System.Windows.Forms.Panel _pnlGrading;
    private DeselectableRadioButton _optGrading_3;
    private DeselectableRadioButton _optGrading_2;
    private DeselectableRadioButton _optGrading_1;
    private System.Windows.Forms.Panel _pnlPraeNeoTherapie;
    private DeselectableRadioButton _optPraeNeoTherapie_Nein;
    private DeselectableRadioButton _optPraeNeoTherapie_Ja;
    private System.Windows.Forms.Panel _pnlPT;
    private System.Windows.Forms.CheckBox _chkPT_Tis;
    private System.Windows.Forms.CheckBox _chkPT_3;
    private System.Windows.Forms.CheckBox _chkPT_2;
    private System.Windows.Forms.CheckBox _chkPT_1;
    private System.Windows.Forms.CheckBox _chkPT_0;
    private System.Windows.Forms.CheckBox _chkPT_x;
    private DeselectableRadioButton _optGrading_Unbekannt;
    private System.Windows.Forms.CheckBox _chkPT_KeineOP;
    private System.Windows.Forms.CheckBox _chkPT_4;
    private System.Windows.Forms.Panel _pnlPN;
    private System.Windows.Forms.CheckBox _chkPN_KeineOP;
    private System.Windows.Forms.CheckBox _chkPN_3;
    private System.Windows.Forms.CheckBox _chkPN_2;
    private System.Windows.Forms.CheckBox _chkPN_1;
    private System.Windows.Forms.CheckBox _chkPN_0;
    private System.Windows.Forms.CheckBox _chkPN_x;
    private System.Windows.Forms.Label _lblBSP_pN;
    private System.Windows.Forms.Panel _pnlM;
    private System.Windows.Forms.Label _lblBSP_M;
    private System.Windows.Forms.Panel _pnlResektionsstatus;
    private System.Windows.Forms.CheckBox _chkResektionsstatus_KeineOP;
    private System.Windows.Forms.CheckBox _chkResektionsstatus_Unbekannt;
    private System.Windows.Forms.CheckBox _chkResektionsstatus_R2;
    private System.Windows.Forms.CheckBox _chkResektionsstatus_R1;
    private System.Windows.Forms.CheckBox _chkResektionsstatus_R0;
    private System.Windows.Forms.Label _lblBSP_Resektionsstatus;
    private System.Windows.Forms.Panel _pnlImmunhistHormonstatus;
    private DeselectableRadioButton _optImmunhistHormonstatus_Unbekannt;
    private DeselectableRadioButton _optImmunhistHormonstatus_Negativ;
    private DeselectableRadioButton _optImmunhistHormonstatus_Positiv;
    private System.Windows.Forms.Label _lblBSP_ImmunhistHormonstatus;
    private System.Windows.Forms.Panel _pnlHer2NeuStatus;
    private DeselectableRadioButton _optHer2NeuStatus_Unbekannt;
    private DeselectableRadioButton _optHer2NeuStatus_Negativ;
    private DeselectableRadioButton _optHer2NeuStatus_Positiv;
    private System.Windows.Forms.Label _lblBSP_Her2NeuStatus;
    private DeselectableRadioButton _optM_1;
    private DeselectableRadioButton _optM_x;
    private DeselectableRadioButton _optM_0;
    private System.Windows.Forms.Panel _pnl_TNMClassification;
    private DeselectableRadioButton _opt_TNMClassification_yp;
    private DeselectableRadioButton _opt_TNMClassification_c;
    private DeselectableRadioButton _opt_TNMClassification_p;
    private System.Windows.Forms.Label _lblBSP_TNMClassification;
    private System.Windows.Forms.FlowLayoutPanel flowBefundStatus;
  }
}
