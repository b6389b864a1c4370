namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    public partial class TextSearchChildWindowText
    {
        /// <summary>
        /// Builds the control: the text's description, category and region above the editor
        /// (button bar, rulers, text, status bar) with its spell checker.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmsText = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.txSpellChecker = new TXTextControl.Proofing.TXSpellChecker();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblRegion = new System.Windows.Forms.Label();
            this.cmbRegion = new System.Windows.Forms.ComboBox();
            this.buttonBar1 = new TXTextControl.ButtonBar();
            this.rulerBar1 = new TXTextControl.RulerBar();
            this.rulerBar2 = new TXTextControl.RulerBar();
            this.statusBar1 = new TXTextControl.StatusBar();
            this.ufTextEditor = new TXTextControl.TextControl();
            System.Windows.Forms.Panel header = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel editor = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // header: description, category, region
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
            header.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.tbDescription, this.label2, this.cmbCategory, this.lblRegion, this.cmbRegion });
            // 
            // editor: button bar, rulers, text, status bar
            // 
            editor.Dock = System.Windows.Forms.DockStyle.Fill;
            editor.Enter += new System.EventHandler(this.ultraTabControl1_Enter);
            editor.Leave += new System.EventHandler(this.ultraTabControl1_Leave);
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
            // TextSearchChildWindowText
            // 
            this.Controls.Add(editor);
            this.Controls.Add(header);
            this.Name = "TextSearchChildWindowText";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
