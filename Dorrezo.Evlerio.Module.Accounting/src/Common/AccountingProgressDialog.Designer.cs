using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Accounting.Common
{
    partial class AccountingProgressDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountingProgressDialog));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this._AbbrechnungTitle = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this._lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // _AbbrechnungTitle
            // 
            resources.ApplyResources(this._AbbrechnungTitle, "_AbbrechnungTitle");
            this._AbbrechnungTitle.Name = "_AbbrechnungTitle";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1Click);
            // 
            // _lblStatus
            // 
            resources.ApplyResources(this._lblStatus, "_lblStatus");
            this._lblStatus.Name = "_lblStatus";
            // 
            // AccountingProgressDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lblStatus);
            this.Controls.Add(this.button1);
            this.Controls.Add(this._AbbrechnungTitle);
            this.Controls.Add(this.progressBar1);
            this.Name = "AccountingProgressDialog";
            this.ShowIcon = false;
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this._AbbrechnungTitle, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this._lblStatus, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ProgressBar progressBar1;
        /// <summary>
        /// Display the text content of the activity
        /// </summary>
        private Label _AbbrechnungTitle;
        private Button button1;
        private Label _lblStatus;
    }
}
