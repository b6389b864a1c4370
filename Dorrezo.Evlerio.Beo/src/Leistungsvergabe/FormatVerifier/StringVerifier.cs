using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier
{
    /// <summary>
    /// Checks a Zusatztext either for a maximum length (non-empty) or against a fixed list of
    /// allowed values.
    /// </summary>
    [Serializable]
    public partial class StringVerifier : IFormatVerifier
    {
        private readonly int _MaxLength;
        private readonly string[] _AllowedValues;

        public StringVerifier(int maxLength)
        {
            _MaxLength = maxLength;
        }

        public StringVerifier(params string[] allowedValues)
        {
            _AllowedValues = allowedValues;
        }

        public string VerifierHint
        {
            get
            {
                return _AllowedValues != null
                    ? "Erlaubte Werte: " + string.Join(", ", _AllowedValues)
                    : string.Format("Text mit höchstens {0} Zeichen", _MaxLength);
            }
        }

        public bool VerifyTextFormat(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            if (_AllowedValues != null) return Array.IndexOf(_AllowedValues, text) >= 0;
            return text.Length <= _MaxLength;
        }
    }
}
