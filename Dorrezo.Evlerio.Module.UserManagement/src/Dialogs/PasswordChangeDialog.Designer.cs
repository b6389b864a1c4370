namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    partial class PasswordChangeDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordChangeDialog));
            this.txtOldPassword = new System.Windows.Forms.TextBox();
            this.lbloldPassword = new System.Windows.Forms.Label();
            passwordControl=new Dorrezo.Evlerio.Module.UserManagement.Controls.PasswordControl();
            ContentPanel.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.txtOldPassword);
            this.ContentPanel.Controls.Add(this.lbloldPassword);
            this.ContentPanel.Controls.Add(this.passwordControl);
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // txtOldPassword
            // 
            resources.ApplyResources(this.txtOldPassword, "txtOldPassword");
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.UseSystemPasswordChar = true;
            this.txtOldPassword.TextChanged += new System.EventHandler(this.TxtOldPasswordTextChanged);
            // 
            // lbloldPassword
            // 
            resources.ApplyResources(this.lbloldPassword, "lbloldPassword");
            this.lbloldPassword.ForeColor = System.Drawing.Color.Red;
            this.lbloldPassword.Name = "lbloldPassword";
            // 
            // passwordControl
            // 
            resources.ApplyResources(this.passwordControl, "passwordControl");
            this.passwordControl.Name = "passwordControl";
            this.passwordControl.Password = "";
            this.passwordControl.PasswordMinChars = 3;
            this.passwordControl.SetFocus = false;
            resources.ApplyResources(this, "$this");
            // 
            // PasswordChangeDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PasswordChangeDialog";
            ContentPanel.ResumeLayout(false);
            ContentPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
