// Stand-in for the Infragistics.Win.UltraWinChart assembly: written from this project's callers,
// runs on plain Windows Forms under Mono. It draws a column chart: one bar a row of the bound
// table (its first numeric column), coloured from ColorModel.ColorBegin to ColorEnd, with the
// row labels under the bars and the chart texts' values over them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>The data of the chart: the bound table and the labels of its rows.</summary>
    public class ChartDataAppearance
    {
        private readonly UltraChart owner;
        internal readonly List<double> Values = new List<double>();
        internal string[] RowLabels = new string[0];

        internal ChartDataAppearance(UltraChart owner) { this.owner = owner; }

        public object DataSource { get; set; }
        /// <summary>The value axis starts at zero.</summary>
        public bool ZeroAligned { get; set; }

        public void SetRowLabels(string[] labels) { RowLabels = labels ?? new string[0]; }

        /// <summary>Reads the values of the first numeric column of DataSource (a DataTable or DataView).</summary>
        public void DataBind()
        {
            Values.Clear();
            DataTable table = DataSource as DataTable ?? (DataSource as DataView)?.Table;
            if (table != null)
            {
                DataColumn column = null;
                foreach (DataColumn c in table.Columns)
                {
                    if (column == null && (c.DataType == typeof(float) || c.DataType == typeof(double) || c.DataType == typeof(int)
                        || c.DataType == typeof(long) || c.DataType == typeof(decimal) || c.DataType == typeof(short)))
                        column = c;
                }
                if (column != null)
                    foreach (DataRow row in table.Rows)
                        Values.Add(row.IsNull(column) ? 0 : Convert.ToDouble(row[column], CultureInfo.InvariantCulture));
            }
            owner.Invalidate();
        }
    }

    public class UltraChart : Control, ISupportInitialize
    {
        public UltraChart()
        {
            Data = new ChartDataAppearance(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public ChartDataAppearance Data { get; private set; }
        public AxisAppearances Axis { get; } = new AxisAppearances();
        public ColumnChartAppearance ColumnChart { get; set; } = new ColumnChartAppearance();
        public ColorAppearance ColorModel { get; } = new ColorAppearance();
        public EffectsAppearance Effects { get; } = new EffectsAppearance();
        public TooltipsAppearance Tooltips { get; } = new TooltipsAppearance();
        public string EmptyChartText { get; set; }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            List<double> values = Data.Values;
            if (values.Count == 0)
            {
                TextRenderer.DrawText(g, EmptyChartText ?? string.Empty, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            Font labelFont = Axis.X.Labels.Font;
            int bottom = Axis.X.Labels.Visible ? labelFont.Height + 6 : 6;
            Rectangle plot = new Rectangle(8, 8, Math.Max(1, Width - 16), Math.Max(1, Height - 16 - bottom));
            if (Axis.BackColor != Color.Empty)
                using (Brush back = new SolidBrush(Axis.BackColor)) g.FillRectangle(back, plot);

            double max = 0, min = 0;
            foreach (double v in values) { max = Math.Max(max, v); min = Math.Min(min, v); }
            if (!Data.ZeroAligned && min > 0) min = 0;
            double range = max - min > 0 ? max - min : 1;
            float zeroY = plot.Bottom - (float)((0 - min) / range * plot.Height);

            if (Axis.Y.MajorGridLines.Visible)
                using (Pen grid = new Pen(Color.FromArgb(Axis.Y.MajorGridLines.AlphaLevel, Axis.Y.MajorGridLines.Color)))
                    for (int i = 0; i <= 4; i++)
                    {
                        float y = plot.Top + plot.Height * i / 4f;
                        g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    }

            float slot = plot.Width / (float)values.Count;
            float spacing = ColumnChart.SeriesSpacing > 0 ? slot * 0.1f * ColumnChart.SeriesSpacing : slot * 0.1f;
            ChartTextAppearance text = ColumnChart.ChartText.Find(t => t.Visible);
            for (int i = 0; i < values.Count; i++)
            {
                float top = plot.Bottom - (float)((values[i] - min) / range * plot.Height);
                RectangleF bar = new RectangleF(plot.Left + i * slot + spacing / 2, Math.Min(top, zeroY), Math.Max(1, slot - spacing), Math.Abs(zeroY - top));
                using (Brush fill = new SolidBrush(Color.FromArgb(ColorModel.AlphaLevel, Blend(ColorModel.ColorBegin, ColorModel.ColorEnd, values.Count > 1 ? i / (double)(values.Count - 1) : 0))))
                    g.FillRectangle(fill, bar);
                if (text != null)
                    TextRenderer.DrawText(g, FormatValue(text.ItemFormatString, values[i]), text.ChartTextFont,
                        new Rectangle((int)bar.Left, (int)bar.Top - text.ChartTextFont.Height - 2, (int)bar.Width, text.ChartTextFont.Height + 2),
                        ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
                if (Axis.X.Labels.Visible && i < Data.RowLabels.Length)
                    TextRenderer.DrawText(g, Data.RowLabels[i], labelFont,
                        new Rectangle((int)(plot.Left + i * slot), plot.Bottom + 3, (int)slot, labelFont.Height + 2),
                        Axis.X.Labels.FontColor, TextFormatFlags.HorizontalCenter);
            }
            using (Pen axis = new Pen(Color.Gray, Math.Max(1, Axis.X.LineThickness)))
                g.DrawLine(axis, plot.Left, zeroY, plot.Right, zeroY);
        }

        private static Color Blend(Color from, Color to, double t)
        {
            return Color.FromArgb((int)(from.R + (to.R - from.R) * t), (int)(from.G + (to.G - from.G) * t), (int)(from.B + (to.B - from.B) * t));
        }

        /// <summary>Replaces &lt;DATA_VALUE&gt; or &lt;DATA_VALUE:format&gt; with the value.</summary>
        internal static string FormatValue(string pattern, double value)
        {
            return Regex.Replace(pattern ?? "<DATA_VALUE>", "<DATA_VALUE(?::([^>]*))?>",
                m => m.Groups[1].Success ? value.ToString(m.Groups[1].Value) : value.ToString());
        }
    }
}
