using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    partial class FormularTemplateDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularTemplateDialog));
            this._gbDocData = new System.Windows.Forms.GroupBox();
            this.tbShort = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
            this.ContentPanel.SuspendLayout();
            this._gbDocData.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._gbDocData);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // _gbDocData
            // 
            this._gbDocData.Controls.Add(this.tbShort);
            this._gbDocData.Controls.Add(this.label13);
            this._gbDocData.Controls.Add(this.tbDescription);
            this._gbDocData.Controls.Add(this.label6);
            resources.ApplyResources(this._gbDocData, "_gbDocData");
            this._gbDocData.Name = "_gbDocData";
            this._gbDocData.TabStop = false;
            // 
            // tbShort
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbShort, resources.GetString("tbShort.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbShort, this.label13);
            this.mandatoryFieldExtender.SetForceInput(this.tbShort, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbShort, true);
            resources.ApplyResources(this.tbShort, "tbShort");
            this.tbShort.Name = "tbShort";
            this.mandatoryFieldExtender.SetSortIndex(this.tbShort, 0);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Name = "label13";
            // 
            // tbDescription
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbDescription, resources.GetString("tbDescription.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbDescription, this.label6);
            this.mandatoryFieldExtender.SetForceInput(this.tbDescription, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbDescription, true);
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            this.mandatoryFieldExtender.SetSortIndex(this.tbDescription, 0);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // FormularTemplateDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Name = "FormularTemplateDialog";
            this.ContentPanel.ResumeLayout(false);
            this._gbDocData.ResumeLayout(false);
            this._gbDocData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox _gbDocData;
        private TextBox tbDescription;
        private Label label6;
        private MandatoryFieldExtender mandatoryFieldExtender;
        private TextBox tbShort;
        private Label label13;

    }
}
