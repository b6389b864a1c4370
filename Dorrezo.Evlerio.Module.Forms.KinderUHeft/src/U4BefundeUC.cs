/*
 * Builds the input screen for the U4 findings. A status control sits at the top, above three
 * columns A, B and C, each in an expandable group box. Column B stacks eight collapsed sub-groups
 * that host the per-organ child controls. The constructor that takes a document points this
 * control's binding source, and every child control's own binding source and error provider, at
 * the one shared U4BO object. It also binds three status radio buttons and then sets
 * IsCheckActive. The defaults button clears IsCheckActive while SetU4BODefaults runs, then sets it
 * again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Zusammenfassung für U4BefundeUC.
    /// </summary>
    public class U4BefundeUC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Neue Instanz.
        /// </summary>
        public U4BefundeUC()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();

            // Hooks the status control's defaults button to the handler that resets the U4BO held
            // in bindingSource1.
            this.untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click +=
                new System.EventHandler(
                    this._btgbUntersuchungsstatusStandardwerte_Click);

        }

        /// <summary>
        /// Neue Instanz mit Datenbindung.
        /// </summary>
        /// <param name="doc"></param>
        public U4BefundeUC(KinderuntersuchungsheftBO doc)
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();

            // Replaces the designer's type-only DataSource, typeof(U4BO), with the live object.
            // The later cast to U4BO and the click handler both depend on this.
            this.bindingSource1.DataSource = doc.U4BOInstanz;
            // The error provider reads its messages through the same binding source, so its errors
            // follow the object bound here.
            this._errorProvider.DataSource = this.bindingSource1;

            // Each child control has its own bindingSource1 and _errorProvider. Giving all of them
            // the same U4BO instance means every section edits one shared object.
            this.aErfragteBefundeU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.aErfragteBefundeU4UC1._errorProvider.DataSource =
                this.aErfragteBefundeU4UC1.bindingSource1;

            // Each pair sets the child's data source first, so the error provider attaches to a
            // source that already holds the object.
            this.bAugenU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bAugenU4UC1._errorProvider.DataSource = this.bAugenU4UC1.bindingSource1;

            this.bBauchorganeU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bBauchorganeU4UC1._errorProvider.DataSource =
                this.bBauchorganeU4UC1.bindingSource1;

            this.bBrustkorbU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bBrustkorbU4UC1._errorProvider.DataSource =
                this.bBrustkorbU4UC1.bindingSource1;

            this.bErhobeneBefundeU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bErhobeneBefundeU4UC1._errorProvider.DataSource =
                this.bErhobeneBefundeU4UC1.bindingSource1;

            // The same two-step pattern as the other children; a new child control needs both
            // lines, or its errors are not shown.
            this.bGeschlechtsorganeU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bGeschlechtsorganeU4UC1._errorProvider.DataSource =
                this.bGeschlechtsorganeU4UC1.bindingSource1;

            this.bGliedmassenU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bGliedmassenU4UC1._errorProvider.DataSource =
                this.bGliedmassenU4UC1.bindingSource1;

            this.bHalsU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bHalsU4UC1._errorProvider.DataSource = this.bHalsU4UC1.bindingSource1;

            this.bHautU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bHautU4UC1._errorProvider.DataSource = this.bHautU4UC1.bindingSource1;

            this.bHueftgelenkeU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bHueftgelenkeU4UC1._errorProvider.DataSource =
                this.bHueftgelenkeU4UC1.bindingSource1;

            this.bLungeU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bLungeU4UC1._errorProvider.DataSource = this.bLungeU4UC1.bindingSource1;

            this.bMotorikU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bMotorikU4UC1._errorProvider.DataSource = this.bMotorikU4UC1.bindingSource1;

            this.bMundU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bMundU4UC1._errorProvider.DataSource = this.bMundU4UC1.bindingSource1;

            this.bOhrenU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bOhrenU4UC1._errorProvider.DataSource = this.bOhrenU4UC1.bindingSource1;

            this.bSchaedelU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.bSchaedelU4UC1._errorProvider.DataSource =
                this.bSchaedelU4UC1.bindingSource1;

            // Column C's control is bound to the same U4BO as columns A and B.
            this.cErgaenzendeAngabenU4UC1.bindingSource1.DataSource = doc.U4BOInstanz;
            this.cErgaenzendeAngabenU4UC1._errorProvider.DataSource =
                this.cErgaenzendeAngabenU4UC1.bindingSource1;



            #region DataBindings
            // This constructor does not chain to the parameterless one, so it wires the defaults
            // button itself.
            this.untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click +=
                new System.EventHandler(
                    this._btgbUntersuchungsstatusStandardwerte_Click);
            // The bound property is named by a string and resolved at runtime, so the compiler
            // will not catch a renamed property.
            this.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add(
                "Checked", doc.U4BOInstanz, "U4BOUntersuchungsstatusMit");
            // Mit, Ohne and Offen each bind Checked to a separate property of U4BO rather than to
            // one shared value.
            this.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add(
                "Checked", doc.U4BOInstanz, "U4BOUntersuchungsstatusOhne");
            this.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add(
                "Checked", doc.U4BOInstanz, "U4BOUntersuchungsstatusOffen");
            #endregion DataBindings

            ((U4BO)this.bindingSource1.DataSource).IsCheckActive = true;
        }

        /// <summary>
        /// Standardisiert.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btgbUntersuchungsstatusStandardwerte_Click(
            object sender, System.EventArgs e)
        {
            ((U4BO)this.bindingSource1.DataSource).IsCheckActive = false;
            ((U4BO)this.bindingSource1.DataSource).SetU4BODefaults();
            ((U4BO)this.bindingSource1.DataSource).IsCheckActive = true;
        }


        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owns bindingSource1. It is released
            // only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes bindingSource1, because that source was
                // created with this container.
                components.Dispose();
            }
            // The base class disposes the child controls added to Controls.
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
            this.grpU4C = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel31 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cErgaenzendeAngabenU4UC1 = new CErgaenzendeAngabenU4UC();
            this.grpU4B = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel41 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grpU4Koerpermasse = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel42 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bErhobeneBefundeU4UC1 = new BErhobeneBefundeU4UC();
            this.grpU4Haut = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel43 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHautU4UC1 = new BHautU4UC();
            this.grpU4Brustorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel44 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bLungeU4UC1 = new BLungeU4UC();
            this.bHalsU4UC1 = new BHalsU4UC();
            this._ulHalsHerz = new System.Windows.Forms.Label();
            this._ulLunge = new System.Windows.Forms.Label();
            this.grpU4Bauchorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel45 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bBauchorganeU4UC1 = new BBauchorganeU4UC();
            this.grpU4Geschlechtsorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel46 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bGeschlechtsorganeU4UC1 = new BGeschlechtsorganeU4UC();
            this.grpU4Skelettsystem = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel47 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bSchaedelU4UC1 = new BSchaedelU4UC();
            this.bHueftgelenkeU4UC1 = new BHueftgelenkeU4UC();
            this.bGliedmassenU4UC1 = new BGliedmassenU4UC();
            this.bBrustkorbU4UC1 = new BBrustkorbU4UC();
            this._ulHueftgelenke = new System.Windows.Forms.Label();
            this._ulSchaedel = new System.Windows.Forms.Label();
            this._ulGliedmassen = new System.Windows.Forms.Label();
            this._ulBrustkorbWirbelsaeule = new System.Windows.Forms.Label();
            this.grpU4Sinnesorgane = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel48 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ulOhren = new System.Windows.Forms.Label();
            this.bMundU4UC1 = new BMundU4UC();
            this.bOhrenU4UC1 = new BOhrenU4UC();
            this._ulMund = new System.Windows.Forms.Label();
            this.bAugenU4UC1 = new BAugenU4UC();
            this._ulAugen = new System.Windows.Forms.Label();
            this.grpU4Motorik = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel49 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bMotorikU4UC1 = new BMotorikU4UC();
            this.grpU4A = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel51 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.aErfragteBefundeU4UC1 = new AErfragteBefundeU4UC();
            this.untersuchungsstatusUC1 = new UntersuchungsstatusUC();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpU4C)).BeginInit();
            this.grpU4C.SuspendLayout();
            this.ultraExpandableGroupBoxPanel31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4B)).BeginInit();
            this.grpU4B.SuspendLayout();
            this.ultraExpandableGroupBoxPanel41.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Koerpermasse)).BeginInit();
            this.grpU4Koerpermasse.SuspendLayout();
            this.ultraExpandableGroupBoxPanel42.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Haut)).BeginInit();
            this.grpU4Haut.SuspendLayout();
            this.ultraExpandableGroupBoxPanel43.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Brustorgane)).BeginInit();
            this.grpU4Brustorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel44.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Bauchorgane)).BeginInit();
            this.grpU4Bauchorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel45.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Geschlechtsorgane)).BeginInit();
            this.grpU4Geschlechtsorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Skelettsystem)).BeginInit();
            this.grpU4Skelettsystem.SuspendLayout();
            this.ultraExpandableGroupBoxPanel47.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Sinnesorgane)).BeginInit();
            this.grpU4Sinnesorgane.SuspendLayout();
            this.ultraExpandableGroupBoxPanel48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Motorik)).BeginInit();
            this.grpU4Motorik.SuspendLayout();
            this.ultraExpandableGroupBoxPanel49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4A)).BeginInit();
            this.grpU4A.SuspendLayout();
            this.ultraExpandableGroupBoxPanel51.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpU4C
            // 
            this.grpU4C.Controls.Add(this.ultraExpandableGroupBoxPanel31);
            this.grpU4C.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU4C.Location = new System.Drawing.Point(498, 51);
            this.grpU4C.Name = "grpU4C";
            this.grpU4C.Size = new System.Drawing.Size(250, 405);
            this.grpU4C.TabIndex = 3;
            this.grpU4C.Text = "C Ergänzende Angaben";
            // 
            // ultraExpandableGroupBoxPanel31
            // 
            this.ultraExpandableGroupBoxPanel31.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel31.Controls.Add(this.cErgaenzendeAngabenU4UC1);
            this.ultraExpandableGroupBoxPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel31.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel31.Name = "ultraExpandableGroupBoxPanel31";
            this.ultraExpandableGroupBoxPanel31.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel31.TabIndex = 0;
            // 
            // cErgaenzendeAngabenU4UC1
            // 
            this.cErgaenzendeAngabenU4UC1.Location = new System.Drawing.Point(6, 5);
            this.cErgaenzendeAngabenU4UC1.Name = "cErgaenzendeAngabenU4UC1";
            this.cErgaenzendeAngabenU4UC1.Size = new System.Drawing.Size(225, 237);
            this.cErgaenzendeAngabenU4UC1.TabIndex = 0;
            // 
            // grpU4B
            // 
            this.grpU4B.Controls.Add(this.ultraExpandableGroupBoxPanel41);
            this.grpU4B.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU4B.Location = new System.Drawing.Point(247, 51);
            this.grpU4B.Name = "grpU4B";
            this.grpU4B.Size = new System.Drawing.Size(250, 405);
            this.grpU4B.TabIndex = 2;
            this.grpU4B.Text = "B Erhobene Befunde";
            // 
            // ultraExpandableGroupBoxPanel41
            // 
            this.ultraExpandableGroupBoxPanel41.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel41.Controls.Add(this.flowLayoutPanel1);
            this.ultraExpandableGroupBoxPanel41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel41.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel41.Name = "ultraExpandableGroupBoxPanel41";
            this.ultraExpandableGroupBoxPanel41.Size = new System.Drawing.Size(244, 383);
            this.ultraExpandableGroupBoxPanel41.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.grpU4Koerpermasse);
            this.flowLayoutPanel1.Controls.Add(this.grpU4Haut);
            this.flowLayoutPanel1.Controls.Add(this.grpU4Brustorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU4Bauchorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU4Geschlechtsorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU4Skelettsystem);
            this.flowLayoutPanel1.Controls.Add(this.grpU4Sinnesorgane);
            this.flowLayoutPanel1.Controls.Add(this.grpU4Motorik);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(244, 382);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // grpU4Koerpermasse
            // 
            this.grpU4Koerpermasse.Controls.Add(this.ultraExpandableGroupBoxPanel42);
            this.grpU4Koerpermasse.Expanded = false;
            this.grpU4Koerpermasse.ExpandedSize = new System.Drawing.Size(221, 64);
            this.grpU4Koerpermasse.Location = new System.Drawing.Point(3, 3);
            this.grpU4Koerpermasse.Name = "grpU4Koerpermasse";
            this.grpU4Koerpermasse.Size = new System.Drawing.Size(221, 21);
            this.grpU4Koerpermasse.TabIndex = 0;
            this.grpU4Koerpermasse.Text = "Körpermaße";
            // 
            // ultraExpandableGroupBoxPanel42
            // 
            this.ultraExpandableGroupBoxPanel42.Controls.Add(this.bErhobeneBefundeU4UC1);
            this.ultraExpandableGroupBoxPanel42.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel42.Name = "ultraExpandableGroupBoxPanel42";
            this.ultraExpandableGroupBoxPanel42.Size = new System.Drawing.Size(219, 42);
            this.ultraExpandableGroupBoxPanel42.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel42.Visible = false;
            // 
            // bErhobeneBefundeU4UC1
            // 
            this.bErhobeneBefundeU4UC1.Location = new System.Drawing.Point(6, 5);
            this.bErhobeneBefundeU4UC1.Name = "bErhobeneBefundeU4UC1";
            this.bErhobeneBefundeU4UC1.Size = new System.Drawing.Size(210, 34);
            this.bErhobeneBefundeU4UC1.TabIndex = 0;
            // 
            // grpU4Haut
            // 
            this.grpU4Haut.Controls.Add(this.ultraExpandableGroupBoxPanel43);
            this.grpU4Haut.Expanded = false;
            this.grpU4Haut.ExpandedSize = new System.Drawing.Size(221, 153);
            this.grpU4Haut.Location = new System.Drawing.Point(3, 30);
            this.grpU4Haut.Name = "grpU4Haut";
            this.grpU4Haut.Size = new System.Drawing.Size(221, 21);
            this.grpU4Haut.TabIndex = 1;
            this.grpU4Haut.Text = "Haut";
            // 
            // ultraExpandableGroupBoxPanel43
            // 
            this.ultraExpandableGroupBoxPanel43.Controls.Add(this.bHautU4UC1);
            this.ultraExpandableGroupBoxPanel43.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel43.Name = "ultraExpandableGroupBoxPanel43";
            this.ultraExpandableGroupBoxPanel43.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel43.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel43.Visible = false;
            // 
            // bHautU4UC1
            // 
            this.bHautU4UC1.Location = new System.Drawing.Point(6, 5);
            this.bHautU4UC1.Name = "bHautU4UC1";
            this.bHautU4UC1.Size = new System.Drawing.Size(210, 119);
            this.bHautU4UC1.TabIndex = 0;
            // 
            // grpU4Brustorgane
            // 
            this.grpU4Brustorgane.Controls.Add(this.ultraExpandableGroupBoxPanel44);
            this.grpU4Brustorgane.Expanded = false;
            this.grpU4Brustorgane.ExpandedSize = new System.Drawing.Size(221, 239);
            this.grpU4Brustorgane.Location = new System.Drawing.Point(3, 57);
            this.grpU4Brustorgane.Name = "grpU4Brustorgane";
            this.grpU4Brustorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU4Brustorgane.TabIndex = 2;
            this.grpU4Brustorgane.Text = "Brustorgane";
            // 
            // ultraExpandableGroupBoxPanel44
            // 
            this.ultraExpandableGroupBoxPanel44.Controls.Add(this.bLungeU4UC1);
            this.ultraExpandableGroupBoxPanel44.Controls.Add(this.bHalsU4UC1);
            this.ultraExpandableGroupBoxPanel44.Controls.Add(this._ulHalsHerz);
            this.ultraExpandableGroupBoxPanel44.Controls.Add(this._ulLunge);
            this.ultraExpandableGroupBoxPanel44.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel44.Name = "ultraExpandableGroupBoxPanel44";
            this.ultraExpandableGroupBoxPanel44.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel44.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel44.Visible = false;
            // 
            // bLungeU4UC1
            // 
            this.bLungeU4UC1.Location = new System.Drawing.Point(6, 171);
            this.bLungeU4UC1.Margin = new System.Windows.Forms.Padding(0);
            this.bLungeU4UC1.Name = "bLungeU4UC1";
            this.bLungeU4UC1.Size = new System.Drawing.Size(210, 34);
            this.bLungeU4UC1.TabIndex = 1;
            // 
            // bHalsU4UC1
            // 
            this.bHalsU4UC1.Location = new System.Drawing.Point(6, 21);
            this.bHalsU4UC1.Name = "bHalsU4UC1";
            this.bHalsU4UC1.Size = new System.Drawing.Size(210, 126);
            this.bHalsU4UC1.TabIndex = 0;
            // 
            // _ulHalsHerz
            // 
            this._ulHalsHerz.AutoSize = true;
            this._ulHalsHerz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHalsHerz.Location = new System.Drawing.Point(3, 4);
            this._ulHalsHerz.Name = "_ulHalsHerz";
            this._ulHalsHerz.Size = new System.Drawing.Size(64, 13);
            this._ulHalsHerz.TabIndex = 25;
            this._ulHalsHerz.Text = "Hals/Herz";
            // 
            // _ulLunge
            // 
            this._ulLunge.AutoSize = true;
            this._ulLunge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLunge.Location = new System.Drawing.Point(3, 150);
            this._ulLunge.Name = "_ulLunge";
            this._ulLunge.Size = new System.Drawing.Size(42, 13);
            this._ulLunge.TabIndex = 26;
            this._ulLunge.Text = "Lunge";
            // 
            // grpU4Bauchorgane
            // 
            this.grpU4Bauchorgane.Controls.Add(this.ultraExpandableGroupBoxPanel45);
            this.grpU4Bauchorgane.Expanded = false;
            this.grpU4Bauchorgane.ExpandedSize = new System.Drawing.Size(221, 101);
            this.grpU4Bauchorgane.Location = new System.Drawing.Point(3, 84);
            this.grpU4Bauchorgane.Name = "grpU4Bauchorgane";
            this.grpU4Bauchorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU4Bauchorgane.TabIndex = 3;
            this.grpU4Bauchorgane.Text = "Bauchorgane";
            // 
            // ultraExpandableGroupBoxPanel45
            // 
            this.ultraExpandableGroupBoxPanel45.Controls.Add(this.bBauchorganeU4UC1);
            this.ultraExpandableGroupBoxPanel45.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel45.Name = "ultraExpandableGroupBoxPanel45";
            this.ultraExpandableGroupBoxPanel45.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel45.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel45.Visible = false;
            // 
            // bBauchorganeU4UC1
            // 
            this.bBauchorganeU4UC1.Location = new System.Drawing.Point(6, 5);
            this.bBauchorganeU4UC1.Name = "bBauchorganeU4UC1";
            this.bBauchorganeU4UC1.Size = new System.Drawing.Size(210, 68);
            this.bBauchorganeU4UC1.TabIndex = 0;
            // 
            // grpU4Geschlechtsorgane
            // 
            this.grpU4Geschlechtsorgane.Controls.Add(this.ultraExpandableGroupBoxPanel46);
            this.grpU4Geschlechtsorgane.Expanded = false;
            this.grpU4Geschlechtsorgane.ExpandedSize = new System.Drawing.Size(221, 60);
            this.grpU4Geschlechtsorgane.Location = new System.Drawing.Point(3, 111);
            this.grpU4Geschlechtsorgane.Name = "grpU4Geschlechtsorgane";
            this.grpU4Geschlechtsorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU4Geschlechtsorgane.TabIndex = 4;
            this.grpU4Geschlechtsorgane.Text = "Geschlechtsorgane";
            // 
            // ultraExpandableGroupBoxPanel46
            // 
            this.ultraExpandableGroupBoxPanel46.Controls.Add(this.bGeschlechtsorganeU4UC1);
            this.ultraExpandableGroupBoxPanel46.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel46.Name = "ultraExpandableGroupBoxPanel46";
            this.ultraExpandableGroupBoxPanel46.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel46.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel46.Visible = false;
            // 
            // bGeschlechtsorganeU4UC1
            // 
            this.bGeschlechtsorganeU4UC1.Location = new System.Drawing.Point(6, 5);
            this.bGeschlechtsorganeU4UC1.Name = "bGeschlechtsorganeU4UC1";
            this.bGeschlechtsorganeU4UC1.Size = new System.Drawing.Size(210, 34);
            this.bGeschlechtsorganeU4UC1.TabIndex = 0;
            // 
            // grpU4Skelettsystem
            // 
            this.grpU4Skelettsystem.Controls.Add(this.ultraExpandableGroupBoxPanel47);
            this.grpU4Skelettsystem.Expanded = false;
            this.grpU4Skelettsystem.ExpandedSize = new System.Drawing.Size(221, 304);
            this.grpU4Skelettsystem.Location = new System.Drawing.Point(3, 138);
            this.grpU4Skelettsystem.Name = "grpU4Skelettsystem";
            this.grpU4Skelettsystem.Size = new System.Drawing.Size(221, 21);
            this.grpU4Skelettsystem.TabIndex = 5;
            this.grpU4Skelettsystem.Text = "Skelettsystem";
            // 
            // ultraExpandableGroupBoxPanel47
            // 
            this.ultraExpandableGroupBoxPanel47.Controls.Add(this.bSchaedelU4UC1);
            this.ultraExpandableGroupBoxPanel47.Controls.Add(this.bHueftgelenkeU4UC1);
            this.ultraExpandableGroupBoxPanel47.Controls.Add(this.bGliedmassenU4UC1);
            this.ultraExpandableGroupBoxPanel47.Controls.Add(this.bBrustkorbU4UC1);
            this.ultraExpandableGroupBoxPanel47.Controls.Add(this._ulHueftgelenke);
            this.ultraExpandableGroupBoxPanel47.Controls.Add(this._ulSchaedel);
            this.ultraExpandableGroupBoxPanel47.Controls.Add(this._ulGliedmassen);
            this.ultraExpandableGroupBoxPanel47.Controls.Add(this._ulBrustkorbWirbelsaeule);
            this.ultraExpandableGroupBoxPanel47.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel47.Name = "ultraExpandableGroupBoxPanel47";
            this.ultraExpandableGroupBoxPanel47.Size = new System.Drawing.Size(219, 282);
            this.ultraExpandableGroupBoxPanel47.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel47.Visible = false;
            // 
            // bSchaedelU4UC1
            // 
            this.bSchaedelU4UC1.Location = new System.Drawing.Point(6, 22);
            this.bSchaedelU4UC1.Name = "bSchaedelU4UC1";
            this.bSchaedelU4UC1.Size = new System.Drawing.Size(210, 68);
            this.bSchaedelU4UC1.TabIndex = 0;
            // 
            // bHueftgelenkeU4UC1
            // 
            this.bHueftgelenkeU4UC1.Location = new System.Drawing.Point(6, 175);
            this.bHueftgelenkeU4UC1.Name = "bHueftgelenkeU4UC1";
            this.bHueftgelenkeU4UC1.Size = new System.Drawing.Size(210, 34);
            this.bHueftgelenkeU4UC1.TabIndex = 2;
            // 
            // bGliedmassenU4UC1
            // 
            this.bGliedmassenU4UC1.Location = new System.Drawing.Point(6, 228);
            this.bGliedmassenU4UC1.Name = "bGliedmassenU4UC1";
            this.bGliedmassenU4UC1.Size = new System.Drawing.Size(210, 51);
            this.bGliedmassenU4UC1.TabIndex = 3;
            // 
            // bBrustkorbU4UC1
            // 
            this.bBrustkorbU4UC1.Location = new System.Drawing.Point(6, 115);
            this.bBrustkorbU4UC1.Name = "bBrustkorbU4UC1";
            this.bBrustkorbU4UC1.Size = new System.Drawing.Size(210, 34);
            this.bBrustkorbU4UC1.TabIndex = 1;
            // 
            // _ulHueftgelenke
            // 
            this._ulHueftgelenke.AutoSize = true;
            this._ulHueftgelenke.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHueftgelenke.Location = new System.Drawing.Point(5, 156);
            this._ulHueftgelenke.Name = "_ulHueftgelenke";
            this._ulHueftgelenke.Size = new System.Drawing.Size(76, 13);
            this._ulHueftgelenke.TabIndex = 30;
            this._ulHueftgelenke.Text = "Hüftgelenke";
            // 
            // _ulSchaedel
            // 
            this._ulSchaedel.AutoSize = true;
            this._ulSchaedel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSchaedel.Location = new System.Drawing.Point(3, 5);
            this._ulSchaedel.Name = "_ulSchaedel";
            this._ulSchaedel.Size = new System.Drawing.Size(53, 13);
            this._ulSchaedel.TabIndex = 27;
            this._ulSchaedel.Text = "Schädel";
            // 
            // _ulGliedmassen
            // 
            this._ulGliedmassen.AutoSize = true;
            this._ulGliedmassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulGliedmassen.Location = new System.Drawing.Point(3, 209);
            this._ulGliedmassen.Name = "_ulGliedmassen";
            this._ulGliedmassen.Size = new System.Drawing.Size(73, 13);
            this._ulGliedmassen.TabIndex = 29;
            this._ulGliedmassen.Text = "Gliedmaßen";
            // 
            // _ulBrustkorbWirbelsaeule
            // 
            this._ulBrustkorbWirbelsaeule.AutoSize = true;
            this._ulBrustkorbWirbelsaeule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBrustkorbWirbelsaeule.Location = new System.Drawing.Point(3, 95);
            this._ulBrustkorbWirbelsaeule.Name = "_ulBrustkorbWirbelsaeule";
            this._ulBrustkorbWirbelsaeule.Size = new System.Drawing.Size(133, 13);
            this._ulBrustkorbWirbelsaeule.TabIndex = 28;
            this._ulBrustkorbWirbelsaeule.Text = "Brustkorb/Wirbelsäule";
            // 
            // grpU4Sinnesorgane
            // 
            this.grpU4Sinnesorgane.Controls.Add(this.ultraExpandableGroupBoxPanel48);
            this.grpU4Sinnesorgane.Expanded = false;
            this.grpU4Sinnesorgane.ExpandedSize = new System.Drawing.Size(221, 189);
            this.grpU4Sinnesorgane.Location = new System.Drawing.Point(3, 165);
            this.grpU4Sinnesorgane.Name = "grpU4Sinnesorgane";
            this.grpU4Sinnesorgane.Size = new System.Drawing.Size(221, 21);
            this.grpU4Sinnesorgane.TabIndex = 6;
            this.grpU4Sinnesorgane.Text = "Sinnesorgane";
            // 
            // ultraExpandableGroupBoxPanel48
            // 
            this.ultraExpandableGroupBoxPanel48.Controls.Add(this._ulOhren);
            this.ultraExpandableGroupBoxPanel48.Controls.Add(this.bMundU4UC1);
            this.ultraExpandableGroupBoxPanel48.Controls.Add(this.bOhrenU4UC1);
            this.ultraExpandableGroupBoxPanel48.Controls.Add(this._ulMund);
            this.ultraExpandableGroupBoxPanel48.Controls.Add(this.bAugenU4UC1);
            this.ultraExpandableGroupBoxPanel48.Controls.Add(this._ulAugen);
            this.ultraExpandableGroupBoxPanel48.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel48.Name = "ultraExpandableGroupBoxPanel48";
            this.ultraExpandableGroupBoxPanel48.Size = new System.Drawing.Size(219, 167);
            this.ultraExpandableGroupBoxPanel48.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel48.Visible = false;
            // 
            // _ulOhren
            // 
            this._ulOhren.AutoSize = true;
            this._ulOhren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOhren.Location = new System.Drawing.Point(3, 121);
            this._ulOhren.Name = "_ulOhren";
            this._ulOhren.Size = new System.Drawing.Size(41, 13);
            this._ulOhren.TabIndex = 34;
            this._ulOhren.Text = "Ohren";
            // 
            // bMundU4UC1
            // 
            this.bMundU4UC1.Location = new System.Drawing.Point(6, 95);
            this.bMundU4UC1.Name = "bMundU4UC1";
            this.bMundU4UC1.Size = new System.Drawing.Size(210, 23);
            this.bMundU4UC1.TabIndex = 1;
            // 
            // bOhrenU4UC1
            // 
            this.bOhrenU4UC1.Location = new System.Drawing.Point(6, 144);
            this.bOhrenU4UC1.Name = "bOhrenU4UC1";
            this.bOhrenU4UC1.Size = new System.Drawing.Size(210, 17);
            this.bOhrenU4UC1.TabIndex = 2;
            // 
            // _ulMund
            // 
            this._ulMund.AutoSize = true;
            this._ulMund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulMund.Location = new System.Drawing.Point(3, 76);
            this._ulMund.Name = "_ulMund";
            this._ulMund.Size = new System.Drawing.Size(38, 13);
            this._ulMund.TabIndex = 33;
            this._ulMund.Text = "Mund";
            // 
            // bAugenU4UC1
            // 
            this.bAugenU4UC1.Location = new System.Drawing.Point(6, 22);
            this.bAugenU4UC1.Name = "bAugenU4UC1";
            this.bAugenU4UC1.Size = new System.Drawing.Size(210, 51);
            this.bAugenU4UC1.TabIndex = 0;
            // 
            // _ulAugen
            // 
            this._ulAugen.AutoSize = true;
            this._ulAugen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAugen.Location = new System.Drawing.Point(3, 5);
            this._ulAugen.Name = "_ulAugen";
            this._ulAugen.Size = new System.Drawing.Size(43, 13);
            this._ulAugen.TabIndex = 31;
            this._ulAugen.Text = "Augen";
            // 
            // grpU4Motorik
            // 
            this.grpU4Motorik.Controls.Add(this.ultraExpandableGroupBoxPanel49);
            this.grpU4Motorik.Expanded = false;
            this.grpU4Motorik.ExpandedSize = new System.Drawing.Size(221, 162);
            this.grpU4Motorik.Location = new System.Drawing.Point(3, 192);
            this.grpU4Motorik.Name = "grpU4Motorik";
            this.grpU4Motorik.Size = new System.Drawing.Size(221, 21);
            this.grpU4Motorik.TabIndex = 7;
            this.grpU4Motorik.Text = "Motorik und Nervensystem";
            // 
            // ultraExpandableGroupBoxPanel49
            // 
            this.ultraExpandableGroupBoxPanel49.Controls.Add(this.bMotorikU4UC1);
            this.ultraExpandableGroupBoxPanel49.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel49.Name = "ultraExpandableGroupBoxPanel49";
            this.ultraExpandableGroupBoxPanel49.Size = new System.Drawing.Size(219, 140);
            this.ultraExpandableGroupBoxPanel49.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel49.Visible = false;
            // 
            // bMotorikU4UC1
            // 
            this.bMotorikU4UC1.Location = new System.Drawing.Point(6, 4);
            this.bMotorikU4UC1.Name = "bMotorikU4UC1";
            this.bMotorikU4UC1.Size = new System.Drawing.Size(210, 135);
            this.bMotorikU4UC1.TabIndex = 0;
            // 
            // grpU4A
            // 
            this.grpU4A.Controls.Add(this.ultraExpandableGroupBoxPanel51);
            this.grpU4A.ExpandedSize = new System.Drawing.Size(256, 556);
            this.grpU4A.Location = new System.Drawing.Point(1, 51);
            this.grpU4A.Name = "grpU4A";
            this.grpU4A.Size = new System.Drawing.Size(245, 405);
            this.grpU4A.TabIndex = 1;
            this.grpU4A.Text = "A Erfragte Befunde";
            // 
            // ultraExpandableGroupBoxPanel51
            // 
            this.ultraExpandableGroupBoxPanel51.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel51.Controls.Add(this.aErfragteBefundeU4UC1);
            this.ultraExpandableGroupBoxPanel51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel51.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel51.Name = "ultraExpandableGroupBoxPanel51";
            this.ultraExpandableGroupBoxPanel51.Size = new System.Drawing.Size(239, 383);
            this.ultraExpandableGroupBoxPanel51.TabIndex = 0;
            // 
            // aErfragteBefundeU4UC1
            // 
            this.aErfragteBefundeU4UC1.Location = new System.Drawing.Point(6, 5);
            this.aErfragteBefundeU4UC1.Name = "aErfragteBefundeU4UC1";
            this.aErfragteBefundeU4UC1.Size = new System.Drawing.Size(220, 136);
            this.aErfragteBefundeU4UC1.TabIndex = 0;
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
            this.bindingSource1.DataSource = typeof(U4BO);
            // 
            // U4BefundeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.untersuchungsstatusUC1);
            this.Controls.Add(this.grpU4C);
            this.Controls.Add(this.grpU4B);
            this.Controls.Add(this.grpU4A);
            this.Name = "U4BefundeUC";
            this.Size = new System.Drawing.Size(755, 457);
            ((System.ComponentModel.ISupportInitialize)(this.grpU4C)).EndInit();
            this.grpU4C.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel31.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU4B)).EndInit();
            this.grpU4B.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel41.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Koerpermasse)).EndInit();
            this.grpU4Koerpermasse.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel42.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Haut)).EndInit();
            this.grpU4Haut.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel43.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Brustorgane)).EndInit();
            this.grpU4Brustorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel44.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel44.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Bauchorgane)).EndInit();
            this.grpU4Bauchorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel45.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Geschlechtsorgane)).EndInit();
            this.grpU4Geschlechtsorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel46.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Skelettsystem)).EndInit();
            this.grpU4Skelettsystem.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel47.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel47.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Sinnesorgane)).EndInit();
            this.grpU4Sinnesorgane.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel48.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel48.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpU4Motorik)).EndInit();
            this.grpU4Motorik.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel49.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpU4A)).EndInit();
            this.grpU4A.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel51.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Column C is placed at x=498, to the right of column B at 247 and column A at 1. All
        /// three columns are 405 high.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4C;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel31;
        private CErgaenzendeAngabenU4UC cErgaenzendeAngabenU4UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4B;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel41;
        /// <summary>
        /// Skelettsystem starts collapsed at a height of 21. Expanded, it grows to 304 to show the
        /// skull, chest, hip and limb controls.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4Skelettsystem;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel47;
        /// <summary>
        /// Körpermaße starts collapsed. While a group is collapsed, its content panel sits hidden
        /// at -10000, -10000.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4Koerpermasse;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel42;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4Haut;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel43;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4Brustorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel44;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4Bauchorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel45;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4Geschlechtsorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel46;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4Sinnesorgane;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel48;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4Motorik;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel49;
        /// <summary>
        /// Bound in the document constructor like the other per-organ controls.
        /// </summary>
        private BMotorikU4UC bMotorikU4UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpU4A;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel51;
        /// <summary>
        /// Column A's only content control, bound to the same U4BO as the others.
        /// </summary>
        private AErfragteBefundeU4UC aErfragteBefundeU4UC1;
        private BErhobeneBefundeU4UC bErhobeneBefundeU4UC1;
        private BAugenU4UC bAugenU4UC1;
        private BHueftgelenkeU4UC bHueftgelenkeU4UC1;
        private BGliedmassenU4UC bGliedmassenU4UC1;
        private BBrustkorbU4UC bBrustkorbU4UC1;
        private BOhrenU4UC bOhrenU4UC1;
        private BHautU4UC bHautU4UC1;
        private BLungeU4UC bLungeU4UC1;
        private BHalsU4UC bHalsU4UC1;
        private BBauchorganeU4UC bBauchorganeU4UC1;
        private BGeschlechtsorganeU4UC bGeschlechtsorganeU4UC1;
        private BSchaedelU4UC bSchaedelU4UC1;
        private BMundU4UC bMundU4UC1;
        /// <summary>
        /// Stacks the eight sub-groups top-down without wrapping. Expanding one pushes the later
        /// groups down, and AutoScroll then provides a scrollbar.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// The status control's defaults button and its three radio buttons are reached here as
        /// fields for event wiring and data binding.
        /// </summary>
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        /// <summary>
        /// The designer sets this to typeof(U4BO). The click handler casts DataSource to U4BO, so
        /// it needs the instance that the document constructor assigns.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;


        /// <summary>
        /// Ohren.
        /// </summary>
        private System.Windows.Forms.Label _ulOhren;

        /// <summary>
        /// Mund.
        /// </summary>
        private System.Windows.Forms.Label _ulMund;

        /// <summary>
        /// Augen.
        /// </summary>
        private System.Windows.Forms.Label _ulAugen;


        /// <summary>
        /// Hüftgelenke.
        /// </summary>
        private System.Windows.Forms.Label _ulHueftgelenke;

        /// <summary>
        /// Schädel.
        /// </summary>
        private System.Windows.Forms.Label _ulSchaedel;

        /// <summary>
        /// Gliedmaßen.
        /// </summary>
        private System.Windows.Forms.Label _ulGliedmassen;

        /// <summary>
        /// Brustkorb/Wirbelsäule.
        /// </summary>
        private System.Windows.Forms.Label _ulBrustkorbWirbelsaeule;


        /// <summary>
        /// Lunge.
        /// </summary>
        private System.Windows.Forms.Label _ulLunge;

        /// <summary>
        /// Hals/Herz.
        /// </summary>
        private System.Windows.Forms.Label _ulHalsHerz;

    }
}
