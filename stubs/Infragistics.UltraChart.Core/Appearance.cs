// Stand-in for the Infragistics.UltraChart.Core assembly: written from this project's callers
// (the settings the lab value chart makes); the chart control that draws with them is the
// Infragistics.Win.UltraWinChart stand-in.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Styles
{
    public enum PaintElementType { None, SolidFill, Gradient, Hatch, Texture, Image }
    public enum TextOrientation { Horizontal, VerticalLeftFacing, VerticalRightFacing, Custom }
    public enum AxisLabelLayoutBehaviors { None, Auto, UseCollection }
    public enum LineDrawStyle { Solid, Dash, Dot, DashDot, DashDotDot }
    public enum AxisTickStyle { Percentage, DataInterval, Smart }
    public enum ColorModels { LinearRange, CustomLinear, CustomRandom, CustomSkin, Office2007Style, PureRandom }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    using Infragistics.UltraChart.Shared.Styles;

    public class PaintElement
    {
        public PaintElementType ElementType { get; set; } = PaintElementType.SolidFill;
        public Color Fill { get; set; }
    }

    /// <summary>A text drawn at the data points; Row/Column -2 means every row/column.</summary>
    public class ChartTextAppearance
    {
        public int Column { get; set; }
        public int Row { get; set; }
        public Font ChartTextFont { get; set; } = new Font("Arial", 7F);
        public string ItemFormatString { get; set; } = "<DATA_VALUE>";
        public bool Visible { get; set; }
    }

    public class ColumnChartAppearance
    {
        public int SeriesSpacing { get; set; } = 1;
        public List<ChartTextAppearance> ChartText { get; } = new List<ChartTextAppearance>();
    }

    public abstract class Effect { }
    public class GradientEffect : Effect { }

    public class EffectsAppearance
    {
        public List<Effect> Effects { get; } = new List<Effect>();
    }

    public class LabelLayoutAppearance
    {
        public AxisLabelLayoutBehaviors Behavior { get; set; }
    }

    public class AxisSeriesLabelAppearance
    {
        public Font Font { get; set; } = new Font("Verdana", 7F);
        public Color FontColor { get; set; } = Color.Gray;
        public StringAlignment HorizontalAlign { get; set; }
        public StringAlignment VerticalAlign { get; set; }
        public TextOrientation Orientation { get; set; }
        public bool Visible { get; set; } = true;
        public LabelLayoutAppearance Layout { get; } = new LabelLayoutAppearance();
    }

    public class AxisLabelAppearance : AxisSeriesLabelAppearance
    {
        public string ItemFormatString { get; set; }
        public AxisSeriesLabelAppearance SeriesLabels { get; } = new AxisSeriesLabelAppearance();
    }

    public class GridlinesAppearance
    {
        public byte AlphaLevel { get; set; } = 255;
        public Color Color { get; set; } = Color.Gainsboro;
        public LineDrawStyle DrawStyle { get; set; }
        public bool Visible { get; set; }
    }

    public class AxisItem
    {
        public AxisLabelAppearance Labels { get; } = new AxisLabelAppearance();
        public int LineThickness { get; set; } = 1;
        public AxisTickStyle TickmarkStyle { get; set; }
        public double TickmarkInterval { get; set; }
        public bool Visible { get; set; } = true;
        public GridlinesAppearance MajorGridLines { get; } = new GridlinesAppearance { Visible = true };
        public GridlinesAppearance MinorGridLines { get; } = new GridlinesAppearance();
    }

    public class AxisAppearances
    {
        public Color BackColor { get; set; }
        public PaintElement PE { get; set; } = new PaintElement();
        public AxisItem X { get; } = new AxisItem();
        public AxisItem X2 { get; } = new AxisItem { Visible = false };
        public AxisItem Y { get; } = new AxisItem();
        public AxisItem Y2 { get; } = new AxisItem { Visible = false };
        public AxisItem Z { get; } = new AxisItem { Visible = false };
        public AxisItem Z2 { get; } = new AxisItem { Visible = false };
    }

    /// <summary>The colours of the data: a custom linear model runs from ColorBegin to ColorEnd.</summary>
    public class ColorAppearance
    {
        public byte AlphaLevel { get; set; } = 255;
        public Color ColorBegin { get; set; } = Color.SteelBlue;
        public Color ColorEnd { get; set; } = Color.SteelBlue;
        public ColorModels ModelStyle { get; set; }
    }

    public class TooltipsAppearance
    {
        public Color HighlightFillColor { get; set; }
        public Color HighlightOutlineColor { get; set; }
    }
}
