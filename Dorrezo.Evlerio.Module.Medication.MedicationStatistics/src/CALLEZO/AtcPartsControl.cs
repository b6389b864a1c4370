/*
 * Fills a hierarchical grid with per-ATC-code prescription statistics and styles it.
 * BeforeAddAtcParts first totals the amount over all colored categories across the top-level items
 * and stores it in _AmountColored. AfterAddAtcParts then turns each item into a table row of
 * amounts, shares of that total and cost sums, and calls AddAtcParts on the item's children one
 * level deeper. CalculateAmount and CalculateCosts do the counting by walking an item and all its
 * descendants and summing the prescription parts whose category is in a given list.
 * UltraGrid_InitializeLayout hides the code columns, colors and formats the value columns, and
 * adds footer sums only on the band keyed "level0".
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics.CALLEZO
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    [ToolboxItem(false)]
    public partial class AtcPartsControl : Dorrezo.Evlerio.Module.Medication.MedicationStatistics.AbstractAtcPartsControl
    {
        #region Members

        /// <summary>
        /// Total amount over the colored categories for the current top-level collection.
        /// BeforeAddAtcParts sets it and AfterAddAtcParts uses it as the common denominator of
        /// every row's percentages, including child rows at deeper levels.
        /// </summary>
        private int _AmountColored;

        /// <summary>
        /// Category lists used as filters by CalculateAmount and CalculateCosts. The colored list
        /// is exactly the union of the rebated, expensive and blue lists, so for any item the
        /// rebated, blue and expensive amounts add up to its colored amount.
        /// </summary>
        private Collection<string> _ColoredCategories;
        private Collection<string> _ExpensiveCategories;
        private Collection<string> _RebatedCategories;
        private Collection<string> _BlueCategories;
        /// <summary>
        /// Colored cost total, set alongside _AmountColored by BeforeAddAtcParts.
        /// </summary>
        private int _SumColored;

        #endregion

        #region Constructors

        public AtcPartsControl()
        {
            this.InitializeComponent();

            this.StyleGridDefault();
            this.ultraGrid.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // Category names must match PrescriptionPart.Category exactly, because the filters use
            // Collection.Contains, which compares strings with the default case-sensitive ordinal
            // equality.
            _RebatedCategories = new Collection<string> { "Gruen", "GruenBerechnet" };
            _ExpensiveCategories = new Collection<string> { "Rot", "Orange" };
            _ColoredCategories = new Collection<string> { "Blau", "Gruen", "GruenBerechnet", "Orange", "Rot" };
            _BlueCategories = new Collection<string> { "Blau" };
        }

        #endregion

        #region Methods

        /// <summary>
        /// Defines the row schema that AfterAddAtcParts fills. The same column names are the keys
        /// matched in UltraGrid_InitializeLayout, so renaming one means changing both places.
        /// </summary>
        protected override void AddColumnsToTable(DataTable t)
        {
            // atc holds the item's code and parentatc holds its parent's code, which is empty at
            // top level; both columns are hidden in the grid.
            t.Columns.Add("atc", typeof(string));
            t.Columns.Add("parentatc", typeof(string));
            t.Columns.Add("atctext", typeof(string));

            // Amounts, shares and sums are stored as float. The percent columns hold fractions of
            // _AmountColored that the grid formats as percent.
            t.Columns.Add("amountrebated", typeof(float));
            t.Columns.Add("amountexpensive", typeof(float));

            t.Columns.Add("percentrebated", typeof(float));
            t.Columns.Add("percentblue", typeof(float));
            t.Columns.Add("percentexpensive", typeof(float));

            t.Columns.Add("sumrebated", typeof(float));
            t.Columns.Add("sumblue", typeof(float));
            t.Columns.Add("sumexpensive", typeof(float));
            t.Columns.Add("sumcolored", typeof(float));
        }

        /// <summary>
        /// Adds one row per non-null item and then recurses into that item's children with
        /// currentLevel + 1. Each parent row is therefore added to the table before any of its
        /// descendants' rows.
        /// </summary>
        protected override void AfterAddAtcParts(DataSet ds, DataTable t, AtcPart parentItem, AtcPartCollection items, int currentLevel)
        {
            foreach (Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract.AtcPart item in items.Items)
            {
                if (item == null)
                    continue;

                DataRow row = t.NewRow();

                if (row == null)
                    continue;

                row["atc"] = item.Code;
                row["parentatc"] = (parentItem == null ? string.Empty : parentItem.Code);
                // Each amount covers the item's own parts and all of its descendants' parts, so a
                // parent row's values already contain its children's.
                int amountRebated = CalculateAmount(item, _RebatedCategories);

                int amountBlue = CalculateAmount(item, _BlueCategories);
                int amountExpensive = CalculateAmount(item, _ExpensiveCategories);

                row["atctext"] = item.Code + " [" + item.Description + "]";

                row["amountrebated"] = amountRebated;
                row["amountexpensive"] = amountExpensive;

                // Shares divide by the shared total, not by this item's own colored amount. With 3
                // rebated units and an _AmountColored of 12, the row gets 0.25, shown as 25%. A
                // zero total yields 0 instead of a division.
                row["percentrebated"] = (_AmountColored == 0 ? 0.0f : (float)amountRebated / (float)_AmountColored);
                row["percentblue"] = (_AmountColored == 0 ? 0.0f : (float)amountBlue / (float)_AmountColored);
                row["percentexpensive"] = (_AmountColored == 0 ? 0.0f : (float)amountExpensive / (float)_AmountColored);

                // Cost sums are divided by 100 before they are stored, so a CalculateCosts result
                // of 1234 becomes 12.34.
                row["sumrebated"] = ((float)CalculateCosts(item, _RebatedCategories)) / 100f;
                row["sumexpensive"] = ((float)CalculateCosts(item, _ExpensiveCategories)) / 100f;
                row["sumblue"] = ((float)CalculateCosts(item, _BlueCategories)) / 100f;
                row["sumcolored"] = ((float)CalculateCosts(item, _ColoredCategories)) / 100f;

                t.Rows.Add(row);

                // Recursion builds the rows for the children at the next level.
                AddAtcParts(ds, item.Items, t, item, currentLevel + 1);
            }
        }

        /// <summary>
        /// Computes the denominator for the rows built from this collection. Only the collection's
        /// direct items are iterated, but CalculateAmount recurses, so descendants are included. A
        /// direct item whose own PrescriptionParts is missing adds nothing, and its descendants are
        /// not visited either. Both fields are overwritten on every call, and are set to 0 when the
        /// collection or its items are null.
        /// </summary>
        protected override void BeforeAddAtcParts(AtcPartCollection items)
        {
            int amountColored = 0;
            int sumColored = 0;

            if (items != null && items.Items != null && _ColoredCategories != null)
            {
                object thisLock = new object();

                lock (thisLock)
                {
                    foreach (AtcPart item in items.Items)
                    {
                        if (item == null || item.PrescriptionParts == null || item.PrescriptionParts.Items == null)
                            continue;

                        amountColored += CalculateAmount(item, _ColoredCategories);
                        sumColored += CalculateCosts(item, _ColoredCategories);
                    }
                }
            }

            _AmountColored = amountColored;
            _SumColored = sumColored;
        }

        /// <summary>
        /// Runs once per band. Headers are visible only on the "level0" band, and footer summaries
        /// are built only there. Column colors, formats and auto-sizing apply to every band, and
        /// the base handler runs last.
        /// </summary>
        protected override void UltraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (e == null || e.Layout == null || e.Layout.Bands == null)
                return;

            for (int i = 0; i < e.Layout.Bands.Count; i++)
            {
                if (e.Layout.Bands[i] == null)
                    continue;

                switch (e.Layout.Bands[i].Key)
                {
                    case "level0":
                        e.Layout.Bands[i].ColHeadersVisible = true;
                        break;

                    default:
                        e.Layout.Bands[i].ColHeadersVisible = false;
                        break;
                }

                switch (e.Layout.Bands[i].Key)
                {
                    #region level0

                    case "level0":
                        // Existing summaries are cleared first so a repeated layout initialization
                        // starts from an empty list. Each summary is keyed by the column's index
                        // as a string.
                        e.Layout.Bands[i].Summaries.Clear();

                        for (int c = 0; c < e.Layout.Bands[i].Columns.Count; c++)
                        {
                            string seed;
                            string columnKey;
                            string format;
                            SummaryType summaryAggregation;
                            Color? foreColor;

                            // Picks the aggregation and display format for each column. Columns
                            // with no case get a null columnKey and therefore no summary.
                            switch (e.Layout.Bands[i].Columns[c].Key)
                            {
                                case "atctext":
                                    // The format has no {0} placeholder, so the atctext footer
                                    // shows the fixed label rather than an averaged value.
                                    format = "Summe: ";
                                    summaryAggregation = SummaryType.Average;
                                    columnKey = e.Layout.Bands[i].Columns[c].Key;
                                    break;
                                case "percentrebated":
                                case "percentblue":
                                case "percentexpensive":
                                    // Summing shares works because every row shares the
                                    // _AmountColored denominator. For example, top-level rows of
                                    // 0.25 and 0.5 give a footer of 0.75, shown as 75%.
                                    format = "{0:##0.##%}";
                                    summaryAggregation = SummaryType.Sum;
                                    columnKey = e.Layout.Bands[i].Columns[c].Key;
                                    break;
                                case "amountrebated":
                                case "amountexpensive":
                                    format = "{0}";
                                    summaryAggregation = SummaryType.Sum;
                                    columnKey = e.Layout.Bands[i].Columns[c].Key;
                                    break;
                                case "sumrebated":
                                case "sumexpensive":
                                case "sumcolored":
                                case "sumblue":
                                    // The footer uses a fixed euro sign, while the cells use the
                                    // culture's currency format "c".
                                    format = "{0:##0.00€}";
                                    summaryAggregation = SummaryType.Sum;
                                    columnKey = e.Layout.Bands[i].Columns[c].Key;
                                    break;
                                default:
                                    summaryAggregation = SummaryType.Average;
                                    format = null;
                                    columnKey = null;
                                    break;
                            }
                            switch (e.Layout.Bands[i].Columns[c].Key)
                            {
                                case "amountexpensive":
                                case "percentexpensive":
                                case "sumexpensive":
                                    foreColor = Color.Red;
                                    break;
                                default:
                                    foreColor = null;
                                    break;
                            }

                            // Because seed and columnKey are the same key, each summary is placed
                            // under the column it aggregates.
                            seed = e.Layout.Bands[i].Columns[c].Key;

                            if (!string.IsNullOrEmpty(columnKey) && !string.IsNullOrEmpty(seed))
                            {
                                e.Layout.Bands[i].Summaries.Add(c.ToString(), summaryAggregation, (ICustomSummaryCalculator)null, e.Layout.Bands[i].Columns[columnKey], SummaryPosition.UseSummaryPositionColumn, e.Layout.Bands[i].Columns[seed]);
                                if (!string.IsNullOrEmpty(format))
                                {
                                    e.Layout.Bands[i].Summaries[c.ToString()].DisplayFormat = format;
                                }
                                if (foreColor != null)
                                {
                                    e.Layout.Bands[i].Summaries[c.ToString()].Appearance.ForeColor = (Color)foreColor;
                                }
                            }
                        }

                        e.Layout.Bands[i].Layout.Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;

                        break;

                    #endregion

                    default:
                        e.Layout.Bands[i].ColHeadersVisible = false;
                        break;
                }

                // Colors, formats, captions and sizing apply to the columns of every band, child
                // bands included.
                for (int c = 0; c < e.Layout.Bands[i].Columns.Count; c++)
                {
                    if (e.Layout.Bands[i] == null || e.Layout.Bands[i].Columns[c] == null)
                        continue;

                    switch (e.Layout.Bands[i].Columns[c].Key)
                    {
                        case "amountexpensive":
                        case "percentexpensive":
                        case "sumexpensive":
                            // Expensive columns are red both in cells and in the level0 footers.
                            // Rebated and blue columns get their own fixed ARGB colors.
                            e.Layout.Bands[i].Columns[c].CellAppearance.ForeColor = Color.Red;
                            break;
                        case "atc":
                        case "parentatc":
                            e.Layout.Bands[i].Columns[c].Hidden = true;
                            break;
                        case "percentrebated":
                        case "amountrebated":
                        case "sumrebated":
                            e.Layout.Bands[i].Columns[c].CellAppearance.ForeColor = Color.FromArgb(0xFF, 0x09, 0xB3, 0x09);
                            break;
                        case "percentblue":
                        case "sumblue":
                            e.Layout.Bands[i].Columns[c].CellAppearance.ForeColor = Color.FromArgb(0xFF, 0x23, 0x23, 0xCD);
                            break;
                    }

                    switch (e.Layout.Bands[i].Columns[c].Key)
                    {
                        case "percentrebated":
                        case "percentblue":
                        case "percentexpensive":
                            // The custom percent format multiplies by 100, so 0.256 displays as
                            // 25.6%.
                            e.Layout.Bands[i].Columns[c].Format = "##0.##%";
                            break;
                        case "sumrebated":
                        case "sumexpensive":
                        case "sumcolored":
                        case "sumblue":
                            // "c" is the current culture's standard currency format; the other
                            // columns are left unformatted.
                            e.Layout.Bands[i].Columns[c].Format = "c";
                            break;
                        default:
                            e.Layout.Bands[i].Columns[c].Format = null;
                            break;
                    }

                    // Captions are set only on the level0 band, whose headers are the only visible
                    // ones. Unmatched columns get an empty caption.
                    if (string.Compare(e.Layout.Bands[i].Key, "level0", true) == 0)
                    {
                        switch (e.Layout.Bands[i].Columns[c].Key)
                        {
                            case "atctext":
                                e.Layout.Bands[i].Columns[c].Header.Caption = SR.ColumnHeader_ATC;
                                break;
                            case "amountrebated":
                                e.Layout.Bands[i].Columns[c].Header.Caption = SR.ColumnHeader_AmountRebated;
                                break;
                            case "amountexpensive":
                                e.Layout.Bands[i].Columns[c].Header.Caption = SR.ColumnHeader_AmountExpensive;
                                break;
                            case "percentrebated":
                                e.Layout.Bands[i].Columns[c].Header.Caption = SR.ColumnHeader_PercentageRebated;
                                break;
                            case "percentblue":
                                e.Layout.Bands[i].Columns[c].Header.Caption = SR.ColumnHeader_PercentageBlue;
                                break;
                            case "percentexpensive":
                                e.Layout.Bands[i].Columns[c].Header.Caption = SR.ColumnHeader_PercentageExpensive;
                                break;
                            case "sumrebated":
                                e.Layout.Bands[i].Columns[c].Header.Caption = SR.ColumnHeader_SumRebated;
                                break;
                            case "sumexpensive":
                                e.Layout.Bands[i].Columns[c].Header.Caption = SR.ColumnHeader_SumExpensive;
                                break;
                            case "sumblue":
                                e.Layout.Bands[i].Columns[c].Header.Caption = SR.ColumnHeader_SumBlue;
                                break;
                            case "sumcolored":
                                e.Layout.Bands[i].Columns[c].Header.Caption = SR.ColumnHeader_SumColored;
                                break;
                            default:
                                e.Layout.Bands[i].Columns[c].Header.Caption = string.Empty;
                                break;
                        }
                    }

                    e.Layout.Bands[i].Columns[c].PerformAutoResize(PerformAutoSizeType.None, true);
                }
            }

            base.UltraGrid_InitializeLayout(sender, e);
        }

        /// <summary>
        /// Sums the Amount of the item's parts whose Category is in categories, then adds the same
        /// sum for every child, recursively. It returns 0 for a null item, an item without parts,
        /// or a null or empty category list, and in that case the children are not visited.
        /// Example: parts Gruen 2 and Rot 1, plus one child with Gruen 3, give 5 for the rebated
        /// list and 1 for the expensive list.
        /// </summary>
        private int CalculateAmount(AtcPart item, Collection<string> categories)
        {
            if (item == null || item.PrescriptionParts == null || item.PrescriptionParts.Items == null || categories == null || categories.Count < 1)
                return 0;

            int amount = 0;

            for (int i = 0; i < item.PrescriptionParts.Items.Length; i++)
            {
                PrescriptionPart p = item.PrescriptionParts.Items[i];

                if (p == null || (!categories.Contains(p.Category)))
                    continue;

                amount += p.Amount;
            }

            if (item.Items != null && item.Items.Items != null)
            {
                for (int i = 0; i < item.Items.Items.Length; i++)
                {
                    amount += CalculateAmount(item.Items.Items[i], categories);
                }
            }

            return amount;
        }

        /// <summary>
        /// Same walk and same zero cases as CalculateAmount, but it sums AbsoluteCosts; callers
        /// divide the result by 100 for display.
        /// </summary>
        private int CalculateCosts(AtcPart item, Collection<string> categories)
        {
            if (item == null || item.PrescriptionParts == null || item.PrescriptionParts.Items == null || categories == null || categories.Count < 1)
                return 0;

            int cost = 0;

            for (int i = 0; i < item.PrescriptionParts.Items.Length; i++)
            {
                PrescriptionPart p = item.PrescriptionParts.Items[i];

                if (p == null || (!categories.Contains(p.Category)))
                    continue;

                cost += p.AbsoluteCosts;
            }

            if (item.Items != null && item.Items.Items != null)
            {
                for (int i = 0; i < item.Items.Items.Length; i++)
                {
                    cost += CalculateCosts(item.Items.Items[i], categories);
                }
            }

            return cost;
        }

        #endregion
    }
}
