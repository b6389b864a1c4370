namespace Dorrezo.Evlerio.Module.Lab
{
    partial class OrderSearchUC
    {
        private System.ComponentModel.IContainer components;
        private Dorrezo.Evlerio.Client.UI.SortedListView _lvSearchResults;
        private System.Windows.Forms.ColumnHeader _chFindingType;
        private System.Windows.Forms.ColumnHeader _chOrderDate;
        private System.Windows.Forms.ColumnHeader _chOrderIdent;
        private System.Windows.Forms.ColumnHeader _chLabShortKey;
        private System.Windows.Forms.ColumnHeader _chName;
        private System.Windows.Forms.ColumnHeader _chSurname;
        private System.Windows.Forms.ColumnHeader _chBirthDate;
        private System.Windows.Forms.ColumnHeader _chMedicator;
        private System.Windows.Forms.ToolTip _toolTip;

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
            this.components = new System.ComponentModel.Container();
            this._lvSearchResults = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this._chFindingType = new System.Windows.Forms.ColumnHeader();
            this._chOrderDate = new System.Windows.Forms.ColumnHeader();
            this._chOrderIdent = new System.Windows.Forms.ColumnHeader();
            this._chLabShortKey = new System.Windows.Forms.ColumnHeader();
            this._chName = new System.Windows.Forms.ColumnHeader();
            this._chSurname = new System.Windows.Forms.ColumnHeader();
            this._chBirthDate = new System.Windows.Forms.ColumnHeader();
            this._chMedicator = new System.Windows.Forms.ColumnHeader();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _lvSearchResults
            // 
            this._lvSearchResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chFindingType,
            this._chOrderDate,
            this._chOrderIdent,
            this._chLabShortKey,
            this._chName,
            this._chSurname,
            this._chBirthDate,
            this._chMedicator});
            this._lvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvSearchResults.FullRowSelect = true;
            this._lvSearchResults.GridLines = true;
            this._lvSearchResults.HideSelection = false;
            this._lvSearchResults.Location = new System.Drawing.Point(0, 0);
            this._lvSearchResults.Name = "_lvSearchResults";
            this._lvSearchResults.ShowItemToolTips = true;
            this._lvSearchResults.Size = new System.Drawing.Size(800, 203);
            this._lvSearchResults.TabIndex = 2;
            this._lvSearchResults.UseCompatibleStateImageBehavior = false;
            this._lvSearchResults.View = System.Windows.Forms.View.Details;
            this._lvSearchResults.LeftDoubleClick += new System.EventHandler(this._lvSearchResults_LeftDoubleClick);
            this._lvSearchResults.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this._lvSearchResults_ColumnWidthChanged);
            this._lvSearchResults.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this._lvSearchResults_ItemMouseHover);
            this._lvSearchResults.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this._lvSearchResults_ItemSelectionChanged);
            // 
            // _chFindingType
            // 
            this._chFindingType.Text = "Befundarten";
            this._chFindingType.Width = 113;
            // 
            // _chOrderDate
            // 
            this._chOrderDate.Text = "Auftragsdatum";
            this._chOrderDate.Width = 87;
            // 
            // _chOrderIdent
            // 
            this._chOrderIdent.Text = "Anforderungs-Ident";
            this._chOrderIdent.Width = 104;
            // 
            // _chLabShortKey
            // 
            this._chLabShortKey.Text = "Labor-Kürzel";
            this._chLabShortKey.Width = 102;
            // 
            // _chName
            // 
            this._chName.Text = "Name";
            this._chName.Width = 106;
            // 
            // _chSurname
            // 
            this._chSurname.Text = "Vorname";
            this._chSurname.Width = 93;
            // 
            // _chBirthDate
            // 
            this._chBirthDate.Text = "Geburtsdatum";
            this._chBirthDate.Width = 88;
            // 
            // _chMedicator
            // 
            this._chMedicator.Text = "Behandler";
            this._chMedicator.Width = 99;
            // 
            // OrderSearchUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._lvSearchResults);
            this.Name = "OrderSearchUC";
            this.Size = new System.Drawing.Size(800, 203);
            this.ResumeLayout(false);
        }
    }
}
