/*
 * Shows a list of lab results as a column chart in a dialog, one bar per result, labelled with its
 * finding date. The constructor runs the designer setup, hides the cancel button, checks the list
 * and hands it to InitializeForm. InitializeForm sets the caption from the first result, fills a
 * one-column DataTable, binds it to the chart and widens the dialog to fit the number of bars.
 * Dispose releases the designer container before the base dialog cleans up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Common;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Dorrezo.Evlerio.Module.Lab.Phr.Dialogs
{
    /// <summary>
    ///   Dialog to show bar chart for lab test results
    /// </summary>
    [ToolboxItem(false)]
    public class LabTestItemChartDialog : DialogBase
    {
        #region Fields (2)

        /// <summary>
        /// chart
        /// </summary>
        private Infragistics.Win.UltraWinChart.UltraChart ucChart;
        /// <summary>
        /// Designer container for components; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="LabTestItemChartDialog"/> class.
        /// </summary>
        /// <param name="results">The results.</param>
        public LabTestItemChartDialog(List<KeyValuePair<Finding, Result>> results)
        {
            // Must run first, because it creates ucChart, which InitializeForm uses.
            InitializeComponent();
            // Hides the cancel button that DialogBase provides.
            CancelButtonVisible = false;
            // The list is checked here, before InitializeForm reads its items.
            Guard.ArgumentNotNull(results, "Ergebnisse müssen gefüllt sein");
            InitializeForm(results);
        }

        #endregion Constructors

        #region Methods (1)

        /// <summary>
        /// Initializes the form.
        /// </summary>
        /// <param name="results">The results.</param>
        private void InitializeForm(List<KeyValuePair<Finding, Result>> results)
        {
            // Clears the designer's placeholder title, so an empty list leaves the caption blank.
            Text = string.Empty;
            // This check also lets InitializeForm be called with null, in which case the chart
            // stays unbound and the caption stays empty.
            if (results != null)
            {
                if (results.Count > 0)
                {
                    // The title comes from the first result only, so all results are expected to
                    // belong to one test.
                    Text = string.Format(SR.LabTestItemChartDialog_Chart, results[0].Value.TestIdent + " - " + results[0].Value.Testdescription,
                                         results[0].Value.UnitOfMeasure);
                }

                // add the test results 
                DataTable table = new DataTable();
                // A single column gives one series, with one bar per result row.
                table.Columns.Add("value", typeof(float));
                // Holds one date label per result, in the same order as the table rows.
                List<string> spacingLabel = new List<string>();
                foreach (var result in results)
                {
                    // For example, "7,5" becomes "7.5" and parses to 7.5, while "1.234,5" becomes
                    // "1.234.5", fails to parse and leaves 0.
                    float resultValue = 0;
                    // The value is parsed with the invariant culture after turning every "," into
                    // ".", so both separators read as a decimal point in any culture. An empty
                    // or unparsable value stays 0 and is drawn as a zero bar.
                    if (!string.IsNullOrEmpty(result.Value.ResultValue))
                        float.TryParse(result.Value.ResultValue.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out resultValue);
                    DataRow row = table.NewRow();
                    row["value"] = resultValue;
                    table.Rows.Add(row);
                    // Labels are added in the same order as the rows, so label i names the bar of
                    // row i.
                    spacingLabel.Add(result.Key.FindingDateAsDate.ToString("dd.MM.yyyy"));
                }
                // The labels are set as an array whose length matches the row count, so every bar
                // gets a date.
                ucChart.Data.SetRowLabels(spacingLabel.ToArray());
                // Repeats the designer's zero spacing between series.
                ucChart.ColumnChart.SeriesSpacing = 0;
                // Keeps zero on the value axis so bar heights are measured from zero.
                ucChart.Data.ZeroAligned = true;
                // The source is assigned before DataBind, which reads from it.
                ucChart.Data.DataSource = table;
                // After binding, the width follows the bar count: 3 results give 480, 12 give 950,
                // and more than 20 keep the designer's width.
                ucChart.Data.DataBind();

                //set the width of the dialog according to the amount of bars in the chart
                if (spacingLabel.Count <= 5)
                    Width = 480;
                else if (spacingLabel.Count <= 10)
                    Width = 700;
                else if (spacingLabel.Count <= 15)
                    Width = 950;
                else if (spacingLabel.Count <= 20)
                    Width = 1100;
            }
        }

        #endregion Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; 
        /// otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the container; the finalizer path skips it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, so the base dialog always gets to release its own resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.ColumnChartAppearance columnChartAppearance1 = new Infragistics.UltraChart.Resources.Appearance.ColumnChartAppearance();
            Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance chartTextAppearance1 = new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            this.ucChart = new Infragistics.Win.UltraWinChart.UltraChart();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucChart)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.ucChart);
            this.ContentPanel.Size = new System.Drawing.Size(547, 213);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(647, 36);
            // 
            // ucChart
            // 
            this.ucChart.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.ucChart.Axis.PE = paintElement1;
            this.ucChart.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.ucChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ucChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.ucChart.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ucChart.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.ucChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ucChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.X.Labels.Visible = false;
            this.ucChart.Axis.X.LineThickness = 1;
            this.ucChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ucChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.X.MajorGridLines.Visible = true;
            this.ucChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ucChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.X.MinorGridLines.Visible = false;
            this.ucChart.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ucChart.Axis.X.Visible = true;
            this.ucChart.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.ucChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ucChart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.ucChart.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ucChart.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.ucChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ucChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.X2.Labels.Visible = false;
            this.ucChart.Axis.X2.LineThickness = 1;
            this.ucChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ucChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.X2.MajorGridLines.Visible = true;
            this.ucChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ucChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.X2.MinorGridLines.Visible = false;
            this.ucChart.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ucChart.Axis.X2.Visible = false;
            this.ucChart.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.ucChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ucChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.ucChart.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ucChart.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.ucChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ucChart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ucChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.Y.LineThickness = 1;
            this.ucChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ucChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.Y.MajorGridLines.Visible = true;
            this.ucChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ucChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.Y.MinorGridLines.Visible = false;
            this.ucChart.Axis.Y.TickmarkInterval = 50;
            this.ucChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ucChart.Axis.Y.Visible = true;
            this.ucChart.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.ucChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ucChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.ucChart.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ucChart.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.ucChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ucChart.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ucChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.Y2.Labels.Visible = false;
            this.ucChart.Axis.Y2.LineThickness = 1;
            this.ucChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ucChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.Y2.MajorGridLines.Visible = true;
            this.ucChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ucChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.Y2.MinorGridLines.Visible = false;
            this.ucChart.Axis.Y2.TickmarkInterval = 50;
            this.ucChart.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ucChart.Axis.Y2.Visible = false;
            this.ucChart.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.ucChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ucChart.Axis.Z.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.ucChart.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ucChart.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.ucChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ucChart.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ucChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.Z.Labels.Visible = false;
            this.ucChart.Axis.Z.LineThickness = 1;
            this.ucChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ucChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.Z.MajorGridLines.Visible = true;
            this.ucChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ucChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.Z.MinorGridLines.Visible = false;
            this.ucChart.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ucChart.Axis.Z.Visible = false;
            this.ucChart.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.ucChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ucChart.Axis.Z2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.ucChart.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ucChart.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.ucChart.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.ucChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ucChart.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ucChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ucChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ucChart.Axis.Z2.Labels.Visible = false;
            this.ucChart.Axis.Z2.LineThickness = 1;
            this.ucChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ucChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.Z2.MajorGridLines.Visible = true;
            this.ucChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ucChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ucChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ucChart.Axis.Z2.MinorGridLines.Visible = false;
            this.ucChart.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ucChart.Axis.Z2.Visible = false;
            this.ucChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucChart.ColorModel.AlphaLevel = ((byte)(150));
            this.ucChart.ColorModel.ColorBegin = System.Drawing.Color.DarkSeaGreen;
            this.ucChart.ColorModel.ColorEnd = System.Drawing.Color.ForestGreen;
            this.ucChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            chartTextAppearance1.Column = -2;
            chartTextAppearance1.ChartTextFont = new System.Drawing.Font("Arial", 7F);
            chartTextAppearance1.ItemFormatString = "<DATA_VALUE:00.00>";
            chartTextAppearance1.Row = -2;
            chartTextAppearance1.Visible = true;
            columnChartAppearance1.ChartText.Add(chartTextAppearance1);
            columnChartAppearance1.SeriesSpacing = 0;
            this.ucChart.ColumnChart = columnChartAppearance1;
            this.ucChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChart.Effects.Effects.Add(gradientEffect1);
            this.ucChart.EmptyChartText = "Keine Daten vorhanden";
            this.ucChart.Location = new System.Drawing.Point(0, 0);
            this.ucChart.Name = "ucChart";
            this.ucChart.Size = new System.Drawing.Size(547, 213);
            this.ucChart.TabIndex = 0;
            this.ucChart.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.ucChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            // 
            // LabTestItemChartDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 261);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "LabTestItemChartDialog";
            this.Text = "Balkendiagramm für ";
            this.ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucChart)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
