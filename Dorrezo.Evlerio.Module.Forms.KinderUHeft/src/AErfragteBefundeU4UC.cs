/*
 * Shows six check boxes for U4 findings, each bound two-way by its CheckState through
 * bindingSource1 to a matching U4BO property, stacked from top to bottom in a 215×136 panel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class AErfragteBefundeU4UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox _chU4BodyZusammenfuehrenDerHaendeFehlt;
		private System.Windows.Forms.CheckBox _chU4BodyKopfbewegungZurSchallquelleFehlt;
		private System.Windows.Forms.CheckBox _chU4BodyAbnormeStuehle;
		private System.Windows.Forms.CheckBox _chU4BodyTrinkenSchluckstoerungen;
		private System.Windows.Forms.CheckBox _chU4BodyKrampfanfaelle;
		private System.Windows.Forms.CheckBox _chU4BodyReaktivesLaechelnFehlt;
		/// <summary>
		/// Internal, so code in this assembly can set its DataSource to a U4BO instance;
		/// InitializeComponent gives it only the U4BO type, which resolves the property names but
		/// holds no values.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		public AErfragteBefundeU4UC()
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
			this._chU4BodyZusammenfuehrenDerHaendeFehlt = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU4BodyKopfbewegungZurSchallquelleFehlt = new System.Windows.Forms.CheckBox();
			this._chU4BodyAbnormeStuehle = new System.Windows.Forms.CheckBox();
			this._chU4BodyTrinkenSchluckstoerungen = new System.Windows.Forms.CheckBox();
			this._chU4BodyKrampfanfaelle = new System.Windows.Forms.CheckBox();
			this._chU4BodyReaktivesLaechelnFehlt = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU4BodyZusammenfuehrenDerHaendeFehlt
			// 
			this._chU4BodyZusammenfuehrenDerHaendeFehlt.AutoSize = true;
			this._chU4BodyZusammenfuehrenDerHaendeFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyZusammenfuehrenDerHaendeFehlt", true));
			this._chU4BodyZusammenfuehrenDerHaendeFehlt.Location = new System.Drawing.Point(0, 102);
			this._chU4BodyZusammenfuehrenDerHaendeFehlt.Name = "_chU4BodyZusammenfuehrenDerHaendeFehlt";
			this._chU4BodyZusammenfuehrenDerHaendeFehlt.Size = new System.Drawing.Size(156, 30);
			this._chU4BodyZusammenfuehrenDerHaendeFehlt.TabIndex = 5;
			this._chU4BodyZusammenfuehrenDerHaendeFehlt.Text = "Zusammenführen der \r\nHände in der Mittellinie fehlt";
			this._chU4BodyZusammenfuehrenDerHaendeFehlt.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
			// 
			// _chU4BodyKopfbewegungZurSchallquelleFehlt
			// 
			this._chU4BodyKopfbewegungZurSchallquelleFehlt.AutoSize = true;
			this._chU4BodyKopfbewegungZurSchallquelleFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyKopfbewegungZurSchallquelleFehlt", true));
			this._chU4BodyKopfbewegungZurSchallquelleFehlt.Location = new System.Drawing.Point(0, 85);
			this._chU4BodyKopfbewegungZurSchallquelleFehlt.Name = "_chU4BodyKopfbewegungZurSchallquelleFehlt";
			this._chU4BodyKopfbewegungZurSchallquelleFehlt.Size = new System.Drawing.Size(196, 17);
			this._chU4BodyKopfbewegungZurSchallquelleFehlt.TabIndex = 4;
			this._chU4BodyKopfbewegungZurSchallquelleFehlt.Text = "Kopfbewegung zur Schalquelle fehlt";
			this._chU4BodyKopfbewegungZurSchallquelleFehlt.UseVisualStyleBackColor = true;
			// 
			// _chU4BodyAbnormeStuehle
			// 
			this._chU4BodyAbnormeStuehle.AutoSize = true;
			this._chU4BodyAbnormeStuehle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyAbnormeStuehle", true));
			this._chU4BodyAbnormeStuehle.Location = new System.Drawing.Point(0, 51);
			this._chU4BodyAbnormeStuehle.Name = "_chU4BodyAbnormeStuehle";
			this._chU4BodyAbnormeStuehle.Size = new System.Drawing.Size(100, 17);
			this._chU4BodyAbnormeStuehle.TabIndex = 2;
			this._chU4BodyAbnormeStuehle.Text = "abnorme Stühle";
			this._chU4BodyAbnormeStuehle.UseVisualStyleBackColor = true;
			// 
			// _chU4BodyTrinkenSchluckstoerungen
			// 
			this._chU4BodyTrinkenSchluckstoerungen.AutoSize = true;
			this._chU4BodyTrinkenSchluckstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyTrinkenSchluckstoerungen", true));
			this._chU4BodyTrinkenSchluckstoerungen.Location = new System.Drawing.Point(0, 17);
			this._chU4BodyTrinkenSchluckstoerungen.Name = "_chU4BodyTrinkenSchluckstoerungen";
			this._chU4BodyTrinkenSchluckstoerungen.Size = new System.Drawing.Size(194, 30);
			this._chU4BodyTrinkenSchluckstoerungen.TabIndex = 1;
			this._chU4BodyTrinkenSchluckstoerungen.Text = "Schwierigkeiten beim Trinken und \r\nFüttern, Erbrechen, Schluckstörung";
			this._chU4BodyTrinkenSchluckstoerungen.UseVisualStyleBackColor = true;
			// 
			// _chU4BodyKrampfanfaelle
			// 
			this._chU4BodyKrampfanfaelle.AutoSize = true;
			this._chU4BodyKrampfanfaelle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyKrampfanfaelle", true));
			this._chU4BodyKrampfanfaelle.Location = new System.Drawing.Point(0, 0);
			this._chU4BodyKrampfanfaelle.Name = "_chU4BodyKrampfanfaelle";
			this._chU4BodyKrampfanfaelle.Size = new System.Drawing.Size(90, 17);
			this._chU4BodyKrampfanfaelle.TabIndex = 0;
			this._chU4BodyKrampfanfaelle.Text = "Krampfanfälle";
			this._chU4BodyKrampfanfaelle.UseVisualStyleBackColor = true;
			// 
			// _chU4BodyReaktivesLaechelnFehlt
			// 
			this._chU4BodyReaktivesLaechelnFehlt.AutoSize = true;
			this._chU4BodyReaktivesLaechelnFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyReaktivesLaechelnFehlt", true));
			this._chU4BodyReaktivesLaechelnFehlt.Location = new System.Drawing.Point(0, 68);
			this._chU4BodyReaktivesLaechelnFehlt.Name = "_chU4BodyReaktivesLaechelnFehlt";
			this._chU4BodyReaktivesLaechelnFehlt.Size = new System.Drawing.Size(133, 17);
			this._chU4BodyReaktivesLaechelnFehlt.TabIndex = 3;
			this._chU4BodyReaktivesLaechelnFehlt.Text = "reaktives Lächeln fehlt";
			this._chU4BodyReaktivesLaechelnFehlt.UseVisualStyleBackColor = true;
			// 
			// AErfragteBefundeU4UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU4BodyReaktivesLaechelnFehlt);
			this.Controls.Add(this._chU4BodyZusammenfuehrenDerHaendeFehlt);
			this.Controls.Add(this._chU4BodyKopfbewegungZurSchallquelleFehlt);
			this.Controls.Add(this._chU4BodyAbnormeStuehle);
			this.Controls.Add(this._chU4BodyTrinkenSchluckstoerungen);
			this.Controls.Add(this._chU4BodyKrampfanfaelle);
			this.Name = "AErfragteBefundeU4UC";
			this.Size = new System.Drawing.Size(215, 136);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
