// Stand-in for the Infragistics.Win.UltraWinSchedule assembly: written from this project's callers,
// runs on plain Windows Forms under Mono. So far the calendar combo the service dialogs (020) use.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    /// <summary>A button of the drop-down calendar (e.g. "today"); the plain picker shows none.</summary>
    public class DateButton
    {
        public string Caption { get; set; }
    }

    public class DateButtonsCollection : List<DateButton> { }
}

namespace Infragistics.Win.UltraWinSchedule
{
    using Infragistics.Win.UltraWinSchedule.CalendarCombo;

    /// <summary>
    /// A date box with a drop-down calendar, on a DateTimePicker whose check box says whether a
    /// date is set. Value is the date, or DBNull when none is set (null, DBNull or an empty text
    /// clear it); the box shows NullDateLabel while empty.
    /// </summary>
    public class UltraCalendarCombo : UltraControlBase
    {
        private readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };

        public UltraCalendarCombo()
        {
            Controls.Add(picker);
            // Mono's drop-down calendar shows no day at the default 8.25 pt (see the editors' date editor).
            picker.CalendarFont = new System.Drawing.Font(picker.CalendarFont.FontFamily, 8f);
            Height = picker.PreferredHeight;
            picker.ValueChanged += (s, e) => OnValueChanged(e);
        }

        public DateButtonsCollection DateButtons { get; } = new DateButtonsCollection();
        public string NullDateLabel { get; set; }
        /// <summary>Whether the box may be left without a date (a check box in front says whether one is set).</summary>
        public bool AllowNull { get { return picker.ShowCheckBox; } set { picker.ShowCheckBox = value; if (!value) picker.Checked = true; } }
        /// <summary>The date's display format (a .NET custom format: "/" stands for the culture's date separator, which the picker shows as written).</summary>
        public string Format
        {
            get { return format; }
            set
            {
                format = value;
                picker.CustomFormat = value == null ? null : value.Replace("/", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
                picker.Format = string.IsNullOrEmpty(value) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
            }
        }
        private string format;
        public int NonAutoSizeHeight { get; set; }
        public event EventHandler ValueChanged;

        public object Value
        {
            get { return picker.Checked ? (object)picker.Value.Date : DBNull.Value; }
            set
            {
                if (value is DateTime)
                {
                    picker.Value = (DateTime)value;
                    picker.Checked = true;
                }
                else
                {
                    DateTime date;
                    string text = value == null || value is DBNull ? null : Convert.ToString(value);
                    if (!string.IsNullOrEmpty(text) && DateTime.TryParse(text, out date))
                    {
                        picker.Value = date;
                        picker.Checked = true;
                    }
                    else
                    {
                        picker.Checked = false;
                    }
                }
            }
        }

        public override string Text
        {
            get { return picker.Checked ? picker.Value.ToShortDateString() : (NullDateLabel ?? string.Empty); }
            set { Value = value; }
        }

        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }
    }
}
