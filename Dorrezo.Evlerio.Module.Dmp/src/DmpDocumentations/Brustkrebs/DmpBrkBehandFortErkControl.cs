/*
 * Lets a user edit the advanced-disease section of a document's Brustkrebs part: the current
 * treatment status, therapies of a local recurrence and of distant metastases, and bisphosphonate
 * and denosumab therapy for bone metastases. Document must be set first, because it selects the
 * part every other member reads and writes. InitializeControls then copies the part's nullable
 * flags into check boxes, shows the panels for the interface version that IsOldInterfaceVersion
 * reports, applies each panel's exclusion rules, colours mandatory labels and hooks events. After
 * that, each check-box handler runs its panel's exclusion logic, writes that panel's boxes back to
 * the part, and re-runs Validator and ValidateMandatoryFields. A PropertyChanged subscription on
 * the part repeats those checks when the enrollment reason or the recurrence and metastasis
 * answers change elsewhere.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
	#region Designer generated code
	/// <summary>
	/// Summary description for DmpBrkBehandFortErkControl.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class DmpBrkBehandFortErkControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owns the BindingSource created with it in InitializeComponent, so Dispose releases both
		/// through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _gpAktBehandStatus;
		private System.Windows.Forms.BindingSource _bsGeneral;
		private System.Windows.Forms.Label _lblBFE_LetzteDokuAbgTherFern;
		/// <summary>
		/// Each panel holds one question's label and check boxes; InitializeControls shows or hides
		/// whole panels by interface version, and Validator.ValidateField is always given a panel
		/// rather than a single box.
		/// </summary>
		private System.Windows.Forms.Panel _pnlLetzteDokuAbgTherFern;
		/// <summary>
		/// The LTF boxes map one-to-one onto the flags of BFE_LetzteDokuAbgTherFern; Keine excludes
		/// the other five (see FieldLogicLetzteDokuAbgTherFern).
		/// </summary>
		private System.Windows.Forms.CheckBox _chkLTF_Operativ;
		private System.Windows.Forms.CheckBox _chkLTF_Andere;
		private System.Windows.Forms.CheckBox _chkLTF_EndokrineTherapie;
		private System.Windows.Forms.CheckBox _chkLTF_Chemotherapie;
		private System.Windows.Forms.CheckBox _chkLTF_Strahlentherapie;
		private System.Windows.Forms.CheckBox _chkLTF_Keine;
		private System.Windows.Forms.Panel _pnlBFEBisphoTheraKnochMet;
		/// <summary>
		/// The BTK boxes are stored as a nullable JaNein plus a separate Kontraindikation flag on
		/// BFE_BisphoTheraKnochMet, not as three flags.
		/// </summary>
		private System.Windows.Forms.CheckBox _chkBTK_Kontraindikation;
		private System.Windows.Forms.CheckBox _chkBTK_Nein;
		private System.Windows.Forms.CheckBox _chkBTK_Ja;
		private System.Windows.Forms.Label _lblBFE_BisphoTheraKnochMet;
		private System.Windows.Forms.Panel _pnlAktBehandStatus;
		/// <summary>
		/// The ABS boxes map onto the four nullable flags of BFE_AktBehandStatus and are shown only
		/// for the older interface version.
		/// </summary>
		private System.Windows.Forms.CheckBox _chkABS_Progress;
		private System.Windows.Forms.CheckBox _chkABS_NoChange;
		private System.Windows.Forms.CheckBox _chkABS_Teilremission;
		private System.Windows.Forms.CheckBox _chkABS_Vollremission;
		private System.Windows.Forms.Label _lblBFE_AktBehandStatus;
		private System.Windows.Forms.Panel _pnlLetzteDokuAbgTherLR;
		/// <summary>
		/// The LLR boxes map one-to-one onto BFE_LetzteDokuAbgTherLR; Keine excludes all the
		/// others, and Praeoperativ excludes Exzision and Mastektomie.
		/// </summary>
		private System.Windows.Forms.CheckBox _chkLLR_Andere;
		private System.Windows.Forms.CheckBox _chkLLR_Mastektomie;
		private System.Windows.Forms.CheckBox _chkLLR_EndokrineTherapie;
		private System.Windows.Forms.CheckBox _chkLLR_Chemotherapie;
		private System.Windows.Forms.CheckBox _chkLLR_Strahlentherapie;
		private System.Windows.Forms.CheckBox _chkLLR_Exzision;
		private System.Windows.Forms.CheckBox _chkLLR_Praeoperativ;
		private System.Windows.Forms.CheckBox _chkLLR_Keine;
		private System.Windows.Forms.Label _lblLetzteDokuAbgTherLR;
		/// <summary>
		/// Stacks the five panels top-down in the order they are added, so hiding a panel moves
		/// every later panel up into its place.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel _flp_BrkBehandFortErk;
		private System.Windows.Forms.Panel _pnlBFEDenosumabTheraKnochMet;
		/// <summary>
		/// The DTK boxes mirror the BTK boxes but write to BFE_DenosumabTheraKnochMet, and they are
		/// shown only for the newer interface version.
		/// </summary>
		private System.Windows.Forms.CheckBox _chkDTK_Kontraindikation;
		private System.Windows.Forms.Label _lblBFE_DenosumabTheraKnochMet;
		private System.Windows.Forms.CheckBox _chkDTK_Nein;
		private System.Windows.Forms.CheckBox _chkDTK_Ja;

		/// <summary>
		/// Only builds the controls; no document is attached yet, so Document and then
		/// InitializeControls must follow before the control is used.
		/// </summary>
		public DmpBrkBehandFortErkControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the container; base.Dispose then releases the child
			// controls.
			if( disposing )
			{
				if ( components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Suspends layout on every container while positions and sizes are set, then resumes it so
		/// that each container lays out only once. A FlowLayoutPanel leaves no room for hidden
		/// controls, so the panels InitializeControls hides collapse and the others move up. Within
		/// each panel the tab indexes run left to right, top row first; for example, in the LLR
		/// panel Keine is 0, Praeoperativ 1, Exzision 2, Mastektomie 3, and Strahlentherapie
		/// through Andere are 4 to 7 on the second row.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._gpAktBehandStatus = new System.Windows.Forms.GroupBox();
			this._pnlLetzteDokuAbgTherLR = new System.Windows.Forms.Panel();
			this._chkLLR_Andere = new System.Windows.Forms.CheckBox();
			this._lblLetzteDokuAbgTherLR = new System.Windows.Forms.Label();
			this._chkLLR_Mastektomie = new System.Windows.Forms.CheckBox();
			this._chkLLR_EndokrineTherapie = new System.Windows.Forms.CheckBox();
			this._chkLLR_Chemotherapie = new System.Windows.Forms.CheckBox();
			this._chkLLR_Strahlentherapie = new System.Windows.Forms.CheckBox();
			this._chkLLR_Exzision = new System.Windows.Forms.CheckBox();
			this._chkLLR_Praeoperativ = new System.Windows.Forms.CheckBox();
			this._chkLLR_Keine = new System.Windows.Forms.CheckBox();
			this._pnlBFEBisphoTheraKnochMet = new System.Windows.Forms.Panel();
			this._chkBTK_Kontraindikation = new System.Windows.Forms.CheckBox();
			this._chkBTK_Nein = new System.Windows.Forms.CheckBox();
			this._lblBFE_BisphoTheraKnochMet = new System.Windows.Forms.Label();
			this._chkBTK_Ja = new System.Windows.Forms.CheckBox();
			this._pnlAktBehandStatus = new System.Windows.Forms.Panel();
			this._chkABS_Progress = new System.Windows.Forms.CheckBox();
			this._chkABS_NoChange = new System.Windows.Forms.CheckBox();
			this._chkABS_Teilremission = new System.Windows.Forms.CheckBox();
			this._chkABS_Vollremission = new System.Windows.Forms.CheckBox();
			this._lblBFE_AktBehandStatus = new System.Windows.Forms.Label();
			this._pnlLetzteDokuAbgTherFern = new System.Windows.Forms.Panel();
			this._chkLTF_Keine = new System.Windows.Forms.CheckBox();
			this._chkLTF_Andere = new System.Windows.Forms.CheckBox();
			this._chkLTF_EndokrineTherapie = new System.Windows.Forms.CheckBox();
			this._chkLTF_Chemotherapie = new System.Windows.Forms.CheckBox();
			this._chkLTF_Strahlentherapie = new System.Windows.Forms.CheckBox();
			this._lblBFE_LetzteDokuAbgTherFern = new System.Windows.Forms.Label();
			this._chkLTF_Operativ = new System.Windows.Forms.CheckBox();
			this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
			this._flp_BrkBehandFortErk = new System.Windows.Forms.FlowLayoutPanel();
			this._pnlBFEDenosumabTheraKnochMet = new System.Windows.Forms.Panel();
			this._chkDTK_Kontraindikation = new System.Windows.Forms.CheckBox();
			this._lblBFE_DenosumabTheraKnochMet = new System.Windows.Forms.Label();
			this._chkDTK_Nein = new System.Windows.Forms.CheckBox();
			this._chkDTK_Ja = new System.Windows.Forms.CheckBox();
			this._gpAktBehandStatus.SuspendLayout();
			this._pnlLetzteDokuAbgTherLR.SuspendLayout();
			this._pnlBFEBisphoTheraKnochMet.SuspendLayout();
			this._pnlAktBehandStatus.SuspendLayout();
			this._pnlLetzteDokuAbgTherFern.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
			this._flp_BrkBehandFortErk.SuspendLayout();
			this._pnlBFEDenosumabTheraKnochMet.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gpAktBehandStatus
			// 
			this._gpAktBehandStatus.Controls.Add(this._flp_BrkBehandFortErk);
			this._gpAktBehandStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gpAktBehandStatus.Location = new System.Drawing.Point(6, 6);
			this._gpAktBehandStatus.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._gpAktBehandStatus.Name = "_gpAktBehandStatus";
			this._gpAktBehandStatus.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._gpAktBehandStatus.Size = new System.Drawing.Size(1358, 537);
			this._gpAktBehandStatus.TabIndex = 0;
			this._gpAktBehandStatus.TabStop = false;
			this._gpAktBehandStatus.Text = "Behandlung bei fortgeschrittener Erkrankung (lokoregionäres Rezidiv / Fernmetastasen)";
			// 
			// _pnlLetzteDokuAbgTherLR
			// 
			this._pnlLetzteDokuAbgTherLR.Controls.Add(this._chkLLR_Andere);
			this._pnlLetzteDokuAbgTherLR.Controls.Add(this._lblLetzteDokuAbgTherLR);
			this._pnlLetzteDokuAbgTherLR.Controls.Add(this._chkLLR_Mastektomie);
			this._pnlLetzteDokuAbgTherLR.Controls.Add(this._chkLLR_EndokrineTherapie);
			this._pnlLetzteDokuAbgTherLR.Controls.Add(this._chkLLR_Chemotherapie);
			this._pnlLetzteDokuAbgTherLR.Controls.Add(this._chkLLR_Strahlentherapie);
			this._pnlLetzteDokuAbgTherLR.Controls.Add(this._chkLLR_Exzision);
			this._pnlLetzteDokuAbgTherLR.Controls.Add(this._chkLLR_Praeoperativ);
			this._pnlLetzteDokuAbgTherLR.Controls.Add(this._chkLLR_Keine);
			this._pnlLetzteDokuAbgTherLR.Location = new System.Drawing.Point(6, 68);
			this._pnlLetzteDokuAbgTherLR.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._pnlLetzteDokuAbgTherLR.Name = "_pnlLetzteDokuAbgTherLR";
			this._pnlLetzteDokuAbgTherLR.Size = new System.Drawing.Size(1292, 117);
			this._pnlLetzteDokuAbgTherLR.TabIndex = 3;
			// 
			// _chkLLR_Andere
			// 
			this._chkLLR_Andere.AutoSize = true;
			this._chkLLR_Andere.Location = new System.Drawing.Point(1118, 50);
			this._chkLLR_Andere.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLLR_Andere.Name = "_chkLLR_Andere";
			this._chkLLR_Andere.Size = new System.Drawing.Size(113, 29);
			this._chkLLR_Andere.TabIndex = 7;
			this._chkLLR_Andere.Text = "Andere";
			this._chkLLR_Andere.UseVisualStyleBackColor = true;
			// 
			// _lblLetzteDokuAbgTherLR
			// 
			this._lblLetzteDokuAbgTherLR.AutoSize = true;
			this._lblLetzteDokuAbgTherLR.Location = new System.Drawing.Point(6, 8);
			this._lblLetzteDokuAbgTherLR.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblLetzteDokuAbgTherLR.Name = "_lblLetzteDokuAbgTherLR";
			this._lblLetzteDokuAbgTherLR.Size = new System.Drawing.Size(381, 75);
			this._lblLetzteDokuAbgTherLR.TabIndex = 2;
			this._lblLetzteDokuAbgTherLR.Text = "Seit der letzten Dokumentation \r\nandauernde oder abgeschlossene \r\nTherapie des lokoregionären Rezidivs:";
			// 
			// _chkLLR_Mastektomie
			// 
			this._chkLLR_Mastektomie.AutoSize = true;
			this._chkLLR_Mastektomie.Location = new System.Drawing.Point(1118, 6);
			this._chkLLR_Mastektomie.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLLR_Mastektomie.Name = "_chkLLR_Mastektomie";
			this._chkLLR_Mastektomie.Size = new System.Drawing.Size(166, 29);
			this._chkLLR_Mastektomie.TabIndex = 3;
			this._chkLLR_Mastektomie.Text = "Mastektomie";
			this._chkLLR_Mastektomie.UseVisualStyleBackColor = true;
			// 
			// _chkLLR_EndokrineTherapie
			// 
			this._chkLLR_EndokrineTherapie.AutoSize = true;
			this._chkLLR_EndokrineTherapie.Location = new System.Drawing.Point(862, 50);
			this._chkLLR_EndokrineTherapie.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLLR_EndokrineTherapie.Name = "_chkLLR_EndokrineTherapie";
			this._chkLLR_EndokrineTherapie.Size = new System.Drawing.Size(232, 29);
			this._chkLLR_EndokrineTherapie.TabIndex = 6;
			this._chkLLR_EndokrineTherapie.Text = "Endokrine Therapie";
			this._chkLLR_EndokrineTherapie.UseVisualStyleBackColor = true;
			// 
			// _chkLLR_Chemotherapie
			// 
			this._chkLLR_Chemotherapie.AutoSize = true;
			this._chkLLR_Chemotherapie.Location = new System.Drawing.Point(622, 50);
			this._chkLLR_Chemotherapie.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLLR_Chemotherapie.Name = "_chkLLR_Chemotherapie";
			this._chkLLR_Chemotherapie.Size = new System.Drawing.Size(190, 29);
			this._chkLLR_Chemotherapie.TabIndex = 5;
			this._chkLLR_Chemotherapie.Text = "Chemotherapie";
			this._chkLLR_Chemotherapie.UseVisualStyleBackColor = true;
			// 
			// _chkLLR_Strahlentherapie
			// 
			this._chkLLR_Strahlentherapie.AutoSize = true;
			this._chkLLR_Strahlentherapie.Location = new System.Drawing.Point(382, 50);
			this._chkLLR_Strahlentherapie.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLLR_Strahlentherapie.Name = "_chkLLR_Strahlentherapie";
			this._chkLLR_Strahlentherapie.Size = new System.Drawing.Size(202, 29);
			this._chkLLR_Strahlentherapie.TabIndex = 4;
			this._chkLLR_Strahlentherapie.Text = "Strahlentherapie";
			this._chkLLR_Strahlentherapie.UseVisualStyleBackColor = true;
			// 
			// _chkLLR_Exzision
			// 
			this._chkLLR_Exzision.AutoSize = true;
			this._chkLLR_Exzision.Location = new System.Drawing.Point(862, 6);
			this._chkLLR_Exzision.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLLR_Exzision.Name = "_chkLLR_Exzision";
			this._chkLLR_Exzision.Size = new System.Drawing.Size(125, 29);
			this._chkLLR_Exzision.TabIndex = 2;
			this._chkLLR_Exzision.Text = "Exzision";
			this._chkLLR_Exzision.UseVisualStyleBackColor = true;
			// 
			// _chkLLR_Praeoperativ
			// 
			this._chkLLR_Praeoperativ.AutoSize = true;
			this._chkLLR_Praeoperativ.Location = new System.Drawing.Point(622, 6);
			this._chkLLR_Praeoperativ.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLLR_Praeoperativ.Name = "_chkLLR_Praeoperativ";
			this._chkLLR_Praeoperativ.Size = new System.Drawing.Size(154, 29);
			this._chkLLR_Praeoperativ.TabIndex = 1;
			this._chkLLR_Praeoperativ.Text = "Präoperativ";
			this._chkLLR_Praeoperativ.UseVisualStyleBackColor = true;
			// 
			// _chkLLR_Keine
			// 
			this._chkLLR_Keine.AutoSize = true;
			this._chkLLR_Keine.Location = new System.Drawing.Point(382, 6);
			this._chkLLR_Keine.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLLR_Keine.Name = "_chkLLR_Keine";
			this._chkLLR_Keine.Size = new System.Drawing.Size(99, 29);
			this._chkLLR_Keine.TabIndex = 0;
			this._chkLLR_Keine.Text = "Keine";
			this._chkLLR_Keine.UseVisualStyleBackColor = true;
			// 
			// _pnlBFEBisphoTheraKnochMet
			// 
			this._pnlBFEBisphoTheraKnochMet.Controls.Add(this._chkBTK_Kontraindikation);
			this._pnlBFEBisphoTheraKnochMet.Controls.Add(this._chkBTK_Nein);
			this._pnlBFEBisphoTheraKnochMet.Controls.Add(this._lblBFE_BisphoTheraKnochMet);
			this._pnlBFEBisphoTheraKnochMet.Controls.Add(this._chkBTK_Ja);
			this._pnlBFEBisphoTheraKnochMet.Location = new System.Drawing.Point(6, 326);
			this._pnlBFEBisphoTheraKnochMet.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._pnlBFEBisphoTheraKnochMet.Name = "_pnlBFEBisphoTheraKnochMet";
			this._pnlBFEBisphoTheraKnochMet.Size = new System.Drawing.Size(1292, 85);
			this._pnlBFEBisphoTheraKnochMet.TabIndex = 7;
			// 
			// _chkBTK_Kontraindikation
			// 
			this._chkBTK_Kontraindikation.AutoSize = true;
			this._chkBTK_Kontraindikation.Location = new System.Drawing.Point(862, 24);
			this._chkBTK_Kontraindikation.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkBTK_Kontraindikation.Name = "_chkBTK_Kontraindikation";
			this._chkBTK_Kontraindikation.Size = new System.Drawing.Size(199, 29);
			this._chkBTK_Kontraindikation.TabIndex = 2;
			this._chkBTK_Kontraindikation.Text = "Kontraindikation";
			this._chkBTK_Kontraindikation.UseVisualStyleBackColor = true;
			// 
			// _chkBTK_Nein
			// 
			this._chkBTK_Nein.AutoSize = true;
			this._chkBTK_Nein.Location = new System.Drawing.Point(622, 24);
			this._chkBTK_Nein.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkBTK_Nein.Name = "_chkBTK_Nein";
			this._chkBTK_Nein.Size = new System.Drawing.Size(88, 29);
			this._chkBTK_Nein.TabIndex = 1;
			this._chkBTK_Nein.Text = "Nein";
			this._chkBTK_Nein.UseVisualStyleBackColor = true;
			// 
			// _lblBFE_BisphoTheraKnochMet
			// 
			this._lblBFE_BisphoTheraKnochMet.AutoSize = true;
			this._lblBFE_BisphoTheraKnochMet.Location = new System.Drawing.Point(6, 12);
			this._lblBFE_BisphoTheraKnochMet.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBFE_BisphoTheraKnochMet.Name = "_lblBFE_BisphoTheraKnochMet";
			this._lblBFE_BisphoTheraKnochMet.Size = new System.Drawing.Size(288, 50);
			this._lblBFE_BisphoTheraKnochMet.TabIndex = 6;
			this._lblBFE_BisphoTheraKnochMet.Text = "Bisphosphonat-Therapie bei \r\nKnochenmetastasen:";
			// 
			// _chkBTK_Ja
			// 
			this._chkBTK_Ja.AutoSize = true;
			this._chkBTK_Ja.Location = new System.Drawing.Point(382, 24);
			this._chkBTK_Ja.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkBTK_Ja.Name = "_chkBTK_Ja";
			this._chkBTK_Ja.Size = new System.Drawing.Size(67, 29);
			this._chkBTK_Ja.TabIndex = 0;
			this._chkBTK_Ja.Text = "Ja";
			this._chkBTK_Ja.UseVisualStyleBackColor = true;
			// 
			// _pnlAktBehandStatus
			// 
			this._pnlAktBehandStatus.Controls.Add(this._chkABS_Progress);
			this._pnlAktBehandStatus.Controls.Add(this._chkABS_NoChange);
			this._pnlAktBehandStatus.Controls.Add(this._chkABS_Teilremission);
			this._pnlAktBehandStatus.Controls.Add(this._chkABS_Vollremission);
			this._pnlAktBehandStatus.Controls.Add(this._lblBFE_AktBehandStatus);
			this._pnlAktBehandStatus.Location = new System.Drawing.Point(6, 6);
			this._pnlAktBehandStatus.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._pnlAktBehandStatus.Name = "_pnlAktBehandStatus";
			this._pnlAktBehandStatus.Size = new System.Drawing.Size(1292, 50);
			this._pnlAktBehandStatus.TabIndex = 1;
			// 
			// _chkABS_Progress
			// 
			this._chkABS_Progress.AutoSize = true;
			this._chkABS_Progress.Location = new System.Drawing.Point(1118, 6);
			this._chkABS_Progress.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkABS_Progress.Name = "_chkABS_Progress";
			this._chkABS_Progress.Size = new System.Drawing.Size(130, 29);
			this._chkABS_Progress.TabIndex = 3;
			this._chkABS_Progress.Text = "Progress";
			this._chkABS_Progress.UseVisualStyleBackColor = true;
			// 
			// _chkABS_NoChange
			// 
			this._chkABS_NoChange.AutoSize = true;
			this._chkABS_NoChange.Location = new System.Drawing.Point(862, 8);
			this._chkABS_NoChange.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkABS_NoChange.Name = "_chkABS_NoChange";
			this._chkABS_NoChange.Size = new System.Drawing.Size(148, 29);
			this._chkABS_NoChange.TabIndex = 2;
			this._chkABS_NoChange.Text = "No change";
			this._chkABS_NoChange.UseVisualStyleBackColor = true;
			// 
			// _chkABS_Teilremission
			// 
			this._chkABS_Teilremission.AutoSize = true;
			this._chkABS_Teilremission.Location = new System.Drawing.Point(622, 6);
			this._chkABS_Teilremission.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkABS_Teilremission.Name = "_chkABS_Teilremission";
			this._chkABS_Teilremission.Size = new System.Drawing.Size(171, 29);
			this._chkABS_Teilremission.TabIndex = 1;
			this._chkABS_Teilremission.Text = "Teilremission";
			this._chkABS_Teilremission.UseVisualStyleBackColor = true;
			// 
			// _chkABS_Vollremission
			// 
			this._chkABS_Vollremission.AutoSize = true;
			this._chkABS_Vollremission.Location = new System.Drawing.Point(382, 8);
			this._chkABS_Vollremission.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkABS_Vollremission.Name = "_chkABS_Vollremission";
			this._chkABS_Vollremission.Size = new System.Drawing.Size(172, 29);
			this._chkABS_Vollremission.TabIndex = 0;
			this._chkABS_Vollremission.Text = "Vollremission";
			this._chkABS_Vollremission.UseVisualStyleBackColor = true;
			// 
			// _lblBFE_AktBehandStatus
			// 
			this._lblBFE_AktBehandStatus.AutoSize = true;
			this._lblBFE_AktBehandStatus.Location = new System.Drawing.Point(6, 10);
			this._lblBFE_AktBehandStatus.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBFE_AktBehandStatus.Name = "_lblBFE_AktBehandStatus";
			this._lblBFE_AktBehandStatus.Size = new System.Drawing.Size(292, 25);
			this._lblBFE_AktBehandStatus.TabIndex = 0;
			this._lblBFE_AktBehandStatus.Text = "Aktueller Behandlungsstatus:";
			// 
			// _pnlLetzteDokuAbgTherFern
			// 
			this._pnlLetzteDokuAbgTherFern.Controls.Add(this._chkLTF_Keine);
			this._pnlLetzteDokuAbgTherFern.Controls.Add(this._chkLTF_Andere);
			this._pnlLetzteDokuAbgTherFern.Controls.Add(this._chkLTF_EndokrineTherapie);
			this._pnlLetzteDokuAbgTherFern.Controls.Add(this._chkLTF_Chemotherapie);
			this._pnlLetzteDokuAbgTherFern.Controls.Add(this._chkLTF_Strahlentherapie);
			this._pnlLetzteDokuAbgTherFern.Controls.Add(this._lblBFE_LetzteDokuAbgTherFern);
			this._pnlLetzteDokuAbgTherFern.Controls.Add(this._chkLTF_Operativ);
			this._pnlLetzteDokuAbgTherFern.Location = new System.Drawing.Point(6, 197);
			this._pnlLetzteDokuAbgTherFern.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._pnlLetzteDokuAbgTherFern.Name = "_pnlLetzteDokuAbgTherFern";
			this._pnlLetzteDokuAbgTherFern.Size = new System.Drawing.Size(1292, 117);
			this._pnlLetzteDokuAbgTherFern.TabIndex = 5;
			// 
			// _chkLTF_Keine
			// 
			this._chkLTF_Keine.AutoSize = true;
			this._chkLTF_Keine.Location = new System.Drawing.Point(862, 52);
			this._chkLTF_Keine.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLTF_Keine.Name = "_chkLTF_Keine";
			this._chkLTF_Keine.Size = new System.Drawing.Size(99, 29);
			this._chkLTF_Keine.TabIndex = 5;
			this._chkLTF_Keine.Text = "Keine";
			this._chkLTF_Keine.UseVisualStyleBackColor = true;
			// 
			// _chkLTF_Andere
			// 
			this._chkLTF_Andere.AutoSize = true;
			this._chkLTF_Andere.Location = new System.Drawing.Point(622, 52);
			this._chkLTF_Andere.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLTF_Andere.Name = "_chkLTF_Andere";
			this._chkLTF_Andere.Size = new System.Drawing.Size(113, 29);
			this._chkLTF_Andere.TabIndex = 4;
			this._chkLTF_Andere.Text = "Andere";
			this._chkLTF_Andere.UseVisualStyleBackColor = true;
			// 
			// _chkLTF_EndokrineTherapie
			// 
			this._chkLTF_EndokrineTherapie.AutoSize = true;
			this._chkLTF_EndokrineTherapie.Location = new System.Drawing.Point(382, 52);
			this._chkLTF_EndokrineTherapie.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLTF_EndokrineTherapie.Name = "_chkLTF_EndokrineTherapie";
			this._chkLTF_EndokrineTherapie.Size = new System.Drawing.Size(232, 29);
			this._chkLTF_EndokrineTherapie.TabIndex = 3;
			this._chkLTF_EndokrineTherapie.Text = "Endokrine Therapie";
			this._chkLTF_EndokrineTherapie.UseVisualStyleBackColor = true;
			// 
			// _chkLTF_Chemotherapie
			// 
			this._chkLTF_Chemotherapie.AutoSize = true;
			this._chkLTF_Chemotherapie.Location = new System.Drawing.Point(862, 8);
			this._chkLTF_Chemotherapie.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLTF_Chemotherapie.Name = "_chkLTF_Chemotherapie";
			this._chkLTF_Chemotherapie.Size = new System.Drawing.Size(190, 29);
			this._chkLTF_Chemotherapie.TabIndex = 2;
			this._chkLTF_Chemotherapie.Text = "Chemotherapie";
			this._chkLTF_Chemotherapie.UseVisualStyleBackColor = true;
			// 
			// _chkLTF_Strahlentherapie
			// 
			this._chkLTF_Strahlentherapie.AutoSize = true;
			this._chkLTF_Strahlentherapie.Location = new System.Drawing.Point(622, 8);
			this._chkLTF_Strahlentherapie.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLTF_Strahlentherapie.Name = "_chkLTF_Strahlentherapie";
			this._chkLTF_Strahlentherapie.Size = new System.Drawing.Size(202, 29);
			this._chkLTF_Strahlentherapie.TabIndex = 1;
			this._chkLTF_Strahlentherapie.Text = "Strahlentherapie";
			this._chkLTF_Strahlentherapie.UseVisualStyleBackColor = true;
			// 
			// _lblBFE_LetzteDokuAbgTherFern
			// 
			this._lblBFE_LetzteDokuAbgTherFern.AutoSize = true;
			this._lblBFE_LetzteDokuAbgTherFern.Location = new System.Drawing.Point(6, 8);
			this._lblBFE_LetzteDokuAbgTherFern.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBFE_LetzteDokuAbgTherFern.Name = "_lblBFE_LetzteDokuAbgTherFern";
			this._lblBFE_LetzteDokuAbgTherFern.Size = new System.Drawing.Size(345, 75);
			this._lblBFE_LetzteDokuAbgTherFern.TabIndex = 4;
			this._lblBFE_LetzteDokuAbgTherFern.Text = "Seit der letzten Dokumentation \r\nandauernde oder abgeschlossene \r\nTherapie der Fernmetastasen:";
			// 
			// _chkLTF_Operativ
			// 
			this._chkLTF_Operativ.AutoSize = true;
			this._chkLTF_Operativ.Location = new System.Drawing.Point(382, 8);
			this._chkLTF_Operativ.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this._chkLTF_Operativ.Name = "_chkLTF_Operativ";
			this._chkLTF_Operativ.Size = new System.Drawing.Size(125, 29);
			this._chkLTF_Operativ.TabIndex = 0;
			this._chkLTF_Operativ.Text = "Operativ";
			this._chkLTF_Operativ.UseVisualStyleBackColor = true;
			// 
			// _bsGeneral
			// 
			this._bsGeneral.DataSource = typeof(DmpDocumentationGeneral);
			// 
			// _flp_BrkBehandFortErk
			// 
			this._flp_BrkBehandFortErk.Controls.Add(this._pnlAktBehandStatus);
			this._flp_BrkBehandFortErk.Controls.Add(this._pnlLetzteDokuAbgTherLR);
			this._flp_BrkBehandFortErk.Controls.Add(this._pnlLetzteDokuAbgTherFern);
			this._flp_BrkBehandFortErk.Controls.Add(this._pnlBFEBisphoTheraKnochMet);
			this._flp_BrkBehandFortErk.Controls.Add(this._pnlBFEDenosumabTheraKnochMet);
			this._flp_BrkBehandFortErk.Dock = System.Windows.Forms.DockStyle.Fill;
			this._flp_BrkBehandFortErk.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this._flp_BrkBehandFortErk.Location = new System.Drawing.Point(6, 30);
			this._flp_BrkBehandFortErk.Name = "_flp_BrkBehandFortErk";
			this._flp_BrkBehandFortErk.Size = new System.Drawing.Size(1346, 501);
			this._flp_BrkBehandFortErk.TabIndex = 8;
			// 
			// _pnlBFEDenosumabTheraKnochMet
			// 
			this._pnlBFEDenosumabTheraKnochMet.Controls.Add(this._chkDTK_Kontraindikation);
			this._pnlBFEDenosumabTheraKnochMet.Controls.Add(this._lblBFE_DenosumabTheraKnochMet);
			this._pnlBFEDenosumabTheraKnochMet.Controls.Add(this._chkDTK_Nein);
			this._pnlBFEDenosumabTheraKnochMet.Controls.Add(this._chkDTK_Ja);
			this._pnlBFEDenosumabTheraKnochMet.Location = new System.Drawing.Point(6, 423);
			this._pnlBFEDenosumabTheraKnochMet.Margin = new System.Windows.Forms.Padding(6);
			this._pnlBFEDenosumabTheraKnochMet.Name = "_pnlBFEDenosumabTheraKnochMet";
			this._pnlBFEDenosumabTheraKnochMet.Size = new System.Drawing.Size(1292, 63);
			this._pnlBFEDenosumabTheraKnochMet.TabIndex = 8;
			// 
			// _chkDTK_Kontraindikation
			// 
			this._chkDTK_Kontraindikation.AutoSize = true;
			this._chkDTK_Kontraindikation.Location = new System.Drawing.Point(862, 17);
			this._chkDTK_Kontraindikation.Margin = new System.Windows.Forms.Padding(6);
			this._chkDTK_Kontraindikation.Name = "_chkDTK_Kontraindikation";
			this._chkDTK_Kontraindikation.Size = new System.Drawing.Size(199, 29);
			this._chkDTK_Kontraindikation.TabIndex = 2;
			this._chkDTK_Kontraindikation.Text = "Kontraindikation";
			this._chkDTK_Kontraindikation.UseVisualStyleBackColor = true;
			// 
			// _lblBFE_DenosumabTheraKnochMet
			// 
			this._lblBFE_DenosumabTheraKnochMet.Location = new System.Drawing.Point(6, 8);
			this._lblBFE_DenosumabTheraKnochMet.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this._lblBFE_DenosumabTheraKnochMet.Name = "_lblBFE_DenosumabTheraKnochMet";
			this._lblBFE_DenosumabTheraKnochMet.Size = new System.Drawing.Size(339, 50);
			this._lblBFE_DenosumabTheraKnochMet.TabIndex = 4;
			this._lblBFE_DenosumabTheraKnochMet.Text = "Therapie bei Knochenmetastasen (Denosumab):";
			// 
			// _chkDTK_Nein
			// 
			this._chkDTK_Nein.AutoSize = true;
			this._chkDTK_Nein.Location = new System.Drawing.Point(622, 17);
			this._chkDTK_Nein.Margin = new System.Windows.Forms.Padding(6);
			this._chkDTK_Nein.Name = "_chkDTK_Nein";
			this._chkDTK_Nein.Size = new System.Drawing.Size(88, 29);
			this._chkDTK_Nein.TabIndex = 1;
			this._chkDTK_Nein.Text = "Nein";
			this._chkDTK_Nein.UseVisualStyleBackColor = true;
			// 
			// _chkDTK_Ja
			// 
			this._chkDTK_Ja.AutoSize = true;
			this._chkDTK_Ja.Location = new System.Drawing.Point(382, 17);
			this._chkDTK_Ja.Margin = new System.Windows.Forms.Padding(6);
			this._chkDTK_Ja.Name = "_chkDTK_Ja";
			this._chkDTK_Ja.Size = new System.Drawing.Size(67, 29);
			this._chkDTK_Ja.TabIndex = 0;
			this._chkDTK_Ja.Text = "Ja";
			this._chkDTK_Ja.UseVisualStyleBackColor = true;
			// 
			// DmpBrkBehandFortErkControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gpAktBehandStatus);
			this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.Name = "DmpBrkBehandFortErkControl";
			this.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.Size = new System.Drawing.Size(1370, 549);
			this._gpAktBehandStatus.ResumeLayout(false);
			this._pnlLetzteDokuAbgTherLR.ResumeLayout(false);
			this._pnlLetzteDokuAbgTherLR.PerformLayout();
			this._pnlBFEBisphoTheraKnochMet.ResumeLayout(false);
			this._pnlBFEBisphoTheraKnochMet.PerformLayout();
			this._pnlAktBehandStatus.ResumeLayout(false);
			this._pnlAktBehandStatus.PerformLayout();
			this._pnlLetzteDokuAbgTherFern.ResumeLayout(false);
			this._pnlLetzteDokuAbgTherFern.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
			this._flp_BrkBehandFortErk.ResumeLayout(false);
			this._pnlBFEDenosumabTheraKnochMet.ResumeLayout(false);
			this._pnlBFEDenosumabTheraKnochMet.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties
		// Meta-Information.
		private DmpDocumentationDocument _Document;
		/// <summary>
		/// Setting it detaches this control's handler from the previous part and takes the new part
		/// from DocumentationBrk. The new part is not subscribed here; that happens only in
		/// InitializeEvents, so InitializeControls must be called after each assignment. A null
		/// value fails at _Document.DocumentationBrk.
		/// </summary>
		internal DmpDocumentationDocument Document
		{
			get { return this._Document; }
			set
			{
				_Document = value;
				// Without this, edits to a part that was replaced would still recolour and
				// re-validate this control.
				if (_BrkDocument != null)
				{
					_BrkDocument.PropertyChanged -= _BrkDocument_PropertyChanged;
				}
				_BrkDocument = _Document.DocumentationBrk;
			}
		}
        /// <summary>
        /// The handlers and ValidateMandatoryFields read this part and its BFE_ and LDE_
        /// sub-objects without null checks, so they may run only after Document has supplied a
        /// non-null part.
        /// </summary>
        private DmpDocumentationBrustkrebs _BrkDocument;

        /// <summary>
        /// Must be assigned before any handler runs, because every check-box handler and the
        /// PropertyChanged handler call ValidateField on it without a null check.
        /// </summary>
        private DmpGuiValidationTool _Validator;
        public DmpGuiValidationTool Validator
        {
            get { return this._Validator; }
            set { _Validator = value; }
        }

        // Interface version.
        private bool IsOldInterfaceVersion 
        { get { return (_BrkDocument == null) ? false : Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument); } }

		#endregion


		/// <summary>
		/// Liegt für die Felder ein Datenbank-Wert vor, so wird dieser in der Oberfläche gesetzt.
		/// </summary>
		internal void InitializeControls()
		{
            // The older version shows the status panel and both therapy panels and hides the
            // denosumab panel; the newer version does the reverse, and the bisphosphonate panel
            // appears in both. Each nullable flag maps to its box with ?? false, so a null flag
            // shows as unchecked. A null sub-object leaves its boxes in whatever state they
            // already had.
            if(IsOldInterfaceVersion)
            {
                this._pnlAktBehandStatus.Visible = true;
                this._pnlLetzteDokuAbgTherFern.Visible = true;
                this._pnlLetzteDokuAbgTherLR.Visible = true;
                this._pnlBFEDenosumabTheraKnochMet.Visible = false;

			    if (_BrkDocument.BFE_AktBehandStatus != null)
			    {
				    this._chkABS_Vollremission.Checked = _BrkDocument.BFE_AktBehandStatus.Vollremission ?? false;
				    this._chkABS_Teilremission.Checked = _BrkDocument.BFE_AktBehandStatus.Teilremission ?? false;
				    this._chkABS_NoChange.Checked = _BrkDocument.BFE_AktBehandStatus.NoChange ?? false;
				    this._chkABS_Progress.Checked = _BrkDocument.BFE_AktBehandStatus.Progress ?? false;
			    }
			    if (_BrkDocument.BFE_LetzteDokuAbgTherLR != null)
			    {
				    this._chkLLR_Keine.Checked = _BrkDocument.BFE_LetzteDokuAbgTherLR.Keine ?? false;
				    this._chkLLR_Praeoperativ.Checked = _BrkDocument.BFE_LetzteDokuAbgTherLR.Praeoperativ ?? false;
				    this._chkLLR_Exzision.Checked = _BrkDocument.BFE_LetzteDokuAbgTherLR.Exzision ?? false;
				    this._chkLLR_Mastektomie.Checked = _BrkDocument.BFE_LetzteDokuAbgTherLR.Mastektomie ?? false;
				    this._chkLLR_Strahlentherapie.Checked = _BrkDocument.BFE_LetzteDokuAbgTherLR.Strahlentherapie ?? false;
				    this._chkLLR_Chemotherapie.Checked = _BrkDocument.BFE_LetzteDokuAbgTherLR.Chemotherapie ?? false;
				    this._chkLLR_EndokrineTherapie.Checked = _BrkDocument.BFE_LetzteDokuAbgTherLR.EndokrineTherapie ?? false;
				    this._chkLLR_Andere.Checked = _BrkDocument.BFE_LetzteDokuAbgTherLR.Andere ?? false;
			    }
			    if (_BrkDocument.BFE_LetzteDokuAbgTherFern != null)
			    {
				    this._chkLTF_Operativ.Checked = _BrkDocument.BFE_LetzteDokuAbgTherFern.Operativ ?? false;
				    this._chkLTF_Strahlentherapie.Checked = _BrkDocument.BFE_LetzteDokuAbgTherFern.Strahlentherapie ?? false;
				    this._chkLTF_Chemotherapie.Checked = _BrkDocument.BFE_LetzteDokuAbgTherFern.Chemotherapie ?? false;
				    this._chkLTF_EndokrineTherapie.Checked = _BrkDocument.BFE_LetzteDokuAbgTherFern.EndokrineTherapie ?? false;
				    this._chkLTF_Andere.Checked = _BrkDocument.BFE_LetzteDokuAbgTherFern.Andere ?? false;
				    this._chkLTF_Keine.Checked = _BrkDocument.BFE_LetzteDokuAbgTherFern.Keine ?? false;
			    }
            }
            else
            {
                this._pnlAktBehandStatus.Visible = false;
                this._pnlLetzteDokuAbgTherFern.Visible = false;
                this._pnlLetzteDokuAbgTherLR.Visible = false;
                this._pnlBFEDenosumabTheraKnochMet.Visible = true;

                if(_BrkDocument.BFE_DenosumabTheraKnochMet != null)
                {
                   // A null JaNein leaves both Ja and Nein unchecked, meaning no answer. Both
                   // boxes are cleared first, so no answer from an earlier document remains.
                   bool? dtkJaNein = _BrkDocument.BFE_DenosumabTheraKnochMet.JaNein;
                   bool dtkKontraindikation = _BrkDocument.BFE_DenosumabTheraKnochMet.Kontraindikation ?? false;
                   this._chkDTK_Ja.Checked = false;
                   this._chkDTK_Nein.Checked = false;
                   // True ticks Ja and false ticks Nein, so at most one of the two is ticked by
                   // loading.
                   if(dtkJaNein != null)
                    {
                        if(dtkJaNein.Value)
                        {
                            this._chkDTK_Ja.Checked = true;
                        }
                        else if(!dtkJaNein.Value)
                        {
                            this._chkDTK_Nein.Checked = true;
                        }
                   }

                    // Kontraindikation is loaded on its own. Stored Nein plus Kontraindikation
                    // therefore shows both ticked, while stored Ja plus Kontraindikation shows
                    // both until FieldLogicDTK clears Kontraindikation because Ja wins.
                    this._chkDTK_Kontraindikation.Checked = dtkKontraindikation;
                }               
            }

            // applies to both interface versions
            if (_BrkDocument.BFE_BisphoTheraKnochMet != null)
			{
				// Uses the same mapping as the denosumab block; for example, JaNein null with
				// Kontraindikation true ticks only Kontraindikation, and
				// FieldLogicBisphoTheraKnochMet then disables Ja.
				bool? btkJaNein = _BrkDocument.BFE_BisphoTheraKnochMet.JaNein;
				bool btkKontraindikation = _BrkDocument.BFE_BisphoTheraKnochMet.Kontraindikation ?? false;
				this._chkBTK_Ja.Checked = false;
				this._chkBTK_Nein.Checked = false;
				if(btkJaNein != null)
                {
                    if(btkJaNein.Value)
                    {
                        this._chkBTK_Ja.Checked = true;
                    }
                    else if(!btkJaNein.Value)
                    {
                        this._chkBTK_Nein.Checked = true;
                    }
                }

				this._chkBTK_Kontraindikation.Checked = btkKontraindikation;
			}

			// Check checkbox logic
			FieldLogicAll();

            // Mark/Unmark fields as mandatory.
            ValidateMandatoryFields();

			// Aktiviere Events
			InitializeEvents();
		}

		/// <summary>
		/// Aktiviert Events für verschiedene Element, in denen Status verändert oder Controls dynamisch verwaltet werden.
		/// </summary>
		private void InitializeEvents()
		{
			// InitializeControls calls this last, after loading and FieldLogicAll, so on a first
			// call those assignments raise no handler and write nothing back to the part. On a
			// later call the earlier subscriptions are still attached, so loading does raise the
			// handlers. Every handler is removed before it is added, so repeated calls leave
			// exactly one subscription per box. Only the boxes of the visible interface version
			// are hooked.
			if(IsOldInterfaceVersion)
            {
                this._chkABS_Vollremission.CheckedChanged -= this._chkAktBehandStatus_CheckedChanged;
			    this._chkABS_Teilremission.CheckedChanged -= this._chkAktBehandStatus_CheckedChanged;
			    this._chkABS_NoChange.CheckedChanged -= this._chkAktBehandStatus_CheckedChanged;
			    this._chkABS_Progress.CheckedChanged -= this._chkAktBehandStatus_CheckedChanged;
			    this._chkLLR_Keine.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Praeoperativ.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Exzision.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Mastektomie.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Strahlentherapie.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Chemotherapie.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_EndokrineTherapie.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Andere.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLTF_Operativ.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			    this._chkLTF_Strahlentherapie.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			    this._chkLTF_Chemotherapie.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			    this._chkLTF_EndokrineTherapie.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			    this._chkLTF_Andere.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			    this._chkLTF_Keine.CheckedChanged -= new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			
                this._chkABS_Vollremission.CheckedChanged += this._chkAktBehandStatus_CheckedChanged;
			    this._chkABS_Teilremission.CheckedChanged += this._chkAktBehandStatus_CheckedChanged;
			    this._chkABS_NoChange.CheckedChanged += this._chkAktBehandStatus_CheckedChanged;
			    this._chkABS_Progress.CheckedChanged += this._chkAktBehandStatus_CheckedChanged;
			    this._chkLLR_Keine.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Praeoperativ.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Exzision.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Mastektomie.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Strahlentherapie.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Chemotherapie.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_EndokrineTherapie.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLLR_Andere.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherLR_CheckedChanged);
			    this._chkLTF_Operativ.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			    this._chkLTF_Strahlentherapie.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			    this._chkLTF_Chemotherapie.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			    this._chkLTF_EndokrineTherapie.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			    this._chkLTF_Andere.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
			    this._chkLTF_Keine.CheckedChanged += new System.EventHandler(this._chkLetzteDokuAbgTherFern_CheckedChanged);
            }
            else
            {
                this._chkDTK_Ja.CheckedChanged -= this._chkDTK_CheckedChanged;
                this._chkDTK_Nein.CheckedChanged -= this._chkDTK_CheckedChanged;
                this._chkDTK_Kontraindikation.CheckedChanged -= this._chkDTK_CheckedChanged;
                
                this._chkDTK_Ja.CheckedChanged += this._chkDTK_CheckedChanged;
                this._chkDTK_Nein.CheckedChanged += this._chkDTK_CheckedChanged;
                this._chkDTK_Kontraindikation.CheckedChanged += this._chkDTK_CheckedChanged;
            }

            // The bisphosphonate boxes are hooked in both versions, matching their panel, which
            // InitializeControls never hides.
            this._chkBTK_Ja.CheckedChanged -= this._chkBisphoTheraKnochMet_CheckedChanged;
            this._chkBTK_Nein.CheckedChanged -= this._chkBisphoTheraKnochMet_CheckedChanged;
            this._chkBTK_Kontraindikation.CheckedChanged -= this._chkBisphoTheraKnochMet_CheckedChanged;

            this._chkBTK_Ja.CheckedChanged += this._chkBisphoTheraKnochMet_CheckedChanged;
			this._chkBTK_Nein.CheckedChanged += this._chkBisphoTheraKnochMet_CheckedChanged;
			this._chkBTK_Kontraindikation.CheckedChanged += this._chkBisphoTheraKnochMet_CheckedChanged;

            // This subscription is removed before it is added, like the checkbox handlers above.
            _BrkDocument.PropertyChanged -= _BrkDocument_PropertyChanged;
            _BrkDocument.PropertyChanged += _BrkDocument_PropertyChanged;
        }

        /// <summary>
        /// Runs for each DTK box change. FieldLogicDTK may clear other boxes, and each such change
        /// re-enters this handler before the outer call resumes, so the outer call writes the final
        /// state. Ja maps to JaNein true, Nein to false, and neither to null; for example, ticking
        /// only Kontraindikation stores JaNein null and Kontraindikation true.
        /// </summary>
        private void _chkDTK_CheckedChanged(object sender, System.EventArgs e)
        {
            FieldLogicDTK();

            if(_chkDTK_Ja.Checked)
            {
                _BrkDocument.BFE_DenosumabTheraKnochMet.JaNein = true;
            }
            else if(_chkDTK_Nein.Checked)
            {
                _BrkDocument.BFE_DenosumabTheraKnochMet.JaNein = false;
            }
            else
            {
                _BrkDocument.BFE_DenosumabTheraKnochMet.JaNein = null;
            }

			_BrkDocument.BFE_DenosumabTheraKnochMet.Kontraindikation = this._chkDTK_Kontraindikation.Checked;

            // ValidateMandatoryFields follows because the denosumab answer also decides whether
            // the bisphosphonate label turns mandatory in the newer version.
            Validator.ValidateField(_pnlBFEDenosumabTheraKnochMet);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The three named properties are the ones from outside this section that
        /// ValidateMandatoryFields reads, so changes to any other property are ignored. Only the
        /// panels of the visible version are re-validated, plus the bisphosphonate panel, which
        /// exists in both.
        /// </summary>
        private void _BrkDocument_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "EEW_EinschreibungWegen" || // Einschreibegrund
                e.PropertyName == "LDE_ManiLokoRez" || // Frage lokoregionäres Rezidiv
                e.PropertyName == "LDE_ManiFernMeta") // Frage Fernmetastasen
            {
                ValidateMandatoryFields();

                if(IsOldInterfaceVersion)
                {
                    Validator.ValidateField(_pnlAktBehandStatus);
			        Validator.ValidateField(_pnlLetzteDokuAbgTherLR);
                    Validator.ValidateField(_pnlLetzteDokuAbgTherFern);
                }
                else
                {
                    Validator.ValidateField(_pnlBFEDenosumabTheraKnochMet);
                }
                
                Validator.ValidateField(_pnlBFEBisphoTheraKnochMet);
            }
        }

		/// <summary>
		/// Markiert die Labels der Pflichtfelder und prüft, ob diese ausgefüllt wurden. Falls ein Feld ausgefüllt ist,
        /// wird es als Nicht-Pflicht-Feld markiert. 
		/// </summary>
		private void ValidateMandatoryFields()
		{
            // Each label gets MANDATORY_COLOR when its question applies and its part is not IsSet,
            // and NON_MANDATORY_COLOR otherwise. A manifestation counts only when it is IsSet and
            // also has a Datum. In the older version the status question applies for either
            // enrollment reason or either dated manifestation; for example, EEW_EinschreibungWegen
            // = Fernmetastasen with nothing answered colours the status and metastasis labels as
            // mandatory but not the recurrence label.
            if (this.IsOldInterfaceVersion)
            {
                if (_BrkDocument.EEW_EinschreibungWegen == DmpBK_EEW_EinschreibungWegen.LokoregionaerenRezidivs
                    || _BrkDocument.EEW_EinschreibungWegen == DmpBK_EEW_EinschreibungWegen.Fernmetastasen
                    || (_BrkDocument.LDE_ManiLokoRez.IsSet && _BrkDocument.LDE_ManiLokoRez.Datum != null)
                    || (_BrkDocument.LDE_ManiFernMeta.IsSet && _BrkDocument.LDE_ManiFernMeta.Datum != null))
                {
                    if (_BrkDocument.BFE_AktBehandStatus.IsSet)
                    {
                        this._lblBFE_AktBehandStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblBFE_AktBehandStatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
                else
                {
                    this._lblBFE_AktBehandStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                // Only the recurrence side counts here: the recurrence enrollment reason or a
                // dated LDE_ManiLokoRez.
                if (_BrkDocument.EEW_EinschreibungWegen == DmpBK_EEW_EinschreibungWegen.LokoregionaerenRezidivs
                    || (_BrkDocument.LDE_ManiLokoRez.IsSet && _BrkDocument.LDE_ManiLokoRez.Datum != null))
                {
                    if (_BrkDocument.BFE_LetzteDokuAbgTherLR.IsSet)
                    {
                        this._lblLetzteDokuAbgTherLR.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblLetzteDokuAbgTherLR.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
                else
                {
                    this._lblLetzteDokuAbgTherLR.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                // Only the metastasis side counts here: the metastasis enrollment reason or a
                // dated LDE_ManiFernMeta.
                if (_BrkDocument.EEW_EinschreibungWegen == DmpBK_EEW_EinschreibungWegen.Fernmetastasen
                    || (_BrkDocument.LDE_ManiFernMeta.IsSet && _BrkDocument.LDE_ManiFernMeta.Datum != null))
                {
                    if (_BrkDocument.BFE_LetzteDokuAbgTherFern.IsSet)
                    {
                        this._lblBFE_LetzteDokuAbgTherFern.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblBFE_LetzteDokuAbgTherFern.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
                else
                {
                    this._lblBFE_LetzteDokuAbgTherFern.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }
            else
            {
                // In the newer version, denosumab becomes mandatory when there is a dated bone
                // manifestation, or once the bisphosphonate question reports IsSet. Knochen is
                // compared with == true, so a null value counts as no.
                if ((_BrkDocument.LDE_ManiFernMeta.IsSet && _BrkDocument.LDE_ManiFernMeta.Datum != null 
                    && _BrkDocument.LDE_ManiFernMeta.Knochen == true) || _BrkDocument.BFE_BisphoTheraKnochMet.IsSet)
                {
                    if(_BrkDocument.BFE_DenosumabTheraKnochMet.IsSet)
                    {
                        this._lblBFE_DenosumabTheraKnochMet.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblBFE_DenosumabTheraKnochMet.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
                else
                {
                    this._lblBFE_DenosumabTheraKnochMet.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }

			// The bisphosphonate label follows the same bone-manifestation rule in both versions;
			// in the newer version, an answered denosumab question also makes it mandatory.
			// Example: newer version, no bone manifestation, and the user ticks Denosumab Nein;
			// the bisphosphonate label turns mandatory until that question is answered, and that
			// answer in turn keeps denosumab mandatory until it is set.
			if ((_BrkDocument.LDE_ManiFernMeta.IsSet && _BrkDocument.LDE_ManiFernMeta.Datum != null 
                && _BrkDocument.LDE_ManiFernMeta.Knochen == true) || (!this.IsOldInterfaceVersion && _BrkDocument.BFE_DenosumabTheraKnochMet.IsSet))
			{
				if(_BrkDocument.BFE_BisphoTheraKnochMet.IsSet)
				{
					this._lblBFE_BisphoTheraKnochMet.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
				}
				else
				{
					this._lblBFE_BisphoTheraKnochMet.ForeColor = DmpUtilities.MANDATORY_COLOR;
				}
			}
			else
			{
				this._lblBFE_BisphoTheraKnochMet.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
			}
		}

		/// <summary>
		/// Prüft, ob ein Element aktiviert / deaktiviert sein muss.
		/// </summary>
		private void FieldLogicAll()
		{
            // Applies only the rules for boxes the current version shows, plus the bisphosphonate
            // rules, which exist in both versions.
            if(this.IsOldInterfaceVersion)
            {
                this.FieldLogicAktBehandStatus();
                this.FieldLogicLetzteDokuAbgTherLR();
                this.FieldLogicLetzteDokuAbgTherFern();
            }
            else
            {
                this.FieldLogicDTK();
            }

			this.FieldLogicBisphoTheraKnochMet();
		}

		/// <summary>
		/// Aktueller Behandlungsstatus
		/// </summary>
		private void FieldLogicAktBehandStatus()
		{
			// Once events are hooked, each Checked = false on a ticked box raises its
			// CheckedChanged handler, which calls this method again before the current call
			// continues. Progress excludes the other three options.
			if(_chkABS_Progress.Checked)
			{
				this._chkABS_Vollremission.Enabled = false;
				this._chkABS_Vollremission.Checked = false;

				this._chkABS_Teilremission.Enabled = false;
				this._chkABS_Teilremission.Checked = false;

				this._chkABS_NoChange.Enabled = false;
				this._chkABS_NoChange.Checked = false;
			}
			else
			{
				// Everything is re-enabled first, so a box disabled by an earlier state becomes
				// usable again before the checks below disable what the current ticks exclude.
				this._chkABS_Vollremission.Enabled = true;
				this._chkABS_Teilremission.Enabled = true;
				this._chkABS_NoChange.Enabled = true;
				this._chkABS_Progress.Enabled = true;

				// Because Vollremission is checked before Teilremission, stored data with both
				// ticked keeps Vollremission: this block clears Teilremission, so the next
				// condition is false.
				if(_chkABS_Vollremission.Checked)
				{
					this._chkABS_Teilremission.Enabled = false;
					this._chkABS_Teilremission.Checked = false;

					this._chkABS_Progress.Enabled = false;
					this._chkABS_Progress.Checked = false;
				}
				if(_chkABS_Teilremission.Checked)
				{
					this._chkABS_Vollremission.Enabled = false;
					this._chkABS_Vollremission.Checked = false;

					this._chkABS_Progress.Enabled = false;
					this._chkABS_Progress.Checked = false;
				}
				// NoChange excludes only Progress, so it may stay ticked together with
				// Vollremission or Teilremission.
				if(_chkABS_NoChange.Checked)
				{
					this._chkABS_Progress.Enabled = false;
					this._chkABS_Progress.Checked = false;
				}
			}
		}


		/// <summary>
		/// Andauernde oder abgeschlossene Therapien (lokoregionäres Rezidiv)
		/// </summary>
		private void FieldLogicLetzteDokuAbgTherLR()
		{
			// Keine clears and disables the other seven boxes; Keine itself stays enabled so the
			// user can untick it.
			if(_chkLLR_Keine.Checked)
			{
				this._chkLLR_Praeoperativ.Enabled = false;
				this._chkLLR_Praeoperativ.Checked = false;

				this._chkLLR_Exzision.Enabled = false;
				this._chkLLR_Exzision.Checked = false;

				this._chkLLR_Mastektomie.Enabled = false;
				this._chkLLR_Mastektomie.Checked = false;

				this._chkLLR_Strahlentherapie.Enabled = false;
				this._chkLLR_Strahlentherapie.Checked = false;

				this._chkLLR_Chemotherapie.Enabled = false;
				this._chkLLR_Chemotherapie.Checked = false;

				this._chkLLR_EndokrineTherapie.Enabled = false;
				this._chkLLR_EndokrineTherapie.Checked = false;

				this._chkLLR_Andere.Enabled = false;
				this._chkLLR_Andere.Checked = false;
			}
			else
			{
				// Re-enables all eight boxes before the rules below disable the ones excluded by
				// the current ticks.
				this._chkLLR_Keine.Enabled = true;
				this._chkLLR_Praeoperativ.Enabled = true;
				this._chkLLR_Exzision.Enabled = true;
				this._chkLLR_Mastektomie.Enabled = true;
				this._chkLLR_Strahlentherapie.Enabled = true;
				this._chkLLR_Chemotherapie.Enabled = true;
				this._chkLLR_EndokrineTherapie.Enabled = true;
				this._chkLLR_Andere.Enabled = true;

				// This block runs before the Exzision/Mastektomie block, so stored data with
				// Praeoperativ and Exzision both ticked keeps Praeoperativ: Exzision is cleared
				// here, and the next condition becomes false.
				if(_chkLLR_Praeoperativ.Checked)
				{
					this._chkLLR_Keine.Enabled = false;
					this._chkLLR_Keine.Checked = false;

					this._chkLLR_Exzision.Enabled = false;
					this._chkLLR_Exzision.Checked = false;

					this._chkLLR_Mastektomie.Enabled = false;
					this._chkLLR_Mastektomie.Checked = false;
				}

				// Exzision and Mastektomie do not exclude each other, so both may be ticked at
				// once.
				if(_chkLLR_Exzision.Checked || _chkLLR_Mastektomie.Checked)
				{
					this._chkLLR_Keine.Enabled = false;
					this._chkLLR_Keine.Checked = false;

					this._chkLLR_Praeoperativ.Enabled = false;
					this._chkLLR_Praeoperativ.Checked = false;
				}

				// Radiotherapy, chemotherapy, endocrine and other therapies combine freely with
				// each other and with the surgical options; they exclude only Keine.
				if(_chkLLR_Strahlentherapie.Checked || _chkLLR_Chemotherapie.Checked || _chkLLR_EndokrineTherapie.Checked || _chkLLR_Andere.Checked)
				{
					this._chkLLR_Keine.Enabled = false;
					this._chkLLR_Keine.Checked = false;
				}
			}
		}


		/// <summary>
		/// Andauernde oder abgeschlossene Therapien (Fernmetastasen)
		/// </summary>
		private void FieldLogicLetzteDokuAbgTherFern()
		{
			// Keine excludes the other five options; any of the other five excludes only Keine,
			// and they combine freely with each other.
			if(_chkLTF_Keine.Checked)
			{
				this._chkLTF_Operativ.Enabled = false;
				this._chkLTF_Operativ.Checked = false;

				this._chkLTF_Strahlentherapie.Enabled = false;
				this._chkLTF_Strahlentherapie.Checked = false;

				this._chkLTF_Chemotherapie.Enabled = false;
				this._chkLTF_Chemotherapie.Checked = false;

				this._chkLTF_EndokrineTherapie.Enabled = false;
				this._chkLTF_EndokrineTherapie.Checked = false;

				this._chkLTF_Andere.Enabled = false;
				this._chkLTF_Andere.Checked = false;
			}
			else
			{
				this._chkLTF_Keine.Enabled = true;
				this._chkLTF_Operativ.Enabled = true;
				this._chkLTF_Strahlentherapie.Enabled = true;
				this._chkLTF_Chemotherapie.Enabled = true;
				this._chkLTF_EndokrineTherapie.Enabled = true;
				this._chkLTF_Andere.Enabled = true;

				if(_chkLTF_Operativ.Checked || _chkLTF_Strahlentherapie.Checked || _chkLTF_Chemotherapie.Checked || _chkLTF_EndokrineTherapie.Checked || _chkLTF_Andere.Checked)
				{
					this._chkLTF_Keine.Enabled = false;
					this._chkLTF_Keine.Checked = false;
				}
			}
		}

		/// <summary>
		/// Therapie bei Knochenmetastasen
		/// </summary>
		private void FieldLogicBisphoTheraKnochMet()
		{
			// Ja excludes Nein and Kontraindikation, but Nein and Kontraindikation may be ticked
			// together. The first block runs before the second, so stored Ja plus Nein keeps Ja:
			// Nein is cleared here, and the second condition then finds nothing ticked and enables
			// Ja.
			if(_chkBTK_Ja.Checked)
			{
				this._chkBTK_Nein.Enabled = false;
				this._chkBTK_Nein.Checked = false;

				this._chkBTK_Kontraindikation.Enabled = false;
				this._chkBTK_Kontraindikation.Checked = false;
			}
			else
			{
				this._chkBTK_Nein.Enabled = true;
				this._chkBTK_Kontraindikation.Enabled = true;
			}

			if(this._chkBTK_Nein.Checked || this._chkBTK_Kontraindikation.Checked)
			{
				this._chkBTK_Ja.Enabled = false;
				this._chkBTK_Ja.Checked = false;
			}
			else
			{
				this._chkBTK_Ja.Enabled = true;
			}
		}

        /// <summary>
        /// Therapie bei Knochenmetastasen (Denosumab)
        /// </summary>
        private void FieldLogicDTK()
        {
            // Uses the same exclusions as the bisphosphonate rules, but disabled boxes are
            // re-enabled only when all three are unticked. Example: with Nein and Kontraindikation
            // ticked, unticking Nein leaves Kontraindikation ticked, so the else-if branch runs
            // and Ja stays disabled until Kontraindikation is cleared too.
            if(this._chkDTK_Ja.Checked)
            {
                this._chkDTK_Nein.Checked = false;
                this._chkDTK_Nein.Enabled = false;
                this._chkDTK_Kontraindikation.Checked = false;
				this._chkDTK_Kontraindikation.Enabled = false;
            }
            else if(this._chkDTK_Nein.Checked || this._chkDTK_Kontraindikation.Checked)
            {
                this._chkDTK_Ja.Checked = false;
                this._chkDTK_Ja.Enabled = false;
            }

            if(!this._chkDTK_Ja.Checked && !this._chkDTK_Nein.Checked && !this._chkDTK_Kontraindikation.Checked)
            {
                this._chkDTK_Ja.Enabled = true;
                this._chkDTK_Nein.Enabled = true;
                this._chkDTK_Kontraindikation.Enabled = true;
            }
        }

		#region EventHandler Chkeckbox-Felder
		/// <summary>
		/// Mutex für Controlls im Pannel "Aktueller Therapiestatus"
		/// </summary>
		private void _chkAktBehandStatus_CheckedChanged(object sender, System.EventArgs e)
		{
			// The exclusion logic runs before the write-back, so the part never receives a
			// combination the rules forbid. All four flags are written as non-null bools on each
			// change, so after any edit none of them is left null.
			this.FieldLogicAktBehandStatus();

			this._BrkDocument.BFE_AktBehandStatus.Vollremission = this._chkABS_Vollremission.Checked;
			this._BrkDocument.BFE_AktBehandStatus.Teilremission = this._chkABS_Teilremission.Checked;
			this._BrkDocument.BFE_AktBehandStatus.NoChange = this._chkABS_NoChange.Checked;
			this._BrkDocument.BFE_AktBehandStatus.Progress= this._chkABS_Progress.Checked;

            Validator.ValidateField(_pnlAktBehandStatus);
            ValidateMandatoryFields();
        }

		/// <summary>
		/// Mutex für Controlls im Pannel "Andauernde oder abgeschlossene Therapien (lokoregionäres Rezidiv)"
		/// </summary>
		private void _chkLetzteDokuAbgTherLR_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes all eight flags after the exclusion logic, so flags cleared by that logic are
			// stored as false rather than left at their earlier values.
			this.FieldLogicLetzteDokuAbgTherLR();

			this._BrkDocument.BFE_LetzteDokuAbgTherLR.Keine = this._chkLLR_Keine.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherLR.Praeoperativ = this._chkLLR_Praeoperativ.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherLR.Exzision = this._chkLLR_Exzision.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherLR.Mastektomie = this._chkLLR_Mastektomie.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherLR.Strahlentherapie = this._chkLLR_Strahlentherapie.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherLR.Chemotherapie = this._chkLLR_Chemotherapie.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherLR.EndokrineTherapie = this._chkLLR_EndokrineTherapie.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherLR.Andere = this._chkLLR_Andere.Checked;

            Validator.ValidateField(_pnlLetzteDokuAbgTherLR);
            ValidateMandatoryFields();
        }

		/// <summary>
		/// Mutex für Controlls im Pannel "Andauernde oder abgeschlossene Therapien (Fernmetastasen)"
		/// </summary>
		private void _chkLetzteDokuAbgTherFern_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same order as the other handlers: apply the exclusions, write all six flags,
			// validate the panel, then recolour the labels.
			this.FieldLogicLetzteDokuAbgTherFern();

			this._BrkDocument.BFE_LetzteDokuAbgTherFern.Operativ = this._chkLTF_Operativ.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherFern.Strahlentherapie = this._chkLTF_Strahlentherapie.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherFern.Chemotherapie = this._chkLTF_Chemotherapie.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherFern.EndokrineTherapie = this._chkLTF_EndokrineTherapie.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherFern.Andere = this._chkLTF_Andere.Checked;
			this._BrkDocument.BFE_LetzteDokuAbgTherFern.Keine = this._chkLTF_Keine.Checked;
			
            Validator.ValidateField(_pnlLetzteDokuAbgTherFern);
            ValidateMandatoryFields();
        }

		/// <summary>
		/// Mutex für Controlls im Pannel "Therapie bei Knochenmetastasen"
		/// </summary>
		private void _chkBisphoTheraKnochMet_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ja maps to JaNein true, Nein to false, and neither to null; Kontraindikation is
			// stored separately, so Nein plus Kontraindikation gives JaNein false and
			// Kontraindikation true.
			this.FieldLogicBisphoTheraKnochMet();

			if(this._chkBTK_Ja.Checked)
			{
				this._BrkDocument.BFE_BisphoTheraKnochMet.JaNein = true;
			}
			else if(this._chkBTK_Nein.Checked)
			{
				this._BrkDocument.BFE_BisphoTheraKnochMet.JaNein = false;
			}
			else
			{
				this._BrkDocument.BFE_BisphoTheraKnochMet.JaNein = null;
			}
			
			this._BrkDocument.BFE_BisphoTheraKnochMet.Kontraindikation = this._chkBTK_Kontraindikation.Checked;

            // The label colours are recomputed after validation because this answer also decides
            // whether the denosumab label is mandatory in the newer version.
            Validator.ValidateField(_pnlBFEBisphoTheraKnochMet);
            ValidateMandatoryFields();
        }
		#endregion
    }
}
