using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

#pragma warning disable 1591, 1587

namespace Dorrezo.Evlerio.Dal.Leistungsvergabe
{
  /// <summary>
  /// Database-Calls auf die Datenbank für die Datenhaltung der Leistungsketten
  /// </summary>
  public class DataAccessLeistungskette
  {
    #region fields

    private DbContext _Context;

    private const string _ProcGetLeistungsketteById = "BEZIF_GetLeistungsketteById";
    private const string _ProcInsertLeistungskette = "BEZIF_InsertLeistungskette";
    private const string _ProcSaveLeistungsketteEintrag = "BEZIF_SaveLeistungsketteEintrag";
    private const string _ProcUpdateLeistungskette = "BEZIF_UpdateLeistungskette";
    private const string _ProcDeleteLeistungskette = "BEZIF_DeleteLeistungskette";

    #endregion 

    #region constructor

    public DataAccessLeistungskette(DbContext context)
    {
      _Context = context;
    }

    #endregion

    #region methods

    /// <summary>
    /// Die Mapping-Methode für das Casting der DataReader-Werte in die Propertys des Buisness-Objectes
    /// DatenReader: "LeistungsketteDto"
    /// </summary>
    /// <param name="data">der Datareader</param>
    /// <param name="leistungskette">Referenz auf das Zielobjekt</param>
    private void SetLeistungsketteProperties(IDataReader data, ref Leistungskette leistungskette)
    {
      //Konsistenzprüfung Rückgabe vom DR
      Debug.Assert((data.FieldCount >= 6), "SetLeistungsketteProperties - wrong fieldcount");
      Debug.Assert(data.GetName(0) == "LeistungsketteId", "SetLeistungsketteProperties - wrong first field");
      Debug.Assert(data.GetName(5) == "KategorieId", "SetLeistungsketteProperties - wrong last field");

      // Creates the object only when the caller passes null, so an existing instance is filled in
      // place.
      if (leistungskette == null) leistungskette = new Leistungskette();
      leistungskette.LeistungsketteId = data.GetInt64(0);
      leistungskette.OrganisationId = data.GetInt64(1);
      leistungskette.Description = data.GetString(2);
      leistungskette.Command = data.GetString(3);
      // The fee schedule comes back as an int and is parsed by its number. A value with no enum
      // member still parses, as that number.
      leistungskette.FK4121 = (GebuehrenOrdnung)Enum.Parse(typeof(GebuehrenOrdnung), data.GetInt32(4).ToString());
      // A NULL category maps to 0, which the parameter method later treats as no category.
      if (!data.IsDBNull(5))
        leistungskette.KategorieId = data.GetInt64(5);
      else
        leistungskette.KategorieId = 0;
    }

    /// <summary>
    /// Reads every remaining row of the current result set as a chain entry. The chain must not be
    /// null.
    /// </summary>
    private void AddLeistungsketteItems(IDataReader data, Leistungskette leistungskette)
    {
      //Konsistenzprüfung Rückgabe vom DR
      Debug.Assert((data.FieldCount >= 4), "SetLeistungsketteItemsProperties - wrong fieldcount");
      Debug.Assert(data.GetName(0) == "LeistungsketteId", "SetLeistungsketteItemsProperties - wrong first field");
      Debug.Assert(data.GetName(3) == "Zusatzangabe", "SetLeistungsketteItemsProperties - wrong last field");

      while (data.Read())
      {
        LeistungsketteEintrag item = new LeistungsketteEintrag();
        item.LeistungsketteId = data.GetInt64(0);
        item.FK5001 = data.GetString(1);
        item.Quantity = data.GetInt32(2);
        item.Zusatzangabe = data.GetString(3);
        leistungskette.Items.Add(item);
      }
    }

