using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class EpikriseAngabenZumKindHeadUC : TableHeaderUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.Label _ulAngabenZumKindGeschlecht;
        private System.Windows.Forms.Label _ulAngabenZumKindVorname;
        private System.Windows.Forms.Label _ulEpikriseHeaderVorstellungKinderarzt;
        private Label _ulAngabenSonstige;
        private Label _ulAngabenZumKindDatum;
        private ToolTip toolTip1;
        private Label _ulAngabenZumKindGeburtsDatum;
        private Label _ulAngabenZumKindName;
        private Label _ulAngabenZumKindGeburtsgeschwulst;
        private Label _ulAngabenZumKindVorstellungKinderarzt;
        private Label _ulAngabenZumKindVerlegungInNeonatologie;
        private Label _ulAngabenZumKindReif;
        private Label _ulAngabenZumKindKopfumfang;
        private Label _ulAngabenZumKindKopfdurchmesser;
        private Label _ulAngabenZumKindSchulterumfang;
        
        public EpikriseAngabenZumKindHeadUC()
        {
            InitializeComponent();
        }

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
            this._ulAngabenZumKindGeschlecht = new System.Windows.Forms.Label();
            this._ulAngabenZumKindVorname = new System.Windows.Forms.Label();
            this._ulEpikriseHeaderVorstellungKinderarzt = new System.Windows.Forms.Label();
            this._ulAngabenSonstige = new System.Windows.Forms.Label();
            this._ulAngabenZumKindDatum = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._ulAngabenZumKindGeburtsDatum = new System.Windows.Forms.Label();
            this._ulAngabenZumKindName = new System.Windows.Forms.Label();
            this._ulAngabenZumKindGeburtsgeschwulst = new System.Windows.Forms.Label();
            this._ulAngabenZumKindVorstellungKinderarzt = new System.Windows.Forms.Label();
            this._ulAngabenZumKindVerlegungInNeonatologie = new System.Windows.Forms.Label();
            this._ulAngabenZumKindReif = new System.Windows.Forms.Label();
            this._ulAngabenZumKindKopfumfang = new System.Windows.Forms.Label();
            this._ulAngabenZumKindKopfdurchmesser = new System.Windows.Forms.Label();
            this._ulAngabenZumKindSchulterumfang = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _ulAngabenZumKindGeschlecht
            // 
            this._ulAngabenZumKindGeschlecht.AutoSize = true;
            this._ulAngabenZumKindGeschlecht.Location = new System.Drawing.Point(157, 3);
            this._ulAngabenZumKindGeschlecht.Name = "_ulAngabenZumKindGeschlecht";
            this._ulAngabenZumKindGeschlecht.Size = new System.Drawing.Size(61, 13);
            this._ulAngabenZumKindGeschlecht.TabIndex = 86;
            this._ulAngabenZumKindGeschlecht.Text = "Geschlecht";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindGeschlecht, "Geschlecht");
            // 
            // _ulAngabenZumKindVorname
            // 
            this._ulAngabenZumKindVorname.AutoSize = true;
            this._ulAngabenZumKindVorname.Location = new System.Drawing.Point(317, 3);
            this._ulAngabenZumKindVorname.Name = "_ulAngabenZumKindVorname";
            this._ulAngabenZumKindVorname.Size = new System.Drawing.Size(49, 13);
            this._ulAngabenZumKindVorname.TabIndex = 75;
            this._ulAngabenZumKindVorname.Text = "Vorname";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindVorname, "Vorname des Kindes");
            // 
            // _ulEpikriseHeaderVorstellungKinderarzt
            // 
            this._ulEpikriseHeaderVorstellungKinderarzt.AutoSize = true;
            this._ulEpikriseHeaderVorstellungKinderarzt.Location = new System.Drawing.Point(502, 3);
            this._ulEpikriseHeaderVorstellungKinderarzt.Name = "_ulEpikriseHeaderVorstellungKinderarzt";
            this._ulEpikriseHeaderVorstellungKinderarzt.Size = new System.Drawing.Size(34, 13);
            this._ulEpikriseHeaderVorstellungKinderarzt.TabIndex = 78;
            this._ulEpikriseHeaderVorstellungKinderarzt.Text = "Vorst.";
            this.toolTip1.SetToolTip(this._ulEpikriseHeaderVorstellungKinderarzt, "Vorstellung Kinderarzt");
            // 
            // _ulAngabenSonstige
            // 
            this._ulAngabenSonstige.AutoSize = true;
            this._ulAngabenSonstige.Location = new System.Drawing.Point(720, 129);
            this._ulAngabenSonstige.Name = "_ulAngabenSonstige";
            this._ulAngabenSonstige.Size = new System.Drawing.Size(16, 13);
            this._ulAngabenSonstige.TabIndex = 83;
            this._ulAngabenSonstige.Text = "...";
            // 
            // _ulAngabenZumKindDatum
            // 
            this._ulAngabenZumKindDatum.AutoSize = true;
            this._ulAngabenZumKindDatum.Location = new System.Drawing.Point(7, 3);
            this._ulAngabenZumKindDatum.Name = "_ulAngabenZumKindDatum";
            this._ulAngabenZumKindDatum.Size = new System.Drawing.Size(38, 13);
            this._ulAngabenZumKindDatum.TabIndex = 90;
            this._ulAngabenZumKindDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindDatum, "Datum");
            // 
            // _ulAngabenZumKindGeburtsDatum
            // 
            this._ulAngabenZumKindGeburtsDatum.AutoSize = true;
            this._ulAngabenZumKindGeburtsDatum.Location = new System.Drawing.Point(82, 3);
            this._ulAngabenZumKindGeburtsDatum.Name = "_ulAngabenZumKindGeburtsDatum";
            this._ulAngabenZumKindGeburtsDatum.Size = new System.Drawing.Size(73, 13);
            this._ulAngabenZumKindGeburtsDatum.TabIndex = 93;
            this._ulAngabenZumKindGeburtsDatum.Text = "Geburtsdatum";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindGeburtsDatum, "Geburtsdatum");
            // 
            // _ulAngabenZumKindName
            // 
            this._ulAngabenZumKindName.AutoSize = true;
            this._ulAngabenZumKindName.Location = new System.Drawing.Point(216, 3);
            this._ulAngabenZumKindName.Name = "_ulAngabenZumKindName";
            this._ulAngabenZumKindName.Size = new System.Drawing.Size(35, 13);
            this._ulAngabenZumKindName.TabIndex = 92;
            this._ulAngabenZumKindName.Text = "Name";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindName, "Name des Kindes");
            // 
            // _ulAngabenZumKindGeburtsgeschwulst
            // 
            this._ulAngabenZumKindGeburtsgeschwulst.AutoSize = true;
            this._ulAngabenZumKindGeburtsgeschwulst.Location = new System.Drawing.Point(592, 3);
            this._ulAngabenZumKindGeburtsgeschwulst.Name = "_ulAngabenZumKindGeburtsgeschwulst";
            this._ulAngabenZumKindGeburtsgeschwulst.Size = new System.Drawing.Size(73, 13);
            this._ulAngabenZumKindGeburtsgeschwulst.TabIndex = 76;
            this._ulAngabenZumKindGeburtsgeschwulst.Text = "Auffälligkeiten";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindGeburtsgeschwulst, "Auffälligkeiten");
            // 
            // _ulAngabenZumKindVorstellungKinderarzt
            // 
            this._ulAngabenZumKindVorstellungKinderarzt.AutoSize = true;
            this._ulAngabenZumKindVorstellungKinderarzt.Location = new System.Drawing.Point(665, 3);
            this._ulAngabenZumKindVorstellungKinderarzt.Name = "_ulAngabenZumKindVorstellungKinderarzt";
            this._ulAngabenZumKindVorstellungKinderarzt.Size = new System.Drawing.Size(25, 13);
            this._ulAngabenZumKindVorstellungKinderarzt.TabIndex = 83;
            this._ulAngabenZumKindVorstellungKinderarzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindVorstellungKinderarzt, "Arzt");
            // 
            // _ulAngabenZumKindVerlegungInNeonatologie
            // 
            this._ulAngabenZumKindVerlegungInNeonatologie.AutoSize = true;
            this._ulAngabenZumKindVerlegungInNeonatologie.Location = new System.Drawing.Point(532, 3);
            this._ulAngabenZumKindVerlegungInNeonatologie.Name = "_ulAngabenZumKindVerlegungInNeonatologie";
            this._ulAngabenZumKindVerlegungInNeonatologie.Size = new System.Drawing.Size(30, 13);
            this._ulAngabenZumKindVerlegungInNeonatologie.TabIndex = 83;
            this._ulAngabenZumKindVerlegungInNeonatologie.Text = "Neo.";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindVerlegungInNeonatologie, "Verlegung Neonatologie");
            // 
            // _ulAngabenZumKindReif
            // 
            this._ulAngabenZumKindReif.AutoSize = true;
            this._ulAngabenZumKindReif.Location = new System.Drawing.Point(562, 3);
            this._ulAngabenZumKindReif.Name = "_ulAngabenZumKindReif";
            this._ulAngabenZumKindReif.Size = new System.Drawing.Size(26, 13);
            this._ulAngabenZumKindReif.TabIndex = 83;
            this._ulAngabenZumKindReif.Text = "Reif";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindReif, "Kind reif");
            // 
            // _ulAngabenZumKindKopfumfang
            // 
            this._ulAngabenZumKindKopfumfang.AutoSize = true;
            this._ulAngabenZumKindKopfumfang.Location = new System.Drawing.Point(405, 3);
            this._ulAngabenZumKindKopfumfang.Name = "_ulAngabenZumKindKopfumfang";
            this._ulAngabenZumKindKopfumfang.Size = new System.Drawing.Size(22, 13);
            this._ulAngabenZumKindKopfumfang.TabIndex = 88;
            this._ulAngabenZumKindKopfumfang.Text = "KU";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindKopfumfang, "Kopfumfang");
            // 
            // _ulAngabenZumKindKopfdurchmesser
            // 
            this._ulAngabenZumKindKopfdurchmesser.AutoSize = true;
            this._ulAngabenZumKindKopfdurchmesser.Location = new System.Drawing.Point(435, 3);
            this._ulAngabenZumKindKopfdurchmesser.Name = "_ulAngabenZumKindKopfdurchmesser";
            this._ulAngabenZumKindKopfdurchmesser.Size = new System.Drawing.Size(22, 13);
            this._ulAngabenZumKindKopfdurchmesser.TabIndex = 89;
            this._ulAngabenZumKindKopfdurchmesser.Text = "KD";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindKopfdurchmesser, "Kopfdurchmesser bip.");
            // 
            // _ulAngabenZumKindSchulterumfang
            // 
            this._ulAngabenZumKindSchulterumfang.AutoSize = true;
            this._ulAngabenZumKindSchulterumfang.Location = new System.Drawing.Point(468, 3);
            this._ulAngabenZumKindSchulterumfang.Name = "_ulAngabenZumKindSchulterumfang";
            this._ulAngabenZumKindSchulterumfang.Size = new System.Drawing.Size(22, 13);
            this._ulAngabenZumKindSchulterumfang.TabIndex = 78;
            this._ulAngabenZumKindSchulterumfang.Text = "SU";
            this.toolTip1.SetToolTip(this._ulAngabenZumKindSchulterumfang, "Schulterumfang");
            // 
            // EpikriseAngabenZumKindHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulAngabenZumKindGeburtsDatum);
            this.Controls.Add(this._ulAngabenZumKindName);
            this.Controls.Add(this._ulAngabenZumKindDatum);
            this.Controls.Add(this._ulAngabenSonstige);
            this.Controls.Add(this._ulAngabenZumKindReif);
            this.Controls.Add(this._ulAngabenZumKindVerlegungInNeonatologie);
            this.Controls.Add(this._ulAngabenZumKindVorstellungKinderarzt);
            this.Controls.Add(this._ulAngabenZumKindGeburtsgeschwulst);
            this.Controls.Add(this._ulAngabenZumKindGeschlecht);
            this.Controls.Add(this._ulAngabenZumKindVorname);
            this.Controls.Add(this._ulEpikriseHeaderVorstellungKinderarzt);
            this.Controls.Add(this._ulAngabenZumKindSchulterumfang);
            this.Controls.Add(this._ulAngabenZumKindKopfdurchmesser);
            this.Controls.Add(this._ulAngabenZumKindKopfumfang);
            this.Name = "EpikriseAngabenZumKindHeadUC";
            this.Size = new System.Drawing.Size(877, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
