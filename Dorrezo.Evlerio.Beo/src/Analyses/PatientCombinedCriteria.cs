using Dorrezo.Evlerio.Beo.Phr;
using System;
using System.Xml;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    /// <summary>
    /// Egy-egy betegen végrehajtott kritériumvizsgálathoz szükséges kritériumkontérner. Két feltételt fogalmaz meg: tárgy (Leistung,
    /// diagnose, bannernummer) és időzítés szerinti feltétel (mióta, mennyi és hányadik).
    /// </summary>
    public class PatientCombinedCriteria
    {
        /// <summary>
        /// Kritériumtípus, amire a feltétel vonatkozik, a <see cref="EntryType"/>-nál nem kell megtnni, DXF, OPS nem tipus bejegyzésbol lévő kritérium ellenőrzése
        /// </summary>
        public CriteriaType CriteriaType { get; set; }

        /// <summary>
        /// Bejegyzéstípus ahonnét a Tartalom származik
        /// </summary>
        public EntryType EntryType { get; set; }

        /// <summary>
        /// A keresett bejegyzés Inhalttartalma, EntryType-hoz
        /// </summary>
        public string CriteriaContent { get; set; }
        
        /// <summary>
        /// A keresés logikája (a bejegyzéslista és a CriteriaContent között, hány bejegyzésnél fordul elő, vagy van ilyen: akkor ha anyi bejegyzés van.
        /// </summary>
        public Operator Operator { get; set; }

        /// <summary>
        /// Az Operátor (Operator) mellett ezzel a számmal (Zahl) lehet az anzahl összehasonlítani
        /// </summary>
        public Int64 Count { get; set; }
        
        /// <summary>
        /// Dátum szerinti részletezés, mikor, mikorig, hányKoraik a feltétel a találatokra.
        /// </summary>
        public PatientCombinedDateRange DateRange { get; set; }

        /// <summary>
        /// Written as the RowNumber element by getXML and read back unchanged by setFromXML, so it
        /// survives a save and load.
        /// </summary>
        public String RowNumber { get; set; }

        /// <summary>
        /// Kritériumcsomópont konstruktor
        /// </summary>
        public PatientCombinedCriteria()
        {
            // DateRange is created here because setFromXML writes into it without a null check;
            // clearing it before a load would make that load throw.
            DateRange = new PatientCombinedDateRange();
        }

        /// <summary>
        /// Visszaadja a kritériumokat Xml formátumban
        /// </summary>
        /// <returns>Xml elem</returns>
        public string getXML()
        {
            // Builds the XML text by string concatenation; single content is XML escaped, while
            // list items have markup characters stripped.
            string ret = string.Empty;
            string content = string.Empty;
            string name = string.Empty;
            string[] diaglist = null;
            // An entry type takes precedence: when it is set, the element is named after its short
            // type and CriteriaType is not written.
            if (EntryType != null)
            {
                switch (EntryType.SystemEntryType)
                {
                    case SystemEntryType.Diagnosis:
                    case SystemEntryType.Leistung:
                    case SystemEntryType.PermanentDiagnosis:
                        // Diagnosis, service and permanent diagnosis content is a comma list, and
                        // each code becomes its own Item; "A01, B02,," gives two items.
                        diaglist = CriteriaContent.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        break;
                    default:
                        content = CriteriaContent;
                        break;
                }
                name = EntryType.TypeShort;
            }
            else
            {
                switch (CriteriaType)
                {
                    case CriteriaType.InsuranceIK:
                    case CriteriaType.Zip:
                        // Insurance IK and zip criteria are also comma lists, giving one Item per
                        // value.
                        diaglist = CriteriaContent.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        break;
                    default:
                        content = CriteriaContent;
                        break;
                }
                name = CriteriaType.ToString();

            }
            // The element name comes straight from TypeShort or the enum name, so it must be a
            // valid XML name or the read back will fail.
            ret = "<" + name + ">" + Environment.NewLine;

            ret += "<RowNumber>" + RowNumber + "</RowNumber>" + Environment.NewLine;
            if (diaglist != null && diaglist.Length > 0)
            {
                foreach (var diag in diaglist)
                {
                    // Slashes, quotes and angle brackets are removed from each item, so a code
                    // such as "A/1" is stored as "A1" and will not match the original on reload.
                    string itm = diag.Replace("/", string.Empty).Replace("\"", string.Empty).Replace("'", string.Empty).Replace("<", string.Empty).Replace(">", string.Empty).Trim();
                    ret += "<Item>" + itm + "</Item>" + Environment.NewLine;
                }
            }
            else if (!string.IsNullOrEmpty(content))
                ret += "<Item>" + System.Security.SecurityElement.Escape(content) + "</Item>" + Environment.NewLine;

            // Operator and Count are written only as a pair, and only when an operator is set; on
            // load a missing Count keeps its default of 0.
            if (Operator != Operator.keiner)
            {
                ret += "<Operator>" + Operator.ToString() + "</Operator>" + Environment.NewLine;
                ret += "<Count>" + Count.ToString() + "</Count>" + Environment.NewLine;
            }
            if (DateRange != null)
            {
                // Default values (unendlich, 0) are left out, so on load the missing elements keep
                // the values the constructor gave.
                if (DateRange.From != TimeOperator.unendlich)
                    ret += "<From>" + DateRange.From.ToString() + "</From>" + Environment.NewLine;
                if (DateRange.FromCount != 0)
                    ret += "<FromCount>" + DateRange.FromCount.ToString() + "</FromCount>" + Environment.NewLine;
                if (DateRange.Until != TimeOperator.unendlich)
                    ret += "<Until>" + DateRange.Until.ToString() + "</Until>" + Environment.NewLine;
                if (DateRange.UntilCount != 0)
                    ret += "<UntilCount>" + DateRange.UntilCount.ToString() + "</UntilCount>" + Environment.NewLine;
            }

            ret += "</" + name + ">" + Environment.NewLine;
            return ret;
        }

        /// <summary>
        /// Egy XMl elemből beállítja a parsing kiterjedését és dátumfeltételét
        /// </summary>
        /// <param name="ele">XmlElement, amelyből beállítódnak a kritériumok</param>
        /// <param name="listET">A bejegyzéstípuslista a kitérmének, amire esetleg hivatkozni kell</param>
        public void setFromXML(XmlElement ele, List<EntryType> listET)
        {
            CriteriaType outEnum = CriteriaType.Undefined;
            // The element name is first tried as a CriteriaType; only if that fails is it looked
            // up as an entry type short name. A short name that equals an enum name is always read
            // as a CriteriaType.
            if (Enum.TryParse<CriteriaType>(ele.Name, out outEnum))
            {
                CriteriaType = outEnum;
            }
            else
            {
                if (listET.Exists(p => p.TypeShort.Equals(ele.Name)))
                {
                    EntryType = listET.Find(p => p.TypeShort.Equals(ele.Name));
                }
            }

            string itm = string.Empty;

            foreach (XmlElement el in ele.ChildNodes)
            {
                switch (el.Name)
                {
                    case "Item":
                        // Items are joined back with commas, which reverses the split done in
                        // getXML. Content is appended, so loading twice into one instance doubles
                        // the list.
                        if (!string.IsNullOrEmpty(this.CriteriaContent))
                            CriteriaContent += ",";
                        CriteriaContent += el.InnerText;
                        break;
                    case "Operator":
                        // Enum.Parse throws on an unknown operator name, while a bad Count is
                        // ignored and the old value is kept.
                        Operator = (Operator)Enum.Parse(typeof(Operator), el.InnerText);
                        break;
                    case "Count":
                        Int64 v;
                        if (Int64.TryParse(el.InnerText, out v))
                            Count = v;
                        break;
                    case "From":
                        DateRange.From = (TimeOperator)Enum.Parse(typeof(TimeOperator), el.InnerText);
                        break;
                    case "FromCount":
                        Int64 from;
                        // A failed parse sets the out value to 0, so an unreadable FromCount or
                        // UntilCount becomes 0.
                        Int64.TryParse(el.InnerText, out from);
                        DateRange.FromCount = from;
                        break;
                    case "UntilCount":
                        Int64 until;
                        Int64.TryParse(el.InnerText, out until);
                        DateRange.UntilCount = until;
                        break;
                    case "Until":
                        DateRange.Until = (TimeOperator)Enum.Parse(typeof(TimeOperator), el.InnerText);
                        break;
                    case "RowNumber":
                        RowNumber = el.InnerText;
                        break;
                }
            }

        }
               
    }
}
