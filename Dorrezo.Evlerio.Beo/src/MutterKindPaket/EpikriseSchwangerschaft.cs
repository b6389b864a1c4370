/*
 * Models the pregnancy section of an epicrisis attached to a MutterpassDocument, mixing stored
 * answers with values read live from that parent (mother's age, number of check-ups, nationality,
 * risk numbers). Most setters raise NotifyChanged and then rerun CheckSchwangerschaftForDefaults,
 * which derives one of the status flags Offen or Ohne from whether any pregnancy field is filled,
 * and sets HasChanges along with it. SetSchwangerschaftDefaults fills preset answers through those
 * same setters, so it moves the status as a side effect. Week and day of the first examination
 * convert to and from a single day count for CDA, and CreateRules adds range and date checks to
 * the base rules.
 */
namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    using System;
    using System.Collections.Generic;

    using Dorrezo.Evlerio.Security;

    /// <summary> Diese Klasse beschreibt die Attribute eines Schwangerschaftsobjektes </summary>
    public class EpikriseSchwangerschaft : ExaminationBO, IHasBackReference
    {
        /// <summary>
        /// Compared ordinally and case-sensitively with the parent's PatientNationality, so only
        /// this exact text counts as German.
        /// </summary>
        private const string GERMAN = "German";

        private bool? _SchwangerschaftAlleinstehend;

        private short? _SchwangerschaftAnzahlSchwangerschaften;

        private short? _SchwangerschaftAnzahlGeburten;

        private bool? _SchwangerschaftInKlinikVorgestellt;

        private short? _SchwangerschaftStatAufenthaltAntePartum;

        private short? _SchwangerschaftErstuntersuchungInWoche;

        private short? _SchwangerschaftErstuntersuchungInTag;

        /// <summary>
        /// The three status flags are meant to be exclusive; the Set...Untersuchungsstatus methods
        /// keep exactly one of them true, while the plain property setters below do not enforce
        /// that.
        /// </summary>
        private bool _SchwangerschaftUntersuchungsstatusOffen;

        private bool _SchwangerschaftUntersuchungsstatusOhne;

        private bool _SchwangerschaftUntersuchungsstatusMit;

        private DateTime? _Date;

        /// <summary>
        /// Parent document; null until set by the second constructor or SetBackReference, and while
        /// it is null every derived property falls back to null, false or an empty string.
        /// </summary>
        private MutterpassDocument _BackRef;


        #region Konstruktoren
        // au√üenstehender Schwangerschaftskonstruktor
        public EpikriseSchwangerschaft()
        { }

        // Schwangerschaftskonstruktor
        public EpikriseSchwangerschaft(MutterpassDocument pMutterpass)
        {
            // Without the parent, age, check-up count, nationality and risk numbers cannot be
            // derived.
            this.SetBackReference(pMutterpass);
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// zur automatischen Ermettlung des Alters
        /// </summary>
        public int? SchwangerschaftAlterDerMutter
        {
            // Reads PatientBirthDate as yyyyMMdd by position: characters 0-3 are the year, 4-5 the
            // month, 6-7 the day. A text shorter than eight characters or with non-digits there
            // makes Substring or Convert.ToInt32 throw instead of yielding null.
            get
            {
                if (this.GetBackReference() != null)
                {
                    if (this.GetBackReference().PatientBirthDate != null)
                    {
                        int tage = Convert.ToInt32(this.GetBackReference().PatientBirthDate.Substring(6, 2));
                        int monat = Convert.ToInt32(this.GetBackReference().PatientBirthDate.Substring(4, 2));
                        int jahr = Convert.ToInt32(this.GetBackReference().PatientBirthDate.Substring(0, 4));
                        // The month is bounded before DaysInMonth is called, because DaysInMonth
                        // throws for a month outside 1 to 12; zero in any part is treated as
                        // unknown and yields null.
                        if ((tage != 0) && (monat != 0) && (jahr != 0) && (monat <= 12) && !(tage > DateTime.DaysInMonth(jahr, monat)))
                        {
                            DateTime geb = new DateTime(jahr, monat, tage, 0, 0, 0);

                            // A birth date in the future yields null rather than a negative age.
                            if (geb <= DateTime.Now)
                            {
                                int altJahre = DateTime.Now.Year - geb.Year;

                                // Takes one year off while this year's birthday is still ahead.
                                // Example: born on the 15th of a month and read on the 10th of
                                // that month 34 years later gives 34 - 1 = 33.
                                if ((geb.Month > DateTime.Now.Month) || ((geb.Month == DateTime.Now.Month) && (geb.Day > DateTime.Now.Day)))
                                {
                                    altJahre -= 1;
                                }

                                // An age of 0 also yields null, so only ages of one year or more
                                // are returned.
                                if (altJahre >= 1)
                                {
                                    return Convert.ToInt16(altJahre);
                                }
                            }
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Like most setters here it stores, notifies and then recomputes the status flags, so
        /// changing a value can switch Offen to Ohne and alter HasChanges.
        /// </summary>
        public short? SchwangerschaftStatAufenthaltAntePartum
        {
            get { return this._SchwangerschaftStatAufenthaltAntePartum; }
            set
            {
                this._SchwangerschaftStatAufenthaltAntePartum = value;
                this.NotifyChanged("SchwangerschaftStatAufenthaltAntePartum");
                this.CheckSchwangerschaftForDefaults();
            }
        }

        /// <summary>
        /// Alleinstehend is not one of the fields CheckSchwangerschaftForDefaults inspects, yet
        /// setting it still reruns the check and resets the status from the other fields.
        /// </summary>
        public bool? SchwangerschaftAlleinstehend
        {
            get { return this._SchwangerschaftAlleinstehend; }
            set 
            { 
                this._SchwangerschaftAlleinstehend = value;
                this.NotifyChanged("SchwangerschaftAlleinstehend");
                this.CheckSchwangerschaftForDefaults();
            }
        }

        public short? SchwangerschaftAnzahlSchwangerschaften
        {
            get { return this._SchwangerschaftAnzahlSchwangerschaften; }
            set
            {
                this._SchwangerschaftAnzahlSchwangerschaften = value;
                this.NotifyChanged("SchwangerschaftAnzahlSchwangerschaften");
                this.CheckSchwangerschaftForDefaults();
            }
        }

        public short? SchwangerschaftAnzahlGeburten
        {
            get { return this._SchwangerschaftAnzahlGeburten; }
            set
            {
                this._SchwangerschaftAnzahlGeburten = value;
                this.NotifyChanged("SchwangerschaftAnzahlGeburten");
                this.CheckSchwangerschaftForDefaults();
            }
        }

        public bool? SchwangerschaftInKlinikVorgestellt
        {
            get { return this._SchwangerschaftInKlinikVorgestellt; }
            set
            {
                this._SchwangerschaftInKlinikVorgestellt = value;
                this.NotifyChanged("SchwangerschaftInKlinikVorgestellt");
                this.CheckSchwangerschaftForDefaults();
            }
        }

        public short? SchwangerschaftErstuntersuchungInWoche
        {
            get { return this._SchwangerschaftErstuntersuchungInWoche; }
            set 
            { 
                this._SchwangerschaftErstuntersuchungInWoche = value;
                this.NotifyChanged("SchwangerschaftErstuntersuchungInWoche");
                this.CheckSchwangerschaftForDefaults();
            }
        }

        /// <summary>
        /// Unlike the week, setting the day does not rerun the status check, and the day is not
        /// part of that check, so a day on its own leaves the status Offen.
        /// </summary>
        public short? SchwangerschaftErstuntersuchungInTag
        {
            get { return this._SchwangerschaftErstuntersuchungInTag; }
            set
            {
                this._SchwangerschaftErstuntersuchungInTag = value;
                this.NotifyChanged("SchwangerschaftErstuntersuchungInTag");
            }
        }

        /// <summary> Diese Eigenschaft gib die Anzahl der Vorsorgeuntersuchungen zur√ºck </summary>
        public short? SchwangerschaftAnzahlVorsorgeuntersuchungen
        {
            get
            {
                // Counts every entry of the parent's GravidogrammList; an empty list gives 0, not
                // null, and the status check treats 0 as filled.
                if (this.GetBackReference() != null && this.GetBackReference().GravidogrammList != null)
                {
                    return Convert.ToInt16(this.GetBackReference().GravidogrammList.Count);
                }
                return null;
            }
        }
        
        public bool IsGerman
        {
            get
            {
                // A missing parent or a null nationality both give false.
                if (this.GetBackReference() != null)
                    return EpikriseSchwangerschaft.GERMAN.Equals(this.GetBackReference().PatientNationality);
                else
                    return false;
            }
        }

        /// <summary>
        /// Diese Eigenschaft gib die nicht deutsche Nationalit√§tenbezeichnung als "LANDESBEZOGEN" kombinierte Eingabe am Presenter zurueck.
        /// Wird die deutsche Nationalit√§t erkannt gibt die Eigenschaft wieder einen Leerstring zurueck (Fachlich so wenig von Anderen gewollt)
        /// </summary>
        public string SchwangerschaftAndereNationalitaet
        {
            get
            {
                if (this.GetBackReference() != null)
                {
                    // Only non-German nationalities are translated through CodeTranslator; German
                    // and a missing parent give an empty string.
                    if (!this.IsGerman)
                    {
                        return CodeTranslator.TranslateNationality(this.GetBackReference().PatientNationality);
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns all risk numbers
        /// </summary>
        /// <value>All risk numbers as string</value>
        public string SchwangerschaftRisikonummern
        {
            get
            {
                // Passes the parent's ConsolidatedRiskNumbers through unchanged; without a parent
                // the result is an empty string.
                if (this.GetBackReference() != null)
                    return this.GetBackReference().ConsolidatedRiskNumbers;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// These three setters only notify; they neither rerun the status check nor clear the other
        /// two flags.
        /// </summary>
        public bool SchwangerschaftUntersuchungsstatusOffen
        {
            get { return this._SchwangerschaftUntersuchungsstatusOffen; }
            set
            {
                this._SchwangerschaftUntersuchungsstatusOffen = value;
                NotifyChanged("SchwangerschaftUntersuchungsstatusOffen");
            }
        }

        public bool SchwangerschaftUntersuchungsstatusOhne
        {
            get { return this._SchwangerschaftUntersuchungsstatusOhne; }
            set
            {
                this._SchwangerschaftUntersuchungsstatusOhne = value;
                NotifyChanged("SchwangerschaftUntersuchungsstatusOhne");
            }
        }

        public bool SchwangerschaftUntersuchungsstatusMit
        {
            get { return this._SchwangerschaftUntersuchungsstatusMit; }
            set
            {
                this._SchwangerschaftUntersuchungsstatusMit = value;
                NotifyChanged("SchwangerschaftUntersuchungsstatusMit");
            }
        }

        /// <summary>
        /// The date also reruns the status check, although the check itself does not look at the
        /// date.
        /// </summary>
        public DateTime? Date
        {
            get { return this._Date; }
            set
            {
                this._Date = value;
                this.NotifyChanged("Date");
                this.CheckSchwangerschaftForDefaults();
            }
        }

        #endregion

        #region IHasBackReference Member
        public MutterpassDocument GetBackReference()
        {
            return this._BackRef;
        }

        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            this._BackRef = pMutterpass;
        }
        #endregion

        #region DEFAULT HANDLING

        /// <summary>
        /// Trace: when Offen is set, Date becomes today and the check keeps Offen with HasChanges
        /// false; Alleinstehend becomes false, still Offen if nothing else is filled;
        /// InKlinikVorgestellt becomes true, which is a checked field, so the status ends as Ohne
        /// with HasChanges true.
        /// </summary>
        public void SetSchwangerschaftDefaults()
        {
            if (this.SchwangerschaftUntersuchungsstatusOffen == true)
                this.SetSchwangerschaftDatumToDefault();

            this.SetSchwangerschaftAlleinstehendToDefault();
            this.SetSchwangerschaftErstuntersuchungInSswToDefault();
            this.SetSchwangerschaftInKlinikVorgestelltToDefault();
            this.SetSchwangerschaftStatAufenthaltAntePartumToDefault();
        }

        public void CheckSchwangerschaftForDefaults()
        {
            // Offen only when all six listed values are null; any one filled, including a check-up
            // count of 0 from an empty Gravidogramm list, gives Ohne. This method never selects
            // Mit.
            if (this.SchwangerschaftAnzahlSchwangerschaften == null &&
                this.SchwangerschaftAnzahlGeburten == null &&
                this.SchwangerschaftErstuntersuchungInWoche == null &&
                this.SchwangerschaftAnzahlVorsorgeuntersuchungen == null &&
                this.SchwangerschaftInKlinikVorgestellt == null &&
                this.SchwangerschaftStatAufenthaltAntePartum == null
                )
            {
                this.SetSchwangerschaftUntersuchungsstatusOffen();
            }
            else
            {
                this.SetSchwangerschaftUntersuchungsstatusOhne();
            }
        }

        /// <summary>
        /// Runs from the status check on each relevant setter while the form is empty, so emptying
        /// every checked field again also clears HasChanges.
        /// </summary>
        public void SetSchwangerschaftUntersuchungsstatusOffen()
        {
            this.SchwangerschaftUntersuchungsstatusOffen = true;
            this.SchwangerschaftUntersuchungsstatusMit = false;
            this.SchwangerschaftUntersuchungsstatusOhne = false;
            // Hier Changes explizit auf false setzen. Da die Attribute
            // zwar ein wenig verwandt sind. aber es soll trotzdem ein Status
            // gebildet werdebn den der Anwender ber√ºcksichtigt oder eine Aenderung.
            // anlegt. 
            // DAFUER IST DAS HASCHANGES auf die FachKlasse bezogen!
            this.HasChanges = false;
        }

        /// <summary>
        /// Mit is set only by explicit callers; a later setter call that reruns the status check
        /// replaces it with Offen or Ohne.
        /// </summary>
        public void SetSchwangerschaftUntersuchungsstatusMit()
        {
            this.SchwangerschaftUntersuchungsstatusOffen = false;
            this.SchwangerschaftUntersuchungsstatusMit = true;
            this.SchwangerschaftUntersuchungsstatusOhne = false;
            this.HasChanges = true;
        }

        public void SetSchwangerschaftUntersuchungsstatusOhne()
        {
            this.SchwangerschaftUntersuchungsstatusOffen = false;
            this.SchwangerschaftUntersuchungsstatusMit = false;
            this.SchwangerschaftUntersuchungsstatusOhne = true;
            this.HasChanges = true;
        }

        /// <summary>
        /// Returns the cda datamodel value that corresponds to this attribute. 
        /// The attribute does always take the latest value, since the CDA document only supports the last value.
        /// </summary>
        public int? GetSchwangerschaftErstuntersuchungCdaValue()
        {
            // With both values the result is weeks * 7 + days, e.g. 10 weeks and 3 days give 73;
            // with only weeks it is weeks * 7, with only days the days themselves.
            if (this.SchwangerschaftErstuntersuchungInWoche != null && this.SchwangerschaftErstuntersuchungInTag != null)
            {
                return this.SchwangerschaftErstuntersuchungInWoche.Value * 7 + this.SchwangerschaftErstuntersuchungInTag.Value;
            }
            else if (this.SchwangerschaftErstuntersuchungInWoche != null)
            {
                return this.SchwangerschaftErstuntersuchungInWoche.Value * 7;
            }
            else if (this.SchwangerschaftErstuntersuchungInTag != null)
            {
                return this.SchwangerschaftErstuntersuchungInTag.Value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sets the value of this attribute by the given CDA datamodel value.
        /// </summary>
        public void SetSchwangerschaftErstuntersuchungFromCdaValue(decimal? v)
        {
            // A null value leaves both fields untouched. Setting the week reruns the status check,
            // setting the day does not; the split itself is done by TerminUtil.
            if (v.HasValue)
            {
                this.SchwangerschaftErstuntersuchungInWoche = TerminUtil.CalculateWeeks(v);
                this.SchwangerschaftErstuntersuchungInTag = TerminUtil.CalculateRemainingDays(v);
            }
        }

        #region Defaults Helper Methoden

        private void SetSchwangerschaftAlleinstehendToDefault()
        {
            SchwangerschaftAlleinstehend = this.GetSchwangerschaftAlleinstehendDefault();
        }

        /// <summary>
        /// The preset answer for living alone is false.
        /// </summary>
        private bool GetSchwangerschaftAlleinstehendDefault()
        {
            return false;
        }

        private void SetSchwangerschaftErstuntersuchungInSswToDefault()
        {
            
        }

        private void SetSchwangerschaftInKlinikVorgestelltToDefault()
        {
            SchwangerschaftInKlinikVorgestellt = this.GetSchwangerschaftInKlinikVorgestelltDefault();
        }

        /// <summary>
        /// The preset answer for having been presented at the clinic is true; since that field is
        /// part of the status check, applying it moves the status to Ohne.
        /// </summary>
        private bool GetSchwangerschaftInKlinikVorgestelltDefault()
        {
            return true;
        }

        private void SetSchwangerschaftStatAufenthaltAntePartumToDefault()
        {
            
        }
        /// <summary>
        /// Goes through the Date setter, so it notifies and reruns the status check.
        /// </summary>
        private void SetSchwangerschaftDatumToDefault()
        {
            this.Date = DateTime.Today;
        }
        #endregion


        #endregion // DEFAULT HANDLING

        #region VALIDIERUNGSMETHODEN

        /// <summary>
        /// Erzeugung der Pr√ºfregeln
        /// </summary>
        protected override List<Rule> CreateRules()
        {
            // Starts from the base class list, so rules defined there still apply alongside these.
            List<Rule> rules = base.CreateRules();
            
            // An empty value passes; otherwise it must lie between 1 and 30 inclusive. The ??
            // fallback is only reached when a value exists, so it does not change the result.
            rules.Add(new SimpleRule("SchwangerschaftAnzahlSchwangerschaften",
                   SR.RangeCheck_Pregnancies,
                   () => !this.SchwangerschaftAnzahlSchwangerschaften.HasValue ||
                   ((int?) this.SchwangerschaftAnzahlSchwangerschaften ?? 0) >= 1 &&
                   ((int?) this.SchwangerschaftAnzahlSchwangerschaften ?? 0) <= 30));

            // Births use the same 1 to 30 range and message as pregnancies.
            rules.Add(new SimpleRule("SchwangerschaftAnzahlGeburten",
                   SR.RangeCheck_Pregnancies,
                   () => !this.SchwangerschaftAnzahlGeburten.HasValue ||
                   ((int?)this.SchwangerschaftAnzahlGeburten ?? 0) >= 1 && 
                   ((int?)this.SchwangerschaftAnzahlGeburten ?? 0) <= 30));

            // When given, the week of the first examination must lie between 6 and 20 inclusive.
            rules.Add(new SimpleRule("SchwangerschaftErstuntersuchungInSswDauerWochen",
                   SR.RangeCheck_FirstExam,
                   () => !this.SchwangerschaftErstuntersuchungInWoche.HasValue ||
                   ((int?)this.SchwangerschaftErstuntersuchungInWoche ?? -1) >= 6 && 
                   ((int?)this.SchwangerschaftErstuntersuchungInWoche ?? 41) <= 20));

            // When given, the day must lie between 0 and 7 inclusive.
            rules.Add(new SimpleRule("SchwangerschaftErstuntersuchungInTag",
                   SR.RangeCheck_SwDays,
                   () => !this.SchwangerschaftErstuntersuchungInTag.HasValue ||
                   ((int?)this.SchwangerschaftErstuntersuchungInTag ?? -1) >= 0 && 
                   ((int?)this.SchwangerschaftErstuntersuchungInTag ?? 8) <= 7));

            // A missing date passes and a date after today fails; because Today is midnight, a
            // value for today that carries a later time of day fails as well.
            rules.Add(
                new SimpleRule(
                    "Date",
                    SR.DateCheck_Future,
                    delegate { return this.Date.HasValue ? DateTime.Today >= this.Date.Value : true; }));
            
            return rules;
        }
        #endregion

    }
}
