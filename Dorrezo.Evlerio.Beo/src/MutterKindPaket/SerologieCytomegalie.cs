/*
 * Holds cytomegalovirus serology: an overall result, IgG and IgM values each with a comment, a
 * protocol number, and the inherited Date, which starts as today. Clearing an IgG or IgM value
 * also clears its comment. The rules require a protocol number and reject a date after today.
 * Unlike the other records, it keeps no back reference to a document.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
  public class SerologieCytomegalie : ExaminationBO
  {

    #region Constructor
    public SerologieCytomegalie()
    {
        Date = DateTime.Today;
    }
    #endregion

    #region Properties BOKey
    #endregion

    #region Properties Non-BOKey

    private string _CytomegalieVirusErgebnis;
    public string CytomegalieVirusErgebnis
    {
      get { return _CytomegalieVirusErgebnis; }
      set
      {
        _CytomegalieVirusErgebnis = value;
        NotifyChanged("CytomegalieVirusErgebnis");
      }
    }

    private string _CytomegalieVirusIgg;
    public string CytomegalieVirusIgg
    {
      get { return _CytomegalieVirusIgg; }
      set
      {
        _CytomegalieVirusIgg = value;
        // Clearing IgG to null or an empty string also sets its comment to null through the
        // property, so the comment's change notice fires before the IgG one; a non-empty value
        // leaves the comment as it is.
        if (string.IsNullOrEmpty(_CytomegalieVirusIgg))
        {
          CytomegalieVirusIggKommentar = null;
        }
        NotifyChanged("CytomegalieVirusIgg");
      }
    }

    private string _CytomegalieVirusIggKommentar;
    public string CytomegalieVirusIggKommentar
    {
      get { return _CytomegalieVirusIggKommentar; }
      set
      {
        _CytomegalieVirusIggKommentar = value;
        NotifyChanged("CytomegalieVirusIggKommentar");
      }
    }

    private string _CytomegalieVirusIgm;
    public string CytomegalieVirusIgm
    {
      get { return _CytomegalieVirusIgm; }
      set
      {
        _CytomegalieVirusIgm = value;
        // The same clearing rule as for IgG applies: an empty IgM drops its comment.
        if (string.IsNullOrEmpty(_CytomegalieVirusIgm))
        {
          CytomegalieVirusIgmKommentar = null;
        }
        NotifyChanged("CytomegalieVirusIgm");
      }
    }

    private string _CytomegalieVirusIgmKommentar;
    public string CytomegalieVirusIgmKommentar
    {
      get { return _CytomegalieVirusIgmKommentar; }
      set
      {
        _CytomegalieVirusIgmKommentar = value;
        NotifyChanged("CytomegalieVirusIgmKommentar");
      }
    }

    private string _CytomegalieVirusProtokollNr;
    public string CytomegalieVirusProtokollNr
    {
      get { return _CytomegalieVirusProtokollNr; }
      set
      {
        _CytomegalieVirusProtokollNr = value;
        NotifyChanged("CytomegalieVirusProtokollNr");
      }
    }
    #endregion

    #region Teilobjekte
    #endregion

    #region Rules
    protected override List<Rule> CreateRules()
    {
      List<Rule> ruleList = new List<Rule>();
      // The protocol number must be non-null and non-empty, so a single space passes; for the
      // date, today passes and so does a missing date.
      ruleList.Add(new SimpleRule("CytomegalieVirusProtokollNr", SR.OtherCheck_Missing,
        delegate ()
        {
          return (this.CytomegalieVirusProtokollNr != null && !this.CytomegalieVirusProtokollNr.Equals(String.Empty));
        }
      ));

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
