/*
 * Draws the column-caption row above the Gravidogramm table: twenty fixed labels on one line (y =
 * 3), each with a short caption and a tooltip giving the full term. The constructor runs
 * InitializeComponent, which does all the work. There is no data binding and there are no events.
 * Column order comes from each label's x position, not from field order. From the left the
 * captions run Datum 9, SSW 83, FUN 147, HZT 238, RRs 331, Gew. 456, VAG 606 and Sonst. 691.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	/// <summary>
	/// Datenübersichtsdarstellung für das Gravido-/Kardiotokogramm.
	/// </summary>
	public class GravidogrammHeadUC : TableHeaderUC
	{
		/// <summary>
		/// Designer Containervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label _ulGravidogrammHerztoene;
		private System.Windows.Forms.Label _ulGravidogrammKindslage;
		private System.Windows.Forms.Label _ulSchwangerschaftswoche;
		private System.Windows.Forms.Label _ulFundusstandSymphFundusabstandM;
		private System.Windows.Forms.Label _ulSswGgfKorrigiert;
		private System.Windows.Forms.Label _ulGravidogrammDatum;
		/// <summary>
		/// This label shows "VAG" (tooltip "Vaginaler pH") at x = 606, whatever its name says.
		/// </summary>
		private System.Windows.Forms.Label _ulFundusstandSymphFundusabstandRb;
		/// <summary>
		/// This label shows "Sonst." at x = 691, the right-most column.
		/// </summary>
		private System.Windows.Forms.Label _ulFundusstandSymphFundusabstandN;
		private System.Windows.Forms.Label _ulGravidogrammKindsbewegung;
		private System.Windows.Forms.Label _ulGravidogrammOedeme;
		private System.Windows.Forms.Label _ulVarikosis;
		private System.Windows.Forms.Label _ulGravidogrammGewichtKg;
		private System.Windows.Forms.Label _ulGravidogrammRrBlutdruckSystolisch;
		private System.Windows.Forms.Label _ulGravidogrammRrBlutdruckDiastolisch;
		private System.Windows.Forms.Label _ulGravidogrammHbEryGDl;
		private System.Windows.Forms.Label _ulEiweiss;
		private System.Windows.Forms.Label _ulZucker;
		private System.Windows.Forms.Label _ulNitrit;
		private System.Windows.Forms.Label _ulBlut;
		/// <summary>
		/// This label shows "RSK" (tooltip "Risikonummern") at x = 635.
		/// </summary>
		private System.Windows.Forms.Label _ulSonstige;
		/// <summary>
		/// This tooltip is created with the components container, so it is disposed together with
		/// that container.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public GravidogrammHeadUC()
			: base()
		{
			// Designerlayout
			this.InitializeComponent();
		}

		/// <summary>
		/// Leert den Designerarbeitsbereich
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// Disposing the container releases toolTip1. The labels are child controls, so the
				// base disposal releases them.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region DesignerCode
		/// <summary>
		/// Designermethode. Inhalt mit Code-Editor nicht ändern. 
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._ulGravidogrammHerztoene = new System.Windows.Forms.Label();
			this._ulGravidogrammKindslage = new System.Windows.Forms.Label();
			this._ulSchwangerschaftswoche = new System.Windows.Forms.Label();
			this._ulFundusstandSymphFundusabstandM = new System.Windows.Forms.Label();
			this._ulSswGgfKorrigiert = new System.Windows.Forms.Label();
			this._ulGravidogrammDatum = new System.Windows.Forms.Label();
			this._ulFundusstandSymphFundusabstandRb = new System.Windows.Forms.Label();
			this._ulFundusstandSymphFundusabstandN = new System.Windows.Forms.Label();
			this._ulGravidogrammKindsbewegung = new System.Windows.Forms.Label();
			this._ulGravidogrammOedeme = new System.Windows.Forms.Label();
			this._ulVarikosis = new System.Windows.Forms.Label();
			this._ulGravidogrammGewichtKg = new System.Windows.Forms.Label();
			this._ulGravidogrammRrBlutdruckSystolisch = new System.Windows.Forms.Label();
			this._ulGravidogrammRrBlutdruckDiastolisch = new System.Windows.Forms.Label();
			this._ulGravidogrammHbEryGDl = new System.Windows.Forms.Label();
			this._ulEiweiss = new System.Windows.Forms.Label();
			this._ulZucker = new System.Windows.Forms.Label();
			this._ulNitrit = new System.Windows.Forms.Label();
			this._ulBlut = new System.Windows.Forms.Label();
			this._ulSonstige = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// _ulGravidogrammHerztoene
			// 
			this._ulGravidogrammHerztoene.AutoSize = true;
			this._ulGravidogrammHerztoene.Location = new System.Drawing.Point(238, 3);
			this._ulGravidogrammHerztoene.Name = "_ulGravidogrammHerztoene";
			this._ulGravidogrammHerztoene.Size = new System.Drawing.Size(29, 13);
			this._ulGravidogrammHerztoene.TabIndex = 72;
			this._ulGravidogrammHerztoene.Text = "HZT";
			this.toolTip1.SetToolTip(this._ulGravidogrammHerztoene, "Herztöne");
			// 
			// _ulGravidogrammKindslage
			// 
			this._ulGravidogrammKindslage.AutoSize = true;
			this._ulGravidogrammKindslage.Location = new System.Drawing.Point(180, 3);
			this._ulGravidogrammKindslage.Name = "_ulGravidogrammKindslage";
			this._ulGravidogrammKindslage.Size = new System.Drawing.Size(20, 13);
			this._ulGravidogrammKindslage.TabIndex = 73;
			this._ulGravidogrammKindslage.Text = "KL";
			this.toolTip1.SetToolTip(this._ulGravidogrammKindslage, "Kindslage");
			// 
			// _ulSchwangerschaftswoche
			// 
			this._ulSchwangerschaftswoche.AutoSize = true;
			this._ulSchwangerschaftswoche.Location = new System.Drawing.Point(83, 3);
			this._ulSchwangerschaftswoche.Name = "_ulSchwangerschaftswoche";
			this._ulSchwangerschaftswoche.Size = new System.Drawing.Size(32, 13);
			this._ulSchwangerschaftswoche.TabIndex = 78;
			this._ulSchwangerschaftswoche.Text = "SSW";
			this.toolTip1.SetToolTip(this._ulSchwangerschaftswoche, "Schwangerschaftswoche berechnet");
			// 
			// _ulFundusstandSymphFundusabstandM
			// 
			this._ulFundusstandSymphFundusabstandM.AutoSize = true;
			this._ulFundusstandSymphFundusabstandM.Location = new System.Drawing.Point(147, 3);
			this._ulFundusstandSymphFundusabstandM.Name = "_ulFundusstandSymphFundusabstandM";
			this._ulFundusstandSymphFundusabstandM.Size = new System.Drawing.Size(29, 13);
			this._ulFundusstandSymphFundusabstandM.TabIndex = 81;
			this._ulFundusstandSymphFundusabstandM.Text = "FUN";
			this.toolTip1.SetToolTip(this._ulFundusstandSymphFundusabstandM, "Fundusstand");
			// 
			// _ulSswGgfKorrigiert
			// 
			this._ulSswGgfKorrigiert.AutoSize = true;
			this._ulSswGgfKorrigiert.Location = new System.Drawing.Point(112, 3);
			this._ulSswGgfKorrigiert.Name = "_ulSswGgfKorrigiert";
			this._ulSswGgfKorrigiert.Size = new System.Drawing.Size(38, 13);
			this._ulSswGgfKorrigiert.TabIndex = 80;
			this._ulSswGgfKorrigiert.Text = "SSWk";
			this.toolTip1.SetToolTip(this._ulSswGgfKorrigiert, "Schwangerschaftswoche korrigiert");
			// 
			// _ulGravidogrammDatum
			// 
			this._ulGravidogrammDatum.AutoSize = true;
			this._ulGravidogrammDatum.Location = new System.Drawing.Point(9, 3);
			this._ulGravidogrammDatum.Name = "_ulGravidogrammDatum";
			this._ulGravidogrammDatum.Size = new System.Drawing.Size(38, 13);
			this._ulGravidogrammDatum.TabIndex = 79;
			this._ulGravidogrammDatum.Text = "Datum";
			this.toolTip1.SetToolTip(this._ulGravidogrammDatum, "Datum");
			// 
			// _ulFundusstandSymphFundusabstandRb
			// 
			this._ulFundusstandSymphFundusabstandRb.AutoSize = true;
			this._ulFundusstandSymphFundusabstandRb.Location = new System.Drawing.Point(606, 3);
			this._ulFundusstandSymphFundusabstandRb.Name = "_ulFundusstandSymphFundusabstandRb";
			this._ulFundusstandSymphFundusabstandRb.Size = new System.Drawing.Size(29, 13);
			this._ulFundusstandSymphFundusabstandRb.TabIndex = 81;
			this._ulFundusstandSymphFundusabstandRb.Text = "VAG";
			this.toolTip1.SetToolTip(this._ulFundusstandSymphFundusabstandRb, "Vaginaler pH");
			// 
			// _ulFundusstandSymphFundusabstandN
			// 
			this._ulFundusstandSymphFundusabstandN.AutoSize = true;
			this._ulFundusstandSymphFundusabstandN.Location = new System.Drawing.Point(691, 3);
			this._ulFundusstandSymphFundusabstandN.Name = "_ulFundusstandSymphFundusabstandN";
			this._ulFundusstandSymphFundusabstandN.Size = new System.Drawing.Size(37, 13);
			this._ulFundusstandSymphFundusabstandN.TabIndex = 81;
			this._ulFundusstandSymphFundusabstandN.Text = "Sonst.";
			this.toolTip1.SetToolTip(this._ulFundusstandSymphFundusabstandN, "Sonstiges");
			// 
			// _ulGravidogrammKindsbewegung
			// 
			this._ulGravidogrammKindsbewegung.AutoSize = true;
			this._ulGravidogrammKindsbewegung.Location = new System.Drawing.Point(275, 3);
			this._ulGravidogrammKindsbewegung.Name = "_ulGravidogrammKindsbewegung";
			this._ulGravidogrammKindsbewegung.Size = new System.Drawing.Size(21, 13);
			this._ulGravidogrammKindsbewegung.TabIndex = 72;
			this._ulGravidogrammKindsbewegung.Text = "KB";
			this.toolTip1.SetToolTip(this._ulGravidogrammKindsbewegung, "Kindsbewegung");
			// 
			// _ulGravidogrammOedeme
			// 
			this._ulGravidogrammOedeme.AutoSize = true;
			this._ulGravidogrammOedeme.Location = new System.Drawing.Point(303, 3);
			this._ulGravidogrammOedeme.Name = "_ulGravidogrammOedeme";
			this._ulGravidogrammOedeme.Size = new System.Drawing.Size(23, 13);
			this._ulGravidogrammOedeme.TabIndex = 72;
			this._ulGravidogrammOedeme.Text = "ÖD";
			this.toolTip1.SetToolTip(this._ulGravidogrammOedeme, "Ödeme");
			// 
			// _ulVarikosis
			// 
			this._ulVarikosis.AutoSize = true;
			this._ulVarikosis.Location = new System.Drawing.Point(426, 3);
			this._ulVarikosis.Name = "_ulVarikosis";
			this._ulVarikosis.Size = new System.Drawing.Size(28, 13);
			this._ulVarikosis.TabIndex = 72;
			this._ulVarikosis.Text = "Vari.";
			this.toolTip1.SetToolTip(this._ulVarikosis, "Varikosis");
			// 
			// _ulGravidogrammGewichtKg
			// 
			this._ulGravidogrammGewichtKg.AutoSize = true;
			this._ulGravidogrammGewichtKg.Location = new System.Drawing.Point(456, 3);
			this._ulGravidogrammGewichtKg.Name = "_ulGravidogrammGewichtKg";
			this._ulGravidogrammGewichtKg.Size = new System.Drawing.Size(32, 13);
			this._ulGravidogrammGewichtKg.TabIndex = 72;
			this._ulGravidogrammGewichtKg.Text = "Gew.";
			this.toolTip1.SetToolTip(this._ulGravidogrammGewichtKg, "Gewicht (kg)");
			// 
			// _ulGravidogrammRrBlutdruckSystolisch
			// 
			this._ulGravidogrammRrBlutdruckSystolisch.AutoSize = true;
			this._ulGravidogrammRrBlutdruckSystolisch.Location = new System.Drawing.Point(331, 3);
			this._ulGravidogrammRrBlutdruckSystolisch.Name = "_ulGravidogrammRrBlutdruckSystolisch";
			this._ulGravidogrammRrBlutdruckSystolisch.Size = new System.Drawing.Size(28, 13);
			this._ulGravidogrammRrBlutdruckSystolisch.TabIndex = 72;
			this._ulGravidogrammRrBlutdruckSystolisch.Text = "RRs";
			this.toolTip1.SetToolTip(this._ulGravidogrammRrBlutdruckSystolisch, "RR systolisch");
			// 
			// _ulGravidogrammRrBlutdruckDiastolisch
			// 
			this._ulGravidogrammRrBlutdruckDiastolisch.AutoSize = true;
			this._ulGravidogrammRrBlutdruckDiastolisch.Location = new System.Drawing.Point(359, 3);
			this._ulGravidogrammRrBlutdruckDiastolisch.Name = "_ulGravidogrammRrBlutdruckDiastolisch";
			this._ulGravidogrammRrBlutdruckDiastolisch.Size = new System.Drawing.Size(29, 13);
			this._ulGravidogrammRrBlutdruckDiastolisch.TabIndex = 72;
			this._ulGravidogrammRrBlutdruckDiastolisch.Text = "RRd";
			this.toolTip1.SetToolTip(this._ulGravidogrammRrBlutdruckDiastolisch, "RR diastolisch");
			// 
			// _ulGravidogrammHbEryGDl
			// 
			this._ulGravidogrammHbEryGDl.AutoSize = true;
			this._ulGravidogrammHbEryGDl.Location = new System.Drawing.Point(389, 3);
			this._ulGravidogrammHbEryGDl.Name = "_ulGravidogrammHbEryGDl";
			this._ulGravidogrammHbEryGDl.Size = new System.Drawing.Size(21, 13);
			this._ulGravidogrammHbEryGDl.TabIndex = 72;
			this._ulGravidogrammHbEryGDl.Text = "Hb";
			this.toolTip1.SetToolTip(this._ulGravidogrammHbEryGDl, "Hb (g/dl)");
			// 
			// _ulEiweiss
			// 
			this._ulEiweiss.AutoSize = true;
			this._ulEiweiss.Location = new System.Drawing.Point(495, 3);
			this._ulEiweiss.Name = "_ulEiweiss";
			this._ulEiweiss.Size = new System.Drawing.Size(24, 13);
			this._ulEiweiss.TabIndex = 72;
			this._ulEiweiss.Text = "Eiw";
			this.toolTip1.SetToolTip(this._ulEiweiss, "Eiweiß im Sediment");
			// 
			// _ulZucker
			// 
			this._ulZucker.AutoSize = true;
			this._ulZucker.Location = new System.Drawing.Point(523, 3);
			this._ulZucker.Name = "_ulZucker";
			this._ulZucker.Size = new System.Drawing.Size(26, 13);
			this._ulZucker.TabIndex = 72;
			this._ulZucker.Text = "Zuk";
			this.toolTip1.SetToolTip(this._ulZucker, "Zucker im Sediment");
			// 
			// _ulNitrit
			// 
			this._ulNitrit.AutoSize = true;
			this._ulNitrit.Location = new System.Drawing.Point(551, 3);
			this._ulNitrit.Name = "_ulNitrit";
			this._ulNitrit.Size = new System.Drawing.Size(20, 13);
			this._ulNitrit.TabIndex = 72;
			this._ulNitrit.Text = "Nit";
			this.toolTip1.SetToolTip(this._ulNitrit, "Nitrit im Sediment");
			// 
			// _ulBlut
			// 
			this._ulBlut.AutoSize = true;
			this._ulBlut.Location = new System.Drawing.Point(579, 3);
			this._ulBlut.Name = "_ulBlut";
			this._ulBlut.Size = new System.Drawing.Size(22, 13);
			this._ulBlut.TabIndex = 72;
			this._ulBlut.Text = "Blu";
			this.toolTip1.SetToolTip(this._ulBlut, "Blut im Sediment");
			// 
			// _ulSonstige
			// 
			this._ulSonstige.AutoSize = true;
			this._ulSonstige.Location = new System.Drawing.Point(635, 3);
			this._ulSonstige.Name = "_ulSonstige";
			this._ulSonstige.Size = new System.Drawing.Size(29, 13);
			this._ulSonstige.TabIndex = 72;
			this._ulSonstige.Text = "RSK";
			this.toolTip1.SetToolTip(this._ulSonstige, "Risikonummern");
			// 
			// GravidogrammHeadUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._ulSonstige);
			this.Controls.Add(this._ulBlut);
			this.Controls.Add(this._ulNitrit);
			this.Controls.Add(this._ulZucker);
			this.Controls.Add(this._ulEiweiss);
			this.Controls.Add(this._ulGravidogrammHbEryGDl);
			this.Controls.Add(this._ulGravidogrammRrBlutdruckDiastolisch);
			this.Controls.Add(this._ulGravidogrammRrBlutdruckSystolisch);
			this.Controls.Add(this._ulGravidogrammGewichtKg);
			this.Controls.Add(this._ulVarikosis);
			this.Controls.Add(this._ulGravidogrammOedeme);
			this.Controls.Add(this._ulGravidogrammKindsbewegung);
			this.Controls.Add(this._ulGravidogrammHerztoene);
			this.Controls.Add(this._ulGravidogrammKindslage);
			this.Controls.Add(this._ulSchwangerschaftswoche);
			this.Controls.Add(this._ulFundusstandSymphFundusabstandN);
			this.Controls.Add(this._ulFundusstandSymphFundusabstandRb);
			this.Controls.Add(this._ulFundusstandSymphFundusabstandM);
			this.Controls.Add(this._ulSswGgfKorrigiert);
			this.Controls.Add(this._ulGravidogrammDatum);
			this.Name = "GravidogrammHeadUC";
			this.Size = new System.Drawing.Size(753, 19);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
