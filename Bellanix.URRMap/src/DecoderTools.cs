using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Text;
using System.IO;

using System.Globalization;
using Bellanix.Lib;

namespace Bellanix.URRMap {
    /// <summary>
    /// Static helpers that turn resolved record values into display strings. Most decoders return
    /// "" for empty input rather than throwing.
    /// </summary>
    public class DecoderTools {
        // tool constants
        public const char CSLASH = '/';
        public const string SLASH = "/";
        public const string QUOTE =  "\"";
        public const string SINGLEQUOTE =  "\'";
        public const string CODEVALUE_MARKER =  ":";
        public const string DEFAULT_BOOLEAN_PRESENTER_RAW = "+| ";
        public const string DEFAULT_TRUE_PRESENTER_RAW = "+";
        public const string DEFAULT_PRESENTER = "\'+\'";
        public const string DEFAULT_BOOLEAN_PRESENTER = "\'+| \'";
        private const string CHECKED = "+";
        private const string NOT_CHECKED = " ";
        private const string XPATH_ENUMERATOR = "[$]";
        private const string ID_ENUMERATOR = ".$";
        private const StringSplitOptions splitOptions = StringSplitOptions.RemoveEmptyEntries;
        // culture-adaptable formats
        private const string LONGDATE = "d";
        private const string GERMAN_SHORTDATE = "dd.MM.yy";
        private const string GERMAN_SHORTDATE_RAW = "ddMMyy";
        private const string LONGTIME = "T";
        private const string SHORTTIME = "t";

        private static char[] booleanValueSeparators = new char[] {'|','/',','};
        private static char[] delimiters = new char[] {' '};
        /// <summary>
        /// Shared culture used by ToLongDate and ToLongTime. SetCulture replaces it for every
        /// caller at once.
        /// </summary>
        private static CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.LCID);

