using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using Infragistics.Win.Misc;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    partial class KVConnectPinbox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lblAccountLabel;
        private Label lblAccountContent;
        private Label lblPinLabel;
        private UltraExpandableGroupBox egbHinweis;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Button btnOK;
        private RichTextBox rtbHinweis;
        private TextBox passwordBox;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KVConnectPinbox));
            this.lblAccountLabel = new System.Windows.Forms.Label();
            this.lblAccountContent = new System.Windows.Forms.Label();
            this.lblPinLabel = new System.Windows.Forms.Label();
            this.egbHinweis = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.rtbHinweis = new System.Windows.Forms.RichTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.passwordBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.egbHinweis)).BeginInit();
            this.egbHinweis.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAccountLabel
            // 
            this.lblAccountLabel.AutoSize = true;
            this.lblAccountLabel.Location = new System.Drawing.Point(12, 9);
            this.lblAccountLabel.Name = "lblAccountLabel";
            this.lblAccountLabel.Size = new System.Drawing.Size(95, 13);
            this.lblAccountLabel.TabIndex = 0;
            this.lblAccountLabel.Text = "KVConnect-Konto:";
            // 
            // lblAccountContent
            // 
            this.lblAccountContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccountContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblAccountContent.Location = new System.Drawing.Point(113, 9);
            this.lblAccountContent.Name = "lblAccountContent";
            this.lblAccountContent.Size = new System.Drawing.Size(284, 13);
            this.lblAccountContent.TabIndex = 1;
            // 
            // lblPinLabel
            // 
            this.lblPinLabel.AutoSize = true;
            this.lblPinLabel.Location = new System.Drawing.Point(12, 38);
            this.lblPinLabel.Name = "lblPinLabel";
            this.lblPinLabel.Size = new System.Drawing.Size(28, 13);
            this.lblPinLabel.TabIndex = 2;
            this.lblPinLabel.Text = "PIN:";
            // 
            // egbHinweis
            // 
            this.egbHinweis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.egbHinweis.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbHinweis.ExpandedSize = new System.Drawing.Size(382, 136);
            this.egbHinweis.Location = new System.Drawing.Point(15, 64);
            this.egbHinweis.Name = "egbHinweis";
            this.egbHinweis.Size = new System.Drawing.Size(382, 136);
            this.egbHinweis.TabIndex = 5;
            this.egbHinweis.Text = "Hinweis";
            this.egbHinweis.ExpandedStateChanged += new System.EventHandler(this.egbHinweis_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.rtbHinweis);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(376, 114);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // rtbHinweis
            // 
            this.rtbHinweis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbHinweis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbHinweis.Location = new System.Drawing.Point(0, 0);
            this.rtbHinweis.Name = "rtbHinweis";
            this.rtbHinweis.ReadOnly = true;
            this.rtbHinweis.Size = new System.Drawing.Size(376, 114);
            this.rtbHinweis.TabIndex = 6;
            this.rtbHinweis.Text = "Die Eingabe einer PIN ist erforderlich. Bei der ersten Verwendung geben Sie bitte " +
                "eine beliebige Zeichenfolge ein (min. 4 Zeichen); diese wird als PIN gesetzt";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(314, 33);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // passwordBox
            // 
            this.passwordBox.Location = new System.Drawing.Point(116, 35);
            this.passwordBox.MaxLength = 80;
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.PasswordChar = '*';
            this.passwordBox.Size = new System.Drawing.Size(192, 20);
            this.passwordBox.TabIndex = 3;
            // 
            // KVConnectPinbox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(409, 211);
            this.Controls.Add(this.passwordBox);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.egbHinweis);
            this.Controls.Add(this.lblPinLabel);
            this.Controls.Add(this.lblAccountContent);
            this.Controls.Add(this.lblAccountLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KVConnectPinbox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PIN-Eingabe erforderlich";
            this.Load += new System.EventHandler(this.KVConnectPinbox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.egbHinweis)).EndInit();
            this.egbHinweis.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
