using System;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier
{
    /// <summary>Checks a Betriebsstättennummer: nine digits.</summary>
    [Serializable]
    public partial class BSNRVerifier : IFormatVerifier
    {
        public string VerifierHint { get { return "Betriebsstättennummer mit 9 Ziffern"; } }

        public bool VerifyTextFormat(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^\d{9}$");
        }
    }

    /// <summary>
    /// Checks an OPS code as the Zusatzangabe OpSchluessel holds it, e.g. 5-780.1a: a digit, a
    /// dash, three characters, then optionally a point and one or two characters.
    /// </summary>
    [Serializable]
    public partial class OpsVerifier : IFormatVerifier
    {
        /// <summary>The format alone is checked; the manager is the one the Zusatzangaben belong to.</summary>
        public OpsVerifier(LeistungsZusatzManager manager)
        {
        }

        public string VerifierHint { get { return "OPS-Schlüssel, z. B. 5-780.1a"; } }

        public bool VerifyTextFormat(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^\d-\d{2}[0-9a-zA-Z](\.[0-9a-zA-Z]{1,2})?$");
        }
    }

    /// <summary>
    /// Checks a Gebührenordnungsnummer given as a reason: up to five digits with an optional
    /// letter suffix (e.g. 01432, 03220H, 5A).
    /// </summary>
    [Serializable]
    public partial class GnrVerifier : IFormatVerifier
    {
        /// <summary>The format alone is checked; the manager is the one the Zusatzangaben belong to.</summary>
        public GnrVerifier(LeistungsZusatzManager manager)
        {
        }

        public string VerifierHint { get { return "Gebührenordnungsnummer, z. B. 01432"; } }

        public bool VerifyTextFormat(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^\d{1,5}[A-Za-z]?$");
        }
    }
}
