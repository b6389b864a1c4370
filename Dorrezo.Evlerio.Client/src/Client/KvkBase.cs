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

        /// <summary>
        /// Reads the KVK data from the response of a ReadBinary: the data template (tag 60, whose
        /// first object is the insurer's name, tag 80) and, from a mobile terminal, the read date
        /// (tag 91) and the terminal's approval number (tag 92). The last two bytes are the status
        /// word.
        /// </summary>
        protected void ParseCardDataBuffer(byte[] buffer)
        {
            if (buffer == null || buffer.Length < 2)
                throw new KvkException(SR.KvkExceptionPNNoStatusCode);

            byte[] data = new byte[buffer.Length - 2];
            Array.Copy(buffer, data, data.Length);

            int start = -1;
            for (int i = 0; i + 2 < data.Length; i++)
            {
                if (data[i] == 0x60 && data[i + 2] == 0x80)
                {
                    start = i;
                    break;
                }
            }
            if (start < 0)
                throw new KvkException(SR.KvkExceptionTemplateNotFound);

            int length = data[start + 1];
            int valueStart = start + 2;
            if (length == 0x81 && valueStart < data.Length)
            {
                length = data[valueStart];
                valueStart++;
            }
            if (valueStart + length > data.Length)
                throw new KvkException(SR.KvkExceptionNotEnoughTemplateData);

            byte[] templateValue = new byte[length];
            Array.Copy(data, valueStart, templateValue, 0, length);
            CardDataObjectList fields = new CardDataObjectList();
            fields.ParseSimple(templateValue);

            KassenName = GetString(fields.Find(0x80, false));
            KassenNummer = GetString(fields.Find(0x81, false));
            VersichertenNummer = GetString(fields.Find(0x82, false));
            VersichertenStatus = GetString(fields.Find(0x83, false));
            Titel = GetString(fields.Find(0x84, false));
            Vorname = GetString(fields.Find(0x85, false));
            Namenszusatz = GetString(fields.Find(0x86, false));
            Familienname = GetString(fields.Find(0x87, false));
            GeburtsDatumAsString = GetString(fields.Find(0x88, false));
            Strasse = GetString(fields.Find(0x89, false));
            WohnsitzLaenderCode = GetString(fields.Find(0x8A, false));
            Plz = GetString(fields.Find(0x8B, false));
            Ort = GetString(fields.Find(0x8C, false));
            GueltigkeitsDatum = GetString(fields.Find(0x8D, false));
            Vknr = GetString(fields.Find(0x8F, false));
            StatusErgaenzung = GetString(fields.Find(0x90, false));

            // A mobile terminal stores its own objects after the template.
            int rest = valueStart + length;
            byte[] trailer = new byte[data.Length - rest];
            Array.Copy(data, rest, trailer, 0, trailer.Length);
            CardDataObjectList terminalObjects = new CardDataObjectList();
            terminalObjects.ParseSimple(trailer);
            CardDataObject readDate = terminalObjects.Find(0x91, false) ?? fields.Find(0x91, false);
            CardDataObject approval = terminalObjects.Find(0x92, false) ?? fields.Find(0x92, false);
            EinleseDatumWasReturned = readDate != null;
            EinleseDatumAsString = GetString(readDate);
            ZulassungsNummer = GetString(approval);
        }

        /// <summary>
        /// Rejects a card whose insurance cover has not begun or has ended today. A missing date
        /// (null) sets no bound on that side.
        /// </summary>
        protected static void ValidateVersicherungsGueltigkeit(DateTime? begin, DateTime? end)
        {
            DateTime today = DateTime.Today;
            if (begin.HasValue && begin.Value.Date > today)
                throw new KvkException(string.Format(SR.KvkExceptionValidFrom, begin.Value.ToShortDateString()));
            if (end.HasValue && end.Value.Date < today)
                throw new KvkException(string.Format(SR.KvkExceptionValidUntil, end.Value.ToShortDateString()));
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
