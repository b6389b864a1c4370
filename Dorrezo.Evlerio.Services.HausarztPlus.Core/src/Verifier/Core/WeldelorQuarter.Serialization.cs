using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Services.HausarztPlus.Core;
using Dorrezo.Common;
using QuarterIndex = Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.QuarterIndex;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core
{
    /// <summary>
    /// XML serializers ask GetSchema(XmlSchemaSet) for the type's schema, as named here.
    /// </summary>
    [XmlSchemaProvider("GetSchema")]
    public class WeldelorQuarter : IComparable, IComparable<WeldelorQuarter>, ISerializable, IXmlSerializable, IFormattable
    {
        /// <summary>
        /// Namespace
        /// </summary>
        private const string _NameSpace = "http://dorrezo.de/p4m/xml/quarter.xsd";

        private QuarterIndex _Quarter;
        private int _Year;
        #region Konstruktoren

        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public WeldelorQuarter()
        {
        }

        /// <summary>
        /// Erstellt aus einem DateTime-Wert ein neues Quartal
        /// </summary>
        /// <param name="date"></param>
        public WeldelorQuarter(DateTime date)
        {
            _Year = date.Year;
            // The quarter comes from the month; for example May gives (5+2)/3 = 2.
            _Quarter = GetQuarterIndex(date);
        }

        /// <summary>
        /// Erstellt ein Quartal aus seinen Bestandteilen.
        /// Es wird geprüft, ob die Parameter gültig sind
        /// und in diesem Fall aus ihnen das Quartal erzeugt.
        /// </summary>
        /// <param name="quarterIndex"></param>
        /// <param name="year"></param>
        /// <exception cref="ArgumentException">
        /// Wird ausgelöst, wenn ein ungültiger Wert übergeben wird
        /// </exception>
        public WeldelorQuarter(QuarterIndex quarterIndex, Int32 year)
        {
            if (quarterIndex == QuarterIndex.Undefined)
                throw new ArgumentException("quarterIndex");
            // The year has to fit in the four digits written by ToString and kept in the string
            // form.
            if (year < 0 || year > 9999)
                throw new ArgumentException("year");

            _Year = year;
            _Quarter = quarterIndex;
        }

        /// <summary>
        /// Erstellt ein Quartal aus einer Zeichenfolge.
        /// Das Format der Zeichenfolge muss exakt wie folgt geartet sein:
        /// Ziffer 1 - Quartal (1-4)
        /// Ziffer 2-5, Integer - Jahresangabe 
        /// </summary>
        /// <example>
        /// Für das zweite Quartal 2006 muss die Zeichenfolge folgendermaßen lauten:
        /// 22006
        /// </example>
        /// <exception cref="ArgumentException">
        /// Falsches Format
        /// </exception>
        public WeldelorQuarter(string s)
            : this(ParseQuarterIndex(s), ParseYear(s)) { }

        /// <summary>
        /// Erstellt ein Quartal aus einer Ganzzahl.
        /// Das Format der Ganzzahl muss exakt wie folgt geartet sein:
        /// Quartal * 10000 + Jahr
        /// </summary>
        public WeldelorQuarter(int quarter)
            : this(ParseQuarterIndex(quarter), ParseYear(quarter)) { }

        #endregion

        #region Parse Produkte

        private static int ParseYear(string s)
        {
            if (String.IsNullOrEmpty(s))
                throw new ArgumentException("s");
            if (s.Length != 5)
                throw new ArgumentException("s");

            try
            {
                return Int32.Parse(s.Substring(1));
            }
            catch
            {
                throw new ArgumentException(s);
            }
        }

        private static int ParseYear(int q)
        {
            // Das Parsen von QuarterIndex überprüft bereits die Ganzzahligkeit des Wertes
            QuarterIndex qi = ParseQuarterIndex(q);
            // For example, 22006 gives 22006 - 2*10000 = 2006.
            return q - ((int)qi) * 10000;
        }

        private static QuarterIndex ParseQuarterIndex(string s)
        {
            if (String.IsNullOrEmpty(s))
                throw new ArgumentException("s");
            if (s.Length != 5)
                throw new ArgumentException("s");

            try
            {
                // Only the first character is read as the quarter; "22006" gives quarter 2, and
                // ParseYear reads 2006 from the rest.
                QuarterIndex qi = (QuarterIndex)Enum.Parse(typeof(QuarterIndex), s.Substring(0, 1));
                if (!Enum.IsDefined(typeof(QuarterIndex), qi))
                    throw new Exception();

                return qi;
            }
            catch
            {
                throw new ArgumentException(s);
            }
        }

        private static QuarterIndex ParseQuarterIndex(int q)
        {
            // Values below 10000 carry no quarter digit; for example 32024 / 10000 = 3.
            if (q < 10000)
                throw new ArgumentException("q");

            QuarterIndex qi = (QuarterIndex)(q / 10000);
            if (!Enum.IsDefined(typeof(QuarterIndex), qi))
                throw new ArgumentException("q");

            return qi;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Wandelt eine Quartalsinstanz in eine Darstellung
        /// folgender Form um:
        /// 12006
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // The result is the quarter digit followed by the year padded to four digits, for
            // example "12006"; parsing, hashing and serialization all rely on this form.
            return String.Format("{0:D}{1:D4}", _Quarter, _Year);
        }

        /// <summary>
        /// Der HashCode entspricht gleiche Objekte (Year und Quarter) sollen gleich sein 
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Zwei Quartalsinstanzen sind genau dann gleich, 
        /// wenn quarter gleich sind, und wenn Year gleich sind
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            WeldelorQuarter quart = (WeldelorQuarter)obj;
            return _Quarter == quart._Quarter &&
                _Year == quart._Year;
        }

        #endregion

        #region Statics

        /// <summary>
        /// Liefert den Quartalsindex zu einem Datum
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static QuarterIndex GetQuarterIndex(DateTime date)
        {
            // Maps months 1–3 to 1, 4–6 to 2, 7–9 to 3 and 10–12 to 4.
            return (QuarterIndex)(((date.Month + 2) / 3));
        }

        /// <summary>
        /// Liefert den Index zu einer Monatszahl
        /// Übergebene Monatszahl muss im Bereich des Wertebereichs von
        /// DateTime.Month liegen
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">
        /// Falsche Monatszahl wurde übergeben
        /// </exception>
        public static QuarterIndex GetQuarterIndex(Int32 month)
        {
            if (month < 1 || month > 12)
                throw new ArgumentException("month");

            return (QuarterIndex)(((month + 2) / 3));
        }

        public static int ToInt32(WeldelorQuarter quartal)
        {
            // The quarter is placed before the year, so this integer does not sort in time order;
            // for example 12007 is less than 42006.
            return ((int)quartal.QuarterIndex) * 10000 + quartal.Year;
        }

        private static int InternalToInt32(WeldelorQuarter quartal)
        {
            // Ohne führende 0!
            return quartal.Year * 10 + (int)quartal._Quarter;
        }

        #endregion

        #region Vergleich

        public static int Compare(WeldelorQuarter x, WeldelorQuarter y)
        {
            // A null value sorts before every quarter, and two nulls compare as equal.
            if (x == null)
            {
                if (y == null)
                    return 0;
                return -1;
            }
            if (y == null)
                return 1;

            return InternalToInt32(x).CompareTo(InternalToInt32(y));
        }

        int IComparable.CompareTo(object obj)
        {
            if (obj is WeldelorQuarter)
                return CompareTo((WeldelorQuarter)obj);

            throw new System.ArgumentException("obj");
        }

        public int CompareTo(WeldelorQuarter other)
        {
            return Compare(this, other);
        }

        #endregion

        #region Vergelich-Operatoren

        public static bool operator ==(WeldelorQuarter q1, WeldelorQuarter q2)
        {
            if (ReferenceEquals(q1, null))
                return ReferenceEquals(q2, null);
            return q1.Equals(q2);
        }

        public static bool operator !=(WeldelorQuarter q1, WeldelorQuarter q2)
        {
            return !(q1 == q2);
        }

        /// <summary>
        /// These operators call CompareTo on the left operand, so a null left side throws instead
        /// of being ordered.
        /// </summary>
        public static bool operator <(WeldelorQuarter q1, WeldelorQuarter q2)
        {
            return q1.CompareTo(q2) < 0;
        }

        public static bool operator >(WeldelorQuarter q1, WeldelorQuarter q2)
        {
            return q1.CompareTo(q2) > 0;
        }

        public static bool operator <=(WeldelorQuarter q1, WeldelorQuarter q2)
        {
            return q1.CompareTo(q2) <= 0;
        }

        public static bool operator >=(WeldelorQuarter q1, WeldelorQuarter q2)
        {
            return q1.CompareTo(q2) >= 0;
        }

        #endregion

        #region Arithmetik-Operatoren

        public static WeldelorQuarter operator +(WeldelorQuarter q1, Int32 quarters)
        {
            // ein Jahr entspricht 4 Quartalen
            int i = q1._Year * 4 + ((int)q1._Quarter) + quarters;
            int q = i % 4;
            int y = i / 4;

            // wenn q == 0 dann ist q = 4 und ein Jahr mehr gegangen
            if (q == 0)
            {
                q = 4;
                y--;
            }

            return new WeldelorQuarter((QuarterIndex)q, y);
        }

        public static WeldelorQuarter operator -(WeldelorQuarter q1, Int32 quarters)
        {
            return q1 + (quarters * -1);
        }

        #endregion

        #region Start - und Endmonate der Quartale

        public static DateTime GetStartDate(QuarterIndex quarter, int year)
        {
            switch (quarter)
            {
                case QuarterIndex.First:
                    return new DateTime(year, 1, 1);
                case QuarterIndex.Second:
                    return new DateTime(year, 4, 1);
                case QuarterIndex.Third:
                    return new DateTime(year, 7, 1);
                case QuarterIndex.Fourth:
                    return new DateTime(year, 10, 1);
            }
            // For an undefined quarter, the start and end dates are DateTime.MinValue.
            return DateTime.MinValue;
        }

        public DateTime GetStartDate()
        {
            return GetStartDate(_Quarter, _Year);
        }

        public static DateTime GetEndDate(QuarterIndex quarter, int year)
        {
            switch (quarter)
            {
                case QuarterIndex.First:
                    return new DateTime(year, 3, 31);
                case QuarterIndex.Second:
                    return new DateTime(year, 6, 30);
                case QuarterIndex.Third:
                    return new DateTime(year, 9, 30);
                case QuarterIndex.Fourth:
                    return new DateTime(year, 12, 31);
            }
            return DateTime.MinValue;
        }

        public DateTime GetEndDate()
        {
            return GetEndDate(_Quarter, _Year);
        }

        #endregion

        #region Properties

        public QuarterIndex QuarterIndex
        {
            get { return _Quarter; }
        }

        public int Year
        {
            get { return _Year; }
        }

        #endregion

        #region IXmlSerializable Members

        public static XmlSchemaComplexType GetSchema(XmlSchemaSet xs)
        {
            string nsp = _NameSpace;
            string xsd = "http://www.w3.org/2001/XMLSchema";
            XmlSchema schema = new XmlSchema();
            schema.TargetNamespace = nsp;
            schema.ElementFormDefault = XmlSchemaForm.Qualified;

            XmlSchemaElement elem = new XmlSchemaElement();
            elem.Name = "quarter_root";
            elem.SchemaTypeName = new XmlQualifiedName("Quarter", nsp);
            schema.Items.Add(elem);

            XmlSchemaComplexType ct = new XmlSchemaComplexType();
            ct.Name = "Quarter";
            schema.Items.Add(ct);

            XmlSchemaSequence seq = new XmlSchemaSequence();
            ct.Particle = seq;

            XmlSchemaElement qe = new XmlSchemaElement();
            qe.Name = "QuarterStr";
            qe.SchemaTypeName = new XmlQualifiedName("string", xsd);
            seq.Items.Add(qe);

            xs.Add(schema);

            return ct;
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // The reader expects the wrapper element, then QuarterStr in the quarter namespace,
            // matching the output of WriteXml.
            reader.ReadStartElement();
            reader.ReadStartElement("QuarterStr", _NameSpace);
            string s = reader.ReadContentAsString();
            reader.ReadEndElement();
            reader.ReadEndElement();

            _Quarter = ParseQuarterIndex(s);
            _Year = ParseYear(s);

            // Values out of range are reset to Undefined and year 0.
            if (!Enum.IsDefined(typeof(QuarterIndex), this._Quarter) ||
                this._Year < 0 || this._Year > 9999)
            {
                this._Quarter = QuarterIndex.Undefined;
                this._Year = 0;
            }
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("QuarterStr", _NameSpace);
            writer.WriteString(this.ToString());
            writer.WriteEndElement();
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Serializationskonstruktor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public WeldelorQuarter(SerializationInfo info, StreamingContext context) : this(info.GetString("Quarter")) { }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Quarter", this.ToString());
        }

        #endregion

        #region IFormattable Members


        /// <summary>
        /// Converts the value of the current <see cref="WeldelorQuarter"/> instance to its equivalent String representation using the specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">Q, YY or YYYY; any other format returns the default representation.</param>
        /// <param name="formatProvider">The provider to use to format the value.</param>
        /// <returns>A String representation of value of the current <see cref="WeldelorQuarter"/> instance as specified by <paramref name="format"/> and <paramref name="formatProvider"/>.</returns>
        public String ToString(String format, IFormatProvider formatProvider)
        {
            if (formatProvider != null)
            {
                // A custom formatter for this type takes precedence over the built-in formats.
                ICustomFormatter formatter = formatProvider.GetFormat(GetType()) as ICustomFormatter;
                if (formatter != null)
                    return formatter.Format(format, this, formatProvider);
            }

            if (format == null)
                format = "G";

            switch (format)
            {
                case "Q":
                    return String.Format("{0:D}", this._Quarter); 
                case "YY":
                    // The year is cut to two digits, for example 2006 gives "06".
                    return String.Format("{0:D2}", (this._Year >= 100 ? this._Year % 100 : this._Year));
                case "YYYY":
                    return String.Format("{0:D4}", this._Year);
                default:
                    return this.ToString();
            }
        }
        #endregion
    }
}
