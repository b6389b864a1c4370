using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier
{
    /// <summary>
    /// One rule a Leistung's Zusatzangaben broke: the GNR, the Zusatzangabe (and the item, where
    /// there is one) and the hint to show at it.
    /// </summary>
    [Serializable]
    public partial class VerifierResult
    {
        public VerifierResult(string gnr, LeistungsZusatz zusatz, string verifyHint)
            : this(gnr, zusatz != null ? zusatz.Zusatzangabe : GnrZusatzangabe.Undefined, verifyHint)
        {
            Zusatz = zusatz;
        }

        public VerifierResult(string gnr, GnrZusatzangabe zusatzangabe, string verifyHint)
        {
            Gnr = gnr;
            Zusatzangabe = zusatzangabe;
            VerifyHint = verifyHint;
        }

        public string Gnr { get; private set; }
        public LeistungsZusatz Zusatz { get; private set; }
        public GnrZusatzangabe Zusatzangabe { get; private set; }
        public string VerifyHint { get; private set; }
    }
}
