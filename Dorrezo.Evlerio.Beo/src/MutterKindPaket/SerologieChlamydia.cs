/*
 * Holds a chlamydia serology result of a MutterpassDocument, stored as the text SR.Result_Positiv
 * or SR.Result_Negativ and also exposed as two bool views. The constructor starts the result as
 * negative. Every change of the result text asks the attached document, if there is one, to
 * refresh UebersichtChlamydien.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
  public class SerologieChlamydia : ExaminationBO, IHasBackReference
  {

    #region Member
    private MutterpassDocument _MutterpassBOInstanz;
    #endregion

    #region Constructor
    public SerologieChlamydia()
    {
        Date = DateTime.Today;
        ChlamydiaErgebnis = SR.Result_Negativ;
    }
    #endregion

    #region Properties BOKey
    #endregion

    #region Properties Non-BOKey

    /// <summary>
    /// Both bool views derive from the one text field: with the negative start, Pos reads false and
    /// Neg reads true, and any other text, including null, makes both false.
    /// </summary>
    public bool ChlamydiaErgebnisPos
    {
      get
      {
        return SR.Result_Positiv.Equals(ChlamydiaErgebnis);
      }
      set
      {
        // Setting Pos to false writes the negative text, and setting Neg to false writes the
        // positive one, so each assignment fully decides the result.
        ChlamydiaErgebnis = Convert.ToBoolean(value) ? SR.Result_Positiv : SR.Result_Negativ;
      }
    }

    public bool ChlamydiaErgebnisNeg
    {
      get
      {
        return SR.Result_Negativ.Equals(ChlamydiaErgebnis);
      }
      set
      {
        ChlamydiaErgebnis = Convert.ToBoolean(value) ? SR.Result_Negativ : SR.Result_Positiv;
      }
    }


    private string _ChlamydiaErgebnis;
    public string ChlamydiaErgebnis
    {
      get { return _ChlamydiaErgebnis; }
      set
      {
        _ChlamydiaErgebnis = value;
        NotifyChanged("ChlamydiaErgebnis");

        // The back reference stays null until SetBackReference is called, so the constructor's
        // initial assignment notifies only this object.
        if (GetBackReference() != null)
        {
          GetBackReference().NotifyChanged("UebersichtChlamydien");
        }
      }
    }

    private string _ChlamydiaMethode;
    public string ChlamydiaMethode
    {
      get { return _ChlamydiaMethode; }
      set
      {
        _ChlamydiaMethode = value;
        NotifyChanged("ChlamydiaMethode");
      }
    }

    private string _ChlamydiaProtokollNr;
    public string ChlamydiaProtokollNr
    {
      get { return _ChlamydiaProtokollNr; }
      set
      {
        _ChlamydiaProtokollNr = value;
        NotifyChanged("ChlamydiaProtokollNr");
      }
    }

    #endregion

    #region Teilobjekte
    #endregion

    #region IHasBackReference Members
    public MutterpassDocument GetBackReference()
    {
      return _MutterpassBOInstanz;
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
      // Requires a protocol number that is neither null nor empty, though whitespace alone passes;
      // the date rule accepts a missing date and rejects one after today.
      ruleList.Add(new SimpleRule("ChlamydiaProtokollNr", SR.OtherCheck_Missing,
        delegate ()
        {
          return (this.ChlamydiaProtokollNr != null && !this.ChlamydiaProtokollNr.Equals(String.Empty));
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
