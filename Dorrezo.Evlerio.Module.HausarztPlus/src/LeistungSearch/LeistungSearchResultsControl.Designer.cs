namespace Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch
{
    partial class LeistungSearchResultsControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource bsLeistungsziffer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn6 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn7 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn8 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn9 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn10 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn11 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn12 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn13 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn14 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn15 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchResultsControl));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool_KTEdit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool_KTEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool_KTEdit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool_KTPriv");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivDelete");
            this.bsLeistungsziffer = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLeistungsziffer)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.ultraTreeResults.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTreeResults.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraTreeResults.ColumnSettings.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn1.DataType = typeof(long);
            ultraTreeNodeColumn1.Key = "LeistungszifferId";
            ultraTreeNodeColumn1.Visible = false;
            ultraTreeNodeColumn2.DataType = typeof(string);
            ultraTreeNodeColumn2.Key = "Ziffer";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(53, 18);
            ultraTreeNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(53, 0);
            ultraTreeNodeColumn2.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn3.DataType = typeof(string);
            ultraTreeNodeColumn3.Key = "Name";
            ultraTreeNodeColumn3.LayoutInfo.PreferredCellSize = new System.Drawing.Size(169, 18);
            ultraTreeNodeColumn3.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(169, 0);
            ultraTreeNodeColumn3.Text = "Leistungstext";
            ultraTreeNodeColumn4.DataType = typeof(string);
            ultraTreeNodeColumn4.Key = "Description";
            ultraTreeNodeColumn4.Visible = false;
            ultraTreeNodeColumn5.DataType = typeof(decimal);
            ultraTreeNodeColumn5.Format = "0.00";
            ultraTreeNodeColumn5.Key = "Amount";
            ultraTreeNodeColumn5.Text = "Honorar";
            ultraTreeNodeColumn6.DataType = typeof(System.DateTime);
            ultraTreeNodeColumn6.Key = "ValidFrom";
            ultraTreeNodeColumn6.Visible = false;
            ultraTreeNodeColumn7.DataType = typeof(System.DateTime);
            ultraTreeNodeColumn7.Key = "ValidUntil";
            ultraTreeNodeColumn7.Visible = false;
            ultraTreeNodeColumn8.DataType = typeof(bool);
            ultraTreeNodeColumn8.Key = "AccountedContinuously";
            ultraTreeNodeColumn8.Visible = false;
            ultraTreeNodeColumn9.DataType = typeof(bool);
            ultraTreeNodeColumn9.Key = "AccountedAutomaticallyWithNewContract";
            ultraTreeNodeColumn9.Visible = false;
            ultraTreeNodeColumn10.DataType = typeof(bool);
            ultraTreeNodeColumn10.Key = "Accountable";
            ultraTreeNodeColumn10.Visible = false;
            ultraTreeNodeColumn11.DataType = typeof(string);
            ultraTreeNodeColumn11.Key = "RuleDescription";
            ultraTreeNodeColumn11.Visible = false;
            ultraTreeNodeColumn12.DataType = typeof(Dorrezo.Evlerio.Beo.HausarztPlus.LeistungszifferDescriptor);
            ultraTreeNodeColumn12.Key = "Descriptor";
            ultraTreeNodeColumn12.Visible = false;
            ultraTreeNodeColumn13.DataType = typeof(string);
            ultraTreeNodeColumn13.Key = "IcfName";
            ultraTreeNodeColumn13.Visible = false;
            ultraTreeNodeColumn14.DataType = typeof(System.DateTime);
            ultraTreeNodeColumn14.Key = "IcfValidFrom";
            ultraTreeNodeColumn14.Visible = false;
            ultraTreeNodeColumn15.DataType = typeof(string);
            ultraTreeNodeColumn15.Key = "IcfFieldName";
            ultraTreeNodeColumn15.Visible = false;
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn4);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn5);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn6);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn7);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn8);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn9);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn10);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn11);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn12);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn13);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn14);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn15);
            ultraTreeColumnSet1.IsAutoGenerated = true;
            this.ultraTreeResults.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.ultraTreeResults.DataSource = this.bsLeistungsziffer;
            resources.ApplyResources(this.ultraTreeResults, "ultraTreeResults");
            this.ultraTreeResults.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
            this.ultraTreeResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UltraTreeResults_KeyPress);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5});
            popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            popupMenuTool1,
            popupMenuTool2,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            // 
            // bsLeistungsziffer
            // 
            this.bsLeistungsziffer.DataSource = typeof(Dorrezo.Evlerio.Beo.HausarztPlus.Leistungsziffer);
            // 
            // LeistungSearchResultsControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "LeistungSearchResultsControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLeistungsziffer)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
