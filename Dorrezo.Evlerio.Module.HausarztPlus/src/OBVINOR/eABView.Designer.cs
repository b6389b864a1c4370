namespace Dorrezo.Evlerio.Module.HausarztPlus.OBVINOR
{
    partial class eABView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Vintasoft.Imaging.Utils.WinFormsSystemClipboard winFormsSystemClipboard1 = new Vintasoft.Imaging.Utils.WinFormsSystemClipboard();
            Vintasoft.Imaging.Codecs.Decoders.RenderingSettings renderingSettings1 = new Vintasoft.Imaging.Codecs.Decoders.RenderingSettings();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eABView));
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Options");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("recipientmain");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("preview");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("signaturedetails");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("preview");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("signaturedetails");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("recipientmain");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.tlpData = new System.Windows.Forms.TableLayoutPanel();
            this.btOBVINORSend = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._Viewer = new Vintasoft.Imaging.UI.ImageViewer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sizeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ultraDropDownButton1 = new Infragistics.Win.Misc.UltraDropDownButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.lblWELDELORState = new System.Windows.Forms.Label();
            this.lblRecipient = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SubView_Fill_Panel = new System.Windows.Forms.Panel();
            this._SubView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SubView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SubView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SubView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this._Viewer.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SubView_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpData
            // 
            this.tlpData.AutoScroll = true;
            this.tlpData.ColumnCount = 1;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpData.Location = new System.Drawing.Point(0, 0);
            this.tlpData.Name = "tlpData";
            this.tlpData.RowCount = 18;
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.Size = new System.Drawing.Size(784, 562);
            this.tlpData.TabIndex = 0;
            // 
            // btOBVINORSend
            // 
            this.btOBVINORSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOBVINORSend.Location = new System.Drawing.Point(660, 3);
            this.btOBVINORSend.Name = "btOBVINORSend";
            this.btOBVINORSend.Size = new System.Drawing.Size(121, 23);
            this.btOBVINORSend.TabIndex = 2;
            this.btOBVINORSend.Text = "via OBVINOR versenden";
            this.btOBVINORSend.UseVisualStyleBackColor = true;
            this.btOBVINORSend.Click += new System.EventHandler(this.btOBVINORSend_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tlpData);
            this.splitContainer1.Panel1.Controls.Add(this._Viewer);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ultraDropDownButton1);
            this.splitContainer1.Panel2.Controls.Add(this.lblWELDELORState);
            this.splitContainer1.Panel2.Controls.Add(this.lblRecipient);
            this.splitContainer1.Panel2.Controls.Add(this.btOBVINORSend);
            this.splitContainer1.Size = new System.Drawing.Size(784, 599);
            this.splitContainer1.SplitterDistance = 562;
            this.splitContainer1.TabIndex = 3;
            // 
            // _Viewer
            // 
            this._Viewer.Clipboard = winFormsSystemClipboard1;
            this._Viewer.Controls.Add(this.statusStrip1);
            this._Viewer.DisplayMode = Vintasoft.Imaging.UI.ImageViewerDisplayMode.SelectionZoom;
            this._Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Viewer.ImageRenderingSettings = renderingSettings1;
            this._Viewer.ImageRotationAngle = 0;
            this._Viewer.Location = new System.Drawing.Point(0, 0);
            this._Viewer.MultipageDisplayMode = Vintasoft.Imaging.UI.ImageViewerMultipageDisplayMode.Auto;
            this._Viewer.Name = "_Viewer";
            this._Viewer.Size = new System.Drawing.Size(784, 562);
            this._Viewer.TabIndex = 10;
            this._Viewer.Text = "imageViewer1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sizeLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // sizeLabel
            // 
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // ultraDropDownButton1
            // 
            appearance1.Image = "printpreview.png";
            this.ultraDropDownButton1.Appearance = appearance1;
            this.ultraDropDownButton1.ImageList = this.imageList1;
            this.ultraDropDownButton1.Location = new System.Drawing.Point(4, 5);
            this.ultraDropDownButton1.Name = "ultraDropDownButton1";
            this.ultraDropDownButton1.PopupItemKey = "Options";
            this.ultraDropDownButton1.PopupItemProvider = this.ultraToolbarsManager1;
            this.ultraDropDownButton1.Size = new System.Drawing.Size(41, 23);
            this.ultraDropDownButton1.TabIndex = 8;
            this.ultraDropDownButton1.Click += new System.EventHandler(this.ultraDropDownButton1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Edit.png");
            this.imageList1.Images.SetKeyName(1, "printpreview.png");
            this.imageList1.Images.SetKeyName(2, "Recipient2nd.png");
            this.imageList1.Images.SetKeyName(3, "RecipientMain.png");
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedProps.Caption = "Options";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            appearance2.Image = 1;
            buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool4.SharedProps.Caption = "Druckvorschau";
            appearance3.Image = 0;
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool5.SharedProps.Caption = "Signaturinformationen";
            appearance4.Image = 3;
            buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool6.SharedProps.Caption = "Empfängerauswahl";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // lblWELDELORState
            // 
            this.lblWELDELORState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWELDELORState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWELDELORState.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblWELDELORState.Location = new System.Drawing.Point(554, 9);
            this.lblWELDELORState.Name = "lblWELDELORState";
            this.lblWELDELORState.Size = new System.Drawing.Size(100, 17);
            this.lblWELDELORState.TabIndex = 7;
            this.lblWELDELORState.Text = "In Zustellung";
            this.lblWELDELORState.MouseHover += new System.EventHandler(this.lblWELDELORState_MouseHover);
            // 
            // lblRecipient
            // 
            this.lblRecipient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecipient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecipient.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblRecipient.Location = new System.Drawing.Point(51, 9);
            this.lblRecipient.Name = "lblRecipient";
            this.lblRecipient.Size = new System.Drawing.Size(497, 17);
            this.lblRecipient.TabIndex = 4;
            this.lblRecipient.Text = "Testpraxis";
            this.lblRecipient.MouseHover += new System.EventHandler(this.lblRecipient_MouseHover);
            // 
            // SubView_Fill_Panel
            // 
            this.SubView_Fill_Panel.AutoScroll = true;
            this.SubView_Fill_Panel.Controls.Add(this.splitContainer1);
            this.SubView_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SubView_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SubView_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.SubView_Fill_Panel.Name = "SubView_Fill_Panel";
            this.SubView_Fill_Panel.Size = new System.Drawing.Size(784, 599);
            this.SubView_Fill_Panel.TabIndex = 5;
            // 
            // _SubView_Toolbars_Dock_Area_Left
            // 
            this._SubView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SubView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SubView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._SubView_Toolbars_Dock_Area_Left.Name = "_SubView_Toolbars_Dock_Area_Left";
            this._SubView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 599);
            this._SubView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SubView_Toolbars_Dock_Area_Right
            // 
            this._SubView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SubView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SubView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(784, 0);
            this._SubView_Toolbars_Dock_Area_Right.Name = "_SubView_Toolbars_Dock_Area_Right";
            this._SubView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 599);
            this._SubView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SubView_Toolbars_Dock_Area_Top
            // 
            this._SubView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SubView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SubView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SubView_Toolbars_Dock_Area_Top.Name = "_SubView_Toolbars_Dock_Area_Top";
            this._SubView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(784, 0);
            this._SubView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SubView_Toolbars_Dock_Area_Bottom
            // 
            this._SubView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SubView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SubView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 599);
            this._SubView_Toolbars_Dock_Area_Bottom.Name = "_SubView_Toolbars_Dock_Area_Bottom";
            this._SubView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(784, 0);
            this._SubView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // eABView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.Controls.Add(this.SubView_Fill_Panel);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Bottom);
            this.Name = "eABView";
            this.Size = new System.Drawing.Size(784, 599);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this._Viewer.ResumeLayout(false);
            this._Viewer.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.SubView_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpData;
        private System.Windows.Forms.Button btOBVINORSend;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblRecipient;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblWELDELORState;
        private System.Windows.Forms.Panel SubView_Fill_Panel;
        private Infragistics.Win.Misc.UltraDropDownButton ultraDropDownButton1;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Bottom;
        private Vintasoft.Imaging.UI.ImageViewer _Viewer;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel sizeLabel;
    }
}
