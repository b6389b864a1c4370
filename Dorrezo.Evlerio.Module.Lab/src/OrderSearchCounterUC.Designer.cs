namespace Dorrezo.Evlerio.Module.Lab
{
    partial class OrderSearchCounterUC
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _ulOverview;
        private Infragistics.Win.Misc.UltraLabel _ulResultCounter;
        private System.Windows.Forms.Panel _pnlPaging;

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
            this._ulOverview = new Infragistics.Win.Misc.UltraLabel();
            this._ulResultCounter = new Infragistics.Win.Misc.UltraLabel();
            this._pnlPaging = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _ulOverview
            // 
            this._ulOverview.Location = new System.Drawing.Point(3, 3);
            this._ulOverview.Name = "_ulOverview";
            this._ulOverview.Size = new System.Drawing.Size(85, 21);
            this._ulOverview.TabIndex = 0;
            this._ulOverview.Text = "Gesamtansicht:";
            // 
            // _ulResultCounter
            // 
            this._ulResultCounter.Location = new System.Drawing.Point(94, 3);
            this._ulResultCounter.Name = "_ulResultCounter";
            this._ulResultCounter.Size = new System.Drawing.Size(289, 21);
            this._ulResultCounter.TabIndex = 1;
            this._ulResultCounter.Text = "0 Treffer für die oben vorgenommenen Einstellungen";
            // 
            // _pnlPaging
            // 
            this._pnlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlPaging.Location = new System.Drawing.Point(422, 1);
            this._pnlPaging.Name = "_pnlPaging";
            this._pnlPaging.Size = new System.Drawing.Size(375, 24);
            this._pnlPaging.TabIndex = 2;
            // 
            // OrderSearchCounterUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._pnlPaging);
            this.Controls.Add(this._ulResultCounter);
            this.Controls.Add(this._ulOverview);
            this.Name = "OrderSearchCounterUC";
            this.Size = new System.Drawing.Size(800, 25);
            this.ResumeLayout(false);
        }
    }
}
