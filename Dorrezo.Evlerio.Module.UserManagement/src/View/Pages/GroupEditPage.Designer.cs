namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    partial class GroupEditPage
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupEditPage));
            this.rsbMain = new Dorrezo.Evlerio.Module.UserManagement.Controls.RightsSelectionBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rsbMain
            // 
            resources.ApplyResources(this.rsbMain, "rsbMain");
            this.rsbMain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rsbMain.Name = "rsbMain";
            this.rsbMain.Changed += new System.EventHandler(this.RadioButtonMain_Changed);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblName);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.mandatoryFieldExtender.SetDescription(this.txtName, resources.GetString("txtName.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtName, this.lblName);
            this.mandatoryFieldExtender.SetForceInput(this.txtName, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtName, true);
            this.txtName.Name = "txtName";
            this.mandatoryFieldExtender.SetSortIndex(this.txtName, 0);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.ForeColor = System.Drawing.Color.Red;
            this.lblName.Name = "lblName";
            // 
            // GroupEditPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rsbMain);
            this.Name = "GroupEditPage";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Dorrezo.Evlerio.Module.UserManagement.Controls.RightsSelectionBox rsbMain;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TextBox txtName;
    private System.Windows.Forms.Label lblName;
    private bool _PageInitializing;
  }
}
