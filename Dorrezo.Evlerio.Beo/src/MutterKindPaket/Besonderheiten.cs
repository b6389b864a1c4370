/*
 * Holds one special-examination entry of a MutterpassDocument: a result text with a comment, and a
 * date inherited from ExaminationBO that starts as today. Changing the result also tells the
 * owning document, once a back reference has been set, to refresh its UebersichtBesonderheiten
 * value. CompareTo lets entries be sorted by date.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
  public class Besonderheiten : ExaminationBO, IHasBackReference, IComparable<Besonderheiten>
  {

    #region Constructor
    public Besonderheiten()
    {
      Date = DateTime.Today;
    }
    #endregion

    #region Properties BOKey
    #endregion

    #region Properties Non-BOKey
    private string _BesonderheitenErgebnis;
    public string BesonderheitenErgebnis
    {
      get { return _BesonderheitenErgebnis; }
      set
      {
        _BesonderheitenErgebnis = value;
        NotifyChanged("BesonderheitenErgebnis");

        // The back reference is null until SetBackReference is called, so an entry edited before
        // it joins a document raises only its own change notice.
        if(_BackRef != null)
        {
          _BackRef.NotifyChanged("UebersichtBesonderheiten");
        }
      }
    }
    public string BesonderheitenErgebnisShort
    {
      get
      {
        // Matching is exact and case-sensitive. Any other text, including null, falls to the
        // default and yields an empty string, and each abbreviation ends in a space.
        switch (BesonderheitenErgebnis)
        {
          case "Amniozentese":
            return "Amni. ";
          case "Chorionzottenbiopsie":
            return "Chor. ";
          case "Nabelschnurpunktion":
            return "Nabel. ";
          default : return string.Empty;
        }
      }
    }

    private string _BesonderheitenErgebnisKommentar;
    public string BesonderheitenErgebnisKommentar
    {
      get { return _BesonderheitenErgebnisKommentar; }
      set
      {
        _BesonderheitenErgebnisKommentar = value;
        NotifyChanged("BesonderheitenErgebnisKommentar");
      }
    }
    #endregion

    #region Teilobjekte
    #endregion

    #region Rules
    protected override List<Rule> CreateRules()
    {
      List<Rule> ruleList = new List<Rule>();
      // Fails when the date lies after today; today itself and a missing date both pass.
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

    /// <summary>
    /// Sorts by date. Entries without a date sort before dated ones, and two undated entries
    /// compare as equal, so the order among them is not stable.
    /// </summary>
    public int CompareTo(Besonderheiten that)
    {
      // Wenn Datumswert gesetzt
      if (Date.HasValue && that.Date.HasValue)
      {
        return this.Date.Value.CompareTo(that.Date.Value);
      }
      else
      {
        // wenn kein Datum, nach oben stellen
        if (Date.HasValue == that.Date.HasValue)
        {
          return 0;
        }
        return Date.HasValue ? 1 : -1;
      }
    }

    #region IHasBackReference Members
    /// <summary>
    /// Owning document, set by SetBackReference and read by the result setter to forward change
    /// notices.
    /// </summary>
    MutterpassDocument _BackRef;
    public MutterpassDocument GetBackReference()
    {
      return this._BackRef;
    }

    public void SetBackReference(MutterpassDocument pMutterpass)
    {
      _BackRef = pMutterpass;
    }
    #endregion
  }
}
