namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
	partial class CustomizedZifferDialog
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tcCustomization = new System.Windows.Forms.TabControl();
			this.tpZiffer = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.pbNewAnzahlBedingung = new System.Windows.Forms.Button();
			this.pbAcceptChanges = new System.Windows.Forms.Button();
			this.lbAnzBezRaum = new System.Windows.Forms.Label();
			this.tbAnzahlBezugsraum = new System.Windows.Forms.TextBox();
			this.cxAnzahlBezugsRaum = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tbMaxAlter = new System.Windows.Forms.TextBox();
			this.cxMaxAlter = new System.Windows.Forms.ComboBox();
			this.tbMinAlter = new System.Windows.Forms.TextBox();
			this.cxMinAlter = new System.Windows.Forms.ComboBox();
			this.lvBedingungAnzahl = new Dorrezo.Evlerio.Client.UI.SortedListView();
			this.MinAlter = new System.Windows.Forms.ColumnHeader();
			this.MinAlterDefinition = new System.Windows.Forms.ColumnHeader();
			this.MaxAlter = new System.Windows.Forms.ColumnHeader();
			this.MaxAlterDefinition = new System.Windows.Forms.ColumnHeader();
			this.AnzahlBezugsraum = new System.Windows.Forms.ColumnHeader();
			this.Anzahl = new System.Windows.Forms.ColumnHeader();
			this.btnInfoAccountable = new System.Windows.Forms.Button();
			this.cbAbrechenbar = new System.Windows.Forms.CheckBox();
			this.clxZusaetze = new System.Windows.Forms.CheckedListBox();
			this.cxZusatzType = new System.Windows.Forms.ComboBox();
			this.tbAnzahlBedingung = new System.Windows.Forms.TextBox();
			this.lbZiffernzusatz = new System.Windows.Forms.Label();
			this.lbAnzahlBedingung = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rbUndefined = new System.Windows.Forms.RadioButton();
			this.rbFemale = new System.Windows.Forms.RadioButton();
			this.rbMale = new System.Windows.Forms.RadioButton();
			this.cxMaxAgeUnit = new System.Windows.Forms.ComboBox();
			this.lbGender = new System.Windows.Forms.Label();
			this.lbMaxAge = new System.Windows.Forms.Label();
			this.tbMaxAge = new System.Windows.Forms.TextBox();
			this.tbZeitbedarf = new System.Windows.Forms.TextBox();
			this.tbPruefzeit = new System.Windows.Forms.TextBox();
			this.tbMinAge = new System.Windows.Forms.TextBox();
			this.cxPruefzeitProfil = new System.Windows.Forms.ComboBox();
			this.cxMinAgeUnit = new System.Windows.Forms.ComboBox();
			this.lbZeitbedarf = new System.Windows.Forms.Label();
			this.lbProfilart = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbPruefzeit = new System.Windows.Forms.Label();
			this.lbMinAge = new System.Windows.Forms.Label();
			this.gbBewertung = new System.Windows.Forms.GroupBox();
			this.cxBewertung = new System.Windows.Forms.ComboBox();
			this.cxGebuehrenordnung = new System.Windows.Forms.ComboBox();
			this.lbBewertung = new System.Windows.Forms.Label();
			this.tbBewertung = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbBerichtspflicht = new System.Windows.Forms.CheckBox();
			this.cxCategory = new System.Windows.Forms.ComboBox();
			this.cbGenehmigungspflicht = new System.Windows.Forms.CheckBox();
			this.lbCategory = new System.Windows.Forms.Label();
			this.lbQuittungstext = new System.Windows.Forms.Label();
			this.tbKurztext = new System.Windows.Forms.TextBox();
			this.tbQuittungstext = new System.Windows.Forms.TextBox();
			this.lbKurztext = new System.Windows.Forms.Label();
			this.tpRules = new System.Windows.Forms.TabPage();
			this.gbAusschluss = new System.Windows.Forms.GroupBox();
			this.btAddAusschluss = new System.Windows.Forms.Button();
			this.btSearchAusGnr = new System.Windows.Forms.Button();
			this.lbAusBezugsraum = new System.Windows.Forms.Label();
			this.lbAusZiffer = new System.Windows.Forms.Label();
			this.cxAusBezugraum = new System.Windows.Forms.ComboBox();
			this.lvAusschluss = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.cmsManageZiffern = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.tbAusZiffer = new System.Windows.Forms.TextBox();
			this.gbGrundleistungen = new System.Windows.Forms.GroupBox();
			this.btAddGrundleistung = new System.Windows.Forms.Button();
			this.btSearchGrundGnr = new System.Windows.Forms.Button();
			this.lbGrundBezugsraum = new System.Windows.Forms.Label();
			this.lbGrundZiffer = new System.Windows.Forms.Label();
			this.cxGrundBezugsraum = new System.Windows.Forms.ComboBox();
			this.lvGrundleistung = new System.Windows.Forms.ListView();
			this.colZiffer = new System.Windows.Forms.ColumnHeader();
			this.colBezugsraum = new System.Windows.Forms.ColumnHeader();
			this.tbGrundZiffer = new System.Windows.Forms.TextBox();
			this.lbFK5001Des = new System.Windows.Forms.Label();
			this.tbFK5001 = new System.Windows.Forms.TextBox();
			this.ContentPanel.SuspendLayout();
			this.tcCustomization.SuspendLayout();
			this.tpZiffer.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.gbBewertung.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tpRules.SuspendLayout();
			this.gbAusschluss.SuspendLayout();
			this.cmsManageZiffern.SuspendLayout();
			this.gbGrundleistungen.SuspendLayout();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			this.ContentPanel.Controls.Add(this.tbFK5001);
			this.ContentPanel.Controls.Add(this.lbFK5001Des);
			this.ContentPanel.Controls.Add(this.tcCustomization);
			this.ContentPanel.Size = new System.Drawing.Size(781, 636);
			// 
			// BtnPanel
			// 
			this.BtnPanel.Location = new System.Drawing.Point(0, 0);
			this.BtnPanel.Size = new System.Drawing.Size(637, 36);
			// 
			// tcCustomization
			// 
			this.tcCustomization.Controls.Add(this.tpZiffer);
			this.tcCustomization.Controls.Add(this.tpRules);
			this.tcCustomization.Location = new System.Drawing.Point(0, 6);
			this.tcCustomization.Name = "tcCustomization";
			this.tcCustomization.SelectedIndex = 0;
			this.tcCustomization.Size = new System.Drawing.Size(779, 627);
			this.tcCustomization.TabIndex = 2;
			this.tcCustomization.SelectedIndexChanged += new System.EventHandler(this.CustomizationTabControlSelectedIndexChanged);
			// 
			// tpZiffer
			// 
			this.tpZiffer.Controls.Add(this.groupBox4);
			this.tpZiffer.Controls.Add(this.groupBox3);
			this.tpZiffer.Controls.Add(this.gbBewertung);
			this.tpZiffer.Controls.Add(this.groupBox1);
			this.tpZiffer.Location = new System.Drawing.Point(4, 22);
			this.tpZiffer.Name = "tpZiffer";
			this.tpZiffer.Padding = new System.Windows.Forms.Padding(3);
			this.tpZiffer.Size = new System.Drawing.Size(771, 601);
			this.tpZiffer.TabIndex = 0;
			this.tpZiffer.Text = "Ziffer";
			this.tpZiffer.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.pbNewAnzahlBedingung);
			this.groupBox4.Controls.Add(this.pbAcceptChanges);
			this.groupBox4.Controls.Add(this.lbAnzBezRaum);
			this.groupBox4.Controls.Add(this.tbAnzahlBezugsraum);
			this.groupBox4.Controls.Add(this.cxAnzahlBezugsRaum);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.tbMaxAlter);
			this.groupBox4.Controls.Add(this.cxMaxAlter);
			this.groupBox4.Controls.Add(this.tbMinAlter);
			this.groupBox4.Controls.Add(this.cxMinAlter);
			this.groupBox4.Controls.Add(this.lvBedingungAnzahl);
			this.groupBox4.Controls.Add(this.btnInfoAccountable);
			this.groupBox4.Controls.Add(this.cbAbrechenbar);
			this.groupBox4.Controls.Add(this.clxZusaetze);
			this.groupBox4.Controls.Add(this.cxZusatzType);
			this.groupBox4.Controls.Add(this.tbAnzahlBedingung);
			this.groupBox4.Controls.Add(this.lbZiffernzusatz);
			this.groupBox4.Controls.Add(this.lbAnzahlBedingung);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox4.Location = new System.Drawing.Point(3, 241);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(765, 354);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			// 
			// pbNewAnzahlBedingung
			// 
			this.pbNewAnzahlBedingung.Location = new System.Drawing.Point(588, 87);
			this.pbNewAnzahlBedingung.Name = "pbNewAnzahlBedingung";
			this.pbNewAnzahlBedingung.Size = new System.Drawing.Size(82, 23);
			this.pbNewAnzahlBedingung.TabIndex = 29;
			this.pbNewAnzahlBedingung.Text = "&Neu";
			this.pbNewAnzahlBedingung.UseVisualStyleBackColor = true;
			this.pbNewAnzahlBedingung.Click += new System.EventHandler(this.pbNewAnzahlBedingung_Click);
			// 
			// pbAcceptChanges
			// 
			this.pbAcceptChanges.Location = new System.Drawing.Point(676, 86);
			this.pbAcceptChanges.Name = "pbAcceptChanges";
			this.pbAcceptChanges.Size = new System.Drawing.Size(82, 23);
			this.pbAcceptChanges.TabIndex = 28;
			this.pbAcceptChanges.Text = "&Übernehmen";
			this.pbAcceptChanges.UseVisualStyleBackColor = true;
			this.pbAcceptChanges.Click += new System.EventHandler(this.pbAcceptChanges_Click);
			// 
			// lbAnzBezRaum
			// 
			this.lbAnzBezRaum.AutoSize = true;
			this.lbAnzBezRaum.Location = new System.Drawing.Point(12, 37);
			this.lbAnzBezRaum.Name = "lbAnzBezRaum";
			this.lbAnzBezRaum.Size = new System.Drawing.Size(80, 13);
			this.lbAnzBezRaum.TabIndex = 17;
			this.lbAnzBezRaum.Text = "Anz.Bez.Raum:";
			// 
			// tbAnzahlBezugsraum
			// 
			this.tbAnzahlBezugsraum.Location = new System.Drawing.Point(108, 35);
			this.tbAnzahlBezugsraum.MaxLength = 2;
			this.tbAnzahlBezugsraum.Name = "tbAnzahlBezugsraum";
			this.tbAnzahlBezugsraum.Size = new System.Drawing.Size(45, 20);
			this.tbAnzahlBezugsraum.TabIndex = 18;
			this.tbAnzahlBezugsraum.TextChanged += new System.EventHandler(this.AnzBedChanged);
			// 
			// cxAnzahlBezugsRaum
			// 
			this.cxAnzahlBezugsRaum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxAnzahlBezugsRaum.FormattingEnabled = true;
			this.cxAnzahlBezugsRaum.Location = new System.Drawing.Point(159, 34);
			this.cxAnzahlBezugsRaum.Name = "cxAnzahlBezugsRaum";
			this.cxAnzahlBezugsRaum.Size = new System.Drawing.Size(240, 21);
			this.cxAnzahlBezugsRaum.TabIndex = 19;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 91);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 13);
			this.label4.TabIndex = 14;
			this.label4.Text = "Max. Alter:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 13);
			this.label3.TabIndex = 13;
			this.label3.Text = "Min. Alter:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(430, 37);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 13);
			this.label1.TabIndex = 12;
			this.label1.Text = "Anzahl:";
			// 
			// tbMaxAlter
			// 
			this.tbMaxAlter.Location = new System.Drawing.Point(108, 89);
			this.tbMaxAlter.MaxLength = 2;
			this.tbMaxAlter.Name = "tbMaxAlter";
			this.tbMaxAlter.Size = new System.Drawing.Size(45, 20);
			this.tbMaxAlter.TabIndex = 22;
			this.tbMaxAlter.TextChanged += new System.EventHandler(this.AnzBedChanged);
			// 
			// cxMaxAlter
			// 
			this.cxMaxAlter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxMaxAlter.FormattingEnabled = true;
			this.cxMaxAlter.Location = new System.Drawing.Point(159, 88);
			this.cxMaxAlter.Name = "cxMaxAlter";
			this.cxMaxAlter.Size = new System.Drawing.Size(240, 21);
			this.cxMaxAlter.TabIndex = 23;
			// 
			// tbMinAlter
			// 
			this.tbMinAlter.Location = new System.Drawing.Point(108, 62);
			this.tbMinAlter.MaxLength = 2;
			this.tbMinAlter.Name = "tbMinAlter";
			this.tbMinAlter.Size = new System.Drawing.Size(45, 20);
			this.tbMinAlter.TabIndex = 20;
			this.tbMinAlter.TextChanged += new System.EventHandler(this.AnzBedChanged);
			// 
			// cxMinAlter
			// 
			this.cxMinAlter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxMinAlter.FormattingEnabled = true;
			this.cxMinAlter.Location = new System.Drawing.Point(159, 61);
			this.cxMinAlter.Name = "cxMinAlter";
			this.cxMinAlter.Size = new System.Drawing.Size(240, 21);
			this.cxMinAlter.TabIndex = 21;
			// 
			// lvBedingungAnzahl
			// 
			this.lvBedingungAnzahl.AutoSizeLastColumn = false;
			this.lvBedingungAnzahl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.MinAlter,
			this.MinAlterDefinition,
			this.MaxAlter,
			this.MaxAlterDefinition,
			this.AnzahlBezugsraum,
			this.Anzahl});
			this.lvBedingungAnzahl.ContextMenuStrip = this.cmsManageZiffern;
			this.lvBedingungAnzahl.FullRowSelect = true;
			this.lvBedingungAnzahl.GridLines = true;
			this.lvBedingungAnzahl.HideSelection = false;
			this.lvBedingungAnzahl.Location = new System.Drawing.Point(12, 115);
			this.lvBedingungAnzahl.MultiSelect = false;
			this.lvBedingungAnzahl.Name = "lvBedingungAnzahl";
			this.lvBedingungAnzahl.Size = new System.Drawing.Size(747, 91);
			this.lvBedingungAnzahl.TabIndex = 25;
			this.lvBedingungAnzahl.TooltipEnabled = false;
			this.lvBedingungAnzahl.UseCompatibleStateImageBehavior = false;
			this.lvBedingungAnzahl.View = System.Windows.Forms.View.Details;
			this.lvBedingungAnzahl.ShowContextMenu += new System.Windows.Forms.MouseEventHandler(this.lvBedingungAnzahl_ShowContextMenu);
			this.lvBedingungAnzahl.SelectedIndexChanged += new System.EventHandler(this.lvBedingungAnzahl_SelectedIndexChanged);
			this.lvBedingungAnzahl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvBedingungAnzahl_KeyDown);
			this.lvBedingungAnzahl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListViewMouseDown);
			// 
			// MinAlter
			// 
			this.MinAlter.Text = "Min. Alter";
			this.MinAlter.Width = 75;
			// 
			// MinAlterDefinition
			// 
			this.MinAlterDefinition.Text = "Zeitraum";
			this.MinAlterDefinition.Width = 76;
			// 
			// MaxAlter
			// 
			this.MaxAlter.Text = "Max. Alter";
			this.MaxAlter.Width = 81;
			// 
			// MaxAlterDefinition
			// 
			this.MaxAlterDefinition.Text = "Zeitraum";
			this.MaxAlterDefinition.Width = 69;
			// 
			// AnzahlBezugsraum
			// 
			this.AnzahlBezugsraum.Text = "Anzahl Bezugsraum";
			this.AnzahlBezugsraum.Width = 111;
			// 
			// Anzahl
			// 
			this.Anzahl.Text = "Anzahl";
			// 
			// btnInfoAccountable
			// 
			this.btnInfoAccountable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnInfoAccountable.ForeColor = System.Drawing.Color.Transparent;
			this.btnInfoAccountable.Image = SR.Info;
			this.btnInfoAccountable.Location = new System.Drawing.Point(715, 6);
			this.btnInfoAccountable.Name = "btnInfoAccountable";
			this.btnInfoAccountable.Size = new System.Drawing.Size(22, 27);
			this.btnInfoAccountable.TabIndex = 6;
			this.btnInfoAccountable.UseVisualStyleBackColor = true;
			this.btnInfoAccountable.Click += new System.EventHandler(this.btnInfoAccountable_Click);
			// 
			// cbAbrechenbar
			// 
			this.cbAbrechenbar.AutoSize = true;
			this.cbAbrechenbar.Checked = true;
			this.cbAbrechenbar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAbrechenbar.Location = new System.Drawing.Point(622, 12);
			this.cbAbrechenbar.Name = "cbAbrechenbar";
			this.cbAbrechenbar.Size = new System.Drawing.Size(87, 17);
			this.cbAbrechenbar.TabIndex = 3;
			this.cbAbrechenbar.Text = "Abrechenbar";
			this.cbAbrechenbar.UseVisualStyleBackColor = true;
			// 
			// clxZusaetze
			// 
			this.clxZusaetze.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.clxZusaetze.CheckOnClick = true;
			this.clxZusaetze.ColumnWidth = 370;
			this.clxZusaetze.Enabled = false;
			this.clxZusaetze.FormattingEnabled = true;
			this.clxZusaetze.Location = new System.Drawing.Point(12, 239);
			this.clxZusaetze.MultiColumn = true;
			this.clxZusaetze.Name = "clxZusaetze";
			this.clxZusaetze.Size = new System.Drawing.Size(750, 109);
			this.clxZusaetze.TabIndex = 27;
			this.clxZusaetze.SelectedIndexChanged += new System.EventHandler(this.ZusaetzeCheckedListBoxSelectedIndexChanged);
			this.clxZusaetze.Leave += new System.EventHandler(this.ZusaetzeCheckedListBoxLeave);
			// 
			// cxZusatzType
			// 
			this.cxZusatzType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cxZusatzType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxZusatzType.FormattingEnabled = true;
			this.cxZusatzType.Location = new System.Drawing.Point(88, 212);
			this.cxZusatzType.Name = "cxZusatzType";
			this.cxZusatzType.Size = new System.Drawing.Size(189, 21);
			this.cxZusatzType.TabIndex = 26;
			this.cxZusatzType.SelectedIndexChanged += new System.EventHandler(this.ZusatzTypeComboBoxSelectedIndexChanged);
			// 
			// tbAnzahlBedingung
			// 
			this.tbAnzahlBedingung.Location = new System.Drawing.Point(506, 35);
			this.tbAnzahlBedingung.MaxLength = 2;
			this.tbAnzahlBedingung.Name = "tbAnzahlBedingung";
			this.tbAnzahlBedingung.Size = new System.Drawing.Size(45, 20);
			this.tbAnzahlBedingung.TabIndex = 24;
			this.tbAnzahlBedingung.TextChanged += new System.EventHandler(this.AnzBedChanged);
			// 
			// lbZiffernzusatz
			// 
			this.lbZiffernzusatz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbZiffernzusatz.AutoSize = true;
			this.lbZiffernzusatz.Location = new System.Drawing.Point(12, 215);
			this.lbZiffernzusatz.Name = "lbZiffernzusatz";
			this.lbZiffernzusatz.Size = new System.Drawing.Size(70, 13);
			this.lbZiffernzusatz.TabIndex = 3;
			this.lbZiffernzusatz.Text = "Ziffernzusatz:";
			// 
			// lbAnzahlBedingung
			// 
			this.lbAnzahlBedingung.Location = new System.Drawing.Point(12, 14);
			this.lbAnzahlBedingung.Name = "lbAnzahlBedingung";
			this.lbAnzahlBedingung.Size = new System.Drawing.Size(136, 19);
			this.lbAnzahlBedingung.TabIndex = 0;
			this.lbAnzahlBedingung.Text = "Abrechnungshäufigkeit:";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rbUndefined);
			this.groupBox3.Controls.Add(this.rbFemale);
			this.groupBox3.Controls.Add(this.rbMale);
			this.groupBox3.Controls.Add(this.cxMaxAgeUnit);
			this.groupBox3.Controls.Add(this.lbGender);
			this.groupBox3.Controls.Add(this.lbMaxAge);
			this.groupBox3.Controls.Add(this.tbMaxAge);
			this.groupBox3.Controls.Add(this.tbZeitbedarf);
			this.groupBox3.Controls.Add(this.tbPruefzeit);
			this.groupBox3.Controls.Add(this.tbMinAge);
			this.groupBox3.Controls.Add(this.cxPruefzeitProfil);
			this.groupBox3.Controls.Add(this.cxMinAgeUnit);
			this.groupBox3.Controls.Add(this.lbZeitbedarf);
			this.groupBox3.Controls.Add(this.lbProfilart);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.lbPruefzeit);
			this.groupBox3.Controls.Add(this.lbMinAge);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox3.Location = new System.Drawing.Point(3, 150);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(765, 91);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// rbUndefined
			// 
			this.rbUndefined.AutoSize = true;
			this.rbUndefined.Checked = true;
			this.rbUndefined.Location = new System.Drawing.Point(188, 68);
			this.rbUndefined.Name = "rbUndefined";
			this.rbUndefined.Size = new System.Drawing.Size(136, 17);
			this.rbUndefined.TabIndex = 9;
			this.rbUndefined.TabStop = true;
			this.rbUndefined.Text = "kein Geschlechtsbezug";
			this.rbUndefined.UseVisualStyleBackColor = true;
			// 
			// rbFemale
			// 
			this.rbFemale.AutoSize = true;
			this.rbFemale.Location = new System.Drawing.Point(148, 68);
			this.rbFemale.Name = "rbFemale";
			this.rbFemale.Size = new System.Drawing.Size(36, 17);
			this.rbFemale.TabIndex = 8;
			this.rbFemale.Text = "W";
			this.rbFemale.UseVisualStyleBackColor = true;
			// 
			// rbMale
			// 
			this.rbMale.AutoSize = true;
			this.rbMale.Location = new System.Drawing.Point(108, 68);
			this.rbMale.Name = "rbMale";
			this.rbMale.Size = new System.Drawing.Size(34, 17);
			this.rbMale.TabIndex = 7;
			this.rbMale.Text = "M";
			this.rbMale.UseVisualStyleBackColor = true;
			// 
			// cxMaxAgeUnit
			// 
			this.cxMaxAgeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxMaxAgeUnit.FormattingEnabled = true;
			this.cxMaxAgeUnit.Location = new System.Drawing.Point(159, 40);
			this.cxMaxAgeUnit.Name = "cxMaxAgeUnit";
			this.cxMaxAgeUnit.Size = new System.Drawing.Size(95, 21);
			this.cxMaxAgeUnit.TabIndex = 14;
			// 
			// lbGender
			// 
			this.lbGender.AutoSize = true;
			this.lbGender.Location = new System.Drawing.Point(6, 68);
			this.lbGender.Name = "lbGender";
			this.lbGender.Size = new System.Drawing.Size(64, 13);
			this.lbGender.TabIndex = 6;
			this.lbGender.Text = "Geschlecht:";
			// 
			// lbMaxAge
			// 
			this.lbMaxAge.AutoSize = true;
			this.lbMaxAge.Location = new System.Drawing.Point(6, 43);
			this.lbMaxAge.Name = "lbMaxAge";
			this.lbMaxAge.Size = new System.Drawing.Size(64, 13);
			this.lbMaxAge.TabIndex = 3;
			this.lbMaxAge.Text = "Höchstalter:";
			// 
			// tbMaxAge
			// 
			this.tbMaxAge.Location = new System.Drawing.Point(108, 40);
			this.tbMaxAge.MaxLength = 3;
			this.tbMaxAge.Name = "tbMaxAge";
			this.tbMaxAge.Size = new System.Drawing.Size(45, 20);
			this.tbMaxAge.TabIndex = 13;
			// 
			// tbZeitbedarf
			// 
			this.tbZeitbedarf.Location = new System.Drawing.Point(405, 39);
			this.tbZeitbedarf.MaxLength = 3;
			this.tbZeitbedarf.Name = "tbZeitbedarf";
			this.tbZeitbedarf.Size = new System.Drawing.Size(45, 20);
			this.tbZeitbedarf.TabIndex = 16;
			// 
			// tbPruefzeit
			// 
			this.tbPruefzeit.Location = new System.Drawing.Point(405, 13);
			this.tbPruefzeit.MaxLength = 3;
			this.tbPruefzeit.Name = "tbPruefzeit";
			this.tbPruefzeit.Size = new System.Drawing.Size(45, 20);
			this.tbPruefzeit.TabIndex = 15;
			// 
			// tbMinAge
			// 
			this.tbMinAge.Location = new System.Drawing.Point(108, 14);
			this.tbMinAge.MaxLength = 2;
			this.tbMinAge.Name = "tbMinAge";
			this.tbMinAge.Size = new System.Drawing.Size(45, 20);
			this.tbMinAge.TabIndex = 11;
			// 
			// cxPruefzeitProfil
			// 
			this.cxPruefzeitProfil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxPruefzeitProfil.FormattingEnabled = true;
			this.cxPruefzeitProfil.Location = new System.Drawing.Point(585, 13);
			this.cxPruefzeitProfil.Name = "cxPruefzeitProfil";
			this.cxPruefzeitProfil.Size = new System.Drawing.Size(152, 21);
			this.cxPruefzeitProfil.TabIndex = 17;
			// 
			// cxMinAgeUnit
			// 
			this.cxMinAgeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxMinAgeUnit.FormattingEnabled = true;
			this.cxMinAgeUnit.Location = new System.Drawing.Point(159, 13);
			this.cxMinAgeUnit.Name = "cxMinAgeUnit";
			this.cxMinAgeUnit.Size = new System.Drawing.Size(95, 21);
			this.cxMinAgeUnit.TabIndex = 12;
			// 
			// lbZeitbedarf
			// 
			this.lbZeitbedarf.Location = new System.Drawing.Point(309, 39);
			this.lbZeitbedarf.Name = "lbZeitbedarf";
			this.lbZeitbedarf.Size = new System.Drawing.Size(90, 31);
			this.lbZeitbedarf.TabIndex = 15;
			this.lbZeitbedarf.Text = "Kalkulatorische Zeit:";
			// 
			// lbProfilart
			// 
			this.lbProfilart.AutoSize = true;
			this.lbProfilart.Location = new System.Drawing.Point(534, 17);
			this.lbProfilart.Name = "lbProfilart";
			this.lbProfilart.Size = new System.Drawing.Size(45, 13);
			this.lbProfilart.TabIndex = 13;
			this.lbProfilart.Text = "Profilart:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(456, 42);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(45, 13);
			this.label7.TabIndex = 17;
			this.label7.Text = "Minuten";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(456, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(45, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Prüfzeit:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(456, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(45, 13);
			this.label6.TabIndex = 12;
			this.label6.Text = "Minuten";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(456, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Prüfzeit:";
			// 
			// lbPruefzeit
			// 
			this.lbPruefzeit.AutoSize = true;
			this.lbPruefzeit.Location = new System.Drawing.Point(309, 16);
			this.lbPruefzeit.Name = "lbPruefzeit";
			this.lbPruefzeit.Size = new System.Drawing.Size(45, 13);
			this.lbPruefzeit.TabIndex = 10;
			this.lbPruefzeit.Text = "Prüfzeit:";
			// 
			// lbMinAge
			// 
			this.lbMinAge.AutoSize = true;
			this.lbMinAge.Location = new System.Drawing.Point(6, 16);
			this.lbMinAge.Name = "lbMinAge";
			this.lbMinAge.Size = new System.Drawing.Size(67, 13);
			this.lbMinAge.TabIndex = 0;
			this.lbMinAge.Text = "Mindestalter:";
			// 
			// gbBewertung
			// 
			this.gbBewertung.Controls.Add(this.cxBewertung);
			this.gbBewertung.Controls.Add(this.cxGebuehrenordnung);
			this.gbBewertung.Controls.Add(this.lbBewertung);
			this.gbBewertung.Controls.Add(this.tbBewertung);
			this.gbBewertung.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbBewertung.Location = new System.Drawing.Point(3, 107);
			this.gbBewertung.Name = "gbBewertung";
			this.gbBewertung.Size = new System.Drawing.Size(765, 43);
			this.gbBewertung.TabIndex = 1;
			this.gbBewertung.TabStop = false;
			// 
			// cxBewertung
			// 
			this.cxBewertung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxBewertung.FormattingEnabled = true;
			this.cxBewertung.Location = new System.Drawing.Point(471, 12);
			this.cxBewertung.Name = "cxBewertung";
			this.cxBewertung.Size = new System.Drawing.Size(80, 21);
			this.cxBewertung.TabIndex = 10;
			this.cxBewertung.Leave += new System.EventHandler(this.BewertungTextBoxLeave);
			// 
			// cxGebuehrenordnung
			// 
			this.cxGebuehrenordnung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxGebuehrenordnung.FormattingEnabled = true;
			this.cxGebuehrenordnung.Location = new System.Drawing.Point(108, 13);
			this.cxGebuehrenordnung.Name = "cxGebuehrenordnung";
			this.cxGebuehrenordnung.Size = new System.Drawing.Size(263, 21);
			this.cxGebuehrenordnung.TabIndex = 8;
			this.cxGebuehrenordnung.SelectedIndexChanged += new System.EventHandler(this.GebuehrenordnungComboBoxSelectedIndexChanged);
			// 
			// lbBewertung
			// 
			this.lbBewertung.AutoSize = true;
			this.lbBewertung.Location = new System.Drawing.Point(6, 16);
			this.lbBewertung.Name = "lbBewertung";
			this.lbBewertung.Size = new System.Drawing.Size(61, 13);
			this.lbBewertung.TabIndex = 0;
			this.lbBewertung.Text = "Bewertung:";
			// 
			// tbBewertung
			// 
			this.tbBewertung.Location = new System.Drawing.Point(405, 13);
			this.tbBewertung.MaxLength = 7;
			this.tbBewertung.Name = "tbBewertung";
			this.tbBewertung.Size = new System.Drawing.Size(60, 20);
			this.tbBewertung.TabIndex = 9;
			this.tbBewertung.Leave += new System.EventHandler(this.BewertungTextBoxLeave);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbBerichtspflicht);
			this.groupBox1.Controls.Add(this.cxCategory);
			this.groupBox1.Controls.Add(this.cbGenehmigungspflicht);
			this.groupBox1.Controls.Add(this.lbCategory);
			this.groupBox1.Controls.Add(this.lbQuittungstext);
			this.groupBox1.Controls.Add(this.tbKurztext);
			this.groupBox1.Controls.Add(this.tbQuittungstext);
			this.groupBox1.Controls.Add(this.lbKurztext);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(765, 104);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cbBerichtspflicht
			// 
			this.cbBerichtspflicht.AutoSize = true;
			this.cbBerichtspflicht.Location = new System.Drawing.Point(454, 71);
			this.cbBerichtspflicht.Name = "cbBerichtspflicht";
			this.cbBerichtspflicht.Size = new System.Drawing.Size(92, 17);
			this.cbBerichtspflicht.TabIndex = 7;
			this.cbBerichtspflicht.Text = "Berichtspflicht";
			this.cbBerichtspflicht.UseVisualStyleBackColor = true;
			// 
			// cxCategory
			// 
			this.cxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxCategory.FormattingEnabled = true;
			this.cxCategory.Location = new System.Drawing.Point(108, 71);
			this.cxCategory.Name = "cxCategory";
			this.cxCategory.Size = new System.Drawing.Size(146, 21);
			this.cxCategory.TabIndex = 5;
			this.cxCategory.Visible = false;
			// 
			// cbGenehmigungspflicht
			// 
			this.cbGenehmigungspflicht.AutoSize = true;
			this.cbGenehmigungspflicht.Location = new System.Drawing.Point(312, 71);
			this.cbGenehmigungspflicht.Name = "cbGenehmigungspflicht";
			this.cbGenehmigungspflicht.Size = new System.Drawing.Size(125, 17);
			this.cbGenehmigungspflicht.TabIndex = 6;
			this.cbGenehmigungspflicht.Text = "Genehmigungspflicht";
			this.cbGenehmigungspflicht.UseVisualStyleBackColor = true;
			// 
			// lbCategory
			// 
			this.lbCategory.Location = new System.Drawing.Point(6, 69);
			this.lbCategory.Name = "lbCategory";
			this.lbCategory.Size = new System.Drawing.Size(87, 27);
			this.lbCategory.TabIndex = 4;
			this.lbCategory.Text = "Praxisbezogene Kategorie:";
			this.lbCategory.Visible = false;
			// 
			// lbQuittungstext
			// 
			this.lbQuittungstext.AutoSize = true;
			this.lbQuittungstext.Location = new System.Drawing.Point(6, 48);
			this.lbQuittungstext.Name = "lbQuittungstext";
			this.lbQuittungstext.Size = new System.Drawing.Size(72, 13);
			this.lbQuittungstext.TabIndex = 2;
			this.lbQuittungstext.Text = "Quittungstext:";
			// 
			// tbKurztext
			// 
			this.tbKurztext.Location = new System.Drawing.Point(108, 19);
			this.tbKurztext.MaxLength = 300;
			this.tbKurztext.Name = "tbKurztext";
			this.tbKurztext.Size = new System.Drawing.Size(651, 20);
			this.tbKurztext.TabIndex = 1;
			// 
			// tbQuittungstext
			// 
			this.tbQuittungstext.Location = new System.Drawing.Point(108, 45);
			this.tbQuittungstext.MaxLength = 300;
			this.tbQuittungstext.Name = "tbQuittungstext";
			this.tbQuittungstext.Size = new System.Drawing.Size(651, 20);
			this.tbQuittungstext.TabIndex = 3;
			// 
			// lbKurztext
			// 
			this.lbKurztext.AutoSize = true;
			this.lbKurztext.Location = new System.Drawing.Point(6, 22);
			this.lbKurztext.Name = "lbKurztext";
			this.lbKurztext.Size = new System.Drawing.Size(48, 13);
			this.lbKurztext.TabIndex = 0;
			this.lbKurztext.Text = "Kurztext:";
			// 
			// tpRules
			// 
			this.tpRules.Controls.Add(this.gbAusschluss);
			this.tpRules.Controls.Add(this.gbGrundleistungen);
			this.tpRules.Location = new System.Drawing.Point(4, 22);
			this.tpRules.Name = "tpRules";
			this.tpRules.Padding = new System.Windows.Forms.Padding(3);
			this.tpRules.Size = new System.Drawing.Size(771, 601);
			this.tpRules.TabIndex = 1;
			this.tpRules.Text = "Regeln";
			this.tpRules.UseVisualStyleBackColor = true;
			// 
			// gbAusschluss
			// 
			this.gbAusschluss.Controls.Add(this.btAddAusschluss);
			this.gbAusschluss.Controls.Add(this.btSearchAusGnr);
			this.gbAusschluss.Controls.Add(this.lbAusBezugsraum);
			this.gbAusschluss.Controls.Add(this.lbAusZiffer);
			this.gbAusschluss.Controls.Add(this.cxAusBezugraum);
			this.gbAusschluss.Controls.Add(this.lvAusschluss);
			this.gbAusschluss.Controls.Add(this.tbAusZiffer);
			this.gbAusschluss.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbAusschluss.Location = new System.Drawing.Point(3, 211);
			this.gbAusschluss.Name = "gbAusschluss";
			this.gbAusschluss.Size = new System.Drawing.Size(765, 208);
			this.gbAusschluss.TabIndex = 1;
			this.gbAusschluss.TabStop = false;
			this.gbAusschluss.Text = "Ausschlüsse";
			// 
			// btAddAusschluss
			// 
			this.btAddAusschluss.Location = new System.Drawing.Point(390, 17);
			this.btAddAusschluss.Name = "btAddAusschluss";
			this.btAddAusschluss.Size = new System.Drawing.Size(75, 23);
			this.btAddAusschluss.TabIndex = 5;
			this.btAddAusschluss.Text = "Hinzufügen";
			this.btAddAusschluss.UseVisualStyleBackColor = true;
			this.btAddAusschluss.Click += new System.EventHandler(this.AddAusschlussButtonClick);
			// 
			// btSearchAusGnr
			// 
			this.btSearchAusGnr.Location = new System.Drawing.Point(489, 17);
			this.btSearchAusGnr.Name = "btSearchAusGnr";
			this.btSearchAusGnr.Size = new System.Drawing.Size(75, 23);
			this.btSearchAusGnr.TabIndex = 2;
			this.btSearchAusGnr.Text = "Suche...";
			this.btSearchAusGnr.UseVisualStyleBackColor = true;
			this.btSearchAusGnr.Click += new System.EventHandler(this.SearchAusschlussGnrButtonClick);
			// 
			// lbAusBezugsraum
			// 
			this.lbAusBezugsraum.AutoSize = true;
			this.lbAusBezugsraum.Location = new System.Drawing.Point(6, 48);
			this.lbAusBezugsraum.Name = "lbAusBezugsraum";
			this.lbAusBezugsraum.Size = new System.Drawing.Size(68, 13);
			this.lbAusBezugsraum.TabIndex = 3;
			this.lbAusBezugsraum.Text = "Bezugsraum:";
			// 
			// lbAusZiffer
			// 
			this.lbAusZiffer.AutoSize = true;
			this.lbAusZiffer.Location = new System.Drawing.Point(6, 22);
			this.lbAusZiffer.Name = "lbAusZiffer";
			this.lbAusZiffer.Size = new System.Drawing.Size(85, 13);
			this.lbAusZiffer.TabIndex = 0;
			this.lbAusZiffer.Text = "Ausschlussziffer:";
			// 
			// cxAusBezugraum
			// 
			this.cxAusBezugraum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxAusBezugraum.FormattingEnabled = true;
			this.cxAusBezugraum.Location = new System.Drawing.Point(94, 45);
			this.cxAusBezugraum.Name = "cxAusBezugraum";
			this.cxAusBezugraum.Size = new System.Drawing.Size(420, 21);
			this.cxAusBezugraum.TabIndex = 4;
			// 
			// lvAusschluss
			// 
			this.lvAusschluss.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2});
			this.lvAusschluss.ContextMenuStrip = this.cmsManageZiffern;
			this.lvAusschluss.FullRowSelect = true;
			this.lvAusschluss.HideSelection = false;
			this.lvAusschluss.Location = new System.Drawing.Point(9, 72);
			this.lvAusschluss.Name = "lvAusschluss";
			this.lvAusschluss.Size = new System.Drawing.Size(750, 130);
			this.lvAusschluss.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvAusschluss.TabIndex = 6;
			this.lvAusschluss.UseCompatibleStateImageBehavior = false;
			this.lvAusschluss.View = System.Windows.Forms.View.Details;
			this.lvAusschluss.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListViewMouseDown);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Ziffer";
			this.columnHeader1.Width = 200;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Bezugsraum";
			this.columnHeader2.Width = 400;
			// 
			// cmsManageZiffern
			// 
			this.cmsManageZiffern.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiDelete});
			this.cmsManageZiffern.Name = "cmsManageZiffern";
			this.cmsManageZiffern.Size = new System.Drawing.Size(119, 26);
			// 
			// tsmiDelete
			// 
			this.tsmiDelete.Name = "tsmiDelete";
			this.tsmiDelete.Size = new System.Drawing.Size(118, 22);
			this.tsmiDelete.Text = "Löschen";
			this.tsmiDelete.Click += new System.EventHandler(this.DeleteMenuItemClick);
			// 
			// tbAusZiffer
			// 
			this.tbAusZiffer.Location = new System.Drawing.Point(94, 19);
			this.tbAusZiffer.Name = "tbAusZiffer";
			this.tbAusZiffer.Size = new System.Drawing.Size(290, 20);
			this.tbAusZiffer.TabIndex = 1;
			this.tbAusZiffer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AusschlussZifferTextBoxKeyDown);
			// 
			// gbGrundleistungen
			// 
			this.gbGrundleistungen.Controls.Add(this.btAddGrundleistung);
			this.gbGrundleistungen.Controls.Add(this.btSearchGrundGnr);
			this.gbGrundleistungen.Controls.Add(this.lbGrundBezugsraum);
			this.gbGrundleistungen.Controls.Add(this.lbGrundZiffer);
			this.gbGrundleistungen.Controls.Add(this.cxGrundBezugsraum);
			this.gbGrundleistungen.Controls.Add(this.lvGrundleistung);
			this.gbGrundleistungen.Controls.Add(this.tbGrundZiffer);
			this.gbGrundleistungen.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbGrundleistungen.Location = new System.Drawing.Point(3, 3);
			this.gbGrundleistungen.Name = "gbGrundleistungen";
			this.gbGrundleistungen.Size = new System.Drawing.Size(765, 208);
			this.gbGrundleistungen.TabIndex = 0;
			this.gbGrundleistungen.TabStop = false;
			this.gbGrundleistungen.Text = "Einschlüsse";
			// 
			// btAddGrundleistung
			// 
			this.btAddGrundleistung.Location = new System.Drawing.Point(390, 17);
			this.btAddGrundleistung.Name = "btAddGrundleistung";
			this.btAddGrundleistung.Size = new System.Drawing.Size(75, 23);
			this.btAddGrundleistung.TabIndex = 5;
			this.btAddGrundleistung.Text = "Hinzufügen";
			this.btAddGrundleistung.UseVisualStyleBackColor = true;
			this.btAddGrundleistung.Click += new System.EventHandler(this.AddGrundleistungButtonClick);
			// 
			// btSearchGrundGnr
			// 
			this.btSearchGrundGnr.Location = new System.Drawing.Point(489, 17);
			this.btSearchGrundGnr.Name = "btSearchGrundGnr";
			this.btSearchGrundGnr.Size = new System.Drawing.Size(75, 23);
			this.btSearchGrundGnr.TabIndex = 2;
			this.btSearchGrundGnr.Text = "Suche...";
			this.btSearchGrundGnr.UseVisualStyleBackColor = true;
			this.btSearchGrundGnr.Click += new System.EventHandler(this.SearchGrundGnrClick);
			// 
			// lbGrundBezugsraum
			// 
			this.lbGrundBezugsraum.AutoSize = true;
			this.lbGrundBezugsraum.Location = new System.Drawing.Point(6, 48);
			this.lbGrundBezugsraum.Name = "lbGrundBezugsraum";
			this.lbGrundBezugsraum.Size = new System.Drawing.Size(68, 13);
			this.lbGrundBezugsraum.TabIndex = 3;
			this.lbGrundBezugsraum.Text = "Bezugsraum:";
			// 
			// lbGrundZiffer
			// 
			this.lbGrundZiffer.AutoSize = true;
			this.lbGrundZiffer.Location = new System.Drawing.Point(6, 22);
			this.lbGrundZiffer.Name = "lbGrundZiffer";
			this.lbGrundZiffer.Size = new System.Drawing.Size(82, 13);
			this.lbGrundZiffer.TabIndex = 0;
			this.lbGrundZiffer.Text = "Einschlussziffer:";
			// 
			// cxGrundBezugsraum
			// 
			this.cxGrundBezugsraum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cxGrundBezugsraum.FormattingEnabled = true;
			this.cxGrundBezugsraum.Location = new System.Drawing.Point(94, 45);
			this.cxGrundBezugsraum.Name = "cxGrundBezugsraum";
			this.cxGrundBezugsraum.Size = new System.Drawing.Size(420, 21);
			this.cxGrundBezugsraum.TabIndex = 4;
			// 
			// lvGrundleistung
			// 
			this.lvGrundleistung.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colZiffer,
			this.colBezugsraum});
			this.lvGrundleistung.ContextMenuStrip = this.cmsManageZiffern;
			this.lvGrundleistung.FullRowSelect = true;
			this.lvGrundleistung.HideSelection = false;
			this.lvGrundleistung.Location = new System.Drawing.Point(9, 72);
			this.lvGrundleistung.Name = "lvGrundleistung";
			this.lvGrundleistung.Size = new System.Drawing.Size(750, 130);
			this.lvGrundleistung.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvGrundleistung.TabIndex = 6;
			this.lvGrundleistung.UseCompatibleStateImageBehavior = false;
			this.lvGrundleistung.View = System.Windows.Forms.View.Details;
			this.lvGrundleistung.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListViewMouseDown);
			// 
			// colZiffer
			// 
			this.colZiffer.Text = "Ziffer";
			this.colZiffer.Width = 200;
			// 
			// colBezugsraum
			// 
			this.colBezugsraum.Text = "Bezugsraum";
			this.colBezugsraum.Width = 400;
			// 
			// tbGrundZiffer
			// 
			this.tbGrundZiffer.Location = new System.Drawing.Point(94, 19);
			this.tbGrundZiffer.Name = "tbGrundZiffer";
			this.tbGrundZiffer.Size = new System.Drawing.Size(290, 20);
			this.tbGrundZiffer.TabIndex = 1;
			this.tbGrundZiffer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrundleistungZifferTextBoxKeyDown);
			// 
			// lbFK5001Des
			// 
			this.lbFK5001Des.AutoSize = true;
			this.lbFK5001Des.Location = new System.Drawing.Point(640, 6);
			this.lbFK5001Des.Name = "lbFK5001Des";
			this.lbFK5001Des.Size = new System.Drawing.Size(70, 13);
			this.lbFK5001Des.TabIndex = 0;
			this.lbFK5001Des.Text = "Eigene Ziffer:";
			// 
			// tbFK5001
			// 
			this.tbFK5001.Location = new System.Drawing.Point(716, 3);
			this.tbFK5001.Name = "tbFK5001";
			this.tbFK5001.Size = new System.Drawing.Size(60, 20);
			this.tbFK5001.TabIndex = 1;
			this.tbFK5001.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZifferTextBoxKeyDown);
			this.tbFK5001.Validating += new System.ComponentModel.CancelEventHandler(this.ZifferTextBoxValidating);
			// 
			// CustomizedZifferDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(805, 690);
			this.Name = "CustomizedZifferDialog";
			this.Text = "Neue Leistungsziffer anlegen";
			this.Load += new System.EventHandler(this.CustomizedZifferDialog_Load);
			this.Controls.SetChildIndex(this.ContentPanel, 0);
			this.ContentPanel.ResumeLayout(false);
			this.ContentPanel.PerformLayout();
			this.tcCustomization.ResumeLayout(false);
			this.tpZiffer.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.gbBewertung.ResumeLayout(false);
			this.gbBewertung.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tpRules.ResumeLayout(false);
			this.gbAusschluss.ResumeLayout(false);
			this.gbAusschluss.PerformLayout();
			this.cmsManageZiffern.ResumeLayout(false);
			this.gbGrundleistungen.ResumeLayout(false);
			this.gbGrundleistungen.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lbFK5001Des;
		private System.Windows.Forms.TabControl tcCustomization;
		private System.Windows.Forms.TabPage tpZiffer;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox tbKurztext;
		private System.Windows.Forms.TextBox tbQuittungstext;
		private System.Windows.Forms.Label lbKurztext;
		private System.Windows.Forms.Label lbBewertung;
		private System.Windows.Forms.GroupBox gbBewertung;
		private System.Windows.Forms.ComboBox cxBewertung;
		private System.Windows.Forms.ComboBox cxGebuehrenordnung;
		private System.Windows.Forms.Label lbQuittungstext;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox cxMaxAgeUnit;
		private System.Windows.Forms.Label lbGender;
		private System.Windows.Forms.Label lbMaxAge;
		private System.Windows.Forms.TextBox tbMaxAge;
		private System.Windows.Forms.TextBox tbMinAge;
		private System.Windows.Forms.ComboBox cxMinAgeUnit;
		private System.Windows.Forms.Label lbMinAge;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox cxZusatzType;
		private System.Windows.Forms.Label lbZiffernzusatz;
		private System.Windows.Forms.TextBox tbAnzahlBedingung;
		private System.Windows.Forms.Label lbAnzahlBedingung;
		private System.Windows.Forms.RadioButton rbUndefined;
		private System.Windows.Forms.RadioButton rbFemale;
		private System.Windows.Forms.RadioButton rbMale;
		private System.Windows.Forms.CheckBox cbBerichtspflicht;
		private System.Windows.Forms.CheckBox cbGenehmigungspflicht;
		private System.Windows.Forms.TextBox tbBewertung;
		private System.Windows.Forms.TextBox tbZeitbedarf;
		private System.Windows.Forms.TextBox tbPruefzeit;
		private System.Windows.Forms.ComboBox cxPruefzeitProfil;
		private System.Windows.Forms.Label lbZeitbedarf;
		private System.Windows.Forms.Label lbPruefzeit;
		private System.Windows.Forms.ComboBox cxCategory;
		private System.Windows.Forms.Label lbCategory;
		private System.Windows.Forms.Label lbProfilart;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckedListBox clxZusaetze;
		private System.Windows.Forms.TextBox tbFK5001;
		private System.Windows.Forms.TabPage tpRules;
		private System.Windows.Forms.GroupBox gbAusschluss;
		private System.Windows.Forms.GroupBox gbGrundleistungen;
		private System.Windows.Forms.Label lbGrundBezugsraum;
		private System.Windows.Forms.Label lbGrundZiffer;
		private System.Windows.Forms.ComboBox cxGrundBezugsraum;
		private System.Windows.Forms.ListView lvGrundleistung;
		private System.Windows.Forms.TextBox tbGrundZiffer;
		private System.Windows.Forms.Label lbAusBezugsraum;
		private System.Windows.Forms.Label lbAusZiffer;
		private System.Windows.Forms.ComboBox cxAusBezugraum;
		private System.Windows.Forms.TextBox tbAusZiffer;
		private System.Windows.Forms.Button btSearchAusGnr;
		private System.Windows.Forms.Button btSearchGrundGnr;
		private System.Windows.Forms.Button btAddAusschluss;
		private System.Windows.Forms.Button btAddGrundleistung;
		private System.Windows.Forms.ListView lvAusschluss;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader colZiffer;
		private System.Windows.Forms.ColumnHeader colBezugsraum;
		private System.Windows.Forms.ContextMenuStrip cmsManageZiffern;
		private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
		private System.Windows.Forms.CheckBox cbAbrechenbar;
		private System.Windows.Forms.Button btnInfoAccountable;
		private Dorrezo.Evlerio.Client.UI.SortedListView lvBedingungAnzahl;
		private System.Windows.Forms.ColumnHeader MinAlter;
		private System.Windows.Forms.ColumnHeader MinAlterDefinition;
		private System.Windows.Forms.ColumnHeader MaxAlter;
		private System.Windows.Forms.ColumnHeader MaxAlterDefinition;
		private System.Windows.Forms.ColumnHeader AnzahlBezugsraum;
		private System.Windows.Forms.ColumnHeader Anzahl;
		private System.Windows.Forms.Label lbAnzBezRaum;
		private System.Windows.Forms.TextBox tbAnzahlBezugsraum;
		private System.Windows.Forms.ComboBox cxAnzahlBezugsRaum;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbMaxAlter;
		private System.Windows.Forms.ComboBox cxMaxAlter;
		private System.Windows.Forms.TextBox tbMinAlter;
		private System.Windows.Forms.ComboBox cxMinAlter;
		private System.Windows.Forms.Button pbAcceptChanges;
		private System.Windows.Forms.Button pbNewAnzahlBedingung;
	}
}
