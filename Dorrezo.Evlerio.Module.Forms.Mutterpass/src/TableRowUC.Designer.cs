namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class TableRowUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableRowUC));
            this._pnSummary = new System.Windows.Forms.Panel();
            this._pnDetail = new System.Windows.Forms.Panel();
            this._toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._pnSummary, "_pnSummary");
            this._pnSummary.Name = "_pnSummary";
            // 
            // _pnDetail
            // 
            this._pnDetail.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._pnDetail, "_pnDetail");
            this._pnDetail.Name = "_pnDetail";
            // 
            // _toolTip1
            // 
            this._toolTip1.AutomaticDelay = 300;
            this._toolTip1.AutoPopDelay = 3000;
            this._toolTip1.InitialDelay = 100;
            this._toolTip1.ReshowDelay = 60;
            // 
            // TableRowUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._pnDetail);
            this.Controls.Add(this._pnSummary);
            this.Name = "TableRowUC";
            this.ResumeLayout(false);

        }

        #endregion

        protected internal System.Windows.Forms.Panel _pnSummary;
        protected internal System.Windows.Forms.Panel _pnDetail;
        internal System.Windows.Forms.Button CancelButton;
        internal System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.ToolTip _toolTip1;
    }
}
