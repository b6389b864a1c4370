/*
 * Builds the header line for the child birth table as one row of labels at y 3, each with a short
 * column title and a tooltip that gives the full title. It derives from TableHeaderUC and is sized
 * 753 by 20.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class EpikriseGeburtKindHeadUC : TableHeaderUC
    {
        private System.ComponentModel.IContainer components = null;
        private Label _ulGeburtKinderLebendgeburt;
        private Label _ulGeburtKinderGeschlecht;
        private Label _ulGeburtKinderLaengeCm;
        private Label _ulGeburtKinderGewichtG;
        private Label _ulGeburtDatum;
        private Label _ulGeburtKinderGeburtsmodus;
        private Label _ulGeburtKinderKopfumfangCm;
        private Label _ulGeburtKinderKindslage;
        private Label _ulPhWertNabelarterie;
        private Label _ulGeburtKinderBe;
        private Label _ulAuffaelligeFehlbildung;
        private Label _ulGeburtKinderBesonderheiten;
        private Label _ulGeburtKinderDatumGeburtKind;
        private Label _ulGeburtKinderArzt;
        /// <summary>
        /// Created on the components container, so Dispose releases it through that container.
        /// </summary>
        private ToolTip toolTip1;
        private Label _ulGeburtKinderDatumGeburtVorname;
        private Label _ulGeburtKinderDatumGeburtName;
        /// <summary>
        /// Columns appear in Location.X order, not in field or TabIndex order, and several labels
        /// share TabIndex 17. For example, AGP5 sits at x 591 and AGP10 at x 631.
        /// </summary>
        private Label _ulApgarZahl10;
        private Label _ulApgarZahl5;

        public EpikriseGeburtKindHeadUC()
        {
            InitializeComponent();
        }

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
            this._ulGeburtKinderLebendgeburt = new System.Windows.Forms.Label();
            this._ulGeburtKinderGeschlecht = new System.Windows.Forms.Label();
            this._ulGeburtKinderLaengeCm = new System.Windows.Forms.Label();
            this._ulGeburtKinderGewichtG = new System.Windows.Forms.Label();
            this._ulGeburtDatum = new System.Windows.Forms.Label();
            this._ulGeburtKinderGeburtsmodus = new System.Windows.Forms.Label();
            this._ulGeburtKinderKopfumfangCm = new System.Windows.Forms.Label();
            this._ulGeburtKinderKindslage = new System.Windows.Forms.Label();
            this._ulPhWertNabelarterie = new System.Windows.Forms.Label();
            this._ulGeburtKinderBe = new System.Windows.Forms.Label();
            this._ulAuffaelligeFehlbildung = new System.Windows.Forms.Label();
            this._ulGeburtKinderBesonderheiten = new System.Windows.Forms.Label();
            this._ulGeburtKinderDatumGeburtKind = new System.Windows.Forms.Label();
            this._ulGeburtKinderArzt = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._ulGeburtKinderDatumGeburtVorname = new System.Windows.Forms.Label();
            this._ulGeburtKinderDatumGeburtName = new System.Windows.Forms.Label();
            this._ulApgarZahl10 = new System.Windows.Forms.Label();
            this._ulApgarZahl5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _ulGeburtKinderLebendgeburt
            // 
            this._ulGeburtKinderLebendgeburt.AutoSize = true;
            this._ulGeburtKinderLebendgeburt.Location = new System.Drawing.Point(210, 3);
            this._ulGeburtKinderLebendgeburt.Name = "_ulGeburtKinderLebendgeburt";
            this._ulGeburtKinderLebendgeburt.Size = new System.Drawing.Size(28, 13);
            this._ulGeburtKinderLebendgeburt.TabIndex = 19;
            this._ulGeburtKinderLebendgeburt.Text = "Lbd.";
            this.toolTip1.SetToolTip(this._ulGeburtKinderLebendgeburt, "Lebendgeburt");
            // 
            // _ulGeburtKinderGeschlecht
            // 
            this._ulGeburtKinderGeschlecht.AutoSize = true;
            this._ulGeburtKinderGeschlecht.Location = new System.Drawing.Point(238, 3);
            this._ulGeburtKinderGeschlecht.Name = "_ulGeburtKinderGeschlecht";
            this._ulGeburtKinderGeschlecht.Size = new System.Drawing.Size(43, 13);
            this._ulGeburtKinderGeschlecht.TabIndex = 17;
            this._ulGeburtKinderGeschlecht.Text = "Geschl.";
            this.toolTip1.SetToolTip(this._ulGeburtKinderGeschlecht, "Geschlecht");
            // 
            // _ulGeburtKinderLaengeCm
            // 
            this._ulGeburtKinderLaengeCm.AutoSize = true;
            this._ulGeburtKinderLaengeCm.Location = new System.Drawing.Point(398, 3);
            this._ulGeburtKinderLaengeCm.Name = "_ulGeburtKinderLaengeCm";
            this._ulGeburtKinderLaengeCm.Size = new System.Drawing.Size(33, 13);
            this._ulGeburtKinderLaengeCm.TabIndex = 22;
            this._ulGeburtKinderLaengeCm.Text = "L(cm)";
            this.toolTip1.SetToolTip(this._ulGeburtKinderLaengeCm, "Länge in cm");
            // 
            // _ulGeburtKinderGewichtG
            // 
            this._ulGeburtKinderGewichtG.AutoSize = true;
            this._ulGeburtKinderGewichtG.Location = new System.Drawing.Point(358, 3);
            this._ulGeburtKinderGewichtG.Name = "_ulGeburtKinderGewichtG";
            this._ulGeburtKinderGewichtG.Size = new System.Drawing.Size(44, 13);
            this._ulGeburtKinderGewichtG.TabIndex = 21;
            this._ulGeburtKinderGewichtG.Text = "Gew.(g)";
            this.toolTip1.SetToolTip(this._ulGeburtKinderGewichtG, "Gewicht (g)");
            // 
            // _ulGeburtDatum
            // 
            this._ulGeburtDatum.AutoSize = true;
            this._ulGeburtDatum.Location = new System.Drawing.Point(9, 3);
            this._ulGeburtDatum.Name = "_ulGeburtDatum";
            this._ulGeburtDatum.Size = new System.Drawing.Size(38, 13);
            this._ulGeburtDatum.TabIndex = 20;
            this._ulGeburtDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulGeburtDatum, "Datum");
            // 
            // _ulGeburtKinderGeburtsmodus
            // 
            this._ulGeburtKinderGeburtsmodus.AutoSize = true;
            this._ulGeburtKinderGeburtsmodus.Location = new System.Drawing.Point(278, 3);
            this._ulGeburtKinderGeburtsmodus.Name = "_ulGeburtKinderGeburtsmodus";
            this._ulGeburtKinderGeburtsmodus.Size = new System.Drawing.Size(39, 13);
            this._ulGeburtKinderGeburtsmodus.TabIndex = 17;
            this._ulGeburtKinderGeburtsmodus.Text = "Modus";
            this.toolTip1.SetToolTip(this._ulGeburtKinderGeburtsmodus, "Geburtsmodus");
            // 
            // _ulGeburtKinderKopfumfangCm
            // 
            this._ulGeburtKinderKopfumfangCm.AutoSize = true;
            this._ulGeburtKinderKopfumfangCm.Location = new System.Drawing.Point(431, 3);
            this._ulGeburtKinderKopfumfangCm.Name = "_ulGeburtKinderKopfumfangCm";
            this._ulGeburtKinderKopfumfangCm.Size = new System.Drawing.Size(42, 13);
            this._ulGeburtKinderKopfumfangCm.TabIndex = 17;
            this._ulGeburtKinderKopfumfangCm.Text = "KU(cm)";
            this.toolTip1.SetToolTip(this._ulGeburtKinderKopfumfangCm, "Kopfumfang (cm)");
            // 
            // _ulGeburtKinderKindslage
            // 
            this._ulGeburtKinderKindslage.AutoSize = true;
            this._ulGeburtKinderKindslage.Location = new System.Drawing.Point(318, 3);
            this._ulGeburtKinderKindslage.Name = "_ulGeburtKinderKindslage";
            this._ulGeburtKinderKindslage.Size = new System.Drawing.Size(31, 13);
            this._ulGeburtKinderKindslage.TabIndex = 17;
            this._ulGeburtKinderKindslage.Text = "Lage";
            this.toolTip1.SetToolTip(this._ulGeburtKinderKindslage, "Kindslage");
            // 
            // _ulPhWertNabelarterie
            // 
            this._ulPhWertNabelarterie.AutoSize = true;
            this._ulPhWertNabelarterie.Location = new System.Drawing.Point(471, 3);
            this._ulPhWertNabelarterie.Name = "_ulPhWertNabelarterie";
            this._ulPhWertNabelarterie.Size = new System.Drawing.Size(42, 13);
            this._ulPhWertNabelarterie.TabIndex = 17;
            this._ulPhWertNabelarterie.Text = "pH(NA)";
            this.toolTip1.SetToolTip(this._ulPhWertNabelarterie, "pH-Wert (Nabelarterie)");
            // 
            // _ulGeburtKinderBe
            // 
            this._ulGeburtKinderBe.AutoSize = true;
            this._ulGeburtKinderBe.Location = new System.Drawing.Point(511, 3);
            this._ulGeburtKinderBe.Name = "_ulGeburtKinderBe";
            this._ulGeburtKinderBe.Size = new System.Drawing.Size(21, 13);
            this._ulGeburtKinderBe.TabIndex = 17;
            this._ulGeburtKinderBe.Text = "BE";
            this.toolTip1.SetToolTip(this._ulGeburtKinderBe, "Geburt - Kinder BE");
            // 
            // _ulAuffaelligeFehlbildung
            // 
            this._ulAuffaelligeFehlbildung.AutoSize = true;
            this._ulAuffaelligeFehlbildung.Location = new System.Drawing.Point(551, 3);
            this._ulAuffaelligeFehlbildung.Name = "_ulAuffaelligeFehlbildung";
            this._ulAuffaelligeFehlbildung.Size = new System.Drawing.Size(36, 13);
            this._ulAuffaelligeFehlbildung.TabIndex = 17;
            this._ulAuffaelligeFehlbildung.Text = "Fehlb.";
            this.toolTip1.SetToolTip(this._ulAuffaelligeFehlbildung, "auffällige Fehlbildung");
            // 
            // _ulGeburtKinderBesonderheiten
            // 
            this._ulGeburtKinderBesonderheiten.AutoSize = true;
            this._ulGeburtKinderBesonderheiten.BackColor = System.Drawing.Color.Transparent;
            this._ulGeburtKinderBesonderheiten.Location = new System.Drawing.Point(671, 3);
            this._ulGeburtKinderBesonderheiten.Name = "_ulGeburtKinderBesonderheiten";
            this._ulGeburtKinderBesonderheiten.Size = new System.Drawing.Size(28, 13);
            this._ulGeburtKinderBesonderheiten.TabIndex = 23;
            this._ulGeburtKinderBesonderheiten.Text = "Bes.";
            this.toolTip1.SetToolTip(this._ulGeburtKinderBesonderheiten, "Besonderheiten");
            // 
            // _ulGeburtKinderDatumGeburtKind
            // 
            this._ulGeburtKinderDatumGeburtKind.AutoSize = true;
            this._ulGeburtKinderDatumGeburtKind.Location = new System.Drawing.Point(150, 3);
            this._ulGeburtKinderDatumGeburtKind.Name = "_ulGeburtKinderDatumGeburtKind";
            this._ulGeburtKinderDatumGeburtKind.Size = new System.Drawing.Size(61, 13);
            this._ulGeburtKinderDatumGeburtKind.TabIndex = 24;
            this._ulGeburtKinderDatumGeburtKind.Text = "Geb.Datum";
            this.toolTip1.SetToolTip(this._ulGeburtKinderDatumGeburtKind, "Geburtsdatum");
            // 
            // _ulGeburtKinderArzt
            // 
            this._ulGeburtKinderArzt.AutoSize = true;
            this._ulGeburtKinderArzt.Location = new System.Drawing.Point(708, 3);
            this._ulGeburtKinderArzt.Name = "_ulGeburtKinderArzt";
            this._ulGeburtKinderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulGeburtKinderArzt.TabIndex = 25;
            this._ulGeburtKinderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulGeburtKinderArzt, "Arzt");
            // 
            // _ulGeburtKinderDatumGeburtVorname
            // 
            this._ulGeburtKinderDatumGeburtVorname.AutoSize = true;
            this._ulGeburtKinderDatumGeburtVorname.Location = new System.Drawing.Point(110, 3);
            this._ulGeburtKinderDatumGeburtVorname.Name = "_ulGeburtKinderDatumGeburtVorname";
            this._ulGeburtKinderDatumGeburtVorname.Size = new System.Drawing.Size(32, 13);
            this._ulGeburtKinderDatumGeburtVorname.TabIndex = 27;
            this._ulGeburtKinderDatumGeburtVorname.Text = "Vorn.";
            this.toolTip1.SetToolTip(this._ulGeburtKinderDatumGeburtVorname, "Vorname des Kindes");
            // 
            // _ulGeburtKinderDatumGeburtName
            // 
            this._ulGeburtKinderDatumGeburtName.AutoSize = true;
            this._ulGeburtKinderDatumGeburtName.Location = new System.Drawing.Point(70, 3);
            this._ulGeburtKinderDatumGeburtName.Name = "_ulGeburtKinderDatumGeburtName";
            this._ulGeburtKinderDatumGeburtName.Size = new System.Drawing.Size(35, 13);
            this._ulGeburtKinderDatumGeburtName.TabIndex = 26;
            this._ulGeburtKinderDatumGeburtName.Text = "Name";
            this.toolTip1.SetToolTip(this._ulGeburtKinderDatumGeburtName, "Name des Kindes");
            // 
            // _ulApgarZahl10
            // 
            this._ulApgarZahl10.AutoSize = true;
            this._ulApgarZahl10.Location = new System.Drawing.Point(631, 3);
            this._ulApgarZahl10.Name = "_ulApgarZahl10";
            this._ulApgarZahl10.Size = new System.Drawing.Size(41, 13);
            this._ulApgarZahl10.TabIndex = 29;
            this._ulApgarZahl10.Text = "AGP10";
            this.toolTip1.SetToolTip(this._ulApgarZahl10, "Apgar-Zahl 10\'");
            // 
            // _ulApgarZahl5
            // 
            this._ulApgarZahl5.AutoSize = true;
            this._ulApgarZahl5.Location = new System.Drawing.Point(591, 3);
            this._ulApgarZahl5.Name = "_ulApgarZahl5";
            this._ulApgarZahl5.Size = new System.Drawing.Size(35, 13);
            this._ulApgarZahl5.TabIndex = 28;
            this._ulApgarZahl5.Text = "AGP5";
            this.toolTip1.SetToolTip(this._ulApgarZahl5, "Apgar-Zahl 5\'");
            // 
            // EpikriseGeburtKindHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulApgarZahl10);
            this.Controls.Add(this._ulApgarZahl5);
            this.Controls.Add(this._ulGeburtKinderDatumGeburtVorname);
            this.Controls.Add(this._ulGeburtKinderDatumGeburtName);
            this.Controls.Add(this._ulGeburtKinderArzt);
            this.Controls.Add(this._ulGeburtKinderDatumGeburtKind);
            this.Controls.Add(this._ulGeburtKinderBesonderheiten);
            this.Controls.Add(this._ulAuffaelligeFehlbildung);
            this.Controls.Add(this._ulGeburtKinderBe);
            this.Controls.Add(this._ulPhWertNabelarterie);
            this.Controls.Add(this._ulGeburtKinderKindslage);
            this.Controls.Add(this._ulGeburtKinderKopfumfangCm);
            this.Controls.Add(this._ulGeburtKinderGeburtsmodus);
            this.Controls.Add(this._ulGeburtKinderLebendgeburt);
            this.Controls.Add(this._ulGeburtKinderGeschlecht);
            this.Controls.Add(this._ulGeburtKinderLaengeCm);
            this.Controls.Add(this._ulGeburtKinderGewichtG);
            this.Controls.Add(this._ulGeburtDatum);
            this.Name = "EpikriseGeburtKindHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
