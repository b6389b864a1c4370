/*
 * AnamneseSozial keeps one set of social-history answers for a MutterpassDocument: RauchenMenge,
 * Alkohol, SonstigeDrogen, Kontrazeption, pill and intrauterine-device answers, their dates and
 * free texts. Every answer setter stores the value and clears dependent answers when a parent
 * question turns false. It then calls NotifyChanged, pings the back-referenced document for the
 * Abusus-related fields, and reruns CheckAnamneseSozialForDefaults. That check classifies the
 * record into one of three Untersuchungsstatus flags: Offen when nothing is answered, Ohne when
 * every answer equals its default, and Mit on the first deviation. SeAnamneseSozialDefaults fills
 * every answer with its default, and CreateRules adds a date check on the last pill intake.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    public class AnamneseSozial : ExaminationBO, IHasBackReference
    {
        #region Fields
        /// <summary>
        /// Owning document; stays null until SetBackReference is called, and setters skip the
        /// UebersichtGravidogrammAbusus notification while it is null.
        /// </summary>
        private MutterpassDocument _BackRef;

        private bool? _SozialanamneseRauchen;
        private String _SozialanamneseRauchenMenge;

        private bool? _SozialanamneseAlkohol;

        private bool? _SozialanamneseSonstigeDrogen;
        private String _SozialanamneseSonstigeDrogenText;

        private bool? _SozialanamneseKontrazeption;
        private bool? _SozialanamneseKontrazeptionPilleDauer;
        private DateTime? _SozialanamneseKontrazeptionLetzteEinnahme;

        private bool? _SozialanamneseIntrauterinPessar;
        private bool? _SozialanamneseHormonspirale;
        private bool? _SozialanamneseKupferspirale;
        private DateTime? _SozialanamneseIntrauterinPessarBis;
        private String _SozialanamneseIntrauterinPessarText;

        /// <summary>
        /// These three flags are meant to be mutually exclusive, but that only holds when they are
        /// changed through the SetAnamneseSozialUntersuchungsstatus methods; their property setters
        /// write each flag on its own.
        /// </summary>
        private bool _SozialanamneseUntersuchungsstatusOffen;
        private bool _SozialanamneseUntersuchungsstatusOhne;
        private bool _SozialanamneseUntersuchungsstatusMit;

        /// <summary>
        /// Gates CheckAnamneseSozialForDefaults. While false, setters still store values and
        /// notify, but the status flags and HasChanges are left as they are.
        /// </summary>
        private bool _IsCheckActive = false;

        #endregion

        #region Constructors

        public AnamneseSozial()
            : base()
        {
            // Turned on only after base construction, so every later property set recomputes the
            // status.
            this.IsCheckActive = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Tri-state summary derived from three answers; SozialanamneseRauchen itself is not
        /// consulted, only RauchenMenge.
        /// </summary>
        public bool? UebersichtAbusus
        {
            get
            {
                // Because && binds tighter than ||, this reads as (RauchenMenge is 10+, 20+ or
                // 40+) OR Alkohol true OR SonstigeDrogen true. Any one of these is enough, e.g.
                // RauchenMenge null with Alkohol true gives true.
                if (_SozialanamneseRauchenMenge != null &&
                    (_SozialanamneseRauchenMenge.Equals("10+") || _SozialanamneseRauchenMenge.Equals("20+") || _SozialanamneseRauchenMenge.Equals("40+")) ||
                     (_SozialanamneseAlkohol != null && _SozialanamneseAlkohol.Value) ||
                     (_SozialanamneseSonstigeDrogen != null && _SozialanamneseSonstigeDrogen.Value))
                {
                    return true;
                }

                // False needs all three answered as harmless: RauchenMenge "" or "1-9", and
                // Alkohol and SonstigeDrogen both explicitly false.
                if (_SozialanamneseRauchenMenge != null &&
                    (_SozialanamneseRauchenMenge.Equals("") || _SozialanamneseRauchenMenge.Equals("1-9")) &&
                    (_SozialanamneseAlkohol != null && !_SozialanamneseAlkohol.Value) &&
                    (_SozialanamneseSonstigeDrogen != null && !_SozialanamneseSonstigeDrogen.Value))
                {
                    return false;
                }

                // Every other combination returns null, e.g. RauchenMenge "1-9", Alkohol false and
                // SonstigeDrogen null, or any RauchenMenge string other than the five listed.
                return null;
            }
        }

        public bool? SozialanamneseRauchen
        {
            get { return _SozialanamneseRauchen; }
            set
            {
                _SozialanamneseRauchen = value;

                // A false answer clears RauchenMenge through its property, which runs its own
                // notifications and check before this setter continues; null or true keep the
                // amount.
                if (false.Equals(_SozialanamneseRauchen))
                {
                    SozialanamneseRauchenMenge = null;
                }

                NotifyChanged("SozialanamneseRauchen");
                // Raised here as well because RauchenMenge may have just been cleared above.
                NotifyChanged("SozialanamneseRauchenMenge");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtGravidogrammAbusus");
                }

                // Runs last so the status reflects both this value and any cascade above.
                CheckAnamneseSozialForDefaults();
            }
        }

        public string SozialanamneseRauchenMenge
        {
            get { return _SozialanamneseRauchenMenge; }
            set
            {
                _SozialanamneseRauchenMenge = value;

                NotifyChanged("SozialanamneseRauchenMenge");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtGravidogrammAbusus");
                }

                // An empty string counts as a default answer in the check, while any other text,
                // e.g. "1-9", sets the status to Mit.
                CheckAnamneseSozialForDefaults();
            }
        }

        public bool? SozialanamneseAlkohol
        {
            get { return _SozialanamneseAlkohol; }
            set
            {
                _SozialanamneseAlkohol = value;

                NotifyChanged("SozialanamneseAlkohol");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtGravidogrammAbusus");
                }

                CheckAnamneseSozialForDefaults();
            }
        }

        public bool? SozialanamneseSonstigeDrogen
        {
            get { return _SozialanamneseSonstigeDrogen; }
            set
            {
                _SozialanamneseSonstigeDrogen = value;

                // A false answer clears SonstigeDrogenText to null; that text is never looked at
                // by the status check.
                if (false.Equals(_SozialanamneseSonstigeDrogen))
                {
                    SozialanamneseSonstigeDrogenText = null;
                }

                NotifyChanged("SozialanamneseSonstigeDrogen");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtGravidogrammAbusus");
                }

                CheckAnamneseSozialForDefaults();
            }
        }

        public string SozialanamneseSonstigeDrogenText
        {
            get { return _SozialanamneseSonstigeDrogenText; }
            set
            {
                _SozialanamneseSonstigeDrogenText = value;

                NotifyChanged("SozialanamneseSonstigeDrogenText");

                if (_BackRef != null)
                {
                    _BackRef.NotifyChanged("UebersichtGravidogrammAbusus");
                }

                CheckAnamneseSozialForDefaults();
            }
        }

        public bool? SozialanamneseKontrazeption
        {
            get { return _SozialanamneseKontrazeption; }
            set
            {
                _SozialanamneseKontrazeption = value;

                // May blank IntrauterinPessarText when none of the three contraception answers is
                // true any more; children such as PilleDauer are not cleared here.
                ResetPessarText();

                NotifyChanged("SozialanamneseKontrazeption");
                CheckAnamneseSozialForDefaults();
            }
        }

        public bool? SozialanamneseHormonspirale
        {
            get { return _SozialanamneseHormonspirale; }
            set
            {
                _SozialanamneseHormonspirale = value;

                NotifyChanged("SozialanamneseHormonspirale");
                CheckAnamneseSozialForDefaults();
            }
        }

        public bool? SozialanamneseKupferspirale
        {
            get { return _SozialanamneseKupferspirale; }
            set
            {
                _SozialanamneseKupferspirale = value;

                NotifyChanged("SozialanamneseKupferspirale");
                CheckAnamneseSozialForDefaults();
            }
        }

        /// <summary>
        /// Unlike the answers above, the contraception setters do not notify the back-referenced
        /// document.
        /// </summary>
        public bool? SozialanamneseKontrazeptionPilleDauer
        {
            get { return _SozialanamneseKontrazeptionPilleDauer; }
            set
            {
                _SozialanamneseKontrazeptionPilleDauer = value;

                // A false answer clears LetzteEinnahme, whose setter runs the check once more
                // before the rest of this one.
                if (false.Equals(_SozialanamneseKontrazeptionPilleDauer))
                {
                    SozialanamneseKontrazeptionLetzteEinnahme = null;
                }

                ResetPessarText();

                NotifyChanged("SozialanamneseKontrazeptionPilleDauer");
                NotifyChanged("SozialanamneseKontrazeptionLetzteEinnahme");
                CheckAnamneseSozialForDefaults();
            }
        }

        public DateTime? SozialanamneseKontrazeptionLetzteEinnahme
        {
            get { return _SozialanamneseKontrazeptionLetzteEinnahme; }
            set
            {
                // Future dates are accepted here and only flagged by the rule built in
                // CreateRules.
                _SozialanamneseKontrazeptionLetzteEinnahme = value;
                NotifyChanged("SozialanamneseKontrazeptionLetzteEinnahme");

                CheckAnamneseSozialForDefaults();
            }
        }

        public bool? SozialanamneseIntrauterinPessar
        {
            get { return _SozialanamneseIntrauterinPessar; }
            set
            {
                _SozialanamneseIntrauterinPessar = value;

                // A false answer clears Bis, Hormonspirale and Kupferspirale through their
                // properties; each of those triggers its own check, and the final check below
                // settles the status.
                if (false.Equals(_SozialanamneseIntrauterinPessar))
                {
                    SozialanamneseIntrauterinPessarBis = null;

                    SozialanamneseHormonspirale = null;
                    SozialanamneseKupferspirale = null;
                }

                ResetPessarText();

                NotifyChanged("SozialanamneseIntrauterinPessar");
                NotifyChanged("SozialanamneseIntrauterinPessarBis");

                CheckAnamneseSozialForDefaults();
            }
        }

        /// <summary>
        /// Setting this text neither pings the back reference nor runs the status check.
        /// </summary>
        public string SozialanamneseIntrauterinPessarText
        {
            get { return _SozialanamneseIntrauterinPessarText; }
            set
            {
                _SozialanamneseIntrauterinPessarText = value;
                NotifyChanged("SozialanamneseIntrauterinPessarText");
            }
        }

        public DateTime? SozialanamneseIntrauterinPessarBis
        {
            get { return _SozialanamneseIntrauterinPessarBis; }
            set
            {
                _SozialanamneseIntrauterinPessarBis = value;
                NotifyChanged("SozialanamneseIntrauterinPessarBis");

                CheckAnamneseSozialForDefaults();
            }
        }

        public bool SozialanamneseUntersuchungsstatusOffen
        {
            get { return _SozialanamneseUntersuchungsstatusOffen; }
            set
            {
                _SozialanamneseUntersuchungsstatusOffen = value;
                NotifyChanged("SozialanamneseUntersuchungsstatusOffen");
            }
        }

        public bool SozialanamneseUntersuchungsstatusOhne
        {
            get { return _SozialanamneseUntersuchungsstatusOhne; }
            set
            {
                _SozialanamneseUntersuchungsstatusOhne = value;
                NotifyChanged("SozialanamneseUntersuchungsstatusOhne");
            }
        }

        public bool SozialanamneseUntersuchungsstatusMit
        {
            get { return _SozialanamneseUntersuchungsstatusMit; }
            set
            {
                _SozialanamneseUntersuchungsstatusMit = value;
                NotifyChanged("SozialanamneseUntersuchungsstatusMit");
            }
        }

        /// <summary>
        /// Plain switch with no side effect; turning it back on does not recompute the status until
        /// the next answer is set or the check is called directly.
        /// </summary>
        public bool IsCheckActive
        {
            get { return _IsCheckActive; }
            set { _IsCheckActive = value; }
        }

        #endregion

        #region Methods

        #region IHasBackReference

        /// <summary>
        /// IHasBackReference accessors; the class only stores the document and never sets it
        /// itself.
        /// </summary>
        public MutterpassDocument GetBackReference()
        {
            return _BackRef;
        }
        public void SetBackReference(MutterpassDocument pMutterpass)
        {
            _BackRef = pMutterpass;
        }

        #endregion

        #region Defaults

        /// <summary>
        /// Each setter below runs the check when IsCheckActive is true, so the status is recomputed
        /// many times. Cascades happen in order: Rauchen false nulls RauchenMenge, and the next
        /// call sets it to "". SonstigeDrogen false nulls its text before it is set to "".
        /// IntrauterinPessar false nulls Hormonspirale and Kupferspirale before they are set to
        /// false. IntrauterinPessarText ends as "" through ResetPessarText, and LetzteEinnahme and
        /// IntrauterinPessarBis end null.
        /// </summary>
        public void SeAnamneseSozialDefaults()
        {
            SetSozialanamneseRauchenToDefault();
            SetSozialanamneseRauchenMengeToDefault();
            SetSozialanamneseAlkoholToDefault();
            SetSozialanamneseSonstigeDrogenToDefault();
            SetSozialanamneseSonstigeDrogenTextToDefault();
            SetSozialanamneseKontrazeptionToDefault();
            SetSozialanamneseKontrazeptionPilleDauerToDefault();
            SetSozialanamneseKontrazeptionLetzteEinnahmeToDefault();
            SetSozialanamneseIntrauterinPessarToDefault();
            SetSozialanamneseHormonspiraleToDefault();
            SetSozialanamneseKupferspiraleToDefault();

            // Forces Ohne even when IsCheckActive is false, so the result does not depend on the
            // gate.
            SetAnamneseSozialUntersuchungsstatusOhne();
        }

        #region State

        /// <summary>
        /// Offen marks the record as untouched, so HasChanges is reset to false; Mit and Ohne both
        /// set it to true.
        /// </summary>
        public void SetAnamneseSozialUntersuchungsstatusOffen()
        {
            this.SozialanamneseUntersuchungsstatusOffen = true;
            this.SozialanamneseUntersuchungsstatusMit = false;
            this.SozialanamneseUntersuchungsstatusOhne = false;
            this.HasChanges = false;
        }

        public void SetAnamneseSozialUntersuchungsstatusMit()
        {
            this.SozialanamneseUntersuchungsstatusOffen = false;
            this.SozialanamneseUntersuchungsstatusMit = true;
            this.SozialanamneseUntersuchungsstatusOhne = false;
            this.HasChanges = true;
        }

        public void SetAnamneseSozialUntersuchungsstatusOhne()
        {
            this.SozialanamneseUntersuchungsstatusOffen = false;
            this.SozialanamneseUntersuchungsstatusMit = false;
            this.SozialanamneseUntersuchungsstatusOhne = true;
            this.HasChanges = true;
        }

        /// <summary>
        /// Visits the answers in a fixed order, counting each non-null one, and returns at the
        /// first that differs from its default. For example, Rauchen false with Alkohol true counts
        /// Rauchen, then hits Alkohol and sets Mit. The free texts and the Untersuchungsstatus
        /// flags are not examined.
        /// </summary>
        public void CheckAnamneseSozialForDefaults()
        {
            if (this.IsCheckActive)
            {
                int anyDefined = 0;

                if (SozialanamneseRauchen != null)
                {
                    anyDefined++;

                    // bool? compared with bool is lifted: null never reaches here, and true !=
                    // false sets Mit.
                    if (SozialanamneseRauchen != GetSozialanamneserauchenDefault())
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                if (SozialanamneseRauchenMenge != null)
                {
                    anyDefined++;

                    // RauchenMenge is default only when it is exactly empty; any other string,
                    // including "1-9", sets Mit.
                    if (!String.Empty.Equals(SozialanamneseRauchenMenge))
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                if (SozialanamneseAlkohol != null)
                {
                    anyDefined++;

                    if (SozialanamneseAlkohol != GetSozialanamneseAlkoholDefault())
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                if (SozialanamneseSonstigeDrogen != null)
                {
                    anyDefined++;

                    if (SozialanamneseSonstigeDrogen != GetSozialanamneseSonstigeDrogenDefault())
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                if (SozialanamneseKontrazeption != null)
                {
                    anyDefined++;

                    if (SozialanamneseKontrazeption != GetSozialanamneseKontrazeptionDefault())
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                if (SozialanamneseKontrazeptionPilleDauer != null)
                {
                    anyDefined++;

                    if (SozialanamneseKontrazeptionPilleDauer != GetSozialanamneseKontrazeptionPilleDauerDefault())
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                if (SozialanamneseKontrazeptionLetzteEinnahme != null)
                {
                    anyDefined++;

                    // A date counts as default only when it equals DateTime.Today, which means
                    // midnight of the current day. Yesterday or any set time of day gives Mit,
                    // although the default setter puts null here, not today.
                    if (!DateTime.Today.Equals(SozialanamneseKontrazeptionLetzteEinnahme))
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                if (SozialanamneseIntrauterinPessar != null)
                {
                    anyDefined++;

                    if (SozialanamneseIntrauterinPessar != GetSozialanamneseIntrauterinPessarIudDefault())
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                if (SozialanamneseHormonspirale != null)
                {
                    anyDefined++;

                    if (SozialanamneseHormonspirale != GetSozialanamneseHormonspiraleDefault())
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                if (SozialanamneseKupferspirale != null)
                {
                    anyDefined++;

                    if (SozialanamneseKupferspirale != GetSozialanamneseKupferspiraleDefault())
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                if (SozialanamneseIntrauterinPessarBis != null)
                {
                    anyDefined++;

                    if (!DateTime.Today.Equals(SozialanamneseIntrauterinPessarBis))
                    {
                        SetAnamneseSozialUntersuchungsstatusMit();
                        return;
                    }
                }

                // No deviations were found, so at least one answer means Ohne, while an entirely
                // unanswered record means Offen.
                if (anyDefined > 0)
                {
                    SetAnamneseSozialUntersuchungsstatusOhne();
                }
                else
                {
                    SetAnamneseSozialUntersuchungsstatusOffen();
                }

            } //if (this.IsCheckActive)
        } //CheckAnamneseSozialForDefaults

        #endregion

        #region SetDefaults

        #region SozialanamneseRauchen

        public void SetSozialanamneseRauchenToDefault()
        {
            // Goes through the property, so the cascade clearing RauchenMenge and the status check
            // both run.
            SozialanamneseRauchen = GetSozialanamneserauchenDefault();
        }

        public Boolean GetSozialanamneserauchenDefault()
        {
            return false;
        }

        #endregion

        #region SozialanamneseRauchenMenge

        public void SetSozialanamneseRauchenMengeToDefault()
        {
            // RauchenMenge has no Get...Default method; the check hard-codes String.Empty as its
            // default.
            SozialanamneseRauchenMenge = String.Empty;
        }

        #endregion

        #region SozialanamneseAlkohol

        public void SetSozialanamneseAlkoholToDefault()
        {
            SozialanamneseAlkohol = GetSozialanamneseAlkoholDefault();
        }

        public Boolean GetSozialanamneseAlkoholDefault()
        {
            return false;
        }

        #endregion

        #region SozialanamneseSonstigeDrogen

        public void SetSozialanamneseSonstigeDrogenToDefault()
        {
            SozialanamneseSonstigeDrogen = GetSozialanamneseSonstigeDrogenDefault();
        }

        public Boolean GetSozialanamneseSonstigeDrogenDefault()
        {
            return false;
        }
        #endregion

        #region SozialanamneseSonstigeDrogenText

        public void SetSozialanamneseSonstigeDrogenTextToDefault()
        {
            SozialanamneseSonstigeDrogenText = String.Empty;
        }

        #endregion

        #region SozialanamneseKontrazeption

        public void SetSozialanamneseKontrazeptionToDefault()
        {
            SozialanamneseKontrazeption = GetSozialanamneseKontrazeptionDefault();
        }

        public Boolean GetSozialanamneseKontrazeptionDefault()
        {
            return false;
        }

        #endregion

        #region SozialanamneseKontrazeptionPilleDauer

        public void SetSozialanamneseKontrazeptionPilleDauerToDefault()
        {
            SozialanamneseKontrazeptionPilleDauer = GetSozialanamneseKontrazeptionPilleDauerDefault();
        }

        public Boolean GetSozialanamneseKontrazeptionPilleDauerDefault()
        {
            return false;
        }
        #endregion

        #region SozialanamneseKontrazeptionLetzteEinnahme

        /// <summary>
        /// Null, so the date is treated as unanswered rather than as the default value today.
        /// </summary>
        public void SetSozialanamneseKontrazeptionLetzteEinnahmeToDefault()
        {
            SozialanamneseKontrazeptionLetzteEinnahme = null;
        }

        #endregion

        #region SozialanamneseIntrauterinPessar

        public void SetSozialanamneseIntrauterinPessarToDefault()
        {
            SozialanamneseIntrauterinPessar = GetSozialanamneseIntrauterinPessarIudDefault();
        }

        public Boolean GetSozialanamneseIntrauterinPessarIudDefault()
        {
            return false;
        }
        #endregion

        #region SozialanamneseIntrauterinPessarText

        /// <summary>
        /// Not called by SeAnamneseSozialDefaults; ResetPessarText sets the same empty value when
        /// all contraception answers are false.
        /// </summary>
        public void SetSozialanamneseIntrauterinPessarTextToDefault()
        {
            SozialanamneseIntrauterinPessarText = String.Empty;
        }

        #endregion

        #region SozialanamneseHormonspirale

        public void SetSozialanamneseHormonspiraleToDefault()
        {
            SozialanamneseHormonspirale = GetSozialanamneseHormonspiraleDefault();
        }

        public Boolean GetSozialanamneseHormonspiraleDefault()
        {
            return false;
        }
        #endregion

        #region SozialanamneseKupferspirale

        public void SetSozialanamneseKupferspiraleToDefault()
        {
            SozialanamneseKupferspirale = GetSozialanamneseKupferspiraleDefault();
        }

        public Boolean GetSozialanamneseKupferspiraleDefault()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Keeps IntrauterinPessarText whenever PilleDauer, IntrauterinPessar or Kontrazeption is
        /// true; otherwise it blanks the text to "". For example, Kontrazeption true with both
        /// others false keeps the text, while all three null or false clear it.
        /// </summary>
        private void ResetPessarText()
        {
            if (SozialanamneseKontrazeptionPilleDauer.HasValue && SozialanamneseKontrazeptionPilleDauer.Value)
            {
                return;
            }

            if (SozialanamneseIntrauterinPessar.HasValue && SozialanamneseIntrauterinPessar.Value)
            {
                return;
            }

            if (SozialanamneseKontrazeption.HasValue && SozialanamneseKontrazeption.Value)
            {
                return;
            }

            // Written through the property, which notifies but does not run the status check.
            SozialanamneseIntrauterinPessarText = String.Empty;
        }            

        #endregion // Set Defaults

        #endregion // Defaults

        #region Implement BusinessBO

        /// <summary>
        /// Extends the base rule list rather than replacing it, so inherited rules stay active.
        /// </summary>
        protected override List<Rule> CreateRules()
        {
            List<Rule> rules = base.CreateRules();

            // The delegate yields true for a null date or any date up to today, and false for a
            // later one. For example, tomorrow yields false and gives the DateCheck_Future message
            // for SozialanamneseKontrazeptionLetzteEinnahme.
            rules.Add(new SimpleRule("SozialanamneseKontrazeptionLetzteEinnahme", SR.DateCheck_Future, delegate { return this.SozialanamneseKontrazeptionLetzteEinnahme != null ? DateTime.Today >= this.SozialanamneseKontrazeptionLetzteEinnahme.Value : true; }));
            return rules;
        }

        #endregion  Implement BusinessBO

        #endregion  Methods        
    }
}
