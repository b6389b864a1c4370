namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U7BefundeUC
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpU7C = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel84 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cErgaenzendeAngabenU71 = new CErgaenzendeAngabenU7();
            this.grpU7B = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel85 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grpU7Koerpermasse = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel86 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bErhobeneBefundeU7UC1 = new BErhobeneBefundeU7UC();
            this.grpU7Haut = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel87 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHautU7UC1 = new BHautU7UC();
            this.grpU7Brustorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel88 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHalsU7UC1 = new BHalsU7UC();
            this._ulLunge = new System.Windows.Forms.Label();
            this._ulHalsHerz = new System.Windows.Forms.Label();
            this.bLungeU7UC1 = new BLungeU7UC();
            this.grpU7bauchorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel89 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bBauchorganeU7UC1 = new BBauchorganeU7UC();
            this.grpU7Geschlechtsorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel90 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bGeschlechtsorganeU7UC1 = new BGeschlechtsorganeU7UC();
            this.grpU7Skelettsystem = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel91 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bSchaedelU7UC1 = new BSchaedelU7UC();
            this._ulGliedmassen = new System.Windows.Forms.Label();
            this.bGliedmassenU7UC1 = new BGliedmassenU7UC();
            this._ulBrustkorbWirbelsaeule = new System.Windows.Forms.Label();
            this.bBrustkorbU7UC1 = new BBrustkorbU7UC();
            this._ulSchaedel = new System.Windows.Forms.Label();
            this.grpU7Sinnesorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel92 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.label1 = new System.Windows.Forms.Label();
            this._ulMund = new System.Windows.Forms.Label();
            this._ulNase = new System.Windows.Forms.Label();
            this._ulAugen = new System.Windows.Forms.Label();
            this.bOhrenU7UC1 = new BOhrenU7UC();
            this.bNaseU7UC1 = new BNaseU7UC();
            this.bMundU7UC1 = new BMundU7UC();
            this.bAugenU7UC1 = new BAugenU7UC();
            this.grpU7Motorik = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel93 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bMotorikU7UC1 = new BMotorikU7UC();
            this.grpU7A = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel94 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.aErfragteBefundeU7UC1 = new AErfragteBefundeU7UC();
            this.untersuchungsstatusUC1 = new UntersuchungsstatusUC();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpU7C)).BeginInit();
            this.grpU7C.SuspendLayout();
            this.ultraExpandableGroupBoxPanel84.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7B)).BeginInit();
            this.grpU7B.SuspendLayout();
            this.ultraExpandableGroupBoxPanel85.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Koerpermasse)).BeginInit();
            this.grpU7Koerpermasse.SuspendLayout();
            this.ultraExpandableGroupBoxPanel86.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Haut)).BeginInit();
            this.grpU7Haut.SuspendLayout();
            this.ultraExpandableGroupBoxPanel87.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Brustorgane)).BeginInit();
            this.grpU7Brustorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel88.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7bauchorgane)).BeginInit();
            this.grpU7bauchorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel89.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Geschlechtsorgane)).BeginInit();
            this.grpU7Geschlechtsorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel90.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Skelettsystem)).BeginInit();
            this.grpU7Skelettsystem.SuspendLayout();
            this.ultraExpandableGroupBoxPanel91.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Sinnesorgane)).BeginInit();
            this.grpU7Sinnesorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel92.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Motorik)).BeginInit();
            this.grpU7Motorik.SuspendLayout();
            this.ultraExpandableGroupBoxPanel93.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7A)).BeginInit();
            this.grpU7A.SuspendLayout();
            this.ultraExpandableGroupBoxPanel94.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpU7C
            // 
            this.grpU7C.Controls.Add(this.ultraExpandableGroupBoxPanel84);
            this.grpU7C.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU7C.Location = new System.Drawing.Point(498, 51);
            this.grpU7C.Name = "grpU7C";
            this.grpU7C.Size = new System.Drawing.Size(250, 405);
            this.grpU7C.TabIndex = 3;
            this.grpU7C.Text = "C Ergänzende Angaben";
            // 
            // ultraExpandableGroupBoxPanel84
            // 
            this.ultraExpandableGroupBoxPanel84.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel84.Controls.Add(this.cErgaenzendeAngabenU71);
            this.ultraExpandableGroupBoxPanel84.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel84.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel84.Name = "ultraExpandableGroupBoxPanel84";
            this.ultraExpandableGroupBoxPanel84.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel84.TabIndex = 0;
            // 
            // cErgaenzendeAngabenU71
            // 
            this.cErgaenzendeAngabenU71.Location = new System.Drawing.Point(6, 5);
            this.cErgaenzendeAngabenU71.Name = "cErgaenzendeAngabenU71";
            this.cErgaenzendeAngabenU71.Size = new System.Drawing.Size(220, 263);
            this.cErgaenzendeAngabenU71.TabIndex = 0;
            // 
            // grpU7B
            // 
            this.grpU7B.Controls.Add(this.ultraExpandableGroupBoxPanel85);
            this.grpU7B.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU7B.Location = new System.Drawing.Point(247, 51);
            this.grpU7B.Name = "grpU7B";
            this.grpU7B.Size = new System.Drawing.Size(250, 405);
            this.grpU7B.TabIndex = 2;
            this.grpU7B.Text = "B Erhobene Befunde";
            // 
            // ultraExpandableGroupBoxPanel85
            // 
            this.ultraExpandableGroupBoxPanel85.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel85.Controls.Add(this.flowLayoutPanel1);
            this.ultraExpandableGroupBoxPanel85.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel85.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel85.Name = "ultraExpandableGroupBoxPanel85";
            this.ultraExpandableGroupBoxPanel85.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel85.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.grpU7Koerpermasse);
            this.flowLayoutPanel1.Controls.Add(this.grpU7Haut);
            this.flowLayoutPanel1.Controls.Add(this.grpU7Brustorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU7bauchorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU7Geschlechtsorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU7Skelettsystem);
            this.flowLayoutPanel1.Controls.Add(this.grpU7Sinnesorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU7Motorik);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(244, 382);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // grpU7Koerpermasse
            // 
            this.grpU7Koerpermasse.Controls.Add(this.ultraExpandableGroupBoxPanel86);
            this.grpU7Koerpermasse.Expanded = false;
            this.grpU7Koerpermasse.ExpandedSize = new System.Drawing.Size(221, 103);
            this.grpU7Koerpermasse.Location = new System.Drawing.Point(3, 3);
            this.grpU7Koerpermasse.Name = "grpU7Koerpermasse";
            this.grpU7Koerpermasse.Size = new System.Drawing.Size(221, 21);
            this.grpU7Koerpermasse.TabIndex = 0;
            this.grpU7Koerpermasse.Text = "Körpermaße";
            // 
            // ultraExpandableGroupBoxPanel86
            // 
            this.ultraExpandableGroupBoxPanel86.Controls.Add(this.bErhobeneBefundeU7UC1);
            this.ultraExpandableGroupBoxPanel86.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel86.Name = "ultraExpandableGroupBoxPanel86";
            this.ultraExpandableGroupBoxPanel86.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel86.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel86.Visible = false;
            // 
            // bErhobeneBefundeU7UC1
            // 
            this.bErhobeneBefundeU7UC1.Location = new System.Drawing.Point(6, 5);
            this.bErhobeneBefundeU7UC1.Name = "bErhobeneBefundeU7UC1";
            this.bErhobeneBefundeU7UC1.Size = new System.Drawing.Size(210, 68);
            this.bErhobeneBefundeU7UC1.TabIndex = 0;
            // 
            // grpU7Haut
            // 
            this.grpU7Haut.Controls.Add(this.ultraExpandableGroupBoxPanel87);
            this.grpU7Haut.Expanded = false;
            this.grpU7Haut.ExpandedSize = new System.Drawing.Size(221, 132);
            this.grpU7Haut.Location = new System.Drawing.Point(3, 30);
            this.grpU7Haut.Name = "grpU7Haut";
            this.grpU7Haut.Size = new System.Drawing.Size(221, 21);
            this.grpU7Haut.TabIndex = 1;
            this.grpU7Haut.Text = "Haut";
            // 
            // ultraExpandableGroupBoxPanel87
            // 
            this.ultraExpandableGroupBoxPanel87.Controls.Add(this.bHautU7UC1);
            this.ultraExpandableGroupBoxPanel87.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel87.Name = "ultraExpandableGroupBoxPanel87";
            this.ultraExpandableGroupBoxPanel87.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel87.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel87.Visible = false;
            // 
            // bHautU7UC1
            // 
            this.bHautU7UC1.Location = new System.Drawing.Point(6, 5);
            this.bHautU7UC1.Name = "bHautU7UC1";
            this.bHautU7UC1.Size = new System.Drawing.Size(210, 102);
            this.bHautU7UC1.TabIndex = 0;
            // 
            // grpU7Brustorgane
            // 
            this.grpU7Brustorgane.Controls.Add(this.ultraExpandableGroupBoxPanel88);
            this.grpU7Brustorgane.Expanded = false;
            this.grpU7Brustorgane.ExpandedSize = new System.Drawing.Size(221, 259);
            this.grpU7Brustorgane.Location = new System.Drawing.Point(3, 57);
            this.grpU7Brustorgane.Name = "grpU7Brustorgane";
            this.grpU7Brustorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU7Brustorgane.TabIndex = 2;
            this.grpU7Brustorgane.Text = "Brustorgane";
            // 
            // ultraExpandableGroupBoxPanel88
            // 
            this.ultraExpandableGroupBoxPanel88.Controls.Add(this.bHalsU7UC1);
            this.ultraExpandableGroupBoxPanel88.Controls.Add(this._ulLunge);
            this.ultraExpandableGroupBoxPanel88.Controls.Add(this._ulHalsHerz);
            this.ultraExpandableGroupBoxPanel88.Controls.Add(this.bLungeU7UC1);
            this.ultraExpandableGroupBoxPanel88.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel88.Name = "ultraExpandableGroupBoxPanel88";
            this.ultraExpandableGroupBoxPanel88.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel88.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel88.Visible = false;
            // 
            // bHalsU7UC1
            // 
            this.bHalsU7UC1.Location = new System.Drawing.Point(3, 24);
            this.bHalsU7UC1.Name = "bHalsU7UC1";
            this.bHalsU7UC1.Size = new System.Drawing.Size(210, 143);
            this.bHalsU7UC1.TabIndex = 0;
            // 
            // _ulLunge
            // 
            this._ulLunge.AutoSize = true;
            this._ulLunge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLunge.Location = new System.Drawing.Point(3, 169);
            this._ulLunge.Name = "_ulLunge";
            this._ulLunge.Size = new System.Drawing.Size(42, 13);
            this._ulLunge.TabIndex = 63;
            this._ulLunge.Text = "Lunge";
            // 
            // _ulHalsHerz
            // 
            this._ulHalsHerz.AutoSize = true;
            this._ulHalsHerz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHalsHerz.Location = new System.Drawing.Point(3, 4);
            this._ulHalsHerz.Name = "_ulHalsHerz";
            this._ulHalsHerz.Size = new System.Drawing.Size(64, 13);
            this._ulHalsHerz.TabIndex = 62;
            this._ulHalsHerz.Text = "Hals/Herz";
            // 
            // bLungeU7UC1
            // 
            this.bLungeU7UC1.Location = new System.Drawing.Point(6, 189);
            this.bLungeU7UC1.Name = "bLungeU7UC1";
            this.bLungeU7UC1.Size = new System.Drawing.Size(210, 46);
            this.bLungeU7UC1.TabIndex = 1;
            // 
            // grpU7bauchorgane
            // 
            this.grpU7bauchorgane.Controls.Add(this.ultraExpandableGroupBoxPanel89);
            this.grpU7bauchorgane.Expanded = false;
            this.grpU7bauchorgane.ExpandedSize = new System.Drawing.Size(221, 94);
            this.grpU7bauchorgane.Location = new System.Drawing.Point(3, 84);
            this.grpU7bauchorgane.Name = "grpU7bauchorgane";
            this.grpU7bauchorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU7bauchorgane.TabIndex = 3;
            this.grpU7bauchorgane.Text = "Bauchorgane";
            // 
            // ultraExpandableGroupBoxPanel89
            // 
            this.ultraExpandableGroupBoxPanel89.Controls.Add(this.bBauchorganeU7UC1);
            this.ultraExpandableGroupBoxPanel89.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel89.Name = "ultraExpandableGroupBoxPanel89";
            this.ultraExpandableGroupBoxPanel89.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel89.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel89.Visible = false;
            // 
            // bBauchorganeU7UC1
            // 
            this.bBauchorganeU7UC1.Location = new System.Drawing.Point(6, 5);
            this.bBauchorganeU7UC1.Name = "bBauchorganeU7UC1";
            this.bBauchorganeU7UC1.Size = new System.Drawing.Size(210, 68);
            this.bBauchorganeU7UC1.TabIndex = 0;
            // 
            // grpU7Geschlechtsorgane
            // 
            this.grpU7Geschlechtsorgane.Controls.Add(this.ultraExpandableGroupBoxPanel90);
            this.grpU7Geschlechtsorgane.Expanded = false;
            this.grpU7Geschlechtsorgane.ExpandedSize = new System.Drawing.Size(221, 64);
            this.grpU7Geschlechtsorgane.Location = new System.Drawing.Point(3, 111);
            this.grpU7Geschlechtsorgane.Name = "grpU7Geschlechtsorgane";
            this.grpU7Geschlechtsorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU7Geschlechtsorgane.TabIndex = 4;
            this.grpU7Geschlechtsorgane.Text = "Geschlechtsorgane";
            // 
            // ultraExpandableGroupBoxPanel90
            // 
            this.ultraExpandableGroupBoxPanel90.Controls.Add(this.bGeschlechtsorganeU7UC1);
            this.ultraExpandableGroupBoxPanel90.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel90.Name = "ultraExpandableGroupBoxPanel90";
            this.ultraExpandableGroupBoxPanel90.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel90.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel90.Visible = false;
            // 
            // bGeschlechtsorganeU7UC1
            // 
            this.bGeschlechtsorganeU7UC1.Location = new System.Drawing.Point(6, 5);
            this.bGeschlechtsorganeU7UC1.Name = "bGeschlechtsorganeU7UC1";
            this.bGeschlechtsorganeU7UC1.Size = new System.Drawing.Size(210, 33);
            this.bGeschlechtsorganeU7UC1.TabIndex = 0;
            // 
            // grpU7Skelettsystem
            // 
            this.grpU7Skelettsystem.Controls.Add(this.ultraExpandableGroupBoxPanel91);
            this.grpU7Skelettsystem.Expanded = false;
            this.grpU7Skelettsystem.ExpandedSize = new System.Drawing.Size(221, 174);
            this.grpU7Skelettsystem.Location = new System.Drawing.Point(3, 138);
            this.grpU7Skelettsystem.Name = "grpU7Skelettsystem";
            this.grpU7Skelettsystem.Size = new System.Drawing.Size(221, 21);
            this.grpU7Skelettsystem.TabIndex = 5;
            this.grpU7Skelettsystem.Text = "Skelettsystem";
            // 
            // ultraExpandableGroupBoxPanel91
            // 
            this.ultraExpandableGroupBoxPanel91.Controls.Add(this.bSchaedelU7UC1);
            this.ultraExpandableGroupBoxPanel91.Controls.Add(this._ulGliedmassen);
            this.ultraExpandableGroupBoxPanel91.Controls.Add(this.bGliedmassenU7UC1);
            this.ultraExpandableGroupBoxPanel91.Controls.Add(this._ulBrustkorbWirbelsaeule);
            this.ultraExpandableGroupBoxPanel91.Controls.Add(this.bBrustkorbU7UC1);
            this.ultraExpandableGroupBoxPanel91.Controls.Add(this._ulSchaedel);
            this.ultraExpandableGroupBoxPanel91.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel91.Name = "ultraExpandableGroupBoxPanel91";
            this.ultraExpandableGroupBoxPanel91.Size = new System.Drawing.Size(219, 152);
            this.ultraExpandableGroupBoxPanel91.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel91.Visible = false;
            // 
            // bSchaedelU7UC1
            // 
            this.bSchaedelU7UC1.Location = new System.Drawing.Point(6, 27);
            this.bSchaedelU7UC1.Name = "bSchaedelU7UC1";
            this.bSchaedelU7UC1.Size = new System.Drawing.Size(210, 17);
            this.bSchaedelU7UC1.TabIndex = 0;
            // 
            // _ulGliedmassen
            // 
            this._ulGliedmassen.AutoSize = true;
            this._ulGliedmassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulGliedmassen.Location = new System.Drawing.Point(3, 100);
            this._ulGliedmassen.Name = "_ulGliedmassen";
            this._ulGliedmassen.Size = new System.Drawing.Size(73, 13);
            this._ulGliedmassen.TabIndex = 60;
            this._ulGliedmassen.Text = "Gliedmaßen";
            // 
            // bGliedmassenU7UC1
            // 
            this.bGliedmassenU7UC1.Location = new System.Drawing.Point(6, 116);
            this.bGliedmassenU7UC1.Name = "bGliedmassenU7UC1";
            this.bGliedmassenU7UC1.Size = new System.Drawing.Size(210, 30);
            this.bGliedmassenU7UC1.TabIndex = 2;
            // 
            // _ulBrustkorbWirbelsaeule
            // 
            this._ulBrustkorbWirbelsaeule.AutoSize = true;
            this._ulBrustkorbWirbelsaeule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBrustkorbWirbelsaeule.Location = new System.Drawing.Point(3, 51);
            this._ulBrustkorbWirbelsaeule.Name = "_ulBrustkorbWirbelsaeule";
            this._ulBrustkorbWirbelsaeule.Size = new System.Drawing.Size(133, 13);
            this._ulBrustkorbWirbelsaeule.TabIndex = 59;
            this._ulBrustkorbWirbelsaeule.Text = "Brustkorb/Wirbelsäule";
            // 
            // bBrustkorbU7UC1
            // 
            this.bBrustkorbU7UC1.Location = new System.Drawing.Point(6, 75);
            this.bBrustkorbU7UC1.Name = "bBrustkorbU7UC1";
            this.bBrustkorbU7UC1.Size = new System.Drawing.Size(210, 17);
            this.bBrustkorbU7UC1.TabIndex = 1;
            // 
            // _ulSchaedel
            // 
            this._ulSchaedel.AutoSize = true;
            this._ulSchaedel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSchaedel.Location = new System.Drawing.Point(3, 7);
            this._ulSchaedel.Name = "_ulSchaedel";
            this._ulSchaedel.Size = new System.Drawing.Size(53, 13);
            this._ulSchaedel.TabIndex = 58;
            this._ulSchaedel.Text = "Schädel";
            // 
            // grpU7Sinnesorgane
            // 
            this.grpU7Sinnesorgane.Controls.Add(this.ultraExpandableGroupBoxPanel92);
            this.grpU7Sinnesorgane.Expanded = false;
            this.grpU7Sinnesorgane.ExpandedSize = new System.Drawing.Size(221, 253);
            this.grpU7Sinnesorgane.Location = new System.Drawing.Point(3, 165);
            this.grpU7Sinnesorgane.Name = "grpU7Sinnesorgane";
            this.grpU7Sinnesorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU7Sinnesorgane.TabIndex = 6;
            this.grpU7Sinnesorgane.Text = "Sinnesorgane";
            // 
            // ultraExpandableGroupBoxPanel92
            // 
            this.ultraExpandableGroupBoxPanel92.Controls.Add(this.label1);
            this.ultraExpandableGroupBoxPanel92.Controls.Add(this._ulMund);
            this.ultraExpandableGroupBoxPanel92.Controls.Add(this._ulNase);
            this.ultraExpandableGroupBoxPanel92.Controls.Add(this._ulAugen);
            this.ultraExpandableGroupBoxPanel92.Controls.Add(this.bOhrenU7UC1);
            this.ultraExpandableGroupBoxPanel92.Controls.Add(this.bNaseU7UC1);
            this.ultraExpandableGroupBoxPanel92.Controls.Add(this.bMundU7UC1);
            this.ultraExpandableGroupBoxPanel92.Controls.Add(this.bAugenU7UC1);
            this.ultraExpandableGroupBoxPanel92.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel92.Name = "ultraExpandableGroupBoxPanel92";
            this.ultraExpandableGroupBoxPanel92.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel92.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel92.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 55;
            this.label1.Text = "Ohren";
            // 
            // _ulMund
            // 
            this._ulMund.AutoSize = true;
            this._ulMund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulMund.Location = new System.Drawing.Point(3, 93);
            this._ulMund.Name = "_ulMund";
            this._ulMund.Size = new System.Drawing.Size(38, 13);
            this._ulMund.TabIndex = 56;
            this._ulMund.Text = "Mund";
            // 
            // _ulNase
            // 
            this._ulNase.AutoSize = true;
            this._ulNase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulNase.Location = new System.Drawing.Point(3, 139);
            this._ulNase.Name = "_ulNase";
            this._ulNase.Size = new System.Drawing.Size(36, 13);
            this._ulNase.TabIndex = 54;
            this._ulNase.Text = "Nase";
            // 
            // _ulAugen
            // 
            this._ulAugen.AutoSize = true;
            this._ulAugen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAugen.Location = new System.Drawing.Point(3, 5);
            this._ulAugen.Name = "_ulAugen";
            this._ulAugen.Size = new System.Drawing.Size(43, 13);
            this._ulAugen.TabIndex = 57;
            this._ulAugen.Text = "Augen";
            // 
            // bOhrenU7UC1
            // 
            this.bOhrenU7UC1.Location = new System.Drawing.Point(6, 211);
            this.bOhrenU7UC1.Name = "bOhrenU7UC1";
            this.bOhrenU7UC1.Size = new System.Drawing.Size(210, 17);
            this.bOhrenU7UC1.TabIndex = 3;
            // 
            // bNaseU7UC1
            // 
            this.bNaseU7UC1.Location = new System.Drawing.Point(6, 163);
            this.bNaseU7UC1.Name = "bNaseU7UC1";
            this.bNaseU7UC1.Size = new System.Drawing.Size(210, 17);
            this.bNaseU7UC1.TabIndex = 2;
            // 
            // bMundU7UC1
            // 
            this.bMundU7UC1.Location = new System.Drawing.Point(6, 115);
            this.bMundU7UC1.Name = "bMundU7UC1";
            this.bMundU7UC1.Size = new System.Drawing.Size(210, 17);
            this.bMundU7UC1.TabIndex = 1;
            // 
            // bAugenU7UC1
            // 
            this.bAugenU7UC1.Location = new System.Drawing.Point(6, 23);
            this.bAugenU7UC1.Name = "bAugenU7UC1";
            this.bAugenU7UC1.Size = new System.Drawing.Size(210, 68);
            this.bAugenU7UC1.TabIndex = 0;
            // 
            // grpU7Motorik
            // 
            this.grpU7Motorik.Controls.Add(this.ultraExpandableGroupBoxPanel93);
            this.grpU7Motorik.Expanded = false;
            this.grpU7Motorik.ExpandedSize = new System.Drawing.Size(221, 210);
            this.grpU7Motorik.Location = new System.Drawing.Point(3, 192);
            this.grpU7Motorik.Name = "grpU7Motorik";
            this.grpU7Motorik.Size = new System.Drawing.Size(221, 21);
            this.grpU7Motorik.TabIndex = 7;
            this.grpU7Motorik.Text = "Motorik und Nervensystem";
            // 
            // ultraExpandableGroupBoxPanel93
            // 
            this.ultraExpandableGroupBoxPanel93.Controls.Add(this.bMotorikU7UC1);
            this.ultraExpandableGroupBoxPanel93.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel93.Name = "ultraExpandableGroupBoxPanel93";
            this.ultraExpandableGroupBoxPanel93.Size = new System.Drawing.Size(219, 205);
            this.ultraExpandableGroupBoxPanel93.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel93.Visible = false;
            // 
            // bMotorikU7UC1
            // 
            this.bMotorikU7UC1.Location = new System.Drawing.Point(6, 5);
            this.bMotorikU7UC1.Name = "bMotorikU7UC1";
            this.bMotorikU7UC1.Size = new System.Drawing.Size(210, 177);
            this.bMotorikU7UC1.TabIndex = 0;
            // 
            // grpU7A
            // 
            this.grpU7A.Controls.Add(this.ultraExpandableGroupBoxPanel94);
            this.grpU7A.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU7A.Location = new System.Drawing.Point(1, 51);
            this.grpU7A.Name = "grpU7A";
            this.grpU7A.Size = new System.Drawing.Size(245, 405);
            this.grpU7A.TabIndex = 1;
            this.grpU7A.Text = "A Erfragte Befunde";
            // 
            // ultraExpandableGroupBoxPanel94
            // 
            this.ultraExpandableGroupBoxPanel94.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel94.Controls.Add(this.aErfragteBefundeU7UC1);
            this.ultraExpandableGroupBoxPanel94.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel94.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel94.Name = "ultraExpandableGroupBoxPanel94";
            this.ultraExpandableGroupBoxPanel94.Size = new System.Drawing.Size(239, 383);
            this.ultraExpandableGroupBoxPanel94.TabIndex = 0;
            // 
            // aErfragteBefundeU7UC1
            // 
            this.aErfragteBefundeU7UC1.Location = new System.Drawing.Point(6, 5);
            this.aErfragteBefundeU7UC1.Name = "aErfragteBefundeU7UC1";
            this.aErfragteBefundeU7UC1.Size = new System.Drawing.Size(215, 205);
            this.aErfragteBefundeU7UC1.TabIndex = 0;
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
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // U7BefundeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.untersuchungsstatusUC1);
            this.Controls.Add(this.grpU7C);
            this.Controls.Add(this.grpU7B);
            this.Controls.Add(this.grpU7A);
            this.Name = "U7BefundeUC";
            this.Size = new System.Drawing.Size(755, 457);
            ((System.ComponentModel.ISupportInitialize)(this.grpU7C)).EndInit();
            this.grpU7C.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel84.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU7B)).EndInit();
            this.grpU7B.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel85.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Koerpermasse)).EndInit();
            this.grpU7Koerpermasse.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel86.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Haut)).EndInit();
            this.grpU7Haut.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel87.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Brustorgane)).EndInit();
            this.grpU7Brustorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel88.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel88.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7bauchorgane)).EndInit();
            this.grpU7bauchorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel89.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Geschlechtsorgane)).EndInit();
            this.grpU7Geschlechtsorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel90.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Skelettsystem)).EndInit();
            this.grpU7Skelettsystem.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel91.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel91.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Sinnesorgane)).EndInit();
            this.grpU7Sinnesorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel92.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel92.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU7Motorik)).EndInit();
            this.grpU7Motorik.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel93.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU7A)).EndInit();
            this.grpU7A.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel94.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7C;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel84;
        private CErgaenzendeAngabenU7 cErgaenzendeAngabenU71;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7B;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel85;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7Koerpermasse;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel86;
        private BErhobeneBefundeU7UC bErhobeneBefundeU7UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7Haut;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel87;
        private BHautU7UC bHautU7UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7Brustorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel88;
        private BLungeU7UC bLungeU7UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7bauchorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel89;
        private BBauchorganeU7UC bBauchorganeU7UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7Geschlechtsorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel90;
        private BGeschlechtsorganeU7UC bGeschlechtsorganeU7UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7Skelettsystem;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel91;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7Sinnesorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel92;
        private BNaseU7UC bNaseU7UC1;
        private BMundU7UC bMundU7UC1;
        private BAugenU7UC bAugenU7UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7Motorik;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel93;
        private BMotorikU7UC bMotorikU7UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU7A;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel94;
        private AErfragteBefundeU7UC aErfragteBefundeU7UC1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BBrustkorbU7UC bBrustkorbU7UC1;
        private BGliedmassenU7UC bGliedmassenU7UC1;
        private BOhrenU7UC bOhrenU7UC1;
        private BSchaedelU7UC bSchaedelU7UC1;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label _ulHalsHerz;
        private System.Windows.Forms.Label _ulLunge;
        private System.Windows.Forms.Label _ulGliedmassen;
        private System.Windows.Forms.Label _ulBrustkorbWirbelsaeule;
        private System.Windows.Forms.Label _ulSchaedel;
        private System.Windows.Forms.Label _ulAugen;
        private System.Windows.Forms.Label _ulMund;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _ulNase;
        private BHalsU7UC bHalsU7UC1;
    }
}
