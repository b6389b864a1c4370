using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Constant;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Phr;

namespace Dorrezo.Evlerio.Dal.Leistungsvergabe
{
  /// <summary>
  /// Database-Calls für die vergebenen Leistungen (Bezifferung) eines Scheins: lesen, anlegen mit
  /// dem Eintrag in der Patientenakte, löschen, verschieben und die Regelprüfung.
  /// </summary>
  public class DataAccessBezifferung
  {
    #region fields

    private DbContext _Context;

    private const string _ProcGetLeistungById = "sp_GetLeistungById";
    private const string _ProcGetLeistungenByScheinId = "sp_GetLeistungenByScheinId";
    private const string _ProcGetLeistungenByPatientId = "sp_GetLeistungenByPatientId";
    private const string _ProcUpdateLeistung = "sp_UpdateLeistung";
    private const string _ProcGetTopLeistungenByPatientId = "sp_GetTopLeistungenByPatientId";
    private const string _ProcGetSurgeryMostAssignedZiffern = "sp_GetSurgeryMostAssignedZiffern";
    private const string _ProcInsertLeistung = "sp_InsertLeistung";
    private const string _ProcInsertLeistungsZusatz = "sp_InsertLeistungsZusatz";
    private const string _ProcSetLeistungPatientRecordEntry = "sp_SetLeistungPatientRecordEntry";
    private const string _ProcDeleteLeistung = "sp_DeleteLeistung";
    private const string _ProcMoveLeistungenToSchein = "sp_MoveLeistungenToSchein";
    private const string _ProcRuleCheckForSchein = "sp_DoRuleCheckForSchein";

    #endregion

    #region constructor

    public DataAccessBezifferung(DbContext context)
    {
      _Context = context;
    }

    #endregion

    #region methods

    /// <summary>
    /// Reads one Leistung with its Zusatzangaben; null when the id is unknown.
    /// </summary>
    public Leistung GetLeistungById(long leistungId)
    {
      List<Leistung> result = new List<Leistung>();
      Dictionary<long, Leistung> byId = new Dictionary<long, Leistung>();

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetLeistungById))
      {
        wrapper.AddInParameter("@LeistungId", DbType.Int64, leistungId);
        using (IDataReader dr = _Context.ExecuteReader(wrapper))
        {
          AddLeistungen(dr, result, byId);
          if (dr.NextResult()) AddZusaetzeToLeistungen(dr, byId);
        }
      }

