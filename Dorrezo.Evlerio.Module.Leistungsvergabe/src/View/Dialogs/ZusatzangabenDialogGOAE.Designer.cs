namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    partial class ZusatzangabenDialogGOAE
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZusatzangabenDialogGOAE));
            this.label1 = new System.Windows.Forms.Label();
            this.tb5002 = new System.Windows.Forms.TextBox();
            this.tb5015 = new System.Windows.Forms.TextBox();
            this.tb5009 = new System.Windows.Forms.TextBox();
            this.lb5002 = new System.Windows.Forms.Label();
            this.lb5006 = new System.Windows.Forms.Label();
            this.lb5015 = new System.Windows.Forms.Label();
            this.lb5009 = new System.Windows.Forms.Label();
            this.mtb5006 = new System.Windows.Forms.MaskedTextBox();
            this.cb5001 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lb5055 = new System.Windows.Forms.Label();
            this.tb5055 = new System.Windows.Forms.TextBox();
            this.tb5052 = new System.Windows.Forms.TextBox();
            this.lb5052 = new System.Windows.Forms.Label();
            this.lb5050 = new System.Windows.Forms.Label();
            this.tb5050 = new System.Windows.Forms.TextBox();
            this._RemoveButton = new System.Windows.Forms.Button();
            this._AddButton = new System.Windows.Forms.Button();
            this.lv5011 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lb5011 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.groupBox4);
            this.ContentPanel.Controls.Add(this.groupBox2);
            this.ContentPanel.Controls.Add(this.groupBox1);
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tb5002
            // 
            resources.ApplyResources(this.tb5002, "tb5002");
            this.tb5002.Name = "tb5002";
            this.tb5002.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogGOAEValidating);
            // 
            // tb5015
            // 
            this.tb5015.AcceptsReturn = true;
            resources.ApplyResources(this.tb5015, "tb5015");
            this.tb5015.Name = "tb5015";
            this.tb5015.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogGOAEValidating);
            // 
            // tb5009
            // 
            this.tb5009.AcceptsReturn = true;
            resources.ApplyResources(this.tb5009, "tb5009");
            this.tb5009.Name = "tb5009";
            this.tb5009.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogGOAEValidating);
            // 
            // lb5002
            // 
            resources.ApplyResources(this.lb5002, "lb5002");
            this.lb5002.Name = "lb5002";
            // 
            // lb5006
            // 
            resources.ApplyResources(this.lb5006, "lb5006");
            this.lb5006.Name = "lb5006";
            // 
            // lb5015
            // 
            resources.ApplyResources(this.lb5015, "lb5015");
            this.lb5015.Name = "lb5015";
            // 
            // lb5009
            // 
            resources.ApplyResources(this.lb5009, "lb5009");
            this.lb5009.Name = "lb5009";
            // 
            // mtb5006
            // 
            resources.ApplyResources(this.mtb5006, "mtb5006");
            this.mtb5006.Name = "mtb5006";
            this.mtb5006.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtb5006.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogGOAEValidating);
            // 
            // cb5001
            // 
            this.cb5001.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb5001.FormattingEnabled = true;
            resources.ApplyResources(this.cb5001, "cb5001");
            this.cb5001.Name = "cb5001";
            this.cb5001.SelectionChangeCommitted += new System.EventHandler(this.Fk5001ComboBoxSelectionChangeCommitted);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cb5001);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lb5006);
            this.groupBox2.Controls.Add(this.mtb5006);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lb5055);
            this.groupBox4.Controls.Add(this.tb5055);
            this.groupBox4.Controls.Add(this.tb5052);
            this.groupBox4.Controls.Add(this.lb5052);
            this.groupBox4.Controls.Add(this.lb5050);
            this.groupBox4.Controls.Add(this.tb5050);
            this.groupBox4.Controls.Add(this._RemoveButton);
            this.groupBox4.Controls.Add(this._AddButton);
            this.groupBox4.Controls.Add(this.lv5011);
            this.groupBox4.Controls.Add(this.lb5011);
            this.groupBox4.Controls.Add(this.lb5002);
            this.groupBox4.Controls.Add(this.lb5009);
            this.groupBox4.Controls.Add(this.tb5002);
            this.groupBox4.Controls.Add(this.lb5015);
            this.groupBox4.Controls.Add(this.tb5009);
            this.groupBox4.Controls.Add(this.tb5015);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // lb5055
            // 
            resources.ApplyResources(this.lb5055, "lb5055");
            this.lb5055.Name = "lb5055";
            // 
            // tb5055
            // 
            this.tb5055.AcceptsReturn = true;
            resources.ApplyResources(this.tb5055, "tb5055");
            this.tb5055.Name = "tb5055";
            // 
            // tb5052
            // 
            resources.ApplyResources(this.tb5052, "tb5052");
            this.tb5052.Name = "tb5052";
            // 
            // lb5052
            // 
            resources.ApplyResources(this.lb5052, "lb5052");
            this.lb5052.Name = "lb5052";
            // 
            // lb5050
            // 
            resources.ApplyResources(this.lb5050, "lb5050");
            this.lb5050.Name = "lb5050";
            // 
            // tb5050
            // 
            this.tb5050.AcceptsReturn = true;
            resources.ApplyResources(this.tb5050, "tb5050");
            this.tb5050.Name = "tb5050";
            // 
            // _RemoveButton
            // 
            resources.ApplyResources(this._RemoveButton, "_RemoveButton");
            this._RemoveButton.Name = "_RemoveButton";
            this._RemoveButton.UseVisualStyleBackColor = true;
            this._RemoveButton.Click += new System.EventHandler(this.RemoveButtonClick);
            // 
            // _AddButton
            // 
            resources.ApplyResources(this._AddButton, "_AddButton");
            this._AddButton.Name = "_AddButton";
            this._AddButton.UseVisualStyleBackColor = true;
            this._AddButton.Click += new System.EventHandler(this.AddButtonClick);
            // 
            // lv5011
            // 
            this.lv5011.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv5011.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv5011.HideSelection = false;
            resources.ApplyResources(this.lv5011, "lv5011");
            this.lv5011.MultiSelect = false;
            this.lv5011.Name = "lv5011";
            this.lv5011.UseCompatibleStateImageBehavior = false;
            this.lv5011.View = System.Windows.Forms.View.Details;
            this.lv5011.SelectedIndexChanged += new System.EventHandler(this.Fk5011ListViewSelectedIndexChanged);
            this.lv5011.DoubleClick += new System.EventHandler(this.Fk5011ListViewDoubleClick);
            this.lv5011.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogGOAEValidating);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // lb5011
            // 
            resources.ApplyResources(this.lb5011, "lb5011");
            this.lb5011.Name = "lb5011";
            // 
            // ZusatzangabenDialogGOAE
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZusatzangabenDialogGOAE";
            this.Load += new System.EventHandler(this.ZusatzangabenDialogGOAELoad);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogGOAEValidating);
            this.ContentPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cb5001;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb5002;
        private System.Windows.Forms.TextBox tb5015;
        private System.Windows.Forms.TextBox tb5009;
        private System.Windows.Forms.Label lb5002;
        private System.Windows.Forms.Label lb5006;
        private System.Windows.Forms.Label lb5015;
        private System.Windows.Forms.Label lb5009;
        private System.Windows.Forms.MaskedTextBox mtb5006;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lv5011;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lb5011;
        private System.Windows.Forms.Button _AddButton;
        private System.Windows.Forms.Button _RemoveButton;
        private System.Windows.Forms.Label lb5050;
        private System.Windows.Forms.TextBox tb5050;
        private System.Windows.Forms.TextBox tb5052;
        private System.Windows.Forms.Label lb5052;
        private System.Windows.Forms.Label lb5055;
        private System.Windows.Forms.TextBox tb5055;
    }
}
