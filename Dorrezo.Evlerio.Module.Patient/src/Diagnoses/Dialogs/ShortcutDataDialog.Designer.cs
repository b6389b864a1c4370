namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    partial class ShortcutDataDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutDataDialog));
            this.tv_diagnoses = new System.Windows.Forms.TreeView();
            this.l_shortcut = new System.Windows.Forms.Label();
            this.tb_shortcut = new System.Windows.Forms.TextBox();
            this.l_diagnosis = new System.Windows.Forms.Label();
            this.tb_diagnosis = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.tb_diagnosis);
            this.ContentPanel.Controls.Add(this.l_diagnosis);
            this.ContentPanel.Controls.Add(this.tb_shortcut);
            this.ContentPanel.Controls.Add(this.l_shortcut);
            this.ContentPanel.Controls.Add(this.tv_diagnoses);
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
            // tv_diagnoses
            // 
            resources.ApplyResources(this.tv_diagnoses, "tv_diagnoses");
            this.tv_diagnoses.Name = "tv_diagnoses";
            this.tv_diagnoses.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.Tv_diagnoses_AfterExpand);
            this.tv_diagnoses.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tv_diagnoses_AfterSelect);
            // 
            // l_shortcut
            // 
            resources.ApplyResources(this.l_shortcut, "l_shortcut");
            this.l_shortcut.Name = "l_shortcut";
            // 
            // tb_shortcut
            // 
            resources.ApplyResources(this.tb_shortcut, "tb_shortcut");
            this.tb_shortcut.Name = "tb_shortcut";
            this.toolTip1.SetToolTip(this.tb_shortcut, resources.GetString("tb_shortcut.ToolTip"));
            // 
            // l_diagnosis
            // 
            resources.ApplyResources(this.l_diagnosis, "l_diagnosis");
            this.l_diagnosis.Name = "l_diagnosis";
            // 
            // tb_diagnosis
            // 
            resources.ApplyResources(this.tb_diagnosis, "tb_diagnosis");
            this.tb_diagnosis.Name = "tb_diagnosis";
            this.toolTip1.SetToolTip(this.tb_diagnosis, resources.GetString("tb_diagnosis.ToolTip"));
            // 
            // ShortcutDataDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ShortcutDataDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tv_diagnoses;
        private System.Windows.Forms.TextBox tb_shortcut;
        private System.Windows.Forms.Label l_shortcut;
        private System.Windows.Forms.Label l_diagnosis;
        private System.Windows.Forms.TextBox tb_diagnosis;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
