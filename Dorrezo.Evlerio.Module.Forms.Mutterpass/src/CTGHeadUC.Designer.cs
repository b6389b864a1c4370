namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class CTGHeadUC
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._ulIndikation = new System.Windows.Forms.Label();
            this._ulWehen = new System.Windows.Forms.Label();
            this._ulRechnerischeSSW = new System.Windows.Forms.Label();
            this._ulDatum = new System.Windows.Forms.Label();
            this._ulArzt = new System.Windows.Forms.Label();
            this.toolTipCTG = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _ulIndikation
            // 
            this._ulIndikation.AutoSize = true;
            this._ulIndikation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulIndikation.Location = new System.Drawing.Point(282, 0);
            this._ulIndikation.Name = "_ulIndikation";
            this._ulIndikation.Size = new System.Drawing.Size(53, 13);
            this._ulIndikation.TabIndex = 147;
            this._ulIndikation.Text = "Indikation";
            this.toolTipCTG.SetToolTip(this._ulIndikation, "Indikation und Sonstige Indikation");
            // 
            // _ulWehen
            // 
            this._ulWehen.AutoSize = true;
            this._ulWehen.Location = new System.Drawing.Point(566, 0);
            this._ulWehen.Name = "_ulWehen";
            this._ulWehen.Size = new System.Drawing.Size(42, 13);
            this._ulWehen.TabIndex = 144;
            this._ulWehen.Text = "Wehen";
            this.toolTipCTG.SetToolTip(this._ulWehen, "Wehen");
            // 
            // _ulRechnerischeSSW
            // 
            this._ulRechnerischeSSW.AutoSize = true;
            this._ulRechnerischeSSW.Location = new System.Drawing.Point(83, 0);
            this._ulRechnerischeSSW.Name = "_ulRechnerischeSSW";
            this._ulRechnerischeSSW.Size = new System.Drawing.Size(52, 13);
            this._ulRechnerischeSSW.TabIndex = 143;
            this._ulRechnerischeSSW.Text = "Re. SSW";
            this.toolTipCTG.SetToolTip(this._ulRechnerischeSSW, "Rechnerische SSW");
            // 
            // _ulDatum
            // 
            this._ulDatum.AutoSize = true;
            this._ulDatum.Location = new System.Drawing.Point(9, 0);
            this._ulDatum.Name = "_ulDatum";
            this._ulDatum.Size = new System.Drawing.Size(38, 13);
            this._ulDatum.TabIndex = 143;
            this._ulDatum.Text = "Datum";
            this.toolTipCTG.SetToolTip(this._ulDatum, "Datum");
            // 
            // _ulArzt
            // 
            this._ulArzt.AutoSize = true;
            this._ulArzt.Location = new System.Drawing.Point(608, 0);
            this._ulArzt.Name = "_ulArzt";
            this._ulArzt.Size = new System.Drawing.Size(25, 13);
            this._ulArzt.TabIndex = 144;
            this._ulArzt.Text = "Arzt";
            this.toolTipCTG.SetToolTip(this._ulArzt, "Arzt");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(150, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 145;
            this.label1.Text = "Beurteilung";
            this.toolTipCTG.SetToolTip(this.label1, "Beurteilung");
            // 
            // CTGHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulIndikation);
            this.Controls.Add(this._ulArzt);
            this.Controls.Add(this._ulWehen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._ulDatum);
            this.Controls.Add(this._ulRechnerischeSSW);
            this.Name = "CTGHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.Label _ulIndikation;
        private System.Windows.Forms.Label _ulWehen;
        private System.Windows.Forms.Label _ulRechnerischeSSW;
        private System.Windows.Forms.Label _ulDatum;
        private System.Windows.Forms.Label _ulArzt;
        private System.Windows.Forms.ToolTip toolTipCTG;
        private System.Windows.Forms.Label label1;

    }
}
