/*
 * Holds one CTG record of a MutterpassDocument, with assessment, indication and contraction fields
 * that each raise a change notice when set. The computed week values reach through the back
 * reference to the document's TerminbestimmungInstance and combine its TerminLetztePeriode with
 * this record's Date via TerminUtil. They stay null until SetBackReference has attached a document
 * that has that date. The date rule allows a small margin into the future.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
  public class Cardiotokographie : ExaminationBO, IHasBackReference
  {

    #region Member
    private String _CtgBeurteilung;
    private String _CtgIndikation;
    private String _CtgIndikationText;
    private Boolean? _CtgWehen;
    private MutterpassDocument _MutterpassBOInstanz;
    #endregion

    #region Constructor
    public Cardiotokographie()
    {
      Date = DateTime.Today;
    }
    #endregion

    #region Properties BOKey
    #endregion

    #region Properties Non-BOKey

    public String CtgBeurteilung
    {
      get { return _CtgBeurteilung; }
      set
      {
        _CtgBeurteilung = value;
        NotifyChanged("CtgBeurteilung");
      }
    }

    public String CtgIndikation
    {
      get { return _CtgIndikation; }
      set
      {
        _CtgIndikation = value;
        NotifyChanged("CtgIndikation");
      }
    }

    public String CtgIndikationText
    {
      get { return _CtgIndikationText; }
      set
      {
        _CtgIndikationText = value;
        NotifyChanged("CtgIndikationText");
      }
    }

    public Boolean? CtgWehen
    {
      get { return _CtgWehen; }
      set
      {
        _CtgWehen = value;
        NotifyChanged("CtgWehen");
      }
    }

    public Int16? CtgRechnerischeSsw
    {
      get
      {
        // Each link of the chain is checked in turn, so a missing document, date-determination
        // object, period date or own Date yields null instead of an exception.
        if (this.GetBackReference() != null)
        {
          if (this.GetBackReference().TerminbestimmungInstance != null)
          {
            if (this.GetBackReference().TerminbestimmungInstance.TerminLetztePeriode != null && this.Date != null)
            {
              return TerminUtil.CalculateSSW(this.GetBackReference().TerminbestimmungInstance.TerminLetztePeriode.Value, this.Date.Value);
            }
          }
        }
        return null;
      }
    }
    public Int16? CtgRechnerischeSswInWeeks
    {
      get
      {
        if (this.GetBackReference() != null)
        {
          if (this.GetBackReference().TerminbestimmungInstance != null)
          {
            if (this.GetBackReference().TerminbestimmungInstance.TerminLetztePeriode != null && this.Date != null)
            {
              return TerminUtil.CalculateSSWinWeeks(this.GetBackReference().TerminbestimmungInstance.TerminLetztePeriode.Value, this.Date.Value);
            }
          }
        }
        return null;
      }
    }

    public string RechnerischeSswInWochenUndTagen
    {
      get
      {
        // Both parts start as "0", so with no computed value the result is "0/0".
        string missingValue = "0";
        string remainingDays = "0";
        if (this.CtgRechnerischeSsw != null)
        {
          // Int16? divided by 7 is integer division, so a value of 45 gives "6" before the slash;
          // the part after it comes from TerminUtil.CalculateRemainingDays.
          missingValue = Convert.ToString(this.CtgRechnerischeSsw / 7);
          remainingDays = Convert.ToString(TerminUtil.CalculateRemainingDays(this.CtgRechnerischeSsw.Value));
        }
        return missingValue + @"/" + remainingDays;
      }
    }

    public String CtgIndikationOut
    {
      get
      {
        // The indication gets a trailing semicolon only when present, so "A" plus "B" gives "A;B",
        // "A" alone gives "A;" and "B" alone gives "B".
        string output = string.Empty;
        if (!string.IsNullOrEmpty(CtgIndikation))
        {
          output = this.CtgIndikation + ";";
        }
        if (!string.IsNullOrEmpty(CtgIndikationText))
        {
          output = output + CtgIndikationText;
        }
        return output;
      }    
    }

    #endregion

    #region Teilobjekte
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

    #region Rules
    protected override List<Rule> CreateRules()
    {
      List<Rule> ruleList = new List<Rule>();

      ruleList.Add(new SimpleRule("Date", SR.DateCheck_Future,
        delegate ()
        {
          if (!Date.HasValue)
          {
            return true;
          }
          // This check uses the current time plus half an hour, so a CTG timestamp up to 30
          // minutes ahead of the clock still passes; a missing date passes too.
          return (DateTime.Now.AddHours(0.5) >= Date.Value);
        }
      ));
      return ruleList;
    }
    #endregion
  }
}
