/*
 * Saves user-defined Gebuehrennummer data with its attached rules and conditions through stored
 * procedures, and reads such entries back for a Stammdatei. SetCustomGebuehrennummer stores the
 * main record and returns its Guid, the kind of value the other Set methods take as
 * gebuehrennummerId. Ausschluss rules, Grundleistung rules and AnzahlBedingung items share a
 * two-step pattern. First a scalar call saves the header row with its Delete flag and may hand
 * back a Guid that is written onto the item. Then, unless the item is deleted, its child list goes
 * as XML keyed by that Guid. Bewertung and Zeitbedarf rows are saved with one plain call each, and
 * Pflicht-Zusatzangaben as one XML batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Dal.Leistungsvergabe
{
  /// <summary>
  /// Database-Calls auf die Datenbank für die custom-Data aus Leistungsvergabe.dll
  /// </summary>
  public class DataAccessCustomEbm
  {
    #region fields

    /// <summary>
    /// Shared by every method; it is handed in through the constructor, not created here.
    /// </summary>
    private DbContext _Context;

    // EBM Custom Procs
    private const string _ProcSetBedingungAnzahlbedingungliste = "C_EBMCustom_SetBEDINGUNG_ANZAHLBEDINGUNGLISTE";
    /// <summary>
    /// Procedures whose names end in _List take one XML parameter holding the child rows of a
    /// parent, while the others take scalar parameters for a single row.
    /// </summary>
    private const string _ProcSetBedingungAnzahlbedingunglisteAussetzungsgrund = "C_EBMCustom_SetBEDINGUNG_ANZAHLBEDINGUNGLISTE_AUSSETZUNGSGRUND_List";
    private const string _ProcSetBedingungZusatzangabe = "C_EBMCustom_SetBEDINGUNG_ZUSATZANGABE_List";
    private const string _ProcSetBewertung = "C_EBMCustom_SetBewertung";
    private const string _ProcSetGebuehrennummer = "C_EBMCustom_SetGebuehrennummer";
    private const string _ProcSetRegelAusschlussliste = "C_EBMCustom_SetREGEL_AUSSCHLUSSLISTE";
    private const string _ProcSetRegelAusschlusslisteGnr = "C_EBMCustom_SetREGEL_AUSSCHLUSSLISTE_GNR_List";
    private const string _ProcSetRegelGrundleistungenliste = "C_EBMCustom_SetREGEL_GRUNDLEISTUNGENLISTE";
    private const string _ProcSetRegelGrundleistungenlisteGnr = "C_EBMCustom_SetREGEL_GRUNDLEISTUNGENLISTE_GNR_List";
    private const string _ProcSetZeitbedarf = "C_EBMCustom_SetZeitbedarf";

    private const string _GetEigeneLeistungsziffernByStammdatei = "C_EBMCustom_GetEigeneLeistungsziffernByStammdatei";

    #endregion

    #region constructor

    public DataAccessCustomEbm(DbContext context)
    {
      _Context = context;
    }

    #endregion

    #region methods

    /// <summary>
    /// Maps rows with DataAccessCatalogue's mapper, so this procedure's columns must match what
    /// that method reads. Every returned entry is marked IsCustom, which the DataAccessCatalogueRU
    /// mapper does not set.
    /// </summary>
    public List<Gebuehrennummer> GetEigeneLeistungsziffernByStammdatei(long stammdateiId, GebuehrenOrdnung gebuehrenordnung, long? partyId)
    {
      List<Gebuehrennummer> result = new List<Gebuehrennummer>();

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_GetEigeneLeistungsziffernByStammdatei))
      {
        wrapper.AddInParameter("@StammdateiID", DbType.Int64, stammdateiId);
        // The enum goes as its integer value in text form, so a member with value 1 is sent as
        // "1", not as its name.
        wrapper.AddInParameter("@Gebuehrenordnung", DbType.String, ((int)gebuehrenordnung).ToString());
        wrapper.AddInParameter("@PartyId", DbType.Int64, partyId);

        using (IDataReader dr = _Context.ExecuteReader(wrapper))
        {
          while (dr.Read())
          {
            Gebuehrennummer gnr = DataAccessCatalogue.SetGebuehrennummerProperties(dr);
            gnr.IsCustom = true;
            result.Add(gnr);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Each rule is handled on its own, header first, because the XML of numbers must carry the
    /// rule's final Id. An empty array runs no command.
    /// </summary>
    public void SetCustomAusschlussRegeln(Regel[] regelList, Guid gebuehrennummerId)
    {
      Guid id = Guid.Empty;

      foreach (Regel regel in regelList)
      {
        using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetRegelAusschlussliste))
        {
          wrapper.AddInParameter("@REGEL_AUSSCHLUSS_GUID", DbType.Guid, regel.Id);
          wrapper.AddInParameter("@GEBUEHRENNUMMER_GUID", DbType.Guid, gebuehrennummerId);
          wrapper.AddInParameter("@AnzahlBezugsraum", DbType.Int16, regel.AnzahlBezugsraum);
          wrapper.AddInParameter("@BEZUGSRAUM_GUID", DbType.Guid, regel.BezugsraumId);
          wrapper.AddInParameter("@Delete", DbType.Boolean, regel.Deleted);

          // The scalar is read as text and parsed as a Guid. Example: if regel.Id was Guid.Empty
          // and the procedure returns G, regel.Id becomes G and the number XML below is keyed by
          // G. If Guid.Empty comes back, the Id passed in stays.
          id = new Guid(_Context.ExecuteScalar(wrapper).ToString());
          if (id != Guid.Empty)
            regel.Id = id;
        }

        // nur wenn das Item nicht gelöscht ist
        if (!regel.Deleted)
        {
          // Deleted rules skip this step because the header call has already passed Delete as
          // true. The serializer gets the numbers together with the rule Id.
          string xml = SimpleXmlSerializer.Serialize(regel.Ziffern, regel.Id);
          using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetRegelAusschlusslisteGnr))
          {
            wrapper.AddInParameter("@AusschlusslisteXML", DbType.Xml, xml);
            _Context.ExecuteNonQuery(wrapper);
          }
        }
      }
    }

    /// <summary>
    /// Same sequence as SetCustomAusschlussRegeln; only the procedures and the names of the rule
    /// Guid and XML parameters differ.
    /// </summary>
    public void SetCustomGrundleistungRegeln(Regel[] regelList, Guid gebuehrennummerId)
    {
      Guid id = Guid.Empty;

      foreach (Regel regel in regelList)
      {
        using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetRegelGrundleistungenliste))
        {
          wrapper.AddInParameter("@REGEL_GRUNDLEISTUNGENLISTE_GUID", DbType.Guid, regel.Id);
          wrapper.AddInParameter("@GEBUEHRENNUMMER_GUID", DbType.Guid, gebuehrennummerId);
          wrapper.AddInParameter("@AnzahlBezugsraum", DbType.Int16, regel.AnzahlBezugsraum);
          wrapper.AddInParameter("@BEZUGSRAUM_GUID", DbType.Guid, regel.BezugsraumId);
          wrapper.AddInParameter("@Delete", DbType.Boolean, regel.Deleted);

          // A non-empty Guid from the procedure replaces regel.Id before the Grundleistung numbers
          // are serialized with it.
          id = new Guid(_Context.ExecuteScalar(wrapper).ToString());
          if (id != Guid.Empty)
            regel.Id = id;
        }

        // nur wenn das Item nicht gelöscht ist
        if (!regel.Deleted)
        {
          string xml = SimpleXmlSerializer.Serialize(regel.Ziffern, regel.Id);
          using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetRegelGrundleistungenlisteGnr))
          {
            wrapper.AddInParameter("@GrundleistunglisteXML", DbType.Xml, xml);
            _Context.ExecuteNonQuery(wrapper);
          }
        }
      }
    }

    public void SetCustomAnzahlBedingung(AnzahlBedingung[] anzahlBed, Guid gebuehrennummerId)
    {
      Guid id = Guid.Empty;

      foreach (AnzahlBedingung elem in anzahlBed)
      {
        using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetBedingungAnzahlbedingungliste))
        {
          wrapper.AddInParameter("@ANZAHLBEDINGUNGLISTE_GUID", DbType.Guid, elem.Id);
          wrapper.AddInParameter("@GEBUEHRENNUMMER_GUID", DbType.Guid, gebuehrennummerId);
          wrapper.AddInParameter("@AnzahlBezugsraeume", DbType.Int16, elem.AnzahlBezugsraum);
          wrapper.AddInParameter("@BEZUGSRAUM_GUID", DbType.Guid, elem.BezugsraumId);
          wrapper.AddInParameter("@Anzahl", DbType.Int16, elem.Anzahl);
          // An age bound counts only when it is greater than zero. MinAlter 18 sends 18 and
          // MinAlterGuid, while 0 or a negative value sends DBNull for both, so the Guid is never
          // sent without its age.
          if (elem.MinAlter > 0)
          {
            wrapper.AddInParameter("@MinAlter", DbType.Int16, elem.MinAlter);
            wrapper.AddInParameter("@MinAlterGuid", DbType.Guid, elem.MinAlterGuid);
          }
          else
          {
            wrapper.AddInParameter("@MinAlter", DbType.Int16, DBNull.Value);
            wrapper.AddInParameter("@MinAlterGuid", DbType.Guid, DBNull.Value);
          }
          // Same rule for the upper bound: MaxAlter 0 sends DBNull for both MaxAlter and
          // MaxAlterGuid.
          if (elem.MaxAlter > 0)
          {
            wrapper.AddInParameter("@MaxAlter", DbType.Int16, elem.MaxAlter);
            wrapper.AddInParameter("@MaxAlterGuid", DbType.Guid, elem.MaxAlterGuid);
          }
          else
          {
            wrapper.AddInParameter("@MaxAlter", DbType.Int16, DBNull.Value);
            wrapper.AddInParameter("@MaxAlterGuid", DbType.Guid, DBNull.Value);
          }
          wrapper.AddInParameter("@Delete", DbType.Boolean, elem.Deleted);

          // As with the rules, a non-empty Guid from the procedure replaces elem.Id, so the
          // Aussetzungsgrund XML below refers to the saved condition.
          id = new Guid(_Context.ExecuteScalar(wrapper).ToString());
          if (id != Guid.Empty)
            elem.Id = id;
        }

        // nur wenn das Item nicht gelöscht ist
        if (!elem.Deleted)
        {
          // Serialized with elem.Id and sent as @ZusatzXML; skipped for deleted conditions.
          string xml = SimpleXmlSerializer.Serialize(elem.AussetzungsgrundList, elem.Id);
          using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetBedingungAnzahlbedingunglisteAussetzungsgrund))
          {
            wrapper.AddInParameter("@ZusatzXML", DbType.Xml, xml);
            _Context.ExecuteNonQuery(wrapper);
          }
        }
      }
    }

    /// <summary>
    /// Unlike the other Set methods, this makes one call for the whole array, keyed by
    /// gebuehrennummerId, with no per-item loop, no Delete flag and no Id written back. An empty
    /// array still sends a document.
    /// </summary>
    public void SetCustomPflichtZusatzangaben(PflichtZusatzangabe[] pflZusatzList, Guid gebuehrennummerId)
    {
      string xml = SimpleXmlSerializer.Serialize(pflZusatzList, gebuehrennummerId);
      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetBedingungZusatzangabe))
      {
        wrapper.AddInParameter("@ZusatzXML", DbType.Xml, xml);
        _Context.ExecuteNonQuery(wrapper);
      }
    }

    /// <summary>
    /// One call per Bewertung through ExecuteNonQuery, so no Id comes back and bew.Id keeps the
    /// value it had.
    /// </summary>
    public void SetCustomBewertung(Bewertung[] bewertungList, Guid gebuehrennummerId)
    {
      foreach (Bewertung bew in bewertungList)
      {
        using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetBewertung))
        {
          wrapper.AddInParameter("@BewertungId", DbType.Guid, bew.Id);
          wrapper.AddInParameter("@GEBUEHRENNUMMER_GUID", DbType.Guid, gebuehrennummerId);
          wrapper.AddInParameter("@Bewertung", DbType.Double, bew.Wert);
          wrapper.AddInParameter("@Bewertung_VALUTAEINHEIT_GUID", DbType.Guid, bew.EinheitId);
          wrapper.AddInParameter("@GEBUEHRENORDNUNG_GUID", DbType.Guid, bew.GebuehrenordnungId);
          wrapper.AddInParameter("@Delete", DbType.Boolean, bew.Deleted);

          _Context.ExecuteNonQuery(wrapper);
        }
      }
    }

    /// <summary>
    /// Returns gnr.Id after the call. That is the Guid from the procedure when it is not
    /// Guid.Empty, otherwise the Id passed in.
    /// </summary>
    public Guid SetCustomGebuehrennummer(Gebuehrennummer gnr, long stammdateiId, long partyId)
    {
      Guid id = Guid.Empty;

      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetGebuehrennummer))
      {
        wrapper.AddInParameter("@Gebuehrennummer_GUID", DbType.Guid, gnr.Id);
        wrapper.AddInParameter("@PartyID", DbType.Int64, partyId);
        wrapper.AddInParameter("@Stammdatei_ID", DbType.Int64, stammdateiId);
        wrapper.AddInParameter("@KapitelbezeichnungNr", DbType.String, gnr.Kapitelbezeichnung);
        wrapper.AddInParameter("@Gebuehrenziffer", DbType.String, gnr.Gebuehrenziffer);
        wrapper.AddInParameter("@Bearbeitungsdatum", DbType.DateTime, gnr.Bearbeitungsdatum);
        wrapper.AddInParameter("@FachlicheGueltigkeitVon", DbType.DateTime, gnr.FachlicheGueltigkeitVon);
        wrapper.AddInParameter("@FachlicheGueltigkeitBis", DbType.DateTime, gnr.FachlicheGueltigkeitBis);
        wrapper.AddInParameter("@Legende_Ueberschrift", DbType.String, gnr.Kurztext);
        wrapper.AddInParameter("@Legende_Quittungstext", DbType.String, gnr.Quittungstext);
        // The Pruefzeitangabe value and the PruefzeitZeiteinheit and PruefzeitProfilart codes are
        // added together or not at all. Without a Pruefzeitangabe, none of the three parameters
        // exists on the command.
        if (gnr.Pruefzeitangabe.HasValue)
        {
          wrapper.AddInParameter("@Pruefzeitangabe", DbType.Double, gnr.Pruefzeitangabe);
          wrapper.AddInParameter("@Pruefzeit_ZEITEINHEIT_Code", DbType.String, ((int)gnr.PruefzeitZeiteinheit).ToString());
          wrapper.AddInParameter("@Pruefzeit_PROFILART_Code", DbType.String, ((int)gnr.PruefzeitProfilart).ToString());
        }
        wrapper.AddInParameter("@Bedingung_Berichtspflicht", DbType.Boolean, gnr.Berichtspflicht);
        wrapper.AddInParameter("@Bedingung_Genehmigungspflicht", DbType.Boolean, gnr.Genehmigungspflicht);
        // unbekannt and undefined both mean no sex condition, so the parameter is left out.
        if (gnr.Geschlecht != Geschlecht.unbekannt && gnr.Geschlecht != Geschlecht.undefined)
          wrapper.AddInParameter("@Bedingung_GESCHLECHT_Code", DbType.String, ((int)gnr.Geschlecht).ToString());
        // Here an age bound is sent whenever it has a value, 0 included, together with its unit
        // Guid. SetCustomAnzahlBedingung instead drops values of 0 or less.
        if (gnr.MinAlter.HasValue)
        {
          wrapper.AddInParameter("@Bedingung_MinAlter", DbType.Int32, gnr.MinAlter);
          wrapper.AddInParameter("@Bedingung_MinAlter_ZEITEINHEIT_GUID", DbType.Guid, gnr.MinAlterEinheitId);
        }
        if (gnr.MaxAlter.HasValue)
        {
          wrapper.AddInParameter("@Bedingung_MaxAlter", DbType.Int32, gnr.MaxAlter);
          wrapper.AddInParameter("@Bedingung_MaxAlter_ZEITEINHEIT_GUID", DbType.Guid, gnr.MaxAlterEinheitId);
        }
        wrapper.AddInParameter("@Delete", DbType.Boolean, gnr.Deleted);
        wrapper.AddInParameter("@IsAccountable", DbType.Boolean, gnr.IsAccountable);

        // Same write-back as in the rule methods: a non-empty Guid from the procedure replaces
        // gnr.Id.
        id = new Guid(_Context.ExecuteScalar(wrapper).ToString());
        if (id != Guid.Empty)
          gnr.Id = id;
      }

      return gnr.Id;
    }

    /// <summary>
    /// Saves one Zeitbedarf row with its Delete flag. No Id is read back, so zeitbedarf.Id is left
    /// as passed in.
    /// </summary>
    public void SetCustomZeitbedarf(Zeitbedarf zeitbedarf, Guid gebuehrennummerId)
    {
      using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSetZeitbedarf))
      {
        wrapper.AddInParameter("@ZEITBEDARF_GUID", DbType.Guid, zeitbedarf.Id);
        wrapper.AddInParameter("@GEBUEHRENNUMMER_GUID", DbType.Guid, gebuehrennummerId);
        wrapper.AddInParameter("@Zeit", DbType.Double, zeitbedarf.Zeit);
        wrapper.AddInParameter("@ZEITEINHEIT_GUID", DbType.Guid, zeitbedarf.EinheitId);
        wrapper.AddInParameter("@Delete", DbType.Boolean, zeitbedarf.Deleted);

        _Context.ExecuteNonQuery(wrapper);
      }
    }

    #endregion
  }
}
