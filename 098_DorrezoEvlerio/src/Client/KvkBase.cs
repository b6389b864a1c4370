using System;
using System.Globalization;
using System.Text;
using Subsembly.SmartCard;

namespace Dorrezo.Evlerio.Client
{
    /// <summary>
    /// The insurance data read from a health card (KVK or eGK), common to every card reader. The
    /// readers fill the fields; <see cref="InitFields"/> clears them before each read.
    /// </summary>
    public abstract class KvkBase : IKvkData
    {
        /// <summary>The error of the last read; null after a successful read.</summary>
        public Exception LastException { get; set; }

        public string KassenName { get; set; }
        public string KassenNummer { get; set; }
        public string VersichertenNummer { get; set; }
        public string VersichertenStatus { get; set; }
        public string Titel { get; set; }
        public string Vorname { get; set; }
        public string Namenszusatz { get; set; }
        public string Familienname { get; set; }

        /// <summary>The birth date as read, ddMMyyyy (day or month may be 00 when unknown).</summary>
        public string GeburtsDatumAsString { get; set; }

        /// <summary>The birth date; DateTime.MinValue when the read value is no full date.</summary>
        public DateTime GeburtsDatum
        {
            get
            {
                DateTime date;
                return DateTime.TryParseExact(GeburtsDatumAsString, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    ? date : DateTime.MinValue;
            }
        }

        public string Strasse { get; set; }
        public string Hausnummer { get; set; }
        public string WohnsitzLaenderCode { get; set; }
        public string Ort { get; set; }
        public string Plz { get; set; }
        public string Postfach { get; set; }
        public string PostfachCity { get; set; }
        public string PostfachZipCode { get; set; }
        public string PostfachWLC { get; set; }
        public string GueltigkeitsDatum { get; set; }
        public string Vknr { get; set; }
        public string StatusErgaenzung { get; set; }
        public string BesPersonenGruppe { get; set; }
        public string DMPKennzeichen { get; set; }
        public string WOP { get; set; }
        public string ZulassungsNummer { get; set; }

        /// <summary>True when the card returned a read date.</summary>
        public bool EinleseDatumWasReturned { get; set; }

        /// <summary>The read date as the card gives it, yyyyMMddHHmmss (or its first eight digits).</summary>
        public string EinleseDatumAsString { get; set; }

        public DateTime? EinleseDatum
        {
            get
            {
                if (string.IsNullOrEmpty(EinleseDatumAsString))
                    return null;
                DateTime date;
                string[] formats = { "yyyyMMddHHmmss", "yyyyMMdd", "ddMMyyyy" };
                return DateTime.TryParseExact(EinleseDatumAsString.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    ? date : (DateTime?)null;
            }
        }

        /// <summary>Clears every field read from a card.</summary>
        protected virtual void InitFields()
        {
            KassenName = KassenNummer = VersichertenNummer = VersichertenStatus = string.Empty;
            Titel = Vorname = Namenszusatz = Familienname = GeburtsDatumAsString = string.Empty;
            Strasse = Hausnummer = WohnsitzLaenderCode = Ort = Plz = string.Empty;
            Postfach = PostfachCity = PostfachZipCode = PostfachWLC = string.Empty;
            GueltigkeitsDatum = Vknr = StatusErgaenzung = BesPersonenGruppe = DMPKennzeichen = WOP = string.Empty;
            ZulassungsNummer = EinleseDatumAsString = string.Empty;
            EinleseDatumWasReturned = false;
            LastException = null;
        }

        /// <summary>The value of a data object as text (the cards use ISO 8859-15 / Latin-1).</summary>
        protected static string GetString(CardDataObject dataObject)
        {
            if (dataObject == null)
                return string.Empty;
            return dataObject.GetStringValue(Encoding.GetEncoding("ISO-8859-1"));
        }
    }
}
