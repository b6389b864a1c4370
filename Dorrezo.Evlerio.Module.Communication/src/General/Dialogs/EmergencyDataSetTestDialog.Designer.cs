using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Communication.General.Dialogs
{
    partial class EmergencyDataSetTestDialog
    {
        private IContainer components = null;
        private System.Windows.Forms.Button _btDisplay;
        private System.Windows.Forms.Button _btSignXml;
        private System.Windows.Forms.Button _btWritePhr;
        private System.Windows.Forms.Button _btReadPhr;
        private System.Windows.Forms.Button _btWriteCard;
        private System.Windows.Forms.Button _btReadCard;
        private System.Windows.Forms.TextBox _tbXml;
        private System.Windows.Forms.CheckBox _cbHPC;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmergencyDataSetTestDialog));
            this._tbXml = new System.Windows.Forms.TextBox();
            this._btReadCard = new System.Windows.Forms.Button();
            this._btWriteCard = new System.Windows.Forms.Button();
            this._btReadPhr = new System.Windows.Forms.Button();
            this._btWritePhr = new System.Windows.Forms.Button();
            this._btSignXml = new System.Windows.Forms.Button();
            this._btDisplay = new System.Windows.Forms.Button();
            this._cbHPC = new System.Windows.Forms.CheckBox();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._cbHPC);
            this.ContentPanel.Controls.Add(this._btDisplay);
            this.ContentPanel.Controls.Add(this._btSignXml);
            this.ContentPanel.Controls.Add(this._btWritePhr);
            this.ContentPanel.Controls.Add(this._btReadPhr);
            this.ContentPanel.Controls.Add(this._btWriteCard);
            this.ContentPanel.Controls.Add(this._btReadCard);
            this.ContentPanel.Controls.Add(this._tbXml);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _tbXml
            // 
            resources.ApplyResources(this._tbXml, "_tbXml");
            this._tbXml.Name = "_tbXml";
            // 
            // _btReadCard
            // 
            resources.ApplyResources(this._btReadCard, "_btReadCard");
            this._btReadCard.Name = "_btReadCard";
            this._btReadCard.UseVisualStyleBackColor = true;
            this._btReadCard.Click += new System.EventHandler(this._btReadCard_Click);
            // 
            // _btWriteCard
            // 
            resources.ApplyResources(this._btWriteCard, "_btWriteCard");
            this._btWriteCard.Name = "_btWriteCard";
            this._btWriteCard.UseVisualStyleBackColor = true;
            this._btWriteCard.Click += new System.EventHandler(this._btWriteCard_Click);
            // 
            // _btReadPhr
            // 
            resources.ApplyResources(this._btReadPhr, "_btReadPhr");
            this._btReadPhr.Name = "_btReadPhr";
            this._btReadPhr.UseVisualStyleBackColor = true;
            this._btReadPhr.Click += new System.EventHandler(this._btReadPhr_Click);
            // 
            // _btWritePhr
            // 
            resources.ApplyResources(this._btWritePhr, "_btWritePhr");
            this._btWritePhr.Name = "_btWritePhr";
            this._btWritePhr.UseVisualStyleBackColor = true;
            this._btWritePhr.Click += new System.EventHandler(this._btWritePhr_Click);
            // 
            // _btSignXml
            // 
            resources.ApplyResources(this._btSignXml, "_btSignXml");
            this._btSignXml.Name = "_btSignXml";
            this._btSignXml.UseVisualStyleBackColor = true;
            this._btSignXml.Click += new System.EventHandler(this._btSignXml_Click);
            // 
            // _btDisplay
            // 
            resources.ApplyResources(this._btDisplay, "_btDisplay");
            this._btDisplay.Name = "_btDisplay";
            this._btDisplay.UseVisualStyleBackColor = true;
            this._btDisplay.Click += new System.EventHandler(this._btDisplay_Click);
            // 
            // _cbHPC
            // 
            resources.ApplyResources(this._cbHPC, "_cbHPC");
            this._cbHPC.Name = "_cbHPC";
            this._cbHPC.UseVisualStyleBackColor = true;
            // 
            // EmergencyDataSetTestDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "EmergencyDataSetTestDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
