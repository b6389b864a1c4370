#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;

#endregion

namespace Dorrezo.Evlerio.Module.Lab.Phr
{
	/// <summary>
	/// Summary description for PhrFindingUC.
	/// </summary>
	[ToolboxItem(false)]
	public class PhrFindingUC : UserControl
	{
		#region Variables

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion Variables

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PhrFindingUC"/> class.
		/// </summary>
		/// <param name="anforderungsIdent">The anforderNo.</param>
		/// <param name="orderDate">The order date.</param>
		/// <param name="labName">Name of the lab.</param>
		/// <param name="finding">The finding.</param>
		public PhrFindingUC(string anforderungsIdent, string orderDate, string labName, Beo.Lab.Finding finding)
		{
		    InitializeComponent();

			_lblAnforderungsIdentValue.Text = anforderungsIdent;
		    this._OrderDateValue.Text = orderDate;
		    this._lblFindingTypeValue.Text = finding.FindingTypeDisplayValueLong;
		    this._lblLabNameValue.Text = labName;

            ShowResultData(finding);
		}


	    #endregion Constructors

		#region Methods


        /// <summary>
        /// Shows the result data.
        /// </summary>
        /// <param name="finding">The finding.</param>
        private void ShowResultData(Beo.Lab.Finding finding)
        {
            UI.LDTImport.GridDisplayObjects.GridBuilder gridBuilder = new UI.LDTImport.GridDisplayObjects.PhrGridBuilder(_grdFindings);

            System.Collections.Generic.List<Beo.Lab.Finding> listOfFindings = new System.Collections.Generic.List<Beo.Lab.Finding>(1);
            listOfFindings.Add(finding);

            gridBuilder.CreateDataSource(listOfFindings, this);

            Infragistics.Win.UltraWinGrid.UltraGridBand band =
                _grdFindings.DisplayLayout.Bands[0];

            // Hide the ResultSeqNr column (not sure where else to put the code).
            band.Columns["ResultSeqNr"].Hidden = true;

            band.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            band.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.HeadersOnly;

            // Set proper order of columns.
            band.Columns["ResultSeqNr"].Header.VisiblePosition = 0;
            band.Columns["TestIdent"].Header.VisiblePosition = 1;
            band.Columns["TestDescription"].Header.VisiblePosition = 2;
            band.Columns["ResultDescription"].Header.VisiblePosition = 3;
            band.Columns["UnitOfMeasure"].Header.VisiblePosition = 4;
            band.Columns["References"].Header.VisiblePosition = 5;
            band.Columns["BoundaryValueIndicator"].Header.VisiblePosition = 6;
            band.Columns["TestInformation"].Header.VisiblePosition = 7;

            // Restore column order.
            Client.Tools.GridHelper.SetColumnHeaderOrder(PhrSettingsKey + AppRuntime.GetWorkStationName() + PhrSettingsSearchResultGridHeaderOrderKey,
                World.Instance.CurrentUser.ID, band.Columns);

            // Set texts.

            band.Columns["TestIdent"].Header.Caption = "Test-Ident";
            band.Columns["TestDescription"].Header.Caption = "Beschreibung";
            band.Columns["ResultDescription"].Header.Caption = "Ergebnis";
            band.Columns["UnitOfMeasure"].Header.Caption = "Einheit";
            band.Columns["References"].Header.Caption = "Norm-/Referenzwert";
            band.Columns["BoundaryValueIndicator"].Header.Caption = "Grenzwertindikator";
            band.Columns["TestInformation"].Header.Caption = "Testbezogener Hinweis";

            band.Columns["TestDescription"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            band.Columns["ResultDescription"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            band.Columns["References"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            band.Columns["TestInformation"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;

            // Make all columns read-only and select the whole row on a click.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in band.Columns)
            {
                column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                column.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            }

            _grdFindings.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            
            // Finally hide the columns in the grid that are not supposed to be visible.
            gridBuilder.HideViewSpecificColumns();

            gridBuilder.Sort();
        }


        #endregion Methods


        #region Events

		private void _grdFindings_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
            UI.LDTImport.GridHelper.HandleOutOfRangeValues(e.Row);
            UI.LDTImport.GridHelper.SetFontForValues(e.Row);
		}

		private void _grdFindings_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;

		    e.Layout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
		}

        private void _grdFindings_AfterColPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs e)
        {
			// Save column order.
            Client.Tools.GridHelper.SaveColumnHeaderOrder(PhrSettingsKey + AppRuntime.GetWorkStationName() + PhrSettingsSearchResultGridHeaderOrderKey,
                World.Instance.CurrentUser.ID, _grdFindings.DisplayLayout.Bands[0].Columns);
        }

		#endregion Events

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DOResult", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResultSeqNr");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TestIdent");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TestDescription");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResultDescription", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitOfMeasure");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("References");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BoundaryValueIndicator");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TestInformation");

			this._grdFindings = new Infragistics.Win.UltraWinGrid.UltraGrid();

			this._gbOrderFindingData = new System.Windows.Forms.GroupBox();

			this._pnlGridContainer = new System.Windows.Forms.Panel();

			this._lblLabNameValue = new System.Windows.Forms.Label();

			this._lblFindingTypeValue = new System.Windows.Forms.Label();

			this._lblLabName = new System.Windows.Forms.Label();

			this._lblFindingType = new System.Windows.Forms.Label();

			this._OrderDateValue = new System.Windows.Forms.Label();

			this._lblAnforderungsIdentValue = new System.Windows.Forms.Label();

			this._lblOrderDate = new System.Windows.Forms.Label();

			this._lblAnforderungsIdent = new System.Windows.Forms.Label();

			((System.ComponentModel.ISupportInitialize)(this._grdFindings)).BeginInit();
			this._gbOrderFindingData.SuspendLayout();
			this._pnlGridContainer.SuspendLayout();
			this.SuspendLayout();

            // 
            // _gbOrderFindingData
            // 
            this._gbOrderFindingData.Anchor =
                ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this._gbOrderFindingData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._gbOrderFindingData.Controls.Add(this._lblLabNameValue);
            this._gbOrderFindingData.Controls.Add(this._lblFindingTypeValue);
            this._gbOrderFindingData.Controls.Add(this._lblLabName);
            this._gbOrderFindingData.Controls.Add(this._lblFindingType);
            this._gbOrderFindingData.Controls.Add(this._OrderDateValue);
            this._gbOrderFindingData.Controls.Add(this._lblAnforderungsIdentValue);
            this._gbOrderFindingData.Controls.Add(this._lblOrderDate);
            this._gbOrderFindingData.Controls.Add(this._lblAnforderungsIdent);
            this._gbOrderFindingData.Location = new System.Drawing.Point(3, 3);
            this._gbOrderFindingData.Name = "_gbOrderFindingData";
            this._gbOrderFindingData.Size = new System.Drawing.Size(715, 58);
            this._gbOrderFindingData.TabIndex = 0;
            this._gbOrderFindingData.TabStop = false;
            this._gbOrderFindingData.Text = "Laborauftrag";

            // 
            // _lblLabNameValue
            // 
            this._lblLabNameValue.Location = new System.Drawing.Point(261, 36);
            this._lblLabNameValue.Name = "_lblLabNameValue";
            this._lblLabNameValue.Size = new System.Drawing.Size(371, 13);
            this._lblLabNameValue.TabIndex = 7;
            this._lblLabNameValue.Text = "Wert";

            // 
            // _lblFindingTypeValue
            // 
            this._lblFindingTypeValue.Location = new System.Drawing.Point(261, 18);
            this._lblFindingTypeValue.Name = "_lblFindingTypeValue";
            this._lblFindingTypeValue.Size = new System.Drawing.Size(81, 13);
            this._lblFindingTypeValue.TabIndex = 6;
            this._lblFindingTypeValue.Text = "Wert";

            // 
            // _lblLabName
            // 
            this._lblLabName.AutoSize = true;
            this._lblLabName.Location = new System.Drawing.Point(199, 36);
            this._lblLabName.Name = "_lblLabName";
            this._lblLabName.Size = new System.Drawing.Size(37, 13);
            this._lblLabName.TabIndex = 5;
            this._lblLabName.Text = "Labor:";

            // 
            // _lblFindingType
            // 
            this._lblFindingType.AutoSize = true;
            this._lblFindingType.Location = new System.Drawing.Point(199, 18);
            this._lblFindingType.Name = "_lblFindingType";
            this._lblFindingType.Size = new System.Drawing.Size(56, 13);
            this._lblFindingType.TabIndex = 4;
            this._lblFindingType.Text = "Befundart:";

            // 
            // _OrderDateValue
            // 
            this._OrderDateValue.Location = new System.Drawing.Point(112, 36);
            this._OrderDateValue.Name = "_OrderDateValue";
            this._OrderDateValue.Size = new System.Drawing.Size(81, 13);
            this._OrderDateValue.TabIndex = 3;
            this._OrderDateValue.Text = "Wert";

            // 
            // _lblAnforderungsIdentValue
            // 
            this._lblAnforderungsIdentValue.Location = new System.Drawing.Point(112, 18);
            this._lblAnforderungsIdentValue.Name = "_lblAnforderungsIdentValue";
            this._lblAnforderungsIdentValue.Size = new System.Drawing.Size(81, 13);
            this._lblAnforderungsIdentValue.TabIndex = 2;
            this._lblAnforderungsIdentValue.Text = "Wert";

            // 
            // _lblOrderDate
            // 
            this._lblOrderDate.AutoSize = true;
            this._lblOrderDate.Location = new System.Drawing.Point(6, 36);
            this._lblOrderDate.Name = "_lblOrderDate";
            this._lblOrderDate.Size = new System.Drawing.Size(78, 13);
            this._lblOrderDate.TabIndex = 1;
            this._lblOrderDate.Text = "Auftragsdatum:";

            // 
            // _lblAnforderungsIdent
            // 
            this._lblAnforderungsIdent.AutoSize = true;
            this._lblAnforderungsIdent.Location = new System.Drawing.Point(6, 18);
            this._lblAnforderungsIdent.Name = "_lblAnforderungsIdent";
            this._lblAnforderungsIdent.Size = new System.Drawing.Size(100, 13);
            this._lblAnforderungsIdent.TabIndex = 0;
            this._lblAnforderungsIdent.Text = "Anforderungs-Ident:";

            // 
            // _pnlGridContainer
            // 
            this._pnlGridContainer.Anchor =
                ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this._pnlGridContainer.AutoScroll = true;
            this._pnlGridContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlGridContainer.Controls.Add(this._grdFindings);
            this._pnlGridContainer.Location = new System.Drawing.Point(3, 67);
            this._pnlGridContainer.Name = "_pnlGridContainer";
            this._pnlGridContainer.Size = new System.Drawing.Size(715, 123);
            this._pnlGridContainer.TabIndex = 1;

            // 
            // _grdFindings
            // 
            this._grdFindings.DisplayLayout.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this._grdFindings.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn1,
				ultraGridColumn2,
				ultraGridColumn3,
				ultraGridColumn4,
				ultraGridColumn5,
				ultraGridColumn6,
				ultraGridColumn7,
				ultraGridColumn8});
			this._grdFindings.DisplayLayout.BandsSerializer.Add(ultraGridBand1);

			// 
            // _grdFindings
            // 
            this._grdFindings.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;            
			
            this._grdFindings.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this._grdFindings.DisplayLayout.GroupByBox.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this._grdFindings.DisplayLayout.GroupByBox.Appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this._grdFindings.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this._grdFindings.DisplayLayout.GroupByBox.Appearance.BorderColor = System.Drawing.SystemColors.Window;
			this._grdFindings.DisplayLayout.GroupByBox.BandLabelAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
			this._grdFindings.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._grdFindings.DisplayLayout.GroupByBox.Hidden = true;
			this._grdFindings.DisplayLayout.GroupByBox.PromptAppearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this._grdFindings.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = System.Drawing.SystemColors.Control;
			this._grdFindings.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			this._grdFindings.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
			this._grdFindings.DisplayLayout.MaxColScrollRegions = 1;
			this._grdFindings.DisplayLayout.MaxRowScrollRegions = 1;
			this._grdFindings.DisplayLayout.Override.ActiveCellAppearance.BackColor = System.Drawing.SystemColors.Window;
			this._grdFindings.DisplayLayout.Override.ActiveCellAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this._grdFindings.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.LightGray;
			this._grdFindings.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this._grdFindings.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this._grdFindings.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this._grdFindings.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this._grdFindings.DisplayLayout.Override.CardAreaAppearance.BackColor = System.Drawing.SystemColors.Window;
			this._grdFindings.DisplayLayout.Override.CellAppearance.BorderColor = System.Drawing.Color.Silver;
			this._grdFindings.DisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this._grdFindings.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this._grdFindings.DisplayLayout.Override.CellPadding = 0;
			this._grdFindings.DisplayLayout.Override.GroupByRowAppearance.BackColor = System.Drawing.SystemColors.Control;
			this._grdFindings.DisplayLayout.Override.GroupByRowAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this._grdFindings.DisplayLayout.Override.GroupByRowAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			this._grdFindings.DisplayLayout.Override.GroupByRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			this._grdFindings.DisplayLayout.Override.GroupByRowAppearance.BorderColor = System.Drawing.SystemColors.Window;
			this._grdFindings.DisplayLayout.Override.HeaderAppearance.TextHAlignAsString = "Left";
			this._grdFindings.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this._grdFindings.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this._grdFindings.DisplayLayout.Override.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
			this._grdFindings.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.Silver;
			this._grdFindings.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this._grdFindings.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = System.Drawing.SystemColors.ControlLight;
			this._grdFindings.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this._grdFindings.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this._grdFindings.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this._grdFindings.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grdFindings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._grdFindings.Location = new System.Drawing.Point(0, 0);
			this._grdFindings.Name = "_grdFindings";
			this._grdFindings.Size = new System.Drawing.Size(715, 123);
			this._grdFindings.TabIndex = 1;
			this._grdFindings.Text = "ultraGrid1";
            
			// 
			// _grdFindings
			//
			this._grdFindings.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this._grdFindings_InitializeLayout);
			this._grdFindings.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this._grdFindings_InitializeRow);
			this._grdFindings.AfterColPosChanged +=
                new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this._grdFindings_AfterColPosChanged);
			    
			// 
			// PhrFindingUC
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this._pnlGridContainer);
			this.Controls.Add(this._gbOrderFindingData);
			this.Name = "PhrFindingUC";
			this.Size = new System.Drawing.Size(721, 190);
			this._gbOrderFindingData.ResumeLayout(false);
			this._gbOrderFindingData.PerformLayout();
			this._pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grdFindings)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code

		#region Fields

		private const string PhrSettingsKey = "/PhrFindingView/ComputerName/";
		private const string PhrSettingsSearchResultGridHeaderOrderKey = "/";

		private Infragistics.Win.UltraWinGrid.UltraGrid _grdFindings;

		private GroupBox _gbOrderFindingData;
        private Panel _pnlGridContainer;
        private Label _lblLabNameValue;
		private Label _lblFindingTypeValue;
		private Label _lblLabName;
		private Label _lblFindingType;
		private Label _OrderDateValue;
		private Label _lblAnforderungsIdentValue;
		private Label _lblOrderDate;
		private Label _lblAnforderungsIdent;


		#endregion Fields
	}
}
