using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier
{
    /// <summary>
    /// Checks a Zusatztext for a date (TTMMJJJJ), a time (hhmm) or a year (JJJJ), as KVDT writes
    /// them.
    /// </summary>
    [Serializable]
    public partial class DateTimeVerifier : IFormatVerifier
    {
        public enum CheckKind
        {
            date,
            time,
            year,
        }

        private readonly CheckKind _Kind;

        public DateTimeVerifier(CheckKind kind)
        {
            _Kind = kind;
        }

        private string Format
        {
            get
            {
                switch (_Kind)
                {
                    case CheckKind.time: return "HHmm";
                    case CheckKind.year: return "yyyy";
                    default: return "ddMMyyyy";
                }
            }
        }

        public string VerifierHint
        {
            get
            {
                switch (_Kind)
                {
                    case CheckKind.time: return "Uhrzeit im Format hhmm";
                    case CheckKind.year: return "Jahr im Format JJJJ";
                    default: return "Datum im Format TTMMJJJJ";
                }
            }
        }

        public bool VerifyTextFormat(string text)
        {
            DateTime value;
            return !string.IsNullOrEmpty(text)
                && DateTime.TryParseExact(text, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
        }
    }
}
