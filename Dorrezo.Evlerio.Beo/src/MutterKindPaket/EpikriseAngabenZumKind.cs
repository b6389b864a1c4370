/*
 * Holds the newborn details recorded in the epicrisis of a MutterpassDocument: findings flags,
 * head and shoulder measurements, name, birth date and sex, plus the inherited examination Date,
 * which starts as today. The findings flags feed the derived
 * AngabenZumKindSonstigeAuffaelligkeiten value, and each flag setter raises a change notice for
 * that value as well as for itself, so bound views recompute it. SetAngabenZumKindBODefaults
 * writes a normal pattern into the flags and fills empty measurements with zero, and that pattern
 * is exactly the one the derived value treats as unremarkable.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
  public class EpikriseAngabenZumKind : ExaminationBO, IHasBackReference
  {

    #region Member
    /// <summary>
    /// Each flag is nullable, so an unanswered question stays distinct from an explicit no; the
    /// derived value below depends on that difference.
    /// </summary>
    private Boolean? _AngabenZumKindVorstellungKinderarzt;
    private Boolean? _AngabenZumKindVerlegungInNeonatologie;
    private Boolean? _AngabenZumKindReif;
    private Boolean? _AngabenZumKindKleinForDate;
    private Boolean? _AngabenZumKindUebertragen;
    private Boolean? _AngabenZumKindFingernaegelUeberragen;
    private Boolean? _AngabenZumKindHautabschilferung;
    private Boolean? _AngabenZumKindVernix;
    private Boolean? _AngabenZumKindLangobehaarung;
    /// <summary>
    /// Measurements stay null until entered or until the defaults replace null with 0.0.
    /// </summary>
    private Double? _AngabenZumKindKopfumfang;
    private Double? _AngabenZumKindKopfdurchmesserBipanetalis;
    private Double? _AngabenZumKindSchulterumpfang;
    private Boolean? _AngabenZumKindGeburtsgeschwulst;
    private Boolean? _AngabenZumKindNabelschnurumringung;
    private Boolean? _AngabenZumKindGeburtsverletzung;
    private Boolean? _AngabenZumKindAngeboreneAnomalie;
    private Boolean? _AngabenZumKindAugentropfen;
    private Boolean? _AngabenZumKindVitaminKProphylaxe;
    private String _AngabenZumKindName;
    private String _AngabenZumKindVorname;
    private DateTime? _AngabenZumKindGeburtsdatum;
    private String _AngabenZumKindGeschlecht;

    /// <summary>
    /// Owning document, held only through SetBackReference and returned by GetBackReference; no
    /// computation in this class reads it.
    /// </summary>
    private MutterpassDocument _MutterpassBOInstanz;
    #endregion

    #region Constructor
    /// <summary>
    /// Only Date is initialised here; the findings flags start null until
    /// SetAngabenZumKindBODefaults or the user fills them.
    /// </summary>
    public EpikriseAngabenZumKind()
    {
      Date = DateTime.Today;
    }
    #endregion

    #region Properties BOKey
    #endregion

    #region Properties Non-BOKey

    /// <summary>
    /// Returns false or true, never null, although the type is nullable. It considers only the
    /// fifteen Boolean findings, so measurements, name, birth date and sex never influence it.
    /// </summary>
    public Boolean? AngabenZumKindSonstigeAuffaelligkeiten
    {
      get
      {
        // An entirely unanswered record counts as having no abnormality, so a fresh object reports
        // false before any defaults are applied.
        if (AngabenZumKindVorstellungKinderarzt == null && AngabenZumKindVerlegungInNeonatologie == null
          && AngabenZumKindKleinForDate == null && AngabenZumKindUebertragen == null
          && AngabenZumKindUebertragen == null && AngabenZumKindFingernaegelUeberragen == null
          && AngabenZumKindHautabschilferung == null && AngabenZumKindVernix == null
          && AngabenZumKindLanugobehaarung == null && AngabenZumKindGeburtsgeschwulst == null
          && AngabenZumKindNabelschnurumringung == null && AngabenZumKindGeburtsverletzung == null
          && AngabenZumKindAngeboreneAnomalie == null && AngabenZumKindAugentropfen == null
          && AngabenZumKindReif == null && AngabenZumKindVitaminKProphylaxe == null)
        {
          return false;
        }
        else
        {
          // The normal pattern is exactly what SetAngabenZumKindBODefaults writes, so a fully
          // defaulted record reports false here. A mix of null and normal values yields true,
          // because null never equals false or true.
          if (AngabenZumKindVorstellungKinderarzt == false && AngabenZumKindVerlegungInNeonatologie == false
          && AngabenZumKindKleinForDate == false && AngabenZumKindUebertragen == false
          && AngabenZumKindUebertragen == false && AngabenZumKindFingernaegelUeberragen == false
          && AngabenZumKindHautabschilferung == false && AngabenZumKindLanugobehaarung == false
          && AngabenZumKindGeburtsgeschwulst == false && AngabenZumKindNabelschnurumringung == false
          && AngabenZumKindGeburtsverletzung == false && AngabenZumKindAngeboreneAnomalie == false
          && AngabenZumKindReif == true && AngabenZumKindAugentropfen == true
          && AngabenZumKindVitaminKProphylaxe == true && AngabenZumKindVernix == true)
          {
            return false;
          }
          else
          {
            // Any deviation from the normal pattern reports true; for example, AngabenZumKindReif
            // set to false with every other flag at its default.
            return true;
          }
        }
      }
    }

    public Boolean? AngabenZumKindVorstellungKinderarzt
    {
      get { return _AngabenZumKindVorstellungKinderarzt; }
      set
      {
        _AngabenZumKindVorstellungKinderarzt = value;
        NotifyChanged("AngabenZumKindVorstellungKinderarzt");
        // Every findings flag setter raises this second notice, because the derived value has no
        // setter of its own and would otherwise never signal a change.
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindVerlegungInNeonatologie
    {
      get { return _AngabenZumKindVerlegungInNeonatologie; }
      set
      {
        _AngabenZumKindVerlegungInNeonatologie = value;
        NotifyChanged("AngabenZumKindVerlegungInNeonatologie");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindReif
    {
      get { return _AngabenZumKindReif; }
      set
      {
        _AngabenZumKindReif = value;
        NotifyChanged("AngabenZumKindReif");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindKleinForDate
    {
      get { return _AngabenZumKindKleinForDate; }
      set
      {
        _AngabenZumKindKleinForDate = value;
        NotifyChanged("AngabenZumKindKleinForDate");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindUebertragen
    {
      get { return _AngabenZumKindUebertragen; }
      set
      {
        _AngabenZumKindUebertragen = value;
        NotifyChanged("AngabenZumKindUebertragen");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindFingernaegelUeberragen
    {
      get { return _AngabenZumKindFingernaegelUeberragen; }
      set
      {
        _AngabenZumKindFingernaegelUeberragen = value;
        NotifyChanged("AngabenZumKindFingernaegelUeberragen");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindHautabschilferung
    {
      get { return _AngabenZumKindHautabschilferung; }
      set
      {
        _AngabenZumKindHautabschilferung = value;
        NotifyChanged("AngabenZumKindHautabschilferung");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    /// <summary>
    /// Vernix counts as normal when true, so setting it to false on an otherwise defaulted record
    /// turns the derived value true.
    /// </summary>
    public Boolean? AngabenZumKindVernix
    {
      get { return _AngabenZumKindVernix; }
      set
      {
        _AngabenZumKindVernix = value;
        NotifyChanged("AngabenZumKindVernix");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindLanugobehaarung
    {
      // The field name uses the spelling "Langobehaarung", while the property is spelled
      // "Lanugobehaarung".
      get { return _AngabenZumKindLangobehaarung; }
      set
      {
        _AngabenZumKindLangobehaarung = value;
        NotifyChanged("AngabenZumKindLanugobehaarung");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    /// <summary>
    /// The measurement, name, birth-date and sex setters raise only their own notice, since none of
    /// them enters AngabenZumKindSonstigeAuffaelligkeiten.
    /// </summary>
    public Double? AngabenZumKindKopfumfang
    {
      get { return _AngabenZumKindKopfumfang; }
      set
      {
        _AngabenZumKindKopfumfang = value;
        NotifyChanged("AngabenZumKindKopfumfang");
      }
    }
    public Double? AngabenZumKindKopfdurchmesserBipanetalis
    {
      get { return _AngabenZumKindKopfdurchmesserBipanetalis; }
      set
      {
        _AngabenZumKindKopfdurchmesserBipanetalis = value;
        NotifyChanged("AngabenZumKindKopfdurchmesserBipanetalis");
      }
    }
    public Double? AngabenZumKindSchulterumpfang
    {
      get { return _AngabenZumKindSchulterumpfang; }
      set
      {
        _AngabenZumKindSchulterumpfang = value;
        NotifyChanged("AngabenZumKindSchulterumpfang");
      }
    }
    public Boolean? AngabenZumKindGeburtsgeschwulst
    {
      get { return _AngabenZumKindGeburtsgeschwulst; }
      set
      {
        _AngabenZumKindGeburtsgeschwulst = value;
        NotifyChanged("AngabenZumKindGeburtsgeschwulst");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindNabelschnurumringung
    {
      get { return _AngabenZumKindNabelschnurumringung; }
      set
      {
        _AngabenZumKindNabelschnurumringung = value;
        NotifyChanged("AngabenZumKindNabelschnurumringung");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindGeburtsverletzung
    {
      get { return _AngabenZumKindGeburtsverletzung; }
      set
      {
        _AngabenZumKindGeburtsverletzung = value;
        NotifyChanged("AngabenZumKindGeburtsverletzung");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindAngeboreneAnomalie
    {
      get { return _AngabenZumKindAngeboreneAnomalie; }
      set
      {
        _AngabenZumKindAngeboreneAnomalie = value;
        NotifyChanged("AngabenZumKindAngeboreneAnomalie");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindAugentropfen
    {
      get { return _AngabenZumKindAugentropfen; }
      set
      {
        _AngabenZumKindAugentropfen = value;
        NotifyChanged("AngabenZumKindAugentropfen");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }
    }
    public Boolean? AngabenZumKindVitaminKProphylaxe
    {
      get { return _AngabenZumKindVitaminKProphylaxe; }
      set
      {
        _AngabenZumKindVitaminKProphylaxe = value;
        NotifyChanged("AngabenZumKindVitaminKProphylaxe");
        NotifyChanged("AngabenZumKindSonstigeAuffaelligkeiten");
      }

    }

    /// <summary>
    /// Name, first name, birth date and sex have no default and remain null until entered.
    /// </summary>
    public String AngabenZumKindName
    {
      get { return _AngabenZumKindName; }
      set
      {
        _AngabenZumKindName = value;
        NotifyChanged("AngabenZumKindName");
      }
    }

    public String AngabenZumKindVorname
    {
      get { return _AngabenZumKindVorname; }
      set
      {
        _AngabenZumKindVorname = value;
        NotifyChanged("AngabenZumKindVorname");
      }
    }
    public DateTime? AngabenZumKindGeburtsdatum
    {
      get { return _AngabenZumKindGeburtsdatum; }
      set
      {
        _AngabenZumKindGeburtsdatum = value;
        NotifyChanged("AngabenZumKindGeburtsdatum");
      }
    }
    public String AngabenZumKindGeschlecht
    {
      get { return _AngabenZumKindGeschlecht; }
      set
      {
        _AngabenZumKindGeschlecht = value;
        NotifyChanged("AngabenZumKindGeschlecht");
      }
    }
    #endregion

    #region Teilobjekte
    #endregion

    #region IHasBackReference Members
    /// <summary>
    /// Only stores and returns the owning document for IHasBackReference; unlike in
    /// Cardiotokographie, no computed value here depends on it.
    /// </summary>
    public MutterpassDocument GetBackReference()
    {
      return _MutterpassBOInstanz;
    }

    public void SetBackReference(MutterpassDocument pMutterpass)
    {
      _MutterpassBOInstanz = pMutterpass;
    }
    #endregion

    #region Defaults
    /// <summary>
    /// Each flag has a Set...ToDefault and Get...Default pair. The setter writes through the public
    /// property, so applying a default raises the same two change notices as a user edit.
    /// </summary>
    private void SetAngabenZumKindVorstellungKinderarztToDefault()
    {
      AngabenZumKindVorstellungKinderarzt = GetAngabenZumKindVorstellungKinderarztDefault();
    }

    /// <summary>
    /// The Get...Default methods return a plain bool, which is wrapped when assigned to the
    /// Boolean? property, so after the defaults run no flag is null.
    /// </summary>
    private bool GetAngabenZumKindVorstellungKinderarztDefault()
    {
      return false;
    }

    private void SetAngabenZumKindVerlegungInNeonatologieToDefault()
    {
      AngabenZumKindVerlegungInNeonatologie = GetAngabenZumKindVerlegungInNeonatologieDefault();
    }
    private bool GetAngabenZumKindVerlegungInNeonatologieDefault()
    {
      return false;
    }

    private void SetAngabenZumKindReifToDefault()
    {
      AngabenZumKindReif = GetAngabenZumKindReifDefault();
    }
    /// <summary>
    /// Reif, Vernix, Augentropfen and VitaminKProphylaxe default to true and all other flags to
    /// false; the second check in AngabenZumKindSonstigeAuffaelligkeiten must match these values.
    /// </summary>
    private bool GetAngabenZumKindReifDefault()
    {
      return true;
    }

    private void SetAngabenZumKindKleinForDateToDefault()
    {
      AngabenZumKindKleinForDate = GetAngabenZumKindKleinForDateDefault();
    }
    private bool GetAngabenZumKindKleinForDateDefault()
    {
      return false;
    }

    private void SetAngabenZumKindUebertragenToDefault()
    {
      AngabenZumKindUebertragen = GetAngabenZumKindUebertragenDefault();
    }
    private bool GetAngabenZumKindUebertragenDefault()
    {
      return false;
    }

    private void SetAngabenZumKindFingernaegelUeberragenToDefault()
    {
      AngabenZumKindFingernaegelUeberragen = GetAngabenZumKindFingernaegelUeberragenDefault();
    }
    private bool GetAngabenZumKindFingernaegelUeberragenDefault()
    {
      return false;
    }

    private void SetAngabenZumKindHautabschilferungToDefault()
    {
      AngabenZumKindHautabschilferung = GetAngabenZumKindHautabschilferungDefault();
    }
    private bool GetAngabenZumKindHautabschilferungDefault()
    {
      return false;
    }

    private void SetAngabenZumKindVernixToDefault()
    {
      AngabenZumKindVernix = GetAngabenZumKindVernixDefault();
    }
    private bool GetAngabenZumKindVernixDefault()
    {
      return true;
    }

    private void SetAngabenZumKindLangobehaarungToDefault()
    {
      // Writes through the property spelled Lanugobehaarung, while this method and the getter
      // method keep the Langobehaarung spelling.
      AngabenZumKindLanugobehaarung = GetAngabenZumKindLangobehaarungDefault();
    }
    private bool GetAngabenZumKindLangobehaarungDefault()
    {
      return false;
    }

    /// <summary>
    /// Measurements are only filled when empty, unlike the flags, so an entered head circumference
    /// such as 34.5 survives a second call while a null becomes 0.0.
    /// </summary>
    private void SetAngabenZumKindKopfumfangToDefault()
    {
      if (AngabenZumKindKopfumfang == null) { AngabenZumKindKopfumfang = 0.0d; }
    }
    private void SetAngabenZumKindKopfdurchmesserBipanetalisToDefault()
    {
      if (AngabenZumKindKopfdurchmesserBipanetalis == null) { AngabenZumKindKopfdurchmesserBipanetalis = 0.0d; }
    }
    private void SetAngabenZumKindSchulterumpfangToDefault()
    {
      if (AngabenZumKindSchulterumpfang == null) { AngabenZumKindSchulterumpfang = 0.0d; }
    }

    private void SetAngabenZumKindGeburtsgeschwulstToDefault()
    {
      AngabenZumKindGeburtsgeschwulst = GetAngabenZumKindGeburtsgeschwulstDefault();
    }
    private bool GetAngabenZumKindGeburtsgeschwulstDefault()
    {
      return false;
    }

    private void SetAngabenZumKindNabelschnurumringungToDefault()
    {
      AngabenZumKindNabelschnurumringung = GetAngabenZumKindNabelschnurumringungDefault();
    }
    private bool GetAngabenZumKindNabelschnurumringungDefault()
    {
      return false;
    }

    private void SetAngabenZumKindGeburtsverletzungToDefault()
    {
      AngabenZumKindGeburtsverletzung = GetAngabenZumKindGeburtsverletzungDefault();
    }
    private bool GetAngabenZumKindGeburtsverletzungDefault()
    {
      return false;
    }

    private void SetAngabenZumKindAngeboreneAnomalieToDefault()
    {
      AngabenZumKindAngeboreneAnomalie = GetAngabenZumKindAngeboreneAnomalieDefault();
    }
    private bool GetAngabenZumKindAngeboreneAnomalieDefault()
    {
      return false;
    }

    private void SetAngabenZumKindAugentropfenToDefault()
    {
      AngabenZumKindAugentropfen = GetAngabenZumKindAugentropfenDefault();
    }
    private bool GetAngabenZumKindAugentropfenDefault()
    {
      return true;
    }

    private void SetAngabenZumKindVitaminKProphylaxeToDefault()
    {
      AngabenZumKindVitaminKProphylaxe = GetAngabenZumKindVitaminKProphylaxeDefault();
    }
    private bool GetAngabenZumKindVitaminKProphylaxeDefault()
    {
      return true;
    }

    /// <summary>
    /// Called only when Date is null; because the constructor already sets today, this path matters
    /// only after Date has been set to null.
    /// </summary>
    private void SetAngabenZumKindDatumToDefault()
    {
      Date = DateTime.Today;
    }

    /// <summary>
    /// Overwrites every findings flag unconditionally, so calling it on an edited record resets
    /// those answers to the normal pattern. Measurements and Date keep any value they already hold,
    /// and name, birth date and sex are left untouched.
    /// </summary>
    public void SetAngabenZumKindBODefaults()
    {
      // Date is tested first so that an existing date, such as one already assigned, is kept; only
      // a null date becomes today.
      if (Date == null) { SetAngabenZumKindDatumToDefault(); }
      SetAngabenZumKindVorstellungKinderarztToDefault();
      SetAngabenZumKindVerlegungInNeonatologieToDefault();
      SetAngabenZumKindReifToDefault();
      SetAngabenZumKindKleinForDateToDefault();
      SetAngabenZumKindUebertragenToDefault();
      SetAngabenZumKindFingernaegelUeberragenToDefault();
      SetAngabenZumKindHautabschilferungToDefault();
      SetAngabenZumKindVernixToDefault();
      SetAngabenZumKindLangobehaarungToDefault();
      SetAngabenZumKindKopfumfangToDefault();
      SetAngabenZumKindKopfdurchmesserBipanetalisToDefault();
      SetAngabenZumKindSchulterumpfangToDefault();
      SetAngabenZumKindGeburtsgeschwulstToDefault();
      SetAngabenZumKindNabelschnurumringungToDefault();
      SetAngabenZumKindGeburtsverletzungToDefault();
      SetAngabenZumKindAngeboreneAnomalieToDefault();
      SetAngabenZumKindAugentropfenToDefault();
      SetAngabenZumKindVitaminKProphylaxeToDefault();
    }
    #endregion

    #region Rules
    protected override List<Rule> CreateRules()
    {
      List<Rule> ruleList = new List<Rule>();
      // A missing birth date passes; otherwise it must not be later than DateTime.Today, which is
      // today at 00:00. So today at 00:00 passes, while today at 10:00 is later and fails.
      ruleList.Add(new SimpleRule("AngabenZumKindGeburtsdatum", SR.DateCheck_Future,
        delegate ()
        {
          if (!AngabenZumKindGeburtsdatum.HasValue)
          {
            return true;
          }
          return (DateTime.Today >= AngabenZumKindGeburtsdatum.Value);
        }
      ));

      // Applies the same comparison with today at midnight to the inherited examination date.
      ruleList.Add(new SimpleRule("Date", SR.DateCheck_Future,
        delegate ()
        {
          if (!Date.HasValue)
          {
            return true;
          }
          return (DateTime.Today >= Date.Value);
        }
      ));
      return ruleList;
    }
    #endregion
  }
}