      return result.Count > 0 ? result[0] : null;
    }

    /// <summary>
    /// Reads all Leistungen of a Schein with their Zusatzangaben, ordered as the procedure returns
    /// them.
    /// </summary>
    public Leistung[] GetLeistungByScheinId(long scheinId)
    {
      List<Leistung> result = new List<Leistung>();
      Dictionary<long, Leistung> byId = new Dictionary<long, Leistung>();

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetLeistungenByScheinId))
      {
        wrapper.AddInParameter("@ScheinId", DbType.Int64, scheinId);
        using (IDataReader dr = _Context.ExecuteReader(wrapper))
        {
          AddLeistungen(dr, result, byId);
          if (dr.NextResult()) AddZusaetzeToLeistungen(dr, byId);
        }
      }

      return result.ToArray();
    }

    /// <summary>
    /// Reads all Leistungen on the Scheine of a patient with their Zusatzangaben.
    /// </summary>
    public Leistung[] GetLeistungByPatientId(long patientId)
    {
      List<Leistung> result = new List<Leistung>();
      Dictionary<long, Leistung> byId = new Dictionary<long, Leistung>();

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetLeistungenByPatientId))
      {
        wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
        using (IDataReader dr = _Context.ExecuteReader(wrapper))
        {
          AddLeistungen(dr, result, byId);
          if (dr.NextResult()) AddZusaetzeToLeistungen(dr, byId);
        }
      }

      return result.ToArray();
    }

    /// <summary>
    /// The codes given to a patient, each with its total quantity and last date, most given first.
    /// </summary>
    public TopLeistung[] GetTopLeistungByPatientId(long patientId)
    {
      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetTopLeistungenByPatientId))
      {
        wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
        return ReadTopLeistungen(wrapper);
      }
    }

    /// <summary>
    /// The codes most given in a cost centre in a quarter (quarter * 10000 + year), at most
    /// resultCount of them.
    /// </summary>
    public TopLeistung[] GetSurgeryMostAssignedZiffern(long costCenterId, int quarter, short resultCount)
    {
      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetSurgeryMostAssignedZiffern))
      {
        wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
        wrapper.AddInParameter("@Quarter", DbType.Int32, quarter);
        wrapper.AddInParameter("@ResultCount", DbType.Int16, resultCount);
        return ReadTopLeistungen(wrapper);
      }
    }

    private TopLeistung[] ReadTopLeistungen(DBCommandWrapper wrapper)
    {
      List<TopLeistung> result = new List<TopLeistung>();
      using (IDataReader dr = _Context.ExecuteReader(wrapper))
      {
        DataReaderHelper helper = new DataReaderHelper(dr);
        while (dr.Read())
          result.Add(new TopLeistung
          {
            FK5001 = helper.GetStringSafe("FK5001"),
            FK4121 = (GebuehrenOrdnung)helper.GetInt32Safe("FK4121"),
            Leistungstext = helper.GetStringSafe("Leistungstext"),
            TotalQuantity = helper.GetInt32Safe("TotalQuantity"),
            LastAssignmentDate = helper.GetDateTimeSafe("LastAssignmentDate")
          });
      }
      return result.ToArray();
    }

    /// <summary>
    /// Reads every row of the current result set as a Leistung into the list and the index by
    /// LeistungId. A Leistung already in the index is not added a second time.
    /// </summary>
    public void AddLeistungen(IDataReader data, List<Leistung> leistungen, Dictionary<long, Leistung> leistungenById)
    {
      while (data.Read())
      {
        Leistung leistung = new Leistung();
        SetLeistungProperties(data, ref leistung);
        if (leistungenById.ContainsKey(leistung.LeistungId))
          continue;
        leistungenById.Add(leistung.LeistungId, leistung);
        leistungen.Add(leistung);
      }
    }

    /// <summary>
    /// Reads every row of the current result set as a Zusatzangabe and adds it to its Leistung in
    /// the index; rows of Leistungen not in the index are skipped.
    /// </summary>
    public void AddZusaetzeToLeistungen(IDataReader data, Dictionary<long, Leistung> leistungenById)
    {
      while (data.Read())
      {
        LeistungsZusatz zusatz = new LeistungsZusatz();
        SetLeistungsZusatzProperties(data, zusatz);
        Leistung leistung;
        if (leistungenById.TryGetValue((long)zusatz.LeistungId, out leistung))
        {
          if (leistung.Zusatzangaben == null)
            leistung.Zusatzangaben = new List<LeistungsZusatz>();
          leistung.Zusatzangaben.Add(zusatz);
        }
      }
    }

    /// <summary>
    /// Copies the current row onto the Leistung; columns the row lacks keep their defaults.
    /// </summary>
    public void SetLeistungProperties(IDataReader data, ref Leistung leistung)
    {
      if (leistung == null)
        leistung = new Leistung();

      DataReaderHelper helper = new DataReaderHelper(data);

      leistung.LeistungId = helper.GetInt64Safe("LeistungId");
      leistung.ScheinId = helper.GetInt64Safe("ScheinId");
      leistung.PatientVisitId = helper.GetInt64Safe("PatientVisitId");
      leistung.PatientRecordEntryId = helper.GetInt64Safe("PatientRecordEntryId");
      leistung.CareProviderId = helper.GetInt64Safe("CareProviderId");
      leistung.Date = helper.GetDateTimeSafe("VergabeDatum");
      leistung.FK4121 = (GebuehrenOrdnung)helper.GetInt32Safe("FK4121");
      leistung.FK5001 = helper.GetStringSafe("FK5001");
      leistung.Quantity = helper.GetInt32Safe("Anzahl");
      leistung.Leistungstext = helper.GetStringSafe("Leistungstext");
      leistung.Bewertung = helper.GetDoubleSafe("Bewertung");
      leistung.BewertungEinheit = (Bewertungseinheit)helper.GetInt32Safe("BewertungEinheit");
      if (helper.ColumnExists("BesondereKosten") && !helper.IsDBNull("BesondereKosten"))
        leistung.BesondereKosten = helper.GetDouble("BesondereKosten");
      leistung.BesondereKostenEinheit = (Bewertungseinheit)helper.GetInt32Safe("BesondereKostenEinheit");
      leistung.Steigerungsfaktor = helper.GetDoubleSafe("Steigerungsfaktor");
      leistung.Begruendung = helper.GetStringSafe("Begruendung");
      leistung.ReasonIsDuty = helper.GetBooleanSafe("ReasonIsDuty");
      leistung.Lanr = helper.GetStringSafe("Lanr");
      leistung.NBSNR = helper.GetStringSafe("NBSNR");
      leistung.ASVNr = helper.GetStringSafe("ASVNr");
      leistung.PseudoLANRHospital = helper.GetStringSafe("PseudoLANRHospital");
      leistung.IKNrASVHospital = helper.GetStringSafe("IKNrASVHospital");
      leistung.IsAbrechenbar = helper.GetBooleanSafe("IsAbrechenbar");
      leistung.IsTagtrennungsLeistung = helper.GetBooleanSafe("IsTagtrennungsLeistung");
      leistung.IsWeldelor = helper.GetBooleanSafe("IsWeldelor");
      leistung.Deleted = helper.GetBooleanSafe("Deleted");
      if (leistung.Zusatzangaben == null)
        leistung.Zusatzangaben = new List<LeistungsZusatz>();
    }

    /// <summary>
    /// Copies the current row onto the Zusatzangabe.
    /// </summary>
    public void SetLeistungsZusatzProperties(IDataReader data, LeistungsZusatz zusatz)
    {
      DataReaderHelper helper = new DataReaderHelper(data);

      zusatz.LeistungsZusatzId = helper.GetInt64Safe("LeistungsZusatzId");
      zusatz.LeistungId = helper.GetInt64Safe("LeistungId");
      zusatz.Zusatzangabe = (GnrZusatzangabe)helper.GetInt32Safe("Zusatzangabe");
      zusatz.Zusatztext = helper.GetStringSafe("Zusatztext");
      zusatz.GroupPosition = helper.GetInt32Safe("GroupPosition");
    }

    /// <summary>
    /// Copies a rule-check row onto the message. AdditionalInfos keeps the order its readers
    /// expect: LeistungId, RuleChecks name, FK5001, ScheinId, date. The fee schedule is the one
    /// the Leistungen were checked against; the row carries no more about it.
    /// </summary>
    public void SetErrorMessageProperties(IDataReader data, ErrorMessage message, GebuehrenOrdnung gebuehrenordnung)
    {
      DataReaderHelper helper = new DataReaderHelper(data);

      message.MessageType = helper.ColumnExists("MessageType") ? helper.GetInt32Safe("MessageType") : ErrorMessageTypes.GnrRuleCheckMessages;
      message.Serverity = (ErrorSeverity)helper.GetInt32Safe("Severity");
      message.ErrorCode = helper.GetInt32Safe("ErrorCode");
      message.Message = helper.GetStringSafe("Message");

      message.AdditionalInfos.Add(helper.GetInt64Safe("LeistungId").ToString(CultureInfo.InvariantCulture));
      message.AdditionalInfos.Add(((RuleChecks)helper.GetInt32Safe("RuleCheck")).ToString());
      message.AdditionalInfos.Add(helper.GetStringSafe("FK5001"));
      message.AdditionalInfos.Add(helper.GetInt64Safe("ScheinId").ToString(CultureInfo.InvariantCulture));
      // Sortable (ISO) form: 020 parses it in the client's culture, which need not be the host's.
      message.AdditionalInfos.Add(helper.GetDateTimeSafe("VergabeDatum").ToString("s", CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Runs the rule checks of the given kinds on the Leistungen of the Scheine against the fee
    /// schedule and returns the messages, in the order of the procedure's rows.
    /// </summary>
    public List<ErrorMessage> DoRuleCheckForSchein(long[] scheinIds, RuleChecks ruleChecks, GebuehrenOrdnung gebuehrenordnung)
    {
      List<ErrorMessage> result = new List<ErrorMessage>();

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcRuleCheckForSchein))
      {
        wrapper.AddInParameter("@Scheine", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(scheinIds, "Scheine", "Schein", "ScheinId"));
        wrapper.AddInParameter("@RuleChecks", DbType.Int32, (int)ruleChecks);
        wrapper.AddInParameter("@Gebuehrenordnung", DbType.String, ((int)gebuehrenordnung).ToString());

        using (IDataReader dr = _Context.ExecuteReader(wrapper))
        {
          while (dr.Read())
          {
            ErrorMessage message = new ErrorMessage();
            SetErrorMessageProperties(dr, message, gebuehrenordnung);
            result.Add(message);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Saves the Leistung of a record entry, with its Zusatzangaben, and then the entry itself,
    /// which points at the new Leistung. Returns the entry with both new ids set.
    /// </summary>
    public PatientRecordEntry InsertLeistungAndPhrEntry(PatientRecordEntry entry)
    {
      if (entry == null)
        throw new ArgumentNullException("entry");

      // muss wegen möglicher Aufrufe im Transaktions-Scope laufen
      _Context.CheckRequiredTransaction();

      LeistungRecordEntryDetail detail = (LeistungRecordEntryDetail)entry.EntryDetail;
      Leistung leistung = detail.AssignedLeistung;

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcInsertLeistung))
      {
        wrapper.AddInParameter("@ScheinId", DbType.Int64, leistung.ScheinId);
        wrapper.AddInParameter("@PatientVisitId", DbType.Int64, leistung.PatientVisitId);
        wrapper.AddInParameter("@CareProviderId", DbType.Int64, leistung.CareProviderId);
        wrapper.AddInParameter("@VergabeDatum", DbType.DateTime, leistung.Date);
        wrapper.AddInParameter("@FK4121", DbType.Int32, (int)leistung.FK4121);
        wrapper.AddInParameter("@FK5001", DbType.String, leistung.FK5001);
        wrapper.AddInParameter("@Anzahl", DbType.Int32, leistung.Quantity);
        wrapper.AddInParameter("@Leistungstext", DbType.String, leistung.Leistungstext);
        wrapper.AddInParameter("@Bewertung", DbType.Double, leistung.Bewertung);
        wrapper.AddInParameter("@BewertungEinheit", DbType.Int32, (int)leistung.BewertungEinheit);
        wrapper.AddInParameter("@BesondereKosten", DbType.Double, leistung.BesondereKosten.HasValue ? (object)leistung.BesondereKosten.Value : DBNull.Value);
        wrapper.AddInParameter("@BesondereKostenEinheit", DbType.Int32, (int)leistung.BesondereKostenEinheit);
        wrapper.AddInParameter("@Steigerungsfaktor", DbType.Double, leistung.Steigerungsfaktor);
        wrapper.AddInParameter("@Begruendung", DbType.String, leistung.Begruendung);
        wrapper.AddInParameter("@ReasonIsDuty", DbType.Boolean, leistung.ReasonIsDuty);
        wrapper.AddInParameter("@Lanr", DbType.String, leistung.Lanr);
        wrapper.AddInParameter("@NBSNR", DbType.String, leistung.NBSNR);
        wrapper.AddInParameter("@ASVNr", DbType.String, leistung.ASVNr);
        wrapper.AddInParameter("@PseudoLANRHospital", DbType.String, leistung.PseudoLANRHospital);
        wrapper.AddInParameter("@IKNrASVHospital", DbType.String, leistung.IKNrASVHospital);
        wrapper.AddInParameter("@IsAbrechenbar", DbType.Boolean, leistung.IsAbrechenbar);

        leistung.LeistungId = Convert.ToInt64(_Context.ExecuteScalar(wrapper), CultureInfo.InvariantCulture);
      }

      if (leistung.Zusatzangaben != null)
      {
        foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
        {
          using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcInsertLeistungsZusatz))
          {
            wrapper.AddInParameter("@LeistungId", DbType.Int64, leistung.LeistungId);
            wrapper.AddInParameter("@Zusatzangabe", DbType.Int32, (int)zusatz.Zusatzangabe);
            wrapper.AddInParameter("@Zusatztext", DbType.String, zusatz.Zusatztext);
            wrapper.AddInParameter("@GroupPosition", DbType.Int32, zusatz.GroupPosition);
            zusatz.LeistungsZusatzId = Convert.ToInt64(_Context.ExecuteScalar(wrapper), CultureInfo.InvariantCulture);
          }
          zusatz.LeistungId = leistung.LeistungId;
        }
      }

      // The entry's detail is the Leistung just saved; SaveEntry inserts or updates the entry.
      detail.IdDetail = leistung.LeistungId;
      long[] ids = new PatientRecordEntryDataAccess(_Context).SaveEntry(entry);
      entry.IdEntry = ids[0];
      leistung.PatientRecordEntryId = entry.IdEntry;

      // The entry's type is the one the caller chose (020 files them as Service or as treatment
      // contact), so the Leistung keeps its entry's id.
      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetLeistungPatientRecordEntry))
      {
        wrapper.AddInParameter("@LeistungId", DbType.Int64, leistung.LeistungId);
        wrapper.AddInParameter("@PatientRecordEntryId", DbType.Int64, entry.IdEntry);
        _Context.ExecuteNonQuery(wrapper);
      }

      return entry;
    }

    /// <summary>
    /// Saves the changed Leistung of a record entry, its Zusatzangaben replaced by the entry's,
    /// and then the entry itself.
    /// </summary>
    public void UpdateLeistungAndPhrEntry(PatientRecordEntry entry)
    {
      if (entry == null)
        throw new ArgumentNullException("entry");

      _Context.CheckRequiredTransaction();

      Leistung leistung = ((LeistungRecordEntryDetail)entry.EntryDetail).AssignedLeistung;

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcUpdateLeistung))
      {
        wrapper.AddInParameter("@LeistungId", DbType.Int64, leistung.LeistungId);
        wrapper.AddInParameter("@ScheinId", DbType.Int64, leistung.ScheinId);
        wrapper.AddInParameter("@CareProviderId", DbType.Int64, leistung.CareProviderId);
        wrapper.AddInParameter("@VergabeDatum", DbType.DateTime, leistung.Date);
        wrapper.AddInParameter("@FK5001", DbType.String, leistung.FK5001);
        wrapper.AddInParameter("@Anzahl", DbType.Int32, leistung.Quantity);
        wrapper.AddInParameter("@Leistungstext", DbType.String, leistung.Leistungstext);
        wrapper.AddInParameter("@Bewertung", DbType.Double, leistung.Bewertung);
        wrapper.AddInParameter("@BesondereKosten", DbType.Double, leistung.BesondereKosten.HasValue ? (object)leistung.BesondereKosten.Value : DBNull.Value);
        wrapper.AddInParameter("@Steigerungsfaktor", DbType.Double, leistung.Steigerungsfaktor);
        wrapper.AddInParameter("@Begruendung", DbType.String, leistung.Begruendung);
        wrapper.AddInParameter("@ReasonIsDuty", DbType.Boolean, leistung.ReasonIsDuty);
        wrapper.AddInParameter("@Lanr", DbType.String, leistung.Lanr);
        wrapper.AddInParameter("@NBSNR", DbType.String, leistung.NBSNR);
        wrapper.AddInParameter("@IsAbrechenbar", DbType.Boolean, leistung.IsAbrechenbar);
        _Context.ExecuteNonQuery(wrapper);
      }

      foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben ?? new List<LeistungsZusatz>())
      {
        using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcInsertLeistungsZusatz))
        {
          wrapper.AddInParameter("@LeistungId", DbType.Int64, leistung.LeistungId);
          wrapper.AddInParameter("@Zusatzangabe", DbType.Int32, (int)zusatz.Zusatzangabe);
          wrapper.AddInParameter("@Zusatztext", DbType.String, zusatz.Zusatztext);
          wrapper.AddInParameter("@GroupPosition", DbType.Int32, zusatz.GroupPosition);
          zusatz.LeistungsZusatzId = Convert.ToInt64(_Context.ExecuteScalar(wrapper), CultureInfo.InvariantCulture);
        }
        zusatz.LeistungId = leistung.LeistungId;
      }

      new PatientRecordEntryDataAccess(_Context).SaveEntry(entry);
    }

    /// <summary>
    /// Removes the record entry of the Leistung and then the Leistung with its Zusatzangaben.
    /// </summary>
    public void DeleteLeistungAndPhrEntry(long leistungId)
    {
      _Context.CheckRequiredTransaction();

      Leistung leistung = GetLeistungById(leistungId);
      if (leistung != null && leistung.PatientRecordEntryId > 0)
        new PatientRecordEntryDataAccess(_Context).DeleteEntry(leistung.PatientRecordEntryId);

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcDeleteLeistung))
      {
        wrapper.AddInParameter("@LeistungId", DbType.Int64, leistungId);
        _Context.ExecuteNonQuery(wrapper);
      }
    }

    /// <summary>
    /// Moves all Leistungen of the source Schein to the destination Schein.
    /// </summary>
    public void MoveLeistungenToSchein(long sourceScheinId, long destinationScheinId)
    {
      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcMoveLeistungenToSchein))
      {
        wrapper.AddInParameter("@SourceScheinId", DbType.Int64, sourceScheinId);
        wrapper.AddInParameter("@DestinationScheinId", DbType.Int64, destinationScheinId);
        _Context.ExecuteNonQuery(wrapper);
      }
    }

    #endregion
  }
}
