/*
 * Shows the U9 findings of one child examination record as three expandable groups, A, B and C,
 * side by side under a status strip. Group B holds a top-down stack of collapsible organ sections.
 * The constructor that takes the document first builds the controls. It then points this control's
 * binding source, and each section's own binding source and error provider, at the same U9BO
 * instance, so every section reads and writes one shared object. It binds the three status radio
 * buttons to that object and switches its checking on last. The default-values button pauses
 * checking while the object resets itself to defaults.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Infragistics.Win.Misc;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// 	Title: 				U9BefundeUC<br></br>
    /// 	Description:	
    /// 	      Usercontrol für U9-Befunde.<br></br>
    /// 	<br></br>
    /// 	Created:			15.08.2013
    /// 	<br></br>
    /// 	<b>File-Name:</b> 			U9BefundeUC.cs<br></br>
    /// </summary>
    public class U9BefundeUC : Mutterpass.UI.ErrorProviderControl
    {
        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor, der bei Start der Frameworkinstanz genutzt wird.
        /// </summary>
        public U9BefundeUC()
        {
            InitializeComponent();

            // Subscribed after InitializeComponent because untersuchungsstatusUC1 and its button
            // exist only from then on. This constructor binds no document, so bindingSource1 still
            // holds the U9BO type set in InitializeComponent rather than a U9BO object.
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += _btgbUntersuchungsstatusStandardwerte_Click;
        }

        /// <summary>
        /// Erzeugt eine neue Instanz des <see cref="U9BefundeUC"/> Steuerelements.
        /// </summary>
        /// <param name="doc">
        /// Das Dokument.
        /// </param>
        public U9BefundeUC(KinderuntersuchungsheftBO doc)
        {
            // Must run first, because every field used below is null until it is created here. It
            // also sets bindingSource1.DataSource to the U9BO type, which the next line replaces
            // with the document's instance.
            InitializeComponent();

            this.bindingSource1.DataSource = doc.U9BOInstanz;
            // The error provider takes its errors from whatever object bindingSource1 holds, here
            // the document's U9BO instance.
            this._errorProvider.DataSource = this.bindingSource1;

            // Each section control has its own bindingSource1 and _errorProvider. A new section
            // added in the designer needs the same pair of lines here, or it shows no data and no
            // errors.
            this.aErfragteBefundeU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.aErfragteBefundeU9UC1._errorProvider.DataSource = this.aErfragteBefundeU9UC1.bindingSource1;

            this.bAugenU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bAugenU9UC1._errorProvider.DataSource = this.bAugenU9UC1.bindingSource1;

            this.bBauchorganeU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bBauchorganeU9UC1._errorProvider.DataSource = this.bBauchorganeU9UC1.bindingSource1;

            this.bBrustkorbU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bBrustkorbU9UC1._errorProvider.DataSource = this.bBrustkorbU9UC1.bindingSource1;

            this.berhobeneBefundeU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.berhobeneBefundeU9UC1._errorProvider.DataSource = this.berhobeneBefundeU9UC1.bindingSource1;

            this.bGeschlechtsorganeU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bGeschlechtsorganeU9UC1._errorProvider.DataSource = this.bGeschlechtsorganeU9UC1.bindingSource1;

            this.bGliedmassenU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bGliedmassenU9UC1._errorProvider.DataSource = this.bGliedmassenU9UC1.bindingSource1;

            this.bHalsU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bHalsU9UC1._errorProvider.DataSource = this.bHalsU9UC1.bindingSource1;

            this.bHarnU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bHarnU9UC1._errorProvider.DataSource = this.bHarnU9UC1.bindingSource1;

            this.bHautU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bHautU9UC1._errorProvider.DataSource = this.bHautU9UC1.bindingSource1;

            this.bLungeU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bLungeU9UC1._errorProvider.DataSource = this.bLungeU9UC1.bindingSource1;

            this.bMotorikU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bMotorikU9UC1._errorProvider.DataSource = this.bMotorikU9UC1.bindingSource1;

            this.bMundU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bMundU9UC1._errorProvider.DataSource = this.bMundU9UC1.bindingSource1;

            this.bNaseU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bNaseU9UC1._errorProvider.DataSource = this.bNaseU9UC1.bindingSource1;

            this.bOhrenU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.bOhrenU9UC1._errorProvider.DataSource = this.bOhrenU9UC1.bindingSource1;

            this.cErgaenzendeAngabenU9UC1.bindingSource1.DataSource = doc.U9BOInstanz;
            this.cErgaenzendeAngabenU9UC1._errorProvider.DataSource = this.cErgaenzendeAngabenU9UC1.bindingSource1;

            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += _btgbUntersuchungsstatusStandardwerte_Click;

            // Each radio button's Checked property is bound to its own bool property on the same
            // U9BO instance. The property names are strings resolved at run time, so they must
            // match U9BO exactly. IsCheckActive is switched on after all these bindings exist.
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.U9BOInstanz, "U9BOUntersuchungsstatusMit");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.U9BOInstanz, "U9BOUntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.U9BOInstanz, "U9BOUntersuchungsstatusOffen");


            ((U9BO)bindingSource1.DataSource).IsCheckActive = true;
        }

        /// <summary>
        /// Casts bindingSource1.DataSource to U9BO, so it needs the document constructor to have
        /// set the instance. Checking is switched off while SetU9ToDefault writes the defaults and
        /// switched back on afterwards, so the reset itself runs with IsCheckActive false.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((U9BO)bindingSource1.DataSource).IsCheckActive = false;
            ((U9BO)bindingSource1.DataSource).SetU9ToDefault();
            ((U9BO)bindingSource1.DataSource).IsCheckActive = true;
        }
        #endregion

        #region Komponenten-Designer Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components holds bindingSource1, the one component created with it in
            // InitializeComponent. Child controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Groups A, B and C sit side by side at x 1, 247 and 498, each 405 high, below the status
        /// strip at y 3. Each group has a panel docked to fill it, with AutoScroll on.
        /// </summary>
        private UltraExpandableGroupBox grpU9C;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel106;
        private CErgaenzendeAngabenU9UC cErgaenzendeAngabenU9UC1;
        private UltraExpandableGroupBox grpU9B;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel107;
        /// <summary>
        /// The organ groups inside B start collapsed, with their panels hidden at -10000, -10000.
        /// ExpandedSize gives each group's size when opened: 221 by 103 for this one, against 21
        /// high when collapsed.
        /// </summary>
        private UltraExpandableGroupBox grpU9Koerpermasse;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel108;
        private BerhobeneBefundeU9UC berhobeneBefundeU9UC1;
        private UltraExpandableGroupBox grpU9Haut;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel109;
        private BHautU9UC bHautU9UC1;
        private UltraExpandableGroupBox grpU9Brustorgane;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel110;
        private BLungeU9UC bLungeU9UC1;
        private BHalsU9UC bHalsU9UC1;
        private UltraExpandableGroupBox grpU9Bauchorgane;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel111;
        private BBauchorganeU9UC bBauchorganeU9UC1;
        private UltraExpandableGroupBox grpU9Geschlechtsorgane;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel112;
        private BGeschlechtsorganeU9UC bGeschlechtsorganeU9UC1;
        private UltraExpandableGroupBox grpU9Skelettsystem;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel113;
        private BGliedmassenU9UC bGliedmassenU9UC1;
        private BBrustkorbU9UC bBrustkorbU9UC1;
        private UltraExpandableGroupBox grpU9Sinnesorgane;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel114;
        private BOhrenU9UC bOhrenU9UC1;
        private BNaseU9UC bNaseU9UC1;
        private BMundU9UC bMundU9UC1;
        private BAugenU9UC bAugenU9UC1;
        private UltraExpandableGroupBox grpU9Motorik;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel115;
        private BMotorikU9UC bMotorikU9UC1;
        private UltraExpandableGroupBox grpU9A;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel116;
        private AErfragteBefundeU9UC aErfragteBefundeU9UC1;
        /// <summary>
        /// Stacks the nine organ groups top-down without wrapping, in the order they are added.
        /// Opening one pushes the following groups down, and the panel scrolls.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanelU9;
        /// <summary>
        /// Captioned Harn. It sits between Geschlechtsorgane and Skelettsystem in the stack and
        /// holds bHarnU9UC1.
        /// </summary>
        private UltraExpandableGroupBox ultraExpandableGroupBox1;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private BHarnU9UC bHarnU9UC1;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        /// <summary>
        /// Set in InitializeComponent to the U9BO type. The document constructor replaces that with
        /// the live instance, which the click handler casts back to U9BO.
        /// </summary>
        private BindingSource bindingSource1;
        /// <summary>
        /// Bold captions placed above the section controls inside the Brustorgane, Skelettsystem
        /// and Sinnesorgane panels.
        /// </summary>
        private Label _ulHalsHerz;
        private Label _ulLunge;
        private Label _ulGliedmassen;
        private Label _ulBrustkorbWirbelsaeule;
        private Label _ulAugen;
        private Label _ulMund;
        private Label _ulOhren;
        private Label _ulNase;



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpU9C = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel106 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cErgaenzendeAngabenU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.CErgaenzendeAngabenU9UC();
            this.grpU9B = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel107 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.flowLayoutPanelU9 = new System.Windows.Forms.FlowLayoutPanel();
            this.grpU9Koerpermasse = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel108 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.berhobeneBefundeU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BerhobeneBefundeU9UC();
            this.grpU9Haut = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel109 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHautU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHautU9UC();
            this.grpU9Brustorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel110 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ulLunge = new System.Windows.Forms.Label();
            this._ulHalsHerz = new System.Windows.Forms.Label();
            this.bLungeU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BLungeU9UC();
            this.bHalsU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHalsU9UC();
            this.grpU9Bauchorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel111 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bBauchorganeU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBauchorganeU9UC();
            this.grpU9Geschlechtsorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel112 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bGeschlechtsorganeU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGeschlechtsorganeU9UC();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHarnU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHarnU9UC();
            this.grpU9Skelettsystem = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel113 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bGliedmassenU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGliedmassenU9UC();
            this._ulGliedmassen = new System.Windows.Forms.Label();
            this.bBrustkorbU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBrustkorbU9UC();
            this._ulBrustkorbWirbelsaeule = new System.Windows.Forms.Label();
            this.grpU9Sinnesorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel114 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ulOhren = new System.Windows.Forms.Label();
            this._ulMund = new System.Windows.Forms.Label();
            this._ulNase = new System.Windows.Forms.Label();
            this._ulAugen = new System.Windows.Forms.Label();
            this.bOhrenU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BOhrenU9UC();
            this.bNaseU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BNaseU9UC();
            this.bMundU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMundU9UC();
            this.bAugenU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BAugenU9UC();
            this.grpU9Motorik = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel115 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bMotorikU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMotorikU9UC();
            this.grpU9A = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel116 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.aErfragteBefundeU9UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.AErfragteBefundeU9UC();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.UntersuchungsstatusUC();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpU9C)).BeginInit();
            this.grpU9C.SuspendLayout();
            this.ultraExpandableGroupBoxPanel106.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9B)).BeginInit();
            this.grpU9B.SuspendLayout();
            this.ultraExpandableGroupBoxPanel107.SuspendLayout();
            this.flowLayoutPanelU9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Koerpermasse)).BeginInit();
            this.grpU9Koerpermasse.SuspendLayout();
            this.ultraExpandableGroupBoxPanel108.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Haut)).BeginInit();
            this.grpU9Haut.SuspendLayout();
            this.ultraExpandableGroupBoxPanel109.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Brustorgane)).BeginInit();
            this.grpU9Brustorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel110.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Bauchorgane)).BeginInit();
            this.grpU9Bauchorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel111.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Geschlechtsorgane)).BeginInit();
            this.grpU9Geschlechtsorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel112.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Skelettsystem)).BeginInit();
            this.grpU9Skelettsystem.SuspendLayout();
            this.ultraExpandableGroupBoxPanel113.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Sinnesorgane)).BeginInit();
            this.grpU9Sinnesorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel114.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Motorik)).BeginInit();
            this.grpU9Motorik.SuspendLayout();
            this.ultraExpandableGroupBoxPanel115.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9A)).BeginInit();
            this.grpU9A.SuspendLayout();
            this.ultraExpandableGroupBoxPanel116.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpU9C
            // 
            this.grpU9C.Controls.Add(this.ultraExpandableGroupBoxPanel106);
            this.grpU9C.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU9C.Location = new System.Drawing.Point(498, 51);
            this.grpU9C.Name = "grpU9C";
            this.grpU9C.Size = new System.Drawing.Size(250, 405);
            this.grpU9C.TabIndex = 3;
            this.grpU9C.Text = "C Ergänzende Angaben";
            // 
            // ultraExpandableGroupBoxPanel106
            // 
            this.ultraExpandableGroupBoxPanel106.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel106.Controls.Add(this.cErgaenzendeAngabenU9UC1);
            this.ultraExpandableGroupBoxPanel106.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel106.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel106.Name = "ultraExpandableGroupBoxPanel106";
            this.ultraExpandableGroupBoxPanel106.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel106.TabIndex = 0;
            // 
            // cErgaenzendeAngabenU9UC1
            // 
            this.cErgaenzendeAngabenU9UC1.Location = new System.Drawing.Point(6, 5);
            this.cErgaenzendeAngabenU9UC1.Name = "cErgaenzendeAngabenU9UC1";
            this.cErgaenzendeAngabenU9UC1.Size = new System.Drawing.Size(220, 130);
            this.cErgaenzendeAngabenU9UC1.TabIndex = 0;
            // 
            // grpU9B
            // 
            this.grpU9B.Controls.Add(this.ultraExpandableGroupBoxPanel107);
            this.grpU9B.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU9B.Location = new System.Drawing.Point(247, 51);
            this.grpU9B.Name = "grpU9B";
            this.grpU9B.Size = new System.Drawing.Size(250, 405);
            this.grpU9B.TabIndex = 2;
            this.grpU9B.Text = "B Erhobene Befunde";
            // 
            // ultraExpandableGroupBoxPanel107
            // 
            this.ultraExpandableGroupBoxPanel107.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel107.Controls.Add(this.flowLayoutPanelU9);
            this.ultraExpandableGroupBoxPanel107.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel107.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel107.Name = "ultraExpandableGroupBoxPanel107";
            this.ultraExpandableGroupBoxPanel107.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel107.TabIndex = 0;
            // 
            // flowLayoutPanelU9
            // 
            this.flowLayoutPanelU9.AutoScroll = true;
            this.flowLayoutPanelU9.Controls.Add(this.grpU9Koerpermasse);
            this.flowLayoutPanelU9.Controls.Add(this.grpU9Haut);
            this.flowLayoutPanelU9.Controls.Add(this.grpU9Brustorgane);
            this.flowLayoutPanelU9.Controls.Add(this.grpU9Bauchorgane);
            this.flowLayoutPanelU9.Controls.Add(this.grpU9Geschlechtsorgane);
            this.flowLayoutPanelU9.Controls.Add(this.ultraExpandableGroupBox1);
            this.flowLayoutPanelU9.Controls.Add(this.grpU9Skelettsystem);
            this.flowLayoutPanelU9.Controls.Add(this.grpU9Sinnesorgane);
            this.flowLayoutPanelU9.Controls.Add(this.grpU9Motorik);
            this.flowLayoutPanelU9.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelU9.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelU9.Name = "flowLayoutPanelU9";
            this.flowLayoutPanelU9.Size = new System.Drawing.Size(244, 382);
            this.flowLayoutPanelU9.TabIndex = 0;
            this.flowLayoutPanelU9.WrapContents = false;
            // 
            // grpU9Koerpermasse
            // 
            this.grpU9Koerpermasse.Controls.Add(this.ultraExpandableGroupBoxPanel108);
            this.grpU9Koerpermasse.Expanded = false;
            this.grpU9Koerpermasse.ExpandedSize = new System.Drawing.Size(221, 103);
            this.grpU9Koerpermasse.Location = new System.Drawing.Point(3, 3);
            this.grpU9Koerpermasse.Name = "grpU9Koerpermasse";
            this.grpU9Koerpermasse.Size = new System.Drawing.Size(221, 21);
            this.grpU9Koerpermasse.TabIndex = 0;
            this.grpU9Koerpermasse.Text = "Körpermaße";
            // 
            // ultraExpandableGroupBoxPanel108
            // 
            this.ultraExpandableGroupBoxPanel108.Controls.Add(this.berhobeneBefundeU9UC1);
            this.ultraExpandableGroupBoxPanel108.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel108.Name = "ultraExpandableGroupBoxPanel108";
            this.ultraExpandableGroupBoxPanel108.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel108.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel108.Visible = false;
            // 
            // berhobeneBefundeU9UC1
            // 
            this.berhobeneBefundeU9UC1.Location = new System.Drawing.Point(6, 5);
            this.berhobeneBefundeU9UC1.Name = "berhobeneBefundeU9UC1";
            this.berhobeneBefundeU9UC1.Size = new System.Drawing.Size(210, 70);
            this.berhobeneBefundeU9UC1.TabIndex = 0;
            // 
            // grpU9Haut
            // 
            this.grpU9Haut.Controls.Add(this.ultraExpandableGroupBoxPanel109);
            this.grpU9Haut.Expanded = false;
            this.grpU9Haut.ExpandedSize = new System.Drawing.Size(221, 96);
            this.grpU9Haut.Location = new System.Drawing.Point(3, 30);
            this.grpU9Haut.Name = "grpU9Haut";
            this.grpU9Haut.Size = new System.Drawing.Size(221, 21);
            this.grpU9Haut.TabIndex = 1;
            this.grpU9Haut.Text = "Haut";
            // 
            // ultraExpandableGroupBoxPanel109
            // 
            this.ultraExpandableGroupBoxPanel109.Controls.Add(this.bHautU9UC1);
            this.ultraExpandableGroupBoxPanel109.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel109.Name = "ultraExpandableGroupBoxPanel109";
            this.ultraExpandableGroupBoxPanel109.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel109.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel109.Visible = false;
            // 
            // bHautU9UC1
            // 
            this.bHautU9UC1.Location = new System.Drawing.Point(6, 5);
            this.bHautU9UC1.Name = "bHautU9UC1";
            this.bHautU9UC1.Size = new System.Drawing.Size(210, 69);
            this.bHautU9UC1.TabIndex = 0;
            // 
            // grpU9Brustorgane
            // 
            this.grpU9Brustorgane.Controls.Add(this.ultraExpandableGroupBoxPanel110);
            this.grpU9Brustorgane.Expanded = false;
            this.grpU9Brustorgane.ExpandedSize = new System.Drawing.Size(221, 145);
            this.grpU9Brustorgane.Location = new System.Drawing.Point(3, 57);
            this.grpU9Brustorgane.Name = "grpU9Brustorgane";
            this.grpU9Brustorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU9Brustorgane.TabIndex = 2;
            this.grpU9Brustorgane.Text = "Brustorgane";
            // 
            // ultraExpandableGroupBoxPanel110
            // 
            this.ultraExpandableGroupBoxPanel110.Controls.Add(this._ulLunge);
            this.ultraExpandableGroupBoxPanel110.Controls.Add(this._ulHalsHerz);
            this.ultraExpandableGroupBoxPanel110.Controls.Add(this.bLungeU9UC1);
            this.ultraExpandableGroupBoxPanel110.Controls.Add(this.bHalsU9UC1);
            this.ultraExpandableGroupBoxPanel110.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel110.Name = "ultraExpandableGroupBoxPanel110";
            this.ultraExpandableGroupBoxPanel110.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel110.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel110.Visible = false;
            // 
            // _ulLunge
            // 
            this._ulLunge.AutoSize = true;
            this._ulLunge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLunge.Location = new System.Drawing.Point(3, 79);
            this._ulLunge.Name = "_ulLunge";
            this._ulLunge.Size = new System.Drawing.Size(42, 13);
            this._ulLunge.TabIndex = 73;
            this._ulLunge.Text = "Lunge";
            // 
            // _ulHalsHerz
            // 
            this._ulHalsHerz.AutoSize = true;
            this._ulHalsHerz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHalsHerz.Location = new System.Drawing.Point(3, 4);
            this._ulHalsHerz.Name = "_ulHalsHerz";
            this._ulHalsHerz.Size = new System.Drawing.Size(64, 13);
            this._ulHalsHerz.TabIndex = 72;
            this._ulHalsHerz.Text = "Hals/Herz";
            // 
            // bLungeU9UC1
            // 
            this.bLungeU9UC1.Location = new System.Drawing.Point(6, 102);
            this.bLungeU9UC1.Name = "bLungeU9UC1";
            this.bLungeU9UC1.Size = new System.Drawing.Size(210, 18);
            this.bLungeU9UC1.TabIndex = 1;
            // 
            // bHalsU9UC1
            // 
            this.bHalsU9UC1.Location = new System.Drawing.Point(6, 20);
            this.bHalsU9UC1.Name = "bHalsU9UC1";
            this.bHalsU9UC1.Size = new System.Drawing.Size(210, 55);
            this.bHalsU9UC1.TabIndex = 0;
            // 
            // grpU9Bauchorgane
            // 
            this.grpU9Bauchorgane.Controls.Add(this.ultraExpandableGroupBoxPanel111);
            this.grpU9Bauchorgane.Expanded = false;
            this.grpU9Bauchorgane.ExpandedSize = new System.Drawing.Size(221, 94);
            this.grpU9Bauchorgane.Location = new System.Drawing.Point(3, 84);
            this.grpU9Bauchorgane.Name = "grpU9Bauchorgane";
            this.grpU9Bauchorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU9Bauchorgane.TabIndex = 3;
            this.grpU9Bauchorgane.Text = "Bauchorgane";
            // 
            // ultraExpandableGroupBoxPanel111
            // 
            this.ultraExpandableGroupBoxPanel111.Controls.Add(this.bBauchorganeU9UC1);
            this.ultraExpandableGroupBoxPanel111.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel111.Name = "ultraExpandableGroupBoxPanel111";
            this.ultraExpandableGroupBoxPanel111.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel111.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel111.Visible = false;
            // 
            // bBauchorganeU9UC1
            // 
            this.bBauchorganeU9UC1.Location = new System.Drawing.Point(6, 5);
            this.bBauchorganeU9UC1.Name = "bBauchorganeU9UC1";
            this.bBauchorganeU9UC1.Size = new System.Drawing.Size(210, 68);
            this.bBauchorganeU9UC1.TabIndex = 0;
            // 
            // grpU9Geschlechtsorgane
            // 
            this.grpU9Geschlechtsorgane.Controls.Add(this.ultraExpandableGroupBoxPanel112);
            this.grpU9Geschlechtsorgane.Expanded = false;
            this.grpU9Geschlechtsorgane.ExpandedSize = new System.Drawing.Size(221, 118);
            this.grpU9Geschlechtsorgane.Location = new System.Drawing.Point(3, 111);
            this.grpU9Geschlechtsorgane.Name = "grpU9Geschlechtsorgane";
            this.grpU9Geschlechtsorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU9Geschlechtsorgane.TabIndex = 4;
            this.grpU9Geschlechtsorgane.Text = "Geschlechtsorgane";
            // 
            // ultraExpandableGroupBoxPanel112
            // 
            this.ultraExpandableGroupBoxPanel112.Controls.Add(this.bGeschlechtsorganeU9UC1);
            this.ultraExpandableGroupBoxPanel112.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel112.Name = "ultraExpandableGroupBoxPanel112";
            this.ultraExpandableGroupBoxPanel112.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel112.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel112.Visible = false;
            // 
            // bGeschlechtsorganeU9UC1
            // 
            this.bGeschlechtsorganeU9UC1.Location = new System.Drawing.Point(6, 5);
            this.bGeschlechtsorganeU9UC1.Name = "bGeschlechtsorganeU9UC1";
            this.bGeschlechtsorganeU9UC1.Size = new System.Drawing.Size(210, 89);
            this.bGeschlechtsorganeU9UC1.TabIndex = 0;
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ultraExpandableGroupBox1.Expanded = false;
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(221, 50);
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(3, 138);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(221, 21);
            this.ultraExpandableGroupBox1.TabIndex = 5;
            this.ultraExpandableGroupBox1.Text = "Harn";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.bHarnU9UC1);
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel1.Visible = false;
            // 
            // bHarnU9UC1
            // 
            this.bHarnU9UC1.Location = new System.Drawing.Point(6, 3);
            this.bHarnU9UC1.Name = "bHarnU9UC1";
            this.bHarnU9UC1.Size = new System.Drawing.Size(210, 17);
            this.bHarnU9UC1.TabIndex = 0;
            // 
            // grpU9Skelettsystem
            // 
            this.grpU9Skelettsystem.Controls.Add(this.ultraExpandableGroupBoxPanel113);
            this.grpU9Skelettsystem.Expanded = false;
            this.grpU9Skelettsystem.ExpandedSize = new System.Drawing.Size(221, 125);
            this.grpU9Skelettsystem.Location = new System.Drawing.Point(3, 165);
            this.grpU9Skelettsystem.Name = "grpU9Skelettsystem";
            this.grpU9Skelettsystem.Size = new System.Drawing.Size(221, 21);
            this.grpU9Skelettsystem.TabIndex = 6;
            this.grpU9Skelettsystem.Text = "Skelettsystem";
            // 
            // ultraExpandableGroupBoxPanel113
            // 
            this.ultraExpandableGroupBoxPanel113.Controls.Add(this.bGliedmassenU9UC1);
            this.ultraExpandableGroupBoxPanel113.Controls.Add(this._ulGliedmassen);
            this.ultraExpandableGroupBoxPanel113.Controls.Add(this.bBrustkorbU9UC1);
            this.ultraExpandableGroupBoxPanel113.Controls.Add(this._ulBrustkorbWirbelsaeule);
            this.ultraExpandableGroupBoxPanel113.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel113.Name = "ultraExpandableGroupBoxPanel113";
            this.ultraExpandableGroupBoxPanel113.Size = new System.Drawing.Size(238, 165);
            this.ultraExpandableGroupBoxPanel113.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel113.Visible = false;
            // 
            // bGliedmassenU9UC1
            // 
            this.bGliedmassenU9UC1.Location = new System.Drawing.Point(6, 66);
            this.bGliedmassenU9UC1.Name = "bGliedmassenU9UC1";
            this.bGliedmassenU9UC1.Size = new System.Drawing.Size(210, 32);
            this.bGliedmassenU9UC1.TabIndex = 1;
            // 
            // _ulGliedmassen
            // 
            this._ulGliedmassen.AutoSize = true;
            this._ulGliedmassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulGliedmassen.Location = new System.Drawing.Point(3, 47);
            this._ulGliedmassen.Name = "_ulGliedmassen";
            this._ulGliedmassen.Size = new System.Drawing.Size(73, 13);
            this._ulGliedmassen.TabIndex = 70;
            this._ulGliedmassen.Text = "Gliedmaßen";
            // 
            // bBrustkorbU9UC1
            // 
            this.bBrustkorbU9UC1.Location = new System.Drawing.Point(6, 24);
            this.bBrustkorbU9UC1.Name = "bBrustkorbU9UC1";
            this.bBrustkorbU9UC1.Size = new System.Drawing.Size(210, 18);
            this.bBrustkorbU9UC1.TabIndex = 0;
            // 
            // _ulBrustkorbWirbelsaeule
            // 
            this._ulBrustkorbWirbelsaeule.AutoSize = true;
            this._ulBrustkorbWirbelsaeule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBrustkorbWirbelsaeule.Location = new System.Drawing.Point(3, 4);
            this._ulBrustkorbWirbelsaeule.Name = "_ulBrustkorbWirbelsaeule";
            this._ulBrustkorbWirbelsaeule.Size = new System.Drawing.Size(133, 13);
            this._ulBrustkorbWirbelsaeule.TabIndex = 69;
            this._ulBrustkorbWirbelsaeule.Text = "Brustkorb/Wirbelsäule";
            // 
            // grpU9Sinnesorgane
            // 
            this.grpU9Sinnesorgane.Controls.Add(this.ultraExpandableGroupBoxPanel114);
            this.grpU9Sinnesorgane.Expanded = false;
            this.grpU9Sinnesorgane.ExpandedSize = new System.Drawing.Size(221, 283);
            this.grpU9Sinnesorgane.Location = new System.Drawing.Point(3, 192);
            this.grpU9Sinnesorgane.Name = "grpU9Sinnesorgane";
            this.grpU9Sinnesorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU9Sinnesorgane.TabIndex = 7;
            this.grpU9Sinnesorgane.Text = "Sinnesorgane";
            // 
            // ultraExpandableGroupBoxPanel114
            // 
            this.ultraExpandableGroupBoxPanel114.Controls.Add(this._ulOhren);
            this.ultraExpandableGroupBoxPanel114.Controls.Add(this._ulMund);
            this.ultraExpandableGroupBoxPanel114.Controls.Add(this._ulNase);
            this.ultraExpandableGroupBoxPanel114.Controls.Add(this._ulAugen);
            this.ultraExpandableGroupBoxPanel114.Controls.Add(this.bOhrenU9UC1);
            this.ultraExpandableGroupBoxPanel114.Controls.Add(this.bNaseU9UC1);
            this.ultraExpandableGroupBoxPanel114.Controls.Add(this.bMundU9UC1);
            this.ultraExpandableGroupBoxPanel114.Controls.Add(this.bAugenU9UC1);
            this.ultraExpandableGroupBoxPanel114.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel114.Name = "ultraExpandableGroupBoxPanel114";
            this.ultraExpandableGroupBoxPanel114.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel114.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel114.Visible = false;
            // 
            // _ulOhren
            // 
            this._ulOhren.AutoSize = true;
            this._ulOhren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOhren.Location = new System.Drawing.Point(3, 210);
            this._ulOhren.Name = "_ulOhren";
            this._ulOhren.Size = new System.Drawing.Size(41, 13);
            this._ulOhren.TabIndex = 65;
            this._ulOhren.Text = "Ohren";
            // 
            // _ulMund
            // 
            this._ulMund.AutoSize = true;
            this._ulMund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulMund.Location = new System.Drawing.Point(3, 98);
            this._ulMund.Name = "_ulMund";
            this._ulMund.Size = new System.Drawing.Size(38, 13);
            this._ulMund.TabIndex = 66;
            this._ulMund.Text = "Mund";
            // 
            // _ulNase
            // 
            this._ulNase.AutoSize = true;
            this._ulNase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulNase.Location = new System.Drawing.Point(3, 162);
            this._ulNase.Name = "_ulNase";
            this._ulNase.Size = new System.Drawing.Size(36, 13);
            this._ulNase.TabIndex = 64;
            this._ulNase.Text = "Nase";
            // 
            // _ulAugen
            // 
            this._ulAugen.AutoSize = true;
            this._ulAugen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAugen.Location = new System.Drawing.Point(3, 5);
            this._ulAugen.Name = "_ulAugen";
            this._ulAugen.Size = new System.Drawing.Size(43, 13);
            this._ulAugen.TabIndex = 67;
            this._ulAugen.Text = "Augen";
            // 
            // bOhrenU9UC1
            // 
            this.bOhrenU9UC1.Location = new System.Drawing.Point(6, 229);
            this.bOhrenU9UC1.Name = "bOhrenU9UC1";
            this.bOhrenU9UC1.Size = new System.Drawing.Size(210, 42);
            this.bOhrenU9UC1.TabIndex = 3;
            // 
            // bNaseU9UC1
            // 
            this.bNaseU9UC1.Location = new System.Drawing.Point(6, 184);
            this.bNaseU9UC1.Name = "bNaseU9UC1";
            this.bNaseU9UC1.Size = new System.Drawing.Size(210, 18);
            this.bNaseU9UC1.TabIndex = 2;
            // 
            // bMundU9UC1
            // 
            this.bMundU9UC1.Location = new System.Drawing.Point(6, 121);
            this.bMundU9UC1.Name = "bMundU9UC1";
            this.bMundU9UC1.Size = new System.Drawing.Size(210, 35);
            this.bMundU9UC1.TabIndex = 1;
            // 
            // bAugenU9UC1
            // 
            this.bAugenU9UC1.Location = new System.Drawing.Point(6, 23);
            this.bAugenU9UC1.Name = "bAugenU9UC1";
            this.bAugenU9UC1.Size = new System.Drawing.Size(210, 69);
            this.bAugenU9UC1.TabIndex = 0;
            // 
            // grpU9Motorik
            // 
            this.grpU9Motorik.Controls.Add(this.ultraExpandableGroupBoxPanel115);
            this.grpU9Motorik.Expanded = false;
            this.grpU9Motorik.ExpandedSize = new System.Drawing.Size(221, 236);
            this.grpU9Motorik.Location = new System.Drawing.Point(3, 219);
            this.grpU9Motorik.Name = "grpU9Motorik";
            this.grpU9Motorik.Size = new System.Drawing.Size(221, 21);
            this.grpU9Motorik.TabIndex = 8;
            this.grpU9Motorik.Text = "Motorik und Nervensystem";
            // 
            // ultraExpandableGroupBoxPanel115
            // 
            this.ultraExpandableGroupBoxPanel115.Controls.Add(this.bMotorikU9UC1);
            this.ultraExpandableGroupBoxPanel115.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel115.Name = "ultraExpandableGroupBoxPanel115";
            this.ultraExpandableGroupBoxPanel115.Size = new System.Drawing.Size(238, 127);
            this.ultraExpandableGroupBoxPanel115.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel115.Visible = false;
            // 
            // bMotorikU9UC1
            // 
            this.bMotorikU9UC1.Location = new System.Drawing.Point(6, 5);
            this.bMotorikU9UC1.Name = "bMotorikU9UC1";
            this.bMotorikU9UC1.Size = new System.Drawing.Size(210, 216);
            this.bMotorikU9UC1.TabIndex = 0;
            // 
            // grpU9A
            // 
            this.grpU9A.Controls.Add(this.ultraExpandableGroupBoxPanel116);
            this.grpU9A.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU9A.Location = new System.Drawing.Point(1, 51);
            this.grpU9A.Name = "grpU9A";
            this.grpU9A.Size = new System.Drawing.Size(245, 405);
            this.grpU9A.TabIndex = 1;
            this.grpU9A.Text = "A Erfragte Befunde";
            // 
            // ultraExpandableGroupBoxPanel116
            // 
            this.ultraExpandableGroupBoxPanel116.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel116.Controls.Add(this.aErfragteBefundeU9UC1);
            this.ultraExpandableGroupBoxPanel116.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel116.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel116.Name = "ultraExpandableGroupBoxPanel116";
            this.ultraExpandableGroupBoxPanel116.Size = new System.Drawing.Size(239, 383);
            this.ultraExpandableGroupBoxPanel116.TabIndex = 0;
            // 
            // aErfragteBefundeU9UC1
            // 
            this.aErfragteBefundeU9UC1.Location = new System.Drawing.Point(6, 5);
            this.aErfragteBefundeU9UC1.Name = "aErfragteBefundeU9UC1";
            this.aErfragteBefundeU9UC1.Size = new System.Drawing.Size(215, 212);
            this.aErfragteBefundeU9UC1.TabIndex = 0;
            // 
            // untersuchungsstatusUC1
            // 
            this.untersuchungsstatusUC1.Location = new System.Drawing.Point(1, 3);
            this.untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            this.untersuchungsstatusUC1.Size = new System.Drawing.Size(753, 42);
            this.untersuchungsstatusUC1.TabIndex = 0;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // U9BefundeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.untersuchungsstatusUC1);
            this.Controls.Add(this.grpU9C);
            this.Controls.Add(this.grpU9B);
            this.Controls.Add(this.grpU9A);
            this.Name = "U9BefundeUC";
            this.Size = new System.Drawing.Size(755, 457);
            ((System.ComponentModel.ISupportInitialize)(this.grpU9C)).EndInit();
            this.grpU9C.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel106.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU9B)).EndInit();
            this.grpU9B.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel107.ResumeLayout(false);
            this.flowLayoutPanelU9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Koerpermasse)).EndInit();
            this.grpU9Koerpermasse.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel108.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Haut)).EndInit();
            this.grpU9Haut.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel109.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Brustorgane)).EndInit();
            this.grpU9Brustorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel110.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel110.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Bauchorgane)).EndInit();
            this.grpU9Bauchorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel111.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Geschlechtsorgane)).EndInit();
            this.grpU9Geschlechtsorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel112.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Skelettsystem)).EndInit();
            this.grpU9Skelettsystem.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel113.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel113.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Sinnesorgane)).EndInit();
            this.grpU9Sinnesorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel114.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel114.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU9Motorik)).EndInit();
            this.grpU9Motorik.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel115.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU9A)).EndInit();
            this.grpU9A.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel116.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
