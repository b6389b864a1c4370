using System.ComponentModel;
using Infragistics.Win;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Layout;


namespace Dorrezo.Evlerio.Module.KT.Search
{
    partial class KTSearchResultsControl
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        // The container for all components created through the designer.
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinToolbars.ButtonTool KTValidationSearchagain3 =
                new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool_KTEdit");

            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(KTSearchResultsControl));

            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool_KTEdit =
                new Infragistics.Win.UltraWinToolbars.PopupMenuTool(_PopupMenuTool_KTEdit);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_KTEdit =
                new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool_KTEdit");

            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool_KTPriv =
                new Infragistics.Win.UltraWinToolbars.PopupMenuTool(_PopupMenuTool_KTPriv);
            ButtonTool buttonToolKTPrivNew = new ButtonTool(_ButtonToolKTPrivNew);
            ButtonTool buttonToolKTPrivEdit = new ButtonTool(_ButtonToolKTPrivEdit);
            ButtonTool buttonToolKTPrivDelete = new ButtonTool(_ButtonToolKTPrivDelete);

            ButtonTool buttonToolKTPrivNewNew = new ButtonTool(_ButtonToolKTPrivNew);
            ButtonTool buttonToolKTPrivEditNew = new ButtonTool(_ButtonToolKTPrivEdit);
            ButtonTool buttonToolKTPrivDeleteNew = new ButtonTool(_ButtonToolKTPrivDelete);

            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();

            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.ultraTreeResults.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTreeResults.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraTreeResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UltraTreeResults_KeyPress);
            this.ultraTreeResults.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UltraTreeResults_MouseUp);

            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;

            // 
            // buttonTool_KTEdit
            // 
            KTValidationSearchagain3.SharedProps.Caption = resources.GetString("resource.Caption");

            // 
            // popupMenuTool_KTEdit
            // 
            popupMenuTool_KTEdit.SharedProps.Caption = resources.GetString("resource.Caption1");
            popupMenuTool_KTEdit.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool_KTEdit});

            // 
            // popupMenuTool_KTPriv
            // 
            popupMenuTool_KTPriv.SharedProps.Caption = resources.GetString("resource.Caption2");
            popupMenuTool_KTPriv.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolKTPrivNew,
            buttonToolKTPrivEdit,
            buttonToolKTPrivDelete});

            //
            //buttonToolKTPrivNew
            //
            buttonToolKTPrivNewNew.SharedProps.Caption = resources.GetString("resource.Caption3");
            buttonToolKTPrivEditNew.SharedProps.Caption = resources.GetString("resource.Caption4");
            buttonToolKTPrivDeleteNew.SharedProps.Caption = resources.GetString("resource.Caption5");
            
            // 
            // m_UltraToolbarsManager
            // 
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
        KTValidationSearchagain3,
        popupMenuTool_KTEdit,
        popupMenuTool_KTPriv,
        buttonToolKTPrivNewNew,
        buttonToolKTPrivEditNew, 
        buttonToolKTPrivDeleteNew});

            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManager_ToolClick_1);

            resources.ApplyResources(this, "$this");
            this.Name = "KTSearchResultsControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
