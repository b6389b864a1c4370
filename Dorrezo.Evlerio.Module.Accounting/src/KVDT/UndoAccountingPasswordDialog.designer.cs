namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
    partial class UndoAccountingPasswordDialog
    {
        private System.Windows.Forms.Label label1;
        private Dorrezo.Evlerio.Client.UI.PasswordTextBox _tbPassWord;
        private System.Windows.Forms.ToolTip toolTip1;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UndoAccountingPasswordDialog));
            this.label1 = new System.Windows.Forms.Label();
            this._tbPassWord = new Dorrezo.Evlerio.Client.UI.PasswordTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this._tbPassWord);
            this.ContentPanel.Controls.Add(this.label1);
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // _tbPassWord
            // 
            resources.ApplyResources(this._tbPassWord, "_tbPassWord");
            this._tbPassWord.Name = "_tbPassWord";
            this.toolTip1.SetToolTip(this._tbPassWord, resources.GetString("_tbPassWord.ToolTip"));
            // 
            // UndoAccountingPasswordDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UndoAccountingPasswordDialog";
            this.Shown += new System.EventHandler(this.UndoAccountingPasswordDialog_Shown);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
