/*
 * Header row for the SerologieStreptokokkenGesamtUC table, built as a TableHeaderUC with four
 * auto-sized labels, each with a tooltip. Left to right they are Datum at x=9, Ergebnis at 80,
 * Protokoll-Nr. at 171 and Arzt at 288.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Forms.Mutterpass.UI;


namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	/// <summary>
	/// Summary description for SerologieStreptokokkenHeadUC.
	/// </summary>
	public class SerologieStreptokokkenHeadUC : TableHeaderUC
	{
        private System.ComponentModel.IContainer components;

        public SerologieStreptokokkenHeadUC()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // components holds toolTip1, created in InitializeComponent, so this releases the
                // tooltip.
                if( components != null )
                    components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._ulStreptokokkenDatum = new System.Windows.Forms.Label();
            this._ulStreptokokkenProtokolnummer = new System.Windows.Forms.Label();
            this._ulStreptokokkenArzt = new System.Windows.Forms.Label();
            this._ulStreptokokkenErgebnis = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _ulStreptokokkenDatum
            // 
            this._ulStreptokokkenDatum.AutoSize = true;
            this._ulStreptokokkenDatum.Location = new System.Drawing.Point(9, 3);
            this._ulStreptokokkenDatum.Name = "_ulStreptokokkenDatum";
            this._ulStreptokokkenDatum.Size = new System.Drawing.Size(38, 13);
            this._ulStreptokokkenDatum.TabIndex = 34;
            this._ulStreptokokkenDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulStreptokokkenDatum, "Datum");
            // 
            // _ulStreptokokkenProtokolnummer
            // 
            this._ulStreptokokkenProtokolnummer.AutoSize = true;
            this._ulStreptokokkenProtokolnummer.Location = new System.Drawing.Point(171, 3);
            this._ulStreptokokkenProtokolnummer.Name = "_ulStreptokokkenProtokolnummer";
            this._ulStreptokokkenProtokolnummer.Size = new System.Drawing.Size(65, 13);
            this._ulStreptokokkenProtokolnummer.TabIndex = 35;
            this._ulStreptokokkenProtokolnummer.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this._ulStreptokokkenProtokolnummer, "Protokollnummer");
            // 
            // _ulStreptokokkenArzt
            // 
            this._ulStreptokokkenArzt.AutoSize = true;
            this._ulStreptokokkenArzt.Location = new System.Drawing.Point(288, 3);
            this._ulStreptokokkenArzt.Name = "_ulStreptokokkenArzt";
            this._ulStreptokokkenArzt.Size = new System.Drawing.Size(25, 13);
            this._ulStreptokokkenArzt.TabIndex = 33;
            this._ulStreptokokkenArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulStreptokokkenArzt, "Arzt");
            // 
            // _ulStreptokokkenErgebnis
            // 
            this._ulStreptokokkenErgebnis.AutoSize = true;
            this._ulStreptokokkenErgebnis.Location = new System.Drawing.Point(80, 3);
            this._ulStreptokokkenErgebnis.Name = "_ulStreptokokkenErgebnis";
            this._ulStreptokokkenErgebnis.Size = new System.Drawing.Size(48, 13);
            this._ulStreptokokkenErgebnis.TabIndex = 32;
            this._ulStreptokokkenErgebnis.Text = "Ergebnis";
            this.toolTip1.SetToolTip(this._ulStreptokokkenErgebnis, "Ergebnis");
            // 
            // SerologieStreptokokkenHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulStreptokokkenDatum);
            this.Controls.Add(this._ulStreptokokkenProtokolnummer);
            this.Controls.Add(this._ulStreptokokkenArzt);
            this.Controls.Add(this._ulStreptokokkenErgebnis);
            this.Name = "SerologieStreptokokkenHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private Label _ulStreptokokkenDatum;
        private Label _ulStreptokokkenProtokolnummer;
        private Label _ulStreptokokkenArzt;
        private Label _ulStreptokokkenErgebnis;
        /// <summary>
        /// Shared by all four labels; it shows the full word Protokollnummer where the label text
        /// is abbreviated.
        /// </summary>
        private ToolTip toolTip1;
	}
}