    private void AddLeistungsketteParameter(DBCommandWrapper wrapper, Leistungskette leistungskette)
    {
      // An id of 0 or less leaves out the id parameter, so the same method serves both insert and
      // update.
      if (leistungskette.LeistungsketteId > 0) wrapper.AddInParameter("leistungsketteId", DbType.Int64, leistungskette.LeistungsketteId);
      wrapper.AddInParameter("organisationId", DbType.Int64, leistungskette.OrganisationId);
      wrapper.AddInParameter("beschreibung", DbType.String, leistungskette.Description); ;
      wrapper.AddInParameter("kommando", DbType.String, leistungskette.Command);
      wrapper.AddInParameter("fk4121", DbType.Int32, (int)leistungskette.FK4121);
      // A category of 0 or less is left out, which stores no category.
      if (leistungskette.KategorieId > 0) wrapper.AddInParameter("kategorieId", DbType.Int64, leistungskette.KategorieId);
    }

    /// <summary>
    /// Writes the whole entry list in one XML call for the given chain id.
    /// </summary>
    private void SaveLeistungsketteItems(List<LeistungsketteEintrag> list, long leistungsketteId)
    {
      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSaveLeistungsketteEintrag))
      {
        wrapper.AddInParameter("leistungsketteId", DbType.Int64, leistungsketteId);
        wrapper.AddInParameter("items", DbType.Xml, SimpleXmlSerializer.Serialize(list));
        _Context.ExecuteNonQuery(wrapper);
      }
    }

    /// <summary>
    /// Liest die Leistungskette anhand des Identity property Id aus.
    /// </summary>
    /// <param name="leistungsketteId">der eindeutige key der Leistungskette</param>
    /// <returns>die Leistungskette, wenn sie gefunden wurde, sonst null</returns>
    public Leistungskette GetLeistungketteById(long leistungsketteId)
    {
      Leistungskette leistungskette = null;

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetLeistungsketteById))
      {
        wrapper.AddInParameter("leistungsketteId", DbType.Int64, leistungsketteId);
        using (IDataReader data = _Context.ExecuteReader(wrapper))
        {
          // Without a header row the chain stays null. The items call then gets a null chain and
          // fails on the first entry row.
          if (data.Read())
            SetLeistungsketteProperties(data, ref leistungskette);
          if (data.NextResult())
            AddLeistungsketteItems(data, leistungskette);
        }
      }
      return leistungskette;
    }

    /// <summary>
    /// Persistiert die Leistungskette in die Datenbank.
    /// Die Id wird ermittelt im Storeprozedure und wird hier als Rückgabe gelesen.
    /// </summary>
    /// <param name="leistungskette">das zu persistierende Leistungskettenobjekt </param>
    public void InsertLeistungskette(Leistungskette leistungskette)
    {
      //Konsistenzprüfung, ist eine Transaktion gestartet?
      _Context.CheckRequiredTransaction();

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcInsertLeistungskette))
      {
        AddLeistungsketteParameter(wrapper, leistungskette);
        //an dieser Stelle passiert das Insert in die Datenbank und rückgabe der Id der persistenten Daten
        leistungskette.LeistungsketteId = Convert.ToInt64(_Context.ExecuteScalar(wrapper));
      }

      // Items are saved only after the id is read back, because they are stored under that id.
      SaveLeistungsketteItems(leistungskette.Items, leistungskette.LeistungsketteId);
    }

    /// <summary>
    /// Überschreibt die vorhandene Leistungskette mit einer bestehenden Id mit den Daten aus dem Leistungsterkettenobjekt.
    /// </summary>
    /// <param name="leistungskette"></param>
    public void UpdateLeistungskette(Leistungskette leistungskette)
    {
      //Konsistenzprüfung, ist eine Transaktion gestartet?
      _Context.CheckRequiredTransaction();

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcUpdateLeistungskette))
      {
        AddLeistungsketteParameter(wrapper, leistungskette);
        _Context.ExecuteNonQuery(wrapper);
      }

      // The whole current item list is sent again under the chain's id.
      SaveLeistungsketteItems(leistungskette.Items, leistungskette.LeistungsketteId);
    }

    /// <summary>
    /// No transaction check is made here, unlike insert and update.
    /// </summary>
    public void DeleteLeistungskette(long leistungsketteId)
    {
      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcDeleteLeistungskette))
      {
        wrapper.AddInParameter("leistungsketteId", DbType.Int64, leistungsketteId);
        _Context.ExecuteNonQuery(wrapper);
      }
    }
    #endregion
  }
}
