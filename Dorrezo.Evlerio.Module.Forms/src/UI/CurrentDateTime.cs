namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public class CurrentDateTime : Label
    {
        /// <summary>
        /// Occurs when the Value property changes.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Gets or sets the text associated with this control.
        /// </summary>
        /// <returns> The text associated with this control. </returns>
        public override string Text
        {
            get
            {
                // Slashes follow the current culture's date separator; with "/" a date of 5 March
                // 2024 shows as "05/03/24".
                return Value.ToString("dd/MM/yy");
            }
            set
            {
                // Parsing tries the displayed format first, then the current culture; null, empty
                // or unparsable text sets the value to now.
                if (DateTime.TryParseExact(value, "dd/MM/yy", CultureInfo.CurrentCulture, DateTimeStyles.None, out var outDate)
                    || DateTime.TryParse(value, out outDate))
                {
                    Value = outDate;
                }
                else
                {
                    Value = DateTime.Now;
                }

                base.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the Date/Time value assigned to the control.
        /// </summary>
        public DateTime Value
        {
            get { return _Value; }
            set
            {
                this._Value = value;
                // Assigns the base property directly, because the overridden Text setter would
                // reparse the text and set Value again.
                base.Text = Text;
                // Raised on every assignment, even when the date is unchanged.
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        private DateTime _Value;
        public CurrentDateTime()
        {
            Value = DateTime.Now;
        }
    }
}
