namespace Dorrezo.Evlerio.Win
{
    /// <summary> 
    /// A search input control using a catalog ultra tree control.
    /// </summary>
    partial class SearchCatalogInputControlWithDetails
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected Infragistics.Win.UltraWinTree.UltraTree ultraTreeCatalog;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        protected System.Windows.Forms.WebBrowser webBrowser1;
        protected System.Windows.Forms.TreeView tvChildren;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchCatalogInputControlWithDetails));
            Infragistics.Win.UltraWinTree.Override _override = new Infragistics.Win.UltraWinTree.Override();
            this.ultraTreeCatalog = new Infragistics.Win.UltraWinTree.UltraTree();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvChildren = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraTreeCatalog
            // 
            resources.ApplyResources(this.ultraTreeCatalog, "ultraTreeCatalog");
            this.ultraTreeCatalog.HideSelection = false;
            this.ultraTreeCatalog.Name = "ultraTreeCatalog";
            _override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.SingleAutoDrag;
            this.ultraTreeCatalog.Override = _override;
            this.ultraTreeCatalog.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.ultraTreeCatalog.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.UltraTreeCatalog_AfterSelect);
            this.ultraTreeCatalog.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.UltraTreeCatalog_BeforeExpand);
            this.ultraTreeCatalog.DoubleClick += new System.EventHandler(this.UltraTreeCatalog_DoubleClick);
            this.ultraTreeCatalog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UltraTreeCatalog_KeyDown);
            this.ultraTreeCatalog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraTreeCatalog_MouseDown);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ultraTreeCatalog);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tvChildren);
            // 
            // tvChildren
            // 
            resources.ApplyResources(this.tvChildren, "tvChildren");
            this.tvChildren.Name = "tvChildren";
            this.tvChildren.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvChildren_AfterSelect);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.webBrowser1);
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Name = "webBrowser1";
            // 
            // SearchCatalogInputControlWithDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Name = "SearchCatalogInputControlWithDetails";
            this.Controls.SetChildIndex(this.splitContainer2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
