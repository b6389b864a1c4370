using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieAKSuchtestGesamtUC
	{
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the control.
        /// </summary>
		/// <param name="disposing">true if managed resources should be
		/// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this._gbAKSuchtest = new System.Windows.Forms.GroupBox();
			this.serologieAKSuchtestRowUC1 = new SerologieAKSuchtestRowUC();
			this.serologieAKSuchtestHeadUC1 = new SerologieAKSuchtestHeadUC();
			this.SerologieAkSuchtestTableControlUC = new TableControlUC();
			this._gbAKSuchtest.SuspendLayout();
			this.SuspendLayout();
			//
			// _gbAKSuchtest
			//
			this._gbAKSuchtest.BackColor = System.Drawing.Color.Transparent;
			this._gbAKSuchtest.Controls.Add(this.serologieAKSuchtestRowUC1);
			this._gbAKSuchtest.Controls.Add(this.serologieAKSuchtestHeadUC1);
			this._gbAKSuchtest.Controls.Add(this.SerologieAkSuchtestTableControlUC);
			this._gbAKSuchtest.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gbAKSuchtest.Location = new System.Drawing.Point(0, 0);
			this._gbAKSuchtest.Name = "_gbAKSuchtest";
			this._gbAKSuchtest.Size = new System.Drawing.Size(755, 351);
			this._gbAKSuchtest.TabIndex = 0;
			this._gbAKSuchtest.TabStop = false;
			this._gbAKSuchtest.Text = "Antikörper-Suchtest";
			//
			// serologieAKSuchtestRowUC1
			//
			this.serologieAKSuchtestRowUC1.BackColor = System.Drawing.Color.Transparent;
			this.serologieAKSuchtestRowUC1.CurrentViewState = TableRowUC.ViewState.SummaryView;
			this.serologieAKSuchtestRowUC1.Data = null;
			this.serologieAKSuchtestRowUC1.Location = new System.Drawing.Point(0, 44);
			this.serologieAKSuchtestRowUC1.Name = "serologieAKSuchtestRowUC1";
			this.serologieAKSuchtestRowUC1.Size = new System.Drawing.Size(750, 272);
			this.serologieAKSuchtestRowUC1.TabIndex = 0;
			this.serologieAKSuchtestRowUC1.Visible = false;
			//
			// serologieAKSuchtestHeadUC1
			//
			this.serologieAKSuchtestHeadUC1.BackColor = System.Drawing.Color.Transparent;
			this.serologieAKSuchtestHeadUC1.Location = new System.Drawing.Point(0, 26);
			this.serologieAKSuchtestHeadUC1.Name = "serologieAKSuchtestHeadUC1";
			this.serologieAKSuchtestHeadUC1.Size = new System.Drawing.Size(720, 20);
			this.serologieAKSuchtestHeadUC1.TabIndex = 1;
			this.serologieAKSuchtestHeadUC1.Visible = false;
			//
			// SerologieAkSuchtestTableControlUC
			//
			this.SerologieAkSuchtestTableControlUC.BackColor = System.Drawing.Color.Transparent;
			this.SerologieAkSuchtestTableControlUC.Data = null;
			this.SerologieAkSuchtestTableControlUC.HeaderControl = null;
			this.SerologieAkSuchtestTableControlUC.Location = new System.Drawing.Point(2, 15);
			this.SerologieAkSuchtestTableControlUC.Margin = new System.Windows.Forms.Padding(0);
			this.SerologieAkSuchtestTableControlUC.Name = "SerologieAkSuchtestTableControlUC";
			this.SerologieAkSuchtestTableControlUC.RowControl = null;
			this.SerologieAkSuchtestTableControlUC.Size = new System.Drawing.Size(750, 333);
			this.SerologieAkSuchtestTableControlUC.TabIndex = 0;
			this.SerologieAkSuchtestTableControlUC.ToggleDetail = false;
			//
			// SerologieAKSuchtestGesamtUC
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this._gbAKSuchtest);
			this.Name = "SerologieAKSuchtestGesamtUC";
			this.Size = new System.Drawing.Size(755, 351);
			this._gbAKSuchtest.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
	
		private System.Windows.Forms.GroupBox _gbAKSuchtest;
		private SerologieAKSuchtestHeadUC serologieAKSuchtestHeadUC1;
		public TableControlUC SerologieAkSuchtestTableControlUC;
		public SerologieAKSuchtestRowUC serologieAKSuchtestRowUC1;
	}
}
