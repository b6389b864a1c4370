/*
 * Holds one catalogue diagnosis: an id, a set of FK-numbered strings, two flags, a group id,
 * thesaurus entries, a date, a count in Anzahl, coding conventions and a pipe-delimited chapter
 * string. Two constructors fill the same fields and differ only in how thesaurus data arrives:
 * plain strings are wrapped into new ThesaurusInfo objects, while a ThesaurusInfo list is stored
 * as given. CatalogueSource and EncodingGuideChapterNumbers are computed on each read from
 * Thesaurus and EncodingGuideChapters rather than stored. CustomDiagnosis derives from this class
 * and fills it by copying another instance field by field.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    /// <summary>
    /// The parameterless constructor leaves every field at its default, so all lists and strings
    /// are null until set.
    /// </summary>
    [Serializable]
    public class Diagnosis
    {
        private long _DiagnosisId;
        private string _FK6001;
        private string _FK6100;
        private string _FK6103;
        private string _FK6126;
        private string _FK6127;
        private string _FK6128;
        private string _FK6129;
        private string _FK6130;
        private string _FK6131;
        private string _FK6132;
        private string _FK6133;
        private bool _AccountableDiagnosis;
        private bool _InappropriateAsPermanent;
        private long _GroupId;
        private List<ThesaurusInfo> _Thesaurus;
        private DateTime? _Date;
        private int _Anzahl;
        private List<string> _AmbulantCodingConventions;
        /// <summary>
        /// No constructor sets this; it is filled only through PbLhmProperties, so it is null after
        /// construction and the CustomDiagnosis copy constructor does not carry it over.
        /// </summary>
        private PBOrLHProperties _pbLhmProperties;
        private string _EncodingGuideChapters;


        public Diagnosis()
        {
        }

        /// <summary>
        /// String-list overload: each string becomes a ThesaurusInfo whose DescriptionFromThesaurus
        /// is that string, in input order, so ["a", "b"] gives two entries. A null list leaves
        /// Thesaurus null and an empty list gives an empty one; both make CatalogueSource fall back
        /// to its default. A bare null literal for thesaurus is ambiguous between the two
        /// constructors, so callers must cast it.
        /// </summary>
        public Diagnosis(long diagnosisId, string fk6001, string fk6100, string fk6103, string fk6126, string fk6127,
                        string fk6128, string fk6129, string fk6130, string fk6131, string fk6132, string fk6133,
                        bool accountable, bool inappropriateAsPermanent, long groupId, List<string> thesaurus,
                        DateTime? date, int anzahl, List<string> ambulantCodingConvention, string encodingGuideChapters)
        {
            _DiagnosisId = diagnosisId;
            _FK6001 = fk6001;
            _FK6100 = fk6100;
            _FK6103 = fk6103;
            _FK6126 = fk6126;
            _FK6127 = fk6127;
            _FK6128 = fk6128;
            _FK6129 = fk6129;
            _FK6130 = fk6130;
            _FK6131 = fk6131;
            _FK6132 = fk6132;
            _FK6133 = fk6133;
            _AccountableDiagnosis = accountable;
            _InappropriateAsPermanent = inappropriateAsPermanent;
            _GroupId = groupId;
            _EncodingGuideChapters = encodingGuideChapters;

            // If old method (declare _Thesaurus by external method), than create new ThesaurusInfos for compatibility with later declared properties.
            if (thesaurus != null)
            {
                List<ThesaurusInfo> listThes = new List<ThesaurusInfo>();
                foreach (string s in thesaurus)
                {
                    ThesaurusInfo thesInf = new ThesaurusInfo();
                    thesInf.DescriptionFromThesaurus = s;
                    listThes.Add(thesInf);
                }
                _Thesaurus = listThes;
            }
            _Date = date;
            _Anzahl = anzahl;
            // The list is stored by reference in both constructors, so later edits the caller
            // makes to it are visible here.
            _AmbulantCodingConventions = ambulantCodingConvention;
        }

        /// <summary>
        /// ThesaurusInfo overload: the list is stored by reference, so the caller and this object
        /// share it and later changes to either show in both.
        /// </summary>
        public Diagnosis(long diagnosisId, string fk6001, string fk6100, string fk6103, string fk6126, string fk6127,
                        string fk6128, string fk6129, string fk6130, string fk6131, string fk6132, string fk6133,
                        bool accountable, bool inappropriateAsPermanent, long groupId, List<ThesaurusInfo> thesaurus,
                        DateTime? date, int anzahl, List<string> ambulantCodingConvention, string encodingGuideChapters)
        {
            _DiagnosisId = diagnosisId;
            _FK6001 = fk6001;
            _FK6100 = fk6100;
            _FK6103 = fk6103;
            _FK6126 = fk6126;
            _FK6127 = fk6127;
            _FK6128 = fk6128;
            _FK6129 = fk6129;
            _FK6130 = fk6130;
            _FK6131 = fk6131;
            _FK6132 = fk6132;
            _FK6133 = fk6133;
            _AccountableDiagnosis = accountable;
            _InappropriateAsPermanent = inappropriateAsPermanent;
            _GroupId = groupId;
            _EncodingGuideChapters = encodingGuideChapters;
            _Thesaurus = thesaurus;
            _Date = date;
            _Anzahl = anzahl;
            _AmbulantCodingConventions = ambulantCodingConvention;
        }

        public long DiagnosisId
        {
            get { return _DiagnosisId;}
            set { _DiagnosisId = value;}
        }

        public string FK6001
        {
            get { return _FK6001;}
            set { _FK6001 = value;}
        }

        public string FK6100
        {
            get { return _FK6100;}
            set { _FK6100 = value;}
        }

        public string FK6103
        {
            get { return _FK6103;}
            set { _FK6103 = value;}
        }

        public string FK6126
        {
            get { return _FK6126;}
            set { _FK6126 = value;}
        }

        public string FK6127
        {
            get { return _FK6127;}
            set { _FK6127 = value;}
        }

        public string FK6128
        {
            get { return _FK6128;}
            set { _FK6128 = value;}
        }

        public string FK6129
        {
            get { return _FK6129;}
            set { _FK6129 = value;}
        }

        public string FK6130
        {
            get { return _FK6130;}
            set { _FK6130 = value;}
        }

        public string FK6131
        {
            get { return _FK6131;}
            set { _FK6131 = value;}
        }

        public string FK6132
        {
            get { return _FK6132;}
            set { _FK6132 = value;}
        }

        public string FK6133
        {
            get { return _FK6133;}
            set { _FK6133 = value;}
        }

        public bool AccountableDiagnosis
        {
            get { return _AccountableDiagnosis;}
            set { _AccountableDiagnosis = value;}
        }

        public bool InappropriateAsPermanent
        {
            get { return _InappropriateAsPermanent;}
            set { _InappropriateAsPermanent = value;}
        }

        public long GroupId
        {
            get { return _GroupId;}
            set { _GroupId = value;}
        }

        /// <summary>
        /// Replacing this list also changes CatalogueSource, which reads element 0 on every call.
        /// </summary>
        public List<ThesaurusInfo> Thesaurus
        {
            get { return _Thesaurus;}
            set { _Thesaurus = value;}
        }

        public DateTime? Date
        {
            get { return _Date;}
            set { _Date = value;}
        }

        public int Anzahl
        {
            get { return _Anzahl;}
            set { _Anzahl = value;}
        }

        public List<string> AmbulantCodingConventions
        {
            get { return _AmbulantCodingConventions;}
            set { _AmbulantCodingConventions = value;}
        }

        public PBOrLHProperties PbLhmProperties
        {
            get { return _pbLhmProperties; }
            set { _pbLhmProperties = value; }
        }

        public string CatalogueSource
        {
            get
            {
                // Standardmäßig Systematisches Verzeichnis, weil die mit leerer Thesaurusangabe persistiert sind.
                // Falls Thesaurus gefüllt, den ersten Eintrag im Thesaurus-Property holen, er repräsentiert das 
                // ausgewählte Systematische Verzeichnis. Ob das Sys Verz aufgeschlüsselt ist, kann hier ignoriert werden.
                if (Thesaurus == null || Thesaurus.Count == 0)
                {
                    return "Systematisches Verzeichnis";
                }
                else
                {
                    // Any entries after the first are ignored, so the order of Thesaurus decides
                    // the source.
                    return Thesaurus[0].CatalogueSource;
                }
            }
        }

        public string EncodingGuideChapters
        {
            get { return _EncodingGuideChapters; }
            set { _EncodingGuideChapters = value; }
        }

        /// <summary>
        /// Builds a new list on every read, so adding to the result never changes
        /// EncodingGuideChapters; to change the chapters, assign the whole string.
        /// </summary>
        public List<string> EncodingGuideChapterNumbers
        {
            get
            {
                List<string> encodingGuideChapterNumberList = new List<string>();
                // Null or empty input returns an empty list, never null.
                if (!String.IsNullOrEmpty(_EncodingGuideChapters))
                {
                    // Empty entries are dropped, so "A|B" and "|A||B|" both yield ["A", "B"];
                    // entries are not trimmed, so spaces around a pipe stay part of the values.
                    string[] encodingGuideChaptersArr = _EncodingGuideChapters.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
                    if (encodingGuideChaptersArr != null && encodingGuideChaptersArr.Length > 0)
                        encodingGuideChapterNumberList.AddRange(encodingGuideChaptersArr);
                }
                return encodingGuideChapterNumberList;
            }
        }
    }
}
