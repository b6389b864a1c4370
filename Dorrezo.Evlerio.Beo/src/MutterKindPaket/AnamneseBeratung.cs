/*
 * Keeps the counselling answers recorded for one pregnancy record and keeps a three-way status
 * (Offen, Mit, Ohne) in step with them. Each counselling property setter stores the value, raises
 * its change notification, tells the owning MutterpassDocument to refresh
 * "UebersichtAnamneseBeratung", and then calls CheckAnamneseBeratungForDefaults. That check
 * compares every answered field with its default and sets exactly one status flag, which also sets
 * HasChanges. SetAnamneseBeratungDefaults fills every field with its default, and CreateRules adds
 * a check that the last screening date is not in the future.
 */
namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// AnamneseBeratung Dokumentation
    /// </summary>
    /// <datecreated>26.09.2011</datecreated>
    /// <datemodified>3/21/2012</datemodified>
    /// <generatedcode>true</generatedcode>
    public class AnamneseBeratung : ExaminationBO, IHasBackReference
    {
        #region Members

        /// <summary>
        /// Owning document that is notified on every counselling change; it stays null until
        /// SetBackReference is called, so every setter tests it before use.
        /// </summary>
        private MutterpassDocument _BackRef;
        /// <summary>
        /// Nullable answers: null means the question is still unanswered, and
        /// CheckAnamneseBeratungForDefaults skips null fields instead of counting them.
        /// </summary>
        private bool? _BeratungErnaehrungsberatung;
        private bool? _BeratungTaetikeitBerufSportReisen;
        private bool? _BeratungRisikoberatung;
        private bool? _BeratungGeburtsvorbereitungGymnastik;
        private bool? _BeratungKrebsfrueherkennungsuntersuchung;
        /// <summary>
        /// Date and result of the last screening; the BeratungKrebsfrueherkennungsuntersuchung
        /// setter clears both when that flag is set to false.
        /// </summary>
        private DateTime? _BeratungLetzteKrebsfrueherkennung;
        private string _BeratungResultatLetzteKrebsfrueherkennung;
        private bool? _BeratungAufklaerungGrenzenUltraschall;
        private bool? _BeratungHivTest;
        /// <summary>
        /// Status flags for the group; the three SetAnamneseBeratungUntersuchungsstatus methods
        /// keep exactly one of them true, but the public property setters alone do not.
        /// </summary>
        private bool _BeratungUntersuchungsstatusOhne;
        private bool _BeratungUntersuchungsstatusMit;
        private bool _BeratungUntersuchungsstatusOffen;
        /// <summary>
        /// The initializer gives false, but the constructor switches it to true, so a new instance
        /// starts with automatic status checks on.
        /// </summary>
        private bool _IsCheckActive = false;
        #endregion

        #region Constructors

        /// <summary>
        /// Initialisiert eine Instanz der AnamneseBeratung Klasse.
        /// </summary>
        public AnamneseBeratung()
            : base()
        {
            // Because this is on from construction, every counselling setter recalculates the
            // status at once; set it to false to assign several fields without recalculating after
            // each one.
            IsCheckActive = true;
        }

        #endregion

        #region BeratungErnaehrungsberatung

        /// <summary>
        /// Beratung zur Ernährung wurde durchgeführt
        /// </summary>
        public bool? BeratungErnaehrungsberatung
        {
            get
            {
                return _BeratungErnaehrungsberatung;
            }

            // Order: store, notify, refresh the owner's summary, then recalculate; the check runs
            // last so it reads the value just stored.
            set
            {
                _BeratungErnaehrungsberatung = value;
                NotifyChanged("BeratungErnaehrungsberatung");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtAnamneseBeratung");
                }

                // May switch the status flags and HasChanges as a side effect of a plain property
                // assignment.
                CheckAnamneseBeratungForDefaults();
            }
        }

        #endregion
        #region BeratungTaetikeitBerufSportReisen

        /// <summary>
        /// Beratung zur Tätigkeit, Beruf, Sport, Reisetätigkeit wurde durchgeführt
        /// </summary>
        public bool? BeratungTaetikeitBerufSportReisen
        {
            get
            {
                return _BeratungTaetikeitBerufSportReisen;
            }

            // Same sequence as the other counselling setters: store, notify, refresh owner
            // summary, recalculate status.
            set
            {
                _BeratungTaetikeitBerufSportReisen = value;
                NotifyChanged("BeratungTaetikeitBerufSportReisen");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtAnamneseBeratung");
                }

                CheckAnamneseBeratungForDefaults();
            }
        }

        #endregion
        #region BeratungRisikoberatung

        /// <summary>
        /// Risikoberatung wurde durchgeführt
        /// </summary>
        public bool? BeratungRisikoberatung
        {
            get
            {
                return _BeratungRisikoberatung;
            }

            // Same store, notify, refresh and recalculate sequence; a value other than true here
            // makes the status Mit.
            set
            {
                _BeratungRisikoberatung = value;
                NotifyChanged("BeratungRisikoberatung");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtAnamneseBeratung");
                }

                CheckAnamneseBeratungForDefaults();
            }
        }

        #endregion
        #region BeratungGeburtsvorbereitungGymnastik

        /// <summary>
        /// Beratung zu Geburtsvorbereitung/ Gymnastik wurde durchgeführt
        /// </summary>
        public bool? BeratungGeburtsvorbereitungGymnastik
        {
            get
            {
                return _BeratungGeburtsvorbereitungGymnastik;
            }

            // Same sequence; null leaves the field out of the status count.
            set
            {
                _BeratungGeburtsvorbereitungGymnastik = value;
                NotifyChanged("BeratungGeburtsvorbereitungGymnastik");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtAnamneseBeratung");
                }

                CheckAnamneseBeratungForDefaults();
            }
        }

        #endregion
        #region BeratungKrebsfrueherkennungsuntersuchung

        /// <summary>
        /// Krebsfrüherkennungsuntersuchung wurde der Schwangeren angeboten
        /// </summary>
        public bool? BeratungKrebsfrueherkennungsuntersuchung
        {
            get
            {
                return _BeratungKrebsfrueherkennungsuntersuchung;
            }

            // Setting false clears the dependent screening date and result; null or true leaves
            // them as they are.
            set
            {
                _BeratungKrebsfrueherkennungsuntersuchung = value;

                // Only an explicit false clears the fields, because a screening that was not
                // offered has no date or result; null keeps them.
                if (value.HasValue && value == false)
                {
                    // Writes the backing fields directly, so the date and result setters do not
                    // each refresh the owner and run the check; the single check at the end of
                    // this setter covers all three changes.
                    _BeratungResultatLetzteKrebsfrueherkennung = null;
                    _BeratungLetzteKrebsfrueherkennung = null;
                    // Raises notifications for the cleared fields so bound views drop their old
                    // values.
                    NotifyChanged("BeratungResultatLetzteKrebsfrueherkennung");
                    NotifyChanged("BeratungLetzteKrebsfrueherkennung");
                }

                // Example: true to false with a stored date clears the date; the check then finds
                // false, which differs from the default true, and sets status Mit.
                NotifyChanged("BeratungKrebsfrueherkennungsuntersuchung");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtAnamneseBeratung");
                }

                CheckAnamneseBeratungForDefaults();
            }
        }

        #endregion
        #region BeratungLetzteKrebsfrueherkennung

        /// <summary>
        /// Datum der letzten Krebsfrüherkennungsuntersuchung
        /// </summary>
        public DateTime? BeratungLetzteKrebsfrueherkennung
        {
            get
            {
                return _BeratungLetzteKrebsfrueherkennung;
            }

            set
            {
                // Stored without validation; a future date is only reported by the rule in
                // CreateRules, and any date other than today counts as a deviation in the status
                // check.
                _BeratungLetzteKrebsfrueherkennung = value;
                NotifyChanged("BeratungLetzteKrebsfrueherkennung");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtAnamneseBeratung");
                }

                CheckAnamneseBeratungForDefaults();
            }
        }

        #endregion
        #region BeratungResultatLetzteKrebsfrueherkennung

        /// <summary>
        /// Ergebnis der letzten Krebsfrüherkennungsuntersuchung
        /// </summary>
        public string BeratungResultatLetzteKrebsfrueherkennung
        {
            get
            {
                return _BeratungResultatLetzteKrebsfrueherkennung;
            }

            set
            {
                // Null leaves the field out of the status count, while an empty string is counted
                // and treated as matching the default.
                _BeratungResultatLetzteKrebsfrueherkennung = value;
                NotifyChanged("BeratungResultatLetzteKrebsfrueherkennung");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtAnamneseBeratung");
                }

                CheckAnamneseBeratungForDefaults();
            }
        }

        #endregion
        #region BeratungAufklaerungGrenzenUltraschall

        /// <summary>
        /// Aufklärung über die Grenzen des Ultraschalls wurde durchgeführt
        /// </summary>
        public bool? BeratungAufklaerungGrenzenUltraschall
        {
            get
            {
                return _BeratungAufklaerungGrenzenUltraschall;
            }

            set
            {
                // Same store, notify, refresh and recalculate sequence as the other answers.
                _BeratungAufklaerungGrenzenUltraschall = value;
                NotifyChanged("BeratungAufklaerungGrenzenUltraschall");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtAnamneseBeratung");
                }

                CheckAnamneseBeratungForDefaults();
            }
        }

        #endregion
        #region BeratungHivTest

        /// <summary>
        /// Aufklärung und Angebot HIV-Test
        /// </summary>
        public bool? BeratungHivTest
        {
            get
            {
                return _BeratungHivTest;
            }

            set
            {
                // Same sequence; this is the last field the status check examines.
                _BeratungHivTest = value;
                NotifyChanged("BeratungHivTest");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtAnamneseBeratung");
                }

                CheckAnamneseBeratungForDefaults();
            }
        }

        #endregion

        #region UntersuchungsstatusGruppe

        /// <summary>
        /// Setting one flag here does not clear the other two and does not refresh the owner or set
        /// HasChanges; use the SetAnamneseBeratungUntersuchungsstatus methods to keep the group
        /// consistent.
        /// </summary>
        public bool BeratungUntersuchungsstatusOffen
        {
            get { return _BeratungUntersuchungsstatusOffen; }
            set
            {
                _BeratungUntersuchungsstatusOffen = value;
                NotifyChanged("BeratungUntersuchungsstatusOffen");
            }
        }
        public bool BeratungUntersuchungsstatusOhne
        {
            get { return _BeratungUntersuchungsstatusOhne; }
            set
            {
                _BeratungUntersuchungsstatusOhne = value;
                NotifyChanged("BeratungUntersuchungsstatusOhne");
            }
        }
        public bool BeratungUntersuchungsstatusMit
        {
            get { return _BeratungUntersuchungsstatusMit; }
            set
            {
                _BeratungUntersuchungsstatusMit = value;
                NotifyChanged("BeratungUntersuchungsstatusMit");
            }

        }


        #endregion

        #region IsCheckActive

        /// <summary>
        /// Plain switch with no notification; while false, the counselling setters still store and
        /// notify but leave the status flags untouched.
        /// </summary>
        public bool IsCheckActive
        {
            get { return _IsCheckActive; }
            set { _IsCheckActive = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the back reference
        /// </summary>
        /// <returns>MutterpassDocument</returns>
        public MutterpassDocument GetBackReference()
        {
            // Returns null if SetBackReference was never called.
            return _BackRef;
        }

        /// <summary>
        /// Sets the back reference
        /// </summary>
        /// <param name="pMutterpass">reference to MutterpassDocument</param>
        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            // Replacing or clearing the reference takes effect on the next counselling change; the
            // summary of the old document is not refreshed.
            this._BackRef = pMutterpass;
        }

        /// <summary>
        /// Tut die Arbeit von SetAnamneseBeratungDefaults.
        /// </summary>
        public void SetAnamneseBeratungDefaults()
        {
            // Each call goes through the property setter, so with IsCheckActive on the status is
            // recalculated after every step and can be Mit in between while older fields still
            // differ.
            SetBeratungErnaehrungsberatungToDefault();
            SetBeratungTaetikeitBerufSportReisenToDefault();
            SetBeratungRisikoberatungToDefault();
            SetBeratungGeburtsvorbereitungGymnastikToDefault();
            SetBeratungKrebsfrueherkennungsuntersuchungToDefault();
            // Sets the date to null rather than today, so the status check skips it instead of
            // counting it.
            SetBeratungLetzteKrebsfrueherkennungToDefault();
            SetBeratungResultatLetzteKrebsfrueherkennungToDefault();
            SetBeratungAufklaerungGrenzenUltraschallToDefault();
            SetBeratungHivTestToDefault();
            // Sets the final status explicitly, independent of what the last recalculation
            // produced.
            SetAnamneseBeratungUntersuchungsstatusOhne();
        }

        /// <summary>
        /// Offen is the only status that sets HasChanges to false.
        /// </summary>
        public void SetAnamneseBeratungUntersuchungsstatusOffen()
        {
            BeratungUntersuchungsstatusOffen = true;
            BeratungUntersuchungsstatusMit = false;
            BeratungUntersuchungsstatusOhne = false;
            HasChanges = false;
        }

        /// <summary>
        /// Used by the check as soon as one answered field differs from its default; HasChanges
        /// becomes true.
        /// </summary>
        public void SetAnamneseBeratungUntersuchungsstatusMit()
        {
            BeratungUntersuchungsstatusOffen = false;
            BeratungUntersuchungsstatusMit = true;
            BeratungUntersuchungsstatusOhne = false;
            HasChanges = true;
        }

        /// <summary>
        /// Used when answered fields exist and all match their defaults; HasChanges becomes true.
        /// </summary>
        public void SetAnamneseBeratungUntersuchungsstatusOhne()
        {
            BeratungUntersuchungsstatusOffen = false;
            BeratungUntersuchungsstatusMit = false;
            BeratungUntersuchungsstatusOhne = true;
            HasChanges = true;
        }

        /// <summary>
        /// Tut die Arbeit von CheckAnamneseBeratungForDefaults.
        /// </summary>
        public void CheckAnamneseBeratungForDefaults()
        {
            // When checks are off the method returns without changing any flag.
            if (IsCheckActive)
            {
                // Counts the answered (non-null) fields; it only decides between Ohne and Offen
                // once no deviation has been found.
                int checksDone = 0;

                // Fields are checked in a fixed order and the first deviation returns at once; the
                // order only affects which field ends the scan, not the resulting status.
                if (BeratungErnaehrungsberatung.HasValue)
                {
                    checksDone++;
                    // Compares bool? with bool, so an answered false against the default true
                    // counts as a deviation.
                    if (BeratungErnaehrungsberatung != GetBeratungErnaehrungsberatungDefault())
                    {
                        SetAnamneseBeratungUntersuchungsstatusMit();
                        return;
                    }
                }
                if (BeratungTaetikeitBerufSportReisen.HasValue)
                {
                    checksDone++;
                    if (BeratungTaetikeitBerufSportReisen != GetBeratungTaetikeitBerufSportReisenDefault())
                    {
                        SetAnamneseBeratungUntersuchungsstatusMit();
                        return;
                    }
                }
                if (BeratungRisikoberatung.HasValue)
                {
                    checksDone++;
                    if (BeratungRisikoberatung != GetBeratungRisikoberatungDefault())
                    {
                        SetAnamneseBeratungUntersuchungsstatusMit();
                        return;
                    }
                }
                if (BeratungGeburtsvorbereitungGymnastik.HasValue)
                {
                    checksDone++;
                    if (BeratungGeburtsvorbereitungGymnastik != GetBeratungGeburtsvorbereitungGymnastikDefault())
                    {
                        SetAnamneseBeratungUntersuchungsstatusMit();
                        return;
                    }
                }
                if (BeratungKrebsfrueherkennungsuntersuchung.HasValue)
                {
                    checksDone++;
                    if (BeratungKrebsfrueherkennungsuntersuchung != GetBeratungKrebsfrueherkennungsuntersuchungDefault())
                    {
                        SetAnamneseBeratungUntersuchungsstatusMit();
                        return;
                    }
                }
                if (BeratungLetzteKrebsfrueherkennung.HasValue)
                {
                    checksDone++;
                    // Any set date other than DateTime.Today is a deviation; the comparison
                    // includes the time of day, so today at midnight matches but yesterday or
                    // today at noon gives Mit.
                    if (!System.DateTime.Today.Equals(BeratungLetzteKrebsfrueherkennung))
                    {
                        SetAnamneseBeratungUntersuchungsstatusMit();
                        return;
                    }
                }
                if (BeratungResultatLetzteKrebsfrueherkennung != null)
                {
                    checksDone++;
                    // A non-empty result is a deviation; an empty string counts as answered and
                    // matching the default.
                    if (!string.Empty.Equals(BeratungResultatLetzteKrebsfrueherkennung))
                    {
                        SetAnamneseBeratungUntersuchungsstatusMit();
                        return;
                    }
                }
                if (BeratungAufklaerungGrenzenUltraschall.HasValue)
                {
                    checksDone++;
                    if (BeratungAufklaerungGrenzenUltraschall != GetBeratungAufklaerungGrenzenUltraschallDefault())
                    {
                        SetAnamneseBeratungUntersuchungsstatusMit();
                        return;
                    }
                }
                if (BeratungHivTest.HasValue)
                {
                    checksDone++;
                    if (BeratungHivTest != GetBeratungHivTestDefault())
                    {
                        SetAnamneseBeratungUntersuchungsstatusMit();
                        return;
                    }
                }

                // Example: the six flags true, date null, result empty gives seven answered fields
                // with no deviation, so Ohne; with every field null the count is zero, so Offen.
                if(checksDone > 0)
                {
                    SetAnamneseBeratungUntersuchungsstatusOhne();
                }
                else
                {
                    SetAnamneseBeratungUntersuchungsstatusOffen();
                }
            }
        }

        /// <summary>
        /// Tut die Arbeit von SetBeratungErnaehrungsberatungToDefault.
        /// </summary>
        public void SetBeratungErnaehrungsberatungToDefault()
        {
            // Assigns through the property, so notification, owner refresh and status check all
            // run.
            this.BeratungErnaehrungsberatung = this.GetBeratungErnaehrungsberatungDefault();
        }

            /// <summary>
            /// Tut die Arbeit von GetBeratungErnaehrungsberatungDefault.
            /// </summary>
            /// <remarks>Ernährung = ja</remarks>
            /// <returns>true</returns>
            public bool GetBeratungErnaehrungsberatungDefault()
            {
                // Every boolean default in this class is true, so the check reads any answered
                // false as a deviation.
                return true;
            }

        /// <summary>
        /// Tut die Arbeit von SetBeratungTaetikeitBerufSportReisenToDefault.
        /// </summary>
        public void SetBeratungTaetikeitBerufSportReisenToDefault()
        {
            this.BeratungTaetikeitBerufSportReisen = this.GetBeratungTaetikeitBerufSportReisenDefault();
        }

            /// <summary>
            /// Tut die Arbeit von GetBeratungTaetikeitBerufSportReisenDefault.
            /// </summary>
            /// <remarks>Tätigkeit, Beruf, Sport, Reisetätigkeit = ja</remarks>
            /// <returns>true</returns>
            public bool GetBeratungTaetikeitBerufSportReisenDefault()
            {
                // Default true; the check compares the field against this value.
                return true;
            }

        /// <summary>
        /// Tut die Arbeit von SetBeratungRisikoberatungToDefault.
        /// </summary>
        public void SetBeratungRisikoberatungToDefault()
        {
            this.BeratungRisikoberatung = this.GetBeratungRisikoberatungDefault();
        }

            /// <summary>
            /// Tut die Arbeit von GetBeratungRisikoberatungDefault.
            /// </summary>
            /// <remarks>Risikoberatung = ja</remarks>
            /// <returns>true</returns>
            public bool GetBeratungRisikoberatungDefault()
            {
                // Default true.
                return true;
            }

        /// <summary>
        /// Tut die Arbeit von SetBeratungGeburtsvorbereitungGymnastikToDefault.
        /// </summary>
        public void SetBeratungGeburtsvorbereitungGymnastikToDefault()
        {
            this.BeratungGeburtsvorbereitungGymnastik = this.GetBeratungGeburtsvorbereitungGymnastikDefault();
        }

            /// <summary>
            /// Tut die Arbeit von GetBeratungGeburtsvorbereitungGymnastikDefault.
            /// </summary>
            /// <remarks>Geburtsvorbereitung/Gymnastik = ja</remarks>
            /// <returns>true</returns>
            public bool GetBeratungGeburtsvorbereitungGymnastikDefault()
            {
                // Default true.
                return true;
            }

        /// <summary>
        /// Tut die Arbeit von SetBeratungKrebsfrueherkennungsuntersuchungToDefault.
        /// </summary>
        public void SetBeratungKrebsfrueherkennungsuntersuchungToDefault()
        {
            // Assigning true does not trigger the clearing of the date and result, which happens
            // only for false.
            this.BeratungKrebsfrueherkennungsuntersuchung = this.GetBeratungKrebsfrueherkennungsuntersuchungDefault();
        }

            /// <summary>
            /// Tut die Arbeit von GetBeratungKrebsfrueherkennungsuntersuchungDefault.
            /// </summary>
            /// <remarks>Krebsfrüherkennungsuntersuchung = ja</remarks>
            /// <returns>true</returns>
            public bool GetBeratungKrebsfrueherkennungsuntersuchungDefault()
            {
                // Default true.
                return true;
            }

        /// <summary>
        /// Tut die Arbeit von SetBeratungLetzteKrebsfrueherkennungToDefault.
        /// </summary>
        public void SetBeratungLetzteKrebsfrueherkennungToDefault()
        {
            // Null, not a date, so the field drops out of the status count.
            this.BeratungLetzteKrebsfrueherkennung = null;
        }

        /// <summary>
        /// Tut die Arbeit von SetBeratungResultatLetzteKrebsfrueherkennungToDefault.
        /// </summary>
        public void SetBeratungResultatLetzteKrebsfrueherkennungToDefault()
        {
            // Empty string, not null, so the field is counted but still matches the default in the
            // status check.
            this.BeratungResultatLetzteKrebsfrueherkennung = string.Empty;
        }

        /// <summary>
        /// Tut die Arbeit von SetBeratungAufklaerungGrenzenUltraschallToDefault.
        /// </summary>
        public void SetBeratungAufklaerungGrenzenUltraschallToDefault()
        {
            // Assigns through the property so the status check runs.
            this.BeratungAufklaerungGrenzenUltraschall = this.GetBeratungAufklaerungGrenzenUltraschallDefault();
        }

            /// <summary>
            /// Tut die Arbeit von GetBeratungAufklaerungGrenzenUltraschallDefault.
            /// </summary>
            /// <remarks>Aufklärung über die Grenzen des Ultraschalls = ja</remarks>
            /// <returns>true</returns>
            public bool GetBeratungAufklaerungGrenzenUltraschallDefault()
            {
                // Default true.
                return true;
            }

        /// <summary>
        /// Tut die Arbeit von SetBeratungHivTestToDefault.
        /// </summary>
        public void SetBeratungHivTestToDefault()
        {
            // Assigns through the property so the status check runs.
            this.BeratungHivTest = this.GetBeratungHivTestDefault();
        }

            /// <summary>
            /// Tut die Arbeit von GetBeratungHivTestDefault.
            /// </summary>
            /// <remarks>HIV-Test = ja</remarks>
            /// <returns>true</returns>
            public bool GetBeratungHivTestDefault()
            {
                // Default true.
                return true;
            }

        /// <summary>
        /// Erzeugt und liefert eine Liste von generierten und benutzerdefinierten Regeln (Attribute Class Rule).
        /// </summary>
        /// <returns>Liste von Regeln</returns>
        protected override List<Rule> CreateRules()
        {
            // Keeps all rules from the base class and adds the date check to them.
            List<Rule> result = base.CreateRules();
            
            result.Add(new SimpleRule("BeratungLetzteKrebsfrueherkennung", SR.DateCheck_Future, delegate()
            {
                // A missing date passes; a date after today fails. Example: tomorrow gives false
                // and reports SR.DateCheck_Future, while today or any earlier date passes.
                return BeratungLetzteKrebsfrueherkennung.HasValue ? DateTime.Today >= BeratungLetzteKrebsfrueherkennung.Value : true;
            }));

            return result;
        }

        #endregion
    }
}
