// Stand-in for the Infragistics.Win.UltraWinGrid assembly: the display settings of the grid, its
// bands and columns that the designer files set, written from this project's callers. Settings the
// plain DataGridView has are passed on to it; the others are kept for the callers that read them.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
    public enum MergedCellStyle { Default, Never, Always, OnlyWhenSorted }
    public enum MergedCellContentArea { Default, VirtualRect, VirtualRectWithoutMergedCells, VisibleRect }
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, FixedAddRowOnTop, FixedAddRowOnBottom }
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum RowLayoutSizing { Default, None, Horizontal, Vertical, Both }
    public enum LabelPosition { Default, None, Top, Bottom, Left, Right, LabelOnly }
    public enum ColumnSizingArea { Default, HeadersOnly, CellsOnly, EntireColumn }
    public enum RowSizingArea { Default, RowSelectorsOnly, RowBordersOnly, EntireRow }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
    public enum RowConnectorStyle { Default, None, Dotted, Dashed, Solid, Inset, Raised }
    public enum RowSelectorHeaderStyle { Default, None, ExtendFirstColumn, SeparateElement, ColumnChooserButton }

    /// <summary>Where a column sits in a row layout, and its preferred sizes (the width is the column's).</summary>
    public class RowLayoutColumnInfo
    {
        private readonly UltraGridColumn column;
        private Size preferredCellSize;
        internal RowLayoutColumnInfo(UltraGridColumn column) { this.column = column; }
        /// <summary>The place of a column or group in a saved row layout of a band.</summary>
        public RowLayoutColumnInfo(RowLayoutColumnInfoContext context, string key, int bandIndex, DefaultableBoolean hidden)
        {
            Context = context; Key = key; Hidden = hidden;
        }
        public RowLayoutColumnInfoContext Context { get; private set; }
        public string Key { get; private set; }
        public DefaultableBoolean Hidden { get; set; }
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public Size PreferredCellSize { get { return column == null ? preferredCellSize : new Size(column.Width, 0); } set { if (column == null) preferredCellSize = value; else if (value.Width > 0) column.Width = value.Width; } }
        public Size PreferredLabelSize { get; set; }
        public RowLayoutSizing AllowCellSizing { get; set; }
        public RowLayoutSizing AllowLabelSizing { get; set; }
        public LabelPosition LabelPosition { get; set; }
    }

    /// <summary>The box above the rows for grouping by columns; this grid shows no such box.</summary>
    public class GroupByBox
    {
        public bool Hidden { get; set; } = true;
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
    }

    public partial class UltraGridColumn
    {
        private RowLayoutColumnInfo rowLayoutColumnInfo;
        public RowLayoutColumnInfo RowLayoutColumnInfo { get { return rowLayoutColumnInfo ?? (rowLayoutColumnInfo = new RowLayoutColumnInfo(this)); } }
        public CellClickAction CellClickAction { get; set; }
        /// <summary>Compares two cells of the column for sorting.</summary>
        public IComparer SortComparer { get; set; }
        public DefaultableBoolean HiddenWhenGroupBy { get; set; }
        public DefaultableBoolean AutoSizeEdit { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public string RegexPattern { get; set; }
        /// <summary>The longest text the column's cells take (0: no limit).</summary>
        public int MaxLength
        {
            get { DataGridViewTextBoxColumn t = GridColumn as DataGridViewTextBoxColumn; return t == null || t.MaxInputLength == 32767 ? 0 : t.MaxInputLength; }
            set { DataGridViewTextBoxColumn t = GridColumn as DataGridViewTextBoxColumn; if (t != null) t.MaxInputLength = value > 0 ? value : 32767; }
        }
        public bool LockedWidth { get { return GridColumn.Resizable == DataGridViewTriState.False; } set { GridColumn.Resizable = value ? DataGridViewTriState.False : DataGridViewTriState.NotSet; } }
    }

    [Flags]
    public enum AllowMultiCellOperation { Default = 0, None = 1, Copy = 2, CopyWithHeaders = 4, Cut = 8, Delete = 16, Paste = 32, Undo = 64, Redo = 128, All = 255 }

    public partial class UltraGridOverride
    {
        /// <summary>The width of the columns whose width the code has not set (the view's default of 100).</summary>
        public int DefaultColWidth { get { return defaultColWidth; } set { defaultColWidth = value; if (View != null) foreach (DataGridViewColumn c in View.Columns) if (c.Width == 100) c.Width = value; } }
        private int defaultColWidth;
        public int DefaultRowHeight { get { return View != null ? View.RowTemplate.Height : 0; } set { if (View != null) View.RowTemplate.Height = value; } }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        /// <summary>How many cells may be selected at once (1: one, else any).</summary>
        public int MaxSelectedCells { get { return View != null && !View.MultiSelect ? 1 : 0; } set { if (View != null) View.MultiSelect = value != 1; } }
        public AllowGroupMoving AllowGroupMoving { get; set; }
        public int RowSpacingAfter { get; set; }
        public int RowSpacingBefore { get; set; }
        /// <summary>How many rows may be selected at once (1: one, else any).</summary>
        public int MaxSelectedRows { get { return MaxSelectedCells; } set { MaxSelectedCells = value; } }
        /// <summary>The copy/paste/undo operations on selected cells (the plain grid's own copy stays).</summary>
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        /// <summary>Whether a summary footer shows its caption line; the plain grid shows no summary footers.</summary>
        public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
        /// <summary>Whether columns can be moved in a row layout, and the space between cells.</summary>
        public Infragistics.Win.Layout.GridBagLayoutAllowMoving AllowRowLayoutColMoving { get; set; }
        public int CellSpacing { get; set; }
        /// <summary>How many rows can be selected: one, or several (the view's multi-select).</summary>
        public SelectType SelectTypeRow { get { return selectTypeRow; } set { selectTypeRow = value; if (View != null) View.MultiSelect = value != SelectType.Single && value != SelectType.SingleAutoDrag && value != SelectType.None; } }
        private SelectType selectTypeRow;
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeGroupByRow { get; set; }
        /// <summary>The colours of every second row.</summary>
        public Appearance RowAlternateAppearance
        {
            get { return rowAlternate; }
            set
            {
                rowAlternate = value ?? new Appearance();
                if (View == null) return;
                if (!rowAlternate.BackColor.IsEmpty) View.AlternatingRowsDefaultCellStyle.BackColor = rowAlternate.BackColor;
                if (!rowAlternate.ForeColor.IsEmpty) View.AlternatingRowsDefaultCellStyle.ForeColor = rowAlternate.ForeColor;
            }
        }
        private Appearance rowAlternate = new Appearance();
        public MergedCellStyle MergedCellStyle { get; set; }
        public MergedCellContentArea MergedCellContentArea { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public int RowSizingAutoMaxLines { get; set; }
        /// <summary>Whether an empty row to add a new one stands at the end.</summary>
        public AllowAddNew AllowAddNew { get { return allowAddNew; } set { allowAddNew = value; if (View != null) View.AllowUserToAddRows = value != AllowAddNew.Default && value != AllowAddNew.No; } }
        private AllowAddNew allowAddNew;
        public AllowColSwapping AllowColSwapping { get; set; }
        /// <summary>Whether the user may drag column widths.</summary>
        public AllowColSizing AllowColSizing { get { return allowColSizing; } set { allowColSizing = value; if (View != null) View.AllowUserToResizeColumns = value != AllowColSizing.None; } }
        private AllowColSizing allowColSizing;
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public int CellPadding { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public ColumnSizingArea ColumnSizingArea { get; set; }
        public RowSizingArea RowSizingArea { get; set; }
        public DefaultableBoolean CellMultiLine { get { return View != null && View.DefaultCellStyle.WrapMode == DataGridViewTriState.True ? DefaultableBoolean.True : DefaultableBoolean.Default; } set { if (View != null) View.DefaultCellStyle.WrapMode = value == DefaultableBoolean.True ? DataGridViewTriState.True : DataGridViewTriState.NotSet; } }
        public DefaultableBoolean WrapHeaderText { get { return View != null && View.ColumnHeadersDefaultCellStyle.WrapMode == DataGridViewTriState.False ? DefaultableBoolean.False : DefaultableBoolean.Default; } set { if (View != null) View.ColumnHeadersDefaultCellStyle.WrapMode = value == DefaultableBoolean.False ? DataGridViewTriState.False : DataGridViewTriState.NotSet; } }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public Appearance CellButtonAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance SelectedCellAppearance { get; set; } = new Appearance();
    }

    public partial class UltraGridLayout
    {
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        /// <summary>The grid's outer border: none or a line.</summary>
        public UIElementBorderStyle BorderStyle
        {
            get { return Grid.View.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid; }
            set { Grid.View.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public RowsCollection Rows { get { return Grid.Rows; } }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        /// <summary>Which scroll bars the grid shows.</summary>
        public Scrollbars Scrollbars
        {
            get { return scrollbars; }
            set
            {
                scrollbars = value;
                Grid.View.ScrollBars = value == Scrollbars.None ? ScrollBars.None : value == Scrollbars.Horizontal ? ScrollBars.Horizontal : value == Scrollbars.Vertical ? ScrollBars.Vertical : ScrollBars.Both;
            }
        }
        private Scrollbars scrollbars;
    }
}
