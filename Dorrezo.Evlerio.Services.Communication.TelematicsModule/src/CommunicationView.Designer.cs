using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
	partial class CommunicationView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer _SplitContainer;
        private System.Windows.Forms.SplitContainer _InnerSplitContainer;
        private UltraTree _Tree;
        private System.Windows.Forms.SplitContainer _OuterContainer;
        private System.Windows.Forms.Label _LastUpdated;
		private System.Windows.Forms.Label _LabelLastUpdated;
        private UltraPanel _StatusPanel;
        private UltraPanel _DetailPanelProvidingBorderColor;
        private System.Windows.Forms.Panel _DetailPanelProvidingPadding;
		private System.Windows.Forms.GroupBox _DetailGroup;
		private System.Windows.Forms.Panel _DetailPanel;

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
            this._SplitContainer = new System.Windows.Forms.SplitContainer();
            this._Tree = new Infragistics.Win.UltraWinTree.UltraTree();
            this._InnerSplitContainer = new System.Windows.Forms.SplitContainer();
            this._DetailPanelProvidingBorderColor = new Infragistics.Win.Misc.UltraPanel();
            this._DetailPanelProvidingPadding = new System.Windows.Forms.Panel();
            this._DetailGroup = new System.Windows.Forms.GroupBox();
            this._DetailPanel = new System.Windows.Forms.Panel();
            this._OuterContainer = new System.Windows.Forms.SplitContainer();
            this._StatusPanel = new Infragistics.Win.Misc.UltraPanel();
            this._LastUpdated = new System.Windows.Forms.Label();
            this._LabelLastUpdated = new System.Windows.Forms.Label();
            this._SplitContainer.Panel1.SuspendLayout();
            this._SplitContainer.Panel2.SuspendLayout();
            this._SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._Tree)).BeginInit();
            this._InnerSplitContainer.Panel2.SuspendLayout();
            this._InnerSplitContainer.SuspendLayout();
            this._DetailPanelProvidingBorderColor.ClientArea.SuspendLayout();
            this._DetailPanelProvidingBorderColor.SuspendLayout();
            this._DetailPanelProvidingPadding.SuspendLayout();
            this._DetailGroup.SuspendLayout();
            this._OuterContainer.Panel1.SuspendLayout();
            this._OuterContainer.Panel2.SuspendLayout();
            this._OuterContainer.SuspendLayout();
            this._StatusPanel.ClientArea.SuspendLayout();
            this._StatusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _SplitContainer
            // 
            this._SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._SplitContainer.Location = new System.Drawing.Point(0, 0);
            this._SplitContainer.Name = "_SplitContainer";
            // 
            // _SplitContainer.Panel1
            // 
            this._SplitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this._SplitContainer.Panel1.Controls.Add(this._Tree);
            // 
            // _SplitContainer.Panel2
            // 
            this._SplitContainer.Panel2.Controls.Add(this._InnerSplitContainer);
            this._SplitContainer.Size = new System.Drawing.Size(800, 580);
            this._SplitContainer.SplitterDistance = 130;
            this._SplitContainer.TabIndex = 0;
            this._SplitContainer.TabStop = false;
            // 
            // _Tree
            // 
            this._Tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Tree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Tree.HideSelection = false;
            this._Tree.Location = new System.Drawing.Point(0, 0);
            this._Tree.Name = "_Tree";
            this._Tree.Size = new System.Drawing.Size(130, 580);
            this._Tree.TabIndex = 0;
            // 
            // _InnerSplitContainer
            // 
            this._InnerSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._InnerSplitContainer.Location = new System.Drawing.Point(0, 0);
            this._InnerSplitContainer.Name = "_InnerSplitContainer";
            this._InnerSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _InnerSplitContainer.Panel2
            // 
            this._InnerSplitContainer.Panel2.AutoScroll = true;
            this._InnerSplitContainer.Panel2.Controls.Add(this._DetailPanelProvidingBorderColor);
            this._InnerSplitContainer.Size = new System.Drawing.Size(666, 580);
            this._InnerSplitContainer.SplitterDistance = 250;
            this._InnerSplitContainer.TabIndex = 0;
            this._InnerSplitContainer.TabStop = false;
            // 
            // _DetailPanelProvidingBorderColor
            // 
            this._DetailPanelProvidingBorderColor.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _DetailPanelProvidingBorderColor.ClientArea
            // 
            this._DetailPanelProvidingBorderColor.ClientArea.Controls.Add(this._DetailPanelProvidingPadding);
            this._DetailPanelProvidingBorderColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DetailPanelProvidingBorderColor.Location = new System.Drawing.Point(0, 0);
            this._DetailPanelProvidingBorderColor.Name = "_DetailPanelProvidingBorderColor";
            this._DetailPanelProvidingBorderColor.Size = new System.Drawing.Size(666, 326);
            this._DetailPanelProvidingBorderColor.TabIndex = 0;
            this._DetailPanelProvidingBorderColor.TabStop = false;
            // 
            // _DetailPanelProvidingPadding
            // 
            this._DetailPanelProvidingPadding.Controls.Add(this._DetailGroup);
            this._DetailPanelProvidingPadding.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DetailPanelProvidingPadding.Location = new System.Drawing.Point(0, 0);
            this._DetailPanelProvidingPadding.Name = "_DetailPanelProvidingPadding";
            this._DetailPanelProvidingPadding.Padding = new System.Windows.Forms.Padding(5);
            this._DetailPanelProvidingPadding.Size = new System.Drawing.Size(664, 324);
            this._DetailPanelProvidingPadding.TabIndex = 0;
            // 
            // _DetailGroup
            // 
            this._DetailGroup.AutoSize = true;
            this._DetailGroup.Controls.Add(this._DetailPanel);
            this._DetailGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DetailGroup.Location = new System.Drawing.Point(5, 5);
            this._DetailGroup.Name = "_DetailGroup";
            this._DetailGroup.Size = new System.Drawing.Size(654, 314);
            this._DetailGroup.TabIndex = 0;
            this._DetailGroup.TabStop = false;
            this._DetailGroup.Text = "Details";
            // 
            // _DetailPanel
            // 
            this._DetailPanel.AutoScroll = true;
            this._DetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DetailPanel.Location = new System.Drawing.Point(3, 16);
            this._DetailPanel.Name = "_DetailPanel";
            this._DetailPanel.Size = new System.Drawing.Size(648, 295);
            this._DetailPanel.TabIndex = 0;
            // 
            // _OuterContainer
            // 
            this._OuterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._OuterContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._OuterContainer.IsSplitterFixed = true;
            this._OuterContainer.Location = new System.Drawing.Point(0, 0);
            this._OuterContainer.Name = "_OuterContainer";
            this._OuterContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _OuterContainer.Panel1
            // 
            this._OuterContainer.Panel1.Controls.Add(this._SplitContainer);
            this._OuterContainer.Panel1MinSize = 50;
            // 
            // _OuterContainer.Panel2
            // 
            this._OuterContainer.Panel2.Controls.Add(this._StatusPanel);
            this._OuterContainer.Panel2MinSize = 10;
            this._OuterContainer.Size = new System.Drawing.Size(800, 600);
            this._OuterContainer.SplitterDistance = 580;
            this._OuterContainer.SplitterWidth = 1;
            this._OuterContainer.TabIndex = 1;
            this._OuterContainer.TabStop = false;
            // 
            // _StatusPanel
            // 
            this._StatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _StatusPanel.ClientArea
            // 
            this._StatusPanel.ClientArea.Controls.Add(this._LastUpdated);
            this._StatusPanel.ClientArea.Controls.Add(this._LabelLastUpdated);
            this._StatusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._StatusPanel.Location = new System.Drawing.Point(0, 0);
            this._StatusPanel.Name = "_StatusPanel";
            this._StatusPanel.Size = new System.Drawing.Size(800, 19);
            this._StatusPanel.TabIndex = 1;
            this._StatusPanel.TabStop = false;
            // 
            // _LastUpdated
            // 
            this._LastUpdated.AutoSize = true;
            this._LastUpdated.Location = new System.Drawing.Point(40, 1);
            this._LastUpdated.Name = "_LastUpdated";
            this._LastUpdated.Size = new System.Drawing.Size(25, 13);
            this._LastUpdated.TabIndex = 1;
            this._LastUpdated.Text = "<-->";
            // 
            // _LabelLastUpdated
            // 
            this._LabelLastUpdated.AutoSize = true;
            this._LabelLastUpdated.Location = new System.Drawing.Point(4, 1);
            this._LabelLastUpdated.Name = "_LabelLastUpdated";
            this._LabelLastUpdated.Size = new System.Drawing.Size(41, 13);
            this._LabelLastUpdated.TabIndex = 0;
            this._LabelLastUpdated.Text = "Stand: ";
            // 
            // CommunicationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._OuterContainer);
            this.Name = "CommunicationView";
            this.Size = new System.Drawing.Size(800, 600);
            this._SplitContainer.Panel1.ResumeLayout(false);
            this._SplitContainer.Panel2.ResumeLayout(false);
            this._SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._Tree)).EndInit();
            this._InnerSplitContainer.Panel2.ResumeLayout(false);
            this._InnerSplitContainer.ResumeLayout(false);
            this._DetailPanelProvidingBorderColor.ClientArea.ResumeLayout(false);
            this._DetailPanelProvidingBorderColor.ResumeLayout(false);
            this._DetailPanelProvidingPadding.ResumeLayout(false);
            this._DetailPanelProvidingPadding.PerformLayout();
            this._DetailGroup.ResumeLayout(false);
            this._OuterContainer.Panel1.ResumeLayout(false);
            this._OuterContainer.Panel2.ResumeLayout(false);
            this._OuterContainer.ResumeLayout(false);
            this._StatusPanel.ClientArea.ResumeLayout(false);
            this._StatusPanel.ClientArea.PerformLayout();
            this._StatusPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		
		#endregion
	}
}
