namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U3BefundeUC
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpU3C = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel28 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cErgaenzendeAngabenU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.CErgaenzendeAngabenU3UC();
            this.grpU3B = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel29 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grpU3KoerperMasse = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel30 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bErhobeneBefundeU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BErhobeneBefundeU3UC();
            this.grpU3Haut = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel32 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHautU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHautU3UC();
            this.grpU3Brustorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel33 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHalsU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHalsU3UC();
            this.bLungeU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BLungeU3UC();
            this._ulHalsHerz = new System.Windows.Forms.Label();
            this._ulLunge = new System.Windows.Forms.Label();
            this.grpU3Bauchorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel34 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bBauchorganeU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBauchorganeU3UC();
            this.grpU3Geschlechtsorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel35 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bGeschlechtsorganeU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGeschlechtsorganeU3UC();
            this.grpU3Skelettsystem = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel36 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bSchaedelU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BSchaedelU3UC();
            this.bHueftgelenkeU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHueftgelenkeU3UC();
            this.bBrustkorbU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBrustkorbU3UC();
            this.bGliedmassenU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGliedmassenU3UC();
            this._ulHueftgelenke = new System.Windows.Forms.Label();
            this._ulGliedmassen = new System.Windows.Forms.Label();
            this._ulSchaedel = new System.Windows.Forms.Label();
            this._ulBrustkorbWirbelsaeule = new System.Windows.Forms.Label();
            this.grpU3Sinnesorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel37 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ulOhren = new System.Windows.Forms.Label();
            this.bAugenU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BAugenU3UC();
            this.bMundU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMundU3UC();
            this._ulMund = new System.Windows.Forms.Label();
            this.bOhrenU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BOhrenU3UC();
            this._ulAugen = new System.Windows.Forms.Label();
            this.grpU3Motorik = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel38 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bMotorikU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMotorikU3UC();
            this.grpU3Labor = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel39 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bLaborU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BLaborU3UC();
            this.grpU3A = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel40 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.aErfragteBefundeU3UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.AErfragteBefundeU3UC();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.UntersuchungsstatusUC();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpU3C)).BeginInit();
            this.grpU3C.SuspendLayout();
            this.ultraExpandableGroupBoxPanel28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3B)).BeginInit();
            this.grpU3B.SuspendLayout();
            this.ultraExpandableGroupBoxPanel29.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3KoerperMasse)).BeginInit();
            this.grpU3KoerperMasse.SuspendLayout();
            this.ultraExpandableGroupBoxPanel30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Haut)).BeginInit();
            this.grpU3Haut.SuspendLayout();
            this.ultraExpandableGroupBoxPanel32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Brustorgane)).BeginInit();
            this.grpU3Brustorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Bauchorgane)).BeginInit();
            this.grpU3Bauchorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Geschlechtsorgane)).BeginInit();
            this.grpU3Geschlechtsorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Skelettsystem)).BeginInit();
            this.grpU3Skelettsystem.SuspendLayout();
            this.ultraExpandableGroupBoxPanel36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Sinnesorgane)).BeginInit();
            this.grpU3Sinnesorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Motorik)).BeginInit();
            this.grpU3Motorik.SuspendLayout();
            this.ultraExpandableGroupBoxPanel38.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Labor)).BeginInit();
            this.grpU3Labor.SuspendLayout();
            this.ultraExpandableGroupBoxPanel39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3A)).BeginInit();
            this.grpU3A.SuspendLayout();
            this.ultraExpandableGroupBoxPanel40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpU3C
            // 
            this.grpU3C.Controls.Add(this.ultraExpandableGroupBoxPanel28);
            this.grpU3C.ExpandedSize = new System.Drawing.Size(254, 556);
            this.grpU3C.Location = new System.Drawing.Point(498, 51);
            this.grpU3C.Name = "grpU3C";
            this.grpU3C.Size = new System.Drawing.Size(250, 405);
            this.grpU3C.TabIndex = 3;
            this.grpU3C.Text = "C Ergänzende Angaben";
            // 
            // ultraExpandableGroupBoxPanel28
            // 
            this.ultraExpandableGroupBoxPanel28.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel28.Controls.Add(this.cErgaenzendeAngabenU3UC1);
            this.ultraExpandableGroupBoxPanel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel28.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel28.Name = "ultraExpandableGroupBoxPanel28";
            this.ultraExpandableGroupBoxPanel28.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel28.TabIndex = 0;
            // 
            // cErgaenzendeAngabenU3UC1
            // 
            this.cErgaenzendeAngabenU3UC1.Location = new System.Drawing.Point(6, 5);
            this.cErgaenzendeAngabenU3UC1.Name = "cErgaenzendeAngabenU3UC1";
            this.cErgaenzendeAngabenU3UC1.Size = new System.Drawing.Size(220, 138);
            this.cErgaenzendeAngabenU3UC1.TabIndex = 0;
            // 
            // grpU3B
            // 
            this.grpU3B.Controls.Add(this.ultraExpandableGroupBoxPanel29);
            this.grpU3B.ExpandedSize = new System.Drawing.Size(250, 406);
            this.grpU3B.Location = new System.Drawing.Point(247, 51);
            this.grpU3B.Name = "grpU3B";
            this.grpU3B.Size = new System.Drawing.Size(250, 406);
            this.grpU3B.TabIndex = 2;
            this.grpU3B.Text = "B Erhobene Befunde";
            // 
            // ultraExpandableGroupBoxPanel29
            // 
            this.ultraExpandableGroupBoxPanel29.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel29.Controls.Add(this.flowLayoutPanel1);
            this.ultraExpandableGroupBoxPanel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel29.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel29.Name = "ultraExpandableGroupBoxPanel29";
            this.ultraExpandableGroupBoxPanel29.Size = new System.Drawing.Size(244, 384);
            this.ultraExpandableGroupBoxPanel29.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.grpU3KoerperMasse);
            this.flowLayoutPanel1.Controls.Add(this.grpU3Haut);
            this.flowLayoutPanel1.Controls.Add(this.grpU3Brustorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU3Bauchorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU3Geschlechtsorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU3Skelettsystem);
            this.flowLayoutPanel1.Controls.Add(this.grpU3Sinnesorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU3Motorik);
            this.flowLayoutPanel1.Controls.Add(this.grpU3Labor);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(244, 383);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // grpU3KoerperMasse
            // 
            this.grpU3KoerperMasse.Controls.Add(this.ultraExpandableGroupBoxPanel30);
            this.grpU3KoerperMasse.Expanded = false;
            this.grpU3KoerperMasse.ExpandedSize = new System.Drawing.Size(221, 95);
            this.grpU3KoerperMasse.Location = new System.Drawing.Point(3, 3);
            this.grpU3KoerperMasse.Name = "grpU3KoerperMasse";
            this.grpU3KoerperMasse.Size = new System.Drawing.Size(221, 21);
            this.grpU3KoerperMasse.TabIndex = 0;
            this.grpU3KoerperMasse.Text = "Körpermaße";
            // 
            // ultraExpandableGroupBoxPanel30
            // 
            this.ultraExpandableGroupBoxPanel30.Controls.Add(this.bErhobeneBefundeU3UC1);
            this.ultraExpandableGroupBoxPanel30.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel30.Name = "ultraExpandableGroupBoxPanel30";
            this.ultraExpandableGroupBoxPanel30.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel30.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel30.Visible = false;
            // 
            // bErhobeneBefundeU3UC1
            // 
            this.bErhobeneBefundeU3UC1.Location = new System.Drawing.Point(6, 5);
            this.bErhobeneBefundeU3UC1.Name = "bErhobeneBefundeU3UC1";
            this.bErhobeneBefundeU3UC1.Size = new System.Drawing.Size(210, 68);
            this.bErhobeneBefundeU3UC1.TabIndex = 0;
            // 
            // grpU3Haut
            // 
            this.grpU3Haut.Controls.Add(this.ultraExpandableGroupBoxPanel32);
            this.grpU3Haut.Expanded = false;
            this.grpU3Haut.ExpandedSize = new System.Drawing.Size(221, 147);
            this.grpU3Haut.Location = new System.Drawing.Point(3, 30);
            this.grpU3Haut.Name = "grpU3Haut";
            this.grpU3Haut.Size = new System.Drawing.Size(221, 21);
            this.grpU3Haut.TabIndex = 1;
            this.grpU3Haut.Text = "Haut";
            // 
            // ultraExpandableGroupBoxPanel32
            // 
            this.ultraExpandableGroupBoxPanel32.Controls.Add(this.bHautU3UC1);
            this.ultraExpandableGroupBoxPanel32.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel32.Name = "ultraExpandableGroupBoxPanel32";
            this.ultraExpandableGroupBoxPanel32.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel32.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel32.Visible = false;
            // 
            // bHautU3UC1
            // 
            this.bHautU3UC1.Location = new System.Drawing.Point(6, 4);
            this.bHautU3UC1.Name = "bHautU3UC1";
            this.bHautU3UC1.Size = new System.Drawing.Size(210, 119);
            this.bHautU3UC1.TabIndex = 0;
            // 
            // grpU3Brustorgane
            // 
            this.grpU3Brustorgane.Controls.Add(this.ultraExpandableGroupBoxPanel33);
            this.grpU3Brustorgane.Expanded = false;
            this.grpU3Brustorgane.ExpandedSize = new System.Drawing.Size(221, 225);
            this.grpU3Brustorgane.Location = new System.Drawing.Point(3, 57);
            this.grpU3Brustorgane.Name = "grpU3Brustorgane";
            this.grpU3Brustorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU3Brustorgane.TabIndex = 2;
            this.grpU3Brustorgane.Text = "Brustorgane";
            // 
            // ultraExpandableGroupBoxPanel33
            // 
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this.bHalsU3UC1);
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this.bLungeU3UC1);
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this._ulHalsHerz);
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this._ulLunge);
            this.ultraExpandableGroupBoxPanel33.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel33.Name = "ultraExpandableGroupBoxPanel33";
            this.ultraExpandableGroupBoxPanel33.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel33.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel33.Visible = false;
            // 
            // bHalsU3UC1
            // 
            this.bHalsU3UC1.Location = new System.Drawing.Point(6, 22);
            this.bHalsU3UC1.Name = "bHalsU3UC1";
            this.bHalsU3UC1.Size = new System.Drawing.Size(210, 120);
            this.bHalsU3UC1.TabIndex = 0;
            // 
            // bLungeU3UC1
            // 
            this.bLungeU3UC1.Location = new System.Drawing.Point(5, 166);
            this.bLungeU3UC1.Margin = new System.Windows.Forms.Padding(0);
            this.bLungeU3UC1.Name = "bLungeU3UC1";
            this.bLungeU3UC1.Size = new System.Drawing.Size(210, 34);
            this.bLungeU3UC1.TabIndex = 1;
            // 
            // _ulHalsHerz
            // 
            this._ulHalsHerz.AutoSize = true;
            this._ulHalsHerz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHalsHerz.Location = new System.Drawing.Point(3, 5);
            this._ulHalsHerz.Name = "_ulHalsHerz";
            this._ulHalsHerz.Size = new System.Drawing.Size(64, 13);
            this._ulHalsHerz.TabIndex = 15;
            this._ulHalsHerz.Text = "Hals/Herz";
            // 
            // _ulLunge
            // 
            this._ulLunge.AutoSize = true;
            this._ulLunge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLunge.Location = new System.Drawing.Point(3, 144);
            this._ulLunge.Name = "_ulLunge";
            this._ulLunge.Size = new System.Drawing.Size(42, 13);
            this._ulLunge.TabIndex = 16;
            this._ulLunge.Text = "Lunge";
            // 
            // grpU3Bauchorgane
            // 
            this.grpU3Bauchorgane.Controls.Add(this.ultraExpandableGroupBoxPanel34);
            this.grpU3Bauchorgane.Expanded = false;
            this.grpU3Bauchorgane.ExpandedSize = new System.Drawing.Size(221, 111);
            this.grpU3Bauchorgane.Location = new System.Drawing.Point(3, 84);
            this.grpU3Bauchorgane.Name = "grpU3Bauchorgane";
            this.grpU3Bauchorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU3Bauchorgane.TabIndex = 3;
            this.grpU3Bauchorgane.Text = "Bauchorgane";
            // 
            // ultraExpandableGroupBoxPanel34
            // 
            this.ultraExpandableGroupBoxPanel34.Controls.Add(this.bBauchorganeU3UC1);
            this.ultraExpandableGroupBoxPanel34.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel34.Name = "ultraExpandableGroupBoxPanel34";
            this.ultraExpandableGroupBoxPanel34.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel34.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel34.Visible = false;
            // 
            // bBauchorganeU3UC1
            // 
            this.bBauchorganeU3UC1.Location = new System.Drawing.Point(6, 4);
            this.bBauchorganeU3UC1.Name = "bBauchorganeU3UC1";
            this.bBauchorganeU3UC1.Size = new System.Drawing.Size(210, 85);
            this.bBauchorganeU3UC1.TabIndex = 0;
            // 
            // grpU3Geschlechtsorgane
            // 
            this.grpU3Geschlechtsorgane.Controls.Add(this.ultraExpandableGroupBoxPanel35);
            this.grpU3Geschlechtsorgane.Expanded = false;
            this.grpU3Geschlechtsorgane.ExpandedSize = new System.Drawing.Size(221, 60);
            this.grpU3Geschlechtsorgane.Location = new System.Drawing.Point(3, 111);
            this.grpU3Geschlechtsorgane.Name = "grpU3Geschlechtsorgane";
            this.grpU3Geschlechtsorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU3Geschlechtsorgane.TabIndex = 4;
            this.grpU3Geschlechtsorgane.Text = "Geschlechtsorgane";
            // 
            // ultraExpandableGroupBoxPanel35
            // 
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this.bGeschlechtsorganeU3UC1);
            this.ultraExpandableGroupBoxPanel35.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel35.Name = "ultraExpandableGroupBoxPanel35";
            this.ultraExpandableGroupBoxPanel35.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel35.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel35.Visible = false;
            // 
            // bGeschlechtsorganeU3UC1
            // 
            this.bGeschlechtsorganeU3UC1.Location = new System.Drawing.Point(6, 3);
            this.bGeschlechtsorganeU3UC1.Name = "bGeschlechtsorganeU3UC1";
            this.bGeschlechtsorganeU3UC1.Size = new System.Drawing.Size(210, 34);
            this.bGeschlechtsorganeU3UC1.TabIndex = 0;
            // 
            // grpU3Skelettsystem
            // 
            this.grpU3Skelettsystem.Controls.Add(this.ultraExpandableGroupBoxPanel36);
            this.grpU3Skelettsystem.Expanded = false;
            this.grpU3Skelettsystem.ExpandedSize = new System.Drawing.Size(221, 325);
            this.grpU3Skelettsystem.Location = new System.Drawing.Point(3, 138);
            this.grpU3Skelettsystem.Name = "grpU3Skelettsystem";
            this.grpU3Skelettsystem.Size = new System.Drawing.Size(221, 21);
            this.grpU3Skelettsystem.TabIndex = 5;
            this.grpU3Skelettsystem.Text = "Skelettsystem";
            // 
            // ultraExpandableGroupBoxPanel36
            // 
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this.bSchaedelU3UC1);
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this.bHueftgelenkeU3UC1);
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this.bBrustkorbU3UC1);
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this.bGliedmassenU3UC1);
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this._ulHueftgelenke);
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this._ulGliedmassen);
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this._ulSchaedel);
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this._ulBrustkorbWirbelsaeule);
            this.ultraExpandableGroupBoxPanel36.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel36.Name = "ultraExpandableGroupBoxPanel36";
            this.ultraExpandableGroupBoxPanel36.Size = new System.Drawing.Size(222, 302);
            this.ultraExpandableGroupBoxPanel36.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel36.Visible = false;
            // 
            // bSchaedelU3UC1
            // 
            this.bSchaedelU3UC1.Location = new System.Drawing.Point(6, 20);
            this.bSchaedelU3UC1.Name = "bSchaedelU3UC1";
            this.bSchaedelU3UC1.Size = new System.Drawing.Size(210, 68);
            this.bSchaedelU3UC1.TabIndex = 0;
            // 
            // bHueftgelenkeU3UC1
            // 
            this.bHueftgelenkeU3UC1.Location = new System.Drawing.Point(5, 199);
            this.bHueftgelenkeU3UC1.Name = "bHueftgelenkeU3UC1";
            this.bHueftgelenkeU3UC1.Size = new System.Drawing.Size(210, 34);
            this.bHueftgelenkeU3UC1.TabIndex = 2;
            // 
            // bBrustkorbU3UC1
            // 
            this.bBrustkorbU3UC1.Location = new System.Drawing.Point(6, 111);
            this.bBrustkorbU3UC1.Name = "bBrustkorbU3UC1";
            this.bBrustkorbU3UC1.Size = new System.Drawing.Size(210, 66);
            this.bBrustkorbU3UC1.TabIndex = 1;
            // 
            // bGliedmassenU3UC1
            // 
            this.bGliedmassenU3UC1.Location = new System.Drawing.Point(6, 251);
            this.bGliedmassenU3UC1.Name = "bGliedmassenU3UC1";
            this.bGliedmassenU3UC1.Size = new System.Drawing.Size(210, 51);
            this.bGliedmassenU3UC1.TabIndex = 3;
            // 
            // _ulHueftgelenke
            // 
            this._ulHueftgelenke.AutoSize = true;
            this._ulHueftgelenke.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHueftgelenke.Location = new System.Drawing.Point(3, 183);
            this._ulHueftgelenke.Name = "_ulHueftgelenke";
            this._ulHueftgelenke.Size = new System.Drawing.Size(76, 13);
            this._ulHueftgelenke.TabIndex = 20;
            this._ulHueftgelenke.Text = "Hüftgelenke";
            // 
            // _ulGliedmassen
            // 
            this._ulGliedmassen.AutoSize = true;
            this._ulGliedmassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulGliedmassen.Location = new System.Drawing.Point(3, 234);
            this._ulGliedmassen.Name = "_ulGliedmassen";
            this._ulGliedmassen.Size = new System.Drawing.Size(73, 13);
            this._ulGliedmassen.TabIndex = 19;
            this._ulGliedmassen.Text = "Gliedmaßen";
            // 
            // _ulSchaedel
            // 
            this._ulSchaedel.AutoSize = true;
            this._ulSchaedel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSchaedel.Location = new System.Drawing.Point(3, 3);
            this._ulSchaedel.Name = "_ulSchaedel";
            this._ulSchaedel.Size = new System.Drawing.Size(53, 13);
            this._ulSchaedel.TabIndex = 17;
            this._ulSchaedel.Text = "Schädel";
            // 
            // _ulBrustkorbWirbelsaeule
            // 
            this._ulBrustkorbWirbelsaeule.AutoSize = true;
            this._ulBrustkorbWirbelsaeule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBrustkorbWirbelsaeule.Location = new System.Drawing.Point(3, 95);
            this._ulBrustkorbWirbelsaeule.Name = "_ulBrustkorbWirbelsaeule";
            this._ulBrustkorbWirbelsaeule.Size = new System.Drawing.Size(133, 13);
            this._ulBrustkorbWirbelsaeule.TabIndex = 18;
            this._ulBrustkorbWirbelsaeule.Text = "Brustkorb/Wirbelsäule";
            // 
            // grpU3Sinnesorgane
            // 
            this.grpU3Sinnesorgane.Controls.Add(this.ultraExpandableGroupBoxPanel37);
            this.grpU3Sinnesorgane.Expanded = false;
            this.grpU3Sinnesorgane.ExpandedSize = new System.Drawing.Size(221, 170);
            this.grpU3Sinnesorgane.Location = new System.Drawing.Point(3, 165);
            this.grpU3Sinnesorgane.Name = "grpU3Sinnesorgane";
            this.grpU3Sinnesorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU3Sinnesorgane.TabIndex = 6;
            this.grpU3Sinnesorgane.Text = "Sinnesorgane";
            // 
            // ultraExpandableGroupBoxPanel37
            // 
            this.ultraExpandableGroupBoxPanel37.Controls.Add(this._ulOhren);
            this.ultraExpandableGroupBoxPanel37.Controls.Add(this.bAugenU3UC1);
            this.ultraExpandableGroupBoxPanel37.Controls.Add(this.bMundU3UC1);
            this.ultraExpandableGroupBoxPanel37.Controls.Add(this._ulMund);
            this.ultraExpandableGroupBoxPanel37.Controls.Add(this.bOhrenU3UC1);
            this.ultraExpandableGroupBoxPanel37.Controls.Add(this._ulAugen);
            this.ultraExpandableGroupBoxPanel37.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel37.Name = "ultraExpandableGroupBoxPanel37";
            this.ultraExpandableGroupBoxPanel37.Size = new System.Drawing.Size(215, 148);
            this.ultraExpandableGroupBoxPanel37.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel37.Visible = false;
            // 
            // _ulOhren
            // 
            this._ulOhren.AutoSize = true;
            this._ulOhren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOhren.Location = new System.Drawing.Point(3, 99);
            this._ulOhren.Name = "_ulOhren";
            this._ulOhren.Size = new System.Drawing.Size(41, 13);
            this._ulOhren.TabIndex = 24;
            this._ulOhren.Text = "Ohren";
            // 
            // bAugenU3UC1
            // 
            this.bAugenU3UC1.Location = new System.Drawing.Point(6, 22);
            this.bAugenU3UC1.Name = "bAugenU3UC1";
            this.bAugenU3UC1.Size = new System.Drawing.Size(210, 34);
            this.bAugenU3UC1.TabIndex = 0;
            // 
            // bMundU3UC1
            // 
            this.bMundU3UC1.Location = new System.Drawing.Point(6, 77);
            this.bMundU3UC1.Name = "bMundU3UC1";
            this.bMundU3UC1.Size = new System.Drawing.Size(210, 17);
            this.bMundU3UC1.TabIndex = 1;
            // 
            // _ulMund
            // 
            this._ulMund.AutoSize = true;
            this._ulMund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulMund.Location = new System.Drawing.Point(3, 59);
            this._ulMund.Name = "_ulMund";
            this._ulMund.Size = new System.Drawing.Size(38, 13);
            this._ulMund.TabIndex = 23;
            this._ulMund.Text = "Mund";
            // 
            // bOhrenU3UC1
            // 
            this.bOhrenU3UC1.Location = new System.Drawing.Point(3, 111);
            this.bOhrenU3UC1.Name = "bOhrenU3UC1";
            this.bOhrenU3UC1.Size = new System.Drawing.Size(210, 41);
            this.bOhrenU3UC1.TabIndex = 2;
            // 
            // _ulAugen
            // 
            this._ulAugen.AutoSize = true;
            this._ulAugen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAugen.Location = new System.Drawing.Point(3, 4);
            this._ulAugen.Name = "_ulAugen";
            this._ulAugen.Size = new System.Drawing.Size(43, 13);
            this._ulAugen.TabIndex = 21;
            this._ulAugen.Text = "Augen";
            // 
            // grpU3Motorik
            // 
            this.grpU3Motorik.Controls.Add(this.ultraExpandableGroupBoxPanel38);
            this.grpU3Motorik.Expanded = false;
            this.grpU3Motorik.ExpandedSize = new System.Drawing.Size(221, 162);
            this.grpU3Motorik.Location = new System.Drawing.Point(3, 192);
            this.grpU3Motorik.Name = "grpU3Motorik";
            this.grpU3Motorik.Size = new System.Drawing.Size(221, 21);
            this.grpU3Motorik.TabIndex = 7;
            this.grpU3Motorik.Text = "Motorik und Nervensystem";
            // 
            // ultraExpandableGroupBoxPanel38
            // 
            this.ultraExpandableGroupBoxPanel38.Controls.Add(this.bMotorikU3UC1);
            this.ultraExpandableGroupBoxPanel38.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel38.Name = "ultraExpandableGroupBoxPanel38";
            this.ultraExpandableGroupBoxPanel38.Size = new System.Drawing.Size(194, 163);
            this.ultraExpandableGroupBoxPanel38.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel38.Visible = false;
            // 
            // bMotorikU3UC1
            // 
            this.bMotorikU3UC1.Location = new System.Drawing.Point(6, 4);
            this.bMotorikU3UC1.Name = "bMotorikU3UC1";
            this.bMotorikU3UC1.Size = new System.Drawing.Size(210, 136);
            this.bMotorikU3UC1.TabIndex = 0;
            // 
            // grpU3Labor
            // 
            this.grpU3Labor.Controls.Add(this.ultraExpandableGroupBoxPanel39);
            this.grpU3Labor.Expanded = false;
            this.grpU3Labor.ExpandedSize = new System.Drawing.Size(221, 52);
            this.grpU3Labor.Location = new System.Drawing.Point(3, 219);
            this.grpU3Labor.Name = "grpU3Labor";
            this.grpU3Labor.Size = new System.Drawing.Size(221, 21);
            this.grpU3Labor.TabIndex = 8;
            this.grpU3Labor.Text = "Labor";
            // 
            // ultraExpandableGroupBoxPanel39
            // 
            this.ultraExpandableGroupBoxPanel39.Controls.Add(this.bLaborU3UC1);
            this.ultraExpandableGroupBoxPanel39.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel39.Name = "ultraExpandableGroupBoxPanel39";
            this.ultraExpandableGroupBoxPanel39.Size = new System.Drawing.Size(215, 30);
            this.ultraExpandableGroupBoxPanel39.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel39.Visible = false;
            // 
            // bLaborU3UC1
            // 
            this.bLaborU3UC1.Location = new System.Drawing.Point(6, 4);
            this.bLaborU3UC1.Name = "bLaborU3UC1";
            this.bLaborU3UC1.Size = new System.Drawing.Size(210, 20);
            this.bLaborU3UC1.TabIndex = 0;
            // 
            // grpU3A
            // 
            this.grpU3A.Controls.Add(this.ultraExpandableGroupBoxPanel40);
            this.grpU3A.ExpandedSize = new System.Drawing.Size(254, 556);
            this.grpU3A.Location = new System.Drawing.Point(1, 51);
            this.grpU3A.Name = "grpU3A";
            this.grpU3A.Size = new System.Drawing.Size(245, 405);
            this.grpU3A.TabIndex = 1;
            this.grpU3A.Text = "A Erfragte Befunde";
            // 
            // ultraExpandableGroupBoxPanel40
            // 
            this.ultraExpandableGroupBoxPanel40.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel40.Controls.Add(this.aErfragteBefundeU3UC1);
            this.ultraExpandableGroupBoxPanel40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel40.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel40.Name = "ultraExpandableGroupBoxPanel40";
            this.ultraExpandableGroupBoxPanel40.Size = new System.Drawing.Size(239, 383);
            this.ultraExpandableGroupBoxPanel40.TabIndex = 0;
            // 
            // aErfragteBefundeU3UC1
            // 
            this.aErfragteBefundeU3UC1.Location = new System.Drawing.Point(6, 5);
            this.aErfragteBefundeU3UC1.Name = "aErfragteBefundeU3UC1";
            this.aErfragteBefundeU3UC1.Size = new System.Drawing.Size(215, 101);
            this.aErfragteBefundeU3UC1.TabIndex = 0;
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
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // U3BefundeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.untersuchungsstatusUC1);
            this.Controls.Add(this.grpU3C);
            this.Controls.Add(this.grpU3B);
            this.Controls.Add(this.grpU3A);
            this.Name = "U3BefundeUC";
            this.Size = new System.Drawing.Size(755, 457);
            ((System.ComponentModel.ISupportInitialize)(this.grpU3C)).EndInit();
            this.grpU3C.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel28.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU3B)).EndInit();
            this.grpU3B.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel29.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU3KoerperMasse)).EndInit();
            this.grpU3KoerperMasse.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel30.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Haut)).EndInit();
            this.grpU3Haut.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel32.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Brustorgane)).EndInit();
            this.grpU3Brustorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel33.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel33.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Bauchorgane)).EndInit();
            this.grpU3Bauchorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel34.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Geschlechtsorgane)).EndInit();
            this.grpU3Geschlechtsorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel35.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Skelettsystem)).EndInit();
            this.grpU3Skelettsystem.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel36.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel36.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Sinnesorgane)).EndInit();
            this.grpU3Sinnesorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel37.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel37.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Motorik)).EndInit();
            this.grpU3Motorik.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel38.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU3Labor)).EndInit();
            this.grpU3Labor.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel39.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU3A)).EndInit();
            this.grpU3A.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel40.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3C;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel28;
        private CErgaenzendeAngabenU3UC cErgaenzendeAngabenU3UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3B;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel29;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3KoerperMasse;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel30;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3Haut;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel32;
        private BHautU3UC bHautU3UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3Skelettsystem;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel36;
        private BBrustkorbU3UC bBrustkorbU3UC1;
        private BGliedmassenU3UC bGliedmassenU3UC1;
        private BHueftgelenkeU3UC bHueftgelenkeU3UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3Brustorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel33;
        private BLungeU3UC bLungeU3UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3Bauchorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel34;
        private BBauchorganeU3UC bBauchorganeU3UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3Geschlechtsorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel35;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3Sinnesorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel37;
        private BMundU3UC bMundU3UC1;
        private BOhrenU3UC bOhrenU3UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3Motorik;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel38;
        private BMotorikU3UC bMotorikU3UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3Labor;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel39;
        private BLaborU3UC bLaborU3UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU3A;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel40;
        private AErfragteBefundeU3UC aErfragteBefundeU3UC1;
        private BErhobeneBefundeU3UC bErhobeneBefundeU3UC1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BHalsU3UC bHalsU3UC1;
        private BGeschlechtsorganeU3UC bGeschlechtsorganeU3UC1;
        private BSchaedelU3UC bSchaedelU3UC1;
        private BAugenU3UC bAugenU3UC1;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label _ulHalsHerz;
        private System.Windows.Forms.Label _ulLunge;
        private System.Windows.Forms.Label _ulSchaedel;
        private System.Windows.Forms.Label _ulBrustkorbWirbelsaeule;
        private System.Windows.Forms.Label _ulOhren;
        private System.Windows.Forms.Label _ulMund;
        private System.Windows.Forms.Label _ulAugen;
        private System.Windows.Forms.Label _ulHueftgelenke;
        private System.Windows.Forms.Label _ulGliedmassen;

    }
}
