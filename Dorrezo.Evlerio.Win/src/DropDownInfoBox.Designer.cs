namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// DropDlwInfoBox designer.
    /// </summary>
    partial class DropDownInfoBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DropDownInfoBox));
            this._CtrlPanel = new System.Windows.Forms.Panel();
            this._FloatingPanel = new System.Windows.Forms.Panel();
            this._TablePanel = new System.Windows.Forms.TableLayoutPanel();
            this._HeaderPanel = new System.Windows.Forms.Panel();
            this._bState2 = new System.Windows.Forms.Button();
            this._ImageList = new System.Windows.Forms.ImageList(this.components);
            this._bState = new System.Windows.Forms.Button();
            this.toolTipDescription = new System.Windows.Forms.ToolTip(this.components);
            this._CtrlPanel.SuspendLayout();
            this._FloatingPanel.SuspendLayout();
            this._HeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _CtrlPanel
            // 
            this._CtrlPanel.BackColor = System.Drawing.SystemColors.Control;
            this._CtrlPanel.Controls.Add(this._FloatingPanel);
            this._CtrlPanel.Controls.Add(this._HeaderPanel);
            resources.ApplyResources(this._CtrlPanel, "_CtrlPanel");
            this._CtrlPanel.Name = "_CtrlPanel";
            this._CtrlPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this._CtrlPanel_Layout);
            // 
            // _FloatingPanel
            // 
            resources.ApplyResources(this._FloatingPanel, "_FloatingPanel");
            this._FloatingPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._FloatingPanel.Controls.Add(this._TablePanel);
            this._FloatingPanel.Name = "_FloatingPanel";
            // 
            // _TablePanel
            // 
            resources.ApplyResources(this._TablePanel, "_TablePanel");
            this._TablePanel.BackColor = System.Drawing.SystemColors.Window;
            this._TablePanel.Name = "_TablePanel";
            // 
            // _HeaderPanel
            // 
            this._HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this._HeaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._HeaderPanel.Controls.Add(this._bState2);
            this._HeaderPanel.Controls.Add(this._bState);
            resources.ApplyResources(this._HeaderPanel, "_HeaderPanel");
            this._HeaderPanel.Name = "_HeaderPanel";
            // 
            // _bState2
            // 
            resources.ApplyResources(this._bState2, "_bState2");
            this._bState2.ImageList = this._ImageList;
            this._bState2.Name = "_bState2";
            this._bState2.UseVisualStyleBackColor = true;
            this._bState2.Click += new System.EventHandler(this._bState2_Click);
            // 
            // _ImageList
            // 
            this._ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_ImageList.ImageStream")));
            this._ImageList.TransparentColor = System.Drawing.Color.Fuchsia;
            this._ImageList.Images.SetKeyName(0, "ArrowOneUp.bmp");
            this._ImageList.Images.SetKeyName(1, "ArrowOneDown.bmp");
            this._ImageList.Images.SetKeyName(2, "ArrowTwoUp.bmp");
            this._ImageList.Images.SetKeyName(3, "ArrowTwoDown.bmp");
            // 
            // _bState
            // 
            resources.ApplyResources(this._bState, "_bState");
            this._bState.ImageList = this._ImageList;
            this._bState.Name = "_bState";
            this._bState.UseVisualStyleBackColor = true;
            this._bState.Click += new System.EventHandler(this._bState_Click);
            // 
            // DropDownInfoBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._CtrlPanel);
            this.Name = "DropDownInfoBox";
            this._CtrlPanel.ResumeLayout(false);
            this._FloatingPanel.ResumeLayout(false);
            this._FloatingPanel.PerformLayout();
            this._HeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel _CtrlPanel;
        private System.Windows.Forms.Panel _HeaderPanel;
        private System.Windows.Forms.Button _bState;
        private System.Windows.Forms.Panel _FloatingPanel;
        private System.Windows.Forms.TableLayoutPanel _TablePanel;
        private System.Windows.Forms.ToolTip toolTipDescription;
        private System.Windows.Forms.Button _bState2;
        private System.Windows.Forms.ImageList _ImageList;

    }
}
