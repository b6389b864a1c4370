namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
  partial class OpsSearchDialog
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

    #region Vom Windows Form-Designer generierter Code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpsSearchDialog));
      this.cmsListBox = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.liRecommendedOps = new System.Windows.Forms.ListBox();
      this.gbSearch = new System.Windows.Forms.GroupBox();
      this.gbRecommendedOps = new System.Windows.Forms.GroupBox();
      this.gbSelectedOps = new System.Windows.Forms.GroupBox();
      this.lvSelectedOps = new System.Windows.Forms.ListView();
      this.colOps = new System.Windows.Forms.ColumnHeader();
      this.colSide = new System.Windows.Forms.ColumnHeader();
      this.ContentPanel.SuspendLayout();
      this.cmsListBox.SuspendLayout();
      this.gbRecommendedOps.SuspendLayout();
      this.gbSelectedOps.SuspendLayout();
      this.SuspendLayout();
      // 
      // ContentPanel
      // 
      this.ContentPanel.Controls.Add(this.gbSearch);
      this.ContentPanel.Controls.Add(this.gbSelectedOps);
      this.ContentPanel.Controls.Add(this.gbRecommendedOps);
      resources.ApplyResources(this.ContentPanel, "ContentPanel");
      // 
      // BtnPanel
      // 
      resources.ApplyResources(this.BtnPanel, "BtnPanel");
      // 
      // cmsListBox
      // 
      this.cmsListBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete});
      this.cmsListBox.Name = "cmsListBox";
      resources.ApplyResources(this.cmsListBox, "cmsListBox");
      this.cmsListBox.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.CmsListBox_ItemClicked);
      // 
      // tsmiDelete
      // 
      this.tsmiDelete.Name = "tsmiDelete";
      resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
      // 
      // liRecommendedOps
      // 
      resources.ApplyResources(this.liRecommendedOps, "liRecommendedOps");
      this.liRecommendedOps.FormattingEnabled = true;
      this.liRecommendedOps.MultiColumn = true;
      this.liRecommendedOps.Name = "liRecommendedOps";
      this.liRecommendedOps.DoubleClick += new System.EventHandler(this.LiRecommendedOps_DoubleClick);
      // 
      // gbSearch
      // 
      resources.ApplyResources(this.gbSearch, "gbSearch");
      this.gbSearch.Name = "gbSearch";
      this.gbSearch.TabStop = false;
      // 
      // gbRecommendedOps
      // 
      this.gbRecommendedOps.Controls.Add(this.liRecommendedOps);
      resources.ApplyResources(this.gbRecommendedOps, "gbRecommendedOps");
      this.gbRecommendedOps.Name = "gbRecommendedOps";
      this.gbRecommendedOps.TabStop = false;
      // 
      // gbSelectedOps
      // 
      this.gbSelectedOps.Controls.Add(this.lvSelectedOps);
      resources.ApplyResources(this.gbSelectedOps, "gbSelectedOps");
      this.gbSelectedOps.Name = "gbSelectedOps";
      this.gbSelectedOps.TabStop = false;
      // 
      // lvSelectedOps
      // 
      this.lvSelectedOps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOps,
            this.colSide});
      this.lvSelectedOps.ContextMenuStrip = this.cmsListBox;
      resources.ApplyResources(this.lvSelectedOps, "lvSelectedOps");
      this.lvSelectedOps.FullRowSelect = true;
      this.lvSelectedOps.MultiSelect = false;
      this.lvSelectedOps.Name = "lvSelectedOps";
      this.lvSelectedOps.UseCompatibleStateImageBehavior = false;
      this.lvSelectedOps.View = System.Windows.Forms.View.Details;
      this.lvSelectedOps.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LvSelectedOps_MouseDown);
      // 
      // colOps
      // 
      resources.ApplyResources(this.colOps, "colOps");
      // 
      // colSide
      // 
      resources.ApplyResources(this.colSide, "colSide");
      // 
      // OpsSearchDialog
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "OpsSearchDialog";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OpsSearchDialog_FormClosed);
      this.Load += new System.EventHandler(this.OpsSearchDialog_Load);
      this.Controls.SetChildIndex(this.ContentPanel, 0);
      this.ContentPanel.ResumeLayout(false);
      this.cmsListBox.ResumeLayout(false);
      this.gbRecommendedOps.ResumeLayout(false);
      this.gbSelectedOps.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ContextMenuStrip cmsListBox;
    private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
    private System.Windows.Forms.ListBox liRecommendedOps;
    private System.Windows.Forms.GroupBox gbSearch;
    private System.Windows.Forms.GroupBox gbSelectedOps;
    private System.Windows.Forms.GroupBox gbRecommendedOps;
    private System.Windows.Forms.ListView lvSelectedOps;
    private System.Windows.Forms.ColumnHeader colOps;
    private System.Windows.Forms.ColumnHeader colSide;
  }
}
