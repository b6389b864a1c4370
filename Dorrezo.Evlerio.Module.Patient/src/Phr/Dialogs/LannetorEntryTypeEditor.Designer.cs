namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
    partial class LannetorEntryTypeEditor
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDeleteEntryType;
        private System.Windows.Forms.Button btnNewEntryType;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblEntryTypes;
        private System.Windows.Forms.Button btnAcceptChanges;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbTypeLong;
        private System.Windows.Forms.TextBox tbTypeShort;
        private System.Windows.Forms.ComboBox cbSystemEntryType;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colorPickerMarker;
        private System.Windows.Forms.Label lblSystemEntryType;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblTypeLong;
        private System.Windows.Forms.Label lblTypeShort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSortNumber;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LannetorEntryTypeEditor));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeleteEntryType = new System.Windows.Forms.Button();
            this.btnNewEntryType = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblEntryTypes = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSortNumber = new System.Windows.Forms.TextBox();
            this.lblSystemEntryType = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblTypeLong = new System.Windows.Forms.Label();
            this.lblTypeShort = new System.Windows.Forms.Label();
            this.cbSystemEntryType = new System.Windows.Forms.ComboBox();
            this.colorPickerMarker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbTypeLong = new System.Windows.Forms.TextBox();
            this.tbTypeShort = new System.Windows.Forms.TextBox();
            this.btnAcceptChanges = new System.Windows.Forms.Button();
            this.ContentPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickerMarker)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.splitContainer1);
            this.ContentPanel.Controls.Add(this.panel1);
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
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDeleteEntryType);
            this.panel1.Controls.Add(this.btnNewEntryType);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnDeleteEntryType
            // 
            resources.ApplyResources(this.btnDeleteEntryType, "btnDeleteEntryType");
            this.btnDeleteEntryType.Name = "btnDeleteEntryType";
            this.btnDeleteEntryType.UseVisualStyleBackColor = true;
            this.btnDeleteEntryType.Click += new System.EventHandler(this.BtnDeleteEntryType_Click);
            // 
            // btnNewEntryType
            // 
            resources.ApplyResources(this.btnNewEntryType, "btnNewEntryType");
            this.btnNewEntryType.Name = "btnNewEntryType";
            this.btnNewEntryType.UseVisualStyleBackColor = true;
            this.btnNewEntryType.Click += new System.EventHandler(this.BtnNewEntryType_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ugData);
            this.splitContainer1.Panel1.Controls.Add(this.lblEntryTypes);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.tbSortNumber);
            this.splitContainer1.Panel2.Controls.Add(this.lblSystemEntryType);
            this.splitContainer1.Panel2.Controls.Add(this.lblColor);
            this.splitContainer1.Panel2.Controls.Add(this.lblDescription);
            this.splitContainer1.Panel2.Controls.Add(this.lblTypeLong);
            this.splitContainer1.Panel2.Controls.Add(this.lblTypeShort);
            this.splitContainer1.Panel2.Controls.Add(this.cbSystemEntryType);
            this.splitContainer1.Panel2.Controls.Add(this.colorPickerMarker);
            this.splitContainer1.Panel2.Controls.Add(this.tbDescription);
            this.splitContainer1.Panel2.Controls.Add(this.tbTypeLong);
            this.splitContainer1.Panel2.Controls.Add(this.tbTypeShort);
            this.splitContainer1.Panel2.Controls.Add(this.btnAcceptChanges);
            // 
            // ugData
            // 
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.Name = "ugData";
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugData_AfterSelectChange);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // lblEntryTypes
            // 
            resources.ApplyResources(this.lblEntryTypes, "lblEntryTypes");
            this.lblEntryTypes.Name = "lblEntryTypes";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbSortNumber
            // 
            resources.ApplyResources(this.tbSortNumber, "tbSortNumber");
            this.tbSortNumber.Name = "tbSortNumber";
            this.tbSortNumber.TextChanged += new System.EventHandler(this.EntryType_Changed);
            // 
            // lblSystemEntryType
            // 
            resources.ApplyResources(this.lblSystemEntryType, "lblSystemEntryType");
            this.lblSystemEntryType.Name = "lblSystemEntryType";
            // 
            // lblColor
            // 
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.Name = "lblColor";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lblTypeLong
            // 
            resources.ApplyResources(this.lblTypeLong, "lblTypeLong");
            this.lblTypeLong.Name = "lblTypeLong";
            // 
            // lblTypeShort
            // 
            resources.ApplyResources(this.lblTypeShort, "lblTypeShort");
            this.lblTypeShort.Name = "lblTypeShort";
            // 
            // cbSystemEntryType
            // 
            resources.ApplyResources(this.cbSystemEntryType, "cbSystemEntryType");
            this.cbSystemEntryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSystemEntryType.FormattingEnabled = true;
            this.cbSystemEntryType.Name = "cbSystemEntryType";
            this.cbSystemEntryType.SelectedIndexChanged += new System.EventHandler(this.EntryType_Changed);
            // 
            // colorPickerMarker
            // 
            resources.ApplyResources(this.colorPickerMarker, "colorPickerMarker");
            this.colorPickerMarker.Color = System.Drawing.Color.Empty;
            this.colorPickerMarker.DefaultColor = System.Drawing.Color.White;
            this.colorPickerMarker.Name = "colorPickerMarker";
            this.colorPickerMarker.ColorChanged += new System.EventHandler(this.ColorPickerMarker_ColorChanged);
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.TextChanged += new System.EventHandler(this.EntryType_Changed);
            // 
            // tbTypeLong
            // 
            resources.ApplyResources(this.tbTypeLong, "tbTypeLong");
            this.tbTypeLong.Name = "tbTypeLong";
            this.tbTypeLong.TextChanged += new System.EventHandler(this.EntryType_Changed);
            // 
            // tbTypeShort
            // 
            resources.ApplyResources(this.tbTypeShort, "tbTypeShort");
            this.tbTypeShort.Name = "tbTypeShort";
            this.tbTypeShort.TextChanged += new System.EventHandler(this.EntryType_Changed);
            // 
            // btnAcceptChanges
            // 
            resources.ApplyResources(this.btnAcceptChanges, "btnAcceptChanges");
            this.btnAcceptChanges.Name = "btnAcceptChanges";
            this.btnAcceptChanges.UseVisualStyleBackColor = true;
            this.btnAcceptChanges.Click += new System.EventHandler(this.BtnAcceptChanges_Click);
            // 
            // LannetorEntryTypeEditor
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "LannetorEntryTypeEditor";
            this.ContentPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickerMarker)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
