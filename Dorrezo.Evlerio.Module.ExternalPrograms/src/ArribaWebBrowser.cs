/*
 * Shows the consultation page named by an ArribaConsultationResult in an embedded web view, with
 * OK and Cancel buttons that close the dialog. The constructor keeps the result and the Load
 * handler navigates to it, so the result must be passed in before the form is shown. A caller
 * using ShowDialog reads the user's choice from DialogResult.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
    public class ArribaWebBrowser : Form
    {
        /// <summary>
        /// May be null; Load then leaves the web view empty.
        /// </summary>
        private ArribaConsultationResult _acRes;

        public ArribaWebBrowser(ArribaConsultationResult acRes)
        {
            _acRes = acRes;
            InitializeComponent();
        }

        private void SignDocumentPreview_Load(object sender, EventArgs e)
        {
            if (_acRes != null)
            {
                if (!string.IsNullOrEmpty(_acRes.konsultationUrl))
                {
                  // The Uri constructor throws UriFormatException for a string it cannot parse,
                  // and that exception leaves the Load handler.
                  Uri _konsultationUrl = new Uri(_acRes.konsultationUrl);
                  mvwPreview.NavigateToUri(_konsultationUrl);
                  mvwPreview.InitializeAsync();
                }
            }
        }

        private void SignDocumentPreview_Shown(object sender, EventArgs e)
        {
        }

        #region Eventhandler

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Escape reaches this handler too, because btnCancel is the form's CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Enter reaches this handler too, because btnOK is the form's AcceptButton.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion 

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbCancelOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Dorrezo.Evlerio.Win.ModernWebView mvwPreview;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds only the tooltip; base.Dispose disposes the buttons, panel and
                // web view with the form's Controls.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArribaWebBrowser));
            this.gbCancelOk = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mvwPreview = new Dorrezo.Evlerio.Win.ModernWebView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbCancelOk.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.gbCancelOk.Controls.Add(this.btnCancel);
            this.gbCancelOk.Controls.Add(this.btnOK);
            this.gbCancelOk.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbCancelOk.Location = new System.Drawing.Point(0, 512);
            this.gbCancelOk.Name = "gbCancelOk";
            this.gbCancelOk.Size = new System.Drawing.Size(890, 60);
            this.gbCancelOk.TabIndex = 1;
            this.gbCancelOk.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(656, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 33);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "   &Abbrechen";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(770, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(108, 33);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mvwPreview);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 512);
            this.panel1.TabIndex = 2;
            // 
            // mvwPreview
            // 
            this.mvwPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mvwPreview.Location = new System.Drawing.Point(0, 0);
            this.mvwPreview.Name = "mvwPreview";
            this.mvwPreview.Size = new System.Drawing.Size(890, 512);
            this.mvwPreview.TabIndex = 4;

            // 
            // ArribaWebBrowser
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(890, 572);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbCancelOk);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "ArribaWebBrowser";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Vorschau (Signierung)";
            this.Load += new System.EventHandler(this.SignDocumentPreview_Load);
            this.Shown += new System.EventHandler(this.SignDocumentPreview_Shown);
            this.gbCancelOk.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion WindowsFormDesignerGeneratedCode
    }
}
