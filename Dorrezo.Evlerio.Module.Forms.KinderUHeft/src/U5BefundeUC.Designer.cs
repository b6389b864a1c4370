namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U5BefundeUC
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
            this.grpU5C = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel50 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cErgaenzendeAngabenU51 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.CErgaenzendeAngabenU5();
            this.grpU5B = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel52 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.flowLayoutPanelU5 = new System.Windows.Forms.FlowLayoutPanel();
            this.grpU5Koerpermasse = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel53 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bErhobeneBefundeU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BErhobeneBefundeU5UC();
            this.grpU5Haut = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel54 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHautU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHautU5UC();
            this.grpU5Brustorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel55 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ulLunge = new System.Windows.Forms.Label();
            this._ulHalsHerz = new System.Windows.Forms.Label();
            this.bHalsU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHalsU5UC();
            this.bLungeU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BLungeU5UC();
            this.grpU5Bauchorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel56 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bBauchorganeU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBauchorganeU5UC();
            this.grpU5Geschlechtsorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel57 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bGeschlechtsorganeU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGeschlechtsorganeU5UC();
            this.grpU5Skelettsystem = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel58 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ulHueftgelenke = new System.Windows.Forms.Label();
            this.bSkelettsystemU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BSkelettsystemU5UC();
            this._ulGliedmassen = new System.Windows.Forms.Label();
            this.bHueftgelenkeU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHueftgelenkeU5UC();
            this.bSchaedelU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BSchaedelU5UC();
            this._ulBrustkorbWirbelsaeule = new System.Windows.Forms.Label();
            this.bBrustkorbU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBrustkorbU5UC();
            this._ulSchaedel = new System.Windows.Forms.Label();
            this.bGliedmassenU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGliedmassenU5UC();
            this.grpU5Sinnesorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel59 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ulAugen = new System.Windows.Forms.Label();
            this._ulOhren = new System.Windows.Forms.Label();
            this.bOhrenU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BOhrenU5UC();
            this.bAugenU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BAugenU5UC();
            this.grpU5Motorik = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel60 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bMotorikU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMotorikU5UC();
            this.grpU5A = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel61 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.aErfragteBefundeU5UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.AErfragteBefundeU5UC();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.UntersuchungsstatusUC();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpU5C)).BeginInit();
            this.grpU5C.SuspendLayout();
            this.ultraExpandableGroupBoxPanel50.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5B)).BeginInit();
            this.grpU5B.SuspendLayout();
            this.ultraExpandableGroupBoxPanel52.SuspendLayout();
            this.flowLayoutPanelU5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Koerpermasse)).BeginInit();
            this.grpU5Koerpermasse.SuspendLayout();
            this.ultraExpandableGroupBoxPanel53.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Haut)).BeginInit();
            this.grpU5Haut.SuspendLayout();
            this.ultraExpandableGroupBoxPanel54.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Brustorgane)).BeginInit();
            this.grpU5Brustorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel55.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Bauchorgane)).BeginInit();
            this.grpU5Bauchorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel56.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Geschlechtsorgane)).BeginInit();
            this.grpU5Geschlechtsorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel57.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Skelettsystem)).BeginInit();
            this.grpU5Skelettsystem.SuspendLayout();
            this.ultraExpandableGroupBoxPanel58.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Sinnesorgane)).BeginInit();
            this.grpU5Sinnesorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel59.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Motorik)).BeginInit();
            this.grpU5Motorik.SuspendLayout();
            this.ultraExpandableGroupBoxPanel60.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5A)).BeginInit();
            this.grpU5A.SuspendLayout();
            this.ultraExpandableGroupBoxPanel61.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpU5C
            // 
            this.grpU5C.Controls.Add(this.ultraExpandableGroupBoxPanel50);
            this.grpU5C.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU5C.Location = new System.Drawing.Point(498, 51);
            this.grpU5C.Name = "grpU5C";
            this.grpU5C.Size = new System.Drawing.Size(250, 405);
            this.grpU5C.TabIndex = 3;
            this.grpU5C.Text = "C Ergänzende Angaben";
            // 
            // ultraExpandableGroupBoxPanel50
            // 
            this.ultraExpandableGroupBoxPanel50.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel50.Controls.Add(this.cErgaenzendeAngabenU51);
            this.ultraExpandableGroupBoxPanel50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel50.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel50.Name = "ultraExpandableGroupBoxPanel50";
            this.ultraExpandableGroupBoxPanel50.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel50.TabIndex = 0;
            // 
            // cErgaenzendeAngabenU51
            // 
            this.cErgaenzendeAngabenU51.Location = new System.Drawing.Point(6, 5);
            this.cErgaenzendeAngabenU51.Name = "cErgaenzendeAngabenU51";
            this.cErgaenzendeAngabenU51.Size = new System.Drawing.Size(220, 236);
            this.cErgaenzendeAngabenU51.TabIndex = 0;
            // 
            // grpU5B
            // 
            this.grpU5B.Controls.Add(this.ultraExpandableGroupBoxPanel52);
            this.grpU5B.ExpandedSize = new System.Drawing.Size(250, 455);
            this.grpU5B.Location = new System.Drawing.Point(247, 51);
            this.grpU5B.Name = "grpU5B";
            this.grpU5B.Size = new System.Drawing.Size(250, 405);
            this.grpU5B.TabIndex = 2;
            this.grpU5B.Text = "B Erhobene Befunde";
            // 
            // ultraExpandableGroupBoxPanel52
            // 
            this.ultraExpandableGroupBoxPanel52.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel52.Controls.Add(this.flowLayoutPanelU5);
            this.ultraExpandableGroupBoxPanel52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel52.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel52.Name = "ultraExpandableGroupBoxPanel52";
            this.ultraExpandableGroupBoxPanel52.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel52.TabIndex = 0;
            // 
            // flowLayoutPanelU5
            // 
            this.flowLayoutPanelU5.AutoScroll = true;
            this.flowLayoutPanelU5.Controls.Add(this.grpU5Koerpermasse);
            this.flowLayoutPanelU5.Controls.Add(this.grpU5Haut);
            this.flowLayoutPanelU5.Controls.Add(this.grpU5Brustorgane);
            this.flowLayoutPanelU5.Controls.Add(this.grpU5Bauchorgane);
            this.flowLayoutPanelU5.Controls.Add(this.grpU5Geschlechtsorgane);
            this.flowLayoutPanelU5.Controls.Add(this.grpU5Skelettsystem);
            this.flowLayoutPanelU5.Controls.Add(this.grpU5Sinnesorgane);
            this.flowLayoutPanelU5.Controls.Add(this.grpU5Motorik);
            this.flowLayoutPanelU5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelU5.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelU5.Name = "flowLayoutPanelU5";
            this.flowLayoutPanelU5.Size = new System.Drawing.Size(244, 382);
            this.flowLayoutPanelU5.TabIndex = 0;
            this.flowLayoutPanelU5.WrapContents = false;
            // 
            // grpU5Koerpermasse
            // 
            this.grpU5Koerpermasse.Controls.Add(this.ultraExpandableGroupBoxPanel53);
            this.grpU5Koerpermasse.Expanded = false;
            this.grpU5Koerpermasse.ExpandedSize = new System.Drawing.Size(221, 61);
            this.grpU5Koerpermasse.Location = new System.Drawing.Point(3, 3);
            this.grpU5Koerpermasse.Name = "grpU5Koerpermasse";
            this.grpU5Koerpermasse.Size = new System.Drawing.Size(221, 21);
            this.grpU5Koerpermasse.TabIndex = 0;
            this.grpU5Koerpermasse.Text = "Körpermaße";
            // 
            // ultraExpandableGroupBoxPanel53
            // 
            this.ultraExpandableGroupBoxPanel53.Controls.Add(this.bErhobeneBefundeU5UC1);
            this.ultraExpandableGroupBoxPanel53.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel53.Name = "ultraExpandableGroupBoxPanel53";
            this.ultraExpandableGroupBoxPanel53.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel53.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel53.Visible = false;
            // 
            // bErhobeneBefundeU5UC1
            // 
            this.bErhobeneBefundeU5UC1.Location = new System.Drawing.Point(6, 5);
            this.bErhobeneBefundeU5UC1.Name = "bErhobeneBefundeU5UC1";
            this.bErhobeneBefundeU5UC1.Size = new System.Drawing.Size(210, 34);
            this.bErhobeneBefundeU5UC1.TabIndex = 0;
            // 
            // grpU5Haut
            // 
            this.grpU5Haut.Controls.Add(this.ultraExpandableGroupBoxPanel54);
            this.grpU5Haut.Expanded = false;
            this.grpU5Haut.ExpandedSize = new System.Drawing.Size(221, 132);
            this.grpU5Haut.Location = new System.Drawing.Point(3, 30);
            this.grpU5Haut.Name = "grpU5Haut";
            this.grpU5Haut.Size = new System.Drawing.Size(221, 21);
            this.grpU5Haut.TabIndex = 1;
            this.grpU5Haut.Text = "Haut";
            // 
            // ultraExpandableGroupBoxPanel54
            // 
            this.ultraExpandableGroupBoxPanel54.Controls.Add(this.bHautU5UC1);
            this.ultraExpandableGroupBoxPanel54.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel54.Name = "ultraExpandableGroupBoxPanel54";
            this.ultraExpandableGroupBoxPanel54.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel54.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel54.Visible = false;
            // 
            // bHautU5UC1
            // 
            this.bHautU5UC1.Location = new System.Drawing.Point(6, 5);
            this.bHautU5UC1.Name = "bHautU5UC1";
            this.bHautU5UC1.Size = new System.Drawing.Size(210, 102);
            this.bHautU5UC1.TabIndex = 0;
            // 
            // grpU5Brustorgane
            // 
            this.grpU5Brustorgane.Controls.Add(this.ultraExpandableGroupBoxPanel55);
            this.grpU5Brustorgane.Expanded = false;
            this.grpU5Brustorgane.ExpandedSize = new System.Drawing.Size(221, 226);
            this.grpU5Brustorgane.Location = new System.Drawing.Point(3, 57);
            this.grpU5Brustorgane.Name = "grpU5Brustorgane";
            this.grpU5Brustorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU5Brustorgane.TabIndex = 2;
            this.grpU5Brustorgane.Text = "Brustorgane";
            // 
            // ultraExpandableGroupBoxPanel55
            // 
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this._ulLunge);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this._ulHalsHerz);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.bHalsU5UC1);
            this.ultraExpandableGroupBoxPanel55.Controls.Add(this.bLungeU5UC1);
            this.ultraExpandableGroupBoxPanel55.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel55.Name = "ultraExpandableGroupBoxPanel55";
            this.ultraExpandableGroupBoxPanel55.Size = new System.Drawing.Size(215, 204);
            this.ultraExpandableGroupBoxPanel55.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel55.Visible = false;
            // 
            // _ulLunge
            // 
            this._ulLunge.AutoSize = true;
            this._ulLunge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLunge.Location = new System.Drawing.Point(3, 146);
            this._ulLunge.Name = "_ulLunge";
            this._ulLunge.Size = new System.Drawing.Size(42, 13);
            this._ulLunge.TabIndex = 53;
            this._ulLunge.Text = "Lunge";
            // 
            // _ulHalsHerz
            // 
            this._ulHalsHerz.AutoSize = true;
            this._ulHalsHerz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHalsHerz.Location = new System.Drawing.Point(3, 4);
            this._ulHalsHerz.Name = "_ulHalsHerz";
            this._ulHalsHerz.Size = new System.Drawing.Size(64, 13);
            this._ulHalsHerz.TabIndex = 52;
            this._ulHalsHerz.Text = "Hals/Herz";
            // 
            // bHalsU5UC1
            // 
            this.bHalsU5UC1.Location = new System.Drawing.Point(6, 21);
            this.bHalsU5UC1.Name = "bHalsU5UC1";
            this.bHalsU5UC1.Size = new System.Drawing.Size(210, 126);
            this.bHalsU5UC1.TabIndex = 0;
            // 
            // bLungeU5UC1
            // 
            this.bLungeU5UC1.Location = new System.Drawing.Point(6, 169);
            this.bLungeU5UC1.Name = "bLungeU5UC1";
            this.bLungeU5UC1.Size = new System.Drawing.Size(210, 34);
            this.bLungeU5UC1.TabIndex = 1;
            // 
            // grpU5Bauchorgane
            // 
            this.grpU5Bauchorgane.Controls.Add(this.ultraExpandableGroupBoxPanel56);
            this.grpU5Bauchorgane.Expanded = false;
            this.grpU5Bauchorgane.ExpandedSize = new System.Drawing.Size(221, 101);
            this.grpU5Bauchorgane.Location = new System.Drawing.Point(3, 84);
            this.grpU5Bauchorgane.Name = "grpU5Bauchorgane";
            this.grpU5Bauchorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU5Bauchorgane.TabIndex = 3;
            this.grpU5Bauchorgane.Text = "Bauchorgane";
            // 
            // ultraExpandableGroupBoxPanel56
            // 
            this.ultraExpandableGroupBoxPanel56.Controls.Add(this.bBauchorganeU5UC1);
            this.ultraExpandableGroupBoxPanel56.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel56.Name = "ultraExpandableGroupBoxPanel56";
            this.ultraExpandableGroupBoxPanel56.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel56.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel56.Visible = false;
            // 
            // bBauchorganeU5UC1
            // 
            this.bBauchorganeU5UC1.Location = new System.Drawing.Point(6, 5);
            this.bBauchorganeU5UC1.Name = "bBauchorganeU5UC1";
            this.bBauchorganeU5UC1.Size = new System.Drawing.Size(210, 68);
            this.bBauchorganeU5UC1.TabIndex = 0;
            // 
            // grpU5Geschlechtsorgane
            // 
            this.grpU5Geschlechtsorgane.Controls.Add(this.ultraExpandableGroupBoxPanel57);
            this.grpU5Geschlechtsorgane.Expanded = false;
            this.grpU5Geschlechtsorgane.ExpandedSize = new System.Drawing.Size(221, 61);
            this.grpU5Geschlechtsorgane.Location = new System.Drawing.Point(3, 111);
            this.grpU5Geschlechtsorgane.Name = "grpU5Geschlechtsorgane";
            this.grpU5Geschlechtsorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU5Geschlechtsorgane.TabIndex = 4;
            this.grpU5Geschlechtsorgane.Text = "Geschlechtsorgane";
            // 
            // ultraExpandableGroupBoxPanel57
            // 
            this.ultraExpandableGroupBoxPanel57.Controls.Add(this.bGeschlechtsorganeU5UC1);
            this.ultraExpandableGroupBoxPanel57.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel57.Name = "ultraExpandableGroupBoxPanel57";
            this.ultraExpandableGroupBoxPanel57.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel57.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel57.Visible = false;
            // 
            // bGeschlechtsorganeU5UC1
            // 
            this.bGeschlechtsorganeU5UC1.Location = new System.Drawing.Point(6, 4);
            this.bGeschlechtsorganeU5UC1.Name = "bGeschlechtsorganeU5UC1";
            this.bGeschlechtsorganeU5UC1.Size = new System.Drawing.Size(210, 37);
            this.bGeschlechtsorganeU5UC1.TabIndex = 0;
            // 
            // grpU5Skelettsystem
            // 
            this.grpU5Skelettsystem.Controls.Add(this.ultraExpandableGroupBoxPanel58);
            this.grpU5Skelettsystem.Expanded = false;
            this.grpU5Skelettsystem.ExpandedSize = new System.Drawing.Size(221, 325);
            this.grpU5Skelettsystem.Location = new System.Drawing.Point(3, 138);
            this.grpU5Skelettsystem.Name = "grpU5Skelettsystem";
            this.grpU5Skelettsystem.Size = new System.Drawing.Size(221, 21);
            this.grpU5Skelettsystem.TabIndex = 5;
            this.grpU5Skelettsystem.Text = "Skelettsystem";
            // 
            // ultraExpandableGroupBoxPanel58
            // 
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this._ulHueftgelenke);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this.bSkelettsystemU5UC1);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this._ulGliedmassen);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this.bHueftgelenkeU5UC1);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this.bSchaedelU5UC1);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this._ulBrustkorbWirbelsaeule);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this.bBrustkorbU5UC1);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this._ulSchaedel);
            this.ultraExpandableGroupBoxPanel58.Controls.Add(this.bGliedmassenU5UC1);
            this.ultraExpandableGroupBoxPanel58.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel58.Name = "ultraExpandableGroupBoxPanel58";
            this.ultraExpandableGroupBoxPanel58.Size = new System.Drawing.Size(215, 303);
            this.ultraExpandableGroupBoxPanel58.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel58.Visible = false;
            // 
            // _ulHueftgelenke
            // 
            this._ulHueftgelenke.AutoSize = true;
            this._ulHueftgelenke.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHueftgelenke.Location = new System.Drawing.Point(3, 184);
            this._ulHueftgelenke.Name = "_ulHueftgelenke";
            this._ulHueftgelenke.Size = new System.Drawing.Size(76, 13);
            this._ulHueftgelenke.TabIndex = 51;
            this._ulHueftgelenke.Text = "Hüftgelenke";
            // 
            // bSkelettsystemU5UC1
            // 
            this.bSkelettsystemU5UC1.Location = new System.Drawing.Point(6, 5);
            this.bSkelettsystemU5UC1.Name = "bSkelettsystemU5UC1";
            this.bSkelettsystemU5UC1.Size = new System.Drawing.Size(210, 17);
            this.bSkelettsystemU5UC1.TabIndex = 0;
            // 
            // _ulGliedmassen
            // 
            this._ulGliedmassen.AutoSize = true;
            this._ulGliedmassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulGliedmassen.Location = new System.Drawing.Point(3, 241);
            this._ulGliedmassen.Name = "_ulGliedmassen";
            this._ulGliedmassen.Size = new System.Drawing.Size(73, 13);
            this._ulGliedmassen.TabIndex = 50;
            this._ulGliedmassen.Text = "Gliedmaßen";
            // 
            // bHueftgelenkeU5UC1
            // 
            this.bHueftgelenkeU5UC1.Location = new System.Drawing.Point(6, 204);
            this.bHueftgelenkeU5UC1.Name = "bHueftgelenkeU5UC1";
            this.bHueftgelenkeU5UC1.Size = new System.Drawing.Size(210, 34);
            this.bHueftgelenkeU5UC1.TabIndex = 3;
            // 
            // bSchaedelU5UC1
            // 
            this.bSchaedelU5UC1.Location = new System.Drawing.Point(6, 45);
            this.bSchaedelU5UC1.Name = "bSchaedelU5UC1";
            this.bSchaedelU5UC1.Size = new System.Drawing.Size(210, 68);
            this.bSchaedelU5UC1.TabIndex = 1;
            // 
            // _ulBrustkorbWirbelsaeule
            // 
            this._ulBrustkorbWirbelsaeule.AutoSize = true;
            this._ulBrustkorbWirbelsaeule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBrustkorbWirbelsaeule.Location = new System.Drawing.Point(3, 121);
            this._ulBrustkorbWirbelsaeule.Name = "_ulBrustkorbWirbelsaeule";
            this._ulBrustkorbWirbelsaeule.Size = new System.Drawing.Size(133, 13);
            this._ulBrustkorbWirbelsaeule.TabIndex = 49;
            this._ulBrustkorbWirbelsaeule.Text = "Brustkorb/Wirbelsäule";
            // 
            // bBrustkorbU5UC1
            // 
            this.bBrustkorbU5UC1.Location = new System.Drawing.Point(6, 143);
            this.bBrustkorbU5UC1.Name = "bBrustkorbU5UC1";
            this.bBrustkorbU5UC1.Size = new System.Drawing.Size(210, 34);
            this.bBrustkorbU5UC1.TabIndex = 2;
            // 
            // _ulSchaedel
            // 
            this._ulSchaedel.AutoSize = true;
            this._ulSchaedel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSchaedel.Location = new System.Drawing.Point(3, 26);
            this._ulSchaedel.Name = "_ulSchaedel";
            this._ulSchaedel.Size = new System.Drawing.Size(53, 13);
            this._ulSchaedel.TabIndex = 48;
            this._ulSchaedel.Text = "Schädel";
            // 
            // bGliedmassenU5UC1
            // 
            this.bGliedmassenU5UC1.Location = new System.Drawing.Point(6, 264);
            this.bGliedmassenU5UC1.Name = "bGliedmassenU5UC1";
            this.bGliedmassenU5UC1.Size = new System.Drawing.Size(210, 34);
            this.bGliedmassenU5UC1.TabIndex = 4;
            // 
            // grpU5Sinnesorgane
            // 
            this.grpU5Sinnesorgane.Controls.Add(this.ultraExpandableGroupBoxPanel59);
            this.grpU5Sinnesorgane.Expanded = false;
            this.grpU5Sinnesorgane.ExpandedSize = new System.Drawing.Size(221, 183);
            this.grpU5Sinnesorgane.Location = new System.Drawing.Point(3, 165);
            this.grpU5Sinnesorgane.Name = "grpU5Sinnesorgane";
            this.grpU5Sinnesorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU5Sinnesorgane.TabIndex = 6;
            this.grpU5Sinnesorgane.Text = "Sinnesorgane";
            // 
            // ultraExpandableGroupBoxPanel59
            // 
            this.ultraExpandableGroupBoxPanel59.Controls.Add(this._ulAugen);
            this.ultraExpandableGroupBoxPanel59.Controls.Add(this._ulOhren);
            this.ultraExpandableGroupBoxPanel59.Controls.Add(this.bOhrenU5UC1);
            this.ultraExpandableGroupBoxPanel59.Controls.Add(this.bAugenU5UC1);
            this.ultraExpandableGroupBoxPanel59.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel59.Name = "ultraExpandableGroupBoxPanel59";
            this.ultraExpandableGroupBoxPanel59.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel59.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel59.Visible = false;
            // 
            // _ulAugen
            // 
            this._ulAugen.AutoSize = true;
            this._ulAugen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAugen.Location = new System.Drawing.Point(1, 7);
            this._ulAugen.Name = "_ulAugen";
            this._ulAugen.Size = new System.Drawing.Size(43, 13);
            this._ulAugen.TabIndex = 47;
            this._ulAugen.Text = "Augen";
            // 
            // _ulOhren
            // 
            this._ulOhren.AutoSize = true;
            this._ulOhren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOhren.Location = new System.Drawing.Point(1, 121);
            this._ulOhren.Name = "_ulOhren";
            this._ulOhren.Size = new System.Drawing.Size(41, 13);
            this._ulOhren.TabIndex = 45;
            this._ulOhren.Text = "Ohren";
            // 
            // bOhrenU5UC1
            // 
            this.bOhrenU5UC1.Location = new System.Drawing.Point(4, 143);
            this.bOhrenU5UC1.Name = "bOhrenU5UC1";
            this.bOhrenU5UC1.Size = new System.Drawing.Size(216, 17);
            this.bOhrenU5UC1.TabIndex = 1;
            // 
            // bAugenU5UC1
            // 
            this.bAugenU5UC1.Location = new System.Drawing.Point(4, 28);
            this.bAugenU5UC1.Name = "bAugenU5UC1";
            this.bAugenU5UC1.Size = new System.Drawing.Size(216, 85);
            this.bAugenU5UC1.TabIndex = 0;
            // 
            // grpU5Motorik
            // 
            this.grpU5Motorik.Controls.Add(this.ultraExpandableGroupBoxPanel60);
            this.grpU5Motorik.Expanded = false;
            this.grpU5Motorik.ExpandedSize = new System.Drawing.Size(221, 235);
            this.grpU5Motorik.Location = new System.Drawing.Point(3, 192);
            this.grpU5Motorik.Name = "grpU5Motorik";
            this.grpU5Motorik.Size = new System.Drawing.Size(221, 21);
            this.grpU5Motorik.TabIndex = 7;
            this.grpU5Motorik.Text = "Motorik und Nervensystem";
            // 
            // ultraExpandableGroupBoxPanel60
            // 
            this.ultraExpandableGroupBoxPanel60.Controls.Add(this.bMotorikU5UC1);
            this.ultraExpandableGroupBoxPanel60.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel60.Name = "ultraExpandableGroupBoxPanel60";
            this.ultraExpandableGroupBoxPanel60.Size = new System.Drawing.Size(215, 213);
            this.ultraExpandableGroupBoxPanel60.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel60.Visible = false;
            // 
            // bMotorikU5UC1
            // 
            this.bMotorikU5UC1.Location = new System.Drawing.Point(6, 5);
            this.bMotorikU5UC1.Name = "bMotorikU5UC1";
            this.bMotorikU5UC1.Size = new System.Drawing.Size(210, 204);
            this.bMotorikU5UC1.TabIndex = 0;
            // 
            // grpU5A
            // 
            this.grpU5A.Controls.Add(this.ultraExpandableGroupBoxPanel61);
            this.grpU5A.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU5A.Location = new System.Drawing.Point(1, 51);
            this.grpU5A.Name = "grpU5A";
            this.grpU5A.Size = new System.Drawing.Size(245, 405);
            this.grpU5A.TabIndex = 1;
            this.grpU5A.Text = "A Erfragte Befunde";
            // 
            // ultraExpandableGroupBoxPanel61
            // 
            this.ultraExpandableGroupBoxPanel61.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel61.Controls.Add(this.aErfragteBefundeU5UC1);
            this.ultraExpandableGroupBoxPanel61.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel61.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel61.Name = "ultraExpandableGroupBoxPanel61";
            this.ultraExpandableGroupBoxPanel61.Size = new System.Drawing.Size(239, 383);
            this.ultraExpandableGroupBoxPanel61.TabIndex = 0;
            // 
            // aErfragteBefundeU5UC1
            // 
            this.aErfragteBefundeU5UC1.Location = new System.Drawing.Point(6, 5);
            this.aErfragteBefundeU5UC1.Name = "aErfragteBefundeU5UC1";
            this.aErfragteBefundeU5UC1.Size = new System.Drawing.Size(215, 208);
            this.aErfragteBefundeU5UC1.TabIndex = 0;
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
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // U5BefundeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.untersuchungsstatusUC1);
            this.Controls.Add(this.grpU5C);
            this.Controls.Add(this.grpU5B);
            this.Controls.Add(this.grpU5A);
            this.Name = "U5BefundeUC";
            this.Size = new System.Drawing.Size(755, 457);
            ((System.ComponentModel.ISupportInitialize)(this.grpU5C)).EndInit();
            this.grpU5C.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel50.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU5B)).EndInit();
            this.grpU5B.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel52.ResumeLayout(false);
            this.flowLayoutPanelU5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Koerpermasse)).EndInit();
            this.grpU5Koerpermasse.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel53.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Haut)).EndInit();
            this.grpU5Haut.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel54.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Brustorgane)).EndInit();
            this.grpU5Brustorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel55.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel55.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Bauchorgane)).EndInit();
            this.grpU5Bauchorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel56.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Geschlechtsorgane)).EndInit();
            this.grpU5Geschlechtsorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel57.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Skelettsystem)).EndInit();
            this.grpU5Skelettsystem.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel58.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel58.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Sinnesorgane)).EndInit();
            this.grpU5Sinnesorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel59.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel59.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU5Motorik)).EndInit();
            this.grpU5Motorik.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel60.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU5A)).EndInit();
            this.grpU5A.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel61.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5C;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel50;
        private CErgaenzendeAngabenU5 cErgaenzendeAngabenU51;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5B;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel52;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5Koerpermasse;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel53;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5Haut;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel54;
        private BHautU5UC bHautU5UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5Brustorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel55;
        private BLungeU5UC bLungeU5UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5Bauchorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel56;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5Geschlechtsorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel57;
        private BGeschlechtsorganeU5UC bGeschlechtsorganeU5UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5Skelettsystem;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel58;
        private BSchaedelU5UC bSchaedelU5UC1;
        private BBrustkorbU5UC bBrustkorbU5UC1;
        private BGliedmassenU5UC bGliedmassenU5UC1;
        private BHueftgelenkeU5UC bHueftgelenkeU5UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5Sinnesorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel59;
        private BOhrenU5UC bOhrenU5UC1;
        private BAugenU5UC bAugenU5UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5Motorik;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel60;
        private BMotorikU5UC bMotorikU5UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU5A;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel61;
        private AErfragteBefundeU5UC aErfragteBefundeU5UC1;
        private BHalsU5UC bHalsU5UC1;
        private BBauchorganeU5UC bBauchorganeU5UC1;
        private BErhobeneBefundeU5UC bErhobeneBefundeU5UC1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelU5;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        private BSkelettsystemU5UC bSkelettsystemU5UC1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label _ulHalsHerz;
        private System.Windows.Forms.Label _ulLunge;
        private System.Windows.Forms.Label _ulHueftgelenke;
        private System.Windows.Forms.Label _ulGliedmassen;
        private System.Windows.Forms.Label _ulBrustkorbWirbelsaeule;
        private System.Windows.Forms.Label _ulSchaedel;
        private System.Windows.Forms.Label _ulAugen;
        private System.Windows.Forms.Label _ulOhren;
    }
}
