namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement
{
  partial class EbmView
  {
    private void InitializeComponent()
    {
      this._ResultListView = new Dorrezo.Evlerio.Client.UI.SortedListView();
      this._IsCustomColumn = new System.Windows.Forms.ColumnHeader();
      this._ZifferColumn = new System.Windows.Forms.ColumnHeader();
      this._DescriptionColumn = new System.Windows.Forms.ColumnHeader();
      this._ValueColumn = new System.Windows.Forms.ColumnHeader();
      this._PruefzeitColumn = new System.Windows.Forms.ColumnHeader();
      this._PruefzeitProfilColumn = new System.Windows.Forms.ColumnHeader();
      this._LockedColumn = new System.Windows.Forms.ColumnHeader();
      this._FachgruppenPanel = new System.Windows.Forms.Panel();
      this._AssignedFachgebieteRadioButton = new System.Windows.Forms.RadioButton();
      this._AllFachgebieteRadioButton = new System.Windows.Forms.RadioButton();
      this._CareProviderLabel = new System.Windows.Forms.Label();
      this._CareProviderComboBox = new System.Windows.Forms.ComboBox();
      this.gbSettings.SuspendLayout();
      this.pnContent.SuspendLayout();
      this.pnResult.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbSettings
      // 
      this.gbSettings.Controls.Add( this._CareProviderComboBox );
      this.gbSettings.Controls.Add( this._CareProviderLabel );
      this.gbSettings.Controls.Add( this._FachgruppenPanel );
      this.gbSettings.Controls.Add( this._AssignedFachgebieteRadioButton );
      this.gbSettings.Controls.Add( this._AllFachgebieteRadioButton );
      this.gbSettings.Size = new System.Drawing.Size( 843, 133 );
      this.gbSettings.Controls.SetChildIndex( this._AllFachgebieteRadioButton, 0 );
      this.gbSettings.Controls.SetChildIndex( this._AssignedFachgebieteRadioButton, 0 );
      this.gbSettings.Controls.SetChildIndex( this._FachgruppenPanel, 0 );
      this.gbSettings.Controls.SetChildIndex( this._CareProviderLabel, 0 );
      this.gbSettings.Controls.SetChildIndex( this._CareProviderComboBox, 0 );
      // 
      // pnContent
      // 
      this.pnContent.Size = new System.Drawing.Size( 851, 462 );
      // 
      // pnResult
      // 
      this.pnResult.Controls.Add( this._ResultListView );
      this.pnResult.Location = new System.Drawing.Point( 3, 136 );
      this.pnResult.Size = new System.Drawing.Size( 843, 299 );
      // 
      // _ResultListView
      // 
      this._ResultListView.AutoSizeLastColumn = false;
      this._ResultListView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this._IsCustomColumn,
            this._ZifferColumn,
            this._DescriptionColumn,
            this._ValueColumn,
            this._PruefzeitColumn,
            this._PruefzeitProfilColumn,
            this._LockedColumn} );
      this._ResultListView.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ResultListView.FullRowSelect = true;
      this._ResultListView.GridLines = true;
      this._ResultListView.HideSelection = false;
      this._ResultListView.Location = new System.Drawing.Point( 1, 1 );
      this._ResultListView.MultiSelect = false;
      this._ResultListView.Name = "_ResultListView";
      this._ResultListView.Size = new System.Drawing.Size( 841, 297 );
      this._ResultListView.TabIndex = 5;
      this._ResultListView.UseCompatibleStateImageBehavior = false;
      this._ResultListView.View = System.Windows.Forms.View.Details;
      this._ResultListView.CustomDrawSubItem += new Dorrezo.Evlerio.Client.UI.LVCustomDrawSubItemEventHandler( this.ResultListViewCustomDrawSubItem );
      this._ResultListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.ResultListViewColumnClick );
      this._ResultListView.SelectedIndexChanged += new System.EventHandler( this.ResultListViewSelectedIndexChanged );
      this._ResultListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ResultListViewMouseDoubleClick);
      // 
      // _IsCustomColumn
      // 
      this._IsCustomColumn.Text = "Eigene Ziffer";
      this._IsCustomColumn.Width = 68;
      // 
      // _ZifferColumn
      // 
      this._ZifferColumn.Text = "Ziffer";
      // 
      // _DescriptionColumn
      // 
      this._DescriptionColumn.Text = "Leistungstext";
      this._DescriptionColumn.Width = 365;
      // 
      // _ValueColumn
      // 
      this._ValueColumn.Text = "Wert";
      // 
      // _PruefzeitColumn
      // 
      this._PruefzeitColumn.Text = "Prüfzeit";
      // 
      // _PruefzeitProfilColumn
      // 
      this._PruefzeitProfilColumn.Text = "Profil";
      // 
      // _LockedColumn
      // 
      this._LockedColumn.Text = "Gesperrt";
      // 
      // _FachgruppenPanel
      // 
      this._FachgruppenPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._FachgruppenPanel.Location = new System.Drawing.Point(3, 64);
      this._FachgruppenPanel.Name = "_FachgruppenPanel";
      this._FachgruppenPanel.Size = new System.Drawing.Size(837, 66);
      this._FachgruppenPanel.TabIndex = 3;
      // 
      // _AssignedFachgebieteRadioButton
      // 
      this._AssignedFachgebieteRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._AssignedFachgebieteRadioButton.AutoSize = true;
      this._AssignedFachgebieteRadioButton.Checked = true;
      this._AssignedFachgebieteRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this._AssignedFachgebieteRadioButton.Location = new System.Drawing.Point( 691, 15 );
      this._AssignedFachgebieteRadioButton.Name = "_AssignedFachgebieteRadioButton";
      this._AssignedFachgebieteRadioButton.Size = new System.Drawing.Size( 146, 17 );
      this._AssignedFachgebieteRadioButton.TabIndex = 4;
      this._AssignedFachgebieteRadioButton.TabStop = true;
      this._AssignedFachgebieteRadioButton.Text = "zugeordnete Fachgebiete";
      this._AssignedFachgebieteRadioButton.UseVisualStyleBackColor = true;
      this._AssignedFachgebieteRadioButton.CheckedChanged += new System.EventHandler( this.AssignedFachgebieteRadioButtonCheckedChanged );
      // 
      // _AllFachgebieteRadioButton
      // 
      this._AllFachgebieteRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._AllFachgebieteRadioButton.AutoSize = true;
      this._AllFachgebieteRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this._AllFachgebieteRadioButton.Location = new System.Drawing.Point( 691, 38 );
      this._AllFachgebieteRadioButton.Name = "_AllFachgebieteRadioButton";
      this._AllFachgebieteRadioButton.Size = new System.Drawing.Size( 103, 17 );
      this._AllFachgebieteRadioButton.TabIndex = 5;
      this._AllFachgebieteRadioButton.Text = "alle Fachgebiete";
      this._AllFachgebieteRadioButton.UseVisualStyleBackColor = true;
      // 
      // _CareProviderLabel
      // 
      this._CareProviderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._CareProviderLabel.AutoSize = true;
      this._CareProviderLabel.Location = new System.Drawing.Point( 393, 17 );
      this._CareProviderLabel.Name = "_CareProviderLabel";
      this._CareProviderLabel.Size = new System.Drawing.Size( 58, 13 );
      this._CareProviderLabel.TabIndex = 10;
      this._CareProviderLabel.Text = "Behandler:";
      // 
      // _CareProviderComboBox
      // 
      this._CareProviderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._CareProviderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._CareProviderComboBox.FormattingEnabled = true;
      this._CareProviderComboBox.Location = new System.Drawing.Point( 457, 15 );
      this._CareProviderComboBox.Name = "_CareProviderComboBox";
      this._CareProviderComboBox.Size = new System.Drawing.Size( 216, 21 );
      this._CareProviderComboBox.TabIndex = 11;
      this._CareProviderComboBox.SelectedIndexChanged += new System.EventHandler( this.CareProviderComboBoxSelectedIndexChanged );
      // 
      // EbmView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.Name = "EbmView";
      this.Size = new System.Drawing.Size( 851, 462 );
      this.gbSettings.ResumeLayout( false );
      this.gbSettings.PerformLayout();
      this.pnContent.ResumeLayout( false );
      this.pnContent.PerformLayout();
      this.pnResult.ResumeLayout( false );
      this.ResumeLayout( false );

    }

    private Dorrezo.Evlerio.Client.UI.SortedListView _ResultListView;
    private System.Windows.Forms.ColumnHeader _IsCustomColumn;
    private System.Windows.Forms.ColumnHeader _ZifferColumn;
    private System.Windows.Forms.ColumnHeader _DescriptionColumn;
    private System.Windows.Forms.ColumnHeader _ValueColumn;
    private System.Windows.Forms.ColumnHeader _PruefzeitColumn;
    private System.Windows.Forms.ColumnHeader _PruefzeitProfilColumn;
    private System.Windows.Forms.Panel _FachgruppenPanel;
    private System.Windows.Forms.RadioButton _AssignedFachgebieteRadioButton;
    private System.Windows.Forms.RadioButton _AllFachgebieteRadioButton;
    private System.Windows.Forms.Label _CareProviderLabel;
    private System.Windows.Forms.ComboBox _CareProviderComboBox;
    private System.Windows.Forms.ColumnHeader _LockedColumn;
  }
}
