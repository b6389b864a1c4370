/*
 * A WinForms control that lays out the U8 examination form. A status bar sits on top, with three
 * expandable columns below it: A "Erfragte Befunde", B "Erhobene Befunde" and C "Ergänzende
 * Angaben". Column B splits into collapsible organ sections. The document constructor points this
 * control's binding source, and every child section's own binding source and error provider, at
 * one shared U8BO instance, so all sections edit the same object. The status bar's radio buttons
 * bind to three status properties, and its defaults button resets that object while checking is
 * paused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Module.Forms.KinderUHeft;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Inherits _errorProvider from ErrorProviderControl; the document constructor points it at
    /// bindingSource1.
    /// </summary>
    public class U8BefundeUC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Owns bindingSource1, which is added through BindingSource(components), and is released
        /// in Dispose.
        /// </summary>
        private IContainer components;
        private UltraExpandableGroupBox grpU8C;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel95;
        private CErgaenzendeAngabenU8UC cErgaenzendeAngabenU8UC1;
        private UltraExpandableGroupBox grpU8B;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel96;
        private UltraExpandableGroupBox grpU8Koerpermasse;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel97;
        private BErhobeneBefundeU8UC bErhobeneBefundeU8UC1;
        private UltraExpandableGroupBox grpU8Haut;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel98;
        private BHautU8UC bHautU8UC1;
        private UltraExpandableGroupBox grpU8Brustorgane;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel99;
        private BLungeU8UC bLungeU8UC1;
        private BHalsU8UC bHalsU8UC1;
        private UltraExpandableGroupBox grpU8Bauchorgane;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel100;
        private BBauchorganeU8UC bBauchorganeU8UC1;
        private UltraExpandableGroupBox grpU8Geschlechtsorgane;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel101;
        private BGeschlechtsorganeU8UC bGeschlechtsorganeU8UC1;
        private UltraExpandableGroupBox grpU8Skelettsystem;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel102;
        private BGliedmassenU8UC bGliedmassenU8UC2;
        private BBrustkorbU8UC bBrustkorbU8UC2;
        private UltraExpandableGroupBox grpU8Sinnesorgane;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel103;
        private BOhrenU8UC bOhrenU8UC1;
        private BNaseU8UC bNaseU8UC1;
        private BMundU8UC bMundU8UC1;
        private BAugenU8UC bAugenU8UC1;
        private UltraExpandableGroupBox grpU8Motorik;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel104;
        private UltraExpandableGroupBox grpU8A;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel105;
        private AErfragteBefundeU8UC aErfragteBefundeU8UC1;
        private FlowLayoutPanel flowLayoutPanelU8;
        private BMotorikU8UC bMotorikU8UC1;
        /// <summary>
        /// Declared as BSchaedelU8UC and placed under the Schädel label in the Skelettsystem group.
        /// </summary>
        private BSchaedelU8UC bSkelettsystemU8UC1;
        /// <summary>
        /// Holds the Harn section inside column B's flow panel.
        /// </summary>
        private UltraExpandableGroupBox ultraExpandableGroupBox1;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private BHarnU8UC bHarnU8UC1;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        /// <summary>
        /// The designer sets DataSource to typeof(U8BO) for its schema. The document constructor
        /// replaces it with the live U8BO that the click handler casts.
        /// </summary>
        private BindingSource bindingSource1;
        /// <summary>
        /// The bold labels are headings inside panels that stack more than one section control.
        /// </summary>
        private Label _ulHalsHerz;
        private Label _ulLunge;
        private Label _ulGliedmassen;
        private Label _ulBrustkorbWirbelsaeule;
        private Label _ulSchaedel;
        private Label _ulAugen;
        private Label _ulMund;
        private Label _ulOhren;
        private Label _ulNase;

        /// <summary>
        /// Builds the layout and wires the defaults button, but binds no data.
        /// </summary>
        public U8BefundeUC()
        {
            InitializeComponent();

            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click +=
                _btgbUntersuchungsstatusStandardwerte_Click;
        }

        /// <summary>
        /// Every section and the status radio buttons share doc.U8BOInstanz, so an edit in one
        /// section is visible to the others through that object.
        /// </summary>
        public U8BefundeUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();

            bindingSource1.DataSource = doc.U8BOInstanz;
            _errorProvider.DataSource = bindingSource1;

            // Each child section needs both assignments. Its error provider reads its own binding
            // source, so the source is set first and then handed to the provider.
            aErfragteBefundeU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            aErfragteBefundeU8UC1._errorProvider.DataSource = aErfragteBefundeU8UC1.bindingSource1;
            bAugenU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bAugenU8UC1._errorProvider.DataSource = bAugenU8UC1.bindingSource1;
            bBauchorganeU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bBauchorganeU8UC1._errorProvider.DataSource = bBauchorganeU8UC1.bindingSource1;
            bBrustkorbU8UC2.bindingSource1.DataSource = doc.U8BOInstanz;
            bBrustkorbU8UC2._errorProvider.DataSource = bBrustkorbU8UC2.bindingSource1;
            bErhobeneBefundeU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bErhobeneBefundeU8UC1._errorProvider.DataSource = bErhobeneBefundeU8UC1.bindingSource1;
            bGeschlechtsorganeU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bGeschlechtsorganeU8UC1._errorProvider.DataSource = bGeschlechtsorganeU8UC1.bindingSource1;
            bGliedmassenU8UC2.bindingSource1.DataSource = doc.U8BOInstanz;
            bGliedmassenU8UC2._errorProvider.DataSource = bGliedmassenU8UC2.bindingSource1;
            bHalsU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bHalsU8UC1._errorProvider.DataSource = bHalsU8UC1.bindingSource1;
            bHarnU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bHarnU8UC1._errorProvider.DataSource = bHarnU8UC1.bindingSource1;
            bHautU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bHautU8UC1._errorProvider.DataSource = bHautU8UC1.bindingSource1;
            bLungeU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bLungeU8UC1._errorProvider.DataSource = bLungeU8UC1.bindingSource1;
            bMotorikU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bMotorikU8UC1._errorProvider.DataSource = bMotorikU8UC1.bindingSource1;
            bMundU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bMundU8UC1._errorProvider.DataSource = bMundU8UC1.bindingSource1;
            bNaseU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bNaseU8UC1._errorProvider.DataSource = bNaseU8UC1.bindingSource1;
            bOhrenU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bOhrenU8UC1._errorProvider.DataSource = bOhrenU8UC1.bindingSource1;
            bSkelettsystemU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            bSkelettsystemU8UC1._errorProvider.DataSource = bSkelettsystemU8UC1.bindingSource1;
            cErgaenzendeAngabenU8UC1.bindingSource1.DataSource = doc.U8BOInstanz;
            cErgaenzendeAngabenU8UC1._errorProvider.DataSource = cErgaenzendeAngabenU8UC1.bindingSource1;

            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click +=
                _btgbUntersuchungsstatusStandardwerte_Click;
            // Each radio button's Checked binds to its own boolean property on U8BO. IsCheckActive
            // is switched on only after all bindings exist.
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.U8BOInstanz,
                "U8UntersuchungsstatusMit");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.U8BOInstanz,
                "U8UntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.U8BOInstanz,
                "U8UntersuchungsstatusOffen");
            ((U8BO) bindingSource1.DataSource).IsCheckActive = true;
        }

        /// <summary>
        /// Turns IsCheckActive off while SetU8BODefaults writes its defaults, then turns it back on
        /// after the defaults are written.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            // Bei Standardwertesetzung Check erst mal aussetzen
            ((U8BO) bindingSource1.DataSource).IsCheckActive = false;

            // Standardwerte setzen
            ((U8BO) bindingSource1.DataSource).SetU8BODefaults();

            // Check wieder aktivieren
            ((U8BO) bindingSource1.DataSource).IsCheckActive = true;
        }

        /// <summary>
        /// Disposing components releases bindingSource1; base.Dispose handles the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Everything between BeginInit/SuspendLayout and EndInit/ResumeLayout is designer layout.
        /// Columns A, B and C sit at y=51 and x=1, 247 and 498 under the 42-pixel status bar.
        /// Column B's organ groups sit in a top-down, non-wrapping FlowLayoutPanel and start
        /// collapsed at 21 pixels high, spaced 27 apart (3, 30, 57 …). Their inner panels are
        /// hidden at -10000,-10000 until a group is expanded. Expanding Haut, for example, grows it
        /// to its ExpandedSize of 132, and the flow panel pushes the later groups down.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            grpU8C = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel95 = new UltraExpandableGroupBoxPanel();
            cErgaenzendeAngabenU8UC1 = new CErgaenzendeAngabenU8UC();
            grpU8B = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel96 = new UltraExpandableGroupBoxPanel();
            flowLayoutPanelU8 = new FlowLayoutPanel();
            grpU8Koerpermasse = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel97 = new UltraExpandableGroupBoxPanel();
            bErhobeneBefundeU8UC1 = new BErhobeneBefundeU8UC();
            grpU8Haut = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel98 = new UltraExpandableGroupBoxPanel();
            bHautU8UC1 = new BHautU8UC();
            grpU8Brustorgane = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel99 = new UltraExpandableGroupBoxPanel();
            _ulLunge = new Label();
            _ulHalsHerz = new Label();
            bLungeU8UC1 = new BLungeU8UC();
            bHalsU8UC1 = new BHalsU8UC();
            grpU8Bauchorgane = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel100 = new UltraExpandableGroupBoxPanel();
            bBauchorganeU8UC1 = new BBauchorganeU8UC();
            grpU8Geschlechtsorgane = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel101 = new UltraExpandableGroupBoxPanel();
            bGeschlechtsorganeU8UC1 = new BGeschlechtsorganeU8UC();
            ultraExpandableGroupBox1 = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
            bHarnU8UC1 = new BHarnU8UC();
            grpU8Skelettsystem = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel102 = new UltraExpandableGroupBoxPanel();
            bSkelettsystemU8UC1 = new BSchaedelU8UC();
            _ulGliedmassen = new Label();
            bGliedmassenU8UC2 = new BGliedmassenU8UC();
            _ulBrustkorbWirbelsaeule = new Label();
            bBrustkorbU8UC2 = new BBrustkorbU8UC();
            _ulSchaedel = new Label();
            grpU8Sinnesorgane = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel103 = new UltraExpandableGroupBoxPanel();
            _ulOhren = new Label();
            _ulMund = new Label();
            _ulNase = new Label();
            _ulAugen = new Label();
            bOhrenU8UC1 = new BOhrenU8UC();
            bNaseU8UC1 = new BNaseU8UC();
            bMundU8UC1 = new BMundU8UC();
            bAugenU8UC1 = new BAugenU8UC();
            grpU8Motorik = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel104 = new UltraExpandableGroupBoxPanel();
            bMotorikU8UC1 = new BMotorikU8UC();
            grpU8A = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel105 = new UltraExpandableGroupBoxPanel();
            aErfragteBefundeU8UC1 = new AErfragteBefundeU8UC();
            untersuchungsstatusUC1 = new UntersuchungsstatusUC();
            bindingSource1 = new BindingSource(components);
            ((ISupportInitialize) grpU8C).BeginInit();
            grpU8C.SuspendLayout();
            ultraExpandableGroupBoxPanel95.SuspendLayout();
            ((ISupportInitialize) grpU8B).BeginInit();
            grpU8B.SuspendLayout();
            ultraExpandableGroupBoxPanel96.SuspendLayout();
            flowLayoutPanelU8.SuspendLayout();
            ((ISupportInitialize) grpU8Koerpermasse).BeginInit();
            grpU8Koerpermasse.SuspendLayout();
            ultraExpandableGroupBoxPanel97.SuspendLayout();
            ((ISupportInitialize) grpU8Haut).BeginInit();
            grpU8Haut.SuspendLayout();
            ultraExpandableGroupBoxPanel98.SuspendLayout();
            ((ISupportInitialize) grpU8Brustorgane).BeginInit();
            grpU8Brustorgane.SuspendLayout();
            ultraExpandableGroupBoxPanel99.SuspendLayout();
            ((ISupportInitialize) grpU8Bauchorgane).BeginInit();
            grpU8Bauchorgane.SuspendLayout();
            ultraExpandableGroupBoxPanel100.SuspendLayout();
            ((ISupportInitialize) grpU8Geschlechtsorgane).BeginInit();
            grpU8Geschlechtsorgane.SuspendLayout();
            ultraExpandableGroupBoxPanel101.SuspendLayout();
            ((ISupportInitialize) ultraExpandableGroupBox1).BeginInit();
            ultraExpandableGroupBox1.SuspendLayout();
            ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((ISupportInitialize) grpU8Skelettsystem).BeginInit();
            grpU8Skelettsystem.SuspendLayout();
            ultraExpandableGroupBoxPanel102.SuspendLayout();
            ((ISupportInitialize) grpU8Sinnesorgane).BeginInit();
            grpU8Sinnesorgane.SuspendLayout();
            ultraExpandableGroupBoxPanel103.SuspendLayout();
            ((ISupportInitialize) grpU8Motorik).BeginInit();
            grpU8Motorik.SuspendLayout();
            ultraExpandableGroupBoxPanel104.SuspendLayout();
            ((ISupportInitialize) grpU8A).BeginInit();
            grpU8A.SuspendLayout();
            ultraExpandableGroupBoxPanel105.SuspendLayout();
            ((ISupportInitialize) bindingSource1).BeginInit();
            SuspendLayout();
            //
            // grpU8C
            //
            grpU8C.Controls.Add(ultraExpandableGroupBoxPanel95);
            grpU8C.ExpandedSize = new Size(256, 556);
            grpU8C.Location = new Point(498, 51);
            grpU8C.Name = "grpU8C";
            grpU8C.Size = new Size(250, 405);
            grpU8C.TabIndex = 3;
            grpU8C.Text = "C Ergänzende Angaben";
            //
            // ultraExpandableGroupBoxPanel95
            //
            ultraExpandableGroupBoxPanel95.AutoScroll = true;
            ultraExpandableGroupBoxPanel95.Controls.Add(cErgaenzendeAngabenU8UC1);
            ultraExpandableGroupBoxPanel95.Dock = DockStyle.Fill;
            ultraExpandableGroupBoxPanel95.Location = new Point(3, 19);
            ultraExpandableGroupBoxPanel95.Name = "ultraExpandableGroupBoxPanel95";
            ultraExpandableGroupBoxPanel95.Size = new Size(244, 383);
            ultraExpandableGroupBoxPanel95.TabIndex = 0;
            //
            // cErgaenzendeAngabenU8UC1
            //
            cErgaenzendeAngabenU8UC1.Location = new Point(6, 5);
            cErgaenzendeAngabenU8UC1.Name = "cErgaenzendeAngabenU8UC1";
            cErgaenzendeAngabenU8UC1.Size = new Size(220, 269);
            cErgaenzendeAngabenU8UC1.TabIndex = 0;
            //
            // grpU8B
            //
            grpU8B.Controls.Add(ultraExpandableGroupBoxPanel96);
            grpU8B.ExpandedSize = new Size(256, 556);
            grpU8B.Location = new Point(247, 51);
            grpU8B.Name = "grpU8B";
            grpU8B.Size = new Size(250, 405);
            grpU8B.TabIndex = 2;
            grpU8B.Text = "B Erhobene Befunde";
            //
            // ultraExpandableGroupBoxPanel96
            //
            ultraExpandableGroupBoxPanel96.AutoScroll = true;
            ultraExpandableGroupBoxPanel96.Controls.Add(flowLayoutPanelU8);
            ultraExpandableGroupBoxPanel96.Dock = DockStyle.Fill;
            ultraExpandableGroupBoxPanel96.Location = new Point(3, 19);
            ultraExpandableGroupBoxPanel96.Name = "ultraExpandableGroupBoxPanel96";
            ultraExpandableGroupBoxPanel96.Size = new Size(244, 383);
            ultraExpandableGroupBoxPanel96.TabIndex = 0;
            //
            // flowLayoutPanelU8
            //
            flowLayoutPanelU8.AutoScroll = true;
            flowLayoutPanelU8.Controls.Add(grpU8Koerpermasse);
            flowLayoutPanelU8.Controls.Add(grpU8Haut);
            flowLayoutPanelU8.Controls.Add(grpU8Brustorgane);
            flowLayoutPanelU8.Controls.Add(grpU8Bauchorgane);
            flowLayoutPanelU8.Controls.Add(grpU8Geschlechtsorgane);
            flowLayoutPanelU8.Controls.Add(ultraExpandableGroupBox1);
            flowLayoutPanelU8.Controls.Add(grpU8Skelettsystem);
            flowLayoutPanelU8.Controls.Add(grpU8Sinnesorgane);
            flowLayoutPanelU8.Controls.Add(grpU8Motorik);
            flowLayoutPanelU8.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanelU8.Location = new Point(0, 0);
            flowLayoutPanelU8.Name = "flowLayoutPanelU8";
            flowLayoutPanelU8.Size = new Size(244, 382);
            flowLayoutPanelU8.TabIndex = 0;
            flowLayoutPanelU8.WrapContents = false;
            //
            // grpU8Koerpermasse
            //
            grpU8Koerpermasse.Controls.Add(ultraExpandableGroupBoxPanel97);
            grpU8Koerpermasse.Expanded = false;
            grpU8Koerpermasse.ExpandedSize = new Size(221, 103);
            grpU8Koerpermasse.Location = new Point(3, 3);
            grpU8Koerpermasse.Name = "grpU8Koerpermasse";
            grpU8Koerpermasse.Size = new Size(221, 21);
            grpU8Koerpermasse.TabIndex = 0;
            grpU8Koerpermasse.Text = "Körpermaße";
            //
            // ultraExpandableGroupBoxPanel97
            //
            ultraExpandableGroupBoxPanel97.Controls.Add(bErhobeneBefundeU8UC1);
            ultraExpandableGroupBoxPanel97.Location = new Point(-10000, -10000);
            ultraExpandableGroupBoxPanel97.Name = "ultraExpandableGroupBoxPanel97";
            ultraExpandableGroupBoxPanel97.Size = new Size(200, 100);
            ultraExpandableGroupBoxPanel97.TabIndex = 0;
            ultraExpandableGroupBoxPanel97.Visible = false;
            //
            // bErhobeneBefundeU8UC1
            //
            bErhobeneBefundeU8UC1.Location = new Point(6, 5);
            bErhobeneBefundeU8UC1.Name = "bErhobeneBefundeU8UC1";
            bErhobeneBefundeU8UC1.Size = new Size(210, 70);
            bErhobeneBefundeU8UC1.TabIndex = 0;
            //
            // grpU8Haut
            //
            grpU8Haut.Controls.Add(ultraExpandableGroupBoxPanel98);
            grpU8Haut.Expanded = false;
            grpU8Haut.ExpandedSize = new Size(221, 132);
            grpU8Haut.Location = new Point(3, 30);
            grpU8Haut.Name = "grpU8Haut";
            grpU8Haut.Size = new Size(221, 21);
            grpU8Haut.TabIndex = 1;
            grpU8Haut.Text = "Haut";
            //
            // ultraExpandableGroupBoxPanel98
            //
            ultraExpandableGroupBoxPanel98.Controls.Add(bHautU8UC1);
            ultraExpandableGroupBoxPanel98.Location = new Point(-10000, -10000);
            ultraExpandableGroupBoxPanel98.Name = "ultraExpandableGroupBoxPanel98";
            ultraExpandableGroupBoxPanel98.Size = new Size(200, 100);
            ultraExpandableGroupBoxPanel98.TabIndex = 0;
            ultraExpandableGroupBoxPanel98.Visible = false;
            //
            // bHautU8UC1
            //
            bHautU8UC1.Location = new Point(6, 5);
            bHautU8UC1.Name = "bHautU8UC1";
            bHautU8UC1.Size = new Size(210, 104);
            bHautU8UC1.TabIndex = 0;
            //
            // grpU8Brustorgane
            //
            grpU8Brustorgane.Controls.Add(ultraExpandableGroupBoxPanel99);
            grpU8Brustorgane.Expanded = false;
            grpU8Brustorgane.ExpandedSize = new Size(221, 218);
            grpU8Brustorgane.Location = new Point(3, 57);
            grpU8Brustorgane.Name = "grpU8Brustorgane";
            grpU8Brustorgane.Size = new Size(221, 21);
            grpU8Brustorgane.TabIndex = 2;
            grpU8Brustorgane.Text = "Brustorgane";
            //
            // ultraExpandableGroupBoxPanel99
            //
            ultraExpandableGroupBoxPanel99.Controls.Add(_ulLunge);
            ultraExpandableGroupBoxPanel99.Controls.Add(_ulHalsHerz);
            ultraExpandableGroupBoxPanel99.Controls.Add(bLungeU8UC1);
            ultraExpandableGroupBoxPanel99.Controls.Add(bHalsU8UC1);
            ultraExpandableGroupBoxPanel99.Location = new Point(-10000, -10000);
            ultraExpandableGroupBoxPanel99.Name = "ultraExpandableGroupBoxPanel99";
            ultraExpandableGroupBoxPanel99.Size = new Size(238, 177);
            ultraExpandableGroupBoxPanel99.TabIndex = 0;
            ultraExpandableGroupBoxPanel99.Visible = false;
            //
            // _ulLunge
            //
            _ulLunge.AutoSize = true;
            _ulLunge.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            _ulLunge.Location = new Point(3, 135);
            _ulLunge.Name = "_ulLunge";
            _ulLunge.Size = new Size(42, 13);
            _ulLunge.TabIndex = 73;
            _ulLunge.Text = "Lunge";
            //
            // _ulHalsHerz
            //
            _ulHalsHerz.AutoSize = true;
            _ulHalsHerz.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            _ulHalsHerz.Location = new Point(3, 4);
            _ulHalsHerz.Name = "_ulHalsHerz";
            _ulHalsHerz.Size = new Size(64, 13);
            _ulHalsHerz.TabIndex = 72;
            _ulHalsHerz.Text = "Hals/Herz";
            //
            // bLungeU8UC1
            //
            bLungeU8UC1.Location = new Point(6, 157);
            bLungeU8UC1.Name = "bLungeU8UC1";
            bLungeU8UC1.Size = new Size(210, 36);
            bLungeU8UC1.TabIndex = 1;
            //
            // bHalsU8UC1
            //
            bHalsU8UC1.Location = new Point(6, 20);
            bHalsU8UC1.Name = "bHalsU8UC1";
            bHalsU8UC1.Size = new Size(210, 112);
            bHalsU8UC1.TabIndex = 0;
            //
            // grpU8Bauchorgane
            //
            grpU8Bauchorgane.Controls.Add(ultraExpandableGroupBoxPanel100);
            grpU8Bauchorgane.Expanded = false;
            grpU8Bauchorgane.ExpandedSize = new Size(221, 94);
            grpU8Bauchorgane.Location = new Point(3, 84);
            grpU8Bauchorgane.Name = "grpU8Bauchorgane";
            grpU8Bauchorgane.Size = new Size(221, 21);
            grpU8Bauchorgane.TabIndex = 3;
            grpU8Bauchorgane.Text = "Bauchorgane";
            //
            // ultraExpandableGroupBoxPanel100
            //
            ultraExpandableGroupBoxPanel100.Controls.Add(bBauchorganeU8UC1);
            ultraExpandableGroupBoxPanel100.Location = new Point(-10000, -10000);
            ultraExpandableGroupBoxPanel100.Name = "ultraExpandableGroupBoxPanel100";
            ultraExpandableGroupBoxPanel100.Size = new Size(200, 100);
            ultraExpandableGroupBoxPanel100.TabIndex = 0;
            ultraExpandableGroupBoxPanel100.Visible = false;
            //
            // bBauchorganeU8UC1
            //
            bBauchorganeU8UC1.Location = new Point(6, 5);
            bBauchorganeU8UC1.Name = "bBauchorganeU8UC1";
            bBauchorganeU8UC1.Size = new Size(210, 68);
            bBauchorganeU8UC1.TabIndex = 0;
            //
            // grpU8Geschlechtsorgane
            //
            grpU8Geschlechtsorgane.Controls.Add(ultraExpandableGroupBoxPanel101);
            grpU8Geschlechtsorgane.Expanded = false;
            grpU8Geschlechtsorgane.ExpandedSize = new Size(221, 80);
            grpU8Geschlechtsorgane.Location = new Point(3, 111);
            grpU8Geschlechtsorgane.Name = "grpU8Geschlechtsorgane";
            grpU8Geschlechtsorgane.Size = new Size(221, 21);
            grpU8Geschlechtsorgane.TabIndex = 4;
            grpU8Geschlechtsorgane.Text = "Geschlechtsorgane";
            //
            // ultraExpandableGroupBoxPanel101
            //
            ultraExpandableGroupBoxPanel101.Controls.Add(bGeschlechtsorganeU8UC1);
            ultraExpandableGroupBoxPanel101.Location = new Point(-10000, -10000);
            ultraExpandableGroupBoxPanel101.Name = "ultraExpandableGroupBoxPanel101";
            ultraExpandableGroupBoxPanel101.Size = new Size(200, 100);
            ultraExpandableGroupBoxPanel101.TabIndex = 0;
            ultraExpandableGroupBoxPanel101.Visible = false;
            //
            // bGeschlechtsorganeU8UC1
            //
            bGeschlechtsorganeU8UC1.Location = new Point(6, 5);
            bGeschlechtsorganeU8UC1.Name = "bGeschlechtsorganeU8UC1";
            bGeschlechtsorganeU8UC1.Size = new Size(210, 52);
            bGeschlechtsorganeU8UC1.TabIndex = 0;
            //
            // ultraExpandableGroupBox1
            //
            ultraExpandableGroupBox1.Controls.Add(ultraExpandableGroupBoxPanel1);
            ultraExpandableGroupBox1.Expanded = false;
            ultraExpandableGroupBox1.ExpandedSize = new Size(221, 52);
            ultraExpandableGroupBox1.Location = new Point(3, 138);
            ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            ultraExpandableGroupBox1.Size = new Size(221, 21);
            ultraExpandableGroupBox1.TabIndex = 5;
            ultraExpandableGroupBox1.Text = "Harn";
            //
            // ultraExpandableGroupBoxPanel1
            //
            ultraExpandableGroupBoxPanel1.Controls.Add(bHarnU8UC1);
            ultraExpandableGroupBoxPanel1.Location = new Point(-10000, -10000);
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            ultraExpandableGroupBoxPanel1.Size = new Size(219, 58);
            ultraExpandableGroupBoxPanel1.TabIndex = 0;
            ultraExpandableGroupBoxPanel1.Visible = false;
            //
            // bHarnU8UC1
            //
            bHarnU8UC1.Location = new Point(6, 8);
            bHarnU8UC1.Name = "bHarnU8UC1";
            bHarnU8UC1.Size = new Size(210, 17);
            bHarnU8UC1.TabIndex = 0;
            //
            // grpU8Skelettsystem
            //
            grpU8Skelettsystem.Controls.Add(ultraExpandableGroupBoxPanel102);
            grpU8Skelettsystem.Expanded = false;
            grpU8Skelettsystem.ExpandedSize = new Size(221, 169);
            grpU8Skelettsystem.Location = new Point(3, 165);
            grpU8Skelettsystem.Name = "grpU8Skelettsystem";
            grpU8Skelettsystem.Size = new Size(221, 21);
            grpU8Skelettsystem.TabIndex = 6;
            grpU8Skelettsystem.Text = "Skelettsystem";
            //
            // ultraExpandableGroupBoxPanel102
            //
            ultraExpandableGroupBoxPanel102.Controls.Add(bSkelettsystemU8UC1);
            ultraExpandableGroupBoxPanel102.Controls.Add(_ulGliedmassen);
            ultraExpandableGroupBoxPanel102.Controls.Add(bGliedmassenU8UC2);
            ultraExpandableGroupBoxPanel102.Controls.Add(_ulBrustkorbWirbelsaeule);
            ultraExpandableGroupBoxPanel102.Controls.Add(bBrustkorbU8UC2);
            ultraExpandableGroupBoxPanel102.Controls.Add(_ulSchaedel);
            ultraExpandableGroupBoxPanel102.Location = new Point(-10000, -10000);
            ultraExpandableGroupBoxPanel102.Name = "ultraExpandableGroupBoxPanel102";
            ultraExpandableGroupBoxPanel102.Size = new Size(219, 147);
            ultraExpandableGroupBoxPanel102.TabIndex = 0;
            ultraExpandableGroupBoxPanel102.Visible = false;
            //
            // bSkelettsystemU8UC1
            //
            bSkelettsystemU8UC1.Location = new Point(6, 25);
            bSkelettsystemU8UC1.Name = "bSkelettsystemU8UC1";
            bSkelettsystemU8UC1.Size = new Size(210, 17);
            bSkelettsystemU8UC1.TabIndex = 0;
            //
            // _ulGliedmassen
            //
            _ulGliedmassen.AutoSize = true;
            _ulGliedmassen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            _ulGliedmassen.Location = new Point(3, 99);
            _ulGliedmassen.Name = "_ulGliedmassen";
            _ulGliedmassen.Size = new Size(73, 13);
            _ulGliedmassen.TabIndex = 70;
            _ulGliedmassen.Text = "Gliedmaßen";
            //
            // bGliedmassenU8UC2
            //
            bGliedmassenU8UC2.Location = new Point(6, 117);
            bGliedmassenU8UC2.Name = "bGliedmassenU8UC2";
            bGliedmassenU8UC2.Size = new Size(210, 32);
            bGliedmassenU8UC2.TabIndex = 2;
            //
            // _ulBrustkorbWirbelsaeule
            //
            _ulBrustkorbWirbelsaeule.AutoSize = true;
            _ulBrustkorbWirbelsaeule.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            _ulBrustkorbWirbelsaeule.Location = new Point(3, 49);
            _ulBrustkorbWirbelsaeule.Name = "_ulBrustkorbWirbelsaeule";
            _ulBrustkorbWirbelsaeule.Size = new Size(133, 13);
            _ulBrustkorbWirbelsaeule.TabIndex = 69;
            _ulBrustkorbWirbelsaeule.Text = "Brustkorb/Wirbelsäule";
            //
            // bBrustkorbU8UC2
            //
            bBrustkorbU8UC2.Location = new Point(6, 72);
            bBrustkorbU8UC2.Name = "bBrustkorbU8UC2";
            bBrustkorbU8UC2.Size = new Size(210, 18);
            bBrustkorbU8UC2.TabIndex = 1;
            //
            // _ulSchaedel
            //
            _ulSchaedel.AutoSize = true;
            _ulSchaedel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            _ulSchaedel.Location = new Point(3, 4);
            _ulSchaedel.Name = "_ulSchaedel";
            _ulSchaedel.Size = new Size(53, 13);
            _ulSchaedel.TabIndex = 68;
            _ulSchaedel.Text = "Schädel";
            //
            // grpU8Sinnesorgane
            //
            grpU8Sinnesorgane.Controls.Add(ultraExpandableGroupBoxPanel103);
            grpU8Sinnesorgane.Expanded = false;
            grpU8Sinnesorgane.ExpandedSize = new Size(221, 262);
            grpU8Sinnesorgane.Location = new Point(3, 192);
            grpU8Sinnesorgane.Name = "grpU8Sinnesorgane";
            grpU8Sinnesorgane.Size = new Size(221, 21);
            grpU8Sinnesorgane.TabIndex = 7;
            grpU8Sinnesorgane.Text = "Sinnesorgane";
            //
            // ultraExpandableGroupBoxPanel103
            //
            ultraExpandableGroupBoxPanel103.Controls.Add(_ulOhren);
            ultraExpandableGroupBoxPanel103.Controls.Add(_ulMund);
            ultraExpandableGroupBoxPanel103.Controls.Add(_ulNase);
            ultraExpandableGroupBoxPanel103.Controls.Add(_ulAugen);
            ultraExpandableGroupBoxPanel103.Controls.Add(bOhrenU8UC1);
            ultraExpandableGroupBoxPanel103.Controls.Add(bNaseU8UC1);
            ultraExpandableGroupBoxPanel103.Controls.Add(bMundU8UC1);
            ultraExpandableGroupBoxPanel103.Controls.Add(bAugenU8UC1);
            ultraExpandableGroupBoxPanel103.Location = new Point(-10000, -10000);
            ultraExpandableGroupBoxPanel103.Name = "ultraExpandableGroupBoxPanel103";
            ultraExpandableGroupBoxPanel103.Size = new Size(200, 100);
            ultraExpandableGroupBoxPanel103.TabIndex = 0;
            ultraExpandableGroupBoxPanel103.Visible = false;
            //
            // _ulOhren
            //
            _ulOhren.AutoSize = true;
            _ulOhren.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            _ulOhren.Location = new Point(3, 193);
            _ulOhren.Name = "_ulOhren";
            _ulOhren.Size = new Size(41, 13);
            _ulOhren.TabIndex = 65;
            _ulOhren.Text = "Ohren";
            //
            // _ulMund
            //
            _ulMund.AutoSize = true;
            _ulMund.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            _ulMund.Location = new Point(3, 82);
            _ulMund.Name = "_ulMund";
            _ulMund.Size = new Size(38, 13);
            _ulMund.TabIndex = 66;
            _ulMund.Text = "Mund";
            //
            // _ulNase
            //
            _ulNase.AutoSize = true;
            _ulNase.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            _ulNase.Location = new Point(3, 145);
            _ulNase.Name = "_ulNase";
            _ulNase.Size = new Size(36, 13);
            _ulNase.TabIndex = 64;
            _ulNase.Text = "Nase";
            //
            // _ulAugen
            //
            _ulAugen.AutoSize = true;
            _ulAugen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            _ulAugen.Location = new Point(3, 4);
            _ulAugen.Name = "_ulAugen";
            _ulAugen.Size = new Size(43, 13);
            _ulAugen.TabIndex = 67;
            _ulAugen.Text = "Augen";
            //
            // bOhrenU8UC1
            //
            bOhrenU8UC1.Location = new Point(6, 209);
            bOhrenU8UC1.Name = "bOhrenU8UC1";
            bOhrenU8UC1.Size = new Size(210, 31);
            bOhrenU8UC1.TabIndex = 3;
            //
            // bNaseU8UC1
            //
            bNaseU8UC1.Location = new Point(6, 166);
            bNaseU8UC1.Name = "bNaseU8UC1";
            bNaseU8UC1.Size = new Size(210, 18);
            bNaseU8UC1.TabIndex = 2;
            //
            // bMundU8UC1
            //
            bMundU8UC1.Location = new Point(6, 105);
            bMundU8UC1.Name = "bMundU8UC1";
            bMundU8UC1.Size = new Size(210, 35);
            bMundU8UC1.TabIndex = 1;
            //
            // bAugenU8UC1
            //
            bAugenU8UC1.Location = new Point(6, 23);
            bAugenU8UC1.Name = "bAugenU8UC1";
            bAugenU8UC1.Size = new Size(210, 53);
            bAugenU8UC1.TabIndex = 0;
            //
            // grpU8Motorik
            //
            grpU8Motorik.Controls.Add(ultraExpandableGroupBoxPanel104);
            grpU8Motorik.Expanded = false;
            grpU8Motorik.ExpandedSize = new Size(221, 157);
            grpU8Motorik.Location = new Point(3, 219);
            grpU8Motorik.Name = "grpU8Motorik";
            grpU8Motorik.Size = new Size(221, 21);
            grpU8Motorik.TabIndex = 8;
            grpU8Motorik.Text = "Motorik und Nervensystem";
            //
            // ultraExpandableGroupBoxPanel104
            //
            ultraExpandableGroupBoxPanel104.Controls.Add(bMotorikU8UC1);
            ultraExpandableGroupBoxPanel104.Location = new Point(-10000, -10000);
            ultraExpandableGroupBoxPanel104.Name = "ultraExpandableGroupBoxPanel104";
            ultraExpandableGroupBoxPanel104.Size = new Size(238, 127);
            ultraExpandableGroupBoxPanel104.TabIndex = 0;
            ultraExpandableGroupBoxPanel104.Visible = false;
            //
            // bMotorikU8UC1
            //
            bMotorikU8UC1.Location = new Point(6, 5);
            bMotorikU8UC1.Name = "bMotorikU8UC1";
            bMotorikU8UC1.Size = new Size(210, 132);
            bMotorikU8UC1.TabIndex = 0;
            //
            // grpU8A
            //
            grpU8A.Controls.Add(ultraExpandableGroupBoxPanel105);
            grpU8A.ExpandedSize = new Size(256, 556);
            grpU8A.Location = new Point(1, 51);
            grpU8A.Name = "grpU8A";
            grpU8A.Size = new Size(245, 405);
            grpU8A.TabIndex = 1;
            grpU8A.Text = "A Erfragte Befunde";
            //
            // ultraExpandableGroupBoxPanel105
            //
            ultraExpandableGroupBoxPanel105.AutoScroll = true;
            ultraExpandableGroupBoxPanel105.Controls.Add(aErfragteBefundeU8UC1);
            ultraExpandableGroupBoxPanel105.Dock = DockStyle.Fill;
            ultraExpandableGroupBoxPanel105.Location = new Point(3, 19);
            ultraExpandableGroupBoxPanel105.Name = "ultraExpandableGroupBoxPanel105";
            ultraExpandableGroupBoxPanel105.Size = new Size(239, 383);
            ultraExpandableGroupBoxPanel105.TabIndex = 0;
            //
            // aErfragteBefundeU8UC1
            //
            aErfragteBefundeU8UC1.Location = new Point(6, 5);
            aErfragteBefundeU8UC1.Name = "aErfragteBefundeU8UC1";
            aErfragteBefundeU8UC1.Size = new Size(215, 119);
            aErfragteBefundeU8UC1.TabIndex = 0;
            //
            // untersuchungsstatusUC1
            //
            untersuchungsstatusUC1.Location = new Point(1, 3);
            untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            untersuchungsstatusUC1.Size = new Size(753, 42);
            untersuchungsstatusUC1.TabIndex = 0;
            //
            // bindingSource1
            //
            bindingSource1.DataSource = typeof(U8BO);
            //
            // U8BefundeUC
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(untersuchungsstatusUC1);
            Controls.Add(grpU8C);
            Controls.Add(grpU8B);
            Controls.Add(grpU8A);
            Name = "U8BefundeUC";
            Size = new Size(755, 457);
            ((ISupportInitialize) grpU8C).EndInit();
            grpU8C.ResumeLayout(false);
            ultraExpandableGroupBoxPanel95.ResumeLayout(false);
            ((ISupportInitialize) grpU8B).EndInit();
            grpU8B.ResumeLayout(false);
            ultraExpandableGroupBoxPanel96.ResumeLayout(false);
            flowLayoutPanelU8.ResumeLayout(false);
            ((ISupportInitialize) grpU8Koerpermasse).EndInit();
            grpU8Koerpermasse.ResumeLayout(false);
            ultraExpandableGroupBoxPanel97.ResumeLayout(false);
            ((ISupportInitialize) grpU8Haut).EndInit();
            grpU8Haut.ResumeLayout(false);
            ultraExpandableGroupBoxPanel98.ResumeLayout(false);
            ((ISupportInitialize) grpU8Brustorgane).EndInit();
            grpU8Brustorgane.ResumeLayout(false);
            ultraExpandableGroupBoxPanel99.ResumeLayout(false);
            ultraExpandableGroupBoxPanel99.PerformLayout();
            ((ISupportInitialize) grpU8Bauchorgane).EndInit();
            grpU8Bauchorgane.ResumeLayout(false);
            ultraExpandableGroupBoxPanel100.ResumeLayout(false);
            ((ISupportInitialize) grpU8Geschlechtsorgane).EndInit();
            grpU8Geschlechtsorgane.ResumeLayout(false);
            ultraExpandableGroupBoxPanel101.ResumeLayout(false);
            ((ISupportInitialize) ultraExpandableGroupBox1).EndInit();
            ultraExpandableGroupBox1.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((ISupportInitialize) grpU8Skelettsystem).EndInit();
            grpU8Skelettsystem.ResumeLayout(false);
            ultraExpandableGroupBoxPanel102.ResumeLayout(false);
            ultraExpandableGroupBoxPanel102.PerformLayout();
            ((ISupportInitialize) grpU8Sinnesorgane).EndInit();
            grpU8Sinnesorgane.ResumeLayout(false);
            ultraExpandableGroupBoxPanel103.ResumeLayout(false);
            ultraExpandableGroupBoxPanel103.PerformLayout();
            ((ISupportInitialize) grpU8Motorik).EndInit();
            grpU8Motorik.ResumeLayout(false);
            ultraExpandableGroupBoxPanel104.ResumeLayout(false);
            ((ISupportInitialize) grpU8A).EndInit();
            grpU8A.ResumeLayout(false);
            ultraExpandableGroupBoxPanel105.ResumeLayout(false);
            ((ISupportInitialize) bindingSource1).EndInit();
            ResumeLayout(false);
        }
    }
}
