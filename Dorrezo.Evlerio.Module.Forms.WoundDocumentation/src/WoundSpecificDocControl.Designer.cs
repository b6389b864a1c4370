namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
	partial class WoundSpecificDocControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WoundSpecificDocControl));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.mtbWoundSurface = new System.Windows.Forms.MaskedTextBox();
			this.mtbWoundWidth = new System.Windows.Forms.MaskedTextBox();
			this.mtbWoundLength = new System.Windows.Forms.MaskedTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cbConfinement = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbAntibiosis = new System.Windows.Forms.TextBox();
			this.cbAntibiosis = new System.Windows.Forms.CheckBox();
			this.tbLocalisation = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.gbWoundCare = new System.Windows.Forms.GroupBox();
			this.cbWcTamponade = new System.Windows.Forms.CheckBox();
			this.tbWcMisc = new System.Windows.Forms.TextBox();
			this.cbWcMisc = new System.Windows.Forms.CheckBox();
			this.cbWcAbstrich = new System.Windows.Forms.CheckBox();
			this.cbWcNekrose = new System.Windows.Forms.CheckBox();
			this.cbWcSkinPotection = new System.Windows.Forms.CheckBox();
			this.tbWcDressingMisc = new System.Windows.Forms.TextBox();
			this.cbWcDressing = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.gbWoundSurface = new System.Windows.Forms.GroupBox();
			this.cbWsNekrose = new System.Windows.Forms.CheckBox();
			this.cbWsIschaemisch = new System.Windows.Forms.CheckBox();
			this.cbWsRoetung = new System.Windows.Forms.CheckBox();
			this.cbWsHematoma = new System.Windows.Forms.CheckBox();
			this.cbWsHealthyTissue = new System.Windows.Forms.CheckBox();
			this.gbWoundBorder = new System.Windows.Forms.GroupBox();
			this.cbWbNekrose = new System.Windows.Forms.CheckBox();
			this.cbWbIschaemisch = new System.Windows.Forms.CheckBox();
			this.cbWbRoetung = new System.Windows.Forms.CheckBox();
			this.cbWbTaschenbildung = new System.Windows.Forms.CheckBox();
			this.cbWbGranulationsGewebe = new System.Windows.Forms.CheckBox();
			this.gbWoundDepth = new System.Windows.Forms.GroupBox();
			this.cbWdBones = new System.Windows.Forms.CheckBox();
			this.cbWdMuscle = new System.Windows.Forms.CheckBox();
			this.cbWdFaszie = new System.Windows.Forms.CheckBox();
			this.cbWdSubcutis = new System.Windows.Forms.CheckBox();
			this.cbWdEpidermis = new System.Windows.Forms.CheckBox();
			this.gbInfectionDegree = new System.Windows.Forms.GroupBox();
			this.cbIdGreenFilm = new System.Windows.Forms.CheckBox();
			this.cbIdSanies = new System.Windows.Forms.CheckBox();
			this.cbIdRedWarmSwollen = new System.Windows.Forms.CheckBox();
			this.cbIdFibrinFilm = new System.Windows.Forms.CheckBox();
			this.cbIdClean = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dtpDocDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.tbDocumentingDoctor = new System.Windows.Forms.TextBox();
			this.cbDocumentationType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.gbWoundCare.SuspendLayout();
			this.gbWoundSurface.SuspendLayout();
			this.gbWoundBorder.SuspendLayout();
			this.gbWoundDepth.SuspendLayout();
			this.gbInfectionDegree.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpDocDate)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.groupBox7);
			this.groupBox2.Controls.Add(this.cbConfinement);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.tbAntibiosis);
			this.groupBox2.Controls.Add(this.cbAntibiosis);
			this.groupBox2.Controls.Add(this.tbLocalisation);
			this.groupBox2.Controls.Add(this.label4);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.groupBox2.UseCompatibleTextRendering = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.mtbWoundSurface);
			this.groupBox7.Controls.Add(this.mtbWoundWidth);
			this.groupBox7.Controls.Add(this.mtbWoundLength);
			this.groupBox7.Controls.Add(this.label8);
			this.groupBox7.Controls.Add(this.label7);
			this.groupBox7.Controls.Add(this.label6);
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			this.groupBox7.UseCompatibleTextRendering = true;
			// 
			// mtbWoundSurface
			// 
			resources.ApplyResources(this.mtbWoundSurface, "mtbWoundSurface");
			this.mtbWoundSurface.Name = "mtbWoundSurface";
			// 
			// mtbWoundWidth
			// 
			resources.ApplyResources(this.mtbWoundWidth, "mtbWoundWidth");
			this.mtbWoundWidth.Name = "mtbWoundWidth";
			this.mtbWoundWidth.Validated += new System.EventHandler(this.OnWoundSizeValidated);
			this.mtbWoundWidth.GotFocus += new System.EventHandler(this.OnWoundWidthGotFocus);
			this.mtbWoundWidth.TextChanged += new System.EventHandler(this.OnMaskedTextBoxTextChanged);
			// 
			// mtbWoundLength
			// 
			resources.ApplyResources(this.mtbWoundLength, "mtbWoundLength");
			this.mtbWoundLength.Name = "mtbWoundLength";
			this.mtbWoundLength.Validated += new System.EventHandler(this.OnWoundSizeValidated);
			this.mtbWoundLength.GotFocus += new System.EventHandler(this.OnWoundLengthGotFocus);
			this.mtbWoundLength.TextChanged += new System.EventHandler(this.OnMaskedTextBoxTextChanged);
			// 
			// label8
			// 
			this.label8.AutoEllipsis = true;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.label8.UseCompatibleTextRendering = true;
			// 
			// label7
			// 
			this.label7.AutoEllipsis = true;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.label7.UseCompatibleTextRendering = true;
			// 
			// label6
			// 
			this.label6.AutoEllipsis = true;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.label6.UseCompatibleTextRendering = true;
			// 
			// cbConfinement
			// 
			this.cbConfinement.FormattingEnabled = true;
			resources.ApplyResources(this.cbConfinement, "cbConfinement");
			this.cbConfinement.Name = "cbConfinement";
			this.cbConfinement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnForbiddenKeyPress);
			this.cbConfinement.SelectedValueChanged += new System.EventHandler(this.OnKrankenhauseinweisungCbChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.label5.UseCompatibleTextRendering = true;
			// 
			// tbAntibiosis
			// 
			resources.ApplyResources(this.tbAntibiosis, "tbAntibiosis");
			this.tbAntibiosis.Name = "tbAntibiosis";
			this.tbAntibiosis.TextChanged += new System.EventHandler(this.OnTextBoxTextChanged);
			// 
			// cbAntibiosis
			// 
			resources.ApplyResources(this.cbAntibiosis, "cbAntibiosis");
			this.cbAntibiosis.Name = "cbAntibiosis";
			this.cbAntibiosis.UseCompatibleTextRendering = true;
			this.cbAntibiosis.UseVisualStyleBackColor = true;
			this.cbAntibiosis.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// tbLocalisation
			// 
			resources.ApplyResources(this.tbLocalisation, "tbLocalisation");
			this.tbLocalisation.Name = "tbLocalisation";
			this.tbLocalisation.TextChanged += new System.EventHandler(this.OnTextBoxTextChanged);
			// 
			// label4
			// 
			this.label4.AutoEllipsis = true;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.label4.UseCompatibleTextRendering = true;
			// 
			// gbWoundCare
			// 
			this.gbWoundCare.Controls.Add(this.cbWcTamponade);
			this.gbWoundCare.Controls.Add(this.tbWcMisc);
			this.gbWoundCare.Controls.Add(this.cbWcMisc);
			this.gbWoundCare.Controls.Add(this.cbWcAbstrich);
			this.gbWoundCare.Controls.Add(this.cbWcNekrose);
			this.gbWoundCare.Controls.Add(this.cbWcSkinPotection);
			this.gbWoundCare.Controls.Add(this.tbWcDressingMisc);
			this.gbWoundCare.Controls.Add(this.cbWcDressing);
			this.gbWoundCare.Controls.Add(this.label10);
			resources.ApplyResources(this.gbWoundCare, "gbWoundCare");
			this.gbWoundCare.Name = "gbWoundCare";
			this.gbWoundCare.TabStop = false;
			this.gbWoundCare.UseCompatibleTextRendering = true;
			// 
			// cbWcTamponade
			// 
			resources.ApplyResources(this.cbWcTamponade, "cbWcTamponade");
			this.cbWcTamponade.Name = "cbWcTamponade";
			this.cbWcTamponade.UseCompatibleTextRendering = true;
			this.cbWcTamponade.UseVisualStyleBackColor = true;
			this.cbWcTamponade.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// tbWcMisc
			// 
			resources.ApplyResources(this.tbWcMisc, "tbWcMisc");
			this.tbWcMisc.Name = "tbWcMisc";
			this.tbWcMisc.TextChanged += new System.EventHandler(this.OnTextBoxTextChanged);
			// 
			// cbWcMisc
			// 
			resources.ApplyResources(this.cbWcMisc, "cbWcMisc");
			this.cbWcMisc.Name = "cbWcMisc";
			this.cbWcMisc.UseCompatibleTextRendering = true;
			this.cbWcMisc.UseVisualStyleBackColor = true;
			this.cbWcMisc.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWcAbstrich
			// 
			resources.ApplyResources(this.cbWcAbstrich, "cbWcAbstrich");
			this.cbWcAbstrich.Name = "cbWcAbstrich";
			this.cbWcAbstrich.UseCompatibleTextRendering = true;
			this.cbWcAbstrich.UseVisualStyleBackColor = true;
			this.cbWcAbstrich.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWcNekrose
			// 
			resources.ApplyResources(this.cbWcNekrose, "cbWcNekrose");
			this.cbWcNekrose.Name = "cbWcNekrose";
			this.cbWcNekrose.UseCompatibleTextRendering = true;
			this.cbWcNekrose.UseVisualStyleBackColor = true;
			this.cbWcNekrose.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWcSkinPotection
			// 
			resources.ApplyResources(this.cbWcSkinPotection, "cbWcSkinPotection");
			this.cbWcSkinPotection.Name = "cbWcSkinPotection";
			this.cbWcSkinPotection.UseCompatibleTextRendering = true;
			this.cbWcSkinPotection.UseVisualStyleBackColor = true;
			this.cbWcSkinPotection.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// tbWcDressingMisc
			// 
			resources.ApplyResources(this.tbWcDressingMisc, "tbWcDressingMisc");
			this.tbWcDressingMisc.Name = "tbWcDressingMisc";
			this.tbWcDressingMisc.TextChanged += new System.EventHandler(this.OnTextBoxTextChanged);
			// 
			// cbWcDressing
			// 
			this.cbWcDressing.FormattingEnabled = true;
			resources.ApplyResources(this.cbWcDressing, "cbWcDressing");
			this.cbWcDressing.Name = "cbWcDressing";
			this.cbWcDressing.SelectedIndexChanged += new System.EventHandler(this.CbWcDressing_SelectedIndexChanged);
			this.cbWcDressing.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnForbiddenKeyPress);
			// 
			// label10
			// 
			this.label10.AutoEllipsis = true;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.label10.UseCompatibleTextRendering = true;
			// 
			// gbWoundSurface
			// 
			this.gbWoundSurface.Controls.Add(this.cbWsNekrose);
			this.gbWoundSurface.Controls.Add(this.cbWsIschaemisch);
			this.gbWoundSurface.Controls.Add(this.cbWsRoetung);
			this.gbWoundSurface.Controls.Add(this.cbWsHematoma);
			this.gbWoundSurface.Controls.Add(this.cbWsHealthyTissue);
			resources.ApplyResources(this.gbWoundSurface, "gbWoundSurface");
			this.gbWoundSurface.Name = "gbWoundSurface";
			this.gbWoundSurface.TabStop = false;
			this.gbWoundSurface.UseCompatibleTextRendering = true;
			// 
			// cbWsNekrose
			// 
			resources.ApplyResources(this.cbWsNekrose, "cbWsNekrose");
			this.cbWsNekrose.Name = "cbWsNekrose";
			this.cbWsNekrose.UseCompatibleTextRendering = true;
			this.cbWsNekrose.UseVisualStyleBackColor = true;
			this.cbWsNekrose.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWsIschaemisch
			// 
			resources.ApplyResources(this.cbWsIschaemisch, "cbWsIschaemisch");
			this.cbWsIschaemisch.Name = "cbWsIschaemisch";
			this.cbWsIschaemisch.UseCompatibleTextRendering = true;
			this.cbWsIschaemisch.UseVisualStyleBackColor = true;
			this.cbWsIschaemisch.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWsRoetung
			// 
			resources.ApplyResources(this.cbWsRoetung, "cbWsRoetung");
			this.cbWsRoetung.Name = "cbWsRoetung";
			this.cbWsRoetung.UseCompatibleTextRendering = true;
			this.cbWsRoetung.UseVisualStyleBackColor = true;
			this.cbWsRoetung.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWsHematoma
			// 
			resources.ApplyResources(this.cbWsHematoma, "cbWsHematoma");
			this.cbWsHematoma.Name = "cbWsHematoma";
			this.cbWsHematoma.UseCompatibleTextRendering = true;
			this.cbWsHematoma.UseVisualStyleBackColor = true;
			this.cbWsHematoma.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWsHealthyTissue
			// 
			resources.ApplyResources(this.cbWsHealthyTissue, "cbWsHealthyTissue");
			this.cbWsHealthyTissue.Name = "cbWsHealthyTissue";
			this.cbWsHealthyTissue.UseCompatibleTextRendering = true;
			this.cbWsHealthyTissue.UseVisualStyleBackColor = true;
			this.cbWsHealthyTissue.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// gbWoundBorder
			// 
			this.gbWoundBorder.Controls.Add(this.cbWbNekrose);
			this.gbWoundBorder.Controls.Add(this.cbWbIschaemisch);
			this.gbWoundBorder.Controls.Add(this.cbWbRoetung);
			this.gbWoundBorder.Controls.Add(this.cbWbTaschenbildung);
			this.gbWoundBorder.Controls.Add(this.cbWbGranulationsGewebe);
			resources.ApplyResources(this.gbWoundBorder, "gbWoundBorder");
			this.gbWoundBorder.Name = "gbWoundBorder";
			this.gbWoundBorder.TabStop = false;
			this.gbWoundBorder.UseCompatibleTextRendering = true;
			// 
			// cbWbNekrose
			// 
			resources.ApplyResources(this.cbWbNekrose, "cbWbNekrose");
			this.cbWbNekrose.Name = "cbWbNekrose";
			this.cbWbNekrose.UseCompatibleTextRendering = true;
			this.cbWbNekrose.UseVisualStyleBackColor = true;
			this.cbWbNekrose.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWbIschaemisch
			// 
			resources.ApplyResources(this.cbWbIschaemisch, "cbWbIschaemisch");
			this.cbWbIschaemisch.Name = "cbWbIschaemisch";
			this.cbWbIschaemisch.UseCompatibleTextRendering = true;
			this.cbWbIschaemisch.UseVisualStyleBackColor = true;
			this.cbWbIschaemisch.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWbRoetung
			// 
			resources.ApplyResources(this.cbWbRoetung, "cbWbRoetung");
			this.cbWbRoetung.Name = "cbWbRoetung";
			this.cbWbRoetung.UseCompatibleTextRendering = true;
			this.cbWbRoetung.UseVisualStyleBackColor = true;
			this.cbWbRoetung.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWbTaschenbildung
			// 
			resources.ApplyResources(this.cbWbTaschenbildung, "cbWbTaschenbildung");
			this.cbWbTaschenbildung.Name = "cbWbTaschenbildung";
			this.cbWbTaschenbildung.UseCompatibleTextRendering = true;
			this.cbWbTaschenbildung.UseVisualStyleBackColor = true;
			this.cbWbTaschenbildung.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWbGranulationsGewebe
			// 
			resources.ApplyResources(this.cbWbGranulationsGewebe, "cbWbGranulationsGewebe");
			this.cbWbGranulationsGewebe.Name = "cbWbGranulationsGewebe";
			this.cbWbGranulationsGewebe.UseCompatibleTextRendering = true;
			this.cbWbGranulationsGewebe.UseVisualStyleBackColor = true;
			this.cbWbGranulationsGewebe.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// gbWoundDepth
			// 
			this.gbWoundDepth.Controls.Add(this.cbWdBones);
			this.gbWoundDepth.Controls.Add(this.cbWdMuscle);
			this.gbWoundDepth.Controls.Add(this.cbWdFaszie);
			this.gbWoundDepth.Controls.Add(this.cbWdSubcutis);
			this.gbWoundDepth.Controls.Add(this.cbWdEpidermis);
			resources.ApplyResources(this.gbWoundDepth, "gbWoundDepth");
			this.gbWoundDepth.Name = "gbWoundDepth";
			this.gbWoundDepth.TabStop = false;
			this.gbWoundDepth.UseCompatibleTextRendering = true;
			// 
			// cbWdBones
			// 
			resources.ApplyResources(this.cbWdBones, "cbWdBones");
			this.cbWdBones.Name = "cbWdBones";
			this.cbWdBones.UseCompatibleTextRendering = true;
			this.cbWdBones.UseVisualStyleBackColor = true;
			this.cbWdBones.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWdMuscle
			// 
			resources.ApplyResources(this.cbWdMuscle, "cbWdMuscle");
			this.cbWdMuscle.Name = "cbWdMuscle";
			this.cbWdMuscle.UseCompatibleTextRendering = true;
			this.cbWdMuscle.UseVisualStyleBackColor = true;
			this.cbWdMuscle.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWdFaszie
			// 
			resources.ApplyResources(this.cbWdFaszie, "cbWdFaszie");
			this.cbWdFaszie.Name = "cbWdFaszie";
			this.cbWdFaszie.UseCompatibleTextRendering = true;
			this.cbWdFaszie.UseVisualStyleBackColor = true;
			this.cbWdFaszie.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWdSubcutis
			// 
			resources.ApplyResources(this.cbWdSubcutis, "cbWdSubcutis");
			this.cbWdSubcutis.Name = "cbWdSubcutis";
			this.cbWdSubcutis.UseCompatibleTextRendering = true;
			this.cbWdSubcutis.UseVisualStyleBackColor = true;
			this.cbWdSubcutis.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbWdEpidermis
			// 
			resources.ApplyResources(this.cbWdEpidermis, "cbWdEpidermis");
			this.cbWdEpidermis.Name = "cbWdEpidermis";
			this.cbWdEpidermis.UseCompatibleTextRendering = true;
			this.cbWdEpidermis.UseVisualStyleBackColor = true;
			this.cbWdEpidermis.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// gbInfectionDegree
			// 
			this.gbInfectionDegree.Controls.Add(this.cbIdGreenFilm);
			this.gbInfectionDegree.Controls.Add(this.cbIdSanies);
			this.gbInfectionDegree.Controls.Add(this.cbIdRedWarmSwollen);
			this.gbInfectionDegree.Controls.Add(this.cbIdFibrinFilm);
			this.gbInfectionDegree.Controls.Add(this.cbIdClean);
			resources.ApplyResources(this.gbInfectionDegree, "gbInfectionDegree");
			this.gbInfectionDegree.Name = "gbInfectionDegree";
			this.gbInfectionDegree.TabStop = false;
			this.gbInfectionDegree.UseCompatibleTextRendering = true;
			// 
			// cbIdGreenFilm
			// 
			resources.ApplyResources(this.cbIdGreenFilm, "cbIdGreenFilm");
			this.cbIdGreenFilm.Name = "cbIdGreenFilm";
			this.cbIdGreenFilm.UseCompatibleTextRendering = true;
			this.cbIdGreenFilm.UseVisualStyleBackColor = true;
			this.cbIdGreenFilm.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbIdSanies
			// 
			resources.ApplyResources(this.cbIdSanies, "cbIdSanies");
			this.cbIdSanies.Name = "cbIdSanies";
			this.cbIdSanies.UseCompatibleTextRendering = true;
			this.cbIdSanies.UseVisualStyleBackColor = true;
			this.cbIdSanies.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbIdRedWarmSwollen
			// 
			resources.ApplyResources(this.cbIdRedWarmSwollen, "cbIdRedWarmSwollen");
			this.cbIdRedWarmSwollen.Name = "cbIdRedWarmSwollen";
			this.cbIdRedWarmSwollen.UseCompatibleTextRendering = true;
			this.cbIdRedWarmSwollen.UseVisualStyleBackColor = true;
			this.cbIdRedWarmSwollen.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbIdFibrinFilm
			// 
			resources.ApplyResources(this.cbIdFibrinFilm, "cbIdFibrinFilm");
			this.cbIdFibrinFilm.Name = "cbIdFibrinFilm";
			this.cbIdFibrinFilm.UseCompatibleTextRendering = true;
			this.cbIdFibrinFilm.UseVisualStyleBackColor = true;
			this.cbIdFibrinFilm.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// cbIdClean
			// 
			resources.ApplyResources(this.cbIdClean, "cbIdClean");
			this.cbIdClean.Name = "cbIdClean";
			this.cbIdClean.UseCompatibleTextRendering = true;
			this.cbIdClean.UseVisualStyleBackColor = true;
			this.cbIdClean.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dtpDocDate);
			this.groupBox1.Controls.Add(this.tbDocumentingDoctor);
			this.groupBox1.Controls.Add(this.cbDocumentationType);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label3);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.groupBox1.UseCompatibleTextRendering = true;
			// 
			// dtpDocDate
			// 
			this.dtpDocDate.DateTime = new System.DateTime(2008, 10, 15, 0, 0, 0, 0);
			resources.ApplyResources(this.dtpDocDate, "dtpDocDate");
			this.dtpDocDate.Name = "dtpDocDate";
			this.dtpDocDate.Value = new System.DateTime(2008, 10, 15, 0, 0, 0, 0);
			this.dtpDocDate.ValueChanged += new System.EventHandler(this.OnDTPValueChanged);
			// 
			// tbDocumentingDoctor
			// 
			resources.ApplyResources(this.tbDocumentingDoctor, "tbDocumentingDoctor");
			this.tbDocumentingDoctor.Name = "tbDocumentingDoctor";
			this.tbDocumentingDoctor.TextChanged += new System.EventHandler(this.OnTextBoxTextChanged);
			// 
			// cbDocumentationType
			// 
			this.cbDocumentationType.FormattingEnabled = true;
			resources.ApplyResources(this.cbDocumentationType, "cbDocumentationType");
			this.cbDocumentationType.Name = "cbDocumentationType";
			this.cbDocumentationType.SelectedIndexChanged += new System.EventHandler(this.OnDocumentationTypeChanged);
			this.cbDocumentationType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnForbiddenKeyPress);
			// 
			// label1
			// 
			this.label1.AutoEllipsis = true;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.AutoEllipsis = true;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.label2.UseCompatibleTextRendering = true;
			// 
			// label3
			// 
			this.label3.AutoEllipsis = true;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.label3.UseCompatibleTextRendering = true;
			// 
			// WoundSpecificDocControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.gbWoundCare);
			this.Controls.Add(this.gbWoundSurface);
			this.Controls.Add(this.gbWoundBorder);
			this.Controls.Add(this.gbWoundDepth);
			this.Controls.Add(this.gbInfectionDegree);
			this.Controls.Add(this.groupBox2);
			this.Name = "WoundSpecificDocControl";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.gbWoundCare.ResumeLayout(false);
			this.gbWoundCare.PerformLayout();
			this.gbWoundSurface.ResumeLayout(false);
			this.gbWoundSurface.PerformLayout();
			this.gbWoundBorder.ResumeLayout(false);
			this.gbWoundBorder.PerformLayout();
			this.gbWoundDepth.ResumeLayout(false);
			this.gbWoundDepth.PerformLayout();
			this.gbInfectionDegree.ResumeLayout(false);
			this.gbInfectionDegree.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpDocDate)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.MaskedTextBox mtbWoundSurface;
		private System.Windows.Forms.MaskedTextBox mtbWoundWidth;
		private System.Windows.Forms.MaskedTextBox mtbWoundLength;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cbConfinement;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbAntibiosis;
		private System.Windows.Forms.CheckBox cbAntibiosis;
		private System.Windows.Forms.TextBox tbLocalisation;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox gbWoundCare;
		private System.Windows.Forms.CheckBox cbWcTamponade;
		private System.Windows.Forms.TextBox tbWcMisc;
		private System.Windows.Forms.CheckBox cbWcMisc;
		private System.Windows.Forms.CheckBox cbWcAbstrich;
		private System.Windows.Forms.CheckBox cbWcNekrose;
		private System.Windows.Forms.CheckBox cbWcSkinPotection;
		private System.Windows.Forms.TextBox tbWcDressingMisc;
		private System.Windows.Forms.ComboBox cbWcDressing;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox gbWoundSurface;
		private System.Windows.Forms.CheckBox cbWsNekrose;
		private System.Windows.Forms.CheckBox cbWsIschaemisch;
		private System.Windows.Forms.CheckBox cbWsRoetung;
		private System.Windows.Forms.CheckBox cbWsHematoma;
		private System.Windows.Forms.CheckBox cbWsHealthyTissue;
		private System.Windows.Forms.GroupBox gbWoundBorder;
		private System.Windows.Forms.CheckBox cbWbNekrose;
		private System.Windows.Forms.CheckBox cbWbIschaemisch;
		private System.Windows.Forms.CheckBox cbWbRoetung;
		private System.Windows.Forms.CheckBox cbWbTaschenbildung;
		private System.Windows.Forms.CheckBox cbWbGranulationsGewebe;
		private System.Windows.Forms.GroupBox gbWoundDepth;
		private System.Windows.Forms.CheckBox cbWdBones;
		private System.Windows.Forms.CheckBox cbWdMuscle;
		private System.Windows.Forms.CheckBox cbWdFaszie;
		private System.Windows.Forms.CheckBox cbWdSubcutis;
		private System.Windows.Forms.CheckBox cbWdEpidermis;
		private System.Windows.Forms.GroupBox gbInfectionDegree;
		private System.Windows.Forms.CheckBox cbIdGreenFilm;
		private System.Windows.Forms.CheckBox cbIdSanies;
		private System.Windows.Forms.CheckBox cbIdRedWarmSwollen;
		private System.Windows.Forms.CheckBox cbIdFibrinFilm;
		private System.Windows.Forms.CheckBox cbIdClean;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox tbDocumentingDoctor;
		private System.Windows.Forms.ComboBox cbDocumentationType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpDocDate;
	}
}
