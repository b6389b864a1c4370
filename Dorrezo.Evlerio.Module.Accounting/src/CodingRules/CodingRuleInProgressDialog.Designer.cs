using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Accounting.CodingRules
{
    /// <summary>
    /// Dialog shown while the coding rules are being determined.
    /// </summary>
    public partial class CodingRuleInProgressDialog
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
            this._KvAbbrechnungTitle = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // _KvAbbrechnungTitle
            // 
            this._KvAbbrechnungTitle.AutoSize = true;
            this._KvAbbrechnungTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this._KvAbbrechnungTitle.ImeMode = ImeMode.NoControl;
            this._KvAbbrechnungTitle.Location = new System.Drawing.Point(22, 21);
            this._KvAbbrechnungTitle.Margin = new Padding(3);
            this._KvAbbrechnungTitle.Name = "_KvAbbrechnungTitle";
            this._KvAbbrechnungTitle.Size = new System.Drawing.Size(188, 13);
            this._KvAbbrechnungTitle.TabIndex = 3;
            this._KvAbbrechnungTitle.Text = @"Kodierregeln werden ermittelt ...";
            // 
            // progressBar1
            // 
            this.progressBar1.ImeMode = ImeMode.NoControl;
            this.progressBar1.Location = new System.Drawing.Point(25, 54);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(273, 23);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 5;
            // 
            // CodingRuleInProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 101);
            this.Controls.Add(this._KvAbbrechnungTitle);
            this.Controls.Add(this.progressBar1);
            this.Name = "CodingRuleInProgressDialog";
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this._KvAbbrechnungTitle, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label _KvAbbrechnungTitle;
        private ProgressBar progressBar1;
    }
}
