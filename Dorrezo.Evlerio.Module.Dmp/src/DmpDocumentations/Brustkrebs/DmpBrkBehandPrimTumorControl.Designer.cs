namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
	partial class DmpBrkBehandPrimTumorControl
	{
		private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			this._gpBehandlungPrimTumor = new System.Windows.Forms.GroupBox();
			this.flowBehPrimTumor = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlOldVersion = new System.Windows.Forms.Panel();
			this._pnlStrahlentherapie = new System.Windows.Forms.Panel();
			this._optStrahlentherapie_Keine = new DeselectableRadioButton();
			this._optStrahlentherapie_VorzBeend = new DeselectableRadioButton();
			this._optStrahlentherapie_RegAbg = new DeselectableRadioButton();
			this._optStrahlentherapie_Andauernd = new DeselectableRadioButton();
			this._lblBPK_Strahlentherapie = new System.Windows.Forms.Label();
			this._optStrahlentherapie_Geplant = new DeselectableRadioButton();
			this._pnlAntikTrastuzumab = new System.Windows.Forms.Panel();
			this._optAntikTrastuzumab_Keine = new DeselectableRadioButton();
			this._optAntikTrastuzumab_VorzBeend = new DeselectableRadioButton();
			this._optAntikTrastuzumab_RegAbg = new DeselectableRadioButton();
			this._optAntikTrastuzumab_Andauernd = new DeselectableRadioButton();
			this._lblBPK_AntikTrastuzumab = new System.Windows.Forms.Label();
			this._optAntikTrastuzumab_Geplant = new DeselectableRadioButton();
			this._pnlChemotherapie = new System.Windows.Forms.Panel();
			this._optChemotherapie_Keine = new DeselectableRadioButton();
			this._optChemotherapie_VorzBeend = new DeselectableRadioButton();
			this._optChemotherapie_RegAbg = new DeselectableRadioButton();
			this._optChemotherapie_Andauernd = new DeselectableRadioButton();
			this._lblChemotherapie = new System.Windows.Forms.Label();
			this._optChemotherapie_Geplant = new DeselectableRadioButton();
			this._pnlEndokrineTherapie = new System.Windows.Forms.Panel();
			this._optEndokrineTherapie_Keine = new DeselectableRadioButton();
			this._optEndokrineTherapie_VorzBeend = new DeselectableRadioButton();
			this._optEndokrineTherapie_RegAbg = new DeselectableRadioButton();
			this._optEndokrineTherapie_Andauernd = new DeselectableRadioButton();
			this._lblBPK_EndokrineTherapie = new System.Windows.Forms.Label();
			this._optEndokrineTherapie_Geplant = new DeselectableRadioButton();
			this.pnlNewVersion = new System.Windows.Forms.Panel();
			this._pnlDXABefund = new System.Windows.Forms.Panel();
			this._optBPK_DXABefund_Unbek = new DeselectableRadioButton();
			this._optBPK_DXABefund_Unauff = new DeselectableRadioButton();
			this._lblBPK_DXABefund = new System.Windows.Forms.Label();
			this._optBPK_DXABefund_Auff = new DeselectableRadioButton();
			this._pnlFortfAdjEndokrineTherapie = new System.Windows.Forms.Panel();
			this._optBPK_FortfAdjEndokrineTherapie_Keine = new DeselectableRadioButton();
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_5 = new DeselectableRadioButton();
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4 = new DeselectableRadioButton();
			this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen = new DeselectableRadioButton();
			this._lblBPK_FortfAdjEndokrineTherapie = new System.Windows.Forms.Label();
			this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen = new DeselectableRadioButton();
			this._pnlNebenwAktAdjEndokrineTherapie = new System.Windows.Forms.Panel();
			this._optBPK_NebenwAktAdjEndokrineTherapie_NE = new DeselectableRadioButton();
			this._optBPK_NebenwAktAdjEndokrineTherapie_SB = new DeselectableRadioButton();
			this._optBPK_NebenwAktAdjEndokrineTherapie_MB = new DeselectableRadioButton();
			this._optBPK_NebenwAktAdjEndokrineTherapie_NB = new DeselectableRadioButton();
			this._lblBPK_NebenwAktAdjEndokrineTherapie = new System.Windows.Forms.Label();
			this._optBPK_NebenwAktAdjEndokrineTherapie_Nein = new DeselectableRadioButton();
			this._pnlAktAdjEndokrineTherapie = new System.Windows.Forms.Panel();
			this._optBPK_AktAdjEndokrineTherapie_Geplant = new System.Windows.Forms.CheckBox();
			this._optBPK_AktAdjEndokrineTherapie_Keine = new System.Windows.Forms.CheckBox();
			this._optBPK_AktAdjEndokrineTherapie_Andere = new System.Windows.Forms.CheckBox();
			this._optBPK_AktAdjEndokrineTherapie_Tamoxifen = new System.Windows.Forms.CheckBox();
			this._optBPK_AktAdjEndokrineTherapie_ATI = new System.Windows.Forms.CheckBox();
			this._lblBPK_AktAdjEndokrineTherapie = new System.Windows.Forms.Label();
			this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
			this._gpBehandlungPrimTumor.SuspendLayout();
			this.flowBehPrimTumor.SuspendLayout();
			this.pnlOldVersion.SuspendLayout();
			this._pnlStrahlentherapie.SuspendLayout();
			this._pnlAntikTrastuzumab.SuspendLayout();
			this._pnlChemotherapie.SuspendLayout();
			this._pnlEndokrineTherapie.SuspendLayout();
			this.pnlNewVersion.SuspendLayout();
			this._pnlDXABefund.SuspendLayout();
			this._pnlFortfAdjEndokrineTherapie.SuspendLayout();
			this._pnlNebenwAktAdjEndokrineTherapie.SuspendLayout();
			this._pnlAktAdjEndokrineTherapie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
			this.SuspendLayout();
			// 
			// _gpBehandlungPrimTumor
			// 
			this._gpBehandlungPrimTumor.Controls.Add(this.flowBehPrimTumor);
			this._gpBehandlungPrimTumor.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gpBehandlungPrimTumor.Location = new System.Drawing.Point(6, 6);
			this._gpBehandlungPrimTumor.Margin = new System.Windows.Forms.Padding(6);
			this._gpBehandlungPrimTumor.Name = "_gpBehandlungPrimTumor";
			this._gpBehandlungPrimTumor.Padding = new System.Windows.Forms.Padding(6);
			this._gpBehandlungPrimTumor.Size = new System.Drawing.Size(1390, 828);
			this._gpBehandlungPrimTumor.TabIndex = 0;
			this._gpBehandlungPrimTumor.TabStop = false;
			this._gpBehandlungPrimTumor.Text = "Behandlung des Primärtumors / Kontralateralen Brustkrebses";
			// 
			// flowBehPrimTumor
			// 
			this.flowBehPrimTumor.Controls.Add(this.pnlOldVersion);
			this.flowBehPrimTumor.Controls.Add(this.pnlNewVersion);
			this.flowBehPrimTumor.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowBehPrimTumor.Location = new System.Drawing.Point(12, 33);
			this.flowBehPrimTumor.Name = "flowBehPrimTumor";
			this.flowBehPrimTumor.Size = new System.Drawing.Size(1366, 780);
			this.flowBehPrimTumor.TabIndex = 10;
			// 
			// pnlOldVersion
			// 
			this.pnlOldVersion.Controls.Add(this._pnlStrahlentherapie);
			this.pnlOldVersion.Controls.Add(this._pnlAntikTrastuzumab);
			this.pnlOldVersion.Controls.Add(this._pnlChemotherapie);
			this.pnlOldVersion.Controls.Add(this._pnlEndokrineTherapie);
			this.pnlOldVersion.Location = new System.Drawing.Point(6, 6);
			this.pnlOldVersion.Margin = new System.Windows.Forms.Padding(6);
			this.pnlOldVersion.Name = "pnlOldVersion";
			this.pnlOldVersion.Size = new System.Drawing.Size(1346, 256);
			this.pnlOldVersion.TabIndex = 8;
			// 
			// _pnlStrahlentherapie
			// 
			this._pnlStrahlentherapie.Controls.Add(this._optStrahlentherapie_Keine);
			this._pnlStrahlentherapie.Controls.Add(this._optStrahlentherapie_VorzBeend);
			this._pnlStrahlentherapie.Controls.Add(this._optStrahlentherapie_RegAbg);
			this._pnlStrahlentherapie.Controls.Add(this._optStrahlentherapie_Andauernd);
			this._pnlStrahlentherapie.Controls.Add(this._lblBPK_Strahlentherapie);
			this._pnlStrahlentherapie.Controls.Add(this._optStrahlentherapie_Geplant);
			this._pnlStrahlentherapie.Location = new System.Drawing.Point(8, 6);
			this._pnlStrahlentherapie.Margin = new System.Windows.Forms.Padding(6);
			this._pnlStrahlentherapie.Name = "_pnlStrahlentherapie";
			this._pnlStrahlentherapie.Size = new System.Drawing.Size(1300, 48);
			this._pnlStrahlentherapie.TabIndex = 1;
			// 
			// _optStrahlentherapie_Keine
			// 
			this._optStrahlentherapie_Keine.AutoSize = true;
			this._optStrahlentherapie_Keine.Location = new System.Drawing.Point(1162, 6);
			this._optStrahlentherapie_Keine.Margin = new System.Windows.Forms.Padding(6);
			this._optStrahlentherapie_Keine.Name = "_optStrahlentherapie_Keine";
			this._optStrahlentherapie_Keine.Size = new System.Drawing.Size(98, 29);
			this._optStrahlentherapie_Keine.TabIndex = 4;
			this._optStrahlentherapie_Keine.TabStop = true;
			this._optStrahlentherapie_Keine.Text = "Keine";
			this._optStrahlentherapie_Keine.UseVisualStyleBackColor = true;
			// 
			// _optStrahlentherapie_VorzBeend
			// 
			this._optStrahlentherapie_VorzBeend.AutoSize = true;
			this._optStrahlentherapie_VorzBeend.Location = new System.Drawing.Point(916, 6);
			this._optStrahlentherapie_VorzBeend.Margin = new System.Windows.Forms.Padding(6);
			this._optStrahlentherapie_VorzBeend.Name = "_optStrahlentherapie_VorzBeend";
			this._optStrahlentherapie_VorzBeend.Size = new System.Drawing.Size(211, 29);
			this._optStrahlentherapie_VorzBeend.TabIndex = 3;
			this._optStrahlentherapie_VorzBeend.TabStop = true;
			this._optStrahlentherapie_VorzBeend.Text = "Vorzeitig beendet";
			this._optStrahlentherapie_VorzBeend.UseVisualStyleBackColor = true;
			// 
			// _optStrahlentherapie_RegAbg
			// 
			this._optStrahlentherapie_RegAbg.AutoSize = true;
			this._optStrahlentherapie_RegAbg.Location = new System.Drawing.Point(630, 6);
			this._optStrahlentherapie_RegAbg.Margin = new System.Windows.Forms.Padding(6);
			this._optStrahlentherapie_RegAbg.Name = "_optStrahlentherapie_RegAbg";
			this._optStrahlentherapie_RegAbg.Size = new System.Drawing.Size(269, 29);
			this._optStrahlentherapie_RegAbg.TabIndex = 2;
			this._optStrahlentherapie_RegAbg.TabStop = true;
			this._optStrahlentherapie_RegAbg.Text = "Regulär abgeschlossen";
			this._optStrahlentherapie_RegAbg.UseVisualStyleBackColor = true;
			// 
			// _optStrahlentherapie_Andauernd
			// 
			this._optStrahlentherapie_Andauernd.AutoSize = true;
			this._optStrahlentherapie_Andauernd.Location = new System.Drawing.Point(440, 6);
			this._optStrahlentherapie_Andauernd.Margin = new System.Windows.Forms.Padding(6);
			this._optStrahlentherapie_Andauernd.Name = "_optStrahlentherapie_Andauernd";
			this._optStrahlentherapie_Andauernd.Size = new System.Drawing.Size(148, 29);
			this._optStrahlentherapie_Andauernd.TabIndex = 1;
			this._optStrahlentherapie_Andauernd.TabStop = true;
			this._optStrahlentherapie_Andauernd.Text = "Andauernd";
			this._optStrahlentherapie_Andauernd.UseVisualStyleBackColor = true;
			// 
			// _lblBPK_Strahlentherapie
			// 
			this._lblBPK_Strahlentherapie.AutoSize = true;
			this._lblBPK_Strahlentherapie.Location = new System.Drawing.Point(6, 10);
			this._lblBPK_Strahlentherapie.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBPK_Strahlentherapie.Name = "_lblBPK_Strahlentherapie";
			this._lblBPK_Strahlentherapie.Size = new System.Drawing.Size(176, 25);
			this._lblBPK_Strahlentherapie.TabIndex = 0;
			this._lblBPK_Strahlentherapie.Text = "Strahlentherapie:";
			// 
			// _optStrahlentherapie_Geplant
			// 
			this._optStrahlentherapie_Geplant.AutoSize = true;
			this._optStrahlentherapie_Geplant.Location = new System.Drawing.Point(270, 6);
			this._optStrahlentherapie_Geplant.Margin = new System.Windows.Forms.Padding(6);
			this._optStrahlentherapie_Geplant.Name = "_optStrahlentherapie_Geplant";
			this._optStrahlentherapie_Geplant.Size = new System.Drawing.Size(118, 29);
			this._optStrahlentherapie_Geplant.TabIndex = 0;
			this._optStrahlentherapie_Geplant.TabStop = true;
			this._optStrahlentherapie_Geplant.Text = "Geplant";
			this._optStrahlentherapie_Geplant.UseVisualStyleBackColor = true;
			// 
			// _pnlAntikTrastuzumab
			// 
			this._pnlAntikTrastuzumab.Controls.Add(this._optAntikTrastuzumab_Keine);
			this._pnlAntikTrastuzumab.Controls.Add(this._optAntikTrastuzumab_VorzBeend);
			this._pnlAntikTrastuzumab.Controls.Add(this._optAntikTrastuzumab_RegAbg);
			this._pnlAntikTrastuzumab.Controls.Add(this._optAntikTrastuzumab_Andauernd);
			this._pnlAntikTrastuzumab.Controls.Add(this._lblBPK_AntikTrastuzumab);
			this._pnlAntikTrastuzumab.Controls.Add(this._optAntikTrastuzumab_Geplant);
			this._pnlAntikTrastuzumab.Location = new System.Drawing.Point(8, 165);
			this._pnlAntikTrastuzumab.Margin = new System.Windows.Forms.Padding(6);
			this._pnlAntikTrastuzumab.Name = "_pnlAntikTrastuzumab";
			this._pnlAntikTrastuzumab.Size = new System.Drawing.Size(1300, 71);
			this._pnlAntikTrastuzumab.TabIndex = 7;
			// 
			// _optAntikTrastuzumab_Keine
			// 
			this._optAntikTrastuzumab_Keine.AutoSize = true;
			this._optAntikTrastuzumab_Keine.Location = new System.Drawing.Point(1162, 10);
			this._optAntikTrastuzumab_Keine.Margin = new System.Windows.Forms.Padding(6);
			this._optAntikTrastuzumab_Keine.Name = "_optAntikTrastuzumab_Keine";
			this._optAntikTrastuzumab_Keine.Size = new System.Drawing.Size(98, 29);
			this._optAntikTrastuzumab_Keine.TabIndex = 4;
			this._optAntikTrastuzumab_Keine.TabStop = true;
			this._optAntikTrastuzumab_Keine.Text = "Keine";
			this._optAntikTrastuzumab_Keine.UseVisualStyleBackColor = true;
			// 
			// _optAntikTrastuzumab_VorzBeend
			// 
			this._optAntikTrastuzumab_VorzBeend.AutoSize = true;
			this._optAntikTrastuzumab_VorzBeend.Location = new System.Drawing.Point(916, 10);
			this._optAntikTrastuzumab_VorzBeend.Margin = new System.Windows.Forms.Padding(6);
			this._optAntikTrastuzumab_VorzBeend.Name = "_optAntikTrastuzumab_VorzBeend";
			this._optAntikTrastuzumab_VorzBeend.Size = new System.Drawing.Size(211, 29);
			this._optAntikTrastuzumab_VorzBeend.TabIndex = 3;
			this._optAntikTrastuzumab_VorzBeend.TabStop = true;
			this._optAntikTrastuzumab_VorzBeend.Text = "Vorzeitig beendet";
			this._optAntikTrastuzumab_VorzBeend.UseVisualStyleBackColor = true;
			// 
			// _optAntikTrastuzumab_RegAbg
			// 
			this._optAntikTrastuzumab_RegAbg.AutoSize = true;
			this._optAntikTrastuzumab_RegAbg.Location = new System.Drawing.Point(630, 10);
			this._optAntikTrastuzumab_RegAbg.Margin = new System.Windows.Forms.Padding(6);
			this._optAntikTrastuzumab_RegAbg.Name = "_optAntikTrastuzumab_RegAbg";
			this._optAntikTrastuzumab_RegAbg.Size = new System.Drawing.Size(269, 29);
			this._optAntikTrastuzumab_RegAbg.TabIndex = 2;
			this._optAntikTrastuzumab_RegAbg.TabStop = true;
			this._optAntikTrastuzumab_RegAbg.Text = "Regulär abgeschlossen";
			this._optAntikTrastuzumab_RegAbg.UseVisualStyleBackColor = true;
			// 
			// _optAntikTrastuzumab_Andauernd
			// 
			this._optAntikTrastuzumab_Andauernd.AutoSize = true;
			this._optAntikTrastuzumab_Andauernd.Location = new System.Drawing.Point(440, 10);
			this._optAntikTrastuzumab_Andauernd.Margin = new System.Windows.Forms.Padding(6);
			this._optAntikTrastuzumab_Andauernd.Name = "_optAntikTrastuzumab_Andauernd";
			this._optAntikTrastuzumab_Andauernd.Size = new System.Drawing.Size(148, 29);
			this._optAntikTrastuzumab_Andauernd.TabIndex = 1;
			this._optAntikTrastuzumab_Andauernd.TabStop = true;
			this._optAntikTrastuzumab_Andauernd.Text = "Andauernd";
			this._optAntikTrastuzumab_Andauernd.UseVisualStyleBackColor = true;
			// 
			// _lblBPK_AntikTrastuzumab
			// 
			this._lblBPK_AntikTrastuzumab.AutoSize = true;
			this._lblBPK_AntikTrastuzumab.Location = new System.Drawing.Point(6, 10);
			this._lblBPK_AntikTrastuzumab.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBPK_AntikTrastuzumab.Name = "_lblBPK_AntikTrastuzumab";
			this._lblBPK_AntikTrastuzumab.Size = new System.Drawing.Size(228, 50);
			this._lblBPK_AntikTrastuzumab.TabIndex = 6;
			this._lblBPK_AntikTrastuzumab.Text = "Antikörpertherapie mit \r\nTrastuzumab:";
			// 
			// _optAntikTrastuzumab_Geplant
			// 
			this._optAntikTrastuzumab_Geplant.AutoSize = true;
			this._optAntikTrastuzumab_Geplant.Location = new System.Drawing.Point(270, 10);
			this._optAntikTrastuzumab_Geplant.Margin = new System.Windows.Forms.Padding(6);
			this._optAntikTrastuzumab_Geplant.Name = "_optAntikTrastuzumab_Geplant";
			this._optAntikTrastuzumab_Geplant.Size = new System.Drawing.Size(118, 29);
			this._optAntikTrastuzumab_Geplant.TabIndex = 0;
			this._optAntikTrastuzumab_Geplant.TabStop = true;
			this._optAntikTrastuzumab_Geplant.Text = "Geplant";
			this._optAntikTrastuzumab_Geplant.UseVisualStyleBackColor = true;
			// 
			// _pnlChemotherapie
			// 
			this._pnlChemotherapie.Controls.Add(this._optChemotherapie_Keine);
			this._pnlChemotherapie.Controls.Add(this._optChemotherapie_VorzBeend);
			this._pnlChemotherapie.Controls.Add(this._optChemotherapie_RegAbg);
			this._pnlChemotherapie.Controls.Add(this._optChemotherapie_Andauernd);
			this._pnlChemotherapie.Controls.Add(this._lblChemotherapie);
			this._pnlChemotherapie.Controls.Add(this._optChemotherapie_Geplant);
			this._pnlChemotherapie.Location = new System.Drawing.Point(8, 56);
			this._pnlChemotherapie.Margin = new System.Windows.Forms.Padding(6);
			this._pnlChemotherapie.Name = "_pnlChemotherapie";
			this._pnlChemotherapie.Size = new System.Drawing.Size(1300, 48);
			this._pnlChemotherapie.TabIndex = 3;
			// 
			// _optChemotherapie_Keine
			// 
			this._optChemotherapie_Keine.AutoSize = true;
			this._optChemotherapie_Keine.Location = new System.Drawing.Point(1162, 6);
			this._optChemotherapie_Keine.Margin = new System.Windows.Forms.Padding(6);
			this._optChemotherapie_Keine.Name = "_optChemotherapie_Keine";
			this._optChemotherapie_Keine.Size = new System.Drawing.Size(98, 29);
			this._optChemotherapie_Keine.TabIndex = 4;
			this._optChemotherapie_Keine.TabStop = true;
			this._optChemotherapie_Keine.Text = "Keine";
			this._optChemotherapie_Keine.UseVisualStyleBackColor = true;
			// 
			// _optChemotherapie_VorzBeend
			// 
			this._optChemotherapie_VorzBeend.AutoSize = true;
			this._optChemotherapie_VorzBeend.Location = new System.Drawing.Point(916, 6);
			this._optChemotherapie_VorzBeend.Margin = new System.Windows.Forms.Padding(6);
			this._optChemotherapie_VorzBeend.Name = "_optChemotherapie_VorzBeend";
			this._optChemotherapie_VorzBeend.Size = new System.Drawing.Size(211, 29);
			this._optChemotherapie_VorzBeend.TabIndex = 3;
			this._optChemotherapie_VorzBeend.TabStop = true;
			this._optChemotherapie_VorzBeend.Text = "Vorzeitig beendet";
			this._optChemotherapie_VorzBeend.UseVisualStyleBackColor = true;
			// 
			// _optChemotherapie_RegAbg
			// 
			this._optChemotherapie_RegAbg.AutoSize = true;
			this._optChemotherapie_RegAbg.Location = new System.Drawing.Point(630, 6);
			this._optChemotherapie_RegAbg.Margin = new System.Windows.Forms.Padding(6);
			this._optChemotherapie_RegAbg.Name = "_optChemotherapie_RegAbg";
			this._optChemotherapie_RegAbg.Size = new System.Drawing.Size(269, 29);
			this._optChemotherapie_RegAbg.TabIndex = 2;
			this._optChemotherapie_RegAbg.TabStop = true;
			this._optChemotherapie_RegAbg.Text = "Regulär abgeschlossen";
			this._optChemotherapie_RegAbg.UseVisualStyleBackColor = true;
			// 
			// _optChemotherapie_Andauernd
			// 
			this._optChemotherapie_Andauernd.AutoSize = true;
			this._optChemotherapie_Andauernd.Location = new System.Drawing.Point(440, 6);
			this._optChemotherapie_Andauernd.Margin = new System.Windows.Forms.Padding(6);
			this._optChemotherapie_Andauernd.Name = "_optChemotherapie_Andauernd";
			this._optChemotherapie_Andauernd.Size = new System.Drawing.Size(148, 29);
			this._optChemotherapie_Andauernd.TabIndex = 1;
			this._optChemotherapie_Andauernd.TabStop = true;
			this._optChemotherapie_Andauernd.Text = "Andauernd";
			this._optChemotherapie_Andauernd.UseVisualStyleBackColor = true;
			// 
			// _lblChemotherapie
			// 
			this._lblChemotherapie.AutoSize = true;
			this._lblChemotherapie.Location = new System.Drawing.Point(6, 10);
			this._lblChemotherapie.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblChemotherapie.Name = "_lblChemotherapie";
			this._lblChemotherapie.Size = new System.Drawing.Size(164, 25);
			this._lblChemotherapie.TabIndex = 2;
			this._lblChemotherapie.Text = "Chemotherapie:";
			// 
			// _optChemotherapie_Geplant
			// 
			this._optChemotherapie_Geplant.AutoSize = true;
			this._optChemotherapie_Geplant.Location = new System.Drawing.Point(270, 6);
			this._optChemotherapie_Geplant.Margin = new System.Windows.Forms.Padding(6);
			this._optChemotherapie_Geplant.Name = "_optChemotherapie_Geplant";
			this._optChemotherapie_Geplant.Size = new System.Drawing.Size(118, 29);
			this._optChemotherapie_Geplant.TabIndex = 0;
			this._optChemotherapie_Geplant.TabStop = true;
			this._optChemotherapie_Geplant.Text = "Geplant";
			this._optChemotherapie_Geplant.UseVisualStyleBackColor = true;
			// 
			// _pnlEndokrineTherapie
			// 
			this._pnlEndokrineTherapie.Controls.Add(this._optEndokrineTherapie_Keine);
			this._pnlEndokrineTherapie.Controls.Add(this._optEndokrineTherapie_VorzBeend);
			this._pnlEndokrineTherapie.Controls.Add(this._optEndokrineTherapie_RegAbg);
			this._pnlEndokrineTherapie.Controls.Add(this._optEndokrineTherapie_Andauernd);
			this._pnlEndokrineTherapie.Controls.Add(this._lblBPK_EndokrineTherapie);
			this._pnlEndokrineTherapie.Controls.Add(this._optEndokrineTherapie_Geplant);
			this._pnlEndokrineTherapie.Location = new System.Drawing.Point(8, 106);
			this._pnlEndokrineTherapie.Margin = new System.Windows.Forms.Padding(6);
			this._pnlEndokrineTherapie.Name = "_pnlEndokrineTherapie";
			this._pnlEndokrineTherapie.Size = new System.Drawing.Size(1300, 48);
			this._pnlEndokrineTherapie.TabIndex = 5;
			// 
			// _optEndokrineTherapie_Keine
			// 
			this._optEndokrineTherapie_Keine.AutoSize = true;
			this._optEndokrineTherapie_Keine.Location = new System.Drawing.Point(1162, 6);
			this._optEndokrineTherapie_Keine.Margin = new System.Windows.Forms.Padding(6);
			this._optEndokrineTherapie_Keine.Name = "_optEndokrineTherapie_Keine";
			this._optEndokrineTherapie_Keine.Size = new System.Drawing.Size(98, 29);
			this._optEndokrineTherapie_Keine.TabIndex = 4;
			this._optEndokrineTherapie_Keine.TabStop = true;
			this._optEndokrineTherapie_Keine.Text = "Keine";
			this._optEndokrineTherapie_Keine.UseVisualStyleBackColor = true;
			// 
			// _optEndokrineTherapie_VorzBeend
			// 
			this._optEndokrineTherapie_VorzBeend.AutoSize = true;
			this._optEndokrineTherapie_VorzBeend.Location = new System.Drawing.Point(916, 6);
			this._optEndokrineTherapie_VorzBeend.Margin = new System.Windows.Forms.Padding(6);
			this._optEndokrineTherapie_VorzBeend.Name = "_optEndokrineTherapie_VorzBeend";
			this._optEndokrineTherapie_VorzBeend.Size = new System.Drawing.Size(211, 29);
			this._optEndokrineTherapie_VorzBeend.TabIndex = 3;
			this._optEndokrineTherapie_VorzBeend.TabStop = true;
			this._optEndokrineTherapie_VorzBeend.Text = "Vorzeitig beendet";
			this._optEndokrineTherapie_VorzBeend.UseVisualStyleBackColor = true;
			// 
			// _optEndokrineTherapie_RegAbg
			// 
			this._optEndokrineTherapie_RegAbg.AutoSize = true;
			this._optEndokrineTherapie_RegAbg.Location = new System.Drawing.Point(630, 6);
			this._optEndokrineTherapie_RegAbg.Margin = new System.Windows.Forms.Padding(6);
			this._optEndokrineTherapie_RegAbg.Name = "_optEndokrineTherapie_RegAbg";
			this._optEndokrineTherapie_RegAbg.Size = new System.Drawing.Size(269, 29);
			this._optEndokrineTherapie_RegAbg.TabIndex = 2;
			this._optEndokrineTherapie_RegAbg.TabStop = true;
			this._optEndokrineTherapie_RegAbg.Text = "Regulär abgeschlossen";
			this._optEndokrineTherapie_RegAbg.UseVisualStyleBackColor = true;
			// 
			// _optEndokrineTherapie_Andauernd
			// 
			this._optEndokrineTherapie_Andauernd.AutoSize = true;
			this._optEndokrineTherapie_Andauernd.Location = new System.Drawing.Point(440, 6);
			this._optEndokrineTherapie_Andauernd.Margin = new System.Windows.Forms.Padding(6);
			this._optEndokrineTherapie_Andauernd.Name = "_optEndokrineTherapie_Andauernd";
			this._optEndokrineTherapie_Andauernd.Size = new System.Drawing.Size(148, 29);
			this._optEndokrineTherapie_Andauernd.TabIndex = 1;
			this._optEndokrineTherapie_Andauernd.TabStop = true;
			this._optEndokrineTherapie_Andauernd.Text = "Andauernd";
			this._optEndokrineTherapie_Andauernd.UseVisualStyleBackColor = true;
			// 
			// _lblBPK_EndokrineTherapie
			// 
			this._lblBPK_EndokrineTherapie.AutoSize = true;
			this._lblBPK_EndokrineTherapie.Location = new System.Drawing.Point(6, 10);
			this._lblBPK_EndokrineTherapie.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBPK_EndokrineTherapie.Name = "_lblBPK_EndokrineTherapie";
			this._lblBPK_EndokrineTherapie.Size = new System.Drawing.Size(206, 25);
			this._lblBPK_EndokrineTherapie.TabIndex = 4;
			this._lblBPK_EndokrineTherapie.Text = "Endokrine Therapie:";
			// 
			// _optEndokrineTherapie_Geplant
			// 
			this._optEndokrineTherapie_Geplant.AutoSize = true;
			this._optEndokrineTherapie_Geplant.Location = new System.Drawing.Point(270, 6);
			this._optEndokrineTherapie_Geplant.Margin = new System.Windows.Forms.Padding(6);
			this._optEndokrineTherapie_Geplant.Name = "_optEndokrineTherapie_Geplant";
			this._optEndokrineTherapie_Geplant.Size = new System.Drawing.Size(118, 29);
			this._optEndokrineTherapie_Geplant.TabIndex = 0;
			this._optEndokrineTherapie_Geplant.TabStop = true;
			this._optEndokrineTherapie_Geplant.Text = "Geplant";
			this._optEndokrineTherapie_Geplant.UseVisualStyleBackColor = true;
			// 
			// pnlNewVersion
			// 
			this.pnlNewVersion.Controls.Add(this._pnlDXABefund);
			this.pnlNewVersion.Controls.Add(this._pnlFortfAdjEndokrineTherapie);
			this.pnlNewVersion.Controls.Add(this._pnlNebenwAktAdjEndokrineTherapie);
			this.pnlNewVersion.Controls.Add(this._pnlAktAdjEndokrineTherapie);
			this.pnlNewVersion.Location = new System.Drawing.Point(6, 274);
			this.pnlNewVersion.Margin = new System.Windows.Forms.Padding(6);
			this.pnlNewVersion.Name = "pnlNewVersion";
			this.pnlNewVersion.Size = new System.Drawing.Size(1346, 494);
			this.pnlNewVersion.TabIndex = 9;
			// 
			// _pnlDXABefund
			// 
			this._pnlDXABefund.Controls.Add(this._optBPK_DXABefund_Unbek);
			this._pnlDXABefund.Controls.Add(this._optBPK_DXABefund_Unauff);
			this._pnlDXABefund.Controls.Add(this._lblBPK_DXABefund);
			this._pnlDXABefund.Controls.Add(this._optBPK_DXABefund_Auff);
			this._pnlDXABefund.Location = new System.Drawing.Point(0, 331);
			this._pnlDXABefund.Margin = new System.Windows.Forms.Padding(6);
			this._pnlDXABefund.Name = "_pnlDXABefund";
			this._pnlDXABefund.Size = new System.Drawing.Size(1285, 148);
			this._pnlDXABefund.TabIndex = 7;
			// 
			// _optBPK_DXABefund_Unbek
			// 
			this._optBPK_DXABefund_Unbek.AutoSize = true;
			this._optBPK_DXABefund_Unbek.Location = new System.Drawing.Point(884, 62);
			this._optBPK_DXABefund_Unbek.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_DXABefund_Unbek.Name = "_optBPK_DXABefund_Unbek";
			this._optBPK_DXABefund_Unbek.Size = new System.Drawing.Size(147, 29);
			this._optBPK_DXABefund_Unbek.TabIndex = 2;
			this._optBPK_DXABefund_Unbek.TabStop = true;
			this._optBPK_DXABefund_Unbek.Text = "Unbekannt";
			this._optBPK_DXABefund_Unbek.UseVisualStyleBackColor = true;
			// 
			// _optBPK_DXABefund_Unauff
			// 
			this._optBPK_DXABefund_Unauff.AutoSize = true;
			this._optBPK_DXABefund_Unauff.Location = new System.Drawing.Point(630, 62);
			this._optBPK_DXABefund_Unauff.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_DXABefund_Unauff.Name = "_optBPK_DXABefund_Unauff";
			this._optBPK_DXABefund_Unauff.Size = new System.Drawing.Size(145, 29);
			this._optBPK_DXABefund_Unauff.TabIndex = 1;
			this._optBPK_DXABefund_Unauff.TabStop = true;
			this._optBPK_DXABefund_Unauff.Text = "Unauffällig";
			this._optBPK_DXABefund_Unauff.UseVisualStyleBackColor = true;
			// 
			// _lblBPK_DXABefund
			// 
			this._lblBPK_DXABefund.Location = new System.Drawing.Point(6, 10);
			this._lblBPK_DXABefund.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBPK_DXABefund.Name = "_lblBPK_DXABefund";
			this._lblBPK_DXABefund.Size = new System.Drawing.Size(396, 129);
			this._lblBPK_DXABefund.TabIndex = 6;
			this._lblBPK_DXABefund.Text = "Bei Patientinnen unter adjuvanter Therapie mit Aromataseinhibitoren, sofern die Absicht für eine spezifische medikamentöse Therapie einer Osteoporose besteht: DXA-Befund:";
			// 
			// _optBPK_DXABefund_Auff
			// 
			this._optBPK_DXABefund_Auff.AutoSize = true;
			this._optBPK_DXABefund_Auff.Location = new System.Drawing.Point(408, 62);
			this._optBPK_DXABefund_Auff.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_DXABefund_Auff.Name = "_optBPK_DXABefund_Auff";
			this._optBPK_DXABefund_Auff.Size = new System.Drawing.Size(120, 29);
			this._optBPK_DXABefund_Auff.TabIndex = 0;
			this._optBPK_DXABefund_Auff.TabStop = true;
			this._optBPK_DXABefund_Auff.Text = "Auffällig";
			this._optBPK_DXABefund_Auff.UseVisualStyleBackColor = true;
			// 
			// _pnlFortfAdjEndokrineTherapie
			// 
			this._pnlFortfAdjEndokrineTherapie.Controls.Add(this._optBPK_FortfAdjEndokrineTherapie_Keine);
			this._pnlFortfAdjEndokrineTherapie.Controls.Add(this._optBPK_FortfAdjEndokrineTherapie_Andauernd_5);
			this._pnlFortfAdjEndokrineTherapie.Controls.Add(this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4);
			this._pnlFortfAdjEndokrineTherapie.Controls.Add(this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen);
			this._pnlFortfAdjEndokrineTherapie.Controls.Add(this._lblBPK_FortfAdjEndokrineTherapie);
			this._pnlFortfAdjEndokrineTherapie.Controls.Add(this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen);
			this._pnlFortfAdjEndokrineTherapie.Location = new System.Drawing.Point(0, 191);
			this._pnlFortfAdjEndokrineTherapie.Margin = new System.Windows.Forms.Padding(6);
			this._pnlFortfAdjEndokrineTherapie.Name = "_pnlFortfAdjEndokrineTherapie";
			this._pnlFortfAdjEndokrineTherapie.Size = new System.Drawing.Size(1285, 140);
			this._pnlFortfAdjEndokrineTherapie.TabIndex = 5;
			// 
			// _optBPK_FortfAdjEndokrineTherapie_Keine
			// 
			this._optBPK_FortfAdjEndokrineTherapie_Keine.AutoSize = true;
			this._optBPK_FortfAdjEndokrineTherapie_Keine.Location = new System.Drawing.Point(270, 94);
			this._optBPK_FortfAdjEndokrineTherapie_Keine.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_FortfAdjEndokrineTherapie_Keine.Name = "_optBPK_FortfAdjEndokrineTherapie_Keine";
			this._optBPK_FortfAdjEndokrineTherapie_Keine.Size = new System.Drawing.Size(417, 29);
			this._optBPK_FortfAdjEndokrineTherapie_Keine.TabIndex = 4;
			this._optBPK_FortfAdjEndokrineTherapie_Keine.TabStop = true;
			this._optBPK_FortfAdjEndokrineTherapie_Keine.Text = "Keine endokrine Therapie durchgeführt";
			this._optBPK_FortfAdjEndokrineTherapie_Keine.UseVisualStyleBackColor = true;
			// 
			// _optBPK_FortfAdjEndokrineTherapie_Andauernd_5
			// 
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_5.Location = new System.Drawing.Point(782, 43);
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_5.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_5.Name = "_optBPK_FortfAdjEndokrineTherapie_Andauernd_5";
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_5.Size = new System.Drawing.Size(475, 73);
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_5.TabIndex = 3;
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_5.TabStop = true;
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_5.Text = "Aktuell andauernd, Fortführung über fünf Jahre hinaus";
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_5.UseVisualStyleBackColor = true;
			// 
			// _optBPK_FortfAdjEndokrineTherapie_Andauernd_4
			// 
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4.AutoSize = true;
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4.Location = new System.Drawing.Point(270, 50);
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4.Name = "_optBPK_FortfAdjEndokrineTherapie_Andauernd_4";
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4.Size = new System.Drawing.Size(468, 29);
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4.TabIndex = 2;
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4.TabStop = true;
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4.Text = "Aktuell andauernd, seit weniger als 5 Jahren";
			this._optBPK_FortfAdjEndokrineTherapie_Andauernd_4.UseVisualStyleBackColor = true;
			// 
			// _optBPK_FortfAdjEndokrineTherapie_Abgeschlossen
			// 
			this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.AutoSize = true;
			this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.Location = new System.Drawing.Point(782, 6);
			this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.Name = "_optBPK_FortfAdjEndokrineTherapie_Abgeschlossen";
			this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.Size = new System.Drawing.Size(436, 29);
			this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.TabIndex = 1;
			this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.TabStop = true;
			this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.Text = "Regulär nach fünf Jahren abgeschlossen";
			this._optBPK_FortfAdjEndokrineTherapie_Abgeschlossen.UseVisualStyleBackColor = true;
			// 
			// _lblBPK_FortfAdjEndokrineTherapie
			// 
			this._lblBPK_FortfAdjEndokrineTherapie.Location = new System.Drawing.Point(6, 27);
			this._lblBPK_FortfAdjEndokrineTherapie.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBPK_FortfAdjEndokrineTherapie.Name = "_lblBPK_FortfAdjEndokrineTherapie";
			this._lblBPK_FortfAdjEndokrineTherapie.Size = new System.Drawing.Size(252, 75);
			this._lblBPK_FortfAdjEndokrineTherapie.TabIndex = 4;
			this._lblBPK_FortfAdjEndokrineTherapie.Text = "Fortführung der adjuvanten endokrinen Therapie:";
			// 
			// _optBPK_FortfAdjEndokrineTherapie_Abgebrochen
			// 
			this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen.AutoSize = true;
			this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen.Location = new System.Drawing.Point(270, 6);
			this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen.Name = "_optBPK_FortfAdjEndokrineTherapie_Abgebrochen";
			this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen.Size = new System.Drawing.Size(502, 29);
			this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen.TabIndex = 0;
			this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen.TabStop = true;
			this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen.Text = "Vor dem abgeschlossenen 5. Jahr abgebrochen";
			this._optBPK_FortfAdjEndokrineTherapie_Abgebrochen.UseVisualStyleBackColor = true;
			// 
			// _pnlNebenwAktAdjEndokrineTherapie
			// 
			this._pnlNebenwAktAdjEndokrineTherapie.Controls.Add(this._optBPK_NebenwAktAdjEndokrineTherapie_NE);
			this._pnlNebenwAktAdjEndokrineTherapie.Controls.Add(this._optBPK_NebenwAktAdjEndokrineTherapie_SB);
			this._pnlNebenwAktAdjEndokrineTherapie.Controls.Add(this._optBPK_NebenwAktAdjEndokrineTherapie_MB);
			this._pnlNebenwAktAdjEndokrineTherapie.Controls.Add(this._optBPK_NebenwAktAdjEndokrineTherapie_NB);
			this._pnlNebenwAktAdjEndokrineTherapie.Controls.Add(this._lblBPK_NebenwAktAdjEndokrineTherapie);
			this._pnlNebenwAktAdjEndokrineTherapie.Controls.Add(this._optBPK_NebenwAktAdjEndokrineTherapie_Nein);
			this._pnlNebenwAktAdjEndokrineTherapie.Location = new System.Drawing.Point(0, 85);
			this._pnlNebenwAktAdjEndokrineTherapie.Margin = new System.Windows.Forms.Padding(6);
			this._pnlNebenwAktAdjEndokrineTherapie.Name = "_pnlNebenwAktAdjEndokrineTherapie";
			this._pnlNebenwAktAdjEndokrineTherapie.Size = new System.Drawing.Size(1285, 106);
			this._pnlNebenwAktAdjEndokrineTherapie.TabIndex = 3;
			// 
			// _optBPK_NebenwAktAdjEndokrineTherapie_NE
			// 
			this._optBPK_NebenwAktAdjEndokrineTherapie_NE.AutoSize = true;
			this._optBPK_NebenwAktAdjEndokrineTherapie_NE.Location = new System.Drawing.Point(1112, 35);
			this._optBPK_NebenwAktAdjEndokrineTherapie_NE.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_NebenwAktAdjEndokrineTherapie_NE.Name = "_optBPK_NebenwAktAdjEndokrineTherapie_NE";
			this._optBPK_NebenwAktAdjEndokrineTherapie_NE.Size = new System.Drawing.Size(157, 29);
			this._optBPK_NebenwAktAdjEndokrineTherapie_NE.TabIndex = 4;
			this._optBPK_NebenwAktAdjEndokrineTherapie_NE.TabStop = true;
			this._optBPK_NebenwAktAdjEndokrineTherapie_NE.Text = "nicht erfragt";
			this._optBPK_NebenwAktAdjEndokrineTherapie_NE.UseVisualStyleBackColor = true;
			// 
			// _optBPK_NebenwAktAdjEndokrineTherapie_SB
			// 
			this._optBPK_NebenwAktAdjEndokrineTherapie_SB.AutoSize = true;
			this._optBPK_NebenwAktAdjEndokrineTherapie_SB.Location = new System.Drawing.Point(884, 35);
			this._optBPK_NebenwAktAdjEndokrineTherapie_SB.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_NebenwAktAdjEndokrineTherapie_SB.Name = "_optBPK_NebenwAktAdjEndokrineTherapie_SB";
			this._optBPK_NebenwAktAdjEndokrineTherapie_SB.Size = new System.Drawing.Size(190, 29);
			this._optBPK_NebenwAktAdjEndokrineTherapie_SB.TabIndex = 3;
			this._optBPK_NebenwAktAdjEndokrineTherapie_SB.TabStop = true;
			this._optBPK_NebenwAktAdjEndokrineTherapie_SB.Text = "stark belastend";
			this._optBPK_NebenwAktAdjEndokrineTherapie_SB.UseVisualStyleBackColor = true;
			// 
			// _optBPK_NebenwAktAdjEndokrineTherapie_MB
			// 
			this._optBPK_NebenwAktAdjEndokrineTherapie_MB.AutoSize = true;
			this._optBPK_NebenwAktAdjEndokrineTherapie_MB.Location = new System.Drawing.Point(630, 35);
			this._optBPK_NebenwAktAdjEndokrineTherapie_MB.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_NebenwAktAdjEndokrineTherapie_MB.Name = "_optBPK_NebenwAktAdjEndokrineTherapie_MB";
			this._optBPK_NebenwAktAdjEndokrineTherapie_MB.Size = new System.Drawing.Size(202, 29);
			this._optBPK_NebenwAktAdjEndokrineTherapie_MB.TabIndex = 2;
			this._optBPK_NebenwAktAdjEndokrineTherapie_MB.TabStop = true;
			this._optBPK_NebenwAktAdjEndokrineTherapie_MB.Text = "mäßig belastend";
			this._optBPK_NebenwAktAdjEndokrineTherapie_MB.UseVisualStyleBackColor = true;
			// 
			// _optBPK_NebenwAktAdjEndokrineTherapie_NB
			// 
			this._optBPK_NebenwAktAdjEndokrineTherapie_NB.AutoSize = true;
			this._optBPK_NebenwAktAdjEndokrineTherapie_NB.Location = new System.Drawing.Point(408, 35);
			this._optBPK_NebenwAktAdjEndokrineTherapie_NB.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_NebenwAktAdjEndokrineTherapie_NB.Name = "_optBPK_NebenwAktAdjEndokrineTherapie_NB";
			this._optBPK_NebenwAktAdjEndokrineTherapie_NB.Size = new System.Drawing.Size(189, 29);
			this._optBPK_NebenwAktAdjEndokrineTherapie_NB.TabIndex = 1;
			this._optBPK_NebenwAktAdjEndokrineTherapie_NB.TabStop = true;
			this._optBPK_NebenwAktAdjEndokrineTherapie_NB.Text = "nicht belastend";
			this._optBPK_NebenwAktAdjEndokrineTherapie_NB.UseVisualStyleBackColor = true;
			// 
			// _lblBPK_NebenwAktAdjEndokrineTherapie
			// 
			this._lblBPK_NebenwAktAdjEndokrineTherapie.Location = new System.Drawing.Point(6, 10);
			this._lblBPK_NebenwAktAdjEndokrineTherapie.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBPK_NebenwAktAdjEndokrineTherapie.Name = "_lblBPK_NebenwAktAdjEndokrineTherapie";
			this._lblBPK_NebenwAktAdjEndokrineTherapie.Size = new System.Drawing.Size(252, 81);
			this._lblBPK_NebenwAktAdjEndokrineTherapie.TabIndex = 2;
			this._lblBPK_NebenwAktAdjEndokrineTherapie.Text = "Nebenwirkungen der aktuellen adjuvanten endokrinen Therapie:";
			// 
			// _optBPK_NebenwAktAdjEndokrineTherapie_Nein
			// 
			this._optBPK_NebenwAktAdjEndokrineTherapie_Nein.AutoSize = true;
			this._optBPK_NebenwAktAdjEndokrineTherapie_Nein.Location = new System.Drawing.Point(278, 35);
			this._optBPK_NebenwAktAdjEndokrineTherapie_Nein.Margin = new System.Windows.Forms.Padding(6);
			this._optBPK_NebenwAktAdjEndokrineTherapie_Nein.Name = "_optBPK_NebenwAktAdjEndokrineTherapie_Nein";
			this._optBPK_NebenwAktAdjEndokrineTherapie_Nein.Size = new System.Drawing.Size(87, 29);
			this._optBPK_NebenwAktAdjEndokrineTherapie_Nein.TabIndex = 0;
			this._optBPK_NebenwAktAdjEndokrineTherapie_Nein.TabStop = true;
			this._optBPK_NebenwAktAdjEndokrineTherapie_Nein.Text = "Nein";
			this._optBPK_NebenwAktAdjEndokrineTherapie_Nein.UseVisualStyleBackColor = true;
			// 
			// _pnlAktAdjEndokrineTherapie
			// 
			this._pnlAktAdjEndokrineTherapie.Controls.Add(this._optBPK_AktAdjEndokrineTherapie_Geplant);
			this._pnlAktAdjEndokrineTherapie.Controls.Add(this._optBPK_AktAdjEndokrineTherapie_Keine);
			this._pnlAktAdjEndokrineTherapie.Controls.Add(this._optBPK_AktAdjEndokrineTherapie_Andere);
			this._pnlAktAdjEndokrineTherapie.Controls.Add(this._optBPK_AktAdjEndokrineTherapie_Tamoxifen);
			this._pnlAktAdjEndokrineTherapie.Controls.Add(this._optBPK_AktAdjEndokrineTherapie_ATI);
			this._pnlAktAdjEndokrineTherapie.Controls.Add(this._lblBPK_AktAdjEndokrineTherapie);
			this._pnlAktAdjEndokrineTherapie.Location = new System.Drawing.Point(0, 0);
			this._pnlAktAdjEndokrineTherapie.Margin = new System.Windows.Forms.Padding(6);
			this._pnlAktAdjEndokrineTherapie.Name = "_pnlAktAdjEndokrineTherapie";
			this._pnlAktAdjEndokrineTherapie.Size = new System.Drawing.Size(1285, 85);
			this._pnlAktAdjEndokrineTherapie.TabIndex = 1;
			// 
			// _optBPK_AktAdjEndokrineTherapie_Geplant
			// 
			this._optBPK_AktAdjEndokrineTherapie_Geplant.Location = new System.Drawing.Point(1013, 4);
			this._optBPK_AktAdjEndokrineTherapie_Geplant.Name = "_optBPK_AktAdjEndokrineTherapie_Geplant";
			this._optBPK_AktAdjEndokrineTherapie_Geplant.Size = new System.Drawing.Size(244, 65);
			this._optBPK_AktAdjEndokrineTherapie_Geplant.TabIndex = 5;
			this._optBPK_AktAdjEndokrineTherapie_Geplant.Text = "Endokrine Therapie geplant";
			this._optBPK_AktAdjEndokrineTherapie_Geplant.UseVisualStyleBackColor = true;
			// 
			// _optBPK_AktAdjEndokrineTherapie_Keine
			// 
			this._optBPK_AktAdjEndokrineTherapie_Keine.AutoSize = true;
			this._optBPK_AktAdjEndokrineTherapie_Keine.Location = new System.Drawing.Point(884, 22);
			this._optBPK_AktAdjEndokrineTherapie_Keine.Name = "_optBPK_AktAdjEndokrineTherapie_Keine";
			this._optBPK_AktAdjEndokrineTherapie_Keine.Size = new System.Drawing.Size(99, 29);
			this._optBPK_AktAdjEndokrineTherapie_Keine.TabIndex = 4;
			this._optBPK_AktAdjEndokrineTherapie_Keine.Text = "Keine";
			this._optBPK_AktAdjEndokrineTherapie_Keine.UseVisualStyleBackColor = true;
			// 
			// _optBPK_AktAdjEndokrineTherapie_Andere
			// 
			this._optBPK_AktAdjEndokrineTherapie_Andere.AutoSize = true;
			this._optBPK_AktAdjEndokrineTherapie_Andere.Location = new System.Drawing.Point(738, 22);
			this._optBPK_AktAdjEndokrineTherapie_Andere.Name = "_optBPK_AktAdjEndokrineTherapie_Andere";
			this._optBPK_AktAdjEndokrineTherapie_Andere.Size = new System.Drawing.Size(113, 29);
			this._optBPK_AktAdjEndokrineTherapie_Andere.TabIndex = 3;
			this._optBPK_AktAdjEndokrineTherapie_Andere.Text = "Andere";
			this._optBPK_AktAdjEndokrineTherapie_Andere.UseVisualStyleBackColor = true;
			// 
			// _optBPK_AktAdjEndokrineTherapie_Tamoxifen
			// 
			this._optBPK_AktAdjEndokrineTherapie_Tamoxifen.AutoSize = true;
			this._optBPK_AktAdjEndokrineTherapie_Tamoxifen.Location = new System.Drawing.Point(560, 22);
			this._optBPK_AktAdjEndokrineTherapie_Tamoxifen.Name = "_optBPK_AktAdjEndokrineTherapie_Tamoxifen";
			this._optBPK_AktAdjEndokrineTherapie_Tamoxifen.Size = new System.Drawing.Size(144, 29);
			this._optBPK_AktAdjEndokrineTherapie_Tamoxifen.TabIndex = 2;
			this._optBPK_AktAdjEndokrineTherapie_Tamoxifen.Text = "Tamoxifen";
			this._optBPK_AktAdjEndokrineTherapie_Tamoxifen.UseVisualStyleBackColor = true;
			// 
			// _optBPK_AktAdjEndokrineTherapie_ATI
			// 
			this._optBPK_AktAdjEndokrineTherapie_ATI.AutoSize = true;
			this._optBPK_AktAdjEndokrineTherapie_ATI.Location = new System.Drawing.Point(278, 22);
			this._optBPK_AktAdjEndokrineTherapie_ATI.Name = "_optBPK_AktAdjEndokrineTherapie_ATI";
			this._optBPK_AktAdjEndokrineTherapie_ATI.Size = new System.Drawing.Size(247, 29);
			this._optBPK_AktAdjEndokrineTherapie_ATI.TabIndex = 1;
			this._optBPK_AktAdjEndokrineTherapie_ATI.Text = "Aromataseinhibitoren";
			this._optBPK_AktAdjEndokrineTherapie_ATI.UseVisualStyleBackColor = true;
			// 
			// _lblBPK_AktAdjEndokrineTherapie
			// 
			this._lblBPK_AktAdjEndokrineTherapie.Location = new System.Drawing.Point(6, 10);
			this._lblBPK_AktAdjEndokrineTherapie.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBPK_AktAdjEndokrineTherapie.Name = "_lblBPK_AktAdjEndokrineTherapie";
			this._lblBPK_AktAdjEndokrineTherapie.Size = new System.Drawing.Size(232, 69);
			this._lblBPK_AktAdjEndokrineTherapie.TabIndex = 0;
			this._lblBPK_AktAdjEndokrineTherapie.Text = "Aktuelle adjuvante endokrine Therapie:";
			// 
			// _bsGeneral
			// 
			this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
			// 
			// DmpBrkBehandPrimTumorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gpBehandlungPrimTumor);
			this.Margin = new System.Windows.Forms.Padding(6);
			this.Name = "DmpBrkBehandPrimTumorControl";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.Size = new System.Drawing.Size(1402, 840);
			this._gpBehandlungPrimTumor.ResumeLayout(false);
			this.flowBehPrimTumor.ResumeLayout(false);
			this.pnlOldVersion.ResumeLayout(false);
			this._pnlStrahlentherapie.ResumeLayout(false);
			this._pnlStrahlentherapie.PerformLayout();
			this._pnlAntikTrastuzumab.ResumeLayout(false);
			this._pnlAntikTrastuzumab.PerformLayout();
			this._pnlChemotherapie.ResumeLayout(false);
			this._pnlChemotherapie.PerformLayout();
			this._pnlEndokrineTherapie.ResumeLayout(false);
			this._pnlEndokrineTherapie.PerformLayout();
			this.pnlNewVersion.ResumeLayout(false);
			this._pnlDXABefund.ResumeLayout(false);
			this._pnlDXABefund.PerformLayout();
			this._pnlFortfAdjEndokrineTherapie.ResumeLayout(false);
			this._pnlFortfAdjEndokrineTherapie.PerformLayout();
			this._pnlNebenwAktAdjEndokrineTherapie.ResumeLayout(false);
			this._pnlNebenwAktAdjEndokrineTherapie.PerformLayout();
			this._pnlAktAdjEndokrineTherapie.ResumeLayout(false);
			this._pnlAktAdjEndokrineTherapie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox _gpBehandlungPrimTumor;
		private System.Windows.Forms.BindingSource _bsGeneral;
		private System.Windows.Forms.Label _lblBPK_Strahlentherapie;
		private System.Windows.Forms.Panel _pnlStrahlentherapie;
		private DeselectableRadioButton _optStrahlentherapie_RegAbg;
		private DeselectableRadioButton _optStrahlentherapie_Andauernd;
		private DeselectableRadioButton _optStrahlentherapie_Geplant;
		private DeselectableRadioButton _optStrahlentherapie_VorzBeend;
		private DeselectableRadioButton _optStrahlentherapie_Keine;
		private System.Windows.Forms.Panel _pnlEndokrineTherapie;
		private DeselectableRadioButton _optEndokrineTherapie_Keine;
		private DeselectableRadioButton _optEndokrineTherapie_VorzBeend;
		private DeselectableRadioButton _optEndokrineTherapie_RegAbg;
		private DeselectableRadioButton _optEndokrineTherapie_Andauernd;
		private DeselectableRadioButton _optEndokrineTherapie_Geplant;
		private System.Windows.Forms.Label _lblBPK_EndokrineTherapie;
		private System.Windows.Forms.Panel _pnlChemotherapie;
		private DeselectableRadioButton _optChemotherapie_Keine;
		private DeselectableRadioButton _optChemotherapie_VorzBeend;
		private DeselectableRadioButton _optChemotherapie_RegAbg;
		private DeselectableRadioButton _optChemotherapie_Andauernd;
		private DeselectableRadioButton _optChemotherapie_Geplant;
		private System.Windows.Forms.Label _lblChemotherapie;
		private System.Windows.Forms.Panel _pnlAntikTrastuzumab;
		private DeselectableRadioButton _optAntikTrastuzumab_Keine;
		private DeselectableRadioButton _optAntikTrastuzumab_VorzBeend;
		private DeselectableRadioButton _optAntikTrastuzumab_RegAbg;
		private DeselectableRadioButton _optAntikTrastuzumab_Andauernd;
		private DeselectableRadioButton _optAntikTrastuzumab_Geplant;
		private System.Windows.Forms.Label _lblBPK_AntikTrastuzumab;
		private System.Windows.Forms.Panel pnlNewVersion;
		private System.Windows.Forms.Panel _pnlDXABefund;
		private DeselectableRadioButton _optBPK_DXABefund_Unbek;
		private DeselectableRadioButton _optBPK_DXABefund_Unauff;
		private System.Windows.Forms.Label _lblBPK_DXABefund;
		private DeselectableRadioButton _optBPK_DXABefund_Auff;
		private System.Windows.Forms.Panel _pnlFortfAdjEndokrineTherapie;
		private DeselectableRadioButton _optBPK_FortfAdjEndokrineTherapie_Keine;
		private DeselectableRadioButton _optBPK_FortfAdjEndokrineTherapie_Andauernd_5;
		private DeselectableRadioButton _optBPK_FortfAdjEndokrineTherapie_Andauernd_4;
		private DeselectableRadioButton _optBPK_FortfAdjEndokrineTherapie_Abgeschlossen;
		private System.Windows.Forms.Label _lblBPK_FortfAdjEndokrineTherapie;
		private DeselectableRadioButton _optBPK_FortfAdjEndokrineTherapie_Abgebrochen;
		private System.Windows.Forms.Panel _pnlNebenwAktAdjEndokrineTherapie;
		private DeselectableRadioButton _optBPK_NebenwAktAdjEndokrineTherapie_NE;
		private DeselectableRadioButton _optBPK_NebenwAktAdjEndokrineTherapie_SB;
		private DeselectableRadioButton _optBPK_NebenwAktAdjEndokrineTherapie_MB;
		private DeselectableRadioButton _optBPK_NebenwAktAdjEndokrineTherapie_NB;
		private System.Windows.Forms.Label _lblBPK_NebenwAktAdjEndokrineTherapie;
		private DeselectableRadioButton _optBPK_NebenwAktAdjEndokrineTherapie_Nein;
		private System.Windows.Forms.Panel _pnlAktAdjEndokrineTherapie;
		private System.Windows.Forms.Label _lblBPK_AktAdjEndokrineTherapie;
		private System.Windows.Forms.Panel pnlOldVersion;
		private System.Windows.Forms.FlowLayoutPanel flowBehPrimTumor;
		private System.Windows.Forms.CheckBox _optBPK_AktAdjEndokrineTherapie_ATI;
		private System.Windows.Forms.CheckBox _optBPK_AktAdjEndokrineTherapie_Tamoxifen;
		private System.Windows.Forms.CheckBox _optBPK_AktAdjEndokrineTherapie_Andere;
		private System.Windows.Forms.CheckBox _optBPK_AktAdjEndokrineTherapie_Keine;
		private System.Windows.Forms.CheckBox _optBPK_AktAdjEndokrineTherapie_Geplant;
	}
}
