using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Contract Leistung
    /// </summary>
    [DebuggerDisplay("VerifierLeistung -> Beschreibung: {Beschreibung}, Date: {Date}, Leistungsziffer: {Leistungsziffer}, Preis: {Preis}, CypherSubstituted: {CypherSubstituted}")]
    public class VerifierLeistung
    {
        /// <summary>
        /// DefaultConstructor 
        /// </summary>
        public VerifierLeistung()
        {}

        /// <summary>
        /// Constructor
        /// </summary>
        public VerifierLeistung(string ziffer, 
            DateTime date, string beschreibung, int anzahl)
            :this(ziffer, 
            date, "-1", beschreibung, 0, anzahl)
        {}

        /// <summary>
        /// Constructor
        /// </summary>
        public VerifierLeistung(string ziffer, 
            DateTime date, string p4mId, string beschreibung, int anzahl)
        {
            // This constructor leaves Preis at 0 and OriginalCypher at null.
            Leistungsziffer = ziffer;
            Date = date;
            P4mLeistungID = p4mId;
            Beschreibung = beschreibung;
            Anzahl = anzahl;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VerifierLeistung(string ziffer, 
            DateTime date, string p4mId, string beschreibung, int preis, int anzahl)
            : this(ziffer, date, p4mId, beschreibung, anzahl)
        {
            Preis = preis;
        }

        /// <summary>
        /// Leistungsbeschreibung
        /// </summary>
        public string Beschreibung
        {
            get;
            set;
        }

        /// <summary>
        /// Date of the Leistung
        /// </summary>
        public DateTime Date
        {
            get;
            set;
        }

        /// <summary>
        /// Date as string in yyyy-mm-dd for transportation to the server
        /// </summary>
        public string DateAsString
        {
            get
            {
                // The invariant-looking format still uses the current culture's calendar.
                return Date.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Leistungsziffer
        /// </summary>
        public string Leistungsziffer
        {
            get;
            set;
        }

        /// <summary>
        /// Id of the Leistung.
        /// </summary>
        public string P4mLeistungID
        {
            get;
            set;
        }

        /// <summary>
        /// Price
        /// </summary>
        public int Preis
        {
            get;
            set;
        }

        /// <summary>
        /// Anzahl
        /// </summary>
        public int Anzahl
        {
            get;
            set;
        }

        /// <summary>
        /// Returns true if a substitution ocurres, otherwise false.
        /// </summary>
        public bool CypherSubstituted
        {
            get
            {
                // The original code stays set after a substitution; setting the code back to the
                // original makes this false again.
                return !string.IsNullOrEmpty(OriginalCypher) && OriginalCypher != Leistungsziffer;
            }
        }

        /// <summary>
        /// Original cypher number to substitute.
        /// </summary>
        public string OriginalCypher
        {
            get;
            set;
        }
    }
}
