namespace Dorrezo.Evlerio.Module.HausarztPlus.Text
{
    public partial class TextEditorView
    {
        /// <summary>
        /// Builds the view: the text's description, category, region and addressees above; the
        /// editor's tool strip (print preview, clipboard, undo, find, page settings, spell check,
        /// field menus, text blocks) over the button bar, rulers, editor and status bar; two hidden
        /// editors the controller composes letters in.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmsText = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_TBActive = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblRegion = new System.Windows.Forms.Label();
            this.cmbRegion = new System.Windows.Forms.ComboBox();
            this.lblAddressee = new System.Windows.Forms.Label();
            this.tbAddressees = new System.Windows.Forms.TextBox();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.tsCut = new System.Windows.Forms.ToolStripButton();
            this.tsCopy = new System.Windows.Forms.ToolStripButton();
            this.tsPaste = new System.Windows.Forms.ToolStripButton();
            this.tsDelete = new System.Windows.Forms.ToolStripButton();
            this.tsUndo = new System.Windows.Forms.ToolStripButton();
            this.tsRedo = new System.Windows.Forms.ToolStripButton();
            this.tsFind = new System.Windows.Forms.ToolStripButton();
            this.tsMarginsAndPaper = new System.Windows.Forms.ToolStripButton();
            this.tsHeadersAndFooters = new System.Windows.Forms.ToolStripButton();
            this.tsColumns = new System.Windows.Forms.ToolStripButton();
            this.tsPageBorders = new System.Windows.Forms.ToolStripButton();
            this.tsSpellCheck = new System.Windows.Forms.ToolStripButton();
            this.tsTabs = new System.Windows.Forms.ToolStripButton();
            this.tsGeneral = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsPHR = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsPatient = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsAddressee = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsPositioning = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsTextbausteine = new System.Windows.Forms.ToolStripButton();
            this.buttonBar1 = new TXTextControl.ButtonBar();
            this.rulerBar1 = new TXTextControl.RulerBar();
            this.rulerBar2 = new TXTextControl.RulerBar();
            this.statusBar1 = new TXTextControl.StatusBar();
            this.ufTextEditor = new TXTextControl.TextControl();
            this.txHiddenControl1 = new TXTextControl.TextControl();
            this.txHiddenControl2 = new TXTextControl.TextControl();
            System.Windows.Forms.Panel header = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel editor = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // cmsText
            // 
            this.tsmi_TBActive.Text = "Textbausteine aktiv";
            this.tsmi_TBActive.Click += new System.EventHandler(this.tsTextbausteine_Click);
            this.cmsText.Items.Add(this.tsmi_TBActive);
            // 
            // header: description, category, region, addressees
            // 
            header.Dock = System.Windows.Forms.DockStyle.Top;
            header.Height = 58;
            this.label1.Text = "Beschreibung:";
            this.label1.SetBounds(4, 6, 90, 20);
            this.tbDescription.SetBounds(96, 3, 260, 20);
            this.tbDescription.TextChanged += new System.EventHandler(this.tbDescription_TextChanged);
            this.label2.Text = "Kategorie:";
            this.label2.SetBounds(366, 6, 70, 20);
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.SetBounds(438, 3, 180, 21);
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.lblRegion.Text = "Bereich:";
            this.lblRegion.SetBounds(4, 33, 90, 20);
            this.cmbRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegion.SetBounds(96, 30, 260, 21);
            this.cmbRegion.SelectedIndexChanged += new System.EventHandler(this.cmbRegion_SelectedIndexChanged);
            this.lblAddressee.Text = "Empfänger:";
            this.lblAddressee.SetBounds(366, 33, 70, 20);
            this.tbAddressees.ReadOnly = true;
            this.tbAddressees.SetBounds(438, 30, 180, 20);
            header.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.tbDescription, this.label2, this.cmbCategory, this.lblRegion, this.cmbRegion, this.lblAddressee, this.tbAddressees });
            // 
            // _toolStrip
            // 
            this.tsPrintPreview.Text = "Druckvorschau";
            this.tsPrintPreview.Click += new System.EventHandler(this.tsPrintPreview_Click);
            this.tsCut.Text = "Ausschneiden";
            this.tsCut.Click += new System.EventHandler(this.tsCut_Click);
            this.tsCopy.Text = "Kopieren";
            this.tsCopy.Click += new System.EventHandler(this.tsCopy_Click);
            this.tsPaste.Text = "Einfügen";
            this.tsPaste.Click += new System.EventHandler(this.tsPaste_Click);
            this.tsDelete.Text = "Löschen";
            this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
            this.tsUndo.Text = "Rückgängig";
            this.tsUndo.Click += new System.EventHandler(this.tsUndo_Click);
            this.tsRedo.Text = "Wiederholen";
            this.tsRedo.Click += new System.EventHandler(this.tsRedo_Click);
            this.tsFind.Text = "Suchen";
            this.tsFind.Click += new System.EventHandler(this.tsFind_Click);
            this.tsMarginsAndPaper.Text = "Seitenränder";
            this.tsMarginsAndPaper.Click += new System.EventHandler(this.tsMarginsAndPaper_Click);
            this.tsHeadersAndFooters.Text = "Kopf-/Fußzeilen";
            this.tsHeadersAndFooters.Click += new System.EventHandler(this.tsHeadersAndFooters_Click);
            this.tsColumns.Text = "Spalten";
            this.tsColumns.Click += new System.EventHandler(this.tsColumns_Click);
            this.tsPageBorders.Text = "Seitenrahmen";
            this.tsPageBorders.Click += new System.EventHandler(this.tsPageBorders_Click);
            this.tsSpellCheck.Text = "Rechtschreibung";
            this.tsSpellCheck.Click += new System.EventHandler(this.tsSpellCheck_Click);
            this.tsTabs.Text = "Tabulatoren";
            this.tsTabs.Click += new System.EventHandler(this.tsTabs_Click);
            this.tsGeneral.Text = "Allgemein";
            this.tsGeneral.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsGeneral_DropDownItemClicked);
            this.tsPHR.Text = "Karteikarte";
            this.tsPHR.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsPHR_DropDownItemClicked);
            this.tsPatient.Text = "Patient";
            this.tsPatient.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsPatient_DropDownItemClicked);
            this.tsAddressee.Text = "Empfänger";
            this.tsAddressee.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAddressee_DropDownItemClicked);
            this.tsPositioning.Text = "Positionierung";
            this.tsPositioning.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsPositioning_DropDownItemClicked);
            this.tsTextbausteine.Text = "Textbausteine aktiv";
            this.tsTextbausteine.Click += new System.EventHandler(this.tsTextbausteine_Click);
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsPrintPreview, new System.Windows.Forms.ToolStripSeparator(),
                this.tsCut, this.tsCopy, this.tsPaste, this.tsDelete, new System.Windows.Forms.ToolStripSeparator(),
                this.tsUndo, this.tsRedo, this.tsFind, new System.Windows.Forms.ToolStripSeparator(),
                this.tsMarginsAndPaper, this.tsHeadersAndFooters, this.tsColumns, this.tsPageBorders, this.tsSpellCheck, this.tsTabs, new System.Windows.Forms.ToolStripSeparator(),
                this.tsGeneral, this.tsPHR, this.tsPatient, this.tsAddressee, this.tsPositioning, new System.Windows.Forms.ToolStripSeparator(),
                this.tsTextbausteine });
            this._toolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // editor: button bar, rulers, text, status bar
            // 
            editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rulerBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.rulerBar2.Width = 25;
            this.ufTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ufTextEditor.RulerBar = this.rulerBar1;
            this.ufTextEditor.VerticalRulerBar = this.rulerBar2;
            this.ufTextEditor.ContextMenuStrip = this.cmsText;
            editor.Controls.Add(this.ufTextEditor);
            editor.Controls.Add(this.rulerBar2);
            editor.Controls.Add(this.rulerBar1);
            editor.Controls.Add(this.buttonBar1);
            editor.Controls.Add(this.statusBar1);
            // 
            // hidden editors the letters are composed in
            // 
            this.txHiddenControl1.Visible = false;
            this.txHiddenControl2.Visible = false;
            // 
            // TextEditorView
            // 
            this.Controls.Add(editor);
            this.Controls.Add(this._toolStrip);
            this.Controls.Add(header);
            this.Controls.Add(this.txHiddenControl1);
            this.Controls.Add(this.txHiddenControl2);
            this.Name = "TextEditorView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
