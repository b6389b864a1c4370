using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
    partial class DmpIndicationStatusInfoControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmpIndicationStatusInfoControl));
            this._lblIndicationInfo = new System.Windows.Forms.Label();
            this._pnlStatusInfoFlow = new System.Windows.Forms.FlowLayoutPanel();
            this._picDisplayedStatus = new System.Windows.Forms.PictureBox();
            this._statusToolTip = new System.Windows.Forms.ToolTip(this.components);
            this._pnlStatusInfoFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picDisplayedStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblIndicationInfo
            // 
            this._lblIndicationInfo.AutoSize = true;
            this._lblIndicationInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this._lblIndicationInfo.Location = new System.Drawing.Point(5, 5);
            this._lblIndicationInfo.Margin = new System.Windows.Forms.Padding(5);
            this._lblIndicationInfo.Name = "_lblIndicationInfo";
            this._lblIndicationInfo.Size = new System.Drawing.Size(68, 13);
            this._lblIndicationInfo.TabIndex = 0;
            this._lblIndicationInfo.Text = "KHK Verlauf.";
            this._lblIndicationInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlStatusInfoFlow
            // 
            this._pnlStatusInfoFlow.AutoSize = true;
            this._pnlStatusInfoFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlStatusInfoFlow.Controls.Add(this._lblIndicationInfo);
            this._pnlStatusInfoFlow.Controls.Add(this._picDisplayedStatus);
            this._pnlStatusInfoFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlStatusInfoFlow.Location = new System.Drawing.Point(0, 0);
            this._pnlStatusInfoFlow.Name = "_pnlStatusInfoFlow";
            this._pnlStatusInfoFlow.Size = new System.Drawing.Size(96, 23);
            this._pnlStatusInfoFlow.TabIndex = 4;
            // 
            // _picDisplayedStatus
            // 
            this._picDisplayedStatus.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right));
            this._picDisplayedStatus.Image = (System.Drawing.Image)resources.GetObject("_picDisplayedStatus.Image");
            this._picDisplayedStatus.Location = new System.Drawing.Point(78, 0);
            this._picDisplayedStatus.Margin = new System.Windows.Forms.Padding(0);
            this._picDisplayedStatus.Name = "_picDisplayedStatus";
            this._picDisplayedStatus.Size = new System.Drawing.Size(18, 23);
            this._picDisplayedStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._picDisplayedStatus.TabIndex = 4;
            this._picDisplayedStatus.TabStop = false;
            // 
            // DmpIndicationStatusInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._pnlStatusInfoFlow);
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "DmpIndicationStatusInfoControl";
            this.Size = new System.Drawing.Size(96, 23);
            this._pnlStatusInfoFlow.ResumeLayout(false);
            this._pnlStatusInfoFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picDisplayedStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label _lblIndicationInfo;
        private PictureBox _picDisplayedStatus;
        private FlowLayoutPanel _pnlStatusInfoFlow;
        private ToolTip _statusToolTip;

        #endregion

    }
}
