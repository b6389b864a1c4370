using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class SerologieHivHeadUC : TableHeaderUC
    {
        #region Private Members
        private System.Windows.Forms.Label _ulHivHeaderStatus;
        private System.Windows.Forms.Label _ulHivHeaderArzt;
        private System.Windows.Forms.Label _ulHivHeaderProtokollnummer;
        private System.Windows.Forms.Label _ulHivHeaderDatum;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label _ulHivHeaderErgebnisEIA;
        private System.Windows.Forms.Label _ulHivHeaderErgebnisImmunoblot;

        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public SerologieHivHeadUC()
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
            this._ulHivHeaderStatus = new System.Windows.Forms.Label();
            this._ulHivHeaderArzt = new System.Windows.Forms.Label();
            this._ulHivHeaderProtokollnummer = new System.Windows.Forms.Label();
            this._ulHivHeaderDatum = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._ulHivHeaderErgebnisEIA = new System.Windows.Forms.Label();
            this._ulHivHeaderErgebnisImmunoblot = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _ulHivHeaderStatus
            // 
            this._ulHivHeaderStatus.AutoSize = true;
            this._ulHivHeaderStatus.Location = new System.Drawing.Point(82, 3);
            this._ulHivHeaderStatus.Name = "_ulHivHeaderStatus";
            this._ulHivHeaderStatus.Size = new System.Drawing.Size(69, 13);
            this._ulHivHeaderStatus.TabIndex = 0;
            this._ulHivHeaderStatus.Text = "Durchgeführt";
            this.toolTip1.SetToolTip(this._ulHivHeaderStatus, "HIV-Test durchgeführt");
            // 
            // _ulHivHeaderArzt
            // 
            this._ulHivHeaderArzt.AutoSize = true;
            this._ulHivHeaderArzt.Location = new System.Drawing.Point(546, 3);
            this._ulHivHeaderArzt.Name = "_ulHivHeaderArzt";
            this._ulHivHeaderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulHivHeaderArzt.TabIndex = 7;
            this._ulHivHeaderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulHivHeaderArzt, "Arzt");
            // 
            // _ulHivHeaderProtokollnummer
            // 
            this._ulHivHeaderProtokollnummer.AutoSize = true;
            this._ulHivHeaderProtokollnummer.Location = new System.Drawing.Point(446, 3);
            this._ulHivHeaderProtokollnummer.Name = "_ulHivHeaderProtokollnummer";
            this._ulHivHeaderProtokollnummer.Size = new System.Drawing.Size(65, 13);
            this._ulHivHeaderProtokollnummer.TabIndex = 6;
            this._ulHivHeaderProtokollnummer.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this._ulHivHeaderProtokollnummer, "Protokollnummer");
            // 
            // _ulHivHeaderDatum
            // 
            this._ulHivHeaderDatum.AutoSize = true;
            this._ulHivHeaderDatum.Location = new System.Drawing.Point(9, 3);
            this._ulHivHeaderDatum.Name = "_ulHivHeaderDatum";
            this._ulHivHeaderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulHivHeaderDatum.TabIndex = 8;
            this._ulHivHeaderDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulHivHeaderDatum, "Datum");
            // 
            // _ulHivHeaderErgebnisEIA
            // 
            this._ulHivHeaderErgebnisEIA.AutoSize = true;
            this._ulHivHeaderErgebnisEIA.Location = new System.Drawing.Point(166, 3);
            this._ulHivHeaderErgebnisEIA.Name = "_ulHivHeaderErgebnisEIA";
            this._ulHivHeaderErgebnisEIA.Size = new System.Drawing.Size(70, 13);
            this._ulHivHeaderErgebnisEIA.TabIndex = 9;
            this._ulHivHeaderErgebnisEIA.Text = "HIV-Suchtest";
            this.toolTip1.SetToolTip(this._ulHivHeaderErgebnisEIA, "HIV-Suchtest\u00A0");
            // 
            // _ulHivHeaderErgebnisImmunoblot
            // 
            this._ulHivHeaderErgebnisImmunoblot.AutoSize = true;
            this._ulHivHeaderErgebnisImmunoblot.Location = new System.Drawing.Point(308, 3);
            this._ulHivHeaderErgebnisImmunoblot.Name = "_ulHivHeaderErgebnisImmunoblot";
            this._ulHivHeaderErgebnisImmunoblot.Size = new System.Drawing.Size(107, 13);
            this._ulHivHeaderErgebnisImmunoblot.TabIndex = 10;
            this._ulHivHeaderErgebnisImmunoblot.Text = "HIV-Bestimmungstest";
            this.toolTip1.SetToolTip(this._ulHivHeaderErgebnisImmunoblot, "HIV-Bestimmungstest");
            // 
            // SerologieHivHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulHivHeaderErgebnisImmunoblot);
            this.Controls.Add(this._ulHivHeaderErgebnisEIA);
            this.Controls.Add(this._ulHivHeaderDatum);
            this.Controls.Add(this._ulHivHeaderArzt);
            this.Controls.Add(this._ulHivHeaderProtokollnummer);
            this.Controls.Add(this._ulHivHeaderStatus);
            this.Name = "SerologieHivHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
