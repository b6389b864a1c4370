using System.Drawing;
using System.Windows.Forms;
namespace Dorrezo.Fxr.Common.Dialogs {
    partial class UnhandledExceptionDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (UnhandledExceptionDialog));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.textMessage = new System.Windows.Forms.TextBox();
            this.textDetails = new System.Windows.Forms.TextBox();
            this.lblDetails = new System.Windows.Forms.Label();
            this.btnDetails = new System.Windows.Forms.Button();
            this.btnReportError = new System.Windows.Forms.Button();
            this._ErrorImage = new System.Windows.Forms.PictureBox();
            this._XError = new Dorrezo.Fxr.Common.Ui.XhtmlLabel();
            this.DialogCaptionPanel.SuspendLayout();
            this.ContentPanel.SuspendLayout();
            this.BtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorImage)).BeginInit();
            this.SuspendLayout();
            // 
            // DialogCaptionPanel
            // 
            this.DialogCaptionPanel.Controls.Add(this.lblTop);
            this.DialogCaptionPanel.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.DialogCaptionPanel, "DialogCaptionPanel");
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._ErrorImage);
            this.ContentPanel.Controls.Add(this._XError);
            this.ContentPanel.Controls.Add(this.textDetails);
            this.ContentPanel.Controls.Add(this.textMessage);
            this.ContentPanel.Controls.Add(this.lblDetails);
            this.ContentPanel.Controls.Add(this.lblMessage);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            this.BtnPanel.Controls.Add(this.btnReportError);
            this.BtnPanel.Controls.Add(this.btnDetails);
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.ProcessImageInteraction);
            // 
            // lblMessage
            // 
            this.lblMessage.FlatStyle = FlatStyle.System;
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // lblTop
            // 
            this.lblTop.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblTop, "lblTop");
            this.lblTop.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblTop.Name = "lblTop";
            this.lblTop.UseMnemonic = false;
            // 
            // textMessage
            // 
            this.textMessage.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textMessage, "textMessage");
            this.textMessage.Name = "textMessage";
            this.textMessage.ReadOnly = true;
            // 
            // textDetails
            // 
            this.textDetails.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textDetails, "textDetails");
            this.textDetails.Name = "textDetails";
            this.textDetails.ReadOnly = true;
            // 
            // lblDetails
            // 
            this.lblDetails.FlatStyle = FlatStyle.System;
            resources.ApplyResources(this.lblDetails, "lblDetails");
            this.lblDetails.Name = "lblDetails";
            // 
            // btnDetails
            // 
            resources.ApplyResources(this.btnDetails, "btnDetails");
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Click += new System.EventHandler(this.ShowDetails);
            // 
            // btnReportError
            // 
            resources.ApplyResources(this.btnReportError, "btnReportError");
            this.btnReportError.Name = "btnReportError";
            this.btnReportError.Click += new System.EventHandler(this.ReportError);
            // 
            // _ErrorImage
            // 
            this._ErrorImage.BackColor = System.Drawing.Color.White;
            this._ErrorImage.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this._ErrorImage, "pbErrorImage");
            this._ErrorImage.Name = "_ErrorImage";
            this._ErrorImage.TabStop = false;
            // 
            // _XError
            // 
            this._XError.BackColor = System.Drawing.SystemColors.Control;
            this._XError.BorderStyle = BorderStyle.None;
            this._XError.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._XError, "xlblError");
            this._XError.Name = "_XError";
            this._XError.Xhtml = "<body style=\"font-family:Microsoft Sans Serif; font-size:8pt;\">Error</body>";
            // 
            // UnhandledExceptionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "UnhandledExceptionDialog";
            this.Shown += new System.EventHandler(this.UnhandledExceptionDialog_Shown);
            this.DialogCaptionPanel.ResumeLayout(false);
            this.DialogCaptionPanel.PerformLayout();
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.BtnPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
