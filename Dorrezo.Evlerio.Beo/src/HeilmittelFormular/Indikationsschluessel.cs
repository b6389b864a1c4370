/*
 * Catalogue types for a remedy prescription, nested four levels: an Indikationsschluessel holds a
 * list of Leitsymptomatik, each holds a list of Heilmittel, and each Heilmittel holds a list of
 * HeilmittelExclusion pairs. The constructors without a list create an empty one; parameterless
 * constructors leave lists null. Heilmittel adds derived display texts and tests on its group and
 * short description, and ExclusionMatch checks a Short/HMShort pair against its exclusions.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HeilmittelFormular
{
   public class Indikationsschluessel
   {
       public Indikationsschluessel() { }
       /// <summary>
       /// Starts with an empty symptom list so callers can add entries at once.
       /// </summary>
       public Indikationsschluessel(int SortOrder, string Group, string Short, string Description)
       {
           this._SortOrder = SortOrder;
           this._Group = Group;
           this._Short = Short;
           this._Description = Description;
           this._LS = new List<Leitsymptomatik>();
       }

       /// <summary>
       /// Keeps the caller's list itself, so later changes to it show here, and a null list stays
       /// null.
       /// </summary>
       public Indikationsschluessel(int SortOrder, string Group, string Short, string Description, List<Leitsymptomatik> LS)
       {
           this._SortOrder = SortOrder;
           this._Group = Group;
           this._Short = Short;
           this._Description = Description;
           this._LS = LS;
       }

       int _SortOrder;
       public int SortOrder
       {
           get { return _SortOrder; }
           set { _SortOrder = value; }
       }
       string _Group;
       public string Group
       {
           get { return _Group; }
           set { _Group = value; }
       }
       string _Short;
       public string Short
       {
           get { return _Short; }
           set { _Short = value; }
       }
       string _Description;
       public string Description
       {
           get { return _Description; }
           set { _Description = value; }
       }
       List<Leitsymptomatik> _LS;
       public List<Leitsymptomatik> Leitsymptomatik
       {
           get { return _LS; }
           set { _LS = value; }
       }

   }
    /// <summary>
    /// A symptom entry grouping the remedies that apply to it.
    /// </summary>
    public class Leitsymptomatik
    {
        public Leitsymptomatik()
        { }

        public Leitsymptomatik(string Short, string Description, string Goal, string TherapyGoal)
        {
            this._Short = Short;
            this._Description = Description;
            this._Goal = Goal;
            this._TherapyGoal = TherapyGoal;
            // Empty list, not null, so callers can add remedies at once.
            this._HM = new List<Heilmittel>();
        }

        public Leitsymptomatik(string Short, string Description, string Goal, string TherapyGoal, List < Heilmittel > HM )
        {
            this._Short = Short;
            this._Description = Description;
            this._Goal = Goal;
            this._TherapyGoal = TherapyGoal;
            // The given list is kept by reference; null stays null.
            this._HM = HM;
        }
        string _Short;
        public string Short
        {
            get { return _Short; }
            set { _Short = value; }
        }
        string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        string _Goal;
        public string Goal
        {
            get { return _Goal; }
            set { _Goal = value; }
        }
        string _TherapyGoal;
        public string TherapyGoal
        {
            get { return _TherapyGoal; }
            set { _TherapyGoal = value; }
        }
        List<Heilmittel> _HM;
        public List<Heilmittel> Heilmittel
        {
            get { return _HM; }
            set { _HM = value; }
        }
    }

    public class Heilmittel
    {
        /// <summary>
        /// Text values that ShortDesc is compared against; IsPriority and IsStandard use Priority
        /// and Standard.
        /// </summary>
        public const string Priority = "Vorrangig";
        public const string Optional = "Optional";
        public const string Additional = "Ergänzend";
        public const string ErgoTherapy = "Ergotherap. Schiene";
        public const string Standard = "Standardisierte";

        public Heilmittel()
        { }

        public Heilmittel(string Short, string ShortDesc, string HMGroup, string HMShort, string SinglePrescription,
            decimal Price, int TherapyDuration, bool Group,
            int MaxNoEV, int MaxNoFV, int MaxNoTotal, int FreqPerWeek, string FreqInfo)
        {
            _Short = Short;
            _ShortDesc = ShortDesc;
            _HMGroup = HMGroup;
            _HMShort = HMShort;
            // Only the exact string "Ja" gives true; "ja", "JA", an empty string or null all give
            // false.
            _SinglePrescription = SinglePrescription == "Ja" ? true : false;
            _Price = Price;
            _Group = Group;
            _TherapyDuration = TherapyDuration;
            _MaxNoEV = MaxNoEV;
            _MaxNoFV = MaxNoFV;
            _MaxNoTotal = MaxNoTotal;
            _FreqPerWeek = FreqPerWeek;
            _FreqInfo = FreqInfo;
            // An empty exclusion list lets HasExclusions and ExclusionMatch run without a null
            // list.
            _HME = new List<HeilmittelExclusion>();
        }

        public Heilmittel(string Short, string ShortDesc, string HMGroup, string HMShort, string SinglePrescription,
            decimal Price, int TherapyDuration, bool Group,
            int MaxNoEV, int MaxNoFV, int MaxNoTotal, int FreqPerWeek, string FreqInfo,
            List<HeilmittelExclusion> HME)
            : this(Short, ShortDesc, HMGroup, HMShort, SinglePrescription, Price, TherapyDuration, Group, MaxNoEV, MaxNoFV, MaxNoTotal, FreqPerWeek, FreqInfo)
        {
            // Replaces the empty list made by the chained constructor; a null HME leaves
            // exclusions null, and HasExclusions and ExclusionMatch then throw
            // NullReferenceException.
            _HME = HME;
        }
        string _Short;
        public string Short
        {
            get { return _Short; }
            set { _Short = value; }
        }
        string _ShortDesc;
        public string ShortDesc
        {
            get { return _ShortDesc; }
            set { _ShortDesc = value; }
        }
        string _HMGroup;
        public string HMGroup
        {
            get { return _HMGroup; }
            set { _HMGroup = value; }
        }
        string _HMShort;
        public string HMShort
        {
            get { return _HMShort; }
            set { _HMShort = value; }
        }
        bool _SinglePrescription;
        public bool SinglePrescription
        {
            get { return _SinglePrescription; }
            set { _SinglePrescription = value; }
        }
        decimal _Price;
        /// <summary>
        /// In Euro.
        /// </summary>
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        int _TherapyDuration;
        public int TherapyDuration
        {
            get { return _TherapyDuration; }
            set { _TherapyDuration = value; }
        }
        bool _Group;
        public bool Group
        {
            get { return _Group; }
            set { _Group = value; }
        }
        int _MaxNoEV;
        public int MaxNoEV
        {
            get { return _MaxNoEV; }
            set { _MaxNoEV = value; }
        }
        int _MaxNoFV;
        public int MaxNoFV
        {
            get { return _MaxNoFV; }
            set { _MaxNoFV = value; }
        }
        int _MaxNoTotal;
        public int MaxNoTotal
        {
            get { return _MaxNoTotal; }
            set { _MaxNoTotal = value; }
        }
        int _FreqPerWeek;
        public int FreqPerWeek
        {
            get { return _FreqPerWeek; }
            set { _FreqPerWeek = value; }
        }
        string _FreqInfo;
        public string FreqInfo
        {
            get { return _FreqInfo; }
            set { _FreqInfo = value; }
        }
        List<HeilmittelExclusion> _HME;
        public List<HeilmittelExclusion> HeilmittelExclusions
        {
            get { return _HME; }
            set { _HME = value; }
        }

        /// <summary>
        /// Ist true, wenn die Heilmittelgruppe die Sprechgruppe enthält
        /// </summary>
        public bool IsSprech
        {
            // Case-sensitive substring tests: a group containing both "Sprech" and "Sprach" makes
            // both properties true, and a null HMGroup throws NullReferenceException.
            get { return this.HMGroup.Contains("Sprech"); }
        }
        /// <summary>
        /// Ist true, wenn die Heilmittelgruppe die Sprachgruppe enthält
        /// </summary>
        public bool IsSprach
        {
            get { return this.HMGroup.Contains("Sprach"); }
        }
        /// <summary>
        /// Ist true, wenn die Heilmittelgruppe die Stimmgruppe enthält
        /// </summary>
        public bool IsStimm
        {
            get { return this.HMGroup.Contains("Stimm"); }
        }

        public bool IsPriority
        {
            // Exact, case-sensitive comparison; "vorrangig" is not a match, and a null ShortDesc
            // throws NullReferenceException.
            get { return this.ShortDesc.Equals(Priority); }
        }

        public bool IsStandard
        {
            get { return this.ShortDesc.Equals(Standard); }
        }

        public bool HasExclusions
        {
            // Needs a non-null list, which the parameterless constructor does not provide.
            get { return this.HeilmittelExclusions.Count > 0; }
        }

        /// <summary>
        /// Holt eine textuelle Beschreibung des Therapietyps (Einzel/Gruppe) anhand der Group-Eigenschaft
        /// </summary>
        public string GroupDescription
        {
            get
            {
                // "Gruppe" for group therapy, else "Einzel"; CombinedTherapyText takes the first
                // letter of this.
                if (this.Group) return "Gruppe";
                else
                    return "Einzel";
            }
        }

        /// <summary>
        /// Holt einen String mit der Therapiedauer + Einheit
        /// </summary>
        public string TherapyDurationText
        {
            get
            {
                // Example: a duration of 30 gives "30 min.".
                return this.TherapyDuration.ToString() + " min.";
            }
        }

        /// <summary>
        /// Holt einen String mit dem Preis + Einheit
        /// </summary>
        public string PriceText
        {
            get
            {
                // The custom format gives two decimals and a literal euro sign, with the current
                // culture's decimal separator: 12.5 gives "12.50 €" with a dot culture and "12,50
                // €" with a comma culture.
                return this.Price.ToString("0.00 €");
            }
        }

        public string CombinedTherapyText
        {
            get
            {
                // Example: Group true and duration 20 give "G 20 min."; single therapy of 30 gives
                // "E 30 min.".
                return this.GroupDescription.Substring(0, 1) + " " + this.TherapyDurationText;
            }
        }

        /// <summary>
        /// Returns true only if some exclusion matches both Short and HMShort exactly and
        /// case-sensitively; an empty list returns false.
        /// </summary>
        public bool ExclusionMatch(string Short, string HMShort)
        {
            bool isMatch = false;
            foreach (HeilmittelExclusion HME in this.HeilmittelExclusions)
            {
                isMatch = (HME.Short.Equals(Short) && HME.HMShort.Equals(HMShort));
                if (isMatch)
                {
                    // isMatch is overwritten on every pass, so without this break a later
                    // non-matching exclusion would turn a found match back into false.
                    break;
                }
            }
            return isMatch;
        }
    }
    /// <summary>
    /// A pair of keys naming a remedy that ExclusionMatch compares against; both fields must equal
    /// the searched values.
    /// </summary>
    public class HeilmittelExclusion
    {
        public HeilmittelExclusion()
        { }

        public HeilmittelExclusion(string Short, string HMShort)
        {
            _Short = Short;
            _HMShort = HMShort;
        }
        string _Short;
        public string Short
        {
            get { return _Short; }
            set { _Short = value; }
        }
        string _HMShort;
        public string HMShort
        {
            get { return _HMShort; }
            set { _HMShort = value; }
        }
    }
}
