using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    partial class ShowProblemDialog
	{
        private IContainer components;

        private Panel panelBody;


        private GroupBox groupBox1;
        private DataGridView dgvKonflikt;
        private Panel panelBtnText;

        private Label labelBtnText;

		
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowProblemDialog));
            this.panelBody = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvKonflikt = new System.Windows.Forms.DataGridView();
            this.panelBtnText = new System.Windows.Forms.Panel();
            this.labelBtnText = new System.Windows.Forms.Label();
            ContentPanel.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKonflikt)).BeginInit();
            this.panelBtnText.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            ContentPanel.Controls.Add(this.panelBtnText);
            ContentPanel.Controls.Add(this.panelBody);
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
            // panelBody
            // 
            resources.ApplyResources(this.panelBody, "panelBody");
            this.panelBody.Controls.Add(this.groupBox1);
            this.panelBody.Name = "panelBody";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvKonflikt);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dgvKonflikt
            // 
            this.dgvKonflikt.AllowUserToAddRows = false;
            this.dgvKonflikt.AllowUserToDeleteRows = false;
            this.dgvKonflikt.AllowUserToOrderColumns = true;
            this.dgvKonflikt.AllowUserToResizeRows = false;
            this.dgvKonflikt.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvKonflikt.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvKonflikt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKonflikt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKonflikt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKonflikt.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvKonflikt.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvKonflikt, "dgvKonflikt");
            this.dgvKonflikt.MultiSelect = false;
            this.dgvKonflikt.Name = "dgvKonflikt";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKonflikt.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKonflikt.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvKonflikt.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKonflikt_CellContentClick);
            this.dgvKonflikt.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvKonflikt_CellFormatting);
            // 
            // panelBtnText
            // 
            this.panelBtnText.Controls.Add(this.labelBtnText);
            resources.ApplyResources(this.panelBtnText, "panelBtnText");
            this.panelBtnText.Name = "panelBtnText";
            // 
            // labelBtnText
            // 
            resources.ApplyResources(this.labelBtnText, "labelBtnText");
            this.labelBtnText.Name = "labelBtnText";
            // 
            // ShowProblemDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ShowProblemDialog";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            ContentPanel.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKonflikt)).EndInit();
            this.panelBtnText.ResumeLayout(false);
            this.ResumeLayout(false);
        }

	}
}
