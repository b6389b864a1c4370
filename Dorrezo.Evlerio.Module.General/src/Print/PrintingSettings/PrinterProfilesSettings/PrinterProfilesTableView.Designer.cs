using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
    public partial class PrinterProfilesTableView
    {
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._GbPrintProfileTable = new Infragistics.Win.Misc.UltraGroupBox();
            this._PrinterProfilesDataGrid = new System.Windows.Forms.DataGridView();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeleteAllFormularAssignment = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFormularAssistant = new System.Windows.Forms.ToolStripMenuItem();
            this._PrinterProfileTableObjectBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.printerProfileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printerPaperBinDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.marginsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormularMargins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Deactivated = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._GbPrintProfileTable)).BeginInit();
            this._GbPrintProfileTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PrinterProfilesDataGrid)).BeginInit();
            this.cmsContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PrinterProfileTableObjectBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _GbPrintProfileTable
            // 
            this._GbPrintProfileTable.Controls.Add(this._PrinterProfilesDataGrid);
            this._GbPrintProfileTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._GbPrintProfileTable.Location = new System.Drawing.Point(0, 0);
            this._GbPrintProfileTable.Name = "_GbPrintProfileTable";
            this._GbPrintProfileTable.Size = new System.Drawing.Size(708, 308);
            this._GbPrintProfileTable.TabIndex = 2;
            this._GbPrintProfileTable.Text = "Übersicht der Zuordnungen für ({0})";
            // 
            // _PrinterProfilesDataGrid
            // 
            this._PrinterProfilesDataGrid.AllowDrop = true;
            this._PrinterProfilesDataGrid.AllowUserToAddRows = false;
            this._PrinterProfilesDataGrid.AllowUserToDeleteRows = false;
            this._PrinterProfilesDataGrid.AllowUserToOrderColumns = true;
            this._PrinterProfilesDataGrid.AutoGenerateColumns = false;
            this._PrinterProfilesDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._PrinterProfilesDataGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._PrinterProfilesDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._PrinterProfilesDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.printerProfileNameDataGridViewTextBoxColumn,
            this.printerNameDataGridViewTextBoxColumn,
            this.printerPaperBinDataGridViewTextBoxColumn,
            this.marginsDataGridViewTextBoxColumn,
            this.FormularMargins,
            this.Deactivated});
            this._PrinterProfilesDataGrid.ContextMenuStrip = this.cmsContext;
            this._PrinterProfilesDataGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this._PrinterProfilesDataGrid.DataSource = this._PrinterProfileTableObjectBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._PrinterProfilesDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this._PrinterProfilesDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PrinterProfilesDataGrid.Location = new System.Drawing.Point(3, 16);
            this._PrinterProfilesDataGrid.MinimumSize = new System.Drawing.Size(0, 25);
            this._PrinterProfilesDataGrid.MultiSelect = false;
            this._PrinterProfilesDataGrid.Name = "_PrinterProfilesDataGrid";
            this._PrinterProfilesDataGrid.ReadOnly = true;
            this._PrinterProfilesDataGrid.RowHeadersVisible = false;
            this._PrinterProfilesDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._PrinterProfilesDataGrid.Size = new System.Drawing.Size(702, 289);
            this._PrinterProfilesDataGrid.StandardTab = true;
            this._PrinterProfilesDataGrid.TabIndex = 1;
            this._PrinterProfilesDataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this._PrinterProfilesDataGrid_MouseDown);
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeleteAllFormularAssignment,
            this.tsmiFormularAssistant});
            this.cmsContext.Name = "cmsContext";
            this.cmsContext.Size = new System.Drawing.Size(238, 48);
            // 
            // tsmiDeleteAllFormularAssignment
            // 
            this.tsmiDeleteAllFormularAssignment.Name = "tsmiDeleteAllFormularAssignment";
            this.tsmiDeleteAllFormularAssignment.Size = new System.Drawing.Size(237, 22);
            this.tsmiDeleteAllFormularAssignment.Text = "Formularzuordnungen löschen";
            this.tsmiDeleteAllFormularAssignment.Click += new System.EventHandler(this.tsmiDeleteAllFormularAssignment_Click);
            // 
            // tsmiFormularAssistant
            // 
            this.tsmiFormularAssistant.Name = "tsmiFormularAssistant";
            this.tsmiFormularAssistant.Size = new System.Drawing.Size(237, 22);
            this.tsmiFormularAssistant.Text = "Formularzuordnungsassistent";
            this.tsmiFormularAssistant.Click += new System.EventHandler(this.tsmiFormularAssistent_Click);
            // 
            // _PrinterProfileTableObjectBindingSource
            // 
            this._PrinterProfileTableObjectBindingSource.DataSource = typeof(Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.Gui.PrinterProfileTableObject);
            // 
            // printerProfileNameDataGridViewTextBoxColumn
            // 
            this.printerProfileNameDataGridViewTextBoxColumn.DataPropertyName = "PrinterProfileName";
            this.printerProfileNameDataGridViewTextBoxColumn.FillWeight = 115.5006F;
            this.printerProfileNameDataGridViewTextBoxColumn.HeaderText = "Profil";
            this.printerProfileNameDataGridViewTextBoxColumn.Name = "printerProfileNameDataGridViewTextBoxColumn";
            this.printerProfileNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // printerNameDataGridViewTextBoxColumn
            // 
            this.printerNameDataGridViewTextBoxColumn.DataPropertyName = "PrinterName";
            this.printerNameDataGridViewTextBoxColumn.FillWeight = 90.668F;
            this.printerNameDataGridViewTextBoxColumn.HeaderText = "Drucker";
            this.printerNameDataGridViewTextBoxColumn.Name = "printerNameDataGridViewTextBoxColumn";
            this.printerNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // printerPaperBinDataGridViewTextBoxColumn
            // 
            this.printerPaperBinDataGridViewTextBoxColumn.DataPropertyName = "PrinterPaperBin";
            this.printerPaperBinDataGridViewTextBoxColumn.FillWeight = 90.668F;
            this.printerPaperBinDataGridViewTextBoxColumn.HeaderText = "Schacht";
            this.printerPaperBinDataGridViewTextBoxColumn.Name = "printerPaperBinDataGridViewTextBoxColumn";
            this.printerPaperBinDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // marginsDataGridViewTextBoxColumn
            // 
            this.marginsDataGridViewTextBoxColumn.DataPropertyName = "Margins";
            this.marginsDataGridViewTextBoxColumn.FillWeight = 90.668F;
            this.marginsDataGridViewTextBoxColumn.HeaderText = "Ränder oben/links";
            this.marginsDataGridViewTextBoxColumn.Name = "marginsDataGridViewTextBoxColumn";
            this.marginsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // FormularMargins
            // 
            this.FormularMargins.DataPropertyName = "FormularMargins";
            this.FormularMargins.FillWeight = 90.668F;
            this.FormularMargins.HeaderText = "Formularränder oben/links";
            this.FormularMargins.Name = "FormularMargins";
            this.FormularMargins.ReadOnly = true;
            // 
            // Deactivated
            // 
            this.Deactivated.DataPropertyName = "Deactivated";
            this.Deactivated.FillWeight = 60F;
            this.Deactivated.HeaderText = "Deaktiviert";
            this.Deactivated.Name = "Deactivated";
            this.Deactivated.ReadOnly = true;
            // 
            // PrinterProfilesTableView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GbPrintProfileTable);
            this.Name = "PrinterProfilesTableView";
            this.Size = new System.Drawing.Size(708, 308);
            ((System.ComponentModel.ISupportInitialize)(this._GbPrintProfileTable)).EndInit();
            this._GbPrintProfileTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PrinterProfilesDataGrid)).EndInit();
            this.cmsContext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PrinterProfileTableObjectBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox _GbPrintProfileTable;
        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.DataGridViewAdapter<Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.Gui.PrinterProfileTableObject> _PrinterProfilesTable;
        private System.Windows.Forms.DataGridView _PrinterProfilesDataGrid;
        private readonly IViewElement _GroupBoxTitle;
        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.Gui.PrinterProfilesTableInfoProvider _InfoProvider;
        private readonly PrinterProfilesTablePresenter _Presenter;
        private System.Windows.Forms.BindingSource _PrinterProfileTableObjectBindingSource;
        private System.Windows.Forms.ContextMenuStrip cmsContext;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteAllFormularAssignment;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerProfileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerPaperBinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn marginsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormularMargins;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Deactivated;
        private ToolStripMenuItem tsmiFormularAssistant;
    }
}