        private DecoderTools() {
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here, so the string must match a DecoderType member
        /// exactly. An unknown name throws.
        /// </summary>
        public static DecoderType ToDecoderType(string decoderTypeString) {
            return (DecoderType) Enum.Parse(typeof(DecoderType), decoderTypeString);
        }

        /// <summary>
        /// Parses a 1.8+ HL7 DTS string into a .NET DateTime
        /// DateTime constructor format is:
        /// public DateTime(int year, int month, int day, int hour, int minute, int second)
        /// </summary>
        public static DateTime ToDateTime(string value) {
            // Reads fixed-width digit groups from the front: "20240315" gives year 2024, month 3,
            // day 15 and zero time. A value shorter than 8 digits leaves month or day at 0, which
            // the DateTime constructor rejects with an exception.
            int len = value.Length;
            int year =    len >= 4  ? Conversions.AsInteger(value.Substring(0,4)) : 0;
            int month =   len >= 6  ? Conversions.AsInteger(value.Substring(4,2)) : 0;
            int day =     len >= 8  ? Conversions.AsInteger(value.Substring(6,2)) : 0;
            int hour =    len >= 10 ? Conversions.AsInteger(value.Substring(8,2)) : 0;
            int minute =  len >=12  ? Conversions.AsInteger(value.Substring(10,2)) : 0;
            int second =  len >=14  ? Conversions.AsInteger(value.Substring(12,2)) : 0;
            return new DateTime(year, month, day, hour, minute, second);
        }

        // ambiguous decoders
        public static bool IsTrue(string value) {
            // An empty value is neither true nor false, so IsTrue and IsFalse can both return
            // false for the same input.
            if (value=="")
                return false;
            string lower = value.ToLowerInvariant();
            // Any value beginning with "pos" counts as true, such as "POS" or "positive".
            // Borderline is counted as true as well.
            return
                lower.StartsWith("pos") ||
                lower=="true" ||
                lower=="ja" ||
                lower=="1" ||
                lower=="bordln";  // borderline ist in der Semantik gegenüber einen NO oder NEG ja eher TRUE als FALSE.
        }

        public static bool IsFalse(string value) {
            if (value=="")
                return false;
            string lower = value.ToLowerInvariant();
            return
                lower.StartsWith("neg") ||
                lower=="false" ||
                lower=="nein" ||
                lower=="0";
        }

        public static string IsFalseDecoder(string value, string presenter) {
            // returns presenter iff value is some kind of false
            if (value=="")
                return "";
            if (!IsFalse(value))
                return "";
            return presenter;
        }

        public static string IsTrueDecoder(string value, string presenter) {
            // returns presenter iff value is some kind of true
            if (value=="")
                return "";
            if (!IsTrue(value))
                return "";
            return presenter;
        }

        public static string BooleanDecoder(string value, string presenter) {
            // returns 1st part of presenter iff value is some kind of true, 2nd otherwise
            if (value=="")
                return "";
            // The presenter "+| " splits into "+" and " ". A presenter without any separator has
            // only one part, so false values then print "".
            string[] parts = presenter.Split(booleanValueSeparators);
            if (IsTrue(value))
                return parts.Length>0 ? parts[0]: "";
            else
                return parts.Length>1 ? parts[1]: "";
        }

        public static string MatchDecoder(string value, string match, string presenter) {
            // returns presenter iff value matches match string
            if (value=="" || match=="")
                return "";
            // Compares with ToLower, which uses the current culture, while IsTrue and IsFalse use
            // the invariant culture.
            if (value.ToLower()!=match.ToLower())
                return "";
            return presenter;
        }

        public static string MapDecoder(string value, string map) {
            // der erste Teil der map wird nach einer Position durchsucht
            // die Position wird fuer den zweiten Teil benutzt
            if (map.Length==0 || value.Length==0)
                return "";
            // The map is split into a key string and an output string, for example "abc|xyz". A
            // value of "b" is found at index 1, so the result is "y". The value is searched as a
            // substring, and only one character is returned.
            string[] parts = map.Split(booleanValueSeparators);
            // If the map has no separator, parts[1] does not exist and the lookup below throws
            // IndexOutOfRangeException.
            int index = parts[0].IndexOf(value);
            if (index==-1)
                return "";
            if (parts[1].Length>index)
                return parts[1][index].ToString();
            return "";
        }

        /// <summary>
        /// The first entry is the birth date, and the age is measured against the second entry as
        /// the reference date.
        /// </summary>
        public static string AgeDecoder(string[] dates){
            if(dates.Length>=2)
                return AgeDecoder(dates[0],dates[1]);
            else
                return "";
        }

        /// <summary>
        /// ueberprueft ob zeichenkette nur Ziffern enthaelt
        /// </summary>
        /// <param name="value">Zeichenkette</param>
        /// <returns>ergebniss</returns>
        public static bool IsAnsiMilDtString(string value) {
            // An empty string passes this check, because the loop has nothing to reject.
            foreach (char c in value) {
                if (!char.IsDigit(c))
                    return false;
            }
            return true;
        }

        public static string AgeDecoder(string fromDateStr, string ToDateStr){
            //ueberpruefe auf null Wert
            if(fromDateStr.Equals(String.Empty) || ToDateStr.Equals(String.Empty))
                return String.Empty;
            //Ueberpruefe den inhalt auf Nummern
            if(IsAnsiMilDtString(fromDateStr) && IsAnsiMilDtString(ToDateStr)){
                try{
                    //formatiere von String in DateTime
                    DateTime fromDate = DecoderTools.ToDateTime(fromDateStr);
                    // The age is measured to the reference date given in ToDateStr.
                    DateTime toDate = DecoderTools.ToDateTime(ToDateStr);
                    //Berechne den Zeitspan zwischen beiden Daten
                    TimeSpan dtDif = toDate.Subtract(fromDate);
                    //Uebergebe das gerundete ergebnis
                    int d = (int)((dtDif.TotalDays + 0.5) / 365.25);
                    return d.ToString();
                }
                catch {//exceptions abfangen falsches datumsformat bzw null Werte !!!
                    return "";
                }
            }
                return String.Empty;
        }

        /// <summary>
        /// weeks of pregnancy decoder
        /// </summary>
        public static string WeekDecoder(string days, bool justweek){
            try{
                // The input is a count of days, cut down to whole weeks. For example, "45" gives 6
                // weeks and 3 days, so the result is "6+3". Exactly "42" gives "6". Text that is
                // not a number gives "".
                int weeks = int.Parse(days)/7;
                if(justweek)
                    return weeks.ToString();
                else{
                    int d = int.Parse(days) - (weeks * 7);
                    string aded = d.ToString();
                    if(!aded.Equals("0"))
                        aded = "+" + aded;
                    else
                        aded = String.Empty;
                    return String.Format("{0}{1}", weeks.ToString(),aded);
                }
            }catch{
                return String.Empty;
            }
        }

        /// <summary>
        /// decodes ussr codes to effective values
        /// </summary>
        public static string UltraSoundCodeDecoder(string value){
            // Turns ultrasound indication codes into German indication text. The match is exact
            // and case-sensitive, and an unknown code gives "".
            switch(value){
                case "US-1B-001":
                    return "Sicherung SS-Alter/unklare Regelanamnese";
                case "US-1B-002":
                    return "Sicherung SS-Alter/Diskrepanz zwischen Uterusgroesse u. ber. Gestationsalter aufgr. Klin. oder sonograph. Befund";
                case "US-1B-003":
                    return "Kontrolle fetales Wachstum/Schwangere mit einer Erkrankung die zur Entwicklungsstörung des Feten führen kann";
                case "US-1B-004":
                    return "Kontrolle fetales Wachstum/Verdacht auf Entwicklungsstörung aufgrund vorrangeganger Untersuchungen";
                case "US-1B-005":
                    return "Überwachung einer MehrlingsSS";
                case "US-1B-006":
                    return "Neu- oder Nachbeurteilung des SSAlters bei auffälligen Ergebnisssen der in der SS notwendigen serologischen Untersuchungen";
                case "US-1B-007":
                    return "Diagnostik und Kontrolle des Plazentasitzes bei vermuteter oder nachgewiesener Plazenta praevia";
                case "US-1B-008":
                    return "Erstmaliges Auftreten einer uterinen Blutung";
                case "US-1B-009":
                    return "Verdacht auf intrauterinem Fruchttod";
                case "US-1B-010":
                    return "Verdacht auf Lageanormalie ab Beginn der 36. SSW";
                case "US-1C-001":
                    return "Rezidivierende oder persistierende uterine Blutung";
                case "US-1C-002":
                    return "Gestörte intrauterine SS";
                case "US-1C-003":
                    return "Frühschwangerschaft bei liegendem IUP, Uterus myomatosus, Adnextumor";
                case "US-1C-004":
                    return "Nachkontrolle intrauteriner Eingriffe";
                case "US-1C-005":
                    return "Cervixmessung mittels Ultraschall bei Cervixinsuffizienz oder Verdacht";
                case "US-1C-006":
                    return "Bestätigter vorzeitiger Blasensprung und/oder vorzeitiger Wehentätigkeit";
                case "US-1C-007":
                    return "Kontrolle und gegebenfalls Verlaufsbeobachtung nach Bestätigung einer bestehenden Anormalie oder Erkrankung des Fetus";
                case "US-1C-008":
                    return "Verdacht auf vorzeitige Plazentalösung";
                case "US-1C-009":
                    return "Ultrschall-Kontrollen bei gestörtem Geburtsverlauf z.B. vor, während und nach äußerer Wendung aus Beckend- oder Querlage in Schädellage";
                case "US-1D-001":
                    return "Verdacht auf intrauterine Wachstumsretardierung";
                case "US-1D-002":
                    return "Schwangerschafts-induzierte Hypertonie/ Praeklampsie/Eklampsie";
                case "US-1D-003":
                    return "Zustand nach Mangelgeburt /intrauterinem Fruchttod";
                case "US-1D-004":
                    return "Zustand nach Praeklampsie/Eklampsie";
                case "US-1D-005":
                    return "Auffälligkeiten der fetalen Herzfrequenrzegistrierung";
                case "US-1D-006":
                    return "Begründeter Verdacht auf Fehlbildung/fetale Erkrankung";
                case "US-1D-007":
                    return "Mehrlingsschwangerschaft bei diskordantem Wachstum";
                case "US-1D-008":
                    return "Abklärung bei Verdacht auf Herzfehler/ Herzerkrankungen";
                default:
                    return String.Empty;
            }

        }

        /// <summary>
        /// decodes gravidogramm abbrevations
        /// </summary>
        public static string GravAbbrDecoder(string value){
            // Turns gravidogram abbreviations into chart marks. The match is exact and
            // case-sensitive, and an unknown code gives "".
            switch(value){
                case "NEG":
                    return "-";
                case "UN_POS":
                    return "(+)";
                case "POS":
                    return "+";
                case "2T_POS":
                    return "++";
                case "3T_POS":
                    return "+++";
                case "PATHOL":
                    return "path.";
                case "NAD":
                    return "o.B.";
                case "CLSD":
                    return "geschlossen";
                case "FNG_PI":
                    return "Finger einlegbar";
                case "FNG_PT":
                    return "Finger durchgängig";
                case "2FNG_PT":
                    return "zwei Finger durchgängig";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// maps gender code "F" to "W", other values are returned unchanged
        /// </summary>
        public static string GenderDecoder(string value){
            switch(value){
                case "F":
                    return "W";
                case "M":
                    return "M";
                default:
                    return value;
            }
        }

        /// <summary>
        /// Kalkulation für den Größneständen des SDS, PUS
        /// </summary>
        public static string FundusStandDecoder(string fundusobsolete, string bezugspunkt, string querfinger){
            //wenn das obsolete-feld existiert dann takeover
            if(fundusobsolete.Length > 0)
                return fundusobsolete;
            //wenn die information zum Bezugspunkt nicht gebausert ist ergibt
            //sich ein leereintrag
            int len = querfinger.Length;
            // Without a finger count there is nothing to show, even if a reference point is known.
            if(len.Equals(0))
                return String.Empty;
            // The result is the reference mark followed by the raw finger count, for example
            // "NBMN" with "2" gives "Nb-2". An unknown reference point gives "".
            switch(bezugspunkt){
                case "SPL":
                    return "S+" + querfinger;
                case "SMN":
                    return "S-" + querfinger;
                case "NBMN":
                    return "Nb-" + querfinger;
                case "NBPL":
                    return "Nb+" + querfinger;
                case "RBMN":
                    return "Rb-" + querfinger;
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// verkettet 2 Werte zu einem Ergebnis
        /// </summary>
        public static string UssrConcatDecoder(string firstValue, string secondValue){
            //wenn die laenge der strings gleich null dann return empty
            if(firstValue.Length ==0 && secondValue.Length == 0)
                return String.Empty;
            // A missing side is shown as "-". For example, "" and "5" give "-/5".
            string ergebnis = String.Empty;
            //wenn die laenge gleich null
            //serztze "-"
            if(firstValue.Length == 0)
                ergebnis = "-";
            else
                ergebnis = firstValue;
            //seperator
            ergebnis = ergebnis + "/";
            //wenn die laenge gleich null
            //serze "-"
            if(secondValue.Length == 0)
                ergebnis = ergebnis + "-";
            else
                ergebnis = ergebnis + secondValue;
            return ergebnis;
        }

        /// <summary>
        /// splittet einen string am übergebenen Splitchar
        /// und gibt entsprechenden den Teil zurück
        /// </summary>
        public static string DivideDecoder(string argstring, string value){
            //hole die Argumente zum splitten
            string[] args = argstring.Split(';');
            //loop bis zur übergebenen Position des Splitcharakters
            int iLoop = int.Parse(args[1]) - 1;
            if(value.Length > iLoop){

                // Walks back from the given position to the nearest blank, so the value is split
                // between words. For example, "0;6" on "abc defgh" gives "abc". If there is no
                // blank, iLoop reaches 0, and the head is then "".
                for(;iLoop > 0;iLoop--){
                    if(value[iLoop].Equals(' '))
                        break;
                }
            }else{
                if(args[0].Equals("0"))
                    return value;
                else//wenn der Wert nicht bis zur AenderungsPosition geht
                    return String.Empty;
            }
            if(args[0].Equals("0"))
                return value.Substring(0,iLoop);
            else
                return value.Substring(iLoop + 1,value.Length - (iLoop + 1));
        }

        /// <summary>
        /// teilt einen zahlenwert an einer bestimmten stelle und gibt diese zahl als string 
        /// zurueck, bzw. wenn sich an der stelle ein punkt befindet, wird ein komma zurueckgegeben.
        /// Parameter: argstring -> Stelle(n) ; Typ          ;-> Typ 
        ///                                    | n (fuer nachkommastellen)
        ///                                    | v (fuer vorkommastellen)
        /// bsp "0;n" am ersten komma splitten, nachkommastellen
        /// der wert 120.76 wuerde in diesem fall 7 zurueckliefern
        /// bsp "3;v" am 3. vorkommateil splitten -- vorkommateil
        /// der wert 12.756 wuerde in diesem fall 2 zurueckliefern
        /// </summary>
        /// <param name="argstring">parameter string</param>
        /// <param name="value">der wert der gesplittet werden soll</param>
        /// <returns>den splitwert als String, bzw , bzw "" wenn an 
        ///          der Stelle nichts ist weil z.b keine 2 Nachkommastellen 
        ///          existieren</returns>
        public static string CommaSplitDecoder(string argstring, string value){
            // The position is counted from 0. Mode "n" removes the dots and returns one digit. For
            // example, "0;n" on "12.5" gives "1". The other mode returns "," only if the character
            // at that position is a dot.
            string[] splitargs = argstring.Split(';');
            int ikomma = int.Parse(splitargs[0]);
            if(splitargs[1].Equals("n")){
                //Komma entfernen falls vorhanden z.b bei "12.5"
                string valuemitpunktscheiss = value.Replace(".", String.Empty);
                if(ikomma < valuemitpunktscheiss.Length){
                    return valuemitpunktscheiss[ikomma].ToString();
                }
            }else{
                if(ikomma < value.Length){
                    if(value[ikomma].Equals('.'))
                        return ",";
                }
            }
            return String.Empty;

        }

        /// <summary>
        /// Fuer ArraylikeXPaths, die mit der Notation [$] vorkommen, erzeugt eine 
        /// Instantiierung mit dem uebergebenen Index ('$'->[0])
        /// falls das Path keine ArraylikeXPath ist, wird der Path unveraendert zurückgegeben;
        /// ArrayLikeXPaths werden nicht in der URR benutzt.
        /// </summary>
        /// <param name="itstart">der wert des attributs enumerstart</param>
        public static string EnumerateXPath(string upath, int index, int itstart){
            //ueberpruefen ob der path ein ArrayLikeXpath ist also []
            // habe, wenn das nicht zutrifft, den Pfad ohne aenderung zurückgeben 
            if(!IsEnumeratorXPath(upath))
                return upath;
            //den '$' mit dem Wert des EnumerationsZaehlers ersetzen
            int i = index + 1 + itstart;
            return upath.Replace(XPATH_ENUMERATOR,"[" + i.ToString() + "]");
        }
        /// <summary>
        /// Entferne den Enumerator ('...$' -> '...')
        /// </summary>
        public static string StripEnumeratorId(string id) {
            // Removes the last dot-separated segment, whether that is "$" or a number.
            int i = id.LastIndexOf('.');
            if(i>=0)
                return id.Substring(0,i);
            else
                return id;
        }
        /// <summary>
        /// Instantiiere den Enumerator ('...$' -> '...n' for numeric)
        /// </summary>
        /// <param name="index">Stellt oder addiert einen neuen Breadcrump hinzu, genauer teilt einen crump in 2</param>
        public static string EnumerateId(string id, int index) {
            // Replaces the last segment with the index. If the id has no dot, the index is
            // appended instead.
            int i = id.LastIndexOf('.');
            if(i>=0)
                return id.Substring(0,i)+"."+index.ToString();
            else
                return id+"."+index.ToString();
        }

        public static bool IsEnumeratedId(string id) {
            int i = id.LastIndexOf('.');
            if(i>=0)
            {
                // Only the first character after the last dot is checked, so "x.1a" also counts as
                // enumerated.
                if(id.Length>i+1 && Char.IsDigit(id[i+1])) // is this part of a instance id, e.g. '...pcf.1'
                    return true;
                else 
                    return false;
            }
            else
                return false;
        }

        public static bool IsEnumeratorId(string id) {
            return id.EndsWith(ID_ENUMERATOR);
        }

        public static bool IsEnumeratorXPath(string path) {
            int i = path.IndexOf(XPATH_ENUMERATOR);
            if(i>=0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// ViewHandler presenter URR-Durchschuss-Variante, kann nicht gut?!
        /// </summary>
        public static bool IsEnumerated(string path) {
            return IsEnumeratorId(path) || IsEnumeratorXPath(path);
        }
        /// <summary>
        /// another URR legacy-Variant fuer presenters
        /// </summary>
        public static string ToEnumerator(string id) {
            int i = id.LastIndexOf('.');
            if(i>=0) // drop the instance number to form an enumerator
                return id.Substring(0,i)+ID_ENUMERATOR;
            else
                return id;
        }
        /// <summary>
        /// decodiert index part
        /// bsp "path.1" ergebnis ist 1
        /// </summary>
        public static int ExtractEnumeratorIndex(string id){
            int i = id.LastIndexOf('.');
            // If the id ends with a dot, id[i+1] is out of range and this throws. Any non-numeric
            // tail, such as "$", gives 0.
            if(i!=-1 && Char.IsDigit(id[i+1])){
                //wandle nur die indizees in ints fuer einen eventuellen Dezimalpunkt
                return Conversions.AsInteger(id.Substring(i+1));
            }
            //Zaelmerenumeratoren mit der Notation "path.$" durchschieseen
            //ohne zaehlernummer index = 0 als index par value
            return 0;
        }

        public static string ToLongDate(string resolvedValue){
            if(resolvedValue.Length == 0)
                return "";
            try{
                DateTime dt = DecoderTools.ToDateTime(resolvedValue);
                return dt.ToString(LONGDATE,ci);
            }catch{
                return "";
            }
        }

        /// <summary>
        /// dd.MM.yy
        /// </summary>
        public static string ToShortDate(string resolvedValue){
            if(resolvedValue.Length == 0)
                return "";
            try{
                DateTime dt = DecoderTools.ToDateTime(resolvedValue);
                // These formats use the current thread culture, not ci. The "." in
                // GERMAN_SHORTDATE is a literal character, but "/" in other formats would take the
                // culture's separator.
                return dt.ToString(GERMAN_SHORTDATE);
            }catch{
                return "";
            }
        }

        /// <summary>
        /// ddMMyy
        /// </summary>
        public static string ToShortDateRaw(string resolvedValue){
            if(resolvedValue.Length == 0)
                return "";
            try{
                DateTime dt = DecoderTools.ToDateTime(resolvedValue);
                return dt.ToString(GERMAN_SHORTDATE_RAW);
            }catch{
                return "";
            }
        }

        public static string ToShortYear(string resolvedValue){
            if(resolvedValue.Length == 0)
                return "";
            string year;
            try{
                DateTime dt = DecoderTools.ToDateTime(resolvedValue);
                // Takes the last two digits of a four-digit year, for example 2024 gives "24".
                year = dt.Year.ToString().Substring(2) ;
            }catch{
                year = "";
            }
            return year;
        }

        public static string ToYear(string resolvedValue){
            if(resolvedValue.Length == 0)
                return "";
            string year;
            try{
                DateTime dt = DecoderTools.ToDateTime(resolvedValue);
                year = dt.Year.ToString() ;
            }catch{
                year = "";
            }
            return year;
        }

        public static string ToLongTime(string resolvedValue){
            if(resolvedValue.Length == 0)
                return "";
            try{
                DateTime dt = DecoderTools.ToDateTime(resolvedValue);
                return dt.ToString(LONGTIME,ci);
            }catch{
                return "";
            }
        }

        public static string ToShortTime(string resolvedValue){
            if(resolvedValue.Length == 0)
                return "";
            try{
                DateTime dt = DecoderTools.ToDateTime(resolvedValue);
                return dt.ToString(SHORTTIME);
            }catch{
                return "";
            }
        }

        public static string[] Split(string s) {
            return s.Split(delimiters, splitOptions);
        }

        public static string Join(string[] sa) {
            return Join(sa, " ");
        }

        /// <summary>
        /// Empty entries are skipped. A trailing separator still appears when the last non-empty
        /// entry is followed by empty ones, so {"a","",""} gives "a ".
        /// </summary>
        public static string Join(string[] sa, string sep) {
            StringBuilder sb = new StringBuilder();
            int iter = 0;
            foreach(string s in sa)
            {
                iter++;
                if(s.Length>0) // omit multiple BLANK characters due to Unknowns
                {
                    sb.Append(s);
                    if(iter<sa.Length)
                        sb.Append(sep); // append Blank as separator
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// on AgeFine, AgeYears...  declare a 'displayType' attribute for 'text', 'integer'
        /// etc. to control the xmlize() output
        /// the resolved value typically comes with a 1/100 that we don't want to display
        /// </summary>
        public static string ToDisplayType(string value, string displaytype) {
            // Cuts off everything after the last comma, so "12,00" gives "12". A value that uses a
            // dot as its decimal mark is returned unchanged.
            if(displaytype=="integer") { // value is converted to integer form by cutting off trailing sub integer stuff
                int index = value.LastIndexOf(',');
                if(index>=0)
                    return value.Substring(0,index);
                else // then there is no x.00 to trim
                    return value;
            }
            else
                return value;
        }

        /// <summary>
        /// An unknown culture name falls back to the current culture instead of throwing.
        /// </summary>
        public static void SetCulture(string culture){
            try{
                ci = new CultureInfo(culture);
            }catch{
                ci = new CultureInfo(CultureInfo.CurrentCulture.LCID);
            }
        }
    } // class DecoderTools
}
