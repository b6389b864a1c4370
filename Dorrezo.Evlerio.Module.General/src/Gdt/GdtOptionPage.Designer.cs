namespace Dorrezo.Evlerio.Module.General.Gdt
{
    partial class GdtOptionPage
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GdtOptionPage));
            this._cbxSystemName = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._gbDynForm = new System.Windows.Forms.GroupBox();
            this._dgDynFormForms = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this._gbDynForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgDynFormForms)).BeginInit();
            this.SuspendLayout();
            // 
            // _cbxSystemName
            // 
            this._cbxSystemName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxSystemName.FormattingEnabled = true;
            resources.ApplyResources(this._cbxSystemName, "_cbxSystemName");
            this._cbxSystemName.Name = "_cbxSystemName";
            this.toolTip1.SetToolTip(this._cbxSystemName, resources.GetString("_cbxSystemName.ToolTip"));
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._cbxSystemName);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _gbDynForm
            // 
            this._gbDynForm.Controls.Add(this._dgDynFormForms);
            resources.ApplyResources(this._gbDynForm, "_gbDynForm");
            this._gbDynForm.Name = "_gbDynForm";
            this._gbDynForm.TabStop = false;
            // 
            // _dgDynFormForms
            // 
            this._dgDynFormForms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this._dgDynFormForms, "_dgDynFormForms");
            this._dgDynFormForms.Name = "_dgDynFormForms";
            this._dgDynFormForms.RowHeadersVisible = false;
            this._dgDynFormForms.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this._dgDynFormForms_EditingControlShowing);
            // 
            // GdtOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._gbDynForm);
            this.Controls.Add(this.groupBox1);
            this.Name = "GdtOptionPage";
            this.groupBox1.ResumeLayout(false);
            this._gbDynForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dgDynFormForms)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox _cbxSystemName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox _gbDynForm;
        private System.Windows.Forms.DataGridView _dgDynFormForms;
    }
}
