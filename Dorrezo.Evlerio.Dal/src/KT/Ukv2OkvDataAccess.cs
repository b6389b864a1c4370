/*
 * Looks up the OKV value that belongs to a UKV number as of a given date, through a stored
 * procedure, and returns it as text of at least two digits. The constructor keeps the given
 * DbContext, and GetOkvForUkv parses the input, runs the procedure with the number and the date,
 * and reads only the first row.
 */
using System;
using System.Data;
using System.Globalization;
using Dorrezo.Common.Data;


namespace Dorrezo.Evlerio.Dal.KT
{
  /// <summary>
  /// Von der Tabelle UKV_2_OKV wird ab den übergebenen Datum der entsprechende OKV-Wert zurückgeliefert.
  /// </summary>
  public class Ukv2OkvDataAccess
  {
    private static string C_UKV2OKV_GetKvForUkv = "C_UKV2OKV_GetKvForUkv";

    private static string C_UKV2OKV_UKV = "@ukv";
    /// <summary>
    /// Result column name, so it has no "@" prefix, unlike the parameter name above.
    /// </summary>
    private static string C_UKV2OKV_OKV = "okv";
    private DbContext _Context;

    /// <param name="con">DBContext</param>
    public Ukv2OkvDataAccess(DbContext con)
    {
      // Prüfungen
      if (con == null) throw new ArgumentNullException("con");

      // Übernahme
      _Context = con;

    }

    /// <param name="ukvString">UKV-Wert als Zeichenkette</param>
    /// <param name="DateForKv">Datum zur Ermittlung des OKV-Wert</param>
    public string GetOkvForUkv(string ukvString, DateTime DateForKv)
    {

      // Non-numeric text throws FormatException, and values outside the long range throw
      // OverflowException.
      long ukv = Convert.ToInt64(ukvString, CultureInfo.InvariantCulture);


      using(DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(Ukv2OkvDataAccess.C_UKV2OKV_GetKvForUkv))
      {
        cmd.AddInParameter(Ukv2OkvDataAccess.C_UKV2OKV_UKV, DbType.Int64, ukv);
        cmd.AddInParameter("@DateForKv", DbType.DateTime, DateForKv);
        
        using(IDataReader iReader = _Context.ExecuteReader(cmd))
        {
          DataReaderHelper dataReader = new DataReaderHelper(iReader);

          if(iReader.Read())
          {
            Int64 okv_Long = dataReader.GetInt64(Ukv2OkvDataAccess.C_UKV2OKV_OKV);

            // Pads to at least two digits: 5 gives "05", while 123 stays "123".
            return okv_Long.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
          }
          else
          {
            // An empty result set is reported as an invalid ukv argument.
            throw new ArgumentException("ukv");
          }
        }
        
      }
    }
  }
}
