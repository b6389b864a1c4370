/*
 * Draws a seven-line patient header of fourteen text fields. The data comes from a patient, an
 * insurance record (Kvk), a cost center and a day date, and each field sits on a 30-column
 * character grid scaled to the control's width. PatientHeader owns one DisplayInfo per field,
 * which maps that field to a line, a column range and its text, and turns these into a pixel
 * position using the scale factors and line height that RefreshCompletely stores on the header.
 * Every data or layout setter, each resize and each change to ContentOffsets runs
 * RefreshCompletely, which recomputes those shared values, repositions the per-field panels and
 * repaints. OnPaint then draws each field's text, except DayDate, where it moves an embedded date
 * editor whose value changes raise DateChanged. RefreshCompletely does nothing until the
 * constructor has added the child controls, and OnLoad fills in sample data for a patient,
 * insurance or date still unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// State falls into three groups: the four data properties, the layout properties (margins,
    /// line offsets, overlap, font, content offsets) and the derived scale and line height fields,
    /// which only hold meaningful values after a RefreshCompletely run with child controls present.
    /// </summary>
    public class PatientHeader : System.Windows.Forms.UserControl
    {
        #region Types

        /// <summary>
        /// Each member is a single bit, but the code uses the values one at a time as dictionary
        /// keys and switch cases; a combined value matches no case, so the position and line
        /// getters return -1 for it and its text is empty.
        /// </summary>
        [Flags]
        public enum PatientHeaderContent
        {
            InsuranceName = 0x0001,
            WopAttribute = 0x0002,
            LastName = 0x0004,
            FirstName = 0x0008,
            Birthday = 0x0010,
            Street = 0x0020,
            City = 0x0040,
            InsuranceNumber = 0x0080,
            InsuranceHolderNumber = 0x0100,
            InsuranceHolderStatus = 0x0200,
            InsuranceHolderStatusExtension = 0x0400,
            DoctorNumber = 0x0800,
            ValidityDate = 0x1000,
            DayDate = 0x2000
        }

        /// <summary>
        /// Date editor that the header places over the DayDate field instead of drawing text there;
        /// it reports value changes through the header's DateChanged event.
        /// </summary>
        public class PatientHeaderUltraDateTimeEditor : UltraDateTimeEditor
        {
            public PatientHeaderUltraDateTimeEditor()
            {
                // Mask with two-digit day, month and year; the header itself only sets this
                // editor's font, location, width and ReadOnly state.
                this.MaskInput = "{LOC}dd/mm/yy";
            }

            protected override void OnValueChanged(EventArgs args)
            {
                base.OnValueChanged(args);

                // Raises DateChanged only when the editor's direct parent is a PatientHeader and
                // the event has subscribers; the private event field is reachable here because
                // this class is nested in PatientHeader.
                var parentPatientHeader = this.Parent as PatientHeader;
                if (parentPatientHeader != null
                    && parentPatientHeader.DateChanged != null)
                {
                    // The sender argument is the editor's Value, not the editor, so handlers read
                    // the new date from sender.
                    parentPatientHeader.DateChanged(this.Value, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Layout and text for one header field: its line, its column range, its pixel position and
        /// size from the header's current font and scale, and the text shown there. Every property
        /// is computed on each read from the header's state, so results follow any change to the
        /// header's data or layout without being stored here.
        /// </summary>
        private class DisplayInfo
        {
            private PatientHeaderContent _PatientHeaderContent;
            /// <summary>
            /// Back-reference used for data, font, margins, scale and offsets; set once by the
            /// constructor.
            /// </summary>
            private PatientHeader parentPatientHeader;
            /// <summary>
            /// Child control named after the field; RefreshControl keeps its bounds and Text in
            /// step with the field.
            /// </summary>
            private Panel _Panel;

            public PatientHeaderContent PatientHeaderContent
            {
                get { return _PatientHeaderContent; }
            }

            public int MinPosition
            {
                get
                {
                    switch (this._PatientHeaderContent)
                    {
                        case PatientHeaderContent.InsuranceName:
                            return 1;
                        case PatientHeaderContent.WopAttribute:
                            return 26;
                        case PatientHeaderContent.LastName:
                            return 1;
                        case PatientHeaderContent.FirstName:
                            return 1;
                        case PatientHeaderContent.Birthday:
                            return 23;
                        case PatientHeaderContent.Street:
                            return 1;
                        case PatientHeaderContent.City:
                            return 1;
                        case PatientHeaderContent.InsuranceNumber:
                            return 1;
                        case PatientHeaderContent.InsuranceHolderNumber:
                            return 9;
                        case PatientHeaderContent.InsuranceHolderStatus:
                            return 22;
                        case PatientHeaderContent.InsuranceHolderStatusExtension:
                            return 27;
                        case PatientHeaderContent.DoctorNumber:
                            return 1;
                        case PatientHeaderContent.ValidityDate:
                            return 13;
                        case PatientHeaderContent.DayDate:
                            return 22;
                        default:
                            return -1;
                    }
                }
            }

            /// <summary>
            /// Last column, inclusive; together with MinPosition it fixes how many characters
            /// DisplayText keeps.
            /// </summary>
            public int MaxPosition
            {
                get
                {
                    switch (this._PatientHeaderContent)
                    {
                        case PatientHeaderContent.InsuranceName:
                            return 24;
                        case PatientHeaderContent.WopAttribute:
                            return 30;
                        case PatientHeaderContent.LastName:
                            return 30;
                        case PatientHeaderContent.FirstName:
                            return 19;
                        case PatientHeaderContent.Birthday:
                            return 30;
                        case PatientHeaderContent.Street:
                            return 30;
                        case PatientHeaderContent.City:
                            return 30;
                        case PatientHeaderContent.InsuranceNumber:
                            return 7;
                        case PatientHeaderContent.InsuranceHolderNumber:
                            return 20;
                        case PatientHeaderContent.InsuranceHolderStatus:
                            return 25;
                        case PatientHeaderContent.InsuranceHolderStatusExtension:
                            return 27;
                        case PatientHeaderContent.DoctorNumber:
                            return 9;
                        case PatientHeaderContent.ValidityDate:
                            return 17;
                        case PatientHeaderContent.DayDate:
                            return 29;
                        default:
                            return -1;
                    }
                }
            }

            public int MaxLength
            {
                // Inclusive range, so InsuranceName 1..24 gives 24 and
                // InsuranceHolderStatusExtension 27..27 gives 1; an unknown value gives -1 - (-1)
                // + 1 = 1.
                get { return this.MaxPosition - this.MinPosition + 1; }
            }

            public int MaxWidth
            {
                get
                {
                    // Measures MaxLength + 1 zeros in the header font, one character more than the
                    // field may hold; with a monospaced font this equals the width of any text of
                    // that length. A Graphics is created and disposed on every read.
                    float result;
                    using (var graphics = parentPatientHeader.CreateGraphics())
                    {
                        result = graphics.MeasureString(
                            string.Empty.PadRight(MaxLength + 1, '0'),
                            parentPatientHeader.Font).Width;
                    }
                    // DayDate gets extra width equal to the system vertical scrollbar width,
                    // giving the date editor placed there more room than its text needs.
                    if (this.PatientHeaderContent == PatientHeaderContent.DayDate)
                    {
                        result += SystemInformation.VerticalScrollBarWidth;
                    }
                    // Truncates the measured float width to whole pixels.
                    return (int)result;
                }
            }

            public int MaxHeight
            {
                get
                {
                    // Height of one line of the header font, measured with a single character and
                    // truncated to int.
                    using (var graphics = parentPatientHeader.CreateGraphics())
                    {
                        return (int)graphics.MeasureString("G",
                            parentPatientHeader.Font).Height;
                    }
                }
            }

            /// <summary>
            /// 1-based line of the field; Point turns it into a vertical pixel offset and the
            /// relative line offsets.
            /// </summary>
            public int Line
            {
                get
                {
                    switch (this._PatientHeaderContent)
                    {
                        case PatientHeaderContent.InsuranceName:
                            return 1;
                        case PatientHeaderContent.WopAttribute:
                            return 1;
                        case PatientHeaderContent.LastName:
                            return 2;
                        case PatientHeaderContent.FirstName:
                            return 3;
                        case PatientHeaderContent.Birthday:
                            return 3;
                        case PatientHeaderContent.Street:
                            return 4;
                        case PatientHeaderContent.City:
                            return 5;
                        case PatientHeaderContent.InsuranceNumber:
                            return 6;
                        case PatientHeaderContent.InsuranceHolderNumber:
                            return 6;
                        case PatientHeaderContent.InsuranceHolderStatus:
                            return 6;
                        case PatientHeaderContent.InsuranceHolderStatusExtension:
                            return 6;
                        case PatientHeaderContent.DoctorNumber:
                            return 7;
                        case PatientHeaderContent.ValidityDate:
                            return 7;
                        case PatientHeaderContent.DayDate:
                            return 7;
                        default:
                            return -1;
                    }
                }
            }

            public string ContentText
            {
                get
                {
                    // With no header there is no data source, so a row of MaxLength zeros is
                    // returned.
                    if (this.parentPatientHeader == null)
                    {
                        return string.Empty.PadLeft(this.MaxLength, '0');
                    }

                    // Snapshot of the header's four data sources; any may be null, and each case
                    // below checks only the source it reads.
                    var patient = this.parentPatientHeader.Patient;
                    var costCenter = this.parentPatientHeader.CostCenter;
                    var date = this.parentPatientHeader.Date;
                    var insurance = this.parentPatientHeader.Kvk;
                    var sb = new StringBuilder();

                    switch (this._PatientHeaderContent)
                    {
                        case PatientHeaderContent.InsuranceName:
                            {
                                if ((insurance != null))
                                    return insurance.Name;
                                return string.Empty;
                            }
                        case PatientHeaderContent.WopAttribute:
                            {
                                if (insurance != null)
                                    return insurance.WOP;
                                return string.Empty;
                            }
                        case PatientHeaderContent.LastName:
                            {
                                if ((patient != null))
                                    return patient.Name;
                                return string.Empty;
                            }
                        case PatientHeaderContent.FirstName:
                            {
                                if (patient == null)
                                    return string.Empty;

                                // Builds title, first name and affix, each present part but the
                                // affix followed by a space, so with no affix the text ends in a
                                // space. A 5-character title and a 14-character first name give 6
                                // + 15 = 21 characters, which DisplayText cuts to FirstName's 19.
                                if (!string.IsNullOrEmpty(patient.Title))
                                {
                                    sb.AppendFormat("{0} ", patient.Title);
                                }
                                if (!string.IsNullOrEmpty(patient.FirstName))
                                {
                                    sb.AppendFormat("{0} ", patient.FirstName);
                                }
                                if (!string.IsNullOrEmpty(patient.NameAffix))
                                {
                                    sb.Append(patient.NameAffix);
                                }
                                return sb.ToString();
                            }
                        case PatientHeaderContent.Birthday:
                            {
                                if (patient == null)
                                    return string.Empty;
                                return patient.FormattedBirthDateYY;
                            }
                        case PatientHeaderContent.Street:
                            {
                                if ((patient != null))
                                    return patient.Street;
                                return string.Empty;
                            }
                        case PatientHeaderContent.City:
                            {
                                if (patient == null)
                                    return string.Empty;

                                // Same pattern for the address line: country, zip code and city
                                // separated by single spaces; without a city the text ends in a
                                // space.
                                if (!string.IsNullOrEmpty(patient.Country))
                                {
                                    sb.AppendFormat("{0} ", patient.Country);
                                }

                                if (!string.IsNullOrEmpty(patient.ZipCode))
                                {
                                    sb.AppendFormat("{0} ", patient.ZipCode);
                                }

                                if (!string.IsNullOrEmpty(patient.City))
                                {
                                    sb.Append(patient.City);
                                }

                                return sb.ToString();
                            }
                        case PatientHeaderContent.InsuranceNumber:
                            {
                                if (insurance != null)
                                    return insurance.IK;
                                return string.Empty;
                            }
                        case PatientHeaderContent.InsuranceHolderNumber:
                            {
                                if ((insurance != null))
                                    return insurance.MembershipID;
                                return string.Empty;
                            }
                        case PatientHeaderContent.InsuranceHolderStatus:
                            {
                                if ((insurance != null))
                                    return insurance.Versichertenstatus;
                                return string.Empty;
                            }
                        case PatientHeaderContent.InsuranceHolderStatusExtension:
                            {
                                if ((insurance != null))
                                    return insurance.Statusergaenzung;
                                return string.Empty;
                            }
                        case PatientHeaderContent.DoctorNumber:
                            {
                                if ((costCenter != null))
                                    return costCenter.BSNR;
                                return string.Empty;
                            }
                        case PatientHeaderContent.ValidityDate:
                            {
                                if (insurance == null)
                                    return string.Empty;

                                if (insurance.ValidUntil.HasValue)
                                {
                                    // Month and two-digit year; '/' in a custom format is the
                                    // current culture's date separator, so December 1999 shows as
                                    // 12/99 or 12.99 depending on culture.
                                    return insurance.ValidUntil.Value.ToString("MM/yy");
                                }
                                return string.Empty;
                            }
                        case PatientHeaderContent.DayDate:
                            {
                                // Comes from the header's Date property, not from the editor;
                                // OnPaint places the editor at this field instead of drawing this
                                // text, but RefreshControl still copies it into the panel's Text.
                                if (date.HasValue)
                                {
                                    return date.Value.ToShortDateString();
                                }
                                return string.Empty;
                            }
                        default:
                            return string.Empty;
                    }
                }
            }

            public string DisplayText
            {
                get
                {
                    var displayText = this.ContentText;
                    // Null or empty text falls back to the ruler 1234567890 repeated three times
                    // (30 digits), so an unfilled field still shows its column span;
                    // InsuranceNumber, 7 columns wide, shows 1234567.
                    if (string.IsNullOrEmpty(displayText))
                    {
                        displayText = string.Format("{0}{0}{0}", "1234567890");
                    }

                    var maxLength = this.MaxLength;
                    // Cuts text to the field's column range; text of MaxLength characters or fewer
                    // is returned unchanged.
                    if (displayText.Length > maxLength)
                    {
                        return displayText.Substring(0, maxLength);
                    }

                    return displayText;
                }
            }

            /// <summary>
            /// Top-left pixel of the field. X starts at the left content margin and adds
            /// MinPosition - 1 columns divided by scaleIndexPerPxX (columns per pixel). With Width
            /// 326 and the default margins 0 and 26, 300 pixels hold 30 columns, the scale is 0.1
            /// and column 23 starts at 22 / 0.1 = 220 px.
            /// </summary>
            public PointF Point
            {
                get
                {
                    // offsets
                    var offsetX = (float)((decimal)parentPatientHeader.ContentMargin.Left
                        + (decimal)(this.MinPosition - 1)
                        / parentPatientHeader.scaleIndexPerPxX);
                    // Y starts at the top content margin plus one measured line height per
                    // preceding line; defaultLineHeight is the value from the last
                    // RefreshCompletely.
                    var offsetY = (this.Line - 1)
                        * parentPatientHeader.defaultLineHeight
                        + parentPatientHeader.ContentMargin.Top;

                    // special contents offsets
                    if (parentPatientHeader.keyedContentOffsets.ContainsKey(this.PatientHeaderContent))
                    {
                        // A ContentOffset registered for this field shifts it by Margins.Left and
                        // Margins.Top pixels; Right and Bottom are not read here.
                        var contentOffset = parentPatientHeader.keyedContentOffsets[this.PatientHeaderContent];
                        offsetX += contentOffset.Margins.Left;
                        offsetY += contentOffset.Margins.Top;
                    }

                    // content offsets
                    double offsetPercentageY = 0;
                    if (this.Line >= 2)
                        offsetPercentageY += parentPatientHeader.OffsetLine2Rel;
                    if (this.Line >= 6)
                        offsetPercentageY += parentPatientHeader.OffsetLine6Rel;
                    if (this.Line >= 7)
                        offsetPercentageY += parentPatientHeader.OffsetLine7Rel;

                    // The summed percentage becomes pixels of the current Height; 17 % of a
                    // 200-pixel control adds 34 px.
                    offsetY = offsetY + (float)offsetPercentageY / 100f * parentPatientHeader.Height;
                    offsetY = offsetY - parentPatientHeader.LineOverlapping * this.Line;

                    return new PointF(offsetX, offsetY);
                }
            }

            public Panel Panel
            {
                get { return this._Panel; }
            }

            public DisplayInfo(PatientHeaderContent patientHeaderContent, PatientHeader parentPatientHeader)
            {
                this._PatientHeaderContent = patientHeaderContent;
                this.parentPatientHeader = parentPatientHeader;
                this._Panel = new Panel();
                // The "g" format yields the member name, so each panel is named after its field;
                // the header adds the panels to its Controls in the constructor.
                this._Panel.Name = patientHeaderContent.ToString("g");
            }

            /// <summary>
            /// Copies the position, truncated to whole pixels, the size and the text onto the
            /// panel; the four changes are batched between SuspendLayout and ResumeLayout.
            /// </summary>
            public void RefreshControl()
            {
                var point = this.Point;
                this.Panel.SuspendLayout();
                this.Panel.Location = new Point((int)point.X, (int)point.Y);
                this.Panel.Width = this.MaxWidth;
                this.Panel.Height = this.MaxHeight;
                this.Panel.Text = this.DisplayText;
                this.Panel.ResumeLayout();
            }
        }

        /// <summary>
        /// Pixel shift for one field on top of its grid position; the designer persists the whole
        /// ContentOffsets list through Content serialization.
        /// </summary>
        [Serializable]
        public class ContentOffset
        {
            private Padding _Margins;
            [DefaultValue(PatientHeader.PatientHeaderContent.InsuranceName)]
            private PatientHeader.PatientHeaderContent _PatientHeaderContent;

            public Padding Margins
            {
                get { return this._Margins; }
                set { this._Margins = value; }
            }

            /// <summary>
            /// The attribute only informs the designer's serialization and reset; a new instance's
            /// field starts at 0, a value no header field uses, until it is assigned.
            /// </summary>
            [DefaultValue(PatientHeader.PatientHeaderContent.InsuranceName)]
            public PatientHeader.PatientHeaderContent PatientHeaderContent
            {
                get { return this._PatientHeaderContent; }
                set { this._PatientHeaderContent = value; }
            }
        }

        /// <summary>
        /// BindingList raises ListChanged for adds, removals and resets, which the header uses to
        /// rebuild its offset lookup.
        /// </summary>
        [Serializable]
        public class ContentOffsetCollection : BindingList<ContentOffset>
        {
            public ContentOffsetCollection()
                : base() { }
        }
        #endregion

        #region Private fields
        private CostCenter _CostCenter;

        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;

        private DateTime? _Date;

        private Dorrezo.Evlerio.Beo.PatientManagement.KVK _Kvk;

        /// <summary>
        /// Millimetres per pixel for an 80 by 47 area, horizontally over the usable width and
        /// vertically over Height; recomputed by RefreshCompletely.
        /// </summary>
        private decimal scaleMmPerPxX;
        private decimal scaleMmPerPxY;
        /// <summary>
        /// Grid columns per pixel: 30 columns over Width minus the horizontal margins. Point
        /// divides column offsets by it, so it must be set by RefreshCompletely before positions
        /// mean anything.
        /// </summary>
        private decimal scaleIndexPerPxX;
        /// <summary>
        /// One DisplayInfo per enum member, filled in the constructor and walked by OnPaint and
        /// RefreshCompletely.
        /// </summary>
        private Dictionary<PatientHeaderContent, DisplayInfo> contentItems;
        /// <summary>
        /// Pixel height of one text line in the current font, measured by RefreshCompletely and
        /// read by Point.
        /// </summary>
        private float defaultLineHeight;
        private double _OffsetLine2Rel;
        private double _OffsetLine6Rel;
        private double _OffsetLine7Rel;
        /// <summary>
        /// Date editor shown at the DayDate field in place of drawn text.
        /// </summary>
        private PatientHeaderUltraDateTimeEditor dateTimePicker;
        #endregion

        #region Public properties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dorrezo.Evlerio.Security.CostCenter CostCenter
        {
            get { return this._CostCenter; }
            set
            {
                // Each data setter stores its value and refreshes at once, so assigning several in
                // a row lays out and repaints once per assignment.
                this._CostCenter = value;
                this.RefreshCompletely();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient
        {
            get { return this._Patient; }
            set
            {
                this._Patient = value;
                this.RefreshCompletely();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime? Date
        {
            get { return this._Date; }
            set
            {
                this._Date = value;
                this.RefreshCompletely();
            }
        }

        /// <summary>
        /// Krankenkasse
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dorrezo.Evlerio.Beo.PatientManagement.KVK Kvk
        {
            get { return this._Kvk; }
            set
            {
                this._Kvk = value;
                this.RefreshCompletely();
            }
        }

        /// <summary>
        /// Zeile 2 -> 9,8 mm = 4%
        /// </summary>
        public double OffsetLine2Rel
        {
            get { return this._OffsetLine2Rel; }
            set
            {
                this._OffsetLine2Rel = value;
                this.RefreshCompletely();
            }
        }

        /// <summary>
        /// Zeile 6 -> 14,7 mm = 6%
        /// </summary>
        public double OffsetLine6Rel
        {
            get { return this._OffsetLine6Rel; }
            set
            {
                this._OffsetLine6Rel = value;
                this.RefreshCompletely();
            }
        }

        /// <summary>
        /// Zeile 7 -> 17,1 mm = 7%
        /// </summary>
        public double OffsetLine7Rel
        {
            get { return this._OffsetLine7Rel; }
            set
            {
                this._OffsetLine7Rel = value;
                this.RefreshCompletely();
            }
        }

        public Padding ContentMargin
        {
            get { return this._ContentMargin; }
            set
            {
                // Left and Top shift the grid; Left and Right also narrow the width over which the
                // 30 columns and 80 mm are spread.
                this._ContentMargin = value;
                this.RefreshCompletely();
            }
        }
        private Padding _ContentMargin;

        static public System.Drawing.Image PatientHeaderImage
        {
            // Image used as the background while ShowPatientHeaderImage is true.
            get { return Dorrezo.Evlerio.Win.Properties.Resources.PatientHeader; }
        }

        [DefaultValue(false)]
        public bool ShowPatientHeaderImage
        {
            get { return this._ShowPatientHeaderImage; }
            set
            {
                // Takes effect in RefreshCompletely, which swaps BackgroundImage only when it
                // disagrees with this flag.
                this._ShowPatientHeaderImage = value;
                this.RefreshCompletely();
            }
        }
        private bool _ShowPatientHeaderImage;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentOffsetCollection ContentOffsets
        {
            get
            {
                // Outside design mode a list is created on first read if the field is null; the
                // constructor already creates and subscribes one.
                if (!this.DesignMode && this._ContentOffsets == null)
                {
                    this._ContentOffsets = new ContentOffsetCollection();
                }
                return this._ContentOffsets;
            }
        }
        private ContentOffsetCollection _ContentOffsets;

        public override System.Drawing.Font Font
        {
            get { return base.Font; }
            set
            {
                // A new font changes the line height and every field's measured width and height,
                // so the layout is rebuilt.
                base.Font = value;
                this.RefreshCompletely();
            }
        }

        /// <summary>
        /// Lookup from field to offset, built from ContentOffsets by ContentOffsets_ListChanged and
        /// read by Point for every field.
        /// </summary>
        private Dictionary<PatientHeaderContent, ContentOffset> keyedContentOffsets;

        public float LineOverlapping
        {
            get { return this._LineOverlapping; }
            set
            {
                // Pixels subtracted per line number in Point; larger values pull later lines up
                // more.
                this._LineOverlapping = value;
                this.RefreshCompletely();
            }
        }
        private float _LineOverlapping;

        public bool DateChangeable
        {
            get { return this._DateChangeable; }
            set
            {
                // Read by RefreshCompletely, which turns it into the date editor's ReadOnly state.
                this._DateChangeable = value;
                this.RefreshCompletely();
            }
        }
        private bool _DateChangeable;

        #endregion

        #region Public events
        /// <summary>
        /// Raised by the nested date editor when its value changes, with that value as sender.
        /// </summary>
        public event EventHandler DateChanged;
        #endregion

        #region Constructors

        public PatientHeader()
        {
            // These setters run before any child control exists, so their RefreshCompletely calls
            // return at once; so does the Font assignment below, made while dateTimePicker is
            // still null.
            this.LineOverlapping = 2.25f;

            // Padding order is left, top, right, bottom: 19 px above the first line and 26 px kept
            // free on the right.
            this.ContentMargin = new Padding(0, 19, 26, 0);

            this.OffsetLine2Rel = 4;
            this.OffsetLine6Rel = 6;
            this.OffsetLine7Rel = 7;

            InitializeComponent();

            // One DisplayInfo for each of the fourteen enum members; a member left out would be
            // neither positioned nor drawn.
            contentItems = new Dictionary<PatientHeaderContent, DisplayInfo>();
            contentItems[PatientHeaderContent.InsuranceName] = new DisplayInfo(PatientHeaderContent.InsuranceName, this);
            contentItems[PatientHeaderContent.InsuranceNumber] = new DisplayInfo(PatientHeaderContent.InsuranceNumber, this);
            contentItems[PatientHeaderContent.WopAttribute] = new DisplayInfo(PatientHeaderContent.WopAttribute, this);
            contentItems[PatientHeaderContent.InsuranceHolderNumber] = new DisplayInfo(PatientHeaderContent.InsuranceHolderNumber, this);
            contentItems[PatientHeaderContent.ValidityDate] = new DisplayInfo(PatientHeaderContent.ValidityDate, this);
            contentItems[PatientHeaderContent.InsuranceHolderStatus] = new DisplayInfo(PatientHeaderContent.InsuranceHolderStatus, this);
            contentItems[PatientHeaderContent.InsuranceHolderStatusExtension] = new DisplayInfo(PatientHeaderContent.InsuranceHolderStatusExtension, this);
            contentItems[PatientHeaderContent.DayDate] = new DisplayInfo(PatientHeaderContent.DayDate, this);
            contentItems[PatientHeaderContent.LastName] = new DisplayInfo(PatientHeaderContent.LastName, this);
            contentItems[PatientHeaderContent.FirstName] = new DisplayInfo(PatientHeaderContent.FirstName, this);
            contentItems[PatientHeaderContent.Birthday] = new DisplayInfo(PatientHeaderContent.Birthday, this);
            contentItems[PatientHeaderContent.Street] = new DisplayInfo(PatientHeaderContent.Street, this);
            contentItems[PatientHeaderContent.City] = new DisplayInfo(PatientHeaderContent.City, this);
            contentItems[PatientHeaderContent.DoctorNumber] = new DisplayInfo(PatientHeaderContent.DoctorNumber, this);

            // The lookup exists before the handler is attached, and the handler is attached before
            // any item can be added.
            this.keyedContentOffsets = new Dictionary<PatientHeaderContent, ContentOffset>();
            this._ContentOffsets = new ContentOffsetCollection();
            this._ContentOffsets.ListChanged += new ListChangedEventHandler(ContentOffsets_ListChanged); ;

            // Courier New is monospaced, which the zero-based width measurement in
            // DisplayInfo.MaxWidth relies on to fit any text; if conversion yields no Font, the
            // inherited font stays.
            var font_1214Courier = new System.Drawing.FontConverter().ConvertFromString("Courier New; 12pt") as Font;
            if (font_1214Courier != null)
            {
                this.Font = font_1214Courier;
            }

            // Transparent, so what lies behind the control, or the optional background image,
            // shows around the text.
            this.BackColor = Color.Transparent;

            // Adding the children last is what enables RefreshCompletely, whose guard checks
            // Controls.Count.
            this.dateTimePicker = new PatientHeaderUltraDateTimeEditor();
            this.Controls.Add(this.dateTimePicker);

            foreach (var displayInfo in this.contentItems.Values)
            {
                this.Controls.Add(displayInfo.Panel);
            }
        }
        #endregion

        #region Protected methods
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            // Positions and sizes are recomputed on each read, so every paint recomputes Point per
            // field, and each MaxWidth read creates a Graphics.
            foreach (var displayInfo in this.contentItems.Values)
            {
                // display border
                if (this.DesignMode)
                {
                    // In the designer each field's area is filled with a wheat gradient and
                    // outlined, showing where its text will go.
                    var rect = new Rectangle((int)displayInfo.Point.X,
                        (int)displayInfo.Point.Y,
                        displayInfo.MaxWidth,
                        displayInfo.MaxHeight);
                    using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                        Color.Transparent,
                        Color.Wheat,
                        System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                    e.Graphics.DrawRectangle(Pens.DeepSkyBlue, rect);
                }

                var point = displayInfo.Point;

                // DayDate is not drawn; instead the editor gets the header font and is moved to
                // the field's position with the field's width.
                if (displayInfo.PatientHeaderContent == PatientHeaderContent.DayDate)
                {
                    this.dateTimePicker.Font = this.Font;
                    this.dateTimePicker.Location = new Point((int)point.X, (int)point.Y);
                    this.dateTimePicker.Width = displayInfo.MaxWidth;
                }
                else
                {
                    // Text uses ForeColor, is already cut to the column range by DisplayText and
                    // is drawn at the unrounded float position.
                    using (var brush = new System.Drawing.SolidBrush(this.ForeColor))
                    {
                        e.Graphics.DrawString(
                            displayInfo.DisplayText,
                            this.Font,
                            brush,
                            point);
                    }
                }
            }
        }

        /// <summary>
        /// Assigns fixed sample data on load, only to a patient, insurance or date not set
        /// before the control was loaded.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            #region Patient sample data

            // Each assignment through a property setter refreshes the layout; the field
            // assignments that follow go straight to the new object without a refresh of their
            // own, but OnPaint reads text at paint time, so they still appear at the next paint.
            if (this.Patient == null)
            {
            this.Patient = new Dorrezo.Evlerio.Beo.PatientManagement.Patient();
            this.Patient.Name = "Mustermann-Müller";
            this.Patient.FirstName = "Michael-Martin";
            this.Patient.Title = "Prof.";
            this.Patient.StreetOhneHN = "Musterweg";
            this.Patient.HausNummer = "6";
            this.Patient.City = "Musterörtchen";
            this.Patient.ZipCode = "99999";
            // BirthDate takes a string, here in the current culture's short date pattern.
            this.Patient.BirthDate = new DateTime(1925, 10, 20).ToShortDateString();
            }

            if (this.Kvk == null)
            {
            this.Kvk = new Dorrezo.Evlerio.Beo.PatientManagement.KVK();
            this.Kvk.Name = "Testort-Musterkrankenkasse";
            this.Kvk.MembershipID = "123456789012";
            this.Kvk.Versichertenstatus = "1234";
            this.Kvk.Statusergaenzung = "9";
            this.Kvk.WOP = "00001";
            this.Kvk.ZipCode = "99999";
            this.Kvk.City = "Musterörtchen";
            this.Kvk.ValidUntil = new DateTime(1999, 12, 01);
            }

            // Only a date without a value gets the sample date.
            if (!this.Date.HasValue)
            {
                this.Date = new DateTime(1997, 01, 01);
            }

            #endregion
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Column scale and relative line offsets depend on Width and Height, so every resize
            // rebuilds the layout.
            this.RefreshCompletely();
        }

        /// <summary>
        /// Recomputes the shared scales and line height, updates every field panel, brings the
        /// background image and the editor's ReadOnly flag in line with their properties, then
        /// repaints at once.
        /// </summary>
        private void RefreshCompletely()
        {
            // An empty Controls collection means the constructor has not yet added its children;
            // going on would reach the still-null date editor.
            if (this.Controls.Count < 1)
            {
                return;
            }

            // Width minus the horizontal margins is the divisor, so it must not be zero, since
            // decimal division by zero throws. Width 326 with margins 0 and 26 gives 80/300 mm and
            // 30/300 = 0.1 columns per pixel.
            this.scaleMmPerPxX = 80 / (decimal)(this.Width - this.ContentMargin.Left - this.ContentMargin.Right);
            this.scaleMmPerPxY = 47 / (decimal)this.Height;
            this.scaleIndexPerPxX = 30 / (decimal)(this.Width - this.ContentMargin.Left - this.ContentMargin.Right);

            using (var graphics = this.CreateGraphics())
            {
                // Line height depends only on the font; it is measured once per refresh and shared
                // by all fields through Point.
                this.defaultLineHeight = graphics.MeasureString("g", this.Font).Height;
            }

            // Must come after the scale and line height updates above, since each panel's position
            // reads them.
            foreach (var displayInfo in this.contentItems.Values)
            {
                displayInfo.RefreshControl();
            }

            // True only when flag and image disagree: the flag is on with no image, or off with an
            // image present. Turning the flag off also clears a background image assigned
            // elsewhere.
            if (this.ShowPatientHeaderImage == (this.BackgroundImage == null))
            {
                if (this.ShowPatientHeaderImage)
                {
                    this.BackgroundImage = PatientHeaderImage;
                    // ImageLayout.None draws the image unscaled from the top-left corner.
                    this.BackgroundImageLayout = ImageLayout.None;
                }
                else
                {
                    this.BackgroundImage = null;
                }
            }

            this.dateTimePicker.ReadOnly = !this.DateChangeable;

            // Refresh invalidates and paints at once, so OnPaint runs with the new values.
            this.Refresh();
        }
        #endregion

        #region Private methods
        void ContentOffsets_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Rebuilds the lookup from the whole list on every change; a later item for the same
            // field replaces an earlier one, and nothing is deleted from the lookup, so an offset
            // stays after its item leaves the list.
            foreach (var contentOffset in this.ContentOffsets)
            {
                this.keyedContentOffsets[contentOffset.PatientHeaderContent] = contentOffset;
            }
            this.RefreshCompletely();
        }
        #endregion

        #region Ab hier von der IDE erzeugt

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Detaches the handler from the list created in the constructor; a new delegate for
            // the same method and target removes the earlier subscription.
            this._ContentOffsets.ListChanged -= new ListChangedEventHandler(ContentOffsets_ListChanged);
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientHeader));
            this.SuspendLayout();
            // 
            // This
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PatientHeader";
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
