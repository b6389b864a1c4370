/*
 * Reads Gebuehrennummer records through two stored procedures: one matches a search term, the
 * other looks up a given set of numbers sent as XML. Both open a command on the injected
 * DbContext, read every row and build objects with one private mapper. So both procedures must
 * return Gebuehrenziffer and Kurztext as their first two string columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.Leistungsvergabe
{
  public class DataAccessCatalogueRU
  {
    #region fields

    private DbContext _Context;
    private const string _ProcSearchGnrs = "C_RULei_SearchGnrs";
    private const string _ProcGetGnrsByNumber = "C_RULei_GetGnrsByNumber";

    #endregion

    #region constructor

    public DataAccessCatalogueRU(DbContext context)
    {
      _Context = context;
    }

    #endregion

    #region methods

    /// <summary>
    /// Maps by ordinal, not by column name, and reads both columns with GetString without an
    /// IsDBNull check.
    /// </summary>
    private Gebuehrennummer SetGebuehrennummerProperties(IDataReader dr)
    {
      Gebuehrennummer gnr = new Gebuehrennummer();
      gnr.Gebuehrenziffer = dr.GetString(0);
      gnr.Kurztext = dr.GetString(1);
      return gnr;
    }

    /// <summary>
    /// Returns an empty list, not null, when the procedure yields no rows.
    /// </summary>
    public List<Gebuehrennummer> SearchGnrs(string searchterm)
    {
      List<Gebuehrennummer> gnrList = new List<Gebuehrennummer>();

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSearchGnrs))
      {
        wrapper.AddInParameter("@Searchterm", DbType.String, searchterm);

        using (IDataReader dr = _Context.ExecuteReader(wrapper))
        {
          while (dr.Read())
          {
            gnrList.Add(SetGebuehrennummerProperties(dr));
          }
        }
      }

      return gnrList;
    }

    /// <summary>
    /// A null array throws ArgumentNullException. An empty array is still serialized and sent, with
    /// "GnrList", "Gnr" and "value" as the names handed to the serializer.
    /// </summary>
    public Gebuehrennummer[] GetGnrsByNumber(string[] gnrList)
    {
      if (gnrList == null)
        throw new ArgumentNullException("gnrList");

      string xmlList = SimpleXmlSerializer.SerializeAsAttribute(gnrList, "GnrList", "Gnr", "value");
      List<Gebuehrennummer> resultList = new List<Gebuehrennummer>();

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetGnrsByNumber))
      {
        wrapper.AddInParameter("@gnrList", DbType.Xml, xmlList);

        using (IDataReader dr = _Context.ExecuteReader(wrapper))
        {
          while (dr.Read())
          {
            resultList.Add(SetGebuehrennummerProperties(dr));
          }
        }
      }

      // Yields an empty array when no number matched.
      return resultList.ToArray();
    }

    #endregion
  }
}
