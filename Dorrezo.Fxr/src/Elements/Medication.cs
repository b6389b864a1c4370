/*
 * Models one prescription line as a mutable value whose setters normalize input, and renders it as
 * text in two ways. ToString builds a single line with count and dosage markers.
 * EvenlyDistributeContentOnSeveralLinesIfNecessary builds a marker suffix, may shorten the name,
 * then wraps the words into print rows through HyphenateLines. CreateFromString reads back a "text
 * [pcn] Nx!" form, and ToFHIRMedicationPZN maps package data onto an eRP PZN medication. Pcn,
 * DisplayText and TakingPlan never hold null, because they start non-null and their setters
 * replace null input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorrezo.Common;
using Dorrezo.Common.FHIR.eRP;
using Dorrezo.Fxr.Common.Extensions;
using NHyphenator;
using NHyphenator.Loaders;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Represents a patient medication
    /// </summary>
    /// <remarks>Equals and hashcode are overriden so that we can do easy comparisons</remarks>
    public class Medication : IEquatable<Medication>, ICloneable
    {
        private string _AgentName = string.Empty;
        private string _ATC = string.Empty;
        /// <summary>
        /// Count starts at 1, and only values above 1 add an "Nx!" marker to the rendered text.
        /// </summary>
        private int _Count = 1;
        private string _Category = string.Empty;
        /// <summary>
        /// Pcn starts at the "-1" sentinel, which HasValidPcn and GetDiGaString both treat as
        /// having no number.
        /// </summary>
        private string _Pcn = _DefaultPcn;
        private string _Id;
        private int _Index;
        private long _PackageAmount = 100;
        private string _PackageName = string.Empty;
        private string _TakingPlan = string.Empty;
        private bool _AutIdem;
        private string _DisplayText = string.Empty;
        private MedicationType _Type = MedicationType.Text;
        private bool _IsSerum;
        private bool _IsBTM;
        private DateTime? _diGACacheTimeStamp;
        /// <summary>
        /// This sentinel means no Pcn, and the Pcn setter falls back to it on null or empty input.
        /// </summary>
        private const string _DefaultPcn = "-1";

        /// <summary>
        /// Id
        /// </summary>
        public string Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }

        /// <summary>
        /// Medication type
        /// </summary>
        public MedicationType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        /// <summary>
        /// Display text
        /// </summary>
        public string DisplayText
        {
            get
            {
                return _DisplayText;
            }
            set
            {
                // Null is stored as an empty string, which lets Equals call Trim and the renderers
                // call Contains without a null check.
                _DisplayText = !String.IsNullOrEmpty(value) ? value : String.Empty;
            }
        }

        /// <summary>
        /// Agent name
        /// </summary>
        public string AgentName
        {
            get
            {
                return _AgentName;
            }
            set
            {
                _AgentName = value;
            }
        }

        /// <summary>
        /// ATC value
        /// </summary>
        public string ATC
        {
            get
            {
                return _ATC;
            }
            set
            {
                _ATC = value;
            }
        }

        /// <summary>
        /// Aut-Idem value
        /// </summary>
        public bool AutIdem
        {
            get
            {
                return _AutIdem;
            }
            set
            {
                _AutIdem = value;
            }
        }

        /// <summary>
        /// Medication category
        /// </summary>
        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                _Category = value;
            }
        }

        /// <summary>
        /// Medication count
        /// </summary>
        public int Count
        {
            get
            {
                return _Count;
            }
            set
            {
                _Count = value;
            }
        }

        /// <summary>
        /// Medication package amount
        /// </summary>
        public long PackageAmount
        {
            get
            {
                return _PackageAmount;
            }
            set
            {
                _PackageAmount = value;
            }
        }

        /// <summary>
        /// Package name
        /// </summary>
        public string PackageName
        {
            get
            {
                return _PackageName;
            }
            set
            {
                _PackageName = value;
            }
        }

        /// <summary>
        /// Medication pcn
        /// </summary>
        public string Pcn
        {
            get
            {
                return _Pcn;
            }
            set
            {
                // Null or empty input falls back to "-1", so Pcn is never null or empty, and
                // Equals and GetHashCode can use it directly.
                _Pcn = !String.IsNullOrEmpty(value) ? value : _DefaultPcn;
            }
        }

        /// <summary>
        /// Taking plan
        /// </summary>
        public string TakingPlan
        {
            get
            {
                return _TakingPlan;
            }
            set
            {
                // Null is stored as empty, which HasTakingPlan reads as no plan.
                _TakingPlan = !String.IsNullOrEmpty(value) ? value : String.Empty;
            }
        }

        /// <summary>
        /// Indicates if the medication has the "DosVorhJ" attribute
        /// </summary>
        public bool DosVorhJ
        {
            // When no taking plan is set, a medicament with this flag gets a ">>Dj<<" marker, or
            // the written-instruction text if IsBTM is set.
            get;
            set;
        }

        /// <summary>
        /// Indicates if the medication has the "BTM" attribute
        /// </summary>
        public bool IsBTM
        {
            get
            {
                return _IsBTM; 
            }
            set
            {
                _IsBTM = value;
            }
        }

        /// <summary>
        /// Order index
        /// </summary>
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
            }
        }

        /// <summary>
        /// Whether the medication was Serum
        /// </summary>
        public bool IsSerum
        {
            get
            {
                return _IsSerum;
            }
            set
            {
                _IsSerum = value;
            }
        }

        public DateTime? DiGACacheTimeStamp
        {
            get
            {
                return _diGACacheTimeStamp;
            }
            set
            {
                _diGACacheTimeStamp = value;
            }
        }

        public override bool Equals(object obj)
        {
            var asMedication = obj as Medication;
            // Null and non-Medication arguments return false; otherwise the typed Equals decides.
            return asMedication != null && Equals(asMedication);
        }


        public override int GetHashCode()
        {
            // Only Pcn is hashed, and Pcn is one of the fields Equals compares, so two equal
            // medications always share a hash code; entries that differ only in text or count
            // collide.
            return Pcn != null ? Pcn.GetHashCode() : 0;
        }

        /// <summary>
        /// Whether the medication has a valid Pcn
        /// </summary>
        public bool HasValidPcn
        {
            get
            {
                // This is false for the "-1" sentinel, which the Pcn setter stores for null or
                // empty input.
                return !String.IsNullOrEmpty(_Pcn) && !_Pcn.Equals(_DefaultPcn);
            }
        }

        /// <summary>
        /// Whether the medication has a taking plan
        /// </summary>
        public bool HasTakingPlan
        {
            get
            {
                return !String.IsNullOrEmpty(_TakingPlan);
            }
        }

        /// <summary>
        /// Whether the medication has a category
        /// </summary>
        public bool HasCategory
        {
            get
            {
                // Free-text types never report a category, even when Category holds a value.
                return !String.IsNullOrEmpty(_Category) && _Type != MedicationType.Text &&
                       _Type != MedicationType.AuxiliaryFreetext;
            }
        }


        /// <summary>
        /// Whether the medication is of the type 'Auxilliary'
        /// </summary>
        public bool IsAuxilliary
        {
            get
            {
                return _Type == MedicationType.Auxiliary || _Type == MedicationType.AuxiliaryFreetext;
            }
        }


        /// <summary>
        /// Whether the medication is a medicament
        /// </summary>
        public bool IsMedicament
        {
            get
            {
                // Text counts as a medicament here, so the DosVorhJ markers and the import and
                // reimport handling apply to free-text entries as well.
                return _Type == MedicationType.Medicament || _Type == MedicationType.Text;
            }
        }


        #region IEquatable<Medication> Members
        public bool Equals(Medication other)
        {
            var result = false;

            if (other != null)
            {
                // Pcn is compared exactly, DisplayText ignoring leading and trailing whitespace,
                // and Count as a number; TakingPlan, Type and the other fields play no part, so
                // "Aspirin " and "Aspirin" with the same Pcn and count are equal.
                result = (Pcn.Equals(other.Pcn) &&
                  DisplayText.Trim().Equals(other.DisplayText.Trim()) &&
                  Count == other.Count);
            }

            return result;
        }

        #endregion

        public override string ToString()
        {
            return ToString(true);
        }

        /// <summary>
        /// Builds DisplayText, then " Nx!" when Count exceeds 1, then either the taking plan inside
        /// &gt;&gt; &lt;&lt; or, for a DosVorhJ medicament without a plan, a dosage marker. For
        /// example, "Aspirin" with Count 2 and plan "1-0-1" gives "Aspirin 2x!
        /// &gt;&gt;1-0-1&lt;&lt;". DiGA entries skip all of this.
        /// </summary>
        internal string ToString(bool includeTakingPlan)
        {
            if (Type == MedicationType.DiGA)
            {
                return GetDiGaString();
            }
            else
            {
                var sb = new StringBuilder();

                sb.Append(DisplayText);

                if (Count > 1)
                {
                    sb.Append(" ");
                    sb.Append(Count);
                    sb.Append("x!");
                }

                if (HasTakingPlan && includeTakingPlan)
                {
                    // A plan of exactly "Kein" adds nothing, and because HasTakingPlan is still
                    // true, the DosVorhJ branch below is skipped as well.
                    if (!TakingPlan.Equals("Kein"))
                    {
                        sb.Append(" >>");
                        sb.Append(TakingPlan);
                        sb.Append("<<");
                    }                    
                }
                else if ( IsMedicament && includeTakingPlan && DosVorhJ)
                {
                    // This is reached only when no taking plan is set; IsBTM chooses the
                    // written-instruction text over Dj.
                    if (!IsBTM)
                        sb.Append(">>Dj<<");
                    else
                        sb.Append(">>gemäß schriftlicher Anweisung<<");
                }
                return sb.ToString();
            }
        }

        string GetDiGaString()
        {
            // An empty or sentinel Pcn falls back to DisplayText. Any other Pcn renders as "PZN"
            // plus the number, so "12345" gives "PZN12345". The sentinel comparison ignores case.
            if (String.IsNullOrEmpty(Pcn) || String.Compare(Pcn, _DefaultPcn, true) == 0)
            {
                return DisplayText;
            }
            else
                return "PZN" + Pcn;
        }

        /// <summary>
        /// Returns the rows to print for this medication. A DiGA entry becomes either one padded
        /// entry with a dashed rule or its raw DisplayText wrapped by HyphenateLines. Other types
        /// get a suffix of reimport, PZN, count and dosage markers. The name is cut when shortening
        /// is requested, or forced by a short plan or a DosVorhJ marker, and then the name and
        /// suffix are wrapped together.
        /// </summary>
        internal List<string> EvenlyDistributeContentOnSeveralLinesIfNecessary(int maxCharsPerLine,
            bool AddLineFeedAtMiddleOfEachLine = true,
            bool shortenDisplayTextToFitMaxCharsPerLine = false)
        {
            var result = new List<string>();
            string medText = DisplayText;
            // halfLength is the point at which HyphenateLines may break a row in two; a
            // maxCharsPerLine of 60 gives 30.
            int halfLength = maxCharsPerLine / 2;

            if (Type == MedicationType.DiGA)
            {
                // A short DiGA name becomes a single entry: the name padded to halfLength minus
                // the newline width, a line break, and a 40-dash rule. With maxCharsPerLine 60, a
                // name under 28 characters takes this path.
                if (medText.Length < (halfLength - 2))
                {
                    var strBuilder = new StringBuilder();
                    strBuilder.Append(medText.PadRight(halfLength - Environment.NewLine.Length));
                    strBuilder.Append(Environment.NewLine);
                    strBuilder.Append(new String('-', 40));
                    result.Add(strBuilder.ToString());
                    return result;
                }

                // Longer DiGA names are wrapped with no markers added.
                var lines = HyphenateLines(maxCharsPerLine, AddLineFeedAtMiddleOfEachLine, halfLength, medText);

                if (!lines.IsNullOrEmpty())
                    result.AddRange(lines);

                return result;
            }

            bool addImportNotice = false;

            // A medicament whose text embeds its own valid Pcn as " (pcn)" has that part removed
            // from the name and shown in the suffix instead, so "Aspirin (12345)" becomes
            // "Aspirin" with the suffix "(PZN12345)".
            if (IsMedicament && HasValidPcn && DisplayText.Contains(" (" + Pcn + ")"))
            {
                addImportNotice = true;
                medText = medText.Replace(" (" + Pcn + ")", "").Trim();
            }

            bool pharmRel = false;

            // A " (Reimport)" tag moves from the name into the suffix in the same way. It is
            // checked against DisplayText, so both tags are found whatever their order.
            if (IsMedicament && DisplayText.Contains(" (Reimport)"))
            {
                pharmRel = true;
                medText = medText.Replace(" (Reimport)", "").Trim();
            }
            // Suffix parts are appended in a fixed order: reimport, PZN, count, then the plan or
            // dosage marker; each of the first three ends with a space.
            var importText = new StringBuilder();

            if (pharmRel)
            {
                importText.Append("(Reimport)").Append(" ");
            }
            
            if (addImportNotice)
            {
                importText.Append("(PZN").Append(Pcn).Append(")").Append(" ");
            }


            if (Count > 1)
            {
                importText.Append(Count).Append("x!").Append(" ");
            }
            

            // Unlike ToString, a plan of "Kein" is shown here too.
            if (HasTakingPlan)
            {
                if (TakingPlan.Length <= 10) //must be, done to avoid splitting over 2 lines
                {
                    shortenDisplayTextToFitMaxCharsPerLine = true;
                }

                importText.Append(">>").Append(TakingPlan).Append("<<");
            }
            else if (IsMedicament && DosVorhJ)
            {
                // A DosVorhJ marker always forces the name to be shortened.
                shortenDisplayTextToFitMaxCharsPerLine = true;
                if (!IsBTM)
                {
                    importText.Append(">>Dj<<");
                }
                else
                {
                    importText.Append(">>gemäß schriftlicher Anweisung<<");
                }
            }
            
            var strDisplayText = new StringBuilder();
            
            // importText.Length + 3 is the room held back for the suffix. For example, max 40, a
            // 35-character name and ">>1-0-1<<" (9 characters) give 35 + 12 > 40, so the name is
            // cut to 40 - 12 = 28 characters and the text becomes 28 + 1 + 9 = 38 long. Math.Max
            // keeps the cut length from going negative when the suffix alone is too long.
            if (shortenDisplayTextToFitMaxCharsPerLine && (medText.Length + (importText.Length + 3) > maxCharsPerLine))
            {
                strDisplayText.Append(medText.Substring(0, Math.Max(0, maxCharsPerLine - (importText.Length + 3))));
            }
            else
            {
                strDisplayText.Append(medText.Trim());
            }

            // TrimEnd drops the trailing space left by the last suffix part.
            if (importText.Length > 0)
            {
                strDisplayText.Append(" ");
                strDisplayText.Append(importText.ToString().TrimEnd());
            }

            var lines2 = HyphenateLines(maxCharsPerLine, AddLineFeedAtMiddleOfEachLine, halfLength, strDisplayText.ToString());

            if (lines2.IsNotNullOrEmpty())
                result.AddRange(lines2);

            return result;
        }

        /// <summary>
        /// Packs the space-separated words into rows. A row fills up to halfLength first; a word
        /// that crosses that point is broken there, at a hyphenation point if its first piece fits
        /// or by a hard cut otherwise, with a newline or a space as the break depending on
        /// AddLineFeedAtMiddleOfEachLine. The row then fills towards maxCharsPerLine, and a word
        /// that overflows is split again with its remainder starting the next row. Words that fit
        /// exactly into the first half get no middle break.
        /// </summary>
        private static List<string> HyphenateLines(int maxCharsPerLine, bool AddLineFeedAtMiddleOfEachLine, int halfLength, string textToBeHyphenated)
        {
            var result = new List<string>();
            // Runs of spaces collapse, so empty or all-space text yields an empty list.
            var lines = textToBeHyphenated.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder line = new StringBuilder();
            var loader = new ResourceHyphenatePatternsLoader(HyphenatePatternsLanguage.EnglishUs);
            // The hyphenation symbol is a space, so HyphenateText returns the word with spaces at
            // its break points, and splitting on spaces yields its pieces.
            var hyphenator = new Hyphenator(loader, " ",5,3,true, false);

            foreach (var word in lines)
            {
                // This is the first half of the row; the +1 below accounts for the space before
                // the word.
                if (line.Length < halfLength)
                {
                    if (line.Length + (word.Length + 1) <= halfLength)
                    {
                        if (line.Length > 0)
                        {
                            line.Append(" ");
                        }
                        line.Append(word);
                    } //this (word fits) and the next one (word does not fit) are mutually exclusive 
                    else
                    {
                        // This is the room left before halfLength; with halfLength 10 and line
                        // "abc", it is 7.
                        int remainingLengthInFirstLine = halfLength - line.Length;
                        string hyphenatedWord = hyphenator.HyphenateText(word);
                        string[] splitted = hyphenatedWord.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);

                        // When there is no break point, or the first piece plus a space does not
                        // fit, the code falls back to a hard cut or to moving the whole word.
                        if (splitted.Length <= 1 || splitted[0].Length + 1 > remainingLengthInFirstLine)
                        {
                            // With more than 4 characters left and a word of at least 4, the word
                            // is cut so that the first half ends exactly at halfLength. For
                            // example, line "abc", 7 left and "pharmaceutical" give "abc pharma",
                            // then the break, then "ceutical".
                            if ((remainingLengthInFirstLine > 4) && (word.Length >= 4))
                            {
                                line.Append(" ");
                                line.Append(word.Substring(0, remainingLengthInFirstLine - 1));
                                if (AddLineFeedAtMiddleOfEachLine)
                                {
                                    line.Append(Environment.NewLine);
                                }
                                else
                                {
                                    line.Append(" ");
                                }

                                line.Append(word.Substring(remainingLengthInFirstLine - 1));
                            }
                            else
                            {
                                // With too little room, the break goes in first and the whole word
                                // follows it.
                                if (AddLineFeedAtMiddleOfEachLine)
                                {
                                    line.Append(Environment.NewLine);
                                }
                                else
                                {
                                    line.Append(" ");
                                }
                                line.Append(word);
                            }
                        }
                        else
                        {
                            // Pieces are added while each is shorter than the room left. At the
                            // first piece that is not, the break is inserted once and every later
                            // piece follows it, so the word is rejoined without spaces.
                            line.Append(" ");
                            bool newLine = false;

                            foreach (string s in splitted)
                            {
                                if (s.Length < remainingLengthInFirstLine)
                                {
                                    line.Append(s);
                                    remainingLengthInFirstLine = remainingLengthInFirstLine - s.Length;
                                }
                                else
                                {
                                    if (!newLine)
                                    {
                                        if (AddLineFeedAtMiddleOfEachLine)
                                        {
                                            line.Append(Environment.NewLine);
                                            newLine = true;
                                        }
                                        else
                                        {
                                            line.Append(" ");
                                            newLine = true;
                                        }
                                    }
                                    line.Append(s);
                                }
                            }
                        }
                    }
                }
                else if (line.Length < maxCharsPerLine)
                {
                    // In the second half, a word joins the row if it fits within maxCharsPerLine.
                    if (line.Length + (word.Length) <= maxCharsPerLine)
                    {
                        if (line.Length > 0)
                        {
                            line.Append(" ");
                        }
                        line.Append(word);
                    }
                    else
                    {
                        // A word that overflows the row is split at maxCharsPerLine: the part that
                        // fits closes the row and the rest opens the next one. The line feed flag
                        // is not used in this half.
                        int remainingLengthInFirstLine = maxCharsPerLine - line.Length;
                        var hyphenatedWord = hyphenator.HyphenateText(word);
                        var splitted = hyphenatedWord.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);
                        if (splitted.Length <= 1 || splitted[0].Length + 1 > remainingLengthInFirstLine)
                        {
                            // A hard cut keeps remainingLengthInFirstLine - 1 characters after the
                            // space, so 5 left keeps 4.
                            line.Append(" ");
                            line.Append(word.Substring(0, remainingLengthInFirstLine - 1));
                            result.Add(line.ToString());
                            line = new StringBuilder(word.Substring(remainingLengthInFirstLine - 1));
                        }
                        else
                        {
                            line.Append(" ");
                            var newLine = false;

                            foreach (var s in splitted)
                            {
                                if (s.Length < remainingLengthInFirstLine)
                                {
                                    line.Append(s);
                                    remainingLengthInFirstLine = remainingLengthInFirstLine - s.Length;
                                }
                                else
                                {
                                    // At the first piece that does not fit, the row is emitted and
                                    // a new row starts; all later pieces go to the new row.
                                    if (!newLine)
                                    {
                                        result.Add(line.ToString());
                                        line = new StringBuilder();
                                        newLine = true;
                                        remainingLengthInFirstLine = halfLength;
                                    }
                                    line.Append(s);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When the row is already full, it is emitted and the next row starts with
                    // this word.
                    if (line.Length > 0)
                    {
                        result.Add(line.ToString());
                        line = new StringBuilder(word);
                    }
                }               
            }

            // The last, partly filled row is emitted here.
            if (line.Length > 0)
            {
                result.Add(line.ToString());
            }

            return result;
        }

        #region ICloneable Members

        public Object Clone()
        {
            // Every settable property is copied through its setter into a new instance. All fields
            // are value types or strings, so the copy shares no mutable state with the source.
            Medication medication = new Medication();

            medication.Id = Id;
            medication.Pcn = Pcn;
            medication.DisplayText = DisplayText;
            medication.ATC = ATC;
            medication.AutIdem = AutIdem;
            medication.Count = Count;
            medication.Index = Index;
            medication.TakingPlan = TakingPlan;
            medication.DosVorhJ = DosVorhJ;
            medication.Type = Type;
            medication.IsSerum = IsSerum;
            medication.Category = Category;
            medication.IsBTM = IsBTM;
            medication.DiGACacheTimeStamp = DiGACacheTimeStamp;
            medication.PackageName = PackageName;
            medication.PackageAmount = PackageAmount;
            medication.AgentName = AgentName;

            return medication;
        }

        #endregion

        public eRPMedicationPZN ToFHIRMedicationPZN()
        {
            // Kategorie is fixed to Ohne_Angabe, and Pcn is passed as is, so a missing Pcn appears
            // as "-1". PackageAmount is narrowed to int.
            eRPMedicationPZN medicationPZN = new eRPMedicationPZN() { Kategorie = Medication_Category.Ohne_Angabe };
            medicationPZN.Handelsname= PackageName;
            medicationPZN.PZN= Pcn;
            medicationPZN.Packungsgroesse = TryToGetNormSizeFromPackageName();
            medicationPZN.PackungsMenge = (int)PackageAmount;
            
            return medicationPZN;
        }

        /// <summary>
        /// The normSize is calculated from the Name of the Package.
        /// If it is not possible to detect the right normSizestring within the name
        /// the normsize will simply defaulted to the NormSize_Normgroesse.Ohne
        /// </summary>
        /// <returns></returns>
        private Normgroesse TryToGetNormSizeFromPackageName()
        {
            // Checks " N1", " N2" and " N3" in that order and returns the first match, so
            // "Tabletten 20 St N2" gives N2 and a name with no match gives Ohne.
            if (PackageName.Contains(" N1"))
                return Normgroesse.N1;
            if (PackageName.Contains(" N2"))
                return Normgroesse.N2;
            if (PackageName.Contains(" N3"))
                return Normgroesse.N3;
            return Normgroesse.Ohne;
        }

        /// <summary>
        /// Create medication from a string
        /// </summary>
        /// <param name="value">Value</param>
        public static Medication CreateFromString(string value)
        {
            Guard.ArgumentNotNull(value, "value");
            // Empty returns a fresh instance each time, so the result can be filled in without
            // affecting any other medication.
            var medication = Empty;

            // An empty string yields a default medication.
            if (!String.IsNullOrEmpty(value))
            {
                // The expected shape is "text [pcn] Nx!"; "Aspirin [12345] 2x!" gives DisplayText
                // "Aspirin", Pcn "12345" and Count 2.
                int index = value.IndexOf("[");
                int index2 = value.IndexOf("]");
                int countIndex = value.LastIndexOf(" ");
                bool containsCount = value.EndsWith("x!");
               
                // A Pcn is assumed whenever both brackets occur. The text before "[" becomes
                // DisplayText, and anything after "]" other than the count is dropped.
                bool containsPcn = (index != -1) && (index2 != -1);

                if (containsPcn)
                {
                    medication.DisplayText = value.Substring(0, index).Trim();
                    medication.Pcn = value.Substring(index + 1, index2 - index - 1);
                }
                else
                {
                    // Without brackets, a trailing count after the last space is cut off the text;
                    // otherwise the whole value is kept.
                    medication.DisplayText = ((containsCount && countIndex != -1) ? value.Substring(0, countIndex) : value);
                }

                if (containsCount)
                {
                    try
                    {
                        // The slice runs from the last space to just before "x!", so " 2" parses
                        // as 2 because Int32.Parse allows leading whitespace. An unparseable
                        // count, or a value with no space such as "3x!", lands in the catch and
                        // gives 1.
                        medication.Count = Int32.Parse(value.Substring(countIndex, value.Length - countIndex - 2));
                    }
                    catch (Exception)
                    {
                        medication.Count = 1;
                    }
                }
            }

            return medication;
        }

        /// <summary>
        /// Gets an empty medication
        /// </summary>
        public static Medication Empty
        {
            get
            {
                return new Medication();
            }
        }

        /// <summary>
        /// Reports whether s names a MedicationType. "Text" is handled directly; any other name
        /// goes through Enum.Parse, which is case-sensitive here and also accepts numeric strings.
        /// Null or unknown input returns false and leaves type as Text.
        /// </summary>
        public static bool TryParseMedicationType(string s, out MedicationType type)
        {
            type = MedicationType.Text;

            try
            {
                if (s.Equals("Text"))
                {
                    return true;
                }

                type = (MedicationType)Enum.Parse(typeof(MedicationType), s);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
