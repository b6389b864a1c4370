namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U6BefundeUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.grpU6C = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel62 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cErgaenzendeAngabenU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.CErgaenzendeAngabenU6UC();
            this.grpU6B = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel63 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.flowLayoutPanelU6 = new System.Windows.Forms.FlowLayoutPanel();
            this.grpU6Koerpermasse = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel64 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bErhobeneBefundeU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BErhobeneBefundeU6UC();
            this.grpU6Haut = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel65 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHautU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHautU6UC();
            this.grpU6Brustorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel18 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ulLunge = new System.Windows.Forms.Label();
            this._ulHalsHerz = new System.Windows.Forms.Label();
            this.bLungeU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BLungeU6UC();
            this.bHalsU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHalsU6UC();
            this.grpU6Bauchorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel67 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bBauchorganeU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBauchorganeU6UC();
            this.grpU6Geschlechtsorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel68 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bGeschlechtsorganeU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGeschlechtsorganeU6UC();
            this.grpU6Skelettsystem = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel69 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.bSkelettsystemU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BSkelettsystemU6UC();
            this._ulGliedmassen = new System.Windows.Forms.Label();
            this.bHueftgelenkeU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHueftgelenkeU6UC();
            this._ulBrustkorbWirbelsaeule = new System.Windows.Forms.Label();
            this.bGliedmassenU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGliedmassenU6UC();
            this._ulSchaedel = new System.Windows.Forms.Label();
            this.bBrustkorbU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBrustkorbU6UC();
            this.bSchaedelU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BSchaedelU6UC();
            this.grpU6Sinnesorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel70 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bOhrenU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BOhrenU6UC();
            this._ulAugen = new System.Windows.Forms.Label();
            this._ulOhren = new System.Windows.Forms.Label();
            this.bAugenU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BAugenU6UC();
            this.grpU6Motorik = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel71 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bMotorikU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMotorikU6UC();
            this.grpU6A = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel72 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.aErfragteBefundeU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.AErfragteBefundeU6UC();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.UntersuchungsstatusUC();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpU6C)).BeginInit();
            this.grpU6C.SuspendLayout();
            this.ultraExpandableGroupBoxPanel62.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6B)).BeginInit();
            this.grpU6B.SuspendLayout();
            this.ultraExpandableGroupBoxPanel63.SuspendLayout();
            this.flowLayoutPanelU6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Koerpermasse)).BeginInit();
            this.grpU6Koerpermasse.SuspendLayout();
            this.ultraExpandableGroupBoxPanel64.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Haut)).BeginInit();
            this.grpU6Haut.SuspendLayout();
            this.ultraExpandableGroupBoxPanel65.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Brustorgane)).BeginInit();
            this.grpU6Brustorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Bauchorgane)).BeginInit();
            this.grpU6Bauchorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel67.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Geschlechtsorgane)).BeginInit();
            this.grpU6Geschlechtsorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel68.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Skelettsystem)).BeginInit();
            this.grpU6Skelettsystem.SuspendLayout();
            this.ultraExpandableGroupBoxPanel69.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Sinnesorgane)).BeginInit();
            this.grpU6Sinnesorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel70.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Motorik)).BeginInit();
            this.grpU6Motorik.SuspendLayout();
            this.ultraExpandableGroupBoxPanel71.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6A)).BeginInit();
            this.grpU6A.SuspendLayout();
            this.ultraExpandableGroupBoxPanel72.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpU6C
            // 
            this.grpU6C.Controls.Add(this.ultraExpandableGroupBoxPanel62);
            this.grpU6C.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU6C.Location = new System.Drawing.Point(498, 51);
            this.grpU6C.Name = "grpU6C";
            this.grpU6C.Size = new System.Drawing.Size(250, 405);
            this.grpU6C.TabIndex = 3;
            this.grpU6C.Text = "C Ergänzende Angaben";
            // 
            // ultraExpandableGroupBoxPanel62
            // 
            this.ultraExpandableGroupBoxPanel62.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel62.Controls.Add(this.cErgaenzendeAngabenU6UC1);
            this.ultraExpandableGroupBoxPanel62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel62.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel62.Name = "ultraExpandableGroupBoxPanel62";
            this.ultraExpandableGroupBoxPanel62.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel62.TabIndex = 0;
            // 
            // cErgaenzendeAngabenU6UC1
            // 
            this.cErgaenzendeAngabenU6UC1.Location = new System.Drawing.Point(6, 5);
            this.cErgaenzendeAngabenU6UC1.Name = "cErgaenzendeAngabenU6UC1";
            this.cErgaenzendeAngabenU6UC1.Size = new System.Drawing.Size(220, 280);
            this.cErgaenzendeAngabenU6UC1.TabIndex = 0;
            // 
            // grpU6B
            // 
            this.grpU6B.Controls.Add(this.ultraExpandableGroupBoxPanel63);
            this.grpU6B.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU6B.Location = new System.Drawing.Point(247, 51);
            this.grpU6B.Name = "grpU6B";
            this.grpU6B.Size = new System.Drawing.Size(250, 405);
            this.grpU6B.TabIndex = 2;
            this.grpU6B.Text = "B Erhobene Befunde";
            // 
            // ultraExpandableGroupBoxPanel63
            // 
            this.ultraExpandableGroupBoxPanel63.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel63.Controls.Add(this.flowLayoutPanelU6);
            this.ultraExpandableGroupBoxPanel63.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel63.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel63.Name = "ultraExpandableGroupBoxPanel63";
            this.ultraExpandableGroupBoxPanel63.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel63.TabIndex = 0;
            // 
            // flowLayoutPanelU6
            // 
            this.flowLayoutPanelU6.AutoScroll = true;
            this.flowLayoutPanelU6.Controls.Add(this.grpU6Koerpermasse);
            this.flowLayoutPanelU6.Controls.Add(this.grpU6Haut);
            this.flowLayoutPanelU6.Controls.Add(this.grpU6Brustorgane);
            this.flowLayoutPanelU6.Controls.Add(this.grpU6Bauchorgane);
            this.flowLayoutPanelU6.Controls.Add(this.grpU6Geschlechtsorgane);
            this.flowLayoutPanelU6.Controls.Add(this.grpU6Skelettsystem);
            this.flowLayoutPanelU6.Controls.Add(this.grpU6Sinnesorgane);
            this.flowLayoutPanelU6.Controls.Add(this.grpU6Motorik);
            this.flowLayoutPanelU6.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelU6.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelU6.Name = "flowLayoutPanelU6";
            this.flowLayoutPanelU6.Size = new System.Drawing.Size(244, 382);
            this.flowLayoutPanelU6.TabIndex = 0;
            this.flowLayoutPanelU6.WrapContents = false;
            // 
            // grpU6Koerpermasse
            // 
            this.grpU6Koerpermasse.Controls.Add(this.ultraExpandableGroupBoxPanel64);
            this.grpU6Koerpermasse.Expanded = false;
            this.grpU6Koerpermasse.ExpandedSize = new System.Drawing.Size(221, 62);
            this.grpU6Koerpermasse.Location = new System.Drawing.Point(3, 3);
            this.grpU6Koerpermasse.Name = "grpU6Koerpermasse";
            this.grpU6Koerpermasse.Size = new System.Drawing.Size(221, 21);
            this.grpU6Koerpermasse.TabIndex = 0;
            this.grpU6Koerpermasse.Text = "Körpermaße";
            // 
            // ultraExpandableGroupBoxPanel64
            // 
            this.ultraExpandableGroupBoxPanel64.Controls.Add(this.bErhobeneBefundeU6UC1);
            this.ultraExpandableGroupBoxPanel64.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel64.Name = "ultraExpandableGroupBoxPanel64";
            this.ultraExpandableGroupBoxPanel64.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel64.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel64.Visible = false;
            // 
            // bErhobeneBefundeU6UC1
            // 
            this.bErhobeneBefundeU6UC1.Location = new System.Drawing.Point(6, 5);
            this.bErhobeneBefundeU6UC1.Name = "bErhobeneBefundeU6UC1";
            this.bErhobeneBefundeU6UC1.Size = new System.Drawing.Size(210, 34);
            this.bErhobeneBefundeU6UC1.TabIndex = 0;
            // 
            // grpU6Haut
            // 
            this.grpU6Haut.Controls.Add(this.ultraExpandableGroupBoxPanel65);
            this.grpU6Haut.Expanded = false;
            this.grpU6Haut.ExpandedSize = new System.Drawing.Size(221, 132);
            this.grpU6Haut.Location = new System.Drawing.Point(3, 30);
            this.grpU6Haut.Name = "grpU6Haut";
            this.grpU6Haut.Size = new System.Drawing.Size(221, 21);
            this.grpU6Haut.TabIndex = 1;
            this.grpU6Haut.Text = "Haut";
            // 
            // ultraExpandableGroupBoxPanel65
            // 
            this.ultraExpandableGroupBoxPanel65.Controls.Add(this.bHautU6UC1);
            this.ultraExpandableGroupBoxPanel65.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel65.Name = "ultraExpandableGroupBoxPanel65";
            this.ultraExpandableGroupBoxPanel65.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel65.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel65.Visible = false;
            // 
            // bHautU6UC1
            // 
            this.bHautU6UC1.Location = new System.Drawing.Point(6, 5);
            this.bHautU6UC1.Name = "bHautU6UC1";
            this.bHautU6UC1.Size = new System.Drawing.Size(210, 102);
            this.bHautU6UC1.TabIndex = 0;
            // 
            // grpU6Brustorgane
            // 
            this.grpU6Brustorgane.Controls.Add(this.ultraExpandableGroupBoxPanel18);
            this.grpU6Brustorgane.Expanded = false;
            this.grpU6Brustorgane.ExpandedSize = new System.Drawing.Size(221, 246);
            this.grpU6Brustorgane.Location = new System.Drawing.Point(3, 57);
            this.grpU6Brustorgane.Name = "grpU6Brustorgane";
            this.grpU6Brustorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU6Brustorgane.TabIndex = 2;
            this.grpU6Brustorgane.Text = "Brustorgane";
            // 
            // ultraExpandableGroupBoxPanel18
            // 
            this.ultraExpandableGroupBoxPanel18.Controls.Add(this._ulLunge);
            this.ultraExpandableGroupBoxPanel18.Controls.Add(this._ulHalsHerz);
            this.ultraExpandableGroupBoxPanel18.Controls.Add(this.bLungeU6UC1);
            this.ultraExpandableGroupBoxPanel18.Controls.Add(this.bHalsU6UC1);
            this.ultraExpandableGroupBoxPanel18.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel18.Name = "ultraExpandableGroupBoxPanel18";
            this.ultraExpandableGroupBoxPanel18.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel18.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel18.Visible = false;
            // 
            // _ulLunge
            // 
            this._ulLunge.AutoSize = true;
            this._ulLunge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLunge.Location = new System.Drawing.Point(3, 163);
            this._ulLunge.Name = "_ulLunge";
            this._ulLunge.Size = new System.Drawing.Size(42, 13);
            this._ulLunge.TabIndex = 53;
            this._ulLunge.Text = "Lunge";
            // 
            // _ulHalsHerz
            // 
            this._ulHalsHerz.AutoSize = true;
            this._ulHalsHerz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHalsHerz.Location = new System.Drawing.Point(3, 3);
            this._ulHalsHerz.Name = "_ulHalsHerz";
            this._ulHalsHerz.Size = new System.Drawing.Size(64, 13);
            this._ulHalsHerz.TabIndex = 52;
            this._ulHalsHerz.Text = "Hals/Herz";
            // 
            // bLungeU6UC1
            // 
            this.bLungeU6UC1.Location = new System.Drawing.Point(6, 183);
            this.bLungeU6UC1.Name = "bLungeU6UC1";
            this.bLungeU6UC1.Size = new System.Drawing.Size(210, 34);
            this.bLungeU6UC1.TabIndex = 1;
            // 
            // bHalsU6UC1
            // 
            this.bHalsU6UC1.Location = new System.Drawing.Point(6, 21);
            this.bHalsU6UC1.Name = "bHalsU6UC1";
            this.bHalsU6UC1.Size = new System.Drawing.Size(210, 140);
            this.bHalsU6UC1.TabIndex = 0;
            // 
            // grpU6Bauchorgane
            // 
            this.grpU6Bauchorgane.Controls.Add(this.ultraExpandableGroupBoxPanel67);
            this.grpU6Bauchorgane.Expanded = false;
            this.grpU6Bauchorgane.ExpandedSize = new System.Drawing.Size(221, 101);
            this.grpU6Bauchorgane.Location = new System.Drawing.Point(3, 84);
            this.grpU6Bauchorgane.Name = "grpU6Bauchorgane";
            this.grpU6Bauchorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU6Bauchorgane.TabIndex = 3;
            this.grpU6Bauchorgane.Text = "Bauchorgane";
            // 
            // ultraExpandableGroupBoxPanel67
            // 
            this.ultraExpandableGroupBoxPanel67.Controls.Add(this.bBauchorganeU6UC1);
            this.ultraExpandableGroupBoxPanel67.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel67.Name = "ultraExpandableGroupBoxPanel67";
            this.ultraExpandableGroupBoxPanel67.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel67.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel67.Visible = false;
            // 
            // bBauchorganeU6UC1
            // 
            this.bBauchorganeU6UC1.Location = new System.Drawing.Point(6, 5);
            this.bBauchorganeU6UC1.Name = "bBauchorganeU6UC1";
            this.bBauchorganeU6UC1.Size = new System.Drawing.Size(210, 68);
            this.bBauchorganeU6UC1.TabIndex = 0;
            // 
            // grpU6Geschlechtsorgane
            // 
            this.grpU6Geschlechtsorgane.Controls.Add(this.ultraExpandableGroupBoxPanel68);
            this.grpU6Geschlechtsorgane.Expanded = false;
            this.grpU6Geschlechtsorgane.ExpandedSize = new System.Drawing.Size(221, 60);
            this.grpU6Geschlechtsorgane.Location = new System.Drawing.Point(3, 111);
            this.grpU6Geschlechtsorgane.Name = "grpU6Geschlechtsorgane";
            this.grpU6Geschlechtsorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU6Geschlechtsorgane.TabIndex = 4;
            this.grpU6Geschlechtsorgane.Text = "Geschlechtsorgane";
            // 
            // ultraExpandableGroupBoxPanel68
            // 
            this.ultraExpandableGroupBoxPanel68.Controls.Add(this.bGeschlechtsorganeU6UC1);
            this.ultraExpandableGroupBoxPanel68.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel68.Name = "ultraExpandableGroupBoxPanel68";
            this.ultraExpandableGroupBoxPanel68.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel68.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel68.Visible = false;
            // 
            // bGeschlechtsorganeU6UC1
            // 
            this.bGeschlechtsorganeU6UC1.Location = new System.Drawing.Point(6, 5);
            this.bGeschlechtsorganeU6UC1.Name = "bGeschlechtsorganeU6UC1";
            this.bGeschlechtsorganeU6UC1.Size = new System.Drawing.Size(210, 34);
            this.bGeschlechtsorganeU6UC1.TabIndex = 0;
            // 
            // grpU6Skelettsystem
            // 
            this.grpU6Skelettsystem.Controls.Add(this.ultraExpandableGroupBoxPanel69);
            this.grpU6Skelettsystem.Expanded = false;
            this.grpU6Skelettsystem.ExpandedSize = new System.Drawing.Size(221, 274);
            this.grpU6Skelettsystem.Location = new System.Drawing.Point(3, 138);
            this.grpU6Skelettsystem.Name = "grpU6Skelettsystem";
            this.grpU6Skelettsystem.Size = new System.Drawing.Size(221, 21);
            this.grpU6Skelettsystem.TabIndex = 5;
            this.grpU6Skelettsystem.Text = "Skelettsystem";
            // 
            // ultraExpandableGroupBoxPanel69
            // 
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.label1);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.bSkelettsystemU6UC1);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this._ulGliedmassen);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.bHueftgelenkeU6UC1);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this._ulBrustkorbWirbelsaeule);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.bGliedmassenU6UC1);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this._ulSchaedel);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.bBrustkorbU6UC1);
            this.ultraExpandableGroupBoxPanel69.Controls.Add(this.bSchaedelU6UC1);
            this.ultraExpandableGroupBoxPanel69.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel69.Name = "ultraExpandableGroupBoxPanel69";
            this.ultraExpandableGroupBoxPanel69.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel69.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel69.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "Hüftgelenke";
            // 
            // bSkelettsystemU6UC1
            // 
            this.bSkelettsystemU6UC1.Location = new System.Drawing.Point(6, 3);
            this.bSkelettsystemU6UC1.Name = "bSkelettsystemU6UC1";
            this.bSkelettsystemU6UC1.Size = new System.Drawing.Size(210, 17);
            this.bSkelettsystemU6UC1.TabIndex = 0;
            // 
            // _ulGliedmassen
            // 
            this._ulGliedmassen.AutoSize = true;
            this._ulGliedmassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulGliedmassen.Location = new System.Drawing.Point(3, 204);
            this._ulGliedmassen.Name = "_ulGliedmassen";
            this._ulGliedmassen.Size = new System.Drawing.Size(73, 13);
            this._ulGliedmassen.TabIndex = 50;
            this._ulGliedmassen.Text = "Gliedmaßen";
            // 
            // bHueftgelenkeU6UC1
            // 
            this.bHueftgelenkeU6UC1.Location = new System.Drawing.Point(3, 167);
            this.bHueftgelenkeU6UC1.Name = "bHueftgelenkeU6UC1";
            this.bHueftgelenkeU6UC1.Size = new System.Drawing.Size(216, 34);
            this.bHueftgelenkeU6UC1.TabIndex = 3;
            // 
            // _ulBrustkorbWirbelsaeule
            // 
            this._ulBrustkorbWirbelsaeule.AutoSize = true;
            this._ulBrustkorbWirbelsaeule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBrustkorbWirbelsaeule.Location = new System.Drawing.Point(3, 81);
            this._ulBrustkorbWirbelsaeule.Name = "_ulBrustkorbWirbelsaeule";
            this._ulBrustkorbWirbelsaeule.Size = new System.Drawing.Size(133, 13);
            this._ulBrustkorbWirbelsaeule.TabIndex = 49;
            this._ulBrustkorbWirbelsaeule.Text = "Brustkorb/Wirbelsäule";
            // 
            // bGliedmassenU6UC1
            // 
            this.bGliedmassenU6UC1.Location = new System.Drawing.Point(6, 224);
            this.bGliedmassenU6UC1.Name = "bGliedmassenU6UC1";
            this.bGliedmassenU6UC1.Size = new System.Drawing.Size(210, 17);
            this.bGliedmassenU6UC1.TabIndex = 4;
            // 
            // _ulSchaedel
            // 
            this._ulSchaedel.AutoSize = true;
            this._ulSchaedel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSchaedel.Location = new System.Drawing.Point(3, 24);
            this._ulSchaedel.Name = "_ulSchaedel";
            this._ulSchaedel.Size = new System.Drawing.Size(53, 13);
            this._ulSchaedel.TabIndex = 48;
            this._ulSchaedel.Text = "Schädel";
            // 
            // bBrustkorbU6UC1
            // 
            this.bBrustkorbU6UC1.Location = new System.Drawing.Point(6, 97);
            this.bBrustkorbU6UC1.Name = "bBrustkorbU6UC1";
            this.bBrustkorbU6UC1.Size = new System.Drawing.Size(210, 49);
            this.bBrustkorbU6UC1.TabIndex = 2;
            // 
            // bSchaedelU6UC1
            // 
            this.bSchaedelU6UC1.Location = new System.Drawing.Point(6, 43);
            this.bSchaedelU6UC1.Name = "bSchaedelU6UC1";
            this.bSchaedelU6UC1.Size = new System.Drawing.Size(210, 34);
            this.bSchaedelU6UC1.TabIndex = 1;
            // 
            // grpU6Sinnesorgane
            // 
            this.grpU6Sinnesorgane.Controls.Add(this.ultraExpandableGroupBoxPanel70);
            this.grpU6Sinnesorgane.Expanded = false;
            this.grpU6Sinnesorgane.ExpandedSize = new System.Drawing.Size(221, 173);
            this.grpU6Sinnesorgane.Location = new System.Drawing.Point(3, 165);
            this.grpU6Sinnesorgane.Name = "grpU6Sinnesorgane";
            this.grpU6Sinnesorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU6Sinnesorgane.TabIndex = 6;
            this.grpU6Sinnesorgane.Text = "Sinnesorgane";
            // 
            // ultraExpandableGroupBoxPanel70
            // 
            this.ultraExpandableGroupBoxPanel70.Controls.Add(this.bOhrenU6UC1);
            this.ultraExpandableGroupBoxPanel70.Controls.Add(this._ulAugen);
            this.ultraExpandableGroupBoxPanel70.Controls.Add(this._ulOhren);
            this.ultraExpandableGroupBoxPanel70.Controls.Add(this.bAugenU6UC1);
            this.ultraExpandableGroupBoxPanel70.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel70.Name = "ultraExpandableGroupBoxPanel70";
            this.ultraExpandableGroupBoxPanel70.Size = new System.Drawing.Size(215, 151);
            this.ultraExpandableGroupBoxPanel70.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel70.Visible = false;
            // 
            // bOhrenU6UC1
            // 
            this.bOhrenU6UC1.Location = new System.Drawing.Point(6, 131);
            this.bOhrenU6UC1.Name = "bOhrenU6UC1";
            this.bOhrenU6UC1.Size = new System.Drawing.Size(210, 17);
            this.bOhrenU6UC1.TabIndex = 1;
            // 
            // _ulAugen
            // 
            this._ulAugen.AutoSize = true;
            this._ulAugen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAugen.Location = new System.Drawing.Point(3, 5);
            this._ulAugen.Name = "_ulAugen";
            this._ulAugen.Size = new System.Drawing.Size(43, 13);
            this._ulAugen.TabIndex = 47;
            this._ulAugen.Text = "Augen";
            // 
            // _ulOhren
            // 
            this._ulOhren.AutoSize = true;
            this._ulOhren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOhren.Location = new System.Drawing.Point(3, 112);
            this._ulOhren.Name = "_ulOhren";
            this._ulOhren.Size = new System.Drawing.Size(41, 13);
            this._ulOhren.TabIndex = 45;
            this._ulOhren.Text = "Ohren";
            // 
            // bAugenU6UC1
            // 
            this.bAugenU6UC1.Location = new System.Drawing.Point(6, 23);
            this.bAugenU6UC1.Name = "bAugenU6UC1";
            this.bAugenU6UC1.Size = new System.Drawing.Size(210, 85);
            this.bAugenU6UC1.TabIndex = 0;
            // 
            // grpU6Motorik
            // 
            this.grpU6Motorik.Controls.Add(this.ultraExpandableGroupBoxPanel71);
            this.grpU6Motorik.Expanded = false;
            this.grpU6Motorik.ExpandedSize = new System.Drawing.Size(221, 250);
            this.grpU6Motorik.Location = new System.Drawing.Point(3, 192);
            this.grpU6Motorik.Name = "grpU6Motorik";
            this.grpU6Motorik.Size = new System.Drawing.Size(221, 21);
            this.grpU6Motorik.TabIndex = 7;
            this.grpU6Motorik.Text = "Motorik und Nervensystem";
            // 
            // ultraExpandableGroupBoxPanel71
            // 
            this.ultraExpandableGroupBoxPanel71.Controls.Add(this.bMotorikU6UC1);
            this.ultraExpandableGroupBoxPanel71.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel71.Name = "ultraExpandableGroupBoxPanel71";
            this.ultraExpandableGroupBoxPanel71.Size = new System.Drawing.Size(238, 127);
            this.ultraExpandableGroupBoxPanel71.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel71.Visible = false;
            // 
            // bMotorikU6UC1
            // 
            this.bMotorikU6UC1.Location = new System.Drawing.Point(6, 5);
            this.bMotorikU6UC1.Name = "bMotorikU6UC1";
            this.bMotorikU6UC1.Size = new System.Drawing.Size(210, 221);
            this.bMotorikU6UC1.TabIndex = 0;
            // 
            // grpU6A
            // 
            this.grpU6A.Controls.Add(this.ultraExpandableGroupBoxPanel72);
            this.grpU6A.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU6A.Location = new System.Drawing.Point(1, 51);
            this.grpU6A.Name = "grpU6A";
            this.grpU6A.Size = new System.Drawing.Size(245, 405);
            this.grpU6A.TabIndex = 1;
            this.grpU6A.Text = "A Erfragte Befunde";
            // 
            // ultraExpandableGroupBoxPanel72
            // 
            this.ultraExpandableGroupBoxPanel72.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel72.Controls.Add(this.aErfragteBefundeU6UC1);
            this.ultraExpandableGroupBoxPanel72.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel72.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel72.Name = "ultraExpandableGroupBoxPanel72";
            this.ultraExpandableGroupBoxPanel72.Size = new System.Drawing.Size(239, 383);
            this.ultraExpandableGroupBoxPanel72.TabIndex = 0;
            // 
            // aErfragteBefundeU6UC1
            // 
            this.aErfragteBefundeU6UC1.Location = new System.Drawing.Point(6, 5);
            this.aErfragteBefundeU6UC1.Name = "aErfragteBefundeU6UC1";
            this.aErfragteBefundeU6UC1.Size = new System.Drawing.Size(215, 170);
            this.aErfragteBefundeU6UC1.TabIndex = 0;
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
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // U6BefundeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.untersuchungsstatusUC1);
            this.Controls.Add(this.grpU6C);
            this.Controls.Add(this.grpU6B);
            this.Controls.Add(this.grpU6A);
            this.Name = "U6BefundeUC";
            this.Size = new System.Drawing.Size(755, 457);
            ((System.ComponentModel.ISupportInitialize)(this.grpU6C)).EndInit();
            this.grpU6C.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel62.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU6B)).EndInit();
            this.grpU6B.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel63.ResumeLayout(false);
            this.flowLayoutPanelU6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Koerpermasse)).EndInit();
            this.grpU6Koerpermasse.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel64.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Haut)).EndInit();
            this.grpU6Haut.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel65.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Brustorgane)).EndInit();
            this.grpU6Brustorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel18.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Bauchorgane)).EndInit();
            this.grpU6Bauchorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel67.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Geschlechtsorgane)).EndInit();
            this.grpU6Geschlechtsorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel68.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Skelettsystem)).EndInit();
            this.grpU6Skelettsystem.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel69.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel69.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Sinnesorgane)).EndInit();
            this.grpU6Sinnesorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel70.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel70.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU6Motorik)).EndInit();
            this.grpU6Motorik.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel71.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU6A)).EndInit();
            this.grpU6A.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel72.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6C;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel62;
        private CErgaenzendeAngabenU6UC cErgaenzendeAngabenU6UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6B;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel63;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6Koerpermasse;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel64;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6Haut;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel65;
        private BHautU6UC bHautU6UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6Brustorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel18;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6Bauchorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel67;
        private BBauchorganeU6UC bBauchorganeU6UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6Geschlechtsorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel68;
        private BGeschlechtsorganeU6UC bGeschlechtsorganeU6UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6Skelettsystem;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel69;
        private BHueftgelenkeU6UC bHueftgelenkeU6UC1;
        private BGliedmassenU6UC bGliedmassenU6UC1;
        private BBrustkorbU6UC bBrustkorbU6UC1;
        private BSchaedelU6UC bSchaedelU6UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6Sinnesorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel70;
        private BOhrenU6UC bOhrenU6UC1;
        private BAugenU6UC bAugenU6UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6Motorik;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel71;
        private BMotorikU6UC bMotorikU6UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU6A;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel72;
        private AErfragteBefundeU6UC aErfragteBefundeU6UC1;
        private BErhobeneBefundeU6UC bErhobeneBefundeU6UC1;
        private BHalsU6UC bHalsU6UC1;
        private BLungeU6UC bLungeU6UC1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelU6;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        private BSkelettsystemU6UC bSkelettsystemU6UC1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label _ulHalsHerz;
        private System.Windows.Forms.Label _ulLunge;
        private System.Windows.Forms.Label _ulGliedmassen;
        private System.Windows.Forms.Label _ulBrustkorbWirbelsaeule;
        private System.Windows.Forms.Label _ulSchaedel;
        private System.Windows.Forms.Label _ulAugen;
        private System.Windows.Forms.Label _ulOhren;
        private System.Windows.Forms.Label label1;
    }
}
