namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    partial class ShortcutDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutDialog));
            this.lv_shortcuts = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this.btn_createShortcut = new System.Windows.Forms.Button();
            this.btn_editShortcut = new System.Windows.Forms.Button();
            this.btn_deleteShortcut = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.btn_deleteShortcut);
            this.ContentPanel.Controls.Add(this.btn_editShortcut);
            this.ContentPanel.Controls.Add(this.btn_createShortcut);
            this.ContentPanel.Controls.Add(this.lv_shortcuts);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // lv_shortcuts
            // 
            resources.ApplyResources(this.lv_shortcuts, "lv_shortcuts");
            this.lv_shortcuts.FullRowSelect = true;
            this.lv_shortcuts.GridLines = true;
            this.lv_shortcuts.Name = "lv_shortcuts";
            this.lv_shortcuts.UseCompatibleStateImageBehavior = false;
            this.lv_shortcuts.View = System.Windows.Forms.View.Details;
            // 
            // btn_createShortcut
            // 
            resources.ApplyResources(this.btn_createShortcut, "btn_createShortcut");
            this.btn_createShortcut.Name = "btn_createShortcut";
            this.toolTip1.SetToolTip(this.btn_createShortcut, resources.GetString("btn_createShortcut.ToolTip"));
            this.btn_createShortcut.UseVisualStyleBackColor = true;
            this.btn_createShortcut.Click += new System.EventHandler(this.Btn_createShortcut_Click);
            // 
            // btn_editShortcut
            // 
            resources.ApplyResources(this.btn_editShortcut, "btn_editShortcut");
            this.btn_editShortcut.Name = "btn_editShortcut";
            this.toolTip1.SetToolTip(this.btn_editShortcut, resources.GetString("btn_editShortcut.ToolTip"));
            this.btn_editShortcut.UseVisualStyleBackColor = true;
            this.btn_editShortcut.Click += new System.EventHandler(this.Btn_editShortcut_Click);
            // 
            // btn_deleteShortcut
            // 
            resources.ApplyResources(this.btn_deleteShortcut, "btn_deleteShortcut");
            this.btn_deleteShortcut.Name = "btn_deleteShortcut";
            this.toolTip1.SetToolTip(this.btn_deleteShortcut, resources.GetString("btn_deleteShortcut.ToolTip"));
            this.btn_deleteShortcut.UseVisualStyleBackColor = true;
            this.btn_deleteShortcut.Click += new System.EventHandler(this.Btn_deleteShortcut_Click);
            // 
            // ShortcutDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ShortcutDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Dorrezo.Evlerio.Client.UI.SortedListView lv_shortcuts;
        private System.Windows.Forms.Button btn_deleteShortcut;
        private System.Windows.Forms.Button btn_editShortcut;
        private System.Windows.Forms.Button btn_createShortcut;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
