namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	partial class SerologieHbsHeadUC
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
            this._ulHbsHeaderErgebnis = new System.Windows.Forms.Label();
            this._ulHbsHeaderDatum = new System.Windows.Forms.Label();
            this._ulHbsHeaderProtokollnummer = new System.Windows.Forms.Label();
            this._ulHbsHeaderArzt = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _ulHbsHeaderErgebnis
            // 
            this._ulHbsHeaderErgebnis.AutoSize = true;
            this._ulHbsHeaderErgebnis.Location = new System.Drawing.Point(82, 3);
            this._ulHbsHeaderErgebnis.Name = "_ulHbsHeaderErgebnis";
            this._ulHbsHeaderErgebnis.Size = new System.Drawing.Size(48, 13);
            this._ulHbsHeaderErgebnis.TabIndex = 25;
            this._ulHbsHeaderErgebnis.Text = "Ergebnis";
            this.toolTip1.SetToolTip(this._ulHbsHeaderErgebnis, "Ergebnis");
            // 
            // _ulHbsHeaderDatum
            // 
            this._ulHbsHeaderDatum.AutoSize = true;
            this._ulHbsHeaderDatum.Location = new System.Drawing.Point(9, 3);
            this._ulHbsHeaderDatum.Name = "_ulHbsHeaderDatum";
            this._ulHbsHeaderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulHbsHeaderDatum.TabIndex = 30;
            this._ulHbsHeaderDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulHbsHeaderDatum, "Datum");
            // 
            // _ulHbsHeaderProtokollnummer
            // 
            this._ulHbsHeaderProtokollnummer.AutoSize = true;
            this._ulHbsHeaderProtokollnummer.Location = new System.Drawing.Point(173, 3);
            this._ulHbsHeaderProtokollnummer.Name = "_ulHbsHeaderProtokollnummer";
            this._ulHbsHeaderProtokollnummer.Size = new System.Drawing.Size(65, 13);
            this._ulHbsHeaderProtokollnummer.TabIndex = 31;
            this._ulHbsHeaderProtokollnummer.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this._ulHbsHeaderProtokollnummer, "Protokollnummer");
            // 
            // _ulHbsHeaderArzt
            // 
            this._ulHbsHeaderArzt.AutoSize = true;
            this._ulHbsHeaderArzt.Location = new System.Drawing.Point(291, 3);
            this._ulHbsHeaderArzt.Name = "_ulHbsHeaderArzt";
            this._ulHbsHeaderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulHbsHeaderArzt.TabIndex = 28;
            this._ulHbsHeaderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulHbsHeaderArzt, "Arzt");
            // 
            // SerologieHbsHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulHbsHeaderDatum);
            this.Controls.Add(this._ulHbsHeaderProtokollnummer);
            this.Controls.Add(this._ulHbsHeaderArzt);
            this.Controls.Add(this._ulHbsHeaderErgebnis);
            this.Name = "SerologieHbsHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

		private System.Windows.Forms.Label _ulHbsHeaderErgebnis;
		private System.Windows.Forms.Label _ulHbsHeaderDatum;
		private System.Windows.Forms.Label _ulHbsHeaderProtokollnummer;
		private System.Windows.Forms.Label _ulHbsHeaderArzt;
		private System.Windows.Forms.ToolTip toolTip1;
	}
}
