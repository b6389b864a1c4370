using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U1SchwangerschaftUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox _gbU1BodySchwangerschaft;
        private System.Windows.Forms.CheckBox _chU1BodyVorEntbindungInKlinikVorgestellt;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpRisikonummern;
        private System.Windows.Forms.Label _ulU1BodyRisikonummern;
        private System.Windows.Forms.TextBox _tbU1BodyStationaererAufenthaltAntePartim;
        private System.Windows.Forms.Label _ulU1BodyStationaererAufenthaltAntePartim;
        private System.Windows.Forms.Label _ulU1BodyVorEntbindungInKlinikVorgestellt;
        private System.Windows.Forms.TextBox _tbU1BodyAnzahlVorsorgeuntersuchungen;
        private System.Windows.Forms.Label _ulU1BodyAnzahlVorsorgeuntersuchungen;
        private System.Windows.Forms.Label _ulU1BodyGeburten;
        private System.Windows.Forms.TextBox _tbU1BodyGeburten;
        private System.Windows.Forms.TextBox _tbU1BodySchwangerschaften;
        private System.Windows.Forms.Label _ulU1BodySchwangerschaften;
        private System.Windows.Forms.Label _ulU1BodyGeburtsjahrDerMutter;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU1BodyGeburtsDatumMutter;
        private System.Windows.Forms.TextBox _tbU1BodyErstuntersuchungInSsw;
        private System.Windows.Forms.Label _ulU1BodyErstuntersuchungInSsw;
        private System.Windows.Forms.TextBox _tbU1BodySechsteRisikonummer;
        private System.Windows.Forms.TextBox _tbU1BodyVierteRisikonummer;
        private System.Windows.Forms.TextBox _tbU1BodyFuenfteRisikonummer;
        private System.Windows.Forms.TextBox _tbU1BodyZweiteRisikonummer;
        private System.Windows.Forms.TextBox _tbU1BodyDritteRisikonummer;
        private System.Windows.Forms.TextBox _tbU1BodyErsteRisikonummer;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label _ulU1MutterName;
        private System.Windows.Forms.TextBox _tbU1NachnameMutter;
        private System.Windows.Forms.Label _ulU1MutterVorname;
        private System.Windows.Forms.TextBox _tbU1VornameMutter;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.TextBox _tbU1BodyGeburtsjahrDerMutter;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(U1SchwangerschaftUC));
            this._gbU1BodySchwangerschaft = new System.Windows.Forms.GroupBox();
            this._ulU1BodyRisikonummern = new System.Windows.Forms.Label();
            this._tbU1BodyErsteRisikonummer = new System.Windows.Forms.TextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.grpRisikonummern = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this._tbU1BodyDritteRisikonummer = new System.Windows.Forms.TextBox();
            this._dtpU1BodyGeburtsDatumMutter = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbU1BodyZweiteRisikonummer = new System.Windows.Forms.TextBox();
            this._tbU1BodyGeburtsjahrDerMutter = new System.Windows.Forms.TextBox();
            this._tbU1BodyFuenfteRisikonummer = new System.Windows.Forms.TextBox();
            this._ulU1MutterName = new System.Windows.Forms.Label();
            this._tbU1BodyVierteRisikonummer = new System.Windows.Forms.TextBox();
            this._tbU1NachnameMutter = new System.Windows.Forms.TextBox();
            this._tbU1BodySechsteRisikonummer = new System.Windows.Forms.TextBox();
            this._ulU1MutterVorname = new System.Windows.Forms.Label();
            this._tbU1VornameMutter = new System.Windows.Forms.TextBox();
            this._chU1BodyVorEntbindungInKlinikVorgestellt = new System.Windows.Forms.CheckBox();
            this._tbU1BodyErstuntersuchungInSsw = new System.Windows.Forms.TextBox();
            this._ulU1BodyErstuntersuchungInSsw = new System.Windows.Forms.Label();
            this._tbU1BodyStationaererAufenthaltAntePartim = new System.Windows.Forms.TextBox();
            this._ulU1BodyStationaererAufenthaltAntePartim = new System.Windows.Forms.Label();
            this._ulU1BodyVorEntbindungInKlinikVorgestellt = new System.Windows.Forms.Label();
            this._tbU1BodyAnzahlVorsorgeuntersuchungen = new System.Windows.Forms.TextBox();
            this._ulU1BodyAnzahlVorsorgeuntersuchungen = new System.Windows.Forms.Label();
            this._ulU1BodyGeburten = new System.Windows.Forms.Label();
            this._tbU1BodyGeburten = new System.Windows.Forms.TextBox();
            this._tbU1BodySchwangerschaften = new System.Windows.Forms.TextBox();
            this._ulU1BodySchwangerschaften = new System.Windows.Forms.Label();
            this._ulU1BodyGeburtsjahrDerMutter = new System.Windows.Forms.Label();
            this._gbU1BodySchwangerschaft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRisikonummern)).BeginInit();
            this.grpRisikonummern.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU1BodyGeburtsDatumMutter)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbU1BodySchwangerschaft
            // 
            this._gbU1BodySchwangerschaft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._gbU1BodySchwangerschaft.Controls.Add(this._ulU1BodyRisikonummern);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodyErsteRisikonummer);
            this._gbU1BodySchwangerschaft.Controls.Add(this.grpRisikonummern);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodyDritteRisikonummer);
            this._gbU1BodySchwangerschaft.Controls.Add(this._dtpU1BodyGeburtsDatumMutter);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodyZweiteRisikonummer);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodyGeburtsjahrDerMutter);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodyFuenfteRisikonummer);
            this._gbU1BodySchwangerschaft.Controls.Add(this._ulU1MutterName);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodyVierteRisikonummer);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1NachnameMutter);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodySechsteRisikonummer);
            this._gbU1BodySchwangerschaft.Controls.Add(this._ulU1MutterVorname);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1VornameMutter);
            this._gbU1BodySchwangerschaft.Controls.Add(this._chU1BodyVorEntbindungInKlinikVorgestellt);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodyErstuntersuchungInSsw);
            this._gbU1BodySchwangerschaft.Controls.Add(this._ulU1BodyErstuntersuchungInSsw);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodyStationaererAufenthaltAntePartim);
            this._gbU1BodySchwangerschaft.Controls.Add(this._ulU1BodyStationaererAufenthaltAntePartim);
            this._gbU1BodySchwangerschaft.Controls.Add(this._ulU1BodyVorEntbindungInKlinikVorgestellt);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodyAnzahlVorsorgeuntersuchungen);
            this._gbU1BodySchwangerschaft.Controls.Add(this._ulU1BodyAnzahlVorsorgeuntersuchungen);
            this._gbU1BodySchwangerschaft.Controls.Add(this._ulU1BodyGeburten);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodyGeburten);
            this._gbU1BodySchwangerschaft.Controls.Add(this._tbU1BodySchwangerschaften);
            this._gbU1BodySchwangerschaft.Controls.Add(this._ulU1BodySchwangerschaften);
            this._gbU1BodySchwangerschaft.Controls.Add(this._ulU1BodyGeburtsjahrDerMutter);
            this._gbU1BodySchwangerschaft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gbU1BodySchwangerschaft.Location = new System.Drawing.Point(0, 3);
            this._gbU1BodySchwangerschaft.Name = "_gbU1BodySchwangerschaft";
            this._gbU1BodySchwangerschaft.Size = new System.Drawing.Size(755, 692);
            this._gbU1BodySchwangerschaft.TabIndex = 0;
            this._gbU1BodySchwangerschaft.TabStop = false;
            this._gbU1BodySchwangerschaft.Text = "Schwangerschaft";
            // 
            // _ulU1BodyRisikonummern
            // 
            this._ulU1BodyRisikonummern.AutoSize = true;
            this._ulU1BodyRisikonummern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyRisikonummern.Location = new System.Drawing.Point(6, 158);
            this._ulU1BodyRisikonummern.Name = "_ulU1BodyRisikonummern";
            this._ulU1BodyRisikonummern.Size = new System.Drawing.Size(95, 13);
            this._ulU1BodyRisikonummern.TabIndex = 22;
            this._ulU1BodyRisikonummern.Text = "Risikonummer A/B";
            // 
            // _tbU1BodyErsteRisikonummer
            // 
            this._tbU1BodyErsteRisikonummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyErsteRisikonummer", true));
            this._tbU1BodyErsteRisikonummer.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyErsteRisikonummer.Location = new System.Drawing.Point(148, 153);
            this._tbU1BodyErsteRisikonummer.MaxLength = 2;
            this._tbU1BodyErsteRisikonummer.Name = "_tbU1BodyErsteRisikonummer";
            this._tbU1BodyErsteRisikonummer.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyErsteRisikonummer.TabIndex = 10;
            this._tbU1BodyErsteRisikonummer.Tag = "Integer;RangeOfValuesK";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U1BO);
            // 
            // grpRisikonummern
            // 
            this.grpRisikonummern.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.grpRisikonummern.Expanded = false;
            this.grpRisikonummern.ExpandedSize = new System.Drawing.Size(745, 502);
            this.grpRisikonummern.Location = new System.Drawing.Point(4, 183);
            this.grpRisikonummern.Name = "grpRisikonummern";
            this.grpRisikonummern.Size = new System.Drawing.Size(745, 21);
            this.grpRisikonummern.TabIndex = 16;
            this.grpRisikonummern.TabStop = false;
            this.grpRisikonummern.Text = "Risikonummern";
            this.grpRisikonummern.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.grpRisikonummern_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label2);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.textBox2);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label1);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.textBox1);
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(739, 480);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(278, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "B: Befundsrisiken";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox2.Location = new System.Drawing.Point(275, 3);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(265, 465);
            this.textBox2.TabIndex = 2;
            this.textBox2.Text = resources.GetString("textBox2.Text");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "A: Anamnestische Risiken";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox1.Location = new System.Drawing.Point(11, 3);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(265, 465);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // _tbU1BodyDritteRisikonummer
            // 
            this._tbU1BodyDritteRisikonummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyDritteRisikonummer", true));
            this._tbU1BodyDritteRisikonummer.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyDritteRisikonummer.Location = new System.Drawing.Point(248, 153);
            this._tbU1BodyDritteRisikonummer.MaxLength = 2;
            this._tbU1BodyDritteRisikonummer.Name = "_tbU1BodyDritteRisikonummer";
            this._tbU1BodyDritteRisikonummer.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyDritteRisikonummer.TabIndex = 12;
            this._tbU1BodyDritteRisikonummer.Tag = "Integer;RangeOfValuesJ";
            // 
            // _dtpU1BodyGeburtsDatumMutter
            // 
            this._dtpU1BodyGeburtsDatumMutter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyGeburtsDatumMutter", true));
            this._dtpU1BodyGeburtsDatumMutter.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this._dtpU1BodyGeburtsDatumMutter.Location = new System.Drawing.Point(148, 77);
            this._dtpU1BodyGeburtsDatumMutter.Name = "_dtpU1BodyGeburtsDatumMutter";
            this._dtpU1BodyGeburtsDatumMutter.Size = new System.Drawing.Size(89, 21);
            this._dtpU1BodyGeburtsDatumMutter.TabIndex = 2;
            this._dtpU1BodyGeburtsDatumMutter.Value = null;
            // 
            // _tbU1BodyZweiteRisikonummer
            // 
            this._tbU1BodyZweiteRisikonummer.AcceptsReturn = true;
            this._tbU1BodyZweiteRisikonummer.AcceptsTab = true;
            this._tbU1BodyZweiteRisikonummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyZweiteRisikonummer", true));
            this._tbU1BodyZweiteRisikonummer.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyZweiteRisikonummer.Location = new System.Drawing.Point(198, 153);
            this._tbU1BodyZweiteRisikonummer.MaxLength = 2;
            this._tbU1BodyZweiteRisikonummer.Name = "_tbU1BodyZweiteRisikonummer";
            this._tbU1BodyZweiteRisikonummer.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyZweiteRisikonummer.TabIndex = 11;
            this._tbU1BodyZweiteRisikonummer.Tag = "Integer;RangeOfValuesJ";
            // 
            // _tbU1BodyGeburtsjahrDerMutter
            // 
            this._tbU1BodyGeburtsjahrDerMutter.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU1BodyGeburtsjahrDerMutter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyGeburtsjahrDerMutter", true));
            this._tbU1BodyGeburtsjahrDerMutter.Location = new System.Drawing.Point(247, 78);
            this._tbU1BodyGeburtsjahrDerMutter.Name = "_tbU1BodyGeburtsjahrDerMutter";
            this._tbU1BodyGeburtsjahrDerMutter.ReadOnly = true;
            this._tbU1BodyGeburtsjahrDerMutter.Size = new System.Drawing.Size(42, 20);
            this._tbU1BodyGeburtsjahrDerMutter.TabIndex = 3;
            this._tbU1BodyGeburtsjahrDerMutter.TabStop = false;
            // 
            // _tbU1BodyFuenfteRisikonummer
            // 
            this._tbU1BodyFuenfteRisikonummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyFuenfteRisikonummer", true));
            this._tbU1BodyFuenfteRisikonummer.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyFuenfteRisikonummer.Location = new System.Drawing.Point(348, 153);
            this._tbU1BodyFuenfteRisikonummer.MaxLength = 2;
            this._tbU1BodyFuenfteRisikonummer.Name = "_tbU1BodyFuenfteRisikonummer";
            this._tbU1BodyFuenfteRisikonummer.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyFuenfteRisikonummer.TabIndex = 14;
            this._tbU1BodyFuenfteRisikonummer.Tag = "Integer;RangeOfValuesJ";
            // 
            // _ulU1MutterName
            // 
            this._ulU1MutterName.AutoSize = true;
            this._ulU1MutterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1MutterName.Location = new System.Drawing.Point(6, 26);
            this._ulU1MutterName.Name = "_ulU1MutterName";
            this._ulU1MutterName.Size = new System.Drawing.Size(74, 13);
            this._ulU1MutterName.TabIndex = 17;
            this._ulU1MutterName.Text = "Name (Mutter)";
            // 
            // _tbU1BodyVierteRisikonummer
            // 
            this._tbU1BodyVierteRisikonummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyVierteRisikonummer", true));
            this._tbU1BodyVierteRisikonummer.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyVierteRisikonummer.Location = new System.Drawing.Point(298, 153);
            this._tbU1BodyVierteRisikonummer.MaxLength = 2;
            this._tbU1BodyVierteRisikonummer.Name = "_tbU1BodyVierteRisikonummer";
            this._tbU1BodyVierteRisikonummer.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyVierteRisikonummer.TabIndex = 13;
            this._tbU1BodyVierteRisikonummer.Tag = "Integer;RangeOfValuesJ";
            // 
            // _tbU1NachnameMutter
            // 
            this._tbU1NachnameMutter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyNachnameMutter", true));
            this._tbU1NachnameMutter.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1NachnameMutter.Location = new System.Drawing.Point(148, 21);
            this._tbU1NachnameMutter.MaxLength = 30;
            this._tbU1NachnameMutter.Name = "_tbU1NachnameMutter";
            this._tbU1NachnameMutter.Size = new System.Drawing.Size(281, 24);
            this._tbU1NachnameMutter.TabIndex = 0;
            this._tbU1NachnameMutter.Tag = "";
            // 
            // _tbU1BodySechsteRisikonummer
            // 
            this._tbU1BodySechsteRisikonummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodySechsteRisikonummer", true));
            this._tbU1BodySechsteRisikonummer.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodySechsteRisikonummer.Location = new System.Drawing.Point(398, 153);
            this._tbU1BodySechsteRisikonummer.MaxLength = 2;
            this._tbU1BodySechsteRisikonummer.Name = "_tbU1BodySechsteRisikonummer";
            this._tbU1BodySechsteRisikonummer.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodySechsteRisikonummer.TabIndex = 15;
            this._tbU1BodySechsteRisikonummer.Tag = "Integer;RangeOfValuesJ";
            // 
            // _ulU1MutterVorname
            // 
            this._ulU1MutterVorname.AutoSize = true;
            this._ulU1MutterVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1MutterVorname.Location = new System.Drawing.Point(6, 53);
            this._ulU1MutterVorname.Name = "_ulU1MutterVorname";
            this._ulU1MutterVorname.Size = new System.Drawing.Size(88, 13);
            this._ulU1MutterVorname.TabIndex = 18;
            this._ulU1MutterVorname.Text = "Vorname (Mutter)";
            // 
            // _tbU1VornameMutter
            // 
            this._tbU1VornameMutter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyVornameMutter", true));
            this._tbU1VornameMutter.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1VornameMutter.Location = new System.Drawing.Point(148, 49);
            this._tbU1VornameMutter.MaxLength = 30;
            this._tbU1VornameMutter.Name = "_tbU1VornameMutter";
            this._tbU1VornameMutter.Size = new System.Drawing.Size(281, 24);
            this._tbU1VornameMutter.TabIndex = 1;
            this._tbU1VornameMutter.Tag = "Integer";
            // 
            // _chU1BodyVorEntbindungInKlinikVorgestellt
            // 
            this._chU1BodyVorEntbindungInKlinikVorgestellt.AutoSize = true;
            this._chU1BodyVorEntbindungInKlinikVorgestellt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyVorEntbindungInKlinikVorgestellt", true));
            this._chU1BodyVorEntbindungInKlinikVorgestellt.Location = new System.Drawing.Point(399, 131);
            this._chU1BodyVorEntbindungInKlinikVorgestellt.Name = "_chU1BodyVorEntbindungInKlinikVorgestellt";
            this._chU1BodyVorEntbindungInKlinikVorgestellt.Size = new System.Drawing.Size(15, 14);
            this._chU1BodyVorEntbindungInKlinikVorgestellt.TabIndex = 8;
            this._chU1BodyVorEntbindungInKlinikVorgestellt.UseVisualStyleBackColor = true;
            // 
            // _tbU1BodyErstuntersuchungInSsw
            // 
            this._tbU1BodyErstuntersuchungInSsw.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyErstuntersuchungInSsw", true));
            this._tbU1BodyErstuntersuchungInSsw.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyErstuntersuchungInSsw.Location = new System.Drawing.Point(635, 101);
            this._tbU1BodyErstuntersuchungInSsw.MaxLength = 2;
            this._tbU1BodyErstuntersuchungInSsw.Name = "_tbU1BodyErstuntersuchungInSsw";
            this._tbU1BodyErstuntersuchungInSsw.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyErstuntersuchungInSsw.TabIndex = 6;
            this._tbU1BodyErstuntersuchungInSsw.Tag = "Integer";
            // 
            // _ulU1BodyErstuntersuchungInSsw
            // 
            this._ulU1BodyErstuntersuchungInSsw.AutoSize = true;
            this._ulU1BodyErstuntersuchungInSsw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyErstuntersuchungInSsw.Location = new System.Drawing.Point(493, 107);
            this._ulU1BodyErstuntersuchungInSsw.Name = "_ulU1BodyErstuntersuchungInSsw";
            this._ulU1BodyErstuntersuchungInSsw.Size = new System.Drawing.Size(134, 13);
            this._ulU1BodyErstuntersuchungInSsw.TabIndex = 20;
            this._ulU1BodyErstuntersuchungInSsw.Text = "Erst-Untersuchung in SSW";
            // 
            // _tbU1BodyStationaererAufenthaltAntePartim
            // 
            this._tbU1BodyStationaererAufenthaltAntePartim.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyStationaererAufenthaltAntePartim", true));
            this._tbU1BodyStationaererAufenthaltAntePartim.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyStationaererAufenthaltAntePartim.Location = new System.Drawing.Point(635, 127);
            this._tbU1BodyStationaererAufenthaltAntePartim.MaxLength = 2;
            this._tbU1BodyStationaererAufenthaltAntePartim.Name = "_tbU1BodyStationaererAufenthaltAntePartim";
            this._tbU1BodyStationaererAufenthaltAntePartim.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyStationaererAufenthaltAntePartim.TabIndex = 9;
            this._tbU1BodyStationaererAufenthaltAntePartim.Tag = "Integer";
            // 
            // _ulU1BodyStationaererAufenthaltAntePartim
            // 
            this._ulU1BodyStationaererAufenthaltAntePartim.AutoSize = true;
            this._ulU1BodyStationaererAufenthaltAntePartim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyStationaererAufenthaltAntePartim.Location = new System.Drawing.Point(493, 133);
            this._ulU1BodyStationaererAufenthaltAntePartim.Name = "_ulU1BodyStationaererAufenthaltAntePartim";
            this._ulU1BodyStationaererAufenthaltAntePartim.Size = new System.Drawing.Size(130, 13);
            this._ulU1BodyStationaererAufenthaltAntePartim.TabIndex = 21;
            this._ulU1BodyStationaererAufenthaltAntePartim.Text = "Stat. Aufenthalt (Wochen)";
            // 
            // _ulU1BodyVorEntbindungInKlinikVorgestellt
            // 
            this._ulU1BodyVorEntbindungInKlinikVorgestellt.AutoSize = true;
            this._ulU1BodyVorEntbindungInKlinikVorgestellt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyVorEntbindungInKlinikVorgestellt.Location = new System.Drawing.Point(247, 132);
            this._ulU1BodyVorEntbindungInKlinikVorgestellt.Name = "_ulU1BodyVorEntbindungInKlinikVorgestellt";
            this._ulU1BodyVorEntbindungInKlinikVorgestellt.Size = new System.Drawing.Size(95, 13);
            this._ulU1BodyVorEntbindungInKlinikVorgestellt.TabIndex = 26;
            this._ulU1BodyVorEntbindungInKlinikVorgestellt.Text = "In Klinik vorgestellt";
            // 
            // _tbU1BodyAnzahlVorsorgeuntersuchungen
            // 
            this._tbU1BodyAnzahlVorsorgeuntersuchungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyAnzahlVorsorgeuntersuchungen", true));
            this._tbU1BodyAnzahlVorsorgeuntersuchungen.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyAnzahlVorsorgeuntersuchungen.Location = new System.Drawing.Point(148, 127);
            this._tbU1BodyAnzahlVorsorgeuntersuchungen.MaxLength = 2;
            this._tbU1BodyAnzahlVorsorgeuntersuchungen.Name = "_tbU1BodyAnzahlVorsorgeuntersuchungen";
            this._tbU1BodyAnzahlVorsorgeuntersuchungen.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyAnzahlVorsorgeuntersuchungen.TabIndex = 7;
            this._tbU1BodyAnzahlVorsorgeuntersuchungen.Tag = "Integer";
            // 
            // _ulU1BodyAnzahlVorsorgeuntersuchungen
            // 
            this._ulU1BodyAnzahlVorsorgeuntersuchungen.AutoSize = true;
            this._ulU1BodyAnzahlVorsorgeuntersuchungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyAnzahlVorsorgeuntersuchungen.Location = new System.Drawing.Point(6, 133);
            this._ulU1BodyAnzahlVorsorgeuntersuchungen.Name = "_ulU1BodyAnzahlVorsorgeuntersuchungen";
            this._ulU1BodyAnzahlVorsorgeuntersuchungen.Size = new System.Drawing.Size(116, 13);
            this._ulU1BodyAnzahlVorsorgeuntersuchungen.TabIndex = 24;
            this._ulU1BodyAnzahlVorsorgeuntersuchungen.Text = "Anzahl Vorsorgeunters.";
            // 
            // _ulU1BodyGeburten
            // 
            this._ulU1BodyGeburten.AutoSize = true;
            this._ulU1BodyGeburten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyGeburten.Location = new System.Drawing.Point(247, 106);
            this._ulU1BodyGeburten.Name = "_ulU1BodyGeburten";
            this._ulU1BodyGeburten.Size = new System.Drawing.Size(104, 13);
            this._ulU1BodyGeburten.TabIndex = 25;
            this._ulU1BodyGeburten.Text = "Geburten (mit dieser)";
            // 
            // _tbU1BodyGeburten
            // 
            this._tbU1BodyGeburten.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyGeburten", true));
            this._tbU1BodyGeburten.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyGeburten.Location = new System.Drawing.Point(399, 100);
            this._tbU1BodyGeburten.MaxLength = 2;
            this._tbU1BodyGeburten.Name = "_tbU1BodyGeburten";
            this._tbU1BodyGeburten.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyGeburten.TabIndex = 5;
            this._tbU1BodyGeburten.Tag = "Integer;RangeOfValuesJ";
            // 
            // _tbU1BodySchwangerschaften
            // 
            this._tbU1BodySchwangerschaften.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodySchwangerschaften", true));
            this._tbU1BodySchwangerschaften.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodySchwangerschaften.Location = new System.Drawing.Point(148, 101);
            this._tbU1BodySchwangerschaften.MaxLength = 2;
            this._tbU1BodySchwangerschaften.Name = "_tbU1BodySchwangerschaften";
            this._tbU1BodySchwangerschaften.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodySchwangerschaften.TabIndex = 4;
            this._tbU1BodySchwangerschaften.Tag = "Integer;RangeOfValuesJ";
            // 
            // _ulU1BodySchwangerschaften
            // 
            this._ulU1BodySchwangerschaften.AutoSize = true;
            this._ulU1BodySchwangerschaften.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodySchwangerschaften.Location = new System.Drawing.Point(6, 107);
            this._ulU1BodySchwangerschaften.Name = "_ulU1BodySchwangerschaften";
            this._ulU1BodySchwangerschaften.Size = new System.Drawing.Size(74, 13);
            this._ulU1BodySchwangerschaften.TabIndex = 23;
            this._ulU1BodySchwangerschaften.Text = "SS (mit dieser)";
            // 
            // _ulU1BodyGeburtsjahrDerMutter
            // 
            this._ulU1BodyGeburtsjahrDerMutter.AutoSize = true;
            this._ulU1BodyGeburtsjahrDerMutter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyGeburtsjahrDerMutter.Location = new System.Drawing.Point(6, 80);
            this._ulU1BodyGeburtsjahrDerMutter.Name = "_ulU1BodyGeburtsjahrDerMutter";
            this._ulU1BodyGeburtsjahrDerMutter.Size = new System.Drawing.Size(140, 13);
            this._ulU1BodyGeburtsjahrDerMutter.TabIndex = 19;
            this._ulU1BodyGeburtsjahrDerMutter.Text = "Geburtsdatum /-jahr (Mutter)";
            // 
            // U1SchwangerschaftUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._gbU1BodySchwangerschaft);
            this.Name = "U1SchwangerschaftUC";
            this.Size = new System.Drawing.Size(755, 700);
            this._gbU1BodySchwangerschaft.ResumeLayout(false);
            this._gbU1BodySchwangerschaft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRisikonummern)).EndInit();
            this.grpRisikonummern.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU1BodyGeburtsDatumMutter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
