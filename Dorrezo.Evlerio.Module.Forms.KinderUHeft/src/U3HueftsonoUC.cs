/*
 * Shows and edits the hip ultrasound screening section of a child examination document as a
 * WinForms control. The designer code binds each check box, drop-down and text box by property
 * name to one BindingSource. The constructor that takes a document points that source at the
 * document's U3HueftsonographieBO, so edits go straight into that object, and the inherited error
 * provider reads its errors from the same source. The three status radio buttons of the embedded
 * status control are bound to the object directly instead. Its standard-values button resets the
 * object through SetHueftsonograpieDefaults, with IsCheckActive switched off around the call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class U3HueftsonoUC : Mutterpass.UI.ErrorProviderControl
    {
        private IContainer components;
        /// <summary>
        /// All designer bindings go through this source; it holds only the type until the document
        /// constructor hands it the real object.
        /// </summary>
        private BindingSource bindingSource1;

        private CheckBox _chU3SonoGeburtAusBeckenendlage;
        private GroupBox _gbU3Hueftsono;
        private Label _ulU3SonoGeburtAusBeckenendlage;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        private GroupBox _gbKlinik;
        private GroupBox _gbAnamnese;
        private Label _ulU3SonoHueftluxationDysplasie;
        private CheckBox _chU3SonoHueftluxationDysplasie;
        private GroupBox _gbHueftsonographieVorbefund;
        private Label _ulU3SonoStellungsanomaliefehlbildungen;
        private CheckBox _chU3SonoStellungsanomaliefehlbildungen;
        private Label _ulU3SonoHueftgelenksinstabilitaetLinks;
        private Label _ulU3SonoAbspreizhemmung;
        private CheckBox _chU3SonoAbspreizhemmung;
        private ComboBox _cbU3SonoHueftgelenksinstabilitaetLinks;
        private Label _ulU3SonoHueftgelenksinstabilitaetRechts;
        private ComboBox _cbU3SonoHueftgelenksinstabilitaetRechts;
        private ComboBox _cbU3SonoHueftsonographischerVorbefund;
        private Label _ulU3SonoHueftsonographischerVorbefund;
        private ComboBox _cbU3SonoHuefttypRechtsVorbefund;
        private ComboBox _cbU3SonoHuefttypLinksVorbefund;
        private Label _ulU3SonoHuefttypRechtsVorbefund;
        private Label _ulU3SonoHuefttypLinksVorbefund;
        private GroupBox groupBox1;
        private ComboBox _cbU3SonoHuefttypRechtsBefund;
        private ComboBox _cbU3SonoHuefttypLinksBefund;
        private Label _ulU3SonoHuefttypRechtsBefund;
        private Label _ulU3SonoHuefttypLinksBefund;
        private Label _ulU3SonoAlphaWinkelLinksBefund;
        private TextBox _tbU3SonoAlphaWinkelRechtsBefund;
        private Label _ulU3SonoAlphaWinkelRechtsBefund;
        private TextBox _tbU3SonoAlphaWinkelLinksBefund;
        private TextBox _tbU3SonoAlphaWinkelRechtsVorbefund;
        private TextBox _tbU3SonoAlphaWinkelLinksVorbefund;
        private Label _ulU3SonoAlphaWinkelRechtsVorbefund;
        private Label _ulU3SonoAlphaWinkelLinksVorbefund;
        private GroupBox _gbWeiteresVorgehen;
        private Label _ulU3SonoBehandlungsempfehlung;
        private Label _ulU3SonoAbklaerung;
        private CheckBox _chU3SonoBehandlungsempfehlung;
        private Label _ulU3SonoKontrollsoniographie;
        private CheckBox _chU3SonoAbklaerung;
        private CheckBox _chU3SonoKontrollsoniographie;
        private GroupBox _gbGeschlecht;
        private Label _ulU3HueftSonoKindGeschlecht;
        /// <summary>
        /// Read-only box that is filled once from the document instead of through a binding.
        /// </summary>
        private TextBox _tbKUHPatientGender;

        /// <summary>
        /// Binds no document, so the binding source keeps the type set in InitializeComponent.
        /// </summary>
        public U3HueftsonoUC()
        {
            InitializeComponent();
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
        }

        public U3HueftsonoUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();
            // Replacing the type with the instance makes every binding created in
            // InitializeComponent read and write this object.
            bindingSource1.DataSource = doc.U3HueftsonographieBOInstanz;
            _errorProvider.DataSource = bindingSource1;
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
            // These bindings target the object itself rather than bindingSource1, so they stay on
            // this instance even if the source's DataSource is changed later.
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.U3HueftsonographieBOInstanz, "U3SonoUntersuchungsstatusMit");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.U3HueftsonographieBOInstanz, "U3SonoUntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.U3HueftsonographieBOInstanz, "U3SonoUntersuchungsstatusOffen");
            ((U3HueftsonographieBO)bindingSource1.DataSource).IsCheckActive = true;
            // Copied once at construction, so a later change of the document's gender text does
            // not show here.
            _tbKUHPatientGender.Text = doc.GenderText;
        }

        /// <summary>
        /// Clears IsCheckActive before the defaults are written and sets it again afterwards. The
        /// object is cast from the binding source, so this needs the document constructor to have
        /// set a U3HueftsonographieBO there.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((U3HueftsonographieBO)bindingSource1.DataSource).IsCheckActive = false;
            ((U3HueftsonographieBO)bindingSource1.DataSource).SetHueftsonograpieDefaults();
            ((U3HueftsonographieBO)bindingSource1.DataSource).IsCheckActive = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each Hüfttyp and instability drop-down gets its own copy of its item list, so a changed
        /// entry must be edited in every box. Drop-downs use DropDownList, so users can only pick
        /// listed entries, and the alpha-angle boxes accept at most two characters through
        /// MaxLength.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            bindingSource1 = new BindingSource(components);
            _chU3SonoGeburtAusBeckenendlage = new CheckBox();
            _gbU3Hueftsono = new GroupBox();
            _gbGeschlecht = new GroupBox();
            _ulU3HueftSonoKindGeschlecht = new Label();
            _tbKUHPatientGender = new TextBox();
            groupBox1 = new GroupBox();
            _cbU3SonoHuefttypRechtsBefund = new ComboBox();
            _cbU3SonoHuefttypLinksBefund = new ComboBox();
            _ulU3SonoHuefttypRechtsBefund = new Label();
            _ulU3SonoHuefttypLinksBefund = new Label();
            _ulU3SonoAlphaWinkelLinksBefund = new Label();
            _tbU3SonoAlphaWinkelRechtsBefund = new TextBox();
            _ulU3SonoAlphaWinkelRechtsBefund = new Label();
            _tbU3SonoAlphaWinkelLinksBefund = new TextBox();
            _gbHueftsonographieVorbefund = new GroupBox();
            _cbU3SonoHuefttypRechtsVorbefund = new ComboBox();
            _cbU3SonoHuefttypLinksVorbefund = new ComboBox();
            _cbU3SonoHueftsonographischerVorbefund = new ComboBox();
            _ulU3SonoHuefttypRechtsVorbefund = new Label();
            _ulU3SonoHuefttypLinksVorbefund = new Label();
            _tbU3SonoAlphaWinkelRechtsVorbefund = new TextBox();
            _tbU3SonoAlphaWinkelLinksVorbefund = new TextBox();
            _ulU3SonoHueftsonographischerVorbefund = new Label();
            _ulU3SonoAlphaWinkelRechtsVorbefund = new Label();
            _ulU3SonoAlphaWinkelLinksVorbefund = new Label();
            _gbKlinik = new GroupBox();
            _cbU3SonoHueftgelenksinstabilitaetRechts = new ComboBox();
            _cbU3SonoHueftgelenksinstabilitaetLinks = new ComboBox();
            _ulU3SonoHueftgelenksinstabilitaetRechts = new Label();
            _ulU3SonoHueftgelenksinstabilitaetLinks = new Label();
            _ulU3SonoAbspreizhemmung = new Label();
            _chU3SonoAbspreizhemmung = new CheckBox();
            _gbWeiteresVorgehen = new GroupBox();
            _ulU3SonoBehandlungsempfehlung = new Label();
            _ulU3SonoAbklaerung = new Label();
            _chU3SonoBehandlungsempfehlung = new CheckBox();
            _ulU3SonoKontrollsoniographie = new Label();
            _chU3SonoAbklaerung = new CheckBox();
            _chU3SonoKontrollsoniographie = new CheckBox();
            _gbAnamnese = new GroupBox();
            _ulU3SonoStellungsanomaliefehlbildungen = new Label();
            _ulU3SonoHueftluxationDysplasie = new Label();
            _chU3SonoStellungsanomaliefehlbildungen = new CheckBox();
            _ulU3SonoGeburtAusBeckenendlage = new Label();
            _chU3SonoHueftluxationDysplasie = new CheckBox();
            untersuchungsstatusUC1 = new UntersuchungsstatusUC();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            _gbU3Hueftsono.SuspendLayout();
            _gbGeschlecht.SuspendLayout();
            groupBox1.SuspendLayout();
            _gbHueftsonographieVorbefund.SuspendLayout();
            _gbKlinik.SuspendLayout();
            _gbWeiteresVorgehen.SuspendLayout();
            _gbAnamnese.SuspendLayout();
            SuspendLayout();
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(U3HueftsonographieBO);
            // 
            // _chU3SonoGeburtAusBeckenendlage
            // 
            _chU3SonoGeburtAusBeckenendlage.AutoSize = true;
            _chU3SonoGeburtAusBeckenendlage.DataBindings.Add(new Binding("CheckState", bindingSource1, "U3SonoGeburtAusBeckenendlage", true));
            _chU3SonoGeburtAusBeckenendlage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _chU3SonoGeburtAusBeckenendlage.Location = new Point(239, 19);
            _chU3SonoGeburtAusBeckenendlage.Name = "_chU3SonoGeburtAusBeckenendlage";
            _chU3SonoGeburtAusBeckenendlage.Size = new Size(15, 14);
            _chU3SonoGeburtAusBeckenendlage.TabIndex = 0;
            _chU3SonoGeburtAusBeckenendlage.UseVisualStyleBackColor = true;
            // 
            // _gbU3Hueftsono
            // 
            _gbU3Hueftsono.Controls.Add(_gbGeschlecht);
            _gbU3Hueftsono.Controls.Add(groupBox1);
            _gbU3Hueftsono.Controls.Add(_gbHueftsonographieVorbefund);
            _gbU3Hueftsono.Controls.Add(_gbKlinik);
            _gbU3Hueftsono.Controls.Add(_gbWeiteresVorgehen);
            _gbU3Hueftsono.Controls.Add(_gbAnamnese);
            _gbU3Hueftsono.Controls.Add(untersuchungsstatusUC1);
            _gbU3Hueftsono.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _gbU3Hueftsono.Location = new Point(0, 3);
            _gbU3Hueftsono.Name = "_gbU3Hueftsono";
            _gbU3Hueftsono.Size = new Size(755, 503);
            _gbU3Hueftsono.TabIndex = 0;
            _gbU3Hueftsono.TabStop = false;
            _gbU3Hueftsono.Text = "Hüftsonographie-Screening";
            // 
            // _gbGeschlecht
            // 
            _gbGeschlecht.Controls.Add(_ulU3HueftSonoKindGeschlecht);
            _gbGeschlecht.Controls.Add(_tbKUHPatientGender);
            _gbGeschlecht.Location = new Point(3, 65);
            _gbGeschlecht.Name = "_gbGeschlecht";
            _gbGeschlecht.Size = new Size(658, 38);
            _gbGeschlecht.TabIndex = 7;
            _gbGeschlecht.TabStop = false;
            _gbGeschlecht.Text = "Geschlecht";
            // 
            // _ulU3HueftSonoKindGeschlecht
            // 
            _ulU3HueftSonoKindGeschlecht.AutoSize = true;
            _ulU3HueftSonoKindGeschlecht.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3HueftSonoKindGeschlecht.Location = new Point(10, 16);
            _ulU3HueftSonoKindGeschlecht.Name = "_ulU3HueftSonoKindGeschlecht";
            _ulU3HueftSonoKindGeschlecht.Size = new Size(61, 13);
            _ulU3HueftSonoKindGeschlecht.TabIndex = 90;
            _ulU3HueftSonoKindGeschlecht.Text = "Geschlecht";
            // 
            // _tbKUHPatientGender
            // 
            _tbKUHPatientGender.BackColor = Color.WhiteSmoke;
            _tbKUHPatientGender.Location = new Point(239, 13);
            _tbKUHPatientGender.Name = "_tbKUHPatientGender";
            _tbKUHPatientGender.ReadOnly = true;
            _tbKUHPatientGender.Size = new Size(20, 20);
            _tbKUHPatientGender.TabIndex = 89;
            _tbKUHPatientGender.TabStop = false;
            _tbKUHPatientGender.Tag = "Integer";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(_cbU3SonoHuefttypRechtsBefund);
            groupBox1.Controls.Add(_cbU3SonoHuefttypLinksBefund);
            groupBox1.Controls.Add(_ulU3SonoHuefttypRechtsBefund);
            groupBox1.Controls.Add(_ulU3SonoHuefttypLinksBefund);
            groupBox1.Controls.Add(_ulU3SonoAlphaWinkelLinksBefund);
            groupBox1.Controls.Add(_tbU3SonoAlphaWinkelRechtsBefund);
            groupBox1.Controls.Add(_ulU3SonoAlphaWinkelRechtsBefund);
            groupBox1.Controls.Add(_tbU3SonoAlphaWinkelLinksBefund);
            groupBox1.Location = new Point(335, 219);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(326, 172);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            groupBox1.Text = "Befund (4 - 5 Lebenswoche)";
            // 
            // _cbU3SonoHuefttypRechtsBefund
            // 
            _cbU3SonoHuefttypRechtsBefund.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoHuefttypRechtsBefund", true));
            _cbU3SonoHuefttypRechtsBefund.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbU3SonoHuefttypRechtsBefund.FormattingEnabled = true;
            _cbU3SonoHuefttypRechtsBefund.Items.AddRange(new object[] {
            "",
            "Ia",
            "Ib",
            "IIa+",
            "IIa-",
            "Iib",
            "Iic",
            "Iig",
            "IIIa",
            "IIIb",
            "IV"});
            _cbU3SonoHuefttypRechtsBefund.Location = new Point(236, 51);
            _cbU3SonoHuefttypRechtsBefund.Name = "_cbU3SonoHuefttypRechtsBefund";
            _cbU3SonoHuefttypRechtsBefund.Size = new Size(41, 21);
            _cbU3SonoHuefttypRechtsBefund.TabIndex = 1;
            // 
            // _cbU3SonoHuefttypLinksBefund
            // 
            _cbU3SonoHuefttypLinksBefund.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoHuefttypLinksBefund", true));
            _cbU3SonoHuefttypLinksBefund.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbU3SonoHuefttypLinksBefund.FormattingEnabled = true;
            _cbU3SonoHuefttypLinksBefund.Items.AddRange(new object[] {
            "",
            "Ia",
            "Ib",
            "IIa+",
            "IIa-",
            "Iib",
            "Iic",
            "Iig",
            "IIIa",
            "IIIb",
            "IV"});
            _cbU3SonoHuefttypLinksBefund.Location = new Point(236, 23);
            _cbU3SonoHuefttypLinksBefund.Name = "_cbU3SonoHuefttypLinksBefund";
            _cbU3SonoHuefttypLinksBefund.Size = new Size(41, 21);
            _cbU3SonoHuefttypLinksBefund.TabIndex = 0;
            // 
            // _ulU3SonoHuefttypRechtsBefund
            // 
            _ulU3SonoHuefttypRechtsBefund.AutoSize = true;
            _ulU3SonoHuefttypRechtsBefund.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoHuefttypRechtsBefund.Location = new Point(10, 54);
            _ulU3SonoHuefttypRechtsBefund.Name = "_ulU3SonoHuefttypRechtsBefund";
            _ulU3SonoHuefttypRechtsBefund.Size = new Size(138, 13);
            _ulU3SonoHuefttypRechtsBefund.TabIndex = 5;
            _ulU3SonoHuefttypRechtsBefund.Text = "Hüfttyp (nach GRAF) rechts";
            // 
            // _ulU3SonoHuefttypLinksBefund
            // 
            _ulU3SonoHuefttypLinksBefund.AutoSize = true;
            _ulU3SonoHuefttypLinksBefund.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoHuefttypLinksBefund.Location = new Point(10, 26);
            _ulU3SonoHuefttypLinksBefund.Name = "_ulU3SonoHuefttypLinksBefund";
            _ulU3SonoHuefttypLinksBefund.Size = new Size(133, 13);
            _ulU3SonoHuefttypLinksBefund.TabIndex = 4;
            _ulU3SonoHuefttypLinksBefund.Text = "Hüfttyp (nach GRAF)  links";
            // 
            // _ulU3SonoAlphaWinkelLinksBefund
            // 
            _ulU3SonoAlphaWinkelLinksBefund.AutoSize = true;
            _ulU3SonoAlphaWinkelLinksBefund.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoAlphaWinkelLinksBefund.Location = new Point(11, 81);
            _ulU3SonoAlphaWinkelLinksBefund.Name = "_ulU3SonoAlphaWinkelLinksBefund";
            _ulU3SonoAlphaWinkelLinksBefund.Size = new Size(120, 13);
            _ulU3SonoAlphaWinkelLinksBefund.TabIndex = 6;
            _ulU3SonoAlphaWinkelLinksBefund.Text = "Alphawinkel (Grad) links";
            // 
            // _tbU3SonoAlphaWinkelRechtsBefund
            // 
            _tbU3SonoAlphaWinkelRechtsBefund.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoAlphaWinkelRechtsBefund", true));
            _tbU3SonoAlphaWinkelRechtsBefund.Font = new Font("Courier New", 11.25F);
            _tbU3SonoAlphaWinkelRechtsBefund.Location = new Point(236, 108);
            _tbU3SonoAlphaWinkelRechtsBefund.MaxLength = 2;
            _tbU3SonoAlphaWinkelRechtsBefund.Name = "_tbU3SonoAlphaWinkelRechtsBefund";
            _tbU3SonoAlphaWinkelRechtsBefund.Size = new Size(25, 24);
            _tbU3SonoAlphaWinkelRechtsBefund.TabIndex = 3;
            _tbU3SonoAlphaWinkelRechtsBefund.Tag = "Integer";
            // 
            // _ulU3SonoAlphaWinkelRechtsBefund
            // 
            _ulU3SonoAlphaWinkelRechtsBefund.AutoSize = true;
            _ulU3SonoAlphaWinkelRechtsBefund.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoAlphaWinkelRechtsBefund.Location = new Point(11, 110);
            _ulU3SonoAlphaWinkelRechtsBefund.Name = "_ulU3SonoAlphaWinkelRechtsBefund";
            _ulU3SonoAlphaWinkelRechtsBefund.Size = new Size(128, 13);
            _ulU3SonoAlphaWinkelRechtsBefund.TabIndex = 7;
            _ulU3SonoAlphaWinkelRechtsBefund.Text = "Alphawinkel (Grad) rechts";
            // 
            // _tbU3SonoAlphaWinkelLinksBefund
            // 
            _tbU3SonoAlphaWinkelLinksBefund.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoAlphaWinkelLinksBefund", true));
            _tbU3SonoAlphaWinkelLinksBefund.Font = new Font("Courier New", 11.25F);
            _tbU3SonoAlphaWinkelLinksBefund.Location = new Point(236, 78);
            _tbU3SonoAlphaWinkelLinksBefund.MaxLength = 2;
            _tbU3SonoAlphaWinkelLinksBefund.Name = "_tbU3SonoAlphaWinkelLinksBefund";
            _tbU3SonoAlphaWinkelLinksBefund.Size = new Size(25, 24);
            _tbU3SonoAlphaWinkelLinksBefund.TabIndex = 2;
            _tbU3SonoAlphaWinkelLinksBefund.Tag = "Integer";
            // 
            // _gbHueftsonographieVorbefund
            // 
            _gbHueftsonographieVorbefund.Controls.Add(_cbU3SonoHuefttypRechtsVorbefund);
            _gbHueftsonographieVorbefund.Controls.Add(_cbU3SonoHuefttypLinksVorbefund);
            _gbHueftsonographieVorbefund.Controls.Add(_cbU3SonoHueftsonographischerVorbefund);
            _gbHueftsonographieVorbefund.Controls.Add(_ulU3SonoHuefttypRechtsVorbefund);
            _gbHueftsonographieVorbefund.Controls.Add(_ulU3SonoHuefttypLinksVorbefund);
            _gbHueftsonographieVorbefund.Controls.Add(_tbU3SonoAlphaWinkelRechtsVorbefund);
            _gbHueftsonographieVorbefund.Controls.Add(_tbU3SonoAlphaWinkelLinksVorbefund);
            _gbHueftsonographieVorbefund.Controls.Add(_ulU3SonoHueftsonographischerVorbefund);
            _gbHueftsonographieVorbefund.Controls.Add(_ulU3SonoAlphaWinkelRechtsVorbefund);
            _gbHueftsonographieVorbefund.Controls.Add(_ulU3SonoAlphaWinkelLinksVorbefund);
            _gbHueftsonographieVorbefund.Location = new Point(3, 219);
            _gbHueftsonographieVorbefund.Name = "_gbHueftsonographieVorbefund";
            _gbHueftsonographieVorbefund.Size = new Size(326, 172);
            _gbHueftsonographieVorbefund.TabIndex = 3;
            _gbHueftsonographieVorbefund.TabStop = false;
            _gbHueftsonographieVorbefund.Text = " Vorbefund";
            // 
            // _cbU3SonoHuefttypRechtsVorbefund
            // 
            _cbU3SonoHuefttypRechtsVorbefund.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoHuefttypRechtsVorbefund", true));
            _cbU3SonoHuefttypRechtsVorbefund.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbU3SonoHuefttypRechtsVorbefund.FormattingEnabled = true;
            _cbU3SonoHuefttypRechtsVorbefund.Items.AddRange(new object[] {
            "",
            "Ia",
            "Ib",
            "IIa+",
            "IIa-",
            "Iib",
            "Iic",
            "Iig",
            "IIIa",
            "IIIb",
            "IV"});
            _cbU3SonoHuefttypRechtsVorbefund.Location = new Point(239, 78);
            _cbU3SonoHuefttypRechtsVorbefund.Name = "_cbU3SonoHuefttypRechtsVorbefund";
            _cbU3SonoHuefttypRechtsVorbefund.Size = new Size(41, 21);
            _cbU3SonoHuefttypRechtsVorbefund.TabIndex = 2;
            // 
            // _cbU3SonoHuefttypLinksVorbefund
            // 
            _cbU3SonoHuefttypLinksVorbefund.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoHuefttypLinksVorbefund", true));
            _cbU3SonoHuefttypLinksVorbefund.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbU3SonoHuefttypLinksVorbefund.FormattingEnabled = true;
            _cbU3SonoHuefttypLinksVorbefund.Items.AddRange(new object[] {
            "",
            "Ia",
            "Ib",
            "IIa+",
            "IIa-",
            "Iib",
            "Iic",
            "Iig",
            "IIIa",
            "IIIb",
            "IV"});
            _cbU3SonoHuefttypLinksVorbefund.Location = new Point(239, 51);
            _cbU3SonoHuefttypLinksVorbefund.Name = "_cbU3SonoHuefttypLinksVorbefund";
            _cbU3SonoHuefttypLinksVorbefund.Size = new Size(41, 21);
            _cbU3SonoHuefttypLinksVorbefund.TabIndex = 1;
            // 
            // _cbU3SonoHueftsonographischerVorbefund
            // 
            _cbU3SonoHueftsonographischerVorbefund.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoHueftsonographischerVorbefund", true));
            _cbU3SonoHueftsonographischerVorbefund.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbU3SonoHueftsonographischerVorbefund.FormattingEnabled = true;
            _cbU3SonoHueftsonographischerVorbefund.Items.AddRange(new object[] {
            "",
            "Ja",
            "Nein",
            "Unbekannt"});
            _cbU3SonoHueftsonographischerVorbefund.Location = new Point(239, 23);
            _cbU3SonoHueftsonographischerVorbefund.Name = "_cbU3SonoHueftsonographischerVorbefund";
            _cbU3SonoHueftsonographischerVorbefund.Size = new Size(78, 21);
            _cbU3SonoHueftsonographischerVorbefund.TabIndex = 0;
            // 
            // _ulU3SonoHuefttypRechtsVorbefund
            // 
            _ulU3SonoHuefttypRechtsVorbefund.AutoSize = true;
            _ulU3SonoHuefttypRechtsVorbefund.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoHuefttypRechtsVorbefund.Location = new Point(10, 81);
            _ulU3SonoHuefttypRechtsVorbefund.Name = "_ulU3SonoHuefttypRechtsVorbefund";
            _ulU3SonoHuefttypRechtsVorbefund.Size = new Size(138, 13);
            _ulU3SonoHuefttypRechtsVorbefund.TabIndex = 7;
            _ulU3SonoHuefttypRechtsVorbefund.Text = "Hüfttyp (nach GRAF) rechts";
            // 
            // _ulU3SonoHuefttypLinksVorbefund
            // 
            _ulU3SonoHuefttypLinksVorbefund.AutoSize = true;
            _ulU3SonoHuefttypLinksVorbefund.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoHuefttypLinksVorbefund.Location = new Point(10, 54);
            _ulU3SonoHuefttypLinksVorbefund.Name = "_ulU3SonoHuefttypLinksVorbefund";
            _ulU3SonoHuefttypLinksVorbefund.Size = new Size(133, 13);
            _ulU3SonoHuefttypLinksVorbefund.TabIndex = 6;
            _ulU3SonoHuefttypLinksVorbefund.Text = "Hüfttyp (nach GRAF)  links";
            // 
            // _tbU3SonoAlphaWinkelRechtsVorbefund
            // 
            _tbU3SonoAlphaWinkelRechtsVorbefund.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoAlphaWinkelRechtsVorbefund", true));
            _tbU3SonoAlphaWinkelRechtsVorbefund.Font = new Font("Courier New", 11.25F);
            _tbU3SonoAlphaWinkelRechtsVorbefund.Location = new Point(239, 135);
            _tbU3SonoAlphaWinkelRechtsVorbefund.MaxLength = 2;
            _tbU3SonoAlphaWinkelRechtsVorbefund.Name = "_tbU3SonoAlphaWinkelRechtsVorbefund";
            _tbU3SonoAlphaWinkelRechtsVorbefund.Size = new Size(25, 24);
            _tbU3SonoAlphaWinkelRechtsVorbefund.TabIndex = 4;
            _tbU3SonoAlphaWinkelRechtsVorbefund.Tag = "Integer";
            // 
            // _tbU3SonoAlphaWinkelLinksVorbefund
            // 
            _tbU3SonoAlphaWinkelLinksVorbefund.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoAlphaWinkelLinksVorbefund", true));
            _tbU3SonoAlphaWinkelLinksVorbefund.Font = new Font("Courier New", 11.25F);
            _tbU3SonoAlphaWinkelLinksVorbefund.Location = new Point(239, 105);
            _tbU3SonoAlphaWinkelLinksVorbefund.MaxLength = 2;
            _tbU3SonoAlphaWinkelLinksVorbefund.Name = "_tbU3SonoAlphaWinkelLinksVorbefund";
            _tbU3SonoAlphaWinkelLinksVorbefund.Size = new Size(25, 24);
            _tbU3SonoAlphaWinkelLinksVorbefund.TabIndex = 3;
            _tbU3SonoAlphaWinkelLinksVorbefund.Tag = "Integer";
            // 
            // _ulU3SonoHueftsonographischerVorbefund
            // 
            _ulU3SonoHueftsonographischerVorbefund.AutoSize = true;
            _ulU3SonoHueftsonographischerVorbefund.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoHueftsonographischerVorbefund.Location = new Point(10, 26);
            _ulU3SonoHueftsonographischerVorbefund.Name = "_ulU3SonoHueftsonographischerVorbefund";
            _ulU3SonoHueftsonographischerVorbefund.Size = new Size(157, 13);
            _ulU3SonoHueftsonographischerVorbefund.TabIndex = 5;
            _ulU3SonoHueftsonographischerVorbefund.Text = "Hüftsonographischer Vorbefund";
            // 
            // _ulU3SonoAlphaWinkelRechtsVorbefund
            // 
            _ulU3SonoAlphaWinkelRechtsVorbefund.AutoSize = true;
            _ulU3SonoAlphaWinkelRechtsVorbefund.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoAlphaWinkelRechtsVorbefund.Location = new Point(10, 140);
            _ulU3SonoAlphaWinkelRechtsVorbefund.Name = "_ulU3SonoAlphaWinkelRechtsVorbefund";
            _ulU3SonoAlphaWinkelRechtsVorbefund.Size = new Size(128, 13);
            _ulU3SonoAlphaWinkelRechtsVorbefund.TabIndex = 9;
            _ulU3SonoAlphaWinkelRechtsVorbefund.Text = "Alphawinkel (Grad) rechts";
            // 
            // _ulU3SonoAlphaWinkelLinksVorbefund
            // 
            _ulU3SonoAlphaWinkelLinksVorbefund.AutoSize = true;
            _ulU3SonoAlphaWinkelLinksVorbefund.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoAlphaWinkelLinksVorbefund.Location = new Point(10, 110);
            _ulU3SonoAlphaWinkelLinksVorbefund.Name = "_ulU3SonoAlphaWinkelLinksVorbefund";
            _ulU3SonoAlphaWinkelLinksVorbefund.Size = new Size(120, 13);
            _ulU3SonoAlphaWinkelLinksVorbefund.TabIndex = 8;
            _ulU3SonoAlphaWinkelLinksVorbefund.Text = "Alphawinkel (Grad) links";
            // 
            // _gbKlinik
            // 
            _gbKlinik.Controls.Add(_cbU3SonoHueftgelenksinstabilitaetRechts);
            _gbKlinik.Controls.Add(_cbU3SonoHueftgelenksinstabilitaetLinks);
            _gbKlinik.Controls.Add(_ulU3SonoHueftgelenksinstabilitaetRechts);
            _gbKlinik.Controls.Add(_ulU3SonoHueftgelenksinstabilitaetLinks);
            _gbKlinik.Controls.Add(_ulU3SonoAbspreizhemmung);
            _gbKlinik.Controls.Add(_chU3SonoAbspreizhemmung);
            _gbKlinik.Location = new Point(335, 109);
            _gbKlinik.Name = "_gbKlinik";
            _gbKlinik.Size = new Size(326, 104);
            _gbKlinik.TabIndex = 2;
            _gbKlinik.TabStop = false;
            _gbKlinik.Text = "Klinik";
            // 
            // _cbU3SonoHueftgelenksinstabilitaetRechts
            // 
            _cbU3SonoHueftgelenksinstabilitaetRechts.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoHueftgelenksinstabilitaetRechts", true));
            _cbU3SonoHueftgelenksinstabilitaetRechts.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbU3SonoHueftgelenksinstabilitaetRechts.FormattingEnabled = true;
            _cbU3SonoHueftgelenksinstabilitaetRechts.Items.AddRange(new object[] {
            "",
            "keine",
            "klicken",
            "Subluxierbar",
            "Luxierbar",
            "Luxiert"});
            _cbU3SonoHueftgelenksinstabilitaetRechts.Location = new Point(236, 70);
            _cbU3SonoHueftgelenksinstabilitaetRechts.Name = "_cbU3SonoHueftgelenksinstabilitaetRechts";
            _cbU3SonoHueftgelenksinstabilitaetRechts.Size = new Size(84, 21);
            _cbU3SonoHueftgelenksinstabilitaetRechts.TabIndex = 2;
            // 
            // _cbU3SonoHueftgelenksinstabilitaetLinks
            // 
            _cbU3SonoHueftgelenksinstabilitaetLinks.DataBindings.Add(new Binding("Text", bindingSource1, "U3SonoHueftgelenksinstabilitaetLinks", true));
            _cbU3SonoHueftgelenksinstabilitaetLinks.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbU3SonoHueftgelenksinstabilitaetLinks.FormattingEnabled = true;
            _cbU3SonoHueftgelenksinstabilitaetLinks.Items.AddRange(new object[] {
            "",
            "keine",
            "klicken",
            "Subluxierbar",
            "Luxierbar",
            "Luxiert"});
            _cbU3SonoHueftgelenksinstabilitaetLinks.Location = new Point(236, 41);
            _cbU3SonoHueftgelenksinstabilitaetLinks.Name = "_cbU3SonoHueftgelenksinstabilitaetLinks";
            _cbU3SonoHueftgelenksinstabilitaetLinks.Size = new Size(84, 21);
            _cbU3SonoHueftgelenksinstabilitaetLinks.TabIndex = 1;
            // 
            // _ulU3SonoHueftgelenksinstabilitaetRechts
            // 
            _ulU3SonoHueftgelenksinstabilitaetRechts.AutoSize = true;
            _ulU3SonoHueftgelenksinstabilitaetRechts.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoHueftgelenksinstabilitaetRechts.Location = new Point(11, 75);
            _ulU3SonoHueftgelenksinstabilitaetRechts.Name = "_ulU3SonoHueftgelenksinstabilitaetRechts";
            _ulU3SonoHueftgelenksinstabilitaetRechts.Size = new Size(142, 13);
            _ulU3SonoHueftgelenksinstabilitaetRechts.TabIndex = 5;
            _ulU3SonoHueftgelenksinstabilitaetRechts.Text = "Hüftgelenksinstabilität rechts";
            // 
            // _ulU3SonoHueftgelenksinstabilitaetLinks
            // 
            _ulU3SonoHueftgelenksinstabilitaetLinks.AutoSize = true;
            _ulU3SonoHueftgelenksinstabilitaetLinks.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoHueftgelenksinstabilitaetLinks.Location = new Point(10, 47);
            _ulU3SonoHueftgelenksinstabilitaetLinks.Name = "_ulU3SonoHueftgelenksinstabilitaetLinks";
            _ulU3SonoHueftgelenksinstabilitaetLinks.Size = new Size(134, 13);
            _ulU3SonoHueftgelenksinstabilitaetLinks.TabIndex = 4;
            _ulU3SonoHueftgelenksinstabilitaetLinks.Text = "Hüftgelenksinstabilität links";
            // 
            // _ulU3SonoAbspreizhemmung
            // 
            _ulU3SonoAbspreizhemmung.AutoSize = true;
            _ulU3SonoAbspreizhemmung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoAbspreizhemmung.Location = new Point(11, 19);
            _ulU3SonoAbspreizhemmung.Name = "_ulU3SonoAbspreizhemmung";
            _ulU3SonoAbspreizhemmung.Size = new Size(93, 13);
            _ulU3SonoAbspreizhemmung.TabIndex = 3;
            _ulU3SonoAbspreizhemmung.Text = "Abspreizhemmung";
            // 
            // _chU3SonoAbspreizhemmung
            // 
            _chU3SonoAbspreizhemmung.AutoSize = true;
            _chU3SonoAbspreizhemmung.DataBindings.Add(new Binding("CheckState", bindingSource1, "U3SonoAbspreizhemmung", true));
            _chU3SonoAbspreizhemmung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _chU3SonoAbspreizhemmung.Location = new Point(236, 19);
            _chU3SonoAbspreizhemmung.Name = "_chU3SonoAbspreizhemmung";
            _chU3SonoAbspreizhemmung.Size = new Size(15, 14);
            _chU3SonoAbspreizhemmung.TabIndex = 0;
            _chU3SonoAbspreizhemmung.UseVisualStyleBackColor = true;
            // 
            // _gbWeiteresVorgehen
            // 
            _gbWeiteresVorgehen.Controls.Add(_ulU3SonoBehandlungsempfehlung);
            _gbWeiteresVorgehen.Controls.Add(_ulU3SonoAbklaerung);
            _gbWeiteresVorgehen.Controls.Add(_chU3SonoBehandlungsempfehlung);
            _gbWeiteresVorgehen.Controls.Add(_ulU3SonoKontrollsoniographie);
            _gbWeiteresVorgehen.Controls.Add(_chU3SonoAbklaerung);
            _gbWeiteresVorgehen.Controls.Add(_chU3SonoKontrollsoniographie);
            _gbWeiteresVorgehen.Location = new Point(3, 397);
            _gbWeiteresVorgehen.Name = "_gbWeiteresVorgehen";
            _gbWeiteresVorgehen.Size = new Size(326, 97);
            _gbWeiteresVorgehen.TabIndex = 6;
            _gbWeiteresVorgehen.TabStop = false;
            _gbWeiteresVorgehen.Text = "Weiteres Vorgehen";
            // 
            // _ulU3SonoBehandlungsempfehlung
            // 
            _ulU3SonoBehandlungsempfehlung.AutoSize = true;
            _ulU3SonoBehandlungsempfehlung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoBehandlungsempfehlung.Location = new Point(10, 73);
            _ulU3SonoBehandlungsempfehlung.Name = "_ulU3SonoBehandlungsempfehlung";
            _ulU3SonoBehandlungsempfehlung.Size = new Size(124, 13);
            _ulU3SonoBehandlungsempfehlung.TabIndex = 5;
            _ulU3SonoBehandlungsempfehlung.Text = "Behandlungsempfehlung";
            // 
            // _ulU3SonoAbklaerung
            // 
            _ulU3SonoAbklaerung.AutoSize = true;
            _ulU3SonoAbklaerung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoAbklaerung.Location = new Point(10, 49);
            _ulU3SonoAbklaerung.Name = "_ulU3SonoAbklaerung";
            _ulU3SonoAbklaerung.Size = new Size(211, 13);
            _ulU3SonoAbklaerung.TabIndex = 4;
            _ulU3SonoAbklaerung.Text = "Überweisung zur diagnostischen Abklärung";
            // 
            // _chU3SonoBehandlungsempfehlung
            // 
            _chU3SonoBehandlungsempfehlung.AutoSize = true;
            _chU3SonoBehandlungsempfehlung.DataBindings.Add(new Binding("CheckState", bindingSource1, "U3SonoBehandlungsempfehlung", true));
            _chU3SonoBehandlungsempfehlung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _chU3SonoBehandlungsempfehlung.Location = new Point(239, 73);
            _chU3SonoBehandlungsempfehlung.Name = "_chU3SonoBehandlungsempfehlung";
            _chU3SonoBehandlungsempfehlung.Size = new Size(15, 14);
            _chU3SonoBehandlungsempfehlung.TabIndex = 2;
            _chU3SonoBehandlungsempfehlung.UseVisualStyleBackColor = true;
            // 
            // _ulU3SonoKontrollsoniographie
            // 
            _ulU3SonoKontrollsoniographie.AutoSize = true;
            _ulU3SonoKontrollsoniographie.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoKontrollsoniographie.Location = new Point(10, 25);
            _ulU3SonoKontrollsoniographie.Name = "_ulU3SonoKontrollsoniographie";
            _ulU3SonoKontrollsoniographie.Size = new Size(100, 13);
            _ulU3SonoKontrollsoniographie.TabIndex = 3;
            _ulU3SonoKontrollsoniographie.Text = "Kontrollsonographie";
            // 
            // _chU3SonoAbklaerung
            // 
            _chU3SonoAbklaerung.AutoSize = true;
            _chU3SonoAbklaerung.DataBindings.Add(new Binding("CheckState", bindingSource1, "U3SonoAbklaerung", true));
            _chU3SonoAbklaerung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _chU3SonoAbklaerung.Location = new Point(239, 49);
            _chU3SonoAbklaerung.Name = "_chU3SonoAbklaerung";
            _chU3SonoAbklaerung.Size = new Size(15, 14);
            _chU3SonoAbklaerung.TabIndex = 1;
            _chU3SonoAbklaerung.UseVisualStyleBackColor = true;
            // 
            // _chU3SonoKontrollsoniographie
            // 
            _chU3SonoKontrollsoniographie.AutoSize = true;
            _chU3SonoKontrollsoniographie.DataBindings.Add(new Binding("CheckState", bindingSource1, "U3SonoKontrollsoniographie", true));
            _chU3SonoKontrollsoniographie.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _chU3SonoKontrollsoniographie.Location = new Point(239, 25);
            _chU3SonoKontrollsoniographie.Name = "_chU3SonoKontrollsoniographie";
            _chU3SonoKontrollsoniographie.Size = new Size(15, 14);
            _chU3SonoKontrollsoniographie.TabIndex = 0;
            _chU3SonoKontrollsoniographie.UseVisualStyleBackColor = true;
            // 
            // _gbAnamnese
            // 
            _gbAnamnese.Controls.Add(_ulU3SonoStellungsanomaliefehlbildungen);
            _gbAnamnese.Controls.Add(_ulU3SonoHueftluxationDysplasie);
            _gbAnamnese.Controls.Add(_chU3SonoStellungsanomaliefehlbildungen);
            _gbAnamnese.Controls.Add(_ulU3SonoGeburtAusBeckenendlage);
            _gbAnamnese.Controls.Add(_chU3SonoHueftluxationDysplasie);
            _gbAnamnese.Controls.Add(_chU3SonoGeburtAusBeckenendlage);
            _gbAnamnese.Location = new Point(3, 109);
            _gbAnamnese.Name = "_gbAnamnese";
            _gbAnamnese.Size = new Size(326, 104);
            _gbAnamnese.TabIndex = 1;
            _gbAnamnese.TabStop = false;
            _gbAnamnese.Text = "Anamnese";
            // 
            // _ulU3SonoStellungsanomaliefehlbildungen
            // 
            _ulU3SonoStellungsanomaliefehlbildungen.AutoSize = true;
            _ulU3SonoStellungsanomaliefehlbildungen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoStellungsanomaliefehlbildungen.Location = new Point(10, 67);
            _ulU3SonoStellungsanomaliefehlbildungen.Name = "_ulU3SonoStellungsanomaliefehlbildungen";
            _ulU3SonoStellungsanomaliefehlbildungen.Size = new Size(189, 26);
            _ulU3SonoStellungsanomaliefehlbildungen.TabIndex = 5;
            _ulU3SonoStellungsanomaliefehlbildungen.Text = "Stellungsanomalie bzw. Fehlbildungen \r\n(insb. der Füße)";
            // 
            // _ulU3SonoHueftluxationDysplasie
            // 
            _ulU3SonoHueftluxationDysplasie.AutoSize = true;
            _ulU3SonoHueftluxationDysplasie.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoHueftluxationDysplasie.Location = new Point(10, 44);
            _ulU3SonoHueftluxationDysplasie.Name = "_ulU3SonoHueftluxationDysplasie";
            _ulU3SonoHueftluxationDysplasie.Size = new Size(203, 13);
            _ulU3SonoHueftluxationDysplasie.TabIndex = 4;
            _ulU3SonoHueftluxationDysplasie.Text = "Hüftluxation/-dysplasie in Herkunftsfamilie\r\n";
            // 
            // _chU3SonoStellungsanomaliefehlbildungen
            // 
            _chU3SonoStellungsanomaliefehlbildungen.AutoSize = true;
            _chU3SonoStellungsanomaliefehlbildungen.DataBindings.Add(new Binding("CheckState", bindingSource1, "U3SonoStellungsanomaliefehlbildungen", true));
            _chU3SonoStellungsanomaliefehlbildungen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _chU3SonoStellungsanomaliefehlbildungen.Location = new Point(239, 69);
            _chU3SonoStellungsanomaliefehlbildungen.Name = "_chU3SonoStellungsanomaliefehlbildungen";
            _chU3SonoStellungsanomaliefehlbildungen.Size = new Size(15, 14);
            _chU3SonoStellungsanomaliefehlbildungen.TabIndex = 2;
            _chU3SonoStellungsanomaliefehlbildungen.UseVisualStyleBackColor = true;
            // 
            // _ulU3SonoGeburtAusBeckenendlage
            // 
            _ulU3SonoGeburtAusBeckenendlage.AutoSize = true;
            _ulU3SonoGeburtAusBeckenendlage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _ulU3SonoGeburtAusBeckenendlage.Location = new Point(10, 19);
            _ulU3SonoGeburtAusBeckenendlage.Name = "_ulU3SonoGeburtAusBeckenendlage";
            _ulU3SonoGeburtAusBeckenendlage.Size = new Size(137, 13);
            _ulU3SonoGeburtAusBeckenendlage.TabIndex = 3;
            _ulU3SonoGeburtAusBeckenendlage.Text = "Geburt aus Beckenendlage";
            // 
            // _chU3SonoHueftluxationDysplasie
            // 
            _chU3SonoHueftluxationDysplasie.AutoSize = true;
            _chU3SonoHueftluxationDysplasie.DataBindings.Add(new Binding("CheckState", bindingSource1, "U3SonoHueftluxationDysplasie", true));
            _chU3SonoHueftluxationDysplasie.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _chU3SonoHueftluxationDysplasie.Location = new Point(239, 44);
            _chU3SonoHueftluxationDysplasie.Name = "_chU3SonoHueftluxationDysplasie";
            _chU3SonoHueftluxationDysplasie.Size = new Size(15, 14);
            _chU3SonoHueftluxationDysplasie.TabIndex = 1;
            _chU3SonoHueftluxationDysplasie.UseVisualStyleBackColor = true;
            // 
            // untersuchungsstatusUC1
            // 
            untersuchungsstatusUC1.Location = new Point(3, 19);
            untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            untersuchungsstatusUC1.Size = new Size(718, 44);
            untersuchungsstatusUC1.TabIndex = 0;
            // 
            // U3HueftsonoUC
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_gbU3Hueftsono);
            Name = "U3HueftsonoUC";
            Size = new Size(755, 514);
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            _gbU3Hueftsono.ResumeLayout(false);
            _gbGeschlecht.ResumeLayout(false);
            _gbGeschlecht.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            _gbHueftsonographieVorbefund.ResumeLayout(false);
            _gbHueftsonographieVorbefund.PerformLayout();
            _gbKlinik.ResumeLayout(false);
            _gbKlinik.PerformLayout();
            _gbWeiteresVorgehen.ResumeLayout(false);
            _gbWeiteresVorgehen.PerformLayout();
            _gbAnamnese.ResumeLayout(false);
            _gbAnamnese.PerformLayout();
            ResumeLayout(false);
        }
    }
}
