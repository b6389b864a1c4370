using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier
{
    /// <summary>
    /// Checks a Zusatztext for a number with at most the given integer and decimal digits; the
    /// decimal separator is a comma or a point. Unsigned numbers take no sign.
    /// </summary>
    [Serializable]
    public partial class NumericVerifier : IFormatVerifier
    {
        private readonly int _IntegerDigits;
        private readonly int _DecimalDigits;
        private readonly bool _Unsigned;

        public NumericVerifier(int integerDigits, int decimalDigits, bool unsigned)
        {
            _IntegerDigits = integerDigits;
            _DecimalDigits = decimalDigits;
            _Unsigned = unsigned;
        }

        public string VerifierHint
        {
            get
            {
                return _DecimalDigits > 0
                    ? string.Format("Zahl mit höchstens {0} Vor- und {1} Nachkommastellen", _IntegerDigits, _DecimalDigits)
                    : string.Format("Ganze Zahl mit höchstens {0} Stellen", _IntegerDigits);
            }
        }

        public bool VerifyTextFormat(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            string number = text;
            if (!_Unsigned && (number[0] == '-' || number[0] == '+')) number = number.Substring(1);

            int separator = number.IndexOfAny(new[] { ',', '.' });
            string integerPart = separator < 0 ? number : number.Substring(0, separator);
            string decimalPart = separator < 0 ? string.Empty : number.Substring(separator + 1);

            if (integerPart.Length == 0 || integerPart.Length > _IntegerDigits) return false;
            if (separator >= 0 && (decimalPart.Length == 0 || decimalPart.Length > _DecimalDigits)) return false;
            return IsDigits(integerPart) && IsDigits(decimalPart);
        }

        private static bool IsDigits(string s)
        {
            foreach (char c in s)
            {
                if (c < '0' || c > '9') return false;
            }
            return true;
        }
    }
}
