namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement
{
  partial class WeldelorView
  {
    private void InitializeComponent()
    {
      this._ResultListView = new Dorrezo.Evlerio.Client.UI.SortedListView();
      this._IsCustomColumn = new System.Windows.Forms.ColumnHeader();
      this._ZifferColumn = new System.Windows.Forms.ColumnHeader();
      this._DescriptionColumn = new System.Windows.Forms.ColumnHeader();
      this._ValueColumn = new System.Windows.Forms.ColumnHeader();
      this.cbContracts = new System.Windows.Forms.ComboBox();
      this._LblContract = new System.Windows.Forms.Label();
      this.cbCareProviders = new System.Windows.Forms.ComboBox();
      this.lbCareProvider = new System.Windows.Forms.Label();
      this.gbSettings.SuspendLayout();
      this.pnContent.SuspendLayout();
      this.pnResult.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbSettings
      // 
      this.gbSettings.Controls.Add(this.cbCareProviders);
      this.gbSettings.Controls.Add(this.lbCareProvider);
      this.gbSettings.Controls.Add(this.cbContracts);
      this.gbSettings.Controls.Add(this._LblContract);
      this.gbSettings.Size = new System.Drawing.Size(843, 127);
      this.gbSettings.Controls.SetChildIndex(this._LblContract, 0);
      this.gbSettings.Controls.SetChildIndex(this.cbContracts, 0);
      this.gbSettings.Controls.SetChildIndex(this.lbCareProvider, 0);
      this.gbSettings.Controls.SetChildIndex(this.cbCareProviders, 0);
      // 
      // pnContent
      // 
      this.pnContent.Size = new System.Drawing.Size(851, 462);
      // 
      // pnResult
      // 
      this.pnResult.Controls.Add(this._ResultListView);
      this.pnResult.Size = new System.Drawing.Size(843, 305);
      // 
      // _ResultListView
      // 
      this._ResultListView.AutoSizeLastColumn = false;
      this._ResultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this._IsCustomColumn,
                        this._ZifferColumn,
                        this._DescriptionColumn,
                        this._ValueColumn});
      this._ResultListView.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ResultListView.FullRowSelect = true;
      this._ResultListView.GridLines = true;
      this._ResultListView.HideSelection = false;
      this._ResultListView.Location = new System.Drawing.Point(1, 1);
      this._ResultListView.MultiSelect = false;
      this._ResultListView.Name = "_ResultListView";
      this._ResultListView.Size = new System.Drawing.Size(841, 303);
      this._ResultListView.TabIndex = 7;
      this._ResultListView.UseCompatibleStateImageBehavior = false;
      this._ResultListView.View = System.Windows.Forms.View.Details;
      this._ResultListView.CustomDrawSubItem += new Dorrezo.Evlerio.Client.UI.LVCustomDrawSubItemEventHandler(this.ResultListViewCustomDrawSubItem);
      this._ResultListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ResultListViewColumnClick);
      this._ResultListView.SelectedIndexChanged += new System.EventHandler(this.ResultListViewSelectedIndexChanged);
      this._ResultListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ResultListViewMouseDoubleClick);
      // 
      // _IsCustomColumn
      // 
      this._IsCustomColumn.Text = "Eigene Ziffer";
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
      // cbContracts
      // 
      this.cbContracts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbContracts.FormattingEnabled = true;
      this.cbContracts.Location = new System.Drawing.Point(57, 91);
      this.cbContracts.Name = "cbContracts";
      this.cbContracts.Size = new System.Drawing.Size(330, 21);
      this.cbContracts.TabIndex = 6;
      // 
      // _LblContract
      // 
      this._LblContract.AutoSize = true;
      this._LblContract.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this._LblContract.Location = new System.Drawing.Point(0, 94);
      this._LblContract.Name = "_LblContract";
      this._LblContract.Size = new System.Drawing.Size(44, 13);
      this._LblContract.TabIndex = 5;
      this._LblContract.Text = "&Vertrag:";
      // 
      // cbCareProviders
      // 
      this.cbCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbCareProviders.DropDownWidth = 347;
      this.cbCareProviders.FormattingEnabled = true;
      this.cbCareProviders.Location = new System.Drawing.Point(57, 64);
      this.cbCareProviders.Name = "cbCareProviders";
      this.cbCareProviders.Size = new System.Drawing.Size(330, 21);
      this.cbCareProviders.TabIndex = 4;
      this.cbCareProviders.SelectedIndexChanged += new System.EventHandler(this.cbCareProviders_SelectedIndexChanged);
      // 
      // lbCareProvider
      // 
      this.lbCareProvider.AutoSize = true;
      this.lbCareProvider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lbCareProvider.Location = new System.Drawing.Point(0, 67);
      this.lbCareProvider.Name = "lbCareProvider";
      this.lbCareProvider.Size = new System.Drawing.Size(58, 13);
      this.lbCareProvider.TabIndex = 3;
      this.lbCareProvider.Text = "Behandler:";
      // 
      // WeldelorView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "WeldelorView";
      this.Size = new System.Drawing.Size(851, 462);
      this.gbSettings.ResumeLayout(false);
      this.gbSettings.PerformLayout();
      this.pnContent.ResumeLayout(false);
      this.pnContent.PerformLayout();
      this.pnResult.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private Dorrezo.Evlerio.Client.UI.SortedListView _ResultListView;

    private System.Windows.Forms.ColumnHeader _IsCustomColumn;

    private System.Windows.Forms.ColumnHeader _ZifferColumn;

    private System.Windows.Forms.ColumnHeader _DescriptionColumn;

    private System.Windows.Forms.ComboBox cbContracts;

    private System.Windows.Forms.Label _LblContract;

    private System.Windows.Forms.ComboBox cbCareProviders;

    private System.Windows.Forms.Label lbCareProvider;

    private System.Windows.Forms.ColumnHeader _ValueColumn;
  }
}
