/*
 * Extends the Infragistics date editor so that, in the two mask modes, typed text such as 3.4.85
 * is parsed by hand into day, month and year, completed with a century, checked against MinDate
 * and MaxDate, and shown back as dd.MM.yyyy. Raw text is kept in _InputText, which is captured
 * when edit mode ends, when the drop-down closes and when the value changes. OnValidating and the
 * SelectedDate setters then call Validate, which turns that text into Value and NullText. An
 * incomplete date leaves Value null while NullText keeps the partial text on screen. Flags guard
 * Validate against re-entry and let OnValueChanged put the validated text back during base
 * validation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using FW = System.Windows.Forms;

namespace Dorrezo.Evlerio.Win
{
    public class CustomDateTimePicker : UltraDateTimeEditor
    {
        /// <summary>
        /// Null until the property is first read or set; the getter then defaults it to
        /// DateTimeEditor.
        /// </summary>
        private CustomDateTimeControlMode? _Mode;
        /// <summary>
        /// Century prefix for two-digit years outside AutoFillUpMissingYear mode; a negative value
        /// leaves such years as typed.
        /// </summary>
        private int _FillUpCenturyNumber;

        public const string DateTimeFormat = "dd.MM.yyyy";
        /// <summary>
        /// Matches exactly eight digits and splits them into a two-digit day, a two-digit month and
        /// a four-digit year, the layout SelectedDateString uses.
        /// </summary>
        private const string _SelectedDateStringInputRegex = "^(?<d>[\\d]{2})(?<m>[\\d]{2})(?<y>[\\d]{4})$";
        private bool _NotifyDateAutoChanged;
        private string _NotifyDateAutoChangedMessage;
        private bool _AutoChangeDateToCurrentDate;

        /// <summary>
        /// The raw text that Validate parses; reads go through InputText, which turns null into an
        /// empty string.
        /// </summary>
        private string _InputText;
        /// <summary>
        /// Re-entry guard, because Validate assigns Value and Text, whose change handlers could
        /// otherwise call back into it.
        /// </summary>
        private bool _IsValidateRunning;
        /// <summary>
        /// The text that the last Validate produced, which may be empty or partial; OnValidating
        /// skips all work while the input still equals it.
        /// </summary>
        private string _LastDateTimeString;
        /// <summary>
        /// True only while base.OnValidating runs inside OnValidating, so that OnValueChanged knows
        /// to restore the validated text.
        /// </summary>
        private bool _IsOnValidatingRunning;

        public enum CustomDateTimeControlMode
        {
            DateTimeEditor,
            MaskEdit,
            // MaskEdit whose two-digit year takes the latest century that puts it no later
            // than this year (the birth date: 85 is 1985, 05 is 2005).
            AutoFillUpMissingYear
        }

        // The modes that parse their typed text themselves.
        private bool IsMaskMode { get { return Mode == CustomDateTimeControlMode.MaskEdit || Mode == CustomDateTimeControlMode.AutoFillUpMissingYear; } }
        public CustomDateTimeControlMode Mode
        {
            get
            {
                // Assigning through the property rather than the field also applies the drop-down
                // button style for the default mode.
                if (!_Mode.HasValue)
                {
                    this.Mode = CustomDateTimeControlMode.DateTimeEditor;
                }
                return _Mode.Value;
            }
            set
            {
                // Because the field is nullable, the first assignment always differs from it and
                // so always applies a button style.
                if (_Mode == value) return;
                _Mode = value;

                switch (_Mode)
                {
                    case CustomDateTimeControlMode.MaskEdit:
                    case CustomDateTimeControlMode.AutoFillUpMissingYear:
                        this.DropDownButtonDisplayStyle = ButtonDisplayStyle.Never;
                        break;
                    case CustomDateTimeControlMode.DateTimeEditor:
                        this.DropDownButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
                        break;
                }
            }
        }

        public int FillUpCenturyNumber
        {
            get { return _FillUpCenturyNumber; }
            set { _FillUpCenturyNumber = value; }
        }
        /// <summary>
        /// Width of the text area: when the drop-down button can show, the vertical scroll bar
        /// width is subtracted as the button's width, with a fallback to the full width if the
        /// result would be negative.
        /// </summary>
        public int FocusWidth
        {
            get
            {
                if (this.DropDownButtonDisplayStyle == ButtonDisplayStyle.Never)
                    return Width;
                else
                {
                    var w = Width - FW.SystemInformation.VerticalScrollBarWidth;
                    if (w >= 0)
                        return w;
                    return Width;
                }
            }
        }

        public DateTime? SelectedDate
        {
            get { return this.Value == null ? (DateTime?)null : (DateTime)this.Value; }
            set
            {
                // The date is turned into dd.MM.yyyy text and sent through Validate instead of
                // being assigned to Value, so in the mask modes it gets the same parsing and range
                // handling as typed text; null becomes empty text, which Validate clears.
                if (value.HasValue)
                {
                    _InputText = value.Value.ToString(DateTimeFormat);
                }
                else
                {
                    _InputText = string.Empty;
                }
                Validate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedDateString
        {
            // Gives the date as ddMMyyyy digits; without a date, it gives the digits of NullText
            // left-padded with zeros to eight, so NullText 1.2 gives 00000012, while an empty
            // NullText gives an empty string.
            get
            {
                if (SelectedDate.HasValue)
                    return SelectedDate.Value.ToString("ddMMyyyy");
                else
                {
                    var nullText = NullText ?? string.Empty;
                    if (string.IsNullOrEmpty(nullText))
                        return nullText;
                    else
                    {
                        nullText = Regex.Replace(nullText, @"[^\d]", string.Empty);
                        return nullText.PadLeft(8, '0');
                    }
                }
            }
            set
            {
                DateTime dt;
                // A valid ddMMyyyy date inside MinDate to MaxDate is assigned to Value directly,
                // without Validate.
                if (DateTime.TryParseExact(value ?? string.Empty, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) && dt >= this.MinDate && dt <= this.MaxDate)
                {
                    this.Value = dt;
                    return;
                }
                // Other input is kept as text. Eight leading digits are reformatted with dots so
                // Validate can split them, e.g. 31021999 becomes 31.02.1999, whose day 31 is past
                // February's 28 and so counts as changed. Because the regex is anchored at both
                // ends, a longer run of digits matches nothing and becomes two bare dots.
                if (!string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^[\d]{8}"))
                {
                    var match = Regex.Match(value, _SelectedDateStringInputRegex);
                    value = string.Format("{0}.{1}.{2}", match.Groups["d"].Value, match.Groups["m"].Value, match.Groups["y"].Value);
                }
                // Value is cleared and the text is stored as both NullText and input, so it stays
                // visible until Validate replaces it.
                this.Value = null;
                this.NullText = value;
                _InputText = value;

                Validate();
            }
        }

        public int? Year
        {
            get
            {
                // Takes the year from the date if there is one, otherwise from the year group of
                // an eight-digit SelectedDateString; any other form gives null, and exceptions are
                // only traced.
                try
                {
                    int result;
                    if ((this.SelectedDate).HasValue)
                        return (this.SelectedDate).Value.Year;
                    else if (string.IsNullOrEmpty(SelectedDateString))
                        return null;
                    else if (int.TryParse(Regex.Match(SelectedDateString, _SelectedDateStringInputRegex).Groups["y"].Value, out result))        
                        return result;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                return null;
            }
        }

        [DefaultValue(false)]
        public bool NotifyDateAutoChanged
        {
            get { return _NotifyDateAutoChanged; }
            set { _NotifyDateAutoChanged = value; }
        }

        [DefaultValue("")]
        [Localizable(true)]
        public string NotifyDateAutoChangedMessage
        {
            get { return _NotifyDateAutoChangedMessage; }
            set { _NotifyDateAutoChangedMessage = value; }
        }
        [DefaultValue(false)]
        public bool AutoChangeDateToCurrentDate
        {
            get { return _AutoChangeDateToCurrentDate; }
            set { _AutoChangeDateToCurrentDate = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private string InputText { get { return _InputText ?? string.Empty; } }
        #region ctors

        public CustomDateTimePicker()
        {
            // Value is cleared before Mode is set. The century default of 19 makes a two-digit
            // year 85 read as 1985 outside AutoFillUpMissingYear mode.
            _IsValidateRunning = false;
            _IsOnValidatingRunning = false;
            this.Value = null;
            Mode = CustomDateTimeControlMode.DateTimeEditor;
            FillUpCenturyNumber = 19;
            _NotifyDateAutoChanged = false;
        }

        protected override void WndProc(ref FW.Message m)
        {
            // While the control is not focused, a left-button down, right-button down or
            // left-button up message whose x lies inside FocusWidth is moved to point (0,0), so
            // the click lands at the start of the text; clicks over the drop-down button pass
            // through unchanged.
            if (!Focused && (m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x202))
            {
                //lparam gibt die mausposition im format HIWORD=Y; LOWORD=X an
                int x = (int)m.LParam & 0xFFFF;
                int y = (int)m.LParam >> 16;
                if (x < this.FocusWidth)
                {
                    Point p = new Point(0, 0);
                    // Rebuilds lParam in the same layout the comment above describes, with y in
                    // the high word and x in the low word.
                    int lParam = p.Y << 16;
                    lParam += p.X;
                    m = FW.Message.Create(m.HWnd, m.Msg, m.WParam, (IntPtr)lParam);
                }
            }
            base.WndProc(ref m);
        }

        #endregion

        private void Validate()
        {
            // Returns at once when re-entered through a Value or Text change that it caused
            // itself.
            if (this._IsValidateRunning)
                return;
            try
            {
                this._IsValidateRunning = true;

                // Only the mask modes parse text; the finally block still refreshes the display in
                // the other mode.
                if (!IsMaskMode)
                    return;
                try
                {
                    // Clearing Value fires OnValueChanged, which overwrites _InputText with the
                    // current Text, so the typed text is saved first and then put back.
                    var tempInputText = _InputText;
                    this.Value = null;
                    _InputText = tempInputText;

                    // Also clears the base editor's non-public lastValidValue field through
                    // reflection; a failure here is only traced and parsing goes on.
                    GetType().BaseType.GetField("lastValidValue", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, null);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }

                // When a MaskInput is set, the mask handles the input and no parsing by hand is
                // done.
                if (!string.IsNullOrEmpty(MaskInput))
                    return;

                // Prompt characters are stripped so that unfilled positions count as missing
                // digits.
                string text = InputText.Replace(PromptChar.ToString(), string.Empty);

                // Each part may be empty. Text with fewer than two dots does not match, so every
                // group is empty and the control is cleared below.
                var match = Regex.Match(text, @"(?<d>\d*)\.(?<m>\d*)\.(?<y>\d*)");
                string st_day = match.Groups["d"].Value;
                string st_month = match.Groups["m"].Value;
                string st_year = match.Groups["y"].Value;

                if (string.IsNullOrEmpty(st_day) && string.IsNullOrEmpty(st_month) && string.IsNullOrEmpty(st_year))
                {
                    this.NullText = string.Empty;
                    this.Value = null;
                    return;
                }

                // Missing parts become 0, which the checks below treat as not entered; a digit run
                // too large for int throws and is caught by the outer handler.
                int day = int.Parse(string.IsNullOrEmpty(st_day) ? "0" : st_day);
                int month = int.Parse(string.IsNullOrEmpty(st_month) ? "0" : st_month);
                int year = int.Parse(string.IsNullOrEmpty(st_year) ? "0" : st_year);

                // Only years 1 to 99 are completed. In AutoFillUpMissingYear mode the century is
                // the current year rounded down to hundreds, and a result after the current year
                // moves back one century: if the current year ends in 30, then 25 stays in this
                // century and 45 goes to the previous one. Otherwise FillUpCenturyNumber is
                // prefixed, so 05 with 19 gives 1905.
                if (year > 0 && year < 100 && Mode == CustomDateTimeControlMode.AutoFillUpMissingYear)
                {
                    int century = DateTime.Today.Year / 100 * 100;
                    year = century + year > DateTime.Today.Year ? century - 100 + year : century + year;
                }
                else if (year > 0 && year < 100 && FillUpCenturyNumber >= 0)
                {
                    year = year + FillUpCenturyNumber * 100;
                }

                // Set when any part lay outside its allowed range; it decides which result is
                // chosen below.
                bool changedDate = false;

                if (Mode == CustomDateTimeControlMode.DateTimeEditor)
                {

                    changedDate |= year > MaxDate.Year || year < MinDate.Year;
                    if (year > MaxDate.Year)
                        year = MaxDate.Year;
                    if (year < MinDate.Year)
                        year = MinDate.Year;

                    var calendar = CultureInfo.InvariantCulture.DateTimeFormat.Calendar;
                    int invariantYear = year;

                    int maxMonths = calendar.GetMonthsInYear(invariantYear);
                    changedDate |= month > maxMonths || month < 1;
                    if (month > maxMonths)
                        month = maxMonths;
                    if (month < 1)
                        month = 1;

                    int i = calendar.GetDaysInMonth(invariantYear, month);
                    changedDate |= day > i || day < 1;
                    if (day > i)
                        day = i;
                    if (day < 1)
                        day = 1;


                }
                else
                {
                    // Partial dates keep their zero parts: a zero year skips all range checks, a
                    // zero month skips the month and day checks, and a zero day skips the day
                    // check. GetDaysInMonth needs the already clamped year and month, so this
                    // order matters.
                    if (year != 0)
                    {

                        changedDate |= year > MaxDate.Year || year < MinDate.Year;
                        if (year > MaxDate.Year)
                            year = MaxDate.Year;
                        if (year < MinDate.Year)
                            year = MinDate.Year;

                        var calendar = CultureInfo.InvariantCulture.DateTimeFormat.Calendar;
                        int invariantYear = year;

                        if (month != 0)
                        {
                            int maxMonths = calendar.GetMonthsInYear(invariantYear);
                            changedDate |= month > maxMonths || month < 1;
                            if (month > maxMonths)
                                month = maxMonths;
                            if (month < 1)
                                month = 1;

                            if (day != 0)
                            {
                                int i = calendar.GetDaysInMonth(invariantYear, month);
                                changedDate |= day > i || day < 1;
                                if (day > i)
                                    day = i;
                                if (day < 1)
                                    day = 1;

                            }
                        }

                    }
                }

                // A date that had to be changed becomes today's date when
                // AutoChangeDateToCurrentDate is set; otherwise it is cleared to empty text.
                if (changedDate && AutoChangeDateToCurrentDate)
                {
                    day = DateTime.Now.Day;
                    month = DateTime.Now.Month;
                    year = DateTime.Now.Year;
                    text = string.Format("{0:d2}.{1:d2}.{2:d4}", day, month, year);
                    this.Value = DateTime.Today;
                }
                else if (changedDate && !AutoChangeDateToCurrentDate)
                {
                    this.Value = null;
                    text = string.Empty;
                }
                else if (day == 0 || month == 0 || year == 0)
                {
                    this.Value = null;
                    text = string.Format("{0:d2}.{1:d2}.{2:d4}", day, month, year);
                }
                else
                {
                    this.Value = new DateTime(year, month, day);
                    text = string.Format("{0:d2}.{1:d2}.{2:d4}", day, month, year);
                }
                // NullText is what the editor shows while Value is null, so it carries the partial
                // text; the same text is kept for the no-change check in OnValidating.
                this.NullText = text;
                _LastDateTimeString = text;

                // The error dialog appears only for a changed date; without a custom message, the
                // resource text is filled with MinDate and MaxDate.
                if (this.NotifyDateAutoChanged)
                {
                    if (changedDate)
                    {
                        string message;
                        if (string.IsNullOrEmpty(this.NotifyDateAutoChangedMessage))
                        {
                            message = string.Format(SR.CustomDateTimePicker_DateChangedForMinMax, this.MinDate.ToString(DateTimeFormat), this.MaxDate.ToString(DateTimeFormat));
                        }
                        else
                        {
                            message = this.NotifyDateAutoChangedMessage;
                        }
                        MessageDialog.ShowError(this, message);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any parsing error is only traced; the finally block still refreshes the display.
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                try
                {
                    // Redisplays the result, showing NullText when there is no value and otherwise
                    // reassigning the value. Both fire change handlers that overwrite _InputText,
                    // so it is set back to the text read before.
                    var oldInputText = Text;
                    if (this.Value == null)
                        Text = NullText;
                    else
                        this.Value = Value;
                    _InputText = oldInputText;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                _IsValidateRunning = false;
            }


        }

        protected override void OnBeforeExitEditMode(Infragistics.Win.BeforeExitEditModeEventArgs args)
        {
            // Captures the typed text before the base leaves edit mode, because Validate later
            // parses _InputText rather than Text.
            _InputText = Text;
            base.OnBeforeExitEditMode(args);
        }

        protected override void OnAfterEnterEditMode(EventArgs args)
        {
            base.OnAfterEnterEditMode(args);
            // Without a mask and with no value, the partial text kept in NullText becomes the
            // editable text, so the user continues from it.
            if (!string.IsNullOrEmpty(MaskInput))
            {
                return;
            }
            if (this.Value == null && NullText != null)
            {
                this.Text = NullText;
            }
        }

        protected override void OnAfterCloseUp(EventArgs args)
        {
            // Keeps the text picked in the drop-down calendar as the input.
            _InputText = Text;
            base.OnAfterCloseUp(args);
        }

        protected override void OnValueChanged(EventArgs args)
        {
            // While base validation runs in a mask mode, a value change puts back the text
            // Validate produced; otherwise the new text becomes the input.
            if (_IsOnValidatingRunning && IsMaskMode)
            {
                Text = _InputText = _LastDateTimeString;
            }
            else
            {
                _InputText = Text;
            }
            base.OnValueChanged(args);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // Skips everything, including base validation, while the input still equals the last
            // validated text.
            if (string.Compare(_LastDateTimeString, InputText) == 0)
                return;
            Validate();
            // The flag is set only after Validate and is cleared in finally, so it covers
            // base.OnValidating alone.
            _IsOnValidatingRunning = true;
            try
            {
                base.OnValidating(e);
            }
            finally
            {
                _IsOnValidatingRunning = false;
            }
        }
    }
}
