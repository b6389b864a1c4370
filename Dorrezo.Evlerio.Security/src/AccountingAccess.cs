using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
  /// <summary>
  /// beschriebt welcher Zugriff auf eine KostenStelle bezüglich der Abrechnungsarten
  /// besteht
  /// </summary>
  [System.Serializable()]
  public class AccountingAccess
  {
    private AccountingSet _AccountingRights;

    /// <summary>
    /// static default Zugriff
    /// </summary>
    public static AccountingAccess NoAccountingRights = new AccountingAccess();

    private AccountingAccess()
    {
    }

    /// <summary>
    /// hilfsKonstruktor
    /// </summary>
    /// <param name="data"></param>
    internal AccountingAccess(CostCenterUserRelationData data)
    {
      // Each granted flag is ORed in independently, so the result is the union of the relation's
      // rights; with none set the value stays empty and every check returns false.
      if (data.ZugriffGesetzlich) this._AccountingRights |= AccountingSet.Gesetzlich;
      if (data.ZugriffPrivat) this._AccountingRights |= AccountingSet.Privat;
      if (data.ZugriffIGEL) this._AccountingRights |= AccountingSet.IGEL;
      if (data.ZugriffBG) this._AccountingRights |= AccountingSet.BG;
      if (data.ZugriffIV) this._AccountingRights |= AccountingSet.IV;
    }


    /// <summary>
    /// hilfsKonstruktor
    /// </summary>
    /// <param name="data"></param>
    internal AccountingAccess(List<AbrechnungsInfo> data)
    {
      // Duplicate infos for the same mode just set the same bit again; modes not listed in the
      // switch, such as Unknown, add no right.
      foreach (AbrechnungsInfo info in data)
      {
        switch (info.AbrechnungsArt)
        {
        case AccountingMode.Gesetzlich:
          this._AccountingRights |= AccountingSet.Gesetzlich;
          break;
        case AccountingMode.Privat:
          this._AccountingRights |= AccountingSet.Privat;
          break;
        case AccountingMode.IGEL:
          {
            this._AccountingRights |= AccountingSet.IGEL;
            break;
          }
        case AccountingMode.BG:
          this._AccountingRights |= AccountingSet.BG;
          break;
        case AccountingMode.IV:
          this._AccountingRights |= AccountingSet.IV;
          break;
        }
      }
    }


    /// <summary>
    /// prüft ob der Zugriff auf eine bestimmte Abrechnungsart besteht.<br />
    /// Ist mode ein Wert der nicht in den Grenzen der einzelnen Werte von AccountingMode
    /// liegt wird immer false zurückgegeben
    /// </summary>
    /// <param name="mode"></param>
    /// <returns></returns>
    public bool HasRightFor(AccountingMode mode)
    {
      switch (mode)
      {
      // All is true only when every one of the five bits is set, not when any one is.
      case AccountingMode.All:
        return this.HatZugriffAufAlles;
      case AccountingMode.Gesetzlich:
        return this.HatZugriffGesetzlich;
      case AccountingMode.Privat:
        return this.HatZugriffPrivat;
      case AccountingMode.IGEL:
        return this.HatZugriffIGEL;
      case AccountingMode.BG:
        return this.HatZugriffBG;
      case AccountingMode.IV:
        return this.HatZugriffIV;
      // Values outside the handled modes, including Unknown, always yield false.
      default:
        return false;
      }
    }

    /// <summary>
    /// Zugriff auf die KostenStelle für Gesetzlich Kasse
    /// </summary>
    public bool HatZugriffGesetzlich
    {
      get
      {
        return (_AccountingRights & AccountingSet.Gesetzlich) == AccountingSet.Gesetzlich;
      }
    }

    /// <summary>
    /// Zugriff auf die KostenStelle für Private Kasse
    /// </summary>
    public bool HatZugriffPrivat
    {
      get
      {
        return (_AccountingRights & AccountingSet.Privat) == AccountingSet.Privat;
      }
    }

    /// <summary>
    /// Zugriff auf die KostenStelle für IGEL
    /// </summary>
    public bool HatZugriffIGEL
    {
      get
      {
        return (_AccountingRights & AccountingSet.IGEL) == AccountingSet.IGEL;
      }
    }
    /// <summary>
    /// Zugriff auf die KostenStelle für BG
    /// </summary>
    public bool HatZugriffBG
    {
      get
      {
        return (_AccountingRights & AccountingSet.BG) == AccountingSet.BG;
      }
    }
    /// <summary>
    /// Zugriff auf die KostenStelle für IV
    /// </summary>
    public bool HatZugriffIV
    {
      get
      {
        return (_AccountingRights & AccountingSet.IV) == AccountingSet.IV;
      }
    }

    /// <summary>
    ///indicates if all accounting arts are allowed
    ///</summary>
    public bool HatZugriffAufAlles
    {
      get
      {
        // This is an exact equality, so any extra bit beyond the five would make it false even
        // though each single right is present.
        return _AccountingRights == (AccountingSet.Gesetzlich | AccountingSet.Privat
                                     | AccountingSet.BG | AccountingSet.IV | AccountingSet.IGEL);
      }
    }

    /// <summary>
    /// Alle rechte in einer Zahl
    /// </summary>
    public AccountingSet AccountingRights
    {
      get
      {
        return _AccountingRights;
      }
    }

  }
}
