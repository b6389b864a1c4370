/*
 * Holds the data of a second examination of mother and child, and the child entries of an earlier
 * pregnancy, as objects that report each property change through NotifyChanged and supply
 * validation rules through CreateRules. For the mother, most finding setters re-derive an
 * examination status right after their change notice. If any of the three unremarkable/sediment
 * flags is false, the status is Mit; if any other core value is filled, it is Ohne; if nothing is
 * filled, it is Offen. Exactly one status flag ends up true, and HasChanges follows it.
 * SetZweiteUntersuchungBODefaults fills the findings through the same setters, so each step
 * re-runs that derivation. The earlier-pregnancy child forwards each change to its parent object
 * under the parent's matching property name, once a back reference is set.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    #region EpikriseZweiteUntersuchungMutter
    /// <summary>
    /// Mother's findings of the second examination; Date and HasChanges come from ExaminationBO and
    /// are read and written here alongside the own fields.
    /// </summary>
    public class EpikriseZweiteUntersuchungMutter : ExaminationBO
    {
        #region fields
        /// <summary>
        /// Nullable findings treat null as "not entered". A null value leaves a finding out of the
        /// status count in CheckZweiteUntersuchungBOForDefaults, while false in the three bool?
        /// findings forces status Mit.
        /// </summary>
        private bool? _ZweituntersuchungGynBefundUnauffaellig;
        private double? _ZweituntersuchungHb;
        private Int16? _ZweituntersuchungRrBlutdruckSystolisch;
        private Int16? _ZweituntersuchungRrBlutdruckDiastolisch;
        private string _ZweituntersuchungUrinZucker;
        private string _ZweituntersuchungUrinEiweiss;
        private bool? _ZweituntersuchungVaginalabstrichUnauffaellig;
        private bool? _ZweituntersuchungSediment;
        private string _ZweituntersuchungEntlassungsdiagnosen;
        /// <summary>
        /// Unlike the other findings this flag is not nullable and plays no part in the status
        /// derivation.
        /// </summary>
        private bool _ZweituntersuchungTherapieByCode;
        private string _ZweituntersuchungTherapieOps;
        private string _ZweituntersuchungTherapieText;
        private string _ZweituntersuchungTherapieFreitext;
        private string _ZweituntersuchungBesonderheiten;
        private bool? _ZweituntersuchungMutterStillt;
        private bool? _ZweituntersuchungMutterHatNichtGestillt;
        private bool? _ZweituntersuchungMutterHatAbgestillt;
        #endregion

        #region constructor
        public EpikriseZweiteUntersuchungMutter() : base()
        {
            // The three status flags are not set here, so all of them stay false until a finding
            // setter or one of the status setters runs.
            _ZweituntersuchungTherapieByCode = false;
        }
        #endregion

        #region properties
        /// <summary>
        /// Changing this flag only stores and notifies; the examination status is not re-derived.
        /// </summary>
        public bool ZweituntersuchungTherapieByCode
        {
            get { return _ZweituntersuchungTherapieByCode; }
            set 
            { 
                _ZweituntersuchungTherapieByCode = value;
                NotifyChanged(nameof(ZweituntersuchungTherapieByCode));
            }
        }

        public bool? ZweituntersuchungGynBefundUnauffaellig
        {
            get { return _ZweituntersuchungGynBefundUnauffaellig; }
            set 
            { 
                // The value is stored and announced before the check, so the status is derived
                // from the new value. Setting false makes the status Mit at once; true or null
                // never forces Mit.
                _ZweituntersuchungGynBefundUnauffaellig = value;
                NotifyChanged(nameof(ZweituntersuchungGynBefundUnauffaellig));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        public double? ZweituntersuchungHb
        {
            get { return _ZweituntersuchungHb; }
            set 
            { 
                // Only whether Hb is filled counts toward Ohne; a value of 11.5 counts the same as
                // any other non-null value.
                _ZweituntersuchungHb = value;
                NotifyChanged(nameof(ZweituntersuchungHb));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        public Int16? ZweituntersuchungBlutdruckSystolisch
        {
            get { return _ZweituntersuchungRrBlutdruckSystolisch; }
            set { 
                // Any Int16 is stored here, e.g. 350; the 40 to 300 range is enforced only by the
                // rule in CreateRules, and the value still counts toward Ohne.
                _ZweituntersuchungRrBlutdruckSystolisch = value;
                NotifyChanged(nameof(ZweituntersuchungBlutdruckSystolisch));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }
        public Int16? ZweituntersuchungBlutdruckDiastolisch
        {
            get { return _ZweituntersuchungRrBlutdruckDiastolisch; }
            set { 
                // Diastolic values outside 40 to 150 are stored as well and rejected only by the
                // rule list.
                _ZweituntersuchungRrBlutdruckDiastolisch = value; 
                NotifyChanged(nameof(ZweituntersuchungBlutdruckDiastolisch));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        public String ZweituntersuchungUrinZucker
        {
            get { return _ZweituntersuchungUrinZucker; }
            set 
            { 
                _ZweituntersuchungUrinZucker = value;
                NotifyChanged(nameof(ZweituntersuchungUrinZucker));
                // The re-check runs only for a non-null value; setting null notifies but leaves
                // the status as it was. Urine values are not part of the count, so the check only
                // refreshes the status from the other fields.
                if (_ZweituntersuchungUrinZucker != null)
                {
                    CheckZweiteUntersuchungBOForDefaults();
                }
            }
        }

        public string ZweituntersuchungUrinEiweiss
        {
            get { return _ZweituntersuchungUrinEiweiss; }
            set 
            { 
                _ZweituntersuchungUrinEiweiss = value;
                NotifyChanged(nameof(ZweituntersuchungUrinEiweiss));
                // Same null guard as for UrinZucker; the protein value itself never influences the
                // status.
                if (_ZweituntersuchungUrinEiweiss != null)
                {
                    CheckZweiteUntersuchungBOForDefaults();
                }
            }
        }

        public bool? ZweituntersuchungVaginalabstrichUnauffaellig
        {
            get { return _ZweituntersuchungVaginalabstrichUnauffaellig; }
            set 
            { 
                _ZweituntersuchungVaginalabstrichUnauffaellig = value;
                NotifyChanged(nameof(ZweituntersuchungVaginalabstrichUnauffaellig));
                // A false value makes the status Mit even when every other finding is
                // unremarkable.
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        public bool? ZweituntersuchungSediment
        {
            get { return _ZweituntersuchungSediment; }
            set { 
                _ZweituntersuchungSediment = value;
                // Sediment is treated like the other two bool? findings: false forces Mit, true or
                // non-null counts toward Ohne.
                NotifyChanged(nameof(ZweituntersuchungSediment));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        public string ZweituntersuchungEntlassungsdiagnosen
        {
            get { return _ZweituntersuchungEntlassungsdiagnosen; }
            set 
            { 
                _ZweituntersuchungEntlassungsdiagnosen = value;
                NotifyChanged(nameof(ZweituntersuchungEntlassungsdiagnosen));
                // Discharge diagnoses are not counted, so this check can only restate the status
                // derived from the other fields.
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        public string ZweituntersuchungTherapieOps
        {
            get { return _ZweituntersuchungTherapieOps; }
            set 
            { 
                _ZweituntersuchungTherapieOps = value;
                NotifyChanged(nameof(ZweituntersuchungTherapieOps));
                // TherapieOps, TherapieText and TherapieFreitext re-run the check but are never
                // counted in it.
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        public string ZweituntersuchungTherapieText
        {
            get { return _ZweituntersuchungTherapieText; }
            set 
            { 
                _ZweituntersuchungTherapieText = value;
                NotifyChanged(nameof(ZweituntersuchungTherapieText));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        public string ZweituntersuchungTherapieFreitext
        {
            get { return _ZweituntersuchungTherapieFreitext; }
            set 
            { 
                _ZweituntersuchungTherapieFreitext = value;
                NotifyChanged(nameof(ZweituntersuchungTherapieFreitext));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        public string ZweituntersuchungBesonderheiten
        {
            get { return _ZweituntersuchungBesonderheiten; }
            set 
            { 
                // Besonderheiten is not counted either; it is also left untouched by
                // SetZweiteUntersuchungBODefaults.
                _ZweituntersuchungBesonderheiten = value;
                NotifyChanged(nameof(ZweituntersuchungBesonderheiten));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        public bool? ZweituntersuchungMutterStillt
        {
            get { return _ZweituntersuchungMutterStillt; }
            set 
            { 
                _ZweituntersuchungMutterStillt = value;
                // A true value clears the two other breastfeeding options directly in their
                // fields, so at most one of the three is true after a true is set; false or null
                // leaves the others as they are. Because the siblings are written through their
                // fields, no change notice is raised for them here.
                if (_ZweituntersuchungMutterStillt.HasValue && _ZweituntersuchungMutterStillt.Value)
                {
                    _ZweituntersuchungMutterHatNichtGestillt = false;
                    _ZweituntersuchungMutterHatAbgestillt = false;
                }
                NotifyChanged(nameof(ZweituntersuchungMutterStillt));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }
        public bool? ZweituntersuchungMutterHatNichtGestillt
        {
            get { return _ZweituntersuchungMutterHatNichtGestillt; }
            set 
            { 
                _ZweituntersuchungMutterHatNichtGestillt = value;
                // Mirrors ZweituntersuchungMutterStillt: true clears Stillt and HatAbgestillt in
                // their fields without notices for them.
                if (_ZweituntersuchungMutterHatNichtGestillt.HasValue && _ZweituntersuchungMutterHatNichtGestillt.Value)
                {
                    _ZweituntersuchungMutterStillt = false;
                    _ZweituntersuchungMutterHatAbgestillt = false;
                }
                NotifyChanged(nameof(ZweituntersuchungMutterHatNichtGestillt));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }
        public bool? ZweituntersuchungMutterHatAbgestillt
        {
            get { return _ZweituntersuchungMutterHatAbgestillt; }
            set 
            { 
                _ZweituntersuchungMutterHatAbgestillt = value;
                // True clears Stillt and HatNichtGestillt; setting false or null here never
                // changes the other two.
                if (_ZweituntersuchungMutterHatAbgestillt.HasValue && _ZweituntersuchungMutterHatAbgestillt.Value)
                {
                    _ZweituntersuchungMutterStillt = false;
                    _ZweituntersuchungMutterHatNichtGestillt = false;
                }
                NotifyChanged(nameof(ZweituntersuchungMutterHatAbgestillt));
                CheckZweiteUntersuchungBOForDefaults();
            }
        }

        /// <summary>
        /// Of these three flags the status setters below keep exactly one true. Their property
        /// setters only store and notify; calling CheckZweiteUntersuchungBOForDefaults from them
        /// would recurse, since that method writes these flags.
        /// </summary>
        bool _ZweiteUntersuchungUntersuchungsstatusOffen;
        public bool ZweiteUntersuchungBOUntersuchungsstatusOffen
        {
            get { return _ZweiteUntersuchungUntersuchungsstatusOffen; }
            set { 
                _ZweiteUntersuchungUntersuchungsstatusOffen = value; 
                NotifyChanged(nameof(ZweiteUntersuchungBOUntersuchungsstatusOffen)); 
            }
        }
        bool _ZweiteUntersuchungUntersuchungsstatusOhne;
          /// <summary>
          /// True when at least one core value is filled and none of the three bool? findings is
          /// false.
          /// </summary>
          public bool ZweiteUntersuchungBOUntersuchungsstatusOhne
        {
            get { return _ZweiteUntersuchungUntersuchungsstatusOhne; }
            set { 
                _ZweiteUntersuchungUntersuchungsstatusOhne = value; 
                NotifyChanged(nameof(ZweiteUntersuchungBOUntersuchungsstatusOhne)); 
            }
        }
          bool _ZweiteUntersuchungUntersuchungsstatusMit;
          /// <summary>
          /// True when one of the three bool? findings is false; the check returns at the first
          /// such finding.
          /// </summary>
          public bool ZweiteUntersuchungBOUntersuchungsstatusMit
          {
              get { return _ZweiteUntersuchungUntersuchungsstatusMit; }
              set { 
                  _ZweiteUntersuchungUntersuchungsstatusMit = value; 
                  NotifyChanged(nameof(ZweiteUntersuchungBOUntersuchungsstatusMit)); 
              }
          }
        #endregion

        #region setter
        private void SetZweituntersuchungGynBefundUnauffaelligToDefault()
        {
            // Assigning through the property raises the change notice and re-runs the status
            // check.
            ZweituntersuchungGynBefundUnauffaellig = GetZweituntersuchungGynBefundUnauffaelligDefault();
        }

        /// <summary>
        /// The default for the gynaecological finding is unremarkable, i.e. true.
        /// </summary>
        private bool GetZweituntersuchungGynBefundUnauffaelligDefault()
        {
            return true;
        }

        private void SetZweituntersuchungHbToDefault()
        {
            // The default clears Hb, so it no longer counts toward Ohne.
            ZweituntersuchungHb = null;
        }

        private void SetZweituntersuchungRrBlutdruckSystolischToDefault()
        {
            ZweituntersuchungBlutdruckSystolisch = null;
        }

        private void SetZweituntersuchungRrBlutdruckDiastolischToDefault()
        {
            ZweituntersuchungBlutdruckDiastolisch = null;
        }

        private void SetZweituntersuchungUrinZuckerToDefault()
        {
            // SR.Result_Negativ is non-null, so this assignment also triggers the status check.
            ZweituntersuchungUrinZucker = SR.Result_Negativ;
        }

        private void SetZweituntersuchungUrinEiweissToDefault()
        {
            ZweituntersuchungUrinEiweiss = SR.Result_Negativ;
        }

        private void SetZweituntersuchungVaginalabstrichUnauffaelligToDefault()
        {
            ZweituntersuchungVaginalabstrichUnauffaellig = GetZweituntersuchungVaginalabstrichUnauffaelligDefault();
        }

        private bool GetZweituntersuchungVaginalabstrichUnauffaelligDefault()
        {
            return true;
        }

        private bool GetZweituntersuchungSedimentDefault()
        {
            return true;
        }

        private void SetZweituntersuchungSedimentToDefault()
        {
            // Sediment defaults to true, which counts toward Ohne and never forces Mit.
            ZweituntersuchungSediment = GetZweituntersuchungSedimentDefault();
        }

        private void SetZweituntersuchungEntlassungsdiagnosenToDefault()
        {
            ZweituntersuchungEntlassungsdiagnosen = string.Empty;
        }

        private void SetZweituntersuchungTherapieOpsToDefault()
        {
            ZweituntersuchungTherapieOps = string.Empty;
        }

        public void SetZweituntersuchungTherapieTextToDefault()
        {
            // Public because callers outside the defaults may clear the text; ResetTherapie uses
            // it too.
            ZweituntersuchungTherapieText = string.Empty;
        }

        public void SetZweituntersuchungTherapieFreitextToDefault()
        {
            ZweituntersuchungTherapieFreitext = string.Empty;
        }

        private void SetZweituntersuchungBesonderheitenToDefault()
        {
            ZweituntersuchungBesonderheiten = string.Empty;
        }

        private void SetZweituntersuchungMutterStilltToDefault()
        {
            // Defaulting to true also clears HatNichtGestillt and HatAbgestillt through the Stillt
            // setter.
            ZweituntersuchungMutterStillt = GetZweituntersuchungMutterStilltDefault();
        }

        private bool GetZweituntersuchungMutterStilltDefault()
        {
            return true;
        }

        private void SetZweituntersuchungMutterHatNichtGestilltToDefault()
        {
            // False does not clear the other options; it only sets this one.
            ZweituntersuchungMutterHatNichtGestillt = GetZweituntersuchungMutterHatNichtGestilltDefault();
        }

        private bool GetZweituntersuchungMutterHatNichtGestilltDefault()
        {
            return false;
        }

        private void SetZweituntersuchungMutterHatAbgestilltToDefault()
        {
            ZweituntersuchungMutterHatAbgestillt = GetZweituntersuchungMutterHatAbgestilltDefault();
        }

        private bool GetZweituntersuchungMutterHatAbgestilltDefault()
        {
            return false;
        }

        private void SetZweituntersuchungDatumToDefault()
        {
            // DateTime.Today has a midnight time of day, so this date always passes the Date rule
            // in CreateRules.
            Date = DateTime.Today;
        }

        /// <summary>
        /// Fills the form with default findings. Each call goes through a setter, so the status is
        /// re-derived at every step. After the last call GynBefund, Vaginalabstrich and Sediment
        /// are true and none is false, so the count is at least three and the status ends at Ohne.
        /// </summary>
        public void SetZweiteUntersuchungBODefaults()
        {
            // The date is defaulted only while the status is Offen, i.e. when no core value had
            // been counted yet, so an already entered date is kept.
            if (this.ZweiteUntersuchungBOUntersuchungsstatusOffen)
            {
                this.SetZweituntersuchungDatumToDefault();
            }
            this.SetZweituntersuchungGynBefundUnauffaelligToDefault();
            this.SetZweituntersuchungHbToDefault();
            this.SetZweituntersuchungRrBlutdruckSystolischToDefault();
            this.SetZweituntersuchungRrBlutdruckDiastolischToDefault();
            this.SetZweituntersuchungUrinZuckerToDefault();
            this.SetZweituntersuchungUrinEiweissToDefault();
            this.SetZweituntersuchungVaginalabstrichUnauffaelligToDefault();
            this.SetZweituntersuchungSedimentToDefault();
            // TherapieFreitext and Besonderheiten are not reset by this sequence; only
            // ResetTherapie clears TherapieFreitext.
            this.SetZweituntersuchungEntlassungsdiagnosenToDefault();
            this.SetZweituntersuchungTherapieOpsToDefault();
            this.SetZweituntersuchungTherapieTextToDefault();
            this.SetZweituntersuchungMutterStilltToDefault();
            this.SetZweituntersuchungMutterHatNichtGestilltToDefault();
            this.SetZweituntersuchungMutterHatAbgestilltToDefault();
        }

        /// <summary>
        /// Clears the three therapy entries to empty strings; TherapieByCode keeps its value, and
        /// each step re-runs the status check.
        /// </summary>
        public void ResetTherapie()
        {
            this.SetZweituntersuchungTherapieOpsToDefault();
            this.SetZweituntersuchungTherapieTextToDefault();
            this.SetZweituntersuchungTherapieFreitextToDefault();
        }

        /// <summary>
        /// Derives the status from the findings. Example: Gyn true, Vaginal null, Sediment false
        /// gives counter 1 after Gyn, skips Vaginal, then Sediment false sets Mit and returns. With
        /// only Hb 12.0 filled the counter is 1 and the status is Ohne. With everything null,
        /// including Date, the counter stays 0 and the status is Offen.
        /// </summary>
        public void CheckZweiteUntersuchungBOForDefaults()
        {
            int counter = 0;

            // The three bool? findings are checked first because a false value decides the status
            // alone and returns early, skipping the count.
            if (this.ZweituntersuchungGynBefundUnauffaellig != null)
            {
                counter++;
                if (this.ZweituntersuchungGynBefundUnauffaellig == false)
                {
                    this.SetZweiteUntersuchungBOUntersuchungsstatusMit();
                    return;
                }
            }
            if (this.ZweituntersuchungVaginalabstrichUnauffaellig != null)
            {
                counter++;
                if (this.ZweituntersuchungVaginalabstrichUnauffaellig == false)
                {
                    this.SetZweiteUntersuchungBOUntersuchungsstatusMit();
                    return;
                }
            }
            if (this.ZweituntersuchungSediment != null)
            {
                counter++;
                if (this.ZweituntersuchungSediment == false)
                {
                    this.SetZweiteUntersuchungBOUntersuchungsstatusMit();
                    return;
                }
            }
            // A set Date counts like any finding, so an object with only a date is Ohne rather
            // than Offen.
            if (this.Date != null)
            {
                counter++;
            }
            if (this.ZweituntersuchungHb != null)
            {
                counter++;
            }
            if (this.ZweituntersuchungBlutdruckDiastolisch != null)
            {
                counter++;
            }
            if (this.ZweituntersuchungBlutdruckSystolisch != null)
            {
                counter++;
            }

            // Only the presence of values matters here; urine, diagnoses, therapy, remarks and
            // breastfeeding are never counted.
            if (counter > 0)
            {
                this.SetZweiteUntersuchungBOUntersuchungsstatusOhne();
            }
            else
            {
                this.SetZweiteUntersuchungBOUntersuchungsstatusOffen();
            }
        }

        /// <summary>
        /// Each flag is written through its property, so every flag raises its own notice; Offen
        /// also resets HasChanges to false.
        /// </summary>
        public void SetZweiteUntersuchungBOUntersuchungsstatusOffen()
        {
            ZweiteUntersuchungBOUntersuchungsstatusOffen = true;
            ZweiteUntersuchungBOUntersuchungsstatusMit = false;
            ZweiteUntersuchungBOUntersuchungsstatusOhne = false;
            HasChanges = false;
        }

        /// <summary>
        /// Mit and Ohne both set HasChanges to true, so a form with findings is reported as
        /// changed.
        /// </summary>
        public void SetZweiteUntersuchungBOUntersuchungsstatusMit()
        {
            ZweiteUntersuchungBOUntersuchungsstatusOffen = false;
            ZweiteUntersuchungBOUntersuchungsstatusMit = true;
            ZweiteUntersuchungBOUntersuchungsstatusOhne = false;
            HasChanges = true;
        }

        public void SetZweiteUntersuchungBOUntersuchungsstatusOhne()
        {
            ZweiteUntersuchungBOUntersuchungsstatusOffen = false;
            ZweiteUntersuchungBOUntersuchungsstatusMit = false;
            ZweiteUntersuchungBOUntersuchungsstatusOhne = true;
            HasChanges = true;
        }
        #endregion

        #region Conditions and rules
        /// <summary>
        /// Extends the base rule list; each rule returns true when the value is acceptable and
        /// passes when the value is null.
        /// </summary>
        protected override List<Rule> CreateRules()
        {
            List<Rule> rules = base.CreateRules();
            // SimpleRule calls the delegate without using the object argument, so the delegate
            // reads this instance's property through its closure. The property name is a string
            // literal that the compiler does not check. Range 40 to 300 is inclusive: 40 and 300
            // pass, 39 fails.
            rules.Add(new SimpleRule("ZweituntersuchungBlutdruckSystolisch", SR.RangeCheck_RrBlutdruckSystolisch, delegate ()
            {
                return ZweituntersuchungBlutdruckSystolisch == null ? true : (ZweituntersuchungBlutdruckSystolisch >= 40 && ZweituntersuchungBlutdruckSystolisch <= 300);
            }));
            // Inclusive range 40 to 150: for example 150 passes and 151 fails.
            rules.Add(new SimpleRule("ZweituntersuchungBlutdruckDiastolisch", SR.RangeCheck_RrBlutdruckDiastolisch, delegate ()
            {
                return ZweituntersuchungBlutdruckDiastolisch == null ? true : (ZweituntersuchungBlutdruckDiastolisch >= 40 && ZweituntersuchungBlutdruckDiastolisch <= 150);
            }));
            // Compares with DateTime.Today, including the time of day, so a date of today carrying
            // a time after midnight does not pass.
            rules.Add(new SimpleRule("Date", SR.DateCheck_Future, delegate ()
            {
                return Date == null ? true : (DateTime.Today >= Date.Value);
            }));
            return rules;
        }
        #endregion
    }
    #endregion

    #region EpikriseZweiteUntersuchungKind
    /// <summary>
    /// Child's part of the second examination, with its own Date field and a single date rule.
    /// </summary>
    public class EpikriseZweiteUntersuchungKind : BusinessObject
    {
        #region fields
        private bool? _ZweituntersuchungKinderUntersuchung3Durchgefuehrt;
        private bool? _ZweituntersuchungKinderLebtUndIstGesund;
        private bool? _ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig;
        private DateTime? _ZweituntersuchungKinderIstVerstorbenAm;
        private string _ZweituntersuchungKinderVorname;
        private string _ZweituntersuchungKinderName;
        private string _ZweituntersuchungKinderGeschlecht;
        private DateTime? _ZweituntersuchungKinderGeburtsdatum;
        /// <summary>
        /// This class keeps its own Date, independent of ExaminationBO, which it does not derive
        /// from.
        /// </summary>
        private DateTime? _Date;
        #endregion

        #region constructor
        public EpikriseZweiteUntersuchungKind() : base()
        {
            // Assigned through the property, so NotifyChanged already runs during construction.
            Date = DateTime.Today;
        }
        #endregion

        #region properties
        public bool? ZweituntersuchungKinderUntersuchung3Durchgefuehrt
        {
            get { return _ZweituntersuchungKinderUntersuchung3Durchgefuehrt; }
            set 
            { 
                _ZweituntersuchungKinderUntersuchung3Durchgefuehrt = value;
                // The notice uses a string literal, so it must be kept in step with the property
                // name by hand.
                NotifyChanged("ZweituntersuchungKinderUntersuchung3Durchgefuehrt");
            }
        }

        public bool? ZweituntersuchungKinderLebtUndIstGesund
        {
            get { return _ZweituntersuchungKinderLebtUndIstGesund; }
            set 
            { 
                _ZweituntersuchungKinderLebtUndIstGesund = value;
                NotifyChanged("ZweituntersuchungKinderLebtUndIstGesund");
            }
        }

        public bool? ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig
        {
            get { return _ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig; }
            set 
            { 
                _ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig = value;
                NotifyChanged("ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig");
            }
        }

        public DateTime? ZweituntersuchungKinderIstVerstorbenAm
        {
            get { return _ZweituntersuchungKinderIstVerstorbenAm; }
            set 
            {
                _ZweituntersuchungKinderIstVerstorbenAm = value;
                // A future date is stored here and rejected only by the rule in CreateRules.
                NotifyChanged("ZweituntersuchungKinderIstVerstorbenAm");
            }
        }
        public string ZweituntersuchungKinderName
        {
            get { return _ZweituntersuchungKinderName; }
            set 
            { 
                _ZweituntersuchungKinderName = value;
                NotifyChanged("ZweituntersuchungKinderName");
            }
        }
        public string ZweituntersuchungKinderVorname
        {
            get { return _ZweituntersuchungKinderVorname; }
            set 
            { 
                _ZweituntersuchungKinderVorname = value;
                NotifyChanged("ZweituntersuchungKinderVorname");
            }
        }
        public string ZweituntersuchungKinderGeschlecht
        {
            get { return _ZweituntersuchungKinderGeschlecht; }
            set 
            {
                _ZweituntersuchungKinderGeschlecht = value;
                NotifyChanged("ZweituntersuchungKinderGeschlecht");
            }
        }
        public DateTime? ZweituntersuchungKinderGeburtsdatum
        {
            get { return _ZweituntersuchungKinderGeburtsdatum; }
            set 
            { 
                _ZweituntersuchungKinderGeburtsdatum = value;
                NotifyChanged("ZweituntersuchungKinderGeburtsdatum");
            }
        }
        public DateTime? Date 
        {
            get{return _Date; }
            set { _Date = value; NotifyChanged("Date"); }
        }
        #endregion

        #region Conditions and rules
        /// <summary>
        /// Starts from an empty list instead of base.CreateRules(), so the returned list holds only
        /// the rule below.
        /// </summary>
        protected override List<Rule> CreateRules()
        {
            List<Rule> rules = new List<Rule>();
            rules.Add(new SimpleRule("ZweituntersuchungKinderIstVerstorbenAm", SR.DateCheck_Future, delegate ()
            {
                // Null passes; a date later than today's midnight fails, the same comparison as
                // for the mother's Date.
                return ZweituntersuchungKinderIstVerstorbenAm == null ? true : (DateTime.Today >= ZweituntersuchungKinderIstVerstorbenAm.Value);
            }));
            return rules;
        }
        #endregion
    }
    #endregion

    #region VorausgegangeneSchwangerschaftKind
    /// <summary>
    /// One child of an earlier pregnancy; its changes are also announced on the parent
    /// VorausgegangeneSchwangerschaft.
    /// </summary>
    public class VorausgegangeneSchwangerschaftKind : BusinessObject
    {
        #region fields
        private string _Geschlecht;
        private Int16? _Gewicht;
        private string _Anmerkung;
        private string _Ausgang;
        /// <summary>
        /// Parent object, set only through SetBackReference or the constructor; while null, the
        /// setters notify only on this object.
        /// </summary>
        private VorausgegangeneSchwangerschaft _BackRef;
        #endregion

        #region constructor
        /// <summary>
        /// Created without a parent; SetBackReference must be called before changes reach the
        /// parent.
        /// </summary>
        public VorausgegangeneSchwangerschaftKind() : base() { }
        /// <summary>
        /// The base constructor still runs implicitly before the back reference is stored; storing
        /// it raises no notice.
        /// </summary>
        public VorausgegangeneSchwangerschaftKind(VorausgegangeneSchwangerschaft schwangerschaft)
        {
            SetBackReference(schwangerschaft);
        }
        #endregion

        #region properties
        public string Geschlecht
        {
            get { return _Geschlecht; }
            set 
            { 
                _Geschlecht = value;
                NotifyChanged(nameof(Geschlecht));
                // After its own notice, the parent is told that its aggregated
                // VorausgegangeneSwGeschlecht may have changed, so views bound to the parent
                // refresh.
                if (GetBackReference() != null)
                {
                    GetBackReference().NotifyChanged(nameof(VorausgegangeneSchwangerschaft.VorausgegangeneSwGeschlecht));
                }
            }
        }

        public Int16? Gewicht
        {
            get { return _Gewicht; }
            set 
            { 
                _Gewicht = value;
                NotifyChanged(nameof(Gewicht));
                if (GetBackReference() != null)
                {
                    // Forwards the weight change as VorausgegangeneSwGewicht on the parent.
                    GetBackReference().NotifyChanged(nameof(VorausgegangeneSchwangerschaft.VorausgegangeneSwGewicht));
                }
            }
        }

        /// <summary>
        /// Exposed as Anmerkungen, stored in _Anmerkung, and forwarded as
        /// VorausgegangeneSwAnmerkungen.
        /// </summary>
        public string Anmerkungen
        {
            get { return _Anmerkung; }
            set 
            {
                _Anmerkung = value;
                NotifyChanged(nameof(Anmerkungen));
                if (GetBackReference() != null)
                {
                    GetBackReference().NotifyChanged(nameof(VorausgegangeneSchwangerschaft.VorausgegangeneSwAnmerkungen));
                }
            }
        }

        public string Ausgang
        {
            get { return _Ausgang; }
            set 
            { 
                _Ausgang = value;
                NotifyChanged(nameof(Ausgang));
                if (GetBackReference() != null)
                {
                    // Forwards the outcome change as VorausgegangeneSwAusgang on the parent.
                    GetBackReference().NotifyChanged(nameof(VorausgegangeneSchwangerschaft.VorausgegangeneSwAusgang));
                }
            }
        }
        public VorausgegangeneSchwangerschaft GetBackReference()
        {
            return _BackRef;
        }

        /// <summary>
        /// Replaces the parent without notifying; later changes go to the new parent only.
        /// </summary>
        public void SetBackReference(VorausgegangeneSchwangerschaft schwangerschaft)
        {
            _BackRef = schwangerschaft;
        }
        #endregion

        #region Conditions and rules
        /// <summary>
        /// This child record has no validation rules of its own and ignores the base list.
        /// </summary>
        protected override List<Rule> CreateRules()
        {
            return new List<Rule>();
        }
        #endregion
    }
    #endregion
}
