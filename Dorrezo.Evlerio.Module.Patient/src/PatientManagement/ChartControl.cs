using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    /// <summary>
    /// Displays a User Control with possible marker lines and a graph.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class ChartControl : UserControl
    {
        #region Members

        /// <summary>
        /// Fixed space for labels and arrows; the public margin properties are added on top of
        /// these.
        /// </summary>
        private const int _MinimumLeftMargin = 70;
        private const int _MinimumRightMargin = 55;
        private const int _MinimumLowerMargin = 70;
        private const int _MinimumUpperMargin = 35;

        private bool _UseAgeLabel = false;
        private DateTime? _BirthDate = null;
        private float _MinVal = 0;
        private float _MaxVal = 1;
        private bool _UseCustomValueList = false;
        private List<float> _CustomValues = new List<float>();
        private List<MarkerLine> _MarkerList;
        private SortedDictionary<DateTime, GraphItem> _ValueList;
        private string _Title = string.Empty;
        private string _XLabel;
        private string _YLabel;
        private int _LeftMargin = 0;
        private int _UpperMargin = 0;
        private int _LowerMargin = 0;
        private int _RightMargin = 0;
        private int _ValueSteps = 5;
        private List<string> _CurveKeys = new List<string>();
        private Dictionary<string, Color> _CurveColors = new Dictionary<string, Color>();

        #endregion


        #region Properties

        /// <summary>
        /// Should the use age label?
        /// </summary>
        public bool UseAgeLabel
        {
            get { return _UseAgeLabel; }
            // Every property setter except CurveColors triggers a synchronous repaint.
            set { _UseAgeLabel = value; Refresh(); }
        }

        /// <summary>
        /// The date the patient whare borned
        /// </summary>
        public DateTime? BirthDate
        {
            get { return _BirthDate; }
            set { _BirthDate = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
        public float MinVal
        {
            get { return _MinVal; }
            set { _MinVal = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        public float MaxVal
        {
            get { return _MaxVal; }
            set { _MaxVal = value; Refresh(); }
        }

        /// <summary>
        /// Should the chart only show the given values?
        /// </summary>
        public bool UseCustomValueList
        {
            get { return _UseCustomValueList; }
            set { _UseCustomValueList = value; Refresh(); }
        }

        /// <summary>
        /// Gets the list of values that are display on the chart.
        /// </summary>
        public List<float> CustomValues
        {
            get { return _CustomValues; }
            set { _CustomValues = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the values shown in the chart, by date.
        /// </summary>
        public SortedDictionary<DateTime, GraphItem> ValueList
        {
            get { return _ValueList; }
            set { _ValueList = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the left margin.
        /// </summary>
        public int LeftMargin
        {
            get { return _LeftMargin; }
            set { _LeftMargin = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the upper margin.
        /// </summary>
        public int UpperMargin
        {
            get { return _UpperMargin; }
            set { _UpperMargin = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the lower margin.
        /// </summary>
        public int LowerMargin
        {
            get { return _LowerMargin; }
            set { _LowerMargin = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the right margin.
        /// </summary>
        public int RightMargin
        {
            get { return _RightMargin; }
            set { _RightMargin = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the X label.
        /// </summary>
        /// <value>The X label.</value>
        public string XLabel
        {
            get { return _XLabel; }
            set { _XLabel = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the Y label.
        /// </summary>
        /// <value>The Y label.</value>
        public string YLabel
        {
            get { return _YLabel; }
            set { _YLabel = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the value steps.
        /// </summary>
        /// <value>The value steps.</value>
        public int ValueSteps
        {
            get { return _ValueSteps; }
            set { _ValueSteps = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the curve colors.
        /// </summary>
        /// <value>The curve colors.</value>
        public Dictionary<string, Color> CurveColors
        {
            get { return _CurveColors; }
            // No repaint here; new colors show on the next paint.
            set { _CurveColors = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartControl"/> class.
        /// </summary>
        /// <param name="minVal">The min val.</param>
        /// <param name="maxVal">The max val.</param>
        /// <param name="markerList">The marker list.</param>
        /// <param name="title">The title.</param>
        /// <param name="valueList">The value list.</param>
        /// <param name="xlabel">The xlabel.</param>
        /// <param name="ylabel">The ylabel.</param>
        public ChartControl(float minVal, float maxVal, List<MarkerLine> markerList, string title, SortedDictionary<DateTime, float> valueList, string xlabel, string ylabel)
        {
            // The valueList argument is not stored; ValueList must be set
            // separately before curves are drawn.
            _XLabel = xlabel;
            _YLabel = ylabel;
            _MaxVal = maxVal;
            _MinVal = minVal;
            _MarkerList = markerList;

            _Title = title;

            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartControl"/> class from scratch and sets the default values.
        /// </summary>
        public ChartControl()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Adds a curve key.
        /// </summary>
        /// <param name="key">The curve key.</param>
        public void AddCurveKey(string key)
        {
            // Keys are kept in insertion order and without duplicates; that order decides drawing
            // order.
            if (!_CurveKeys.Contains(key))
                _CurveKeys.Add(key);
        }

        /// <summary>
        /// Handles when things are painted to the screen.
        /// </summary>
        /// <param name="e">An instance containing the graphics event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {

            // The title is drawn before anti-aliasing is switched on, so it renders with the
            // default text hint.
            Font ttlFont = new Font(Font.FontFamily, 12);
            SizeF titleFontSize = e.Graphics.MeasureString(_Title, ttlFont);
            e.Graphics.DrawString(_Title, ttlFont, Brushes.Black, new PointF((Width / 2) - (titleFontSize.Width / 2), 20));

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            // X Axis
            e.Graphics.DrawLine(new Pen(Brushes.Black), new Point(_MinimumLeftMargin + _LeftMargin, Height - _MinimumLowerMargin - _LowerMargin), new Point(_MinimumLeftMargin + _LeftMargin, _MinimumUpperMargin + _UpperMargin));

            // Y Axis
            e.Graphics.DrawLine(new Pen(Brushes.Black), new Point(_MinimumLeftMargin + _LeftMargin, Height - _MinimumLowerMargin - _LowerMargin), new Point(Width - _MinimumRightMargin - _RightMargin, Height - _MinimumLowerMargin - _LowerMargin));

            // X Axis Arrow
            e.Graphics.FillPolygon(Brushes.Black, new Point[] {new Point(_MinimumLeftMargin + _LeftMargin - 5, _MinimumUpperMargin + _UpperMargin + 10), 
                new Point(_MinimumLeftMargin + _LeftMargin + 5, _MinimumUpperMargin + _UpperMargin + 10), 
                new Point(_MinimumLeftMargin + _LeftMargin,     _MinimumUpperMargin + _UpperMargin)});

            // Y Axis Arrow
            e.Graphics.FillPolygon(Brushes.Black, new Point[] {new Point(Width - _MinimumRightMargin - _RightMargin - 10, Height - _MinimumLowerMargin - _LowerMargin - 5), 
                new Point(Width - _MinimumRightMargin - _RightMargin - 10, Height - _MinimumLowerMargin - _LowerMargin + 5), 
                new Point(Width - _MinimumRightMargin - _RightMargin,      Height - _MinimumLowerMargin - _LowerMargin)});


            // Draw Markerline
            if (_MarkerList != null && _MarkerList.Count > 0)
            {
                foreach (MarkerLine mLine in _MarkerList)
                {
                    // Markers equal to the current minimum or maximum are skipped, as are those
                    // outside the range.
                    if (mLine.MarkValue < GetCurrentMax() && mLine.MarkValue > GetCurrentMin())
                        e.Graphics.DrawLine(new Pen(new SolidBrush(mLine.MarkColor)), new Point(_MinimumLeftMargin + _LeftMargin, GetGraphYPosition(mLine.MarkValue)), new Point(Width - _MinimumRightMargin - _RightMargin, GetGraphYPosition(mLine.MarkValue)));
                }
            }

            // Draw the tick for the maximum value.
            e.Graphics.DrawLine(new Pen(Brushes.Black), new Point(_MinimumLeftMargin + _LeftMargin - 5, _MinimumUpperMargin + _UpperMargin + 15), new Point(_MinimumLeftMargin + _LeftMargin + 5, _MinimumUpperMargin + _UpperMargin + 15));

            // Draw X and Y texts
            SizeF xLblSize = e.Graphics.MeasureString(_XLabel, this.Font);
            SizeF yLblSize = e.Graphics.MeasureString(_YLabel, this.Font);
            e.Graphics.DrawString(_XLabel, this.Font, Brushes.Black, new PointF(_MinimumLeftMargin + _LeftMargin - xLblSize.Width / 2, _MinimumUpperMargin + _UpperMargin - xLblSize.Height - 5));
            e.Graphics.DrawString(_YLabel, this.Font, Brushes.Black, new PointF(Width - _MinimumRightMargin - _RightMargin + 5, Height - _MinimumLowerMargin - _LowerMargin - yLblSize.Height / 2));

            // Draw Y-Labels
            SizeF maxLblSize = e.Graphics.MeasureString(GetCurrentMax().ToString(System.Globalization.CultureInfo.CurrentUICulture), this.Font);
            // The maximum label sits beside the tick 15 pixels below the arrow tip, the same
            // offset GetYAxisLength uses for the top of the scale.
            e.Graphics.DrawString(GetCurrentMax().ToString(System.Globalization.CultureInfo.CurrentUICulture), this.Font, Brushes.Black, new Point((_MinimumLeftMargin + _LeftMargin) - Convert.ToInt32(maxLblSize.Width, System.Globalization.CultureInfo.InvariantCulture) - 10, _MinimumUpperMargin + _UpperMargin + 15 - Convert.ToInt32(maxLblSize.Height) / 2));
            SizeF minLblSize = e.Graphics.MeasureString(GetCurrentMin().ToString(System.Globalization.CultureInfo.CurrentUICulture), this.Font);
            e.Graphics.DrawString(GetCurrentMin().ToString(System.Globalization.CultureInfo.CurrentUICulture), this.Font, Brushes.Black, new Point((_MinimumLeftMargin + _LeftMargin) - Convert.ToInt32(minLblSize.Width, System.Globalization.CultureInfo.InvariantCulture) - 10, Convert.ToInt32(GetRoot().Y - minLblSize.Height / 2f)));

            // Draw X-Labels
            if (_ValueList != null && _ValueList.Count > 0)
            {
                System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix();

                System.Collections.IEnumerator enm = _ValueList.Keys.GetEnumerator();
                int i = 0;

                while (enm.MoveNext())
                {
                    PointF p;

                    // Age labels need both the flag and a birth date; otherwise the short date is
                    // shown.
                    if (_UseAgeLabel && _BirthDate.HasValue)
                    {
                        string age = GetAge(_BirthDate.Value, (DateTime)enm.Current, false);
                        p = new PointF(GetGraphXPosition((DateTime)enm.Current) - e.Graphics.MeasureString(age, this.Font).Height / 2, GetRoot().Y + e.Graphics.MeasureString(age, this.Font).Width + 10);
                        // Labels are drawn vertically: the matrix is rotated -90 degrees about the
                        // label point, then rotated back by 90 degrees about the same point so the
                        // next label starts unrotated.
                        matrix.RotateAt(-90.0f, p);
                        e.Graphics.Transform = matrix;
                        e.Graphics.DrawString(age, this.Font, Brushes.Black, p);
                    }
                    else
                    {
                        p = new PointF(GetGraphXPosition((DateTime)enm.Current) - e.Graphics.MeasureString(((DateTime)enm.Current).ToShortDateString(), this.Font).Height / 2, GetRoot().Y + e.Graphics.MeasureString(((DateTime)enm.Current).ToShortDateString(), this.Font).Width + 10);
                        matrix.RotateAt(-90.0f, p);
                        e.Graphics.Transform = matrix;
                        e.Graphics.DrawString(((DateTime)enm.Current).ToShortDateString(), this.Font, Brushes.Black, p);
                    }

                    matrix.RotateAt(90.0f, p);
                    e.Graphics.Transform = matrix;
                    // The first date sits on the Y axis, so it gets no tick of its own.
                    if (i > 0)
                    {
                        e.Graphics.DrawLine(new Pen(Brushes.Black), new Point(GetGraphXPosition((DateTime)enm.Current), GetRoot().Y - 5), new Point(GetGraphXPosition((DateTime)enm.Current), GetRoot().Y + 5));
                    }
                    i++;
                }
            }

            // Draw Y-rows
            if (IsValidValueRange())
            {
                if (_UseCustomValueList)
                {
                    if (_CustomValues != null)
                    {
                        // Custom values are placed at their own positions; the segment value is
                        // not used for them.
                        float segment = (GetCurrentMax() - GetCurrentMin()) / float.Parse(_CustomValues.Count.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        foreach (float f in _CustomValues)
                        {
                            e.Graphics.DrawLine(new Pen(Brushes.Black), new Point(GetRoot().X - 5, GetGraphYPosition(f)), new Point(GetRoot().X + 5, GetGraphYPosition(f)));
                            SizeF yLblsSize = e.Graphics.MeasureString(f.ToString(System.Globalization.CultureInfo.CurrentUICulture), this.Font);
                            PointF lblPoint = new PointF((float)GetRoot().X - 10 - Convert.ToInt32(yLblsSize.Width, System.Globalization.CultureInfo.InvariantCulture), (float)(GetGraphYPosition(f) - Convert.ToInt32(yLblsSize.Height / 2.0f)));
                            e.Graphics.DrawString(f.ToString(System.Globalization.CultureInfo.CurrentUICulture), this.Font, Brushes.Black, lblPoint);
                        }
                    }
                }
                else
                {
                    // With 5 steps between 0 and 100 the segment is 20 and ticks are drawn at 20,
                    // 40, 60, 80, 100; the minimum itself gets no tick here.
                    float segment = (GetCurrentMax() - GetCurrentMin()) / float.Parse(_ValueSteps.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    for (int i = 0; i < _ValueSteps; i++)
                    {
                        // Tick values are rounded to whole numbers, so a narrow range such as 0 to
                        // 1 repeats labels.
                        int value = Convert.ToInt32((segment * i + segment) + GetCurrentMin());
                        e.Graphics.DrawLine(new Pen(Brushes.Black), new Point(GetRoot().X - 5, GetGraphYPosition(value)), new Point(GetRoot().X + 5, GetGraphYPosition(value)));
                        SizeF yLblsSize = e.Graphics.MeasureString(value.ToString(System.Globalization.CultureInfo.CurrentUICulture), this.Font);
                        PointF lblPoint = new PointF((float)GetRoot().X - 10 - Convert.ToInt32(yLblsSize.Width, System.Globalization.CultureInfo.InvariantCulture), (float)(GetGraphYPosition(value) - Convert.ToInt32(yLblsSize.Height / 2.0f)));
                        e.Graphics.DrawString(value.ToString(System.Globalization.CultureInfo.CurrentUICulture), this.Font, Brushes.Black, lblPoint);
                    }
                }
            }
            Dictionary<string, Point[]> pList = new Dictionary<string, Point[]>();
            List<Point> pointList = new List<Point>();
            int o = 0;
            foreach (string key in _CurveKeys)
            {
                pointList.Clear();
                // Dates missing the key are skipped, so each curve only joins the points it has.
                foreach (KeyValuePair<DateTime, GraphItem> kv in _ValueList ?? new SortedDictionary<DateTime, GraphItem>())
                {
                    if (kv.Value.GraphValues.ContainsKey(key))
                    {
                        pointList.Add(new Point(GetGraphXPosition(kv.Key), GetGraphYPosition(kv.Value.GraphValues[key])));
                    }
                    o++;
                }
                o = 0;
                pList.Add(key, pointList.ToArray());

            }

            // The color is not reset per key, so a key without its own color takes the color of
            // the previous curve.
            Color color = Color.Black;

            foreach (string key in pList.Keys)
            {
                if (_CurveColors.ContainsKey(key))
                    color = _CurveColors[key];

                // DrawCurve needs at least two points, so curves with fewer are skipped.
                if (pList[key].Length > 1)
                    e.Graphics.DrawCurve(new Pen(new SolidBrush(color)), pList[key]);
            }

            base.OnPaint(e);
        }

        /// <summary>
        /// Determines whether [is min max value valid range].
        /// </summary>
        /// <returns>
        ///     <c>true</c> if [is min max value valid range]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsValidValueRange()
        {
            // Both the equality and the greater-than test are needed to reject an inverted range.
            return GetCurrentMax() != GetCurrentMin() && GetCurrentMax() > GetCurrentMin();
        }

        /// <summary>
        /// Gets the graph Y position.
        /// </summary>
        /// <param name="y">The y.</param>
        /// <returns></returns>
        private int GetGraphYPosition(float y)
        {
            // Guards the division below; a flat range maps everything to the top edge.
            if (GetCurrentMax() == GetCurrentMin()) return 0;

            Point root = GetRoot();
            int yAxisLength = GetYAxisLength();
            // Example: axis length 200 pixels and range 0 to 100 gives 2 pixels per unit, so value
            // 50 lands 100 pixels above the root.
            float pixelPerValue = yAxisLength / (GetCurrentMax() - GetCurrentMin());

            return root.Y - Convert.ToInt32((pixelPerValue * y) - (GetCurrentMin() * pixelPerValue));
        }

        /// <summary>
        /// Gets the graph X position.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        private int GetGraphXPosition(DateTime date)
        {
            DateTime minDate = GetMinimumDate();
            DateTime maxDate = GetMaximumDate();

            // Dates outside the plotted range collapse to the left edge of the control.
            if (date < minDate || date > maxDate)
                return 0;

            if (_ValueList != null && _ValueList.Count > 0)
            {
                // All values on the same day: place them at the root.
                if (maxDate.Subtract(minDate).Days == 0)
                    return GetRoot().X;

                // Divide the number of pixels with the number of available dates.
                float pixelsPerDay = float.Parse(GetXAxisLength().ToString()) / float.Parse(((maxDate).Subtract(minDate).Days).ToString());

                // Only whole days count, so times within the same day share one X position.
                return Convert.ToInt32(GetRoot().X + (pixelsPerDay * (date.Subtract(minDate).Days)));
            }
            else
                return 0;
        }

        /// <summary>
        /// Gets the length of the Y axis.
        /// </summary>
        /// <returns></returns>
        private int GetYAxisLength()
        {
            // 0 is at the top of the drawing
            return GetRoot().Y - (_UpperMargin + _MinimumUpperMargin + 15);
        }

        /// <summary>
        /// Gets the length of the X axis.
        /// </summary>
        /// <returns></returns>
        private int GetXAxisLength()
        {
            // The 15 pixels keep the last date clear of the arrow head.
            return Width - _MinimumLeftMargin - _LeftMargin - _RightMargin - _MinimumRightMargin - 15;
        }

        /// <summary>
        /// Gets the root coordinate.
        /// </summary>
        /// <returns></returns>
        private Point GetRoot()
        {
            // Root is the pixel where the axes meet; screen Y grows downward, so larger values
            // have smaller Y.
            return new Point(_MinimumLeftMargin + _LeftMargin, Height - _MinimumLowerMargin - _LowerMargin);
        }

        /// <summary>
        /// Gets the current min max value.
        /// </summary>
        /// <returns></returns>
        private float GetCurrentMin()
        {
            // The custom list only defines the range when it has at least two values; otherwise
            // MinVal and MaxVal apply.
            if (_UseCustomValueList && _CustomValues != null && _CustomValues.Count > 1)
            {
                float returnValue = Single.MaxValue;

                foreach (float f in _CustomValues)
                    if (f < returnValue)
                        returnValue = f;
                return returnValue;
            }
            else
            {
                return _MinVal;
            }
        }

        /// <summary>
        /// Gets the current min max value.
        /// </summary>
        /// <returns></returns>
        private float GetCurrentMax()
        {
            if (_UseCustomValueList && _CustomValues != null && _CustomValues.Count > 1)
            {
                // Starts from the lowest float, so any value in the list can become the maximum.
                float returnValue = Single.MinValue;

                foreach (float f in _CustomValues)
                    if (f > returnValue)
                        returnValue = f;
                return returnValue;
            }
            else
            {
                return _MaxVal;
            }
        }

        /// <summary>
        /// Gets the last usable point on the chart.
        /// </summary>
        /// <returns></returns>
        private DateTime GetMaximumDate()
        {
            // With no values this stays MinValue, and GetMinimumDate stays MaxValue, so every date
            // is out of range.
            DateTime date = DateTime.MinValue;

            if (_ValueList != null && _ValueList.Count > 0)
            {
                foreach (DateTime d in _ValueList.Keys)
                {
                    if (d > date)
                        date = d;
                }
            }

            return date;
        }

        /// <summary>
        /// Gets the first usable point on the chart.
        /// </summary>
        /// <returns></returns>
        private DateTime GetMinimumDate()
        {
            DateTime date = DateTime.MaxValue;

            if (_ValueList != null && _ValueList.Count > 0)
            {

                foreach (DateTime d in _ValueList.Keys)
                {
                    if (d < date)
                        date = d;
                }
            }

            return date;
        }

        /// <summary>
        /// Calculates the age of a patient.
        /// </summary>
        /// <param name="birthDate">The birth date.</param>
        /// <param name="pointOfTime">The point of time.</param>
        /// <param name="longStrings">if set to <c>true</c> [long strings].</param>
        /// <returns></returns>
        private string GetAge(DateTime birthDate, DateTime pointOfTime, bool longStrings)
        {
            string age = string.Empty;

            // A birth date after the point of time gives an empty label.
            if (birthDate <= pointOfTime)
            {
                //Calculate age
                int years = pointOfTime.Year - birthDate.Year;
                // Subtracts one year if the birthday has not been reached yet in that year; born
                // 10 May 2000, measured 1 May 2010 gives 9.
                if (birthDate.Month > pointOfTime.Month || (birthDate.Month == pointOfTime.Month && birthDate.Day > pointOfTime.Day)) years--;
                if (years > 1)
                {
                    age = years.ToString() + " ";
                    // capital letters gets longstring i.e. year(s) instead of y., and vice versa
                    age += (longStrings) ? StringResources.SR.ChartControl_Age : StringResources.SR.ChartControl_Age.Substring(0, 1) + ".";
                    return age;
                }
                else if (1 == years)
                {
                    //Can be lower than 12 months
                    age = "1 ";
                    age += (longStrings) ? StringResources.SR.ChartControl_AgeOneYear : StringResources.SR.ChartControl_AgeOneYear.Substring(0, 1) + ".";
                    return age;
                }
                else if (years == 0)
                {
                    //Calculate months
                    TimeSpan spanAge = pointOfTime.Subtract(birthDate);
                    int days = Convert.ToInt32(spanAge.TotalDays);

                    // Month difference within the first year; born in October and measured in
                    // March gives -7, which becomes 5.
                    int modDays = pointOfTime.Month - birthDate.Month;
                    int sign = Math.Sign(modDays);

                    if (sign == -1) modDays = 12 + modDays;
                    // Same calendar month but more than 28 days apart is one month within the same
                    // year, otherwise nearly a full year, shown as 11 months.
                    if (sign == 0 && days > 28) modDays = (pointOfTime.Year == birthDate.Year) ? 1 : 11;

                    // Up to 28 days the age is shown in weeks and days instead of months.
                    if (days > 28)
                    {
                        age = modDays.ToString() + " ";

                        if (modDays == 1)
                            age += (longStrings) ? StringResources.SR.ChartControl_AgeMonth : StringResources.SR.ChartControl_AgeMonth.Substring(0, 1) + ".";
                        else
                            age += (longStrings) ? StringResources.SR.ChartControl_AgeMonths : StringResources.SR.ChartControl_AgeMonths.Substring(0, 1) + ".";

                        return age;
                    }
                    else
                    {
                        //calculate weeks and days
                        int modReminder = 0;
                        int modResult = 0;
                        string wordWeek = null;
                        string wordDay = null;
                        TimeSpan diff = pointOfTime.Subtract(birthDate);
                        int d = Convert.ToInt32(Math.Floor(diff.TotalDays));

                        if (d >= 7)
                        {
                            // Example: 17 days gives 2 weeks with 3 days left.
                            modResult = Math.DivRem(d, 7, out modReminder);

                            if (modResult == 1)
                                wordWeek = StringResources.SR.ChartControl_AgeWeek;
                            else
                                wordWeek = StringResources.SR.ChartControl_AgeWeeks;

                            if (modReminder == 1)
                                wordDay = StringResources.SR.ChartControl_AgeDay;
                            else
                                wordDay = StringResources.SR.ChartControl_AgeDays;

                            if (modReminder == 0)
                            {
                                // The short form keeps only the first letter of the resource word
                                // followed by a period.
                                age += ((longStrings) ? modResult.ToString() + " " + wordWeek : modResult.ToString() + " " + (wordWeek.Substring(0, 1)) + ".");
                                return age;
                            }
                            else
                            {
                                // longstring-span shows weeks and days, otherwise only weeks
                                if (longStrings)
                                    age = modResult.ToString() + " " + wordWeek + " " + modReminder.ToString() + " " + wordDay;
                                else
                                    age = modResult.ToString() + " " + (wordWeek.Substring(0, 1)) + ".";

                                return age;
                            }
                        }
                        else
                        {
                            if (d == 1)
                                wordDay = StringResources.SR.ChartControl_AgeDay;
                            else
                                wordDay = StringResources.SR.ChartControl_AgeDays;

                            // Zero days uses the plural word.
                            age = ((longStrings) ? d.ToString() + " " + wordDay : d.ToString() + " " + wordDay.Substring(0, 1) + ".");
                            return age;
                        }

                    }
                }
            }

            return age;
        }

        #region Private members

        /// <summary>
        /// Loads the resources and inits the component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartControl));

            this.SuspendLayout();

            this.BackColor = System.Drawing.Color.White;
            this.Name = "ChartControl";
            resources.ApplyResources(this, "$this");

            this.ResumeLayout(false);
        }

        #endregion
    }
}
