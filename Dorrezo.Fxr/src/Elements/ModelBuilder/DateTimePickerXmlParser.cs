/*
 * Builds a DateTimePicker model. After the shared form-element properties it reads the format
 * strings, the nullable and year-limit flags, and finally the selected date. The date is read as a
 * string and parsed here. An absent or unparsable date leaves a nullable picker's date untouched
 * and gives a non-nullable picker the default date.
 */
#region Using Directives

using System;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public class DateTimePickerXmlParser : FormElementXmlParser<DateTimePicker>
    {
        private const string _IsNullablePropertyName = "IsNullable";
        private const string _IsIsActualYearLimitedPropertyName = "IsActualYearLimited";
        private const string _SelectedDatePropertyName = "SelectedDate";
        private const string _FormatStringPropertyName = "FormatString";
        private const string _DisplayFormatStringPropertyName = "DisplayFormatString";
        /// <summary>
        /// Captured when the parser is constructed, not at each parse, so a parser kept past
        /// midnight still supplies the earlier day.
        /// </summary>
        private DateTime _DefaultDateTime = DateTime.Today;

        public DateTimePickerXmlParser()
            : base(FormElementNames.DateTimePicker) { }

        protected override ParserResult<DateTimePicker> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<DateTimePicker> baseResult = base.OnParseInternal(navigator);
            DateTimePicker dtp = baseResult.Result;

            dtp.FormatString = StringParser.Parse(_FormatStringPropertyName, navigator, string.Empty);
            dtp.DisplayFormatString = StringParser.Parse(_DisplayFormatStringPropertyName, navigator, string.Empty);
            dtp.IsNullable = BooleanParser.Parse(_IsNullablePropertyName, navigator, false);
            dtp.IsActualYearLimited = BooleanParser.Parse(_IsIsActualYearLimitedPropertyName, navigator, false);
            // Must run after IsNullable is assigned, because the date fallback reads
            // dtp.IsNullable.
            ParseAndSetSelectedDate(navigator, dtp);
            return baseResult;
        }

        protected override DateTimePicker CreateInstance(string name)
        {
            return new DateTimePicker(name);
        }

        private void ParseAndSetSelectedDate(XPathNavigator navigator, DateTimePicker dtp)
        {
            string dateAsString= StringParser.Parse(_SelectedDatePropertyName, navigator, string.Empty);
            if (string.IsNullOrEmpty(dateAsString))
            {
                if (!dtp.IsNullable) 
                    dtp.SelectedDate = _DefaultDateTime;
                return;
            }

            DateTime value;
            // DateTime.TryParse uses the current culture, so a day-month string can be read as
            // month-day on a machine with other settings.
            if (DateTime.TryParse(dateAsString, out value))
            {
                dtp.SelectedDate = value;
                return;
            }

            if (!dtp.IsNullable)
                dtp.SelectedDate = _DefaultDateTime;
        }
    }
}
