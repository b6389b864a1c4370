using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.General
{
    partial class ChatOptionsPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatOptionsPage));
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxAlias = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.chkFlashWindow = new System.Windows.Forms.CheckBox();
            this.chkShowIcon = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkShowDialog = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textBoxPort
            // 
            resources.ApplyResources(this.textBoxPort, "textBoxPort");
            this.textBoxPort.Name = "textBoxPort";
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.Name = "labelPort";
            // 
            // textBoxAlias
            // 
            resources.ApplyResources(this.textBoxAlias, "textBoxAlias");
            this.textBoxAlias.Name = "textBoxAlias";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkAutoStart
            // 
            resources.ApplyResources(this.chkAutoStart, "chkAutoStart");
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            // 
            // chkFlashWindow
            // 
            resources.ApplyResources(this.chkFlashWindow, "chkFlashWindow");
            this.chkFlashWindow.Name = "chkFlashWindow";
            this.chkFlashWindow.UseVisualStyleBackColor = true;
            // 
            // chkShowIcon
            // 
            resources.ApplyResources(this.chkShowIcon, "chkShowIcon");
            this.chkShowIcon.Name = "chkShowIcon";
            this.chkShowIcon.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chkShowDialog
            // 
            resources.ApplyResources(this.chkShowDialog, "chkShowDialog");
            this.chkShowDialog.Name = "chkShowDialog";
            this.chkShowDialog.UseVisualStyleBackColor = true;
            // 
            // ChatOptionsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkShowDialog);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkShowIcon);
            this.Controls.Add(this.chkFlashWindow);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.textBoxAlias);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.labelPort);
            this.Name = "ChatOptionsPage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox textBoxPort;
        private Label labelPort;
        private TextBox textBoxAlias;
        private Label label1;
        private CheckBox chkAutoStart;
        private CheckBox chkFlashWindow;
        private CheckBox chkShowIcon;
        private Label label2;
        private CheckBox chkShowDialog;

    }
}
