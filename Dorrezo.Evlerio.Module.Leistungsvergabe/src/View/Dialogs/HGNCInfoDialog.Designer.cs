namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    partial class HGNCInfoDialog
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
            this.lblZiffernhinweis = new System.Windows.Forms.Label();
            this.lblHGNCGensymbolCode = new System.Windows.Forms.Label();
            this.lblGenName = new System.Windows.Forms.Label();
            this.tbGenName = new System.Windows.Forms.TextBox();
            this.tbErkrankungsart = new System.Windows.Forms.TextBox();
            this.lblErkrankungsart = new System.Windows.Forms.Label();
            this.lblGenSymbol = new System.Windows.Forms.Label();
            this.btnApplyGenSymbol = new System.Windows.Forms.Button();
            this.lbSearchResults = new System.Windows.Forms.ListBox();
            this.lblGensymbolSearch = new System.Windows.Forms.Label();
            this.txtGensymbolCodeSearch = new System.Windows.Forms.TextBox();
            this.gbMulti = new System.Windows.Forms.GroupBox();
            this.btnEditValues = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgvHGNCMulti = new System.Windows.Forms.DataGridView();
            this.colGCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisease = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbHGNCChains = new System.Windows.Forms.ListBox();
            this.btnHGNCChain = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblManageHGNCChains = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.gbMulti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHGNCMulti)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.lblManageHGNCChains);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.btnHGNCChain);
            this.ContentPanel.Controls.Add(this.lbHGNCChains);
            this.ContentPanel.Controls.Add(this.gbMulti);
            this.ContentPanel.Controls.Add(this.txtGensymbolCodeSearch);
            this.ContentPanel.Controls.Add(this.lblGensymbolSearch);
            this.ContentPanel.Controls.Add(this.lbSearchResults);
            this.ContentPanel.Controls.Add(this.btnApplyGenSymbol);
            this.ContentPanel.Controls.Add(this.lblGenSymbol);
            this.ContentPanel.Controls.Add(this.tbErkrankungsart);
            this.ContentPanel.Controls.Add(this.lblErkrankungsart);
            this.ContentPanel.Controls.Add(this.tbGenName);
            this.ContentPanel.Controls.Add(this.lblGenName);
            this.ContentPanel.Controls.Add(this.lblHGNCGensymbolCode);
            this.ContentPanel.Controls.Add(this.lblZiffernhinweis);
            this.ContentPanel.Size = new System.Drawing.Size(584, 478);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            // 
            // OkBtn
            // 
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // lblZiffernhinweis
            // 
            this.lblZiffernhinweis.AutoSize = true;
            this.lblZiffernhinweis.Location = new System.Drawing.Point(13, 10);
            this.lblZiffernhinweis.Name = "lblZiffernhinweis";
            this.lblZiffernhinweis.Size = new System.Drawing.Size(301, 13);
            this.lblZiffernhinweis.TabIndex = 0;
            this.lblZiffernhinweis.Text = "Hinweis: Für diese Ziffer sind zusätzliche Angaben erforderlich.";
            // 
            // lblHGNCGensymbolCode
            // 
            this.lblHGNCGensymbolCode.AutoSize = true;
            this.lblHGNCGensymbolCode.Location = new System.Drawing.Point(13, 174);
            this.lblHGNCGensymbolCode.Name = "lblHGNCGensymbolCode";
            this.lblHGNCGensymbolCode.Size = new System.Drawing.Size(124, 13);
            this.lblHGNCGensymbolCode.TabIndex = 2;
            this.lblHGNCGensymbolCode.Text = "HGNC-Gensymbol-Code:";
            // 
            // lblGenName
            // 
            this.lblGenName.AutoSize = true;
            this.lblGenName.Location = new System.Drawing.Point(13, 217);
            this.lblGenName.Name = "lblGenName";
            this.lblGenName.Size = new System.Drawing.Size(61, 13);
            this.lblGenName.TabIndex = 6;
            this.lblGenName.Text = "Gen-Name:";
            // 
            // tbGenName
            // 
            this.tbGenName.Location = new System.Drawing.Point(118, 214);
            this.tbGenName.Name = "tbGenName";
            this.tbGenName.Size = new System.Drawing.Size(453, 20);
            this.tbGenName.TabIndex = 7;
            this.tbGenName.TextChanged += new System.EventHandler(this.tbGenName_TextChanged);
            // 
            // tbErkrankungsart
            // 
            this.tbErkrankungsart.Location = new System.Drawing.Point(118, 240);
            this.tbErkrankungsart.Multiline = true;
            this.tbErkrankungsart.Name = "tbErkrankungsart";
            this.tbErkrankungsart.Size = new System.Drawing.Size(453, 62);
            this.tbErkrankungsart.TabIndex = 9;
            this.tbErkrankungsart.TextChanged += new System.EventHandler(this.tbErkrankungsart_TextChanged);
            // 
            // lblErkrankungsart
            // 
            this.lblErkrankungsart.AutoSize = true;
            this.lblErkrankungsart.Location = new System.Drawing.Point(13, 243);
            this.lblErkrankungsart.Name = "lblErkrankungsart";
            this.lblErkrankungsart.Size = new System.Drawing.Size(99, 13);
            this.lblErkrankungsart.TabIndex = 8;
            this.lblErkrankungsart.Text = "Art der Erkrankung:";
            // 
            // lblGenSymbol
            // 
            this.lblGenSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGenSymbol.Location = new System.Drawing.Point(136, 171);
            this.lblGenSymbol.Name = "lblGenSymbol";
            this.lblGenSymbol.Size = new System.Drawing.Size(131, 20);
            this.lblGenSymbol.TabIndex = 10;
            // 
            // btnApplyGenSymbol
            // 
            this.btnApplyGenSymbol.Location = new System.Drawing.Point(273, 169);
            this.btnApplyGenSymbol.Name = "btnApplyGenSymbol";
            this.btnApplyGenSymbol.Size = new System.Drawing.Size(163, 22);
            this.btnApplyGenSymbol.TabIndex = 12;
            this.btnApplyGenSymbol.Text = "<= Auswahl übernehmen";
            this.btnApplyGenSymbol.UseVisualStyleBackColor = true;
            this.btnApplyGenSymbol.Click += new System.EventHandler(this.btnApplyGenSymbol_Click);
            // 
            // lbSearchResults
            // 
            this.lbSearchResults.FormattingEnabled = true;
            this.lbSearchResults.Location = new System.Drawing.Point(16, 56);
            this.lbSearchResults.Name = "lbSearchResults";
            this.lbSearchResults.Size = new System.Drawing.Size(420, 108);
            this.lbSearchResults.TabIndex = 14;
            // 
            // lblGensymbolSearch
            // 
            this.lblGensymbolSearch.AutoSize = true;
            this.lblGensymbolSearch.Location = new System.Drawing.Point(13, 33);
            this.lblGensymbolSearch.Name = "lblGensymbolSearch";
            this.lblGensymbolSearch.Size = new System.Drawing.Size(96, 13);
            this.lblGensymbolSearch.TabIndex = 15;
            this.lblGensymbolSearch.Text = "Gensymbol-&Suche:";
            // 
            // txtGensymbolCodeSearch
            // 
            this.txtGensymbolCodeSearch.Location = new System.Drawing.Point(136, 30);
            this.txtGensymbolCodeSearch.Name = "txtGensymbolCodeSearch";
            this.txtGensymbolCodeSearch.Size = new System.Drawing.Size(112, 20);
            this.txtGensymbolCodeSearch.TabIndex = 16;
            this.txtGensymbolCodeSearch.TextChanged += new System.EventHandler(this.txtGPCodeSearch_TextChanged);
            // 
            // gbMulti
            // 
            this.gbMulti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMulti.Controls.Add(this.btnEditValues);
            this.gbMulti.Controls.Add(this.btnRemove);
            this.gbMulti.Controls.Add(this.btnAdd);
            this.gbMulti.Controls.Add(this.dgvHGNCMulti);
            this.gbMulti.Location = new System.Drawing.Point(6, 308);
            this.gbMulti.Name = "gbMulti";
            this.gbMulti.Size = new System.Drawing.Size(564, 164);
            this.gbMulti.TabIndex = 17;
            this.gbMulti.TabStop = false;
            this.gbMulti.Text = "Zu dieser Ziffer bereits vergebene HGNC-Codes und -Erläuterungen:";
            // 
            // btnEditValues
            // 
            this.btnEditValues.Enabled = false;
            this.btnEditValues.Location = new System.Drawing.Point(312, 16);
            this.btnEditValues.Name = "btnEditValues";
            this.btnEditValues.Size = new System.Drawing.Size(135, 25);
            this.btnEditValues.TabIndex = 21;
            this.btnEditValues.Text = "Werte bearbeiten";
            this.btnEditValues.UseVisualStyleBackColor = true;
            this.btnEditValues.Click += new System.EventHandler(this.btnEditValues_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(463, 16);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(96, 25);
            this.btnRemove.TabIndex = 20;
            this.btnRemove.Text = "Entfernen";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(6, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(159, 25);
            this.btnAdd.TabIndex = 19;
            this.btnAdd.Text = "Obige Auswahl übernehmen";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvHGNCMulti
            // 
            this.dgvHGNCMulti.AllowUserToAddRows = false;
            this.dgvHGNCMulti.AllowUserToDeleteRows = false;
            this.dgvHGNCMulti.AllowUserToResizeColumns = false;
            this.dgvHGNCMulti.AllowUserToResizeRows = false;
            this.dgvHGNCMulti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvHGNCMulti.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHGNCMulti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHGNCMulti.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGCode,
            this.colGenName,
            this.colDisease});
            this.dgvHGNCMulti.Location = new System.Drawing.Point(6, 44);
            this.dgvHGNCMulti.MultiSelect = false;
            this.dgvHGNCMulti.Name = "dgvHGNCMulti";
            this.dgvHGNCMulti.ReadOnly = true;
            this.dgvHGNCMulti.RowHeadersVisible = false;
            this.dgvHGNCMulti.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHGNCMulti.Size = new System.Drawing.Size(552, 114);
            this.dgvHGNCMulti.TabIndex = 13;
            this.dgvHGNCMulti.SelectionChanged += new System.EventHandler(this.dgvOMIMMulti_SelectionChanged);
            // 
            // colGCode
            // 
            this.colGCode.HeaderText = "HGNC-Gensymbol-Code";
            this.colGCode.Name = "colGCode";
            this.colGCode.ReadOnly = true;
            // 
            // colGenName
            // 
            this.colGenName.HeaderText = "Gen-Name";
            this.colGenName.Name = "colGenName";
            this.colGenName.ReadOnly = true;
            // 
            // colDisease
            // 
            this.colDisease.HeaderText = "Erkrankung";
            this.colDisease.Name = "colDisease";
            this.colDisease.ReadOnly = true;
            // 
            // lbHGNCChains
            // 
            this.lbHGNCChains.FormattingEnabled = true;
            this.lbHGNCChains.Location = new System.Drawing.Point(452, 56);
            this.lbHGNCChains.Name = "lbHGNCChains";
            this.lbHGNCChains.Size = new System.Drawing.Size(119, 108);
            this.lbHGNCChains.TabIndex = 18;
            // 
            // btnHGNCChain
            // 
            this.btnHGNCChain.Location = new System.Drawing.Point(452, 171);
            this.btnHGNCChain.Name = "btnHGNCChain";
            this.btnHGNCChain.Size = new System.Drawing.Size(119, 22);
            this.btnHGNCChain.TabIndex = 19;
            this.btnHGNCChain.Text = "Kette übernehmen";
            this.btnHGNCChain.UseVisualStyleBackColor = true;
            this.btnHGNCChain.Click += new System.EventHandler(this.btnHGNCChain_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(449, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "HGNC-Gensymbol-Ketten:";
            // 
            // lblManageHGNCChains
            // 
            this.lblManageHGNCChains.AutoSize = true;
            this.lblManageHGNCChains.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblManageHGNCChains.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManageHGNCChains.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblManageHGNCChains.Location = new System.Drawing.Point(466, 196);
            this.lblManageHGNCChains.Name = "lblManageHGNCChains";
            this.lblManageHGNCChains.Size = new System.Drawing.Size(87, 13);
            this.lblManageHGNCChains.TabIndex = 21;
            this.lblManageHGNCChains.Text = "Ketten verwalten";
            this.lblManageHGNCChains.Click += new System.EventHandler(this.lblManageHGNCChains_Click);
            // 
            // HGNCInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 526);
            this.Name = "HGNCInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zusätzliche Angaben (HGNC)";
            this.Load += new System.EventHandler(this.HGNCInfoDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.gbMulti.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHGNCMulti)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblZiffernhinweis;
        private System.Windows.Forms.Label lblHGNCGensymbolCode;
        private System.Windows.Forms.TextBox tbGenName;
        private System.Windows.Forms.Label lblGenName;
        private System.Windows.Forms.TextBox tbErkrankungsart;
        private System.Windows.Forms.Label lblErkrankungsart;
        private System.Windows.Forms.Label lblGenSymbol;
        private System.Windows.Forms.Button btnApplyGenSymbol;
        private System.Windows.Forms.ListBox lbSearchResults;
        private System.Windows.Forms.TextBox txtGensymbolCodeSearch;
        private System.Windows.Forms.Label lblGensymbolSearch;
        private System.Windows.Forms.GroupBox gbMulti;
        private System.Windows.Forms.DataGridView dgvHGNCMulti;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEditValues;
        private System.Windows.Forms.ListBox lbHGNCChains;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnHGNCChain;
        private System.Windows.Forms.Label lblManageHGNCChains;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisease;
    }
}
