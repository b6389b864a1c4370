using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
  /// <summary>
  /// Abrechnungsdaten eines Arztes
  /// </summary>
  [System.Serializable()]
  public class CareProviderAccounting
  {

    private AccountingAccess _AccountingAccess = null;
    private List<AbrechnungsInfo> _AbrechnungsInfos = new List<AbrechnungsInfo>();

    internal CareProviderAccounting()
    {
    }

    /// <summary>
    /// Liste der fix zugewiesenen Abrechnungsmöglichkeiten
    /// </summary>
    public List<AbrechnungsInfo> AbrechnungsInfos
    {
      get
      {
        return _AbrechnungsInfos;
      }
      set
      {
        // Replacing the list resets _AccountingAccess so the getter rebuilds it from the new list.
        _AbrechnungsInfos = value;
        _AccountingAccess = null;
      }
    }

    /// <summary>
    /// fügt eine neue Abrechnungsmöglichkeit hinzu
    /// </summary>
    /// <param name="item"></param>
    public void AddAbrechnungsInfo(AbrechnungsInfo item)
    {
      _AbrechnungsInfos.Add(item);
      // Clearing the cached access forces the getter to rebuild it from the updated list.
      _AccountingAccess = null;
    }

    /// <summary>
    /// löscht die Abrechnungsmöglichkeit
    /// hier ist abrechnungArt nicht der Artzt sonder die einrichtung
    /// </summary>
    /// <param name="data"></param>
    public void DeleteAbrechnungsInfo(AbrechnungsInfoData data)
    {
      // Only the first entry with a matching AbrechnungsArt is removed; the break is required
      // because removing inside foreach would otherwise throw on the next iteration.
      // CareProviderID and CostCenterID of data are ignored.
      foreach (AbrechnungsInfo item in _AbrechnungsInfos)
      {
        if (item.AbrechnungsArt == data.AbrechnungsArt)
        {
          _AbrechnungsInfos.Remove(item);
          break;
        }
      }
      _AccountingAccess = null;
    }

    /// <summary>
    /// Hilsfunktion die die fixen Abrechnungsmöglichkeiten in den Enum umwandelt
    /// </summary>
    public AccountingAccess AccountingAccess
    {
      get
      {
        // Built lazily on first read and reused until invalidated.
        if (_AccountingAccess == null)
          _AccountingAccess = new AccountingAccess(_AbrechnungsInfos);
        return _AccountingAccess;
      }
    }
  }
}
