/*
 * Holds examination entries for a MutterpassDocument: toxoplasmosis serology, first-trimester
 * screening and three ultrasound follow-up records. Each property setter stores its backing field
 * and then calls NotifyChanged with the property's own name, so bound views re-read it. Some
 * setters also raise summary names on the linked MutterpassDocument, which is attached through
 * SetBackReference. The first-trimester class derives week strings and an age risk from the
 * document's last-period date and maternal age. Each class overrides CreateRules to return
 * SimpleRule checks, such as a date that is not in the future, a protocol number that is present,
 * and numeric ranges.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    #region Serologie
    /// <summary>
    /// Stores a result, IgG and IgM titers each with its own comment, and a protocol number, and
    /// keeps a back reference to the owning document so that result changes reach the document's
    /// summary.
    /// </summary>
    public class SerologieToxoplasmose : ExaminationBO, IHasBackReference
	{
		private string _ToxoplasmoseErgebnis;
		public string ToxoplasmoseErgebnis
		{
			get { return _ToxoplasmoseErgebnis; }
			set
			{
				_ToxoplasmoseErgebnis = value;
				NotifyChanged("ToxoplasmoseErgebnis");
				// The document's "UebersichtToxoplasmose" summary is notified only once a back
				// reference is attached, so the object can be filled in before SetBackReference is
				// called.
				if (GetBackReference() != null)
					GetBackReference().NotifyChanged("UebersichtToxoplasmose");
			}
		}

		private string _ToxoplasmoseIggTiter;
		public string ToxoplasmoseIggTiter
		{
			get { return _ToxoplasmoseIggTiter; }
			set
			{
				_ToxoplasmoseIggTiter = value;
				// Clearing the titer to null or "" also clears its comment through the comment's
				// setter, so "ToxoplasmoseIggTiterKommentar" is raised before
				// "ToxoplasmoseIggTiter". A non-empty titer leaves any existing comment unchanged.
				if (string.IsNullOrEmpty(_ToxoplasmoseIggTiter))
					ToxoplasmoseIggTiterKommentar = null;
				NotifyChanged("ToxoplasmoseIggTiter");
			}
		}

		private string _ToxoplasmoseKommentarIgg;
		public string ToxoplasmoseIggTiterKommentar
		{
			get { return _ToxoplasmoseKommentarIgg; }
			set
			{
				_ToxoplasmoseKommentarIgg = value;
				NotifyChanged("ToxoplasmoseIggTiterKommentar");
			}
		}

		private string _ToxoplasmoseIgmTiter;
		public string ToxoplasmoseIgmTiter
		{
			get { return _ToxoplasmoseIgmTiter; }
			set
			{
				_ToxoplasmoseIgmTiter = value;
				// Same coupling as the IgG titer: an empty IgM titer clears
				// ToxoplasmoseIgmTiterKommentar and raises that change first.
				if (string.IsNullOrEmpty(_ToxoplasmoseIgmTiter))
					ToxoplasmoseIgmTiterKommentar = null;
				NotifyChanged("ToxoplasmoseIgmTiter");
			}
		}

		private string _ToxoplasmoseKommentarIgm;
		public string ToxoplasmoseIgmTiterKommentar
		{
			get { return _ToxoplasmoseKommentarIgm; }
			set
			{
				_ToxoplasmoseKommentarIgm = value;
				NotifyChanged("ToxoplasmoseIgmTiterKommentar");
			}
		}

		private string _ToxoplasmoseProtokollNr;
		public string ToxoplasmoseProtokollNr
		{
			get { return _ToxoplasmoseProtokollNr; }
			set
			{
				_ToxoplasmoseProtokollNr = value;
				NotifyChanged("ToxoplasmoseProtokollNr");
			}
		}

		/// <summary>
		/// Stays null until SetBackReference is called, and the result setter checks it before use.
		/// </summary>
		private MutterpassDocument _BackRef;
		public MutterpassDocument GetBackReference()
		{
			return _BackRef;
		}

		public void SetBackReference(MutterpassDocument pMutterpass)
		{
			_BackRef = pMutterpass;
		}

		#region Constructors

		/// <summary>
		/// Parameterless constructor for the class
		/// </summary>
		public SerologieToxoplasmose() { Date = DateTime.Today; }
		#endregion Constructors

		#region Rule

		/// <summary>
		/// ToxoplasmoseProtokollNr fails when it is null or empty. Date passes when it is null or
		/// not later than today, so yesterday or today passes and tomorrow fails.
		/// </summary>
		protected override List<Rule> CreateRules()
		{
			List<Rule> ret = new List<Rule>();
			//Missing
			ret.Add(new SimpleRule("ToxoplasmoseProtokollNr", SR.OtherCheck_Missing,
						delegate { return ToxoplasmoseProtokollNr != null && !string.Empty.Equals(ToxoplasmoseProtokollNr); }));
			//Future
			ret.Add(new SimpleRule("Date", SR.DateCheck_Future,
						delegate { return (Date == null ? true : DateTime.Today >= Date.GetValueOrDefault()); }));
			return ret;
		}
		#endregion
	}

    /// <summary>
    /// Stores absolute (Abs) and MoM values, a computed risk, a remark and a protocol number. It
    /// also exposes derived week strings and an age risk read from the back-referenced document.
    /// </summary>
    public class SerologieErsttrimester : ExaminationBO, IHasBackReference
    {
		public SerologieErsttrimester()
		{
            Date = DateTime.Today;
			// Both dates start as today, so once the document supplies a last-period date the
			// derived week strings have values without further input.
			ErsttrimesterNackentransparenzDate = DateTime.Today;
		}

		public override DateTime? Date
		{
			get
			{
				return base.Date;
			}
			set
			{
				base.Date = value;
				NotifyChanged("Date");
				// ErsttrimesterSSW and ErsttrimesterRisiko depend on the exam date, so bound views must
				// re-read them whenever Date changes.
				NotifyChanged("ErsttrimesterSSW");
				NotifyChanged("ErsttrimesterRisiko");
				// The document summary "UebersichtErsttrimesterScreening" is raised only when a
				// back reference exists. Without one, only this object's own names are raised.
				if (_MutterpassBOInstanz != null)
					_MutterpassBOInstanz.NotifyChanged("UebersichtErsttrimesterScreening");
			}
		}

		private DateTime? _ErsttrimesterNackentransparenzDate;
		public DateTime? ErsttrimesterNackentransparenzDate
		{
			get { return _ErsttrimesterNackentransparenzDate; }
			set
			{
				_ErsttrimesterNackentransparenzDate = value;
				NotifyChanged("ErsttrimesterNackentransparenzDate");
				// The nuchal translucency date also feeds ErsttrimesterNackentransparenzSSW, so that
				// name is raised here as well.
				NotifyChanged("ErsttrimesterNackentransparenzSSW");
			}
		}

		/// <summary>
		/// Formats "weeks/days" for the exam date. GetSsw is treated as a day count: integer
		/// division by 7 gives whole weeks, and TerminUtil.CalculateRemainingDays supplies the days
		/// part. With a count of 89, the weeks part is 89/7 = 12. A null Date returns "0/0".
		/// </summary>
		public string ErsttrimesterSSW
		{
			get
			{
                var ssw = "0";
                var sswDays = "0";
				if (Date != null)
				{
					ssw = Convert.ToString(GetSsw(Date) / 7);
					// GetSsw is called twice, and both calls read the same state, so the weeks and
					// days parts stay consistent.
					sswDays = Convert.ToString(TerminUtil.CalculateRemainingDays(GetSsw(Date)));
				}
				return ssw + "/" + sswDays;
			}
		}

		/// <summary>
		/// Does the same as ErsttrimesterSSW, but uses ErsttrimesterNackentransparenzDate, which is
		/// why that date's setter raises this name.
		/// </summary>
		public string ErsttrimesterNackentransparenzSSW
		{
			get
			{
				var ssw = "0";
				var sswDays = "0";
				if (ErsttrimesterNackentransparenzDate != null)
				{
					ssw = Convert.ToString(GetSsw(ErsttrimesterNackentransparenzDate) / 7);
					sswDays = Convert.ToString(TerminUtil.CalculateRemainingDays(GetSsw(ErsttrimesterNackentransparenzDate)));
				}
				return ssw + "/" + sswDays;
			}
		}

		private double? _ErsttrimesterBetaHcgAbs;
		public double? ErsttrimesterBetaHcgAbs
		{
			get { return _ErsttrimesterBetaHcgAbs; }
			set
			{
				_ErsttrimesterBetaHcgAbs = value;
				NotifyChanged("ErsttrimesterBetaHcgAbs");
			}
		}

		private double? _ErsttrimesterPappaAbs;
		public double? ErsttrimesterPappaAbs
		{
			get { return _ErsttrimesterPappaAbs; }
			set
			{
				_ErsttrimesterPappaAbs = value;
				NotifyChanged("ErsttrimesterPappaAbs");
			}
		}

		private double? _ErsttrimesterAfpAbs;
		public double? ErsttrimesterAfpAbs
		{
			get { return _ErsttrimesterAfpAbs; }
			set
			{
				_ErsttrimesterAfpAbs = value;
				NotifyChanged("ErsttrimesterAfpAbs");
			}
		}

		private double? _ErsttrimesterNackentransparenzAbs;
		public double? ErsttrimesterNackentransparenzAbs
		{
			get { return _ErsttrimesterNackentransparenzAbs; }
			set
			{
				_ErsttrimesterNackentransparenzAbs = value;
				NotifyChanged("ErsttrimesterNackentransparenzAbs");
				// Besides its own name, this value raises the document's
				// "UebersichtNackentransparenz" when a back reference is attached.
				if (_MutterpassBOInstanz != null)
					_MutterpassBOInstanz.NotifyChanged("UebersichtNackentransparenz");
			}
		}

		private double? _ErsttrimesterBetaHcgMoM;
		public double? ErsttrimesterBetaHcgMoM
		{
			get { return _ErsttrimesterBetaHcgMoM; }
			set
			{
				_ErsttrimesterBetaHcgMoM = value;
				NotifyChanged("ErsttrimesterBetaHcgMoM");
			}
		}

		private double? _ErsttrimesterPappaMoM;
		public double? ErsttrimesterPappaMoM
		{
			get { return _ErsttrimesterPappaMoM; }
			set
			{
				_ErsttrimesterPappaMoM = value;
				NotifyChanged("ErsttrimesterPappaMoM");
			}
		}

		private double? _ErsttrimesterAfpMoM;
		public double? ErsttrimesterAfpMoM
		{
			get { return _ErsttrimesterAfpMoM; }
			set
			{
				_ErsttrimesterAfpMoM = value;
				NotifyChanged("ErsttrimesterAfpMoM");
			}
		}

		private double? _ErsttrimesterNackentransparenzMoM;
		public double? ErsttrimesterNackentransparenzMoM
		{
			get { return _ErsttrimesterNackentransparenzMoM; }
			set
			{
				_ErsttrimesterNackentransparenzMoM = value;
				NotifyChanged("ErsttrimesterNackentransparenzMoM");
			}
		}

		/// <summary>
		/// Has no backing field and is recomputed on every read. It returns an empty string when
		/// there is no back reference or no maternal age. Otherwise it passes the age and
		/// GetSsw(Date) to AgeRiscUtil.GetAgeRisc, and a null Date gives a count of 0.
		/// </summary>
		public string ErsttrimesterRisiko
		{
			get
			{
				if (GetBackReference() != null && GetBackReference().EpikriseSchwangerschaftInstance.SchwangerschaftAlterDerMutter != null)
					return AgeRiscUtil.GetAgeRisc(GetBackReference().EpikriseSchwangerschaftInstance.SchwangerschaftAlterDerMutter.Value, GetSsw(Date));
				else
					return string.Empty;
			}
		}

		/// <summary>
		/// Stored independently of the derived ErsttrimesterRisiko. Nothing here computes or checks
		/// this value.
		/// </summary>
		private int? _ErsttrimesterBerechnetesRisiko;
		public int? ErsttrimesterBerechnetesRisiko
		{
			get { return _ErsttrimesterBerechnetesRisiko; }
			set
			{
				_ErsttrimesterBerechnetesRisiko = value;
				NotifyChanged("ErsttrimesterBerechnetesRisiko");
			}
		}

		private string _ErsttrimesterBemerkung;
		public string ErsttrimesterBemerkung
		{
			get { return _ErsttrimesterBemerkung; }
			set
			{
				_ErsttrimesterBemerkung = value;
				NotifyChanged("ErsttrimesterBemerkung");
			}
		}

		private string _ErsttrimesterProtokollNr;
		public string ErsttrimesterProtokollNr
		{
			get { return _ErsttrimesterProtokollNr; }
			set
			{
				_ErsttrimesterProtokollNr = value;
				NotifyChanged("ErsttrimesterProtokollNr");
			}
		}

		/// <summary>
		/// The back reference is read by the Date and ErsttrimesterNackentransparenzAbs setters for
		/// summary notifications, and by GetSsw and ErsttrimesterRisiko for source data.
		/// </summary>
		private MutterpassDocument _MutterpassBOInstanz;
        public MutterpassDocument GetBackReference()
        {
            return _MutterpassBOInstanz;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _MutterpassBOInstanz = pMutterpass;
        }

		/// <summary>
		/// Returns TerminUtil.CalculateSSW(last period, exam date) only when the back reference,
		/// its TerminbestimmungInstance, TerminLetztePeriode and examDate are all present.
		/// Otherwise it returns 0, which makes the week part of both SSW strings 0.
		/// </summary>
		private short GetSsw(DateTime? examDate)
		{
			if (GetBackReference() != null && GetBackReference().TerminbestimmungInstance != null &&
				GetBackReference().TerminbestimmungInstance.TerminLetztePeriode.HasValue && examDate.HasValue)
				return TerminUtil.CalculateSSW(GetBackReference().TerminbestimmungInstance.TerminLetztePeriode.Value, examDate.Value);
			return 0;
		}

        protected override List<Rule> CreateRules()
        {
            List<Rule> ret = new List<Rule>();
			// With nullable doubles a null value makes both comparisons false, so the rule passes
			// only through the == null branch. Bounds are inclusive: 4.9 fails, while 5 and 200000
			// pass.
			ret.Add(new SimpleRule("ErsttrimesterBetaHcgAbs", SR.RangeCheck_SSHcg,
						delegate { return (ErsttrimesterBetaHcgAbs >= 5 && ErsttrimesterBetaHcgAbs <= 200000 || ErsttrimesterBetaHcgAbs == null); }));
			ret.Add(new SimpleRule("ErsttrimesterProtokollNr", SR.OtherCheck_Missing,
						delegate { return ErsttrimesterProtokollNr != null && !string.Empty.Equals(ErsttrimesterProtokollNr); }));
			// Uses the same future-date check as the other examinations: a null Date passes.
			ret.Add(new SimpleRule("Date", SR.DateCheck_Future,
						delegate { return (Date == null ? true : DateTime.Today >= Date.GetValueOrDefault()); }));
			return ret;
        }
    }
    #endregion

    #region Ultraschall

    /// <summary>
    /// Holds four free-text fields for the 1b examination. Its only rule keeps Date from lying in
    /// the future.
    /// </summary>
    public class Ultraschall_1B : ExaminationBO
    {

		public Ultraschall_1B()
		{
			Date = DateTime.Today;
		}

        private string _Untersuchungen1bIndikationZurUntersuchung;
        public string Untersuchungen1bIndikationZurUntersuchung
        {
            get { return _Untersuchungen1bIndikationZurUntersuchung; }
            set { _Untersuchungen1bIndikationZurUntersuchung = value; NotifyChanged("Untersuchungen1bIndikationZurUntersuchung"); }
        }

        private string _Untersuchungen1bIndikation;
        public string Untersuchungen1bIndikation
        {
            get { return _Untersuchungen1bIndikation; }
            set { _Untersuchungen1bIndikation = value; NotifyChanged("Untersuchungen1bIndikation"); }
        }

        private string _Untersuchungen1bBefund;
        public string Untersuchungen1bBefund
        {
            get { return _Untersuchungen1bBefund; }
            set { _Untersuchungen1bBefund = value; NotifyChanged("Untersuchungen1bBefund"); }
        }

        private string _Untersuchungen1bKommentar;
        public string Untersuchungen1bKommentar
        {
            get { return _Untersuchungen1bKommentar; }
            set { _Untersuchungen1bKommentar = value; NotifyChanged("Untersuchungen1bKommentar"); }
        }

        protected override List<Rule> CreateRules()
        {
            List<Rule> ret = new List<Rule>();
			// A null Date passes. Otherwise Date must be today or earlier.
			ret.Add(new SimpleRule("Date", SR.DateCheck_Future,
						delegate { return (Date == null ? true : DateTime.Today >= Date.GetValueOrDefault()); }));
			return ret;
        }
    }

    /// <summary>
    /// Has the same structure as Ultraschall_1B, but with 1c-named fields. Its only rule is the
    /// future-date check.
    /// </summary>
    public class Ultraschall_1C : ExaminationBO
    {

		public Ultraschall_1C()
		{
			Date = DateTime.Today;
		}

		private string _Untersuchungen1cIndikationZurUntersuchung;
        public string Untersuchungen1cIndikationZurUntersuchung
        {
            get { return _Untersuchungen1cIndikationZurUntersuchung; }
            set { _Untersuchungen1cIndikationZurUntersuchung = value; NotifyChanged("Untersuchungen1cIndikationZurUntersuchung"); }
        }

        private string _Untersuchungen1cIndikation;
        public string Untersuchungen1cIndikation
        {
            get { return _Untersuchungen1cIndikation; }
            set { _Untersuchungen1cIndikation = value; NotifyChanged("Untersuchungen1cIndikation"); }
        }

        private string _Untersuchungen1cBefund;
        public string Untersuchungen1cBefund
        {
            get { return _Untersuchungen1cBefund; }
            set { _Untersuchungen1cBefund = value; NotifyChanged("Untersuchungen1cBefund"); }
        }

        private string _Untersuchungen1cKommentar;
        public string Untersuchungen1cKommentar
        {
            get { return _Untersuchungen1cKommentar; }
            set { _Untersuchungen1cKommentar = value; NotifyChanged("Untersuchungen1cKommentar"); }
        }

        protected override List<Rule> CreateRules()
        {
            List<Rule> ret = new List<Rule>();
			// A null Date passes. Otherwise Date must be today or earlier.
			ret.Add(new SimpleRule("Date", SR.DateCheck_Future,
						delegate { return (Date == null ? true : DateTime.Today >= Date.GetValueOrDefault()); }));
			return ret;
        }
    }

    /// <summary>
    /// Adds a nullable flag and two nullable numeric findings to the free-text fields, and
    /// range-checks both numbers.
    /// </summary>
    public class Ultraschall_1D : ExaminationBO
    {

		public Ultraschall_1D()
		{
			// Among the classes here, only this constructor assigns Code, using a fixed string.
			Code = "WeitergehendeUntersuchungenNach1d";
			Date = DateTime.Today;
		}

		private string _Untersuchungen1dIndikationZurUntersuchung;
        public string Untersuchungen1dIndikationZurUntersuchung
        {
            get { return _Untersuchungen1dIndikationZurUntersuchung; }
            set { _Untersuchungen1dIndikationZurUntersuchung = value; NotifyChanged("Untersuchungen1dIndikationZurUntersuchung"); }
        }

        private string _Untersuchungen1dIndikation;
        public string Untersuchungen1dIndikation
        {
            get { return _Untersuchungen1dIndikation; }
            set { _Untersuchungen1dIndikation = value; NotifyChanged("Untersuchungen1dIndikation"); }
        }

        private string _Untersuchungen1dBefund;
        public string Untersuchungen1dBefund
        {
            get { return _Untersuchungen1dBefund; }
            set { _Untersuchungen1dBefund = value; NotifyChanged("Untersuchungen1dBefund"); }
        }

		/// <summary>
		/// Being nullable, this flag keeps "not entered" apart from false. No rule checks it.
		/// </summary>
		private bool? _Untersuchungen1dBefundAUmbilicalisRi;
		public bool? Untersuchungen1dBefundAUmbilicalisRi
		{
			get { return _Untersuchungen1dBefundAUmbilicalisRi; }
			set { _Untersuchungen1dBefundAUmbilicalisRi = value; NotifyChanged("Untersuchungen1dBefundAUmbilicalisRi"); }
		}

		private double? _Untersuchungen1dBefundRi;
		public double? Untersuchungen1dBefundRi
		{
			get { return _Untersuchungen1dBefundRi; }
			set { _Untersuchungen1dBefundRi = value; NotifyChanged("Untersuchungen1dBefundRi"); }
		}

		private double? _Untersuchungen1dBefundFlow;
		public double? Untersuchungen1dBefundFlow
		{
			get { return _Untersuchungen1dBefundFlow; }
			set { _Untersuchungen1dBefundFlow = value; NotifyChanged("Untersuchungen1dBefundFlow"); }
		}

		private string _Untersuchungen1dKommentar;
		public string Untersuchungen1dKommentar
        {
            get { return _Untersuchungen1dKommentar; }
            set { _Untersuchungen1dKommentar = value; NotifyChanged("Untersuchungen1dKommentar"); }
        }

        protected override List<Rule> CreateRules()
        {
            List<Rule> ret = new List<Rule>();
			// Flow and Ri share the SR.RangeCheck_Flow message and the same inclusive 0 to 5
			// range. A null value passes, 5 passes, and 5.1 or -0.1 fails.
			ret.Add(new SimpleRule("Untersuchungen1dBefundFlow", SR.RangeCheck_Flow,
						delegate { return (Untersuchungen1dBefundFlow >= 0 && Untersuchungen1dBefundFlow <= 5 || Untersuchungen1dBefundFlow == null); }));
			ret.Add(new SimpleRule("Untersuchungen1dBefundRi", SR.RangeCheck_Flow,
						delegate { return (Untersuchungen1dBefundRi >= 0 && Untersuchungen1dBefundRi <= 5 || Untersuchungen1dBefundRi == null); }));
			// A null Date passes. Otherwise Date must be today or earlier.
			ret.Add(new SimpleRule("Date", SR.DateCheck_Future,
						delegate { return (Date == null ? true : DateTime.Today >= Date.GetValueOrDefault()); }));
			return ret;
        }
    }
    #endregion
}
