namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U2BefundeUC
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

        #region Vom Komponentendesigner generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpU2A = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.aaErfragteBefundeU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.AAErfragteBefundeU2UC();
            this.grpU2B = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grpU2Koerpermasse = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bErhobeneBefundeU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BErhobeneBefundeU2UC();
            this.grpReifeZeichen = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bReifezeichenU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BReifezeichenU2UC();
            this.grpU2Haut = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel7 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHautU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHautU2UC();
            this.grpU2Brustorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel9 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ulLunge = new System.Windows.Forms.Label();
            this._ulHalsHerz = new System.Windows.Forms.Label();
            this.bHalsU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHalsU2UC();
            this.bLungeU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BLungeU2UC();
            this.grpU2Bauchorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel10 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bBauchorganeU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBauchorganeU2UC();
            this.grpU2Geschlechtsorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel11 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bGeschlechtsorganeU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGeschlechtsorganeU2UC();
            this.grpU2Skelettsystem = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel8 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ulHueftgelenke = new System.Windows.Forms.Label();
            this._ulSchaedel = new System.Windows.Forms.Label();
            this._ulGliedmassen = new System.Windows.Forms.Label();
            this.bHueftgelenkeU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHueftgelenkeU2UC();
            this.bSchaedelU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.SchaedelU2UC();
            this._ulBrustkorbWirbelsaeule = new System.Windows.Forms.Label();
            this.bGliedmassenU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGliedmassenU2UC();
            this.bBrustkorbU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBrustkorbU2UC();
            this.grpU2Sinnesorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel12 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bAugenU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BAugenU2UC();
            this._ulOhren = new System.Windows.Forms.Label();
            this._ulNase = new System.Windows.Forms.Label();
            this._ulMund = new System.Windows.Forms.Label();
            this.bOhrenU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BOhrenU2UC();
            this.bNaseU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BNaseU2UC();
            this._ulAugen = new System.Windows.Forms.Label();
            this.bMundU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMundU2UC();
            this.grpU2Motorik = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel13 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bMotorikU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMotorikU2UC();
            this.grpU2Labor = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel14 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bLaborU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BLaborU2UC();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cErgaenzendeAngabenU2UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.CErgaenzendeAngabenU2UC();
            this.grpU2C = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cErgaenzendeAngabenU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.CErgaenzendeAngabenU2UC();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.UntersuchungsstatusUC();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(grpU2A)).BeginInit();
            grpU2A.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grpU2B)).BeginInit();
            grpU2B.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Koerpermasse)).BeginInit();
            this.grpU2Koerpermasse.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpReifeZeichen)).BeginInit();
            this.grpReifeZeichen.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Haut)).BeginInit();
            this.grpU2Haut.SuspendLayout();
            this.ultraExpandableGroupBoxPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Brustorgane)).BeginInit();
            this.grpU2Brustorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Bauchorgane)).BeginInit();
            this.grpU2Bauchorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Geschlechtsorgane)).BeginInit();
            this.grpU2Geschlechtsorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Skelettsystem)).BeginInit();
            this.grpU2Skelettsystem.SuspendLayout();
            this.ultraExpandableGroupBoxPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Sinnesorgane)).BeginInit();
            this.grpU2Sinnesorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Motorik)).BeginInit();
            this.grpU2Motorik.SuspendLayout();
            this.ultraExpandableGroupBoxPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Labor)).BeginInit();
            this.grpU2Labor.SuspendLayout();
            this.ultraExpandableGroupBoxPanel14.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grpU2C)).BeginInit();
            grpU2C.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpU2A
            // 
            grpU2A.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            grpU2A.ExpandedSize = new System.Drawing.Size(245, 455);
            grpU2A.Location = new System.Drawing.Point(1, 51);
            grpU2A.Name = "grpU2A";
            grpU2A.Size = new System.Drawing.Size(245, 404);
            grpU2A.TabIndex = 1;
            grpU2A.Text = "A Erfragte Befunde";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.aaErfragteBefundeU2UC1);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(239, 382);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // aaErfragteBefundeU2UC1
            // 
            this.aaErfragteBefundeU2UC1.Location = new System.Drawing.Point(6, 5);
            this.aaErfragteBefundeU2UC1.Name = "aaErfragteBefundeU2UC1";
            this.aaErfragteBefundeU2UC1.Size = new System.Drawing.Size(215, 51);
            this.aaErfragteBefundeU2UC1.TabIndex = 0;
            // 
            // grpU2B
            // 
            grpU2B.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            grpU2B.ExpandedSize = new System.Drawing.Size(254, 556);
            grpU2B.Location = new System.Drawing.Point(247, 51);
            grpU2B.Name = "grpU2B";
            grpU2B.Size = new System.Drawing.Size(250, 405);
            grpU2B.TabIndex = 2;
            grpU2B.Text = "B Erhobene Befunde";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.flowLayoutPanel1);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.grpU2Koerpermasse);
            this.flowLayoutPanel1.Controls.Add(this.grpReifeZeichen);
            this.flowLayoutPanel1.Controls.Add(this.grpU2Haut);
            this.flowLayoutPanel1.Controls.Add(this.grpU2Brustorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU2Bauchorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU2Geschlechtsorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU2Skelettsystem);
            this.flowLayoutPanel1.Controls.Add(this.grpU2Sinnesorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU2Motorik);
            this.flowLayoutPanel1.Controls.Add(this.grpU2Labor);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(244, 382);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // grpU2Koerpermasse
            // 
            this.grpU2Koerpermasse.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            this.grpU2Koerpermasse.Expanded = false;
            this.grpU2Koerpermasse.ExpandedSize = new System.Drawing.Size(221, 97);
            this.grpU2Koerpermasse.Location = new System.Drawing.Point(3, 3);
            this.grpU2Koerpermasse.Name = "grpU2Koerpermasse";
            this.grpU2Koerpermasse.Size = new System.Drawing.Size(221, 21);
            this.grpU2Koerpermasse.TabIndex = 0;
            this.grpU2Koerpermasse.Text = "Körpermaße";
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this.bErhobeneBefundeU2UC1);
            this.ultraExpandableGroupBoxPanel5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            this.ultraExpandableGroupBoxPanel5.Size = new System.Drawing.Size(215, 75);
            this.ultraExpandableGroupBoxPanel5.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel5.Visible = false;
            // 
            // bErhobeneBefundeU2UC1
            // 
            this.bErhobeneBefundeU2UC1.Location = new System.Drawing.Point(6, 3);
            this.bErhobeneBefundeU2UC1.Name = "bErhobeneBefundeU2UC1";
            this.bErhobeneBefundeU2UC1.Size = new System.Drawing.Size(209, 68);
            this.bErhobeneBefundeU2UC1.TabIndex = 0;
            // 
            // grpReifeZeichen
            // 
            this.grpReifeZeichen.Controls.Add(this.ultraExpandableGroupBoxPanel6);
            this.grpReifeZeichen.Expanded = false;
            this.grpReifeZeichen.ExpandedSize = new System.Drawing.Size(218, 64);
            this.grpReifeZeichen.Location = new System.Drawing.Point(3, 30);
            this.grpReifeZeichen.Name = "grpReifeZeichen";
            this.grpReifeZeichen.Size = new System.Drawing.Size(218, 21);
            this.grpReifeZeichen.TabIndex = 1;
            this.grpReifeZeichen.Text = "Reifezeichen";
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this.bReifezeichenU2UC1);
            this.ultraExpandableGroupBoxPanel6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            this.ultraExpandableGroupBoxPanel6.Size = new System.Drawing.Size(238, 39);
            this.ultraExpandableGroupBoxPanel6.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel6.Visible = false;
            // 
            // bReifezeichenU2UC1
            // 
            this.bReifezeichenU2UC1.Location = new System.Drawing.Point(6, 3);
            this.bReifezeichenU2UC1.Name = "bReifezeichenU2UC1";
            this.bReifezeichenU2UC1.Size = new System.Drawing.Size(210, 34);
            this.bReifezeichenU2UC1.TabIndex = 0;
            // 
            // grpU2Haut
            // 
            this.grpU2Haut.Controls.Add(this.ultraExpandableGroupBoxPanel7);
            this.grpU2Haut.Expanded = false;
            this.grpU2Haut.ExpandedSize = new System.Drawing.Size(218, 202);
            this.grpU2Haut.Location = new System.Drawing.Point(3, 57);
            this.grpU2Haut.Name = "grpU2Haut";
            this.grpU2Haut.Size = new System.Drawing.Size(218, 21);
            this.grpU2Haut.TabIndex = 2;
            this.grpU2Haut.Text = "Haut";
            // 
            // ultraExpandableGroupBoxPanel7
            // 
            this.ultraExpandableGroupBoxPanel7.Controls.Add(this.bHautU2UC1);
            this.ultraExpandableGroupBoxPanel7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel7.Name = "ultraExpandableGroupBoxPanel7";
            this.ultraExpandableGroupBoxPanel7.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel7.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel7.Visible = false;
            // 
            // bHautU2UC1
            // 
            this.bHautU2UC1.Location = new System.Drawing.Point(6, 4);
            this.bHautU2UC1.Name = "bHautU2UC1";
            this.bHautU2UC1.Size = new System.Drawing.Size(210, 171);
            this.bHautU2UC1.TabIndex = 0;
            // 
            // grpU2Brustorgane
            // 
            this.grpU2Brustorgane.Controls.Add(this.ultraExpandableGroupBoxPanel9);
            this.grpU2Brustorgane.Expanded = false;
            this.grpU2Brustorgane.ExpandedSize = new System.Drawing.Size(221, 261);
            this.grpU2Brustorgane.Location = new System.Drawing.Point(3, 84);
            this.grpU2Brustorgane.Name = "grpU2Brustorgane";
            this.grpU2Brustorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU2Brustorgane.TabIndex = 3;
            this.grpU2Brustorgane.Text = "Brustorgane";
            // 
            // ultraExpandableGroupBoxPanel9
            // 
            this.ultraExpandableGroupBoxPanel9.Controls.Add(this._ulLunge);
            this.ultraExpandableGroupBoxPanel9.Controls.Add(this._ulHalsHerz);
            this.ultraExpandableGroupBoxPanel9.Controls.Add(this.bHalsU2UC1);
            this.ultraExpandableGroupBoxPanel9.Controls.Add(this.bLungeU2UC1);
            this.ultraExpandableGroupBoxPanel9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel9.Name = "ultraExpandableGroupBoxPanel9";
            this.ultraExpandableGroupBoxPanel9.Size = new System.Drawing.Size(219, 195);
            this.ultraExpandableGroupBoxPanel9.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel9.Visible = false;
            // 
            // _ulLunge
            // 
            this._ulLunge.AutoSize = true;
            this._ulLunge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLunge.Location = new System.Drawing.Point(3, 148);
            this._ulLunge.Name = "_ulLunge";
            this._ulLunge.Size = new System.Drawing.Size(42, 13);
            this._ulLunge.TabIndex = 2;
            this._ulLunge.Text = "Lunge";
            // 
            // _ulHalsHerz
            // 
            this._ulHalsHerz.AutoSize = true;
            this._ulHalsHerz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHalsHerz.Location = new System.Drawing.Point(3, 6);
            this._ulHalsHerz.Name = "_ulHalsHerz";
            this._ulHalsHerz.Size = new System.Drawing.Size(64, 13);
            this._ulHalsHerz.TabIndex = 1;
            this._ulHalsHerz.Text = "Hals/Herz";
            // 
            // bHalsU2UC1
            // 
            this.bHalsU2UC1.Location = new System.Drawing.Point(6, 23);
            this.bHalsU2UC1.Name = "bHalsU2UC1";
            this.bHalsU2UC1.Size = new System.Drawing.Size(206, 122);
            this.bHalsU2UC1.TabIndex = 0;
            // 
            // bLungeU2UC1
            // 
            this.bLungeU2UC1.Location = new System.Drawing.Point(6, 168);
            this.bLungeU2UC1.Name = "bLungeU2UC1";
            this.bLungeU2UC1.Size = new System.Drawing.Size(210, 68);
            this.bLungeU2UC1.TabIndex = 1;
            // 
            // grpU2Bauchorgane
            // 
            this.grpU2Bauchorgane.Controls.Add(this.ultraExpandableGroupBoxPanel10);
            this.grpU2Bauchorgane.Expanded = false;
            this.grpU2Bauchorgane.ExpandedSize = new System.Drawing.Size(221, 150);
            this.grpU2Bauchorgane.Location = new System.Drawing.Point(3, 111);
            this.grpU2Bauchorgane.Name = "grpU2Bauchorgane";
            this.grpU2Bauchorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU2Bauchorgane.TabIndex = 4;
            this.grpU2Bauchorgane.Text = "Bauchorgane";
            // 
            // ultraExpandableGroupBoxPanel10
            // 
            this.ultraExpandableGroupBoxPanel10.Controls.Add(this.bBauchorganeU2UC1);
            this.ultraExpandableGroupBoxPanel10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
            this.ultraExpandableGroupBoxPanel10.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel10.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel10.Visible = false;
            // 
            // bBauchorganeU2UC1
            // 
            this.bBauchorganeU2UC1.Location = new System.Drawing.Point(6, 4);
            this.bBauchorganeU2UC1.Name = "bBauchorganeU2UC1";
            this.bBauchorganeU2UC1.Size = new System.Drawing.Size(210, 119);
            this.bBauchorganeU2UC1.TabIndex = 0;
            // 
            // grpU2Geschlechtsorgane
            // 
            this.grpU2Geschlechtsorgane.Controls.Add(this.ultraExpandableGroupBoxPanel11);
            this.grpU2Geschlechtsorgane.Expanded = false;
            this.grpU2Geschlechtsorgane.ExpandedSize = new System.Drawing.Size(221, 65);
            this.grpU2Geschlechtsorgane.Location = new System.Drawing.Point(3, 138);
            this.grpU2Geschlechtsorgane.Name = "grpU2Geschlechtsorgane";
            this.grpU2Geschlechtsorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU2Geschlechtsorgane.TabIndex = 5;
            this.grpU2Geschlechtsorgane.Text = "Geschlechtsorgane";
            // 
            // ultraExpandableGroupBoxPanel11
            // 
            this.ultraExpandableGroupBoxPanel11.Controls.Add(this.bGeschlechtsorganeU2UC1);
            this.ultraExpandableGroupBoxPanel11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel11.Name = "ultraExpandableGroupBoxPanel11";
            this.ultraExpandableGroupBoxPanel11.Size = new System.Drawing.Size(215, 43);
            this.ultraExpandableGroupBoxPanel11.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel11.Visible = false;
            // 
            // bGeschlechtsorganeU2UC1
            // 
            this.bGeschlechtsorganeU2UC1.Location = new System.Drawing.Point(6, 4);
            this.bGeschlechtsorganeU2UC1.Name = "bGeschlechtsorganeU2UC1";
            this.bGeschlechtsorganeU2UC1.Size = new System.Drawing.Size(210, 34);
            this.bGeschlechtsorganeU2UC1.TabIndex = 0;
            // 
            // grpU2Skelettsystem
            // 
            this.grpU2Skelettsystem.Controls.Add(this.ultraExpandableGroupBoxPanel8);
            this.grpU2Skelettsystem.Expanded = false;
            this.grpU2Skelettsystem.ExpandedSize = new System.Drawing.Size(221, 383);
            this.grpU2Skelettsystem.Location = new System.Drawing.Point(3, 165);
            this.grpU2Skelettsystem.Name = "grpU2Skelettsystem";
            this.grpU2Skelettsystem.Size = new System.Drawing.Size(221, 21);
            this.grpU2Skelettsystem.TabIndex = 6;
            this.grpU2Skelettsystem.Text = "Skelettsystem";
            // 
            // ultraExpandableGroupBoxPanel8
            // 
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this._ulHueftgelenke);
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this._ulSchaedel);
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this._ulGliedmassen);
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this.bHueftgelenkeU2UC1);
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this.bSchaedelU2UC1);
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this._ulBrustkorbWirbelsaeule);
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this.bGliedmassenU2UC1);
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this.bBrustkorbU2UC1);
            this.ultraExpandableGroupBoxPanel8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel8.Name = "ultraExpandableGroupBoxPanel8";
            this.ultraExpandableGroupBoxPanel8.Size = new System.Drawing.Size(215, 361);
            this.ultraExpandableGroupBoxPanel8.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel8.Visible = false;
            // 
            // _ulHueftgelenke
            // 
            this._ulHueftgelenke.AutoSize = true;
            this._ulHueftgelenke.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHueftgelenke.Location = new System.Drawing.Point(2, 202);
            this._ulHueftgelenke.Name = "_ulHueftgelenke";
            this._ulHueftgelenke.Size = new System.Drawing.Size(76, 13);
            this._ulHueftgelenke.TabIndex = 6;
            this._ulHueftgelenke.Text = "Hüftgelenke";
            // 
            // _ulSchaedel
            // 
            this._ulSchaedel.AutoSize = true;
            this._ulSchaedel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSchaedel.Location = new System.Drawing.Point(3, 3);
            this._ulSchaedel.Name = "_ulSchaedel";
            this._ulSchaedel.Size = new System.Drawing.Size(53, 13);
            this._ulSchaedel.TabIndex = 2;
            this._ulSchaedel.Text = "Schädel";
            // 
            // _ulGliedmassen
            // 
            this._ulGliedmassen.AutoSize = true;
            this._ulGliedmassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulGliedmassen.Location = new System.Drawing.Point(3, 268);
            this._ulGliedmassen.Name = "_ulGliedmassen";
            this._ulGliedmassen.Size = new System.Drawing.Size(73, 13);
            this._ulGliedmassen.TabIndex = 4;
            this._ulGliedmassen.Text = "Gliedmaßen";
            // 
            // bHueftgelenkeU2UC1
            // 
            this.bHueftgelenkeU2UC1.Location = new System.Drawing.Point(5, 227);
            this.bHueftgelenkeU2UC1.Name = "bHueftgelenkeU2UC1";
            this.bHueftgelenkeU2UC1.Size = new System.Drawing.Size(210, 34);
            this.bHueftgelenkeU2UC1.TabIndex = 2;
            // 
            // bSchaedelU2UC1
            // 
            this.bSchaedelU2UC1.Location = new System.Drawing.Point(6, 20);
            this.bSchaedelU2UC1.Name = "bSchaedelU2UC1";
            this.bSchaedelU2UC1.Size = new System.Drawing.Size(210, 82);
            this.bSchaedelU2UC1.TabIndex = 0;
            // 
            // _ulBrustkorbWirbelsaeule
            // 
            this._ulBrustkorbWirbelsaeule.AutoSize = true;
            this._ulBrustkorbWirbelsaeule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBrustkorbWirbelsaeule.Location = new System.Drawing.Point(3, 108);
            this._ulBrustkorbWirbelsaeule.Name = "_ulBrustkorbWirbelsaeule";
            this._ulBrustkorbWirbelsaeule.Size = new System.Drawing.Size(133, 13);
            this._ulBrustkorbWirbelsaeule.TabIndex = 3;
            this._ulBrustkorbWirbelsaeule.Text = "Brustkorb/Wirbelsäule";
            // 
            // bGliedmassenU2UC1
            // 
            this.bGliedmassenU2UC1.Location = new System.Drawing.Point(6, 290);
            this.bGliedmassenU2UC1.Name = "bGliedmassenU2UC1";
            this.bGliedmassenU2UC1.Size = new System.Drawing.Size(210, 68);
            this.bGliedmassenU2UC1.TabIndex = 3;
            // 
            // bBrustkorbU2UC1
            // 
            this.bBrustkorbU2UC1.Location = new System.Drawing.Point(6, 129);
            this.bBrustkorbU2UC1.Name = "bBrustkorbU2UC1";
            this.bBrustkorbU2UC1.Size = new System.Drawing.Size(210, 68);
            this.bBrustkorbU2UC1.TabIndex = 1;
            // 
            // grpU2Sinnesorgane
            // 
            this.grpU2Sinnesorgane.Controls.Add(this.ultraExpandableGroupBoxPanel12);
            this.grpU2Sinnesorgane.Expanded = false;
            this.grpU2Sinnesorgane.ExpandedSize = new System.Drawing.Size(221, 220);
            this.grpU2Sinnesorgane.Location = new System.Drawing.Point(3, 192);
            this.grpU2Sinnesorgane.Name = "grpU2Sinnesorgane";
            this.grpU2Sinnesorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU2Sinnesorgane.TabIndex = 7;
            this.grpU2Sinnesorgane.Text = "Sinnesorgane";
            // 
            // ultraExpandableGroupBoxPanel12
            // 
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.bAugenU2UC1);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this._ulOhren);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this._ulNase);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this._ulMund);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.bOhrenU2UC1);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.bNaseU2UC1);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this._ulAugen);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.bMundU2UC1);
            this.ultraExpandableGroupBoxPanel12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel12.Name = "ultraExpandableGroupBoxPanel12";
            this.ultraExpandableGroupBoxPanel12.Size = new System.Drawing.Size(219, 198);
            this.ultraExpandableGroupBoxPanel12.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel12.Visible = false;
            // 
            // bAugenU2UC1
            // 
            this.bAugenU2UC1.Location = new System.Drawing.Point(6, 22);
            this.bAugenU2UC1.Name = "bAugenU2UC1";
            this.bAugenU2UC1.Size = new System.Drawing.Size(210, 34);
            this.bAugenU2UC1.TabIndex = 0;
            // 
            // _ulOhren
            // 
            this._ulOhren.AutoSize = true;
            this._ulOhren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOhren.Location = new System.Drawing.Point(3, 160);
            this._ulOhren.Name = "_ulOhren";
            this._ulOhren.Size = new System.Drawing.Size(41, 13);
            this._ulOhren.TabIndex = 8;
            this._ulOhren.Text = "Ohren";
            // 
            // _ulNase
            // 
            this._ulNase.AutoSize = true;
            this._ulNase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulNase.Location = new System.Drawing.Point(3, 118);
            this._ulNase.Name = "_ulNase";
            this._ulNase.Size = new System.Drawing.Size(36, 13);
            this._ulNase.TabIndex = 6;
            this._ulNase.Text = "Nase";
            // 
            // _ulMund
            // 
            this._ulMund.AutoSize = true;
            this._ulMund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulMund.Location = new System.Drawing.Point(3, 61);
            this._ulMund.Name = "_ulMund";
            this._ulMund.Size = new System.Drawing.Size(38, 13);
            this._ulMund.TabIndex = 7;
            this._ulMund.Text = "Mund";
            // 
            // bOhrenU2UC1
            // 
            this.bOhrenU2UC1.Location = new System.Drawing.Point(6, 179);
            this.bOhrenU2UC1.Name = "bOhrenU2UC1";
            this.bOhrenU2UC1.Size = new System.Drawing.Size(210, 19);
            this.bOhrenU2UC1.TabIndex = 3;
            // 
            // bNaseU2UC1
            // 
            this.bNaseU2UC1.Location = new System.Drawing.Point(6, 137);
            this.bNaseU2UC1.Name = "bNaseU2UC1";
            this.bNaseU2UC1.Size = new System.Drawing.Size(210, 19);
            this.bNaseU2UC1.TabIndex = 2;
            // 
            // _ulAugen
            // 
            this._ulAugen.AutoSize = true;
            this._ulAugen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAugen.Location = new System.Drawing.Point(3, 4);
            this._ulAugen.Name = "_ulAugen";
            this._ulAugen.Size = new System.Drawing.Size(43, 13);
            this._ulAugen.TabIndex = 5;
            this._ulAugen.Text = "Augen";
            // 
            // bMundU2UC1
            // 
            this.bMundU2UC1.Location = new System.Drawing.Point(6, 79);
            this.bMundU2UC1.Name = "bMundU2UC1";
            this.bMundU2UC1.Size = new System.Drawing.Size(210, 34);
            this.bMundU2UC1.TabIndex = 1;
            // 
            // grpU2Motorik
            // 
            this.grpU2Motorik.Controls.Add(this.ultraExpandableGroupBoxPanel13);
            this.grpU2Motorik.Expanded = false;
            this.grpU2Motorik.ExpandedSize = new System.Drawing.Size(221, 145);
            this.grpU2Motorik.Location = new System.Drawing.Point(3, 219);
            this.grpU2Motorik.Name = "grpU2Motorik";
            this.grpU2Motorik.Size = new System.Drawing.Size(221, 21);
            this.grpU2Motorik.TabIndex = 8;
            this.grpU2Motorik.Text = "Motorik und Nervensystem";
            // 
            // ultraExpandableGroupBoxPanel13
            // 
            this.ultraExpandableGroupBoxPanel13.Controls.Add(this.bMotorikU2UC1);
            this.ultraExpandableGroupBoxPanel13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel13.Name = "ultraExpandableGroupBoxPanel13";
            this.ultraExpandableGroupBoxPanel13.Size = new System.Drawing.Size(217, 123);
            this.ultraExpandableGroupBoxPanel13.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel13.Visible = false;
            // 
            // bMotorikU2UC1
            // 
            this.bMotorikU2UC1.Location = new System.Drawing.Point(6, 4);
            this.bMotorikU2UC1.Name = "bMotorikU2UC1";
            this.bMotorikU2UC1.Size = new System.Drawing.Size(210, 119);
            this.bMotorikU2UC1.TabIndex = 0;
            // 
            // grpU2Labor
            // 
            this.grpU2Labor.Controls.Add(this.ultraExpandableGroupBoxPanel14);
            this.grpU2Labor.Expanded = false;
            this.grpU2Labor.ExpandedSize = new System.Drawing.Size(221, 61);
            this.grpU2Labor.Location = new System.Drawing.Point(3, 246);
            this.grpU2Labor.Name = "grpU2Labor";
            this.grpU2Labor.Size = new System.Drawing.Size(221, 21);
            this.grpU2Labor.TabIndex = 9;
            this.grpU2Labor.Text = "Labor";
            // 
            // ultraExpandableGroupBoxPanel14
            // 
            this.ultraExpandableGroupBoxPanel14.Controls.Add(this.bLaborU2UC1);
            this.ultraExpandableGroupBoxPanel14.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel14.Name = "ultraExpandableGroupBoxPanel14";
            this.ultraExpandableGroupBoxPanel14.Size = new System.Drawing.Size(219, 37);
            this.ultraExpandableGroupBoxPanel14.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel14.Visible = false;
            // 
            // bLaborU2UC1
            // 
            this.bLaborU2UC1.Location = new System.Drawing.Point(6, 4);
            this.bLaborU2UC1.Name = "bLaborU2UC1";
            this.bLaborU2UC1.Size = new System.Drawing.Size(206, 35);
            this.bLaborU2UC1.TabIndex = 0;
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            this.ultraExpandableGroupBoxPanel4.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.cErgaenzendeAngabenU2UC1);
            this.ultraExpandableGroupBoxPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel4.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.ultraExpandableGroupBoxPanel4.Size = new System.Drawing.Size(250, 433);
            this.ultraExpandableGroupBoxPanel4.TabIndex = 0;
            // 
            // cErgaenzendeAngabenU2UC1
            // 
            this.cErgaenzendeAngabenU2UC1.Location = new System.Drawing.Point(6, 31);
            this.cErgaenzendeAngabenU2UC1.Name = "cErgaenzendeAngabenU2UC1";
            this.cErgaenzendeAngabenU2UC1.Size = new System.Drawing.Size(242, 51);
            this.cErgaenzendeAngabenU2UC1.TabIndex = 1;
            // 
            // grpU2C
            // 
            this.grpU2C.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.grpU2C.ExpandedSize = new System.Drawing.Size(254, 556);
            this.grpU2C.Location = new System.Drawing.Point(498, 51);
            this.grpU2C.Name = "grpU2C";
            this.grpU2C.Size = new System.Drawing.Size(250, 404);
            this.grpU2C.TabIndex = 3;
            this.grpU2C.Text = "C Ergänzende Angaben";
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.cErgaenzendeAngabenU2UC2);
            this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(244, 382);
            this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
            // 
            // cErgaenzendeAngabenU2UC2
            // 
            this.cErgaenzendeAngabenU2UC2.Location = new System.Drawing.Point(6, 5);
            this.cErgaenzendeAngabenU2UC2.Name = "cErgaenzendeAngabenU2UC2";
            this.cErgaenzendeAngabenU2UC2.Size = new System.Drawing.Size(220, 36);
            this.cErgaenzendeAngabenU2UC2.TabIndex = 0;
            // 
            // untersuchungsstatusUC1
            // 
            this.untersuchungsstatusUC1.Location = new System.Drawing.Point(1, 3);
            this.untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            this.untersuchungsstatusUC1.Size = new System.Drawing.Size(744, 42);
            this.untersuchungsstatusUC1.TabIndex = 0;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
            // 
            // U2BefundeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.untersuchungsstatusUC1);
            this.Controls.Add(grpU2C);
            this.Controls.Add(grpU2B);
            this.Controls.Add(grpU2A);
            this.Name = "U2BefundeUC";
            this.Size = new System.Drawing.Size(755, 457);
            ((System.ComponentModel.ISupportInitialize)(grpU2A)).EndInit();
            grpU2A.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grpU2B)).EndInit();
            grpU2B.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Koerpermasse)).EndInit();
            this.grpU2Koerpermasse.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpReifeZeichen)).EndInit();
            this.grpReifeZeichen.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Haut)).EndInit();
            this.grpU2Haut.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Brustorgane)).EndInit();
            this.grpU2Brustorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel9.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Bauchorgane)).EndInit();
            this.grpU2Bauchorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Geschlechtsorgane)).EndInit();
            this.grpU2Geschlechtsorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Skelettsystem)).EndInit();
            this.grpU2Skelettsystem.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel8.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Sinnesorgane)).EndInit();
            this.grpU2Sinnesorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel12.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Motorik)).EndInit();
            this.grpU2Motorik.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU2Labor)).EndInit();
            this.grpU2Labor.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel14.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grpU2C)).EndInit();
            grpU2C.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private CErgaenzendeAngabenU2UC cErgaenzendeAngabenU2UC2;
        private CErgaenzendeAngabenU2UC cErgaenzendeAngabenU2UC1;
        private AAErfragteBefundeU2UC aaErfragteBefundeU2UC1;
        private BBrustkorbU2UC bBrustkorbU2UC1;
        private BGeschlechtsorganeU2UC bGeschlechtsorganeU2UC1;
        private BBauchorganeU2UC bBauchorganeU2UC1;
        private BErhobeneBefundeU2UC bErhobeneBefundeU2UC1;
        private BReifezeichenU2UC bReifezeichenU2UC1;
        private BHautU2UC bHautU2UC1;
        private BHalsU2UC bHalsU2UC1;
        private BLungeU2UC bLungeU2UC1;
        private BHueftgelenkeU2UC bHueftgelenkeU2UC1;
        private BGliedmassenU2UC bGliedmassenU2UC1;
        private SchaedelU2UC bSchaedelU2UC1;
        private BAugenU2UC bAugenU2UC1;
        private BOhrenU2UC bOhrenU2UC1;
        private BNaseU2UC bNaseU2UC1;
        private BMundU2UC bMundU2UC1;
        private BMotorikU2UC bMotorikU2UC1;
        private BLaborU2UC bLaborU2UC1;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2A;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2B;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2Koerpermasse;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpReifeZeichen;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2Haut;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel7;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2Brustorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel9;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2Bauchorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2Geschlechtsorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel11;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2Skelettsystem;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel8;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2Sinnesorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel12;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2Motorik;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel13;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2Labor;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel14;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU2C;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private System.Windows.Forms.Label _ulHalsHerz;
        private System.Windows.Forms.Label _ulLunge;
        private System.Windows.Forms.Label _ulHueftgelenke;
        private System.Windows.Forms.Label _ulAugen;
        private System.Windows.Forms.Label _ulSchaedel;
        private System.Windows.Forms.Label _ulGliedmassen;
        private System.Windows.Forms.Label _ulBrustkorbWirbelsaeule;
        private System.Windows.Forms.Label _ulOhren;
        private System.Windows.Forms.Label _ulNase;
        private System.Windows.Forms.Label _ulMund;
    }
}
