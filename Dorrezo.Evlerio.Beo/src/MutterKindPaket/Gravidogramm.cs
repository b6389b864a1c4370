using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
  /// <summary>
  /// One visit of the Gravidogramm (examination status, urine findings, vaginal examination and
  /// the catalogue B risk numbers 27 to 52); the pregnancy week is derived from the last-period
  /// date held in the owning document.
  /// </summary>
  public class Gravidogramm : ExaminationBO, IHasBackReference
  {

    #region Member
    private short? _GravidogrammFundusstandCm;
    private short? _GravidogrammFundusstandQF;
    private short? _GravidogrammBlutdruckSystolisch;
    private short? _GravidogrammBlutdruckDiastolisch;
    private short? _GravidogrammMuttermundQuantitativ;
    private short? _GravidogrammSswCorrectedWeeks;
    private short? _GravidogrammSswCorrectedDays;
    private double? _GravidogrammGewicht;
    private double? _GravidogrammHbEry;
    private double? _GravidogrammCervixLaenge;
    private double? _GravidogrammVaginalerPh;
    private bool? _GravidogrammHerztoene;
    private bool? _GravidogrammKindsbewegung;
    private bool? _GravidogrammOedeme;
    private bool? _GravidogrammVarikosis;
    private bool _GravidogrammFundusstandInCm;
    private string _GravidogrammFundusstandBP;
    private string _GravidogrammKindslage;
    private string _GravidogrammEiweiss;
    private string _GravidogrammZucker;
    private string _GravidogrammNitrit;
    private string _GravidogrammBlut;
    private string _GravidogrammLeukozyten;
    private string _GravidogrammBeschreibungVaginaleUntersuchung;
    private string _GravidogrammStellung;
    private string _GravidogrammCervixKonsistenz;
    private string _GravidogrammMuttermundQualtitativ;
    private string _GravidogrammSonstigesTherapieMassnahmen;
    private bool? _GravidogrammBehandlungAllgemeinerkrankungen;
    private bool? _GravidogrammDauermedikation;
    private bool? _GravidogrammAbusus;
    private bool? _GravidogrammBesonderePsychologischeBelastung;
    private bool? _GravidogrammBesondereSozialeBelastung;
    private bool? _GravidogrammBlutungVor28Ssw;
    private bool? _GravidogrammBlutungNach28Ssw;
    private bool? _GravidogrammPlacentePraevia;
    private bool? _GravidogrammMehrlingsSchwangerschaft;
    private bool? _GravidogrammHydramnion;
    private bool? _GravidogrammOligohydramnie;
    private bool? _GravidogrammTerminunklarheit;
    private bool? _GravidogrammPlacentaInsuffizenz;
    private bool? _GravidogrammIsthmozervikaleInsuffizenz;
    private bool? _GravidogrammVorzeitigeWehentaetigkeit;
    private bool? _GravidogrammAnaemie;
    private bool? _GravidogrammHarnwegsinfektion;
    private bool? _GravidogrammIndirekterCoombstest;
    private bool? _GravidogrammRisikoAusAnderenSerologischenBefunden;
    private bool? _GravidogrammHypertonie;
    private bool? _GravidogrammEiweissauscheidung;
    private bool? _GravidogrammMittelgradigeOedeme;
    private bool? _GravidogrammHypotonie;
    private bool? _GravidogrammGestationsdiabetes;
    private bool? _GravidogrammEinstellungsanomalie;
    private bool? _GravidogrammAndereBesonderheiten;
    private string _GravidogrammBehandlungAllgemeinerkrankungenArt;
    private string _GravidogrammAndereBesonderheitenArt;
    private MutterpassDocument _MutterpassBOInstanz;
    #endregion

    #region Constructor
    public Gravidogramm()
    {
      Date = DateTime.Today;
    }
    #endregion

    #region Properties Non-BOKey

    public short? GravidogrammFundusstandCm
    {
      get { return _GravidogrammFundusstandCm; }
      set
      {
        _GravidogrammFundusstandCm = value;
        NotifyChanged("GravidogrammFundusstandCm");
      }
    }

    public short? GravidogrammFundusstandQF
    {
      get { return _GravidogrammFundusstandQF; }
      set
      {
        _GravidogrammFundusstandQF = value;
        NotifyChanged("GravidogrammFundusstandQF");
      }
    }

    public short? GravidogrammBlutdruckSystolisch
    {
      get { return _GravidogrammBlutdruckSystolisch; }
      set
      {
        _GravidogrammBlutdruckSystolisch = value;
        NotifyChanged("GravidogrammBlutdruckSystolisch");
      }
    }

    public short? GravidogrammBlutdruckDiastolisch
    {
      get { return _GravidogrammBlutdruckDiastolisch; }
      set
      {
        _GravidogrammBlutdruckDiastolisch = value;
        NotifyChanged("GravidogrammBlutdruckDiastolisch");
      }
    }

    public short? GravidogrammMuttermundQuantitativ
    {
      get { return _GravidogrammMuttermundQuantitativ; }
      set
      {
        _GravidogrammMuttermundQuantitativ = value;
        NotifyChanged("GravidogrammMuttermundQuantitativ");
      }
    }

    public short? GravidogrammSswCorrectedWeeks
    {
      get { return _GravidogrammSswCorrectedWeeks; }
      set
      {
        _GravidogrammSswCorrectedWeeks = value;
        NotifyChanged("GravidogrammSswCorrectedWeeks");
        NotifyChanged("GravidogrammSswCorrectedAsString");
      }
    }

    public short? GravidogrammSswCorrectedDays
    {
      get { return _GravidogrammSswCorrectedDays; }
      set
      {
        _GravidogrammSswCorrectedDays = value;
        NotifyChanged("GravidogrammSswCorrectedDays");
        NotifyChanged("GravidogrammSswCorrectedAsString");
      }
    }

    public double? GravidogrammGewicht
    {
      get { return _GravidogrammGewicht; }
      set
      {
        _GravidogrammGewicht = value;
        NotifyChanged("GravidogrammGewicht");
      }
    }

    public double? GravidogrammHbEry
    {
      get { return _GravidogrammHbEry; }
      set
      {
        _GravidogrammHbEry = value;
        NotifyChanged("GravidogrammHbEry");
      }
    }

    public double? GravidogrammCervixLaenge
    {
      get { return _GravidogrammCervixLaenge; }
      set
      {
        _GravidogrammCervixLaenge = value;
        NotifyChanged("GravidogrammCervixLaenge");
      }
    }

    public double? GravidogrammVaginalerPh
    {
      get { return _GravidogrammVaginalerPh; }
      set
      {
        _GravidogrammVaginalerPh = value;
        NotifyChanged("GravidogrammVaginalerPh");
      }
    }

    public bool? GravidogrammHerztoene
    {
      get { return _GravidogrammHerztoene; }
      set
      {
        _GravidogrammHerztoene = value;
        NotifyChanged("GravidogrammHerztoene");
      }
    }

    public bool? GravidogrammKindsbewegung
    {
      get { return _GravidogrammKindsbewegung; }
      set
      {
        _GravidogrammKindsbewegung = value;
        NotifyChanged("GravidogrammKindsbewegung");
      }
    }

    public bool? GravidogrammOedeme
    {
      get { return _GravidogrammOedeme; }
      set
      {
        _GravidogrammOedeme = value;
        NotifyChanged("GravidogrammOedeme");
      }
    }

    public bool? GravidogrammVarikosis
    {
      get { return _GravidogrammVarikosis; }
      set
      {
        _GravidogrammVarikosis = value;
        NotifyChanged("GravidogrammVarikosis");
      }
    }

    public bool GravidogrammFundusstandInCm
    {
      get { return _GravidogrammFundusstandInCm; }
      set
      {
        _GravidogrammFundusstandInCm = value;
        NotifyChanged("GravidogrammFundusstandInCm");
      }
    }

    public string GravidogrammFundusstandBP
    {
      get { return _GravidogrammFundusstandBP; }
      set
      {
        _GravidogrammFundusstandBP = value;
        NotifyChanged("GravidogrammFundusstandBP");
      }
    }

    public string GravidogrammKindslage
    {
      get { return _GravidogrammKindslage; }
      set
      {
        _GravidogrammKindslage = value;
        NotifyChanged("GravidogrammKindslage");
        NotifyChanged("GravidogrammKindslageShort");
      }
    }

    public string GravidogrammEiweiss
    {
      get { return _GravidogrammEiweiss; }
      set
      {
        _GravidogrammEiweiss = value;
        NotifyChanged("GravidogrammEiweiss");
      }
    }

    public string GravidogrammZucker
    {
      get { return _GravidogrammZucker; }
      set
      {
        _GravidogrammZucker = value;
        NotifyChanged("GravidogrammZucker");
      }
    }

    public string GravidogrammNitrit
    {
      get { return _GravidogrammNitrit; }
      set
      {
        _GravidogrammNitrit = value;
        NotifyChanged("GravidogrammNitrit");
      }
    }

    public string GravidogrammBlut
    {
      get { return _GravidogrammBlut; }
      set
      {
        _GravidogrammBlut = value;
        NotifyChanged("GravidogrammBlut");
      }
    }

    public string GravidogrammLeukozyten
    {
      get { return _GravidogrammLeukozyten; }
      set
      {
        _GravidogrammLeukozyten = value;
        NotifyChanged("GravidogrammLeukozyten");
      }
    }

    public string GravidogrammBeschreibungVaginaleUntersuchung
    {
      get { return _GravidogrammBeschreibungVaginaleUntersuchung; }
      set
      {
        _GravidogrammBeschreibungVaginaleUntersuchung = value;
        NotifyChanged("GravidogrammBeschreibungVaginaleUntersuchung");
      }
    }

    public string GravidogrammStellung
    {
      get { return _GravidogrammStellung; }
      set
      {
        _GravidogrammStellung = value;
        NotifyChanged("GravidogrammStellung");
      }
    }

    public string GravidogrammCervixKonsistenz
    {
      get { return _GravidogrammCervixKonsistenz; }
      set
      {
        _GravidogrammCervixKonsistenz = value;
        NotifyChanged("GravidogrammCervixKonsistenz");
      }
    }

    public string GravidogrammMuttermundQualtitativ
    {
      get { return _GravidogrammMuttermundQualtitativ; }
      set
      {
        _GravidogrammMuttermundQualtitativ = value;
        NotifyChanged("GravidogrammMuttermundQualtitativ");
      }
    }

    public string GravidogrammSonstigesTherapieMassnahmen
    {
      get { return _GravidogrammSonstigesTherapieMassnahmen; }
      set
      {
        _GravidogrammSonstigesTherapieMassnahmen = value;
        NotifyChanged("GravidogrammSonstigesTherapieMassnahmen");
      }
    }

    public bool? GravidogrammBehandlungAllgemeinerkrankungen
    {
      get { return _GravidogrammBehandlungAllgemeinerkrankungen; }
      set
      {
        _GravidogrammBehandlungAllgemeinerkrankungen = value;
        NotifyChanged("GravidogrammBehandlungAllgemeinerkrankungen");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammDauermedikation
    {
      get { return _GravidogrammDauermedikation; }
      set
      {
        _GravidogrammDauermedikation = value;
        NotifyChanged("GravidogrammDauermedikation");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammAbusus
    {
      get { return _GravidogrammAbusus; }
      set
      {
        _GravidogrammAbusus = value;
        NotifyChanged("GravidogrammAbusus");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammBesonderePsychologischeBelastung
    {
      get { return _GravidogrammBesonderePsychologischeBelastung; }
      set
      {
        _GravidogrammBesonderePsychologischeBelastung = value;
        NotifyChanged("GravidogrammBesonderePsychologischeBelastung");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammBesondereSozialeBelastung
    {
      get { return _GravidogrammBesondereSozialeBelastung; }
      set
      {
        _GravidogrammBesondereSozialeBelastung = value;
        NotifyChanged("GravidogrammBesondereSozialeBelastung");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammBlutungVor28Ssw
    {
      get { return _GravidogrammBlutungVor28Ssw; }
      set
      {
        _GravidogrammBlutungVor28Ssw = value;
        NotifyChanged("GravidogrammBlutungVor28Ssw");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammBlutungNach28Ssw
    {
      get { return _GravidogrammBlutungNach28Ssw; }
      set
      {
        _GravidogrammBlutungNach28Ssw = value;
        NotifyChanged("GravidogrammBlutungNach28Ssw");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammPlacentePraevia
    {
      get { return _GravidogrammPlacentePraevia; }
      set
      {
        _GravidogrammPlacentePraevia = value;
        NotifyChanged("GravidogrammPlacentePraevia");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammMehrlingsSchwangerschaft
    {
      get { return _GravidogrammMehrlingsSchwangerschaft; }
      set
      {
        _GravidogrammMehrlingsSchwangerschaft = value;
        NotifyChanged("GravidogrammMehrlingsSchwangerschaft");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammHydramnion
    {
      get { return _GravidogrammHydramnion; }
      set
      {
        _GravidogrammHydramnion = value;
        NotifyChanged("GravidogrammHydramnion");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammOligohydramnie
    {
      get { return _GravidogrammOligohydramnie; }
      set
      {
        _GravidogrammOligohydramnie = value;
        NotifyChanged("GravidogrammOligohydramnie");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammTerminunklarheit
    {
      get { return _GravidogrammTerminunklarheit; }
      set
      {
        _GravidogrammTerminunklarheit = value;
        NotifyChanged("GravidogrammTerminunklarheit");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammPlacentaInsuffizenz
    {
      get { return _GravidogrammPlacentaInsuffizenz; }
      set
      {
        _GravidogrammPlacentaInsuffizenz = value;
        NotifyChanged("GravidogrammPlacentaInsuffizenz");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammIsthmozervikaleInsuffizenz
    {
      get { return _GravidogrammIsthmozervikaleInsuffizenz; }
      set
      {
        _GravidogrammIsthmozervikaleInsuffizenz = value;
        NotifyChanged("GravidogrammIsthmozervikaleInsuffizenz");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammVorzeitigeWehentaetigkeit
    {
      get { return _GravidogrammVorzeitigeWehentaetigkeit; }
      set
      {
        _GravidogrammVorzeitigeWehentaetigkeit = value;
        NotifyChanged("GravidogrammVorzeitigeWehentaetigkeit");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammAnaemie
    {
      get { return _GravidogrammAnaemie; }
      set
      {
        _GravidogrammAnaemie = value;
        NotifyChanged("GravidogrammAnaemie");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammHarnwegsinfektion
    {
      get { return _GravidogrammHarnwegsinfektion; }
      set
      {
        _GravidogrammHarnwegsinfektion = value;
        NotifyChanged("GravidogrammHarnwegsinfektion");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammIndirekterCoombstest
    {
      get { return _GravidogrammIndirekterCoombstest; }
      set
      {
        _GravidogrammIndirekterCoombstest = value;
        NotifyChanged("GravidogrammIndirekterCoombstest");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammRisikoAusAnderenSerologischenBefunden
    {
      get { return _GravidogrammRisikoAusAnderenSerologischenBefunden; }
      set
      {
        _GravidogrammRisikoAusAnderenSerologischenBefunden = value;
        NotifyChanged("GravidogrammRisikoAusAnderenSerologischenBefunden");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammHypertonie
    {
      get { return _GravidogrammHypertonie; }
      set
      {
        _GravidogrammHypertonie = value;
        NotifyChanged("GravidogrammHypertonie");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammEiweissauscheidung
    {
      get { return _GravidogrammEiweissauscheidung; }
      set
      {
        _GravidogrammEiweissauscheidung = value;
        NotifyChanged("GravidogrammEiweissauscheidung");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammMittelgradigeOedeme
    {
      get { return _GravidogrammMittelgradigeOedeme; }
      set
      {
        _GravidogrammMittelgradigeOedeme = value;
        NotifyChanged("GravidogrammMittelgradigeOedeme");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammHypotonie
    {
      get { return _GravidogrammHypotonie; }
      set
      {
        _GravidogrammHypotonie = value;
        NotifyChanged("GravidogrammHypotonie");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammGestationsdiabetes
    {
      get { return _GravidogrammGestationsdiabetes; }
      set
      {
        _GravidogrammGestationsdiabetes = value;
        NotifyChanged("GravidogrammGestationsdiabetes");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammEinstellungsanomalie
    {
      get { return _GravidogrammEinstellungsanomalie; }
      set
      {
        _GravidogrammEinstellungsanomalie = value;
        NotifyChanged("GravidogrammEinstellungsanomalie");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public bool? GravidogrammAndereBesonderheiten
    {
      get { return _GravidogrammAndereBesonderheiten; }
      set
      {
        _GravidogrammAndereBesonderheiten = value;
        NotifyChanged("GravidogrammAndereBesonderheiten");
        NotifyChanged("GravidogrammRisikonummern");
      }
    }

    public string GravidogrammBehandlungAllgemeinerkrankungenArt
    {
      get { return _GravidogrammBehandlungAllgemeinerkrankungenArt; }
      set
      {
        _GravidogrammBehandlungAllgemeinerkrankungenArt = value;
        NotifyChanged("GravidogrammBehandlungAllgemeinerkrankungenArt");
      }
    }

    public string GravidogrammAndereBesonderheitenArt
    {
      get { return _GravidogrammAndereBesonderheitenArt; }
      set
      {
        _GravidogrammAndereBesonderheitenArt = value;
        NotifyChanged("GravidogrammAndereBesonderheitenArt");
      }
    }

    /// <summary>
    /// Pregnancy age in days at this visit, from the last-period date of the owning document;
    /// null while the back reference, the date determination, the last-period date or the visit
    /// date is missing.
    /// </summary>
    public Int16? GravidogrammSsw
    {
      get
      {
        if (this.GetBackReference() != null && this.GetBackReference().TerminbestimmungInstance != null)
        {
          if (this.GetBackReference().TerminbestimmungInstance.TerminLetztePeriode != null && this.Date != null)
          {
            return TerminUtil.CalculateSSW(this.GetBackReference().TerminbestimmungInstance.TerminLetztePeriode.Value, this.Date.Value);
          }
        }
        return null;
      }
    }

    /// <summary>
    /// The pregnancy week shown for this visit, as "weeks/days"; the owning date determination
    /// raises its change when the last-period date changes.
    /// </summary>
    public string GravidogrammSchwangerschaftswoche
    {
      get { return GravidogrammSswAsString; }
    }

    /// <summary>
    /// GravidogrammSsw as "weeks/days", e.g. 87 days give "12/3"; empty without a visit date.
    /// </summary>
    public string GravidogrammSswAsString
    {
      get
      {
        if (this.Date == null)
        {
          return string.Empty;
        }
        string ssw = "0";
        string sTage = "0";
        if (GravidogrammSsw != null)
        {
          ssw = Convert.ToString(GravidogrammSsw / 7);
          sTage = Convert.ToString(TerminUtil.CalculateRemainingDays((int)GravidogrammSsw.Value));
        }
        return ssw + "/" + sTage;
      }
    }

    /// <summary>
    /// The corrected week as "weeks/days"; null when both parts are empty, a missing part shows 0.
    /// </summary>
    public string GravidogrammSswCorrectedAsString
    {
      get
      {
        if (GravidogrammSswCorrectedWeeks != null || GravidogrammSswCorrectedDays != null)
        {
          string ssw = GravidogrammSswCorrectedWeeks != null ? GravidogrammSswCorrectedWeeks.ToString() : "0";
          string sTage = GravidogrammSswCorrectedDays != null ? GravidogrammSswCorrectedDays.ToString() : "0";
          return ssw + "/" + sTage;
        }
        return null;
      }
    }

    /// <summary>
    /// Short form of the fetal lie for the summary row: "SL", "BEL", "QL", "SchrL"; other text is
    /// shown as it is.
    /// </summary>
    public string GravidogrammKindslageShort
    {
      get
      {
        switch (GravidogrammKindslage)
        {
          case "Schädellage": return "SL";
          case "Beckenendlage": return "BEL";
          case "Querlage": return "QL";
          case "Schräglage": return "SchrL";
          default: return GravidogrammKindslage;
        }
      }
    }

    /// <summary>
    /// The catalogue B risk numbers (27 to 52) ticked for this visit, comma separated.
    /// </summary>
    public string GravidogrammRisikonummern
    {
      get
      {
        List<int> numbers = new List<int>();
        if (_GravidogrammBehandlungAllgemeinerkrankungen == true) numbers.Add(27);
        if (_GravidogrammDauermedikation == true) numbers.Add(28);
        if (_GravidogrammAbusus == true) numbers.Add(29);
        if (_GravidogrammBesonderePsychologischeBelastung == true) numbers.Add(30);
        if (_GravidogrammBesondereSozialeBelastung == true) numbers.Add(31);
        if (_GravidogrammBlutungVor28Ssw == true) numbers.Add(32);
        if (_GravidogrammBlutungNach28Ssw == true) numbers.Add(33);
        if (_GravidogrammPlacentePraevia == true) numbers.Add(34);
        if (_GravidogrammMehrlingsSchwangerschaft == true) numbers.Add(35);
        if (_GravidogrammHydramnion == true) numbers.Add(36);
        if (_GravidogrammOligohydramnie == true) numbers.Add(37);
        if (_GravidogrammTerminunklarheit == true) numbers.Add(38);
        if (_GravidogrammPlacentaInsuffizenz == true) numbers.Add(39);
        if (_GravidogrammIsthmozervikaleInsuffizenz == true) numbers.Add(40);
        if (_GravidogrammVorzeitigeWehentaetigkeit == true) numbers.Add(41);
        if (_GravidogrammAnaemie == true) numbers.Add(42);
        if (_GravidogrammHarnwegsinfektion == true) numbers.Add(43);
        if (_GravidogrammIndirekterCoombstest == true) numbers.Add(44);
        if (_GravidogrammRisikoAusAnderenSerologischenBefunden == true) numbers.Add(45);
        if (_GravidogrammHypertonie == true) numbers.Add(46);
        if (_GravidogrammEiweissauscheidung == true) numbers.Add(47);
        if (_GravidogrammMittelgradigeOedeme == true) numbers.Add(48);
        if (_GravidogrammHypotonie == true) numbers.Add(49);
        if (_GravidogrammGestationsdiabetes == true) numbers.Add(50);
        if (_GravidogrammEinstellungsanomalie == true) numbers.Add(51);
        if (_GravidogrammAndereBesonderheiten == true) numbers.Add(52);
        return string.Join(", ", numbers);
      }
    }

    #endregion

    #region SSW corrected

    /// <summary>
    /// The corrected pregnancy age in days for the CDA; null when neither weeks nor days are set.
    /// </summary>
    public int? GetGravidogrammSswCorrectedCdaValue()
    {
      if (GravidogrammSswCorrectedWeeks != null && GravidogrammSswCorrectedDays != null)
      {
        return GravidogrammSswCorrectedWeeks.Value * 7 + GravidogrammSswCorrectedDays.Value;
      }
      else if (GravidogrammSswCorrectedWeeks != null)
      {
        return GravidogrammSswCorrectedWeeks.Value * 7;
      }
      else if (GravidogrammSswCorrectedDays != null)
      {
        return (int)GravidogrammSswCorrectedDays.Value;
      }
      return null;
    }

    /// <summary>
    /// Sets the corrected week from a CDA value in days; a null value leaves both parts as they
    /// are.
    /// </summary>
    public void SetGravidogrammSswCorrectedFromCdaValue(decimal? v)
    {
      if (v.HasValue)
      {
        this.GravidogrammSswCorrectedWeeks = Convert.ToInt16(TerminUtil.CalculateWeeks(v));
        this.GravidogrammSswCorrectedDays = Convert.ToInt16(TerminUtil.CalculateRemainingDays(v));
      }
    }

    #endregion

    #region Defaults

    /// <summary>
    /// "alle O.B.": heart sounds and fetal movement present, no oedema or varicosis, urine
    /// findings negative and the vaginal examination without findings.
    /// </summary>
    public void SetGravidogrammBODefaults()
    {
      GravidogrammHerztoene = true;
      GravidogrammKindsbewegung = true;
      GravidogrammOedeme = false;
      GravidogrammVarikosis = false;
      GravidogrammEiweiss = "negativ";
      GravidogrammZucker = "negativ";
      GravidogrammNitrit = "negativ";
      GravidogrammBlut = "negativ";
      GravidogrammLeukozyten = "negativ";
      GravidogrammBeschreibungVaginaleUntersuchung = "ohne Befund";
    }

    #endregion

    #region IHasBackReference Members
    public MutterpassDocument GetBackReference()
    {
      return this._MutterpassBOInstanz;
    }

    public void SetBackReference(MutterpassDocument pMutterpass)
    {
      _MutterpassBOInstanz = pMutterpass;
    }
    #endregion
  }
}
