using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication.View
{

    partial class PrescriptionFormularTypeChoiceDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorrezo.Evlerio.Module.Medication.View.PrescriptionFormularTypeChoiceDialog));
            this.buttonKV = new System.Windows.Forms.Button();
            this.buttonGreen = new System.Windows.Forms.Button();
            this.buttonPrivate = new System.Windows.Forms.Button();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.wbAmr = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // buttonKV
            // 
            resources.ApplyResources(this.buttonKV, "buttonKV");
            this.buttonKV.Name = "buttonKV";
            this.buttonKV.UseVisualStyleBackColor = true;
            this.buttonKV.Click += new System.EventHandler(this.ButtonKV_Click);
            // 
            // buttonGreen
            // 
            resources.ApplyResources(this.buttonGreen, "buttonGreen");
            this.buttonGreen.Name = "buttonGreen";
            this.buttonGreen.UseVisualStyleBackColor = true;
            this.buttonGreen.Click += new System.EventHandler(this.ButtonGreen_Click);
            // 
            // buttonPrivate
            // 
            resources.ApplyResources(this.buttonPrivate, "buttonPrivate");
            this.buttonPrivate.Name = "buttonPrivate";
            this.buttonPrivate.UseVisualStyleBackColor = true;
            this.buttonPrivate.Click += new System.EventHandler(this.ButtonPrivate_Click);
            // 
            // labelQuestion
            // 
            resources.ApplyResources(this.labelQuestion, "labelQuestion");
            this.labelQuestion.Name = "labelQuestion";
            // 
            // wbAmr
            // 
            this.wbAmr.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.wbAmr, "wbAmr");
            this.wbAmr.IsWebBrowserContextMenuEnabled = false;
            this.wbAmr.Name = "wbAmr";
            // 
            // PrescriptionFormularTypeChoiceDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wbAmr);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.buttonPrivate);
            this.Controls.Add(this.buttonGreen);
            this.Controls.Add(this.buttonKV);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrescriptionFormularTypeChoiceDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        private Button buttonKV;
        private Button buttonGreen;
        private Button buttonPrivate;
        private Label labelQuestion;
        private WebBrowser wbAmr;
    }
}
