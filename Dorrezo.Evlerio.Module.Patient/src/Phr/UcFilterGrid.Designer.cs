namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    public partial class UcFilterGrid
    {
        /// <summary>
        /// Runs the grid's reload or deselection on the UI thread (InitializeGrid, DeselectAllEntries).
        /// </summary>
        private delegate void InvokeDelegate();

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Builds the record grid, its context menu (which columns are shown) and its image list.
        /// The grid's handlers are detached again in Dispose; the images are blank placeholders.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraDataSourcePatientRecord = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraGridPatientRecord = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.spalteneinstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.benutzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.behandlerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scheinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.farbmarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nBSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cmsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGridPatientRecord
            // 
            this.ultraGridPatientRecord.ContextMenuStrip = this.cmsMenu;
            this.ultraGridPatientRecord.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridPatientRecord.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridPatientRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridPatientRecord.Location = new System.Drawing.Point(0, 0);
            this.ultraGridPatientRecord.Name = "ultraGridPatientRecord";
            this.ultraGridPatientRecord.Size = new System.Drawing.Size(600, 400);
            this.ultraGridPatientRecord.TabIndex = 0;
            this.ultraGridPatientRecord.AfterCellActivate += new System.EventHandler(this.UltraGridPatientRecord_AfterCellActivate);
            this.ultraGridPatientRecord.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.UltraGridPatientRecord_AfterCellUpdate);
            this.ultraGridPatientRecord.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.UltraGridPatientRecord_InitializeRow);
            this.ultraGridPatientRecord.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.UltraGridPatientRecord_CellChange);
            this.ultraGridPatientRecord.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.UltraGridPatientRecord_ClickCellButton);
            this.ultraGridPatientRecord.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.UltraGridPatientRecord_AfterSelectChange);
            this.ultraGridPatientRecord.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.UltraGridPatientRecord_DoubleClickCell);
            this.ultraGridPatientRecord.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGridPatientRecord_AfterSortChange);
            this.ultraGridPatientRecord.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridPatientRecord_MouseEnterElement);
            this.ultraGridPatientRecord.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridPatientRecord_MouseLeaveElement);
            this.ultraGridPatientRecord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UltraGridPatientRecord_KeyDown);
            this.ultraGridPatientRecord.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraGridPatientRecord_MouseDown);
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spalteneinstellungenToolStripMenuItem});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(189, 26);
            // 
            // spalteneinstellungenToolStripMenuItem
            // 
            this.spalteneinstellungenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.benutzerToolStripMenuItem,
            this.behandlerToolStripMenuItem,
            this.scheinToolStripMenuItem,
            this.farbmarkerToolStripMenuItem,
            this.nBSToolStripMenuItem});
            this.spalteneinstellungenToolStripMenuItem.Name = "spalteneinstellungenToolStripMenuItem";
            this.spalteneinstellungenToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.spalteneinstellungenToolStripMenuItem.Text = "Spalteneinstellungen";
            // 
            // benutzerToolStripMenuItem
            // 
            this.benutzerToolStripMenuItem.CheckOnClick = true;
            this.benutzerToolStripMenuItem.Name = "benutzerToolStripMenuItem";
            this.benutzerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.benutzerToolStripMenuItem.Text = "Benutzer";
            this.benutzerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.SpaltenAnzeigenToolStripMenuItem_CheckedChanged);
            // 
            // behandlerToolStripMenuItem
            // 
            this.behandlerToolStripMenuItem.CheckOnClick = true;
            this.behandlerToolStripMenuItem.Name = "behandlerToolStripMenuItem";
            this.behandlerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.behandlerToolStripMenuItem.Text = "Behandler";
            this.behandlerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.SpaltenAnzeigenToolStripMenuItem_CheckedChanged);
            // 
            // scheinToolStripMenuItem
            // 
            this.scheinToolStripMenuItem.CheckOnClick = true;
            this.scheinToolStripMenuItem.Name = "scheinToolStripMenuItem";
            this.scheinToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.scheinToolStripMenuItem.Text = "Schein";
            this.scheinToolStripMenuItem.CheckedChanged += new System.EventHandler(this.SpaltenAnzeigenToolStripMenuItem_CheckedChanged);
            // 
            // farbmarkerToolStripMenuItem
            // 
            this.farbmarkerToolStripMenuItem.CheckOnClick = true;
            this.farbmarkerToolStripMenuItem.Name = "farbmarkerToolStripMenuItem";
            this.farbmarkerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.farbmarkerToolStripMenuItem.Text = "Farbmarker";
            this.farbmarkerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.SpaltenAnzeigenToolStripMenuItem_CheckedChanged);
            // 
            // nBSToolStripMenuItem
            // 
            this.nBSToolStripMenuItem.CheckOnClick = true;
            this.nBSToolStripMenuItem.Name = "nBSToolStripMenuItem";
            this.nBSToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.nBSToolStripMenuItem.Text = "NBS";
            this.nBSToolStripMenuItem.CheckedChanged += new System.EventHandler(this.SpaltenAnzeigenToolStripMenuItem_CheckedChanged);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            foreach (string key in new[] { "ArrowClosed", "ArrowOpened", "documents", "navigate_open", "navigate_close", "Logo_Prg", "Prg_Imported", "Prg_Exported" })
                this.imageList1.Images.Add(key, new System.Drawing.Bitmap(16, 16));
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "pdf";
            this.saveFileDialog1.Filter = "PDF (*.pdf)|*.pdf";
            // 
            // UcFilterGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridPatientRecord);
            this.Name = "UcFilterGrid";
            this.Size = new System.Drawing.Size(600, 400);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UcFilterGrid_KeyPress);
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
