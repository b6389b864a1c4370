/*
 * Reads EBM fee-schedule data from the database through named stored procedures and turns the
 * result rows into business objects. The data covers master-file ids and checks, chapters, fee
 * numbers, mandatory additional details, count and exclusion rules, valuations, key tables and
 * OMIM/HGNC code lists. Most public methods follow one pattern: they get a command wrapper for a
 * procedure from the shared DbContext, add typed parameters, run it as a scalar or reader call,
 * and map the rows, mostly through the private Set... helpers near the end. Several procedures
 * return more than one result set, which the methods walk in a fixed order with NextResult, so
 * each procedure's set order and its column names or positions must stay in line with the mapping
 * code. List inputs go to the database as one XML parameter built by SimpleXmlSerializer. Most
 * lookups need a master-file id, which GetStammdateiIDByDate can resolve from a date and KV region
 * first.
 */
using System;
using System.Data;
using Dorrezo.Common.Data;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Common;


namespace Dorrezo.Evlerio.Dal.Leistungsvergabe
{
    ///<summary>
    ///<para>Aufgabe:Zugriff auf EBM-relevante Tabellen in der Datenbank</para>
    ///</summary>
	public class DataAccessCatalogue
	{
		#region constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DataAccessCatalogue"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
		public DataAccessCatalogue(Dorrezo.Common.Data.DbContext context)
		{
			// The context is stored without a null check and is the only state the instance keeps;
			// every method asks it for its command wrapper and runs the command through it, so all
			// queries of one instance go through this one context.
			_Context = context;
		}

		#endregion constructor

		#region methods

        /// <summary>
        /// Gibt die Id der Stammdatei zurück, die zu einem gegebenen Datum und KV-Bereich passt
        /// </summary>
        /// <param name="date">Stichtag</param>
        /// <param name="kv">KV-Bereich</param>
        /// <returns>Id der Stammdatei, -1 falls keine gefunden wurde</returns>
        public long GetStammdateiIDByDate(DateTime date, string kv)
        {
            // The using block disposes the command wrapper when the method leaves, also when
            // ExecuteScalar throws.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetStammdateiIDByDate))
            {
                wrapper.AddInParameter("@date", DbType.Date, date);
                wrapper.AddInParameter("@kv", DbType.String, kv);

                // ExecuteScalar yields the first column of the first row. Convert.ToInt64 turns a
                // null result, as with no row at all, into 0, which the long overload of
                // GetPraxisgebuehrZiffern then rejects through its stammdateiID < 1 check. A
                // DBNull value instead makes Convert.ToInt64 throw InvalidCastException.
                return Convert.ToInt64(_Context.ExecuteScalar(wrapper));

            }
        }

        /// <summary>
        /// Prüfung ob Stammdatei zu diesem Datum passt 
        /// </summary>
        /// <param name="date">zu prüfendes Datum</param>
        /// <param name="kv">KV-Bereich</param>
        /// <returns>Fehlertext falls nicht geprüft werden konnte; ansonsten null</returns>
        public string CheckStammdatei(DateTime date, string kv)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcCheckStammdatei))
            {
                // Both dates start at the current time so that a null column still leaves a usable
                // value. With lastValidDate left at now, the elapsed check below fires only for a
                // date later than this moment.
                DateTime releaseDate = DateTime.Now;
                DateTime lastValidDate = DateTime.Now;
                // stammdateiId stays 0 when no row comes back or when column 0 is null, and that 0
                // is what selects the missing-file message below.
                long stammdateiId = 0;
                int deployment = 0;
                wrapper.AddInParameter("@date", DbType.Date, date);
                wrapper.AddInParameter("@kv", DbType.String, kv);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    // Only the first row is read; any further rows from the procedure are ignored.
                    if (data.Read())
                    {
                        if (!data.IsDBNull(0)) stammdateiId = data.GetInt64(0);
                        if (!data.IsDBNull(1)) releaseDate = data.GetDateTime(1);
                        if (!data.IsDBNull(2)) lastValidDate = data.GetDateTime(2);
                        // Column 3 arrives as text and is parsed to an int. A non-numeric value
                        // makes Convert.ToInt32 throw FormatException, so the whole check fails
                        // instead of returning a message.
                        if (!data.IsDBNull(3)) deployment = Convert.ToInt32(data.GetString(3));
                    }
                }
                // The three checks run in this order, so a missing master file hides the other
                // two, and the deployment check wins over the date check even when the date is
                // also out of range.
                if (stammdateiId == 0) //keine Stammdatei für diesen date & kv gefunden
                    return SR.Ebm_StammdateiMissing;

                if (deployment == 74) //spezielle EBM-Stammdatei für Januar des Quartalwechsels
                    return SR.Ebm_StammdateiKBV;

                // Only a date strictly after lastValidDate counts as elapsed; a date equal to
                // lastValidDate passes. Even one day past it selects the message that names the
                // quarter of the file's release date.
                if (date > lastValidDate)
                {
                    // Die zu diesem Zeitpunkt benutzte Stammdatei ist vom Quartal vorher, herausgeben des Quartals
                    Quarter q = new Quarter(releaseDate);
                    // Quarter is built from releaseDate, not from the checked date. The quarter
                    // index is cast to int so the format string receives the plain number as
                    // argument 0 and the year as argument 1.
                    return string.Format(SR.Ebm_StammdateiElapsedQuarter, (int)q.QuarterIndex, q.Year);
                }
                // null is the success value: a master file exists, it isn't the special
                // deployment, and the date lies within its validity.
                return null;
            }
        }

        /// <summary>
        /// Gibt die Kapitelstruktur der EBM-Katalogs zurück
        /// </summary>
        /// <param name="stammdateiID">Id der Stammdatei, für die der Katalog herausgegeben werden soll</param>
        /// <returns>Generische Liste aller Kapitel</returns>
        public List<Kapitel> GetCatalogue(long stammdateiID)
		{
			// Each row of the single result set becomes one chapter entry via
			// SetKapitelProperties; no rows give an empty list, never null.
			List<Kapitel> kapitel = new List<Kapitel>();

			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetCatalogueByStammdateiID))
			{
				// The id is passed unchecked; a 0 or unknown id simply reaches the procedure.
				wrapper.AddInParameter("@StammdateiID", DbType.Int64, stammdateiID);

				using (IDataReader data = _Context.ExecuteReader(wrapper))
				{
					while (data.Read())
					{
						kapitel.Add(SetKapitelProperties(data));
					}
				}
			}

			return kapitel;
        }

        /// <summary>
        /// Gibt alle Gebuehrennummern und Kapitel für einen Katalog Filter Aufruf zurück.
        /// </summary>
        /// <param name="stammdateiID">Id der Stammdatei, für die der Katalog herausgegeben werden soll.</param>
        /// <param name="chapterNumber">Id der Kapitel gegen das gefilter werden soll.</param>
        /// <param name="gebuehrenOrdnung">gibt an nach welcher Gebuehrenordnung gefiltert werden soll.</param>
        /// <param name="partyID">Id des Scheins, dessen DKTab für die Prüfung der Geschlechtsspezifischen Pauschalen genutzt werden soll.</param>
        /// <returns>Generische Liste aller Gebuehrennummern</returns>
        public EbmCatalogueResult GetGnrsByChapter(string chapterNumber, long stammdateiID, GebuehrenOrdnung gebuehrenOrdnung, long? partyID)
        {
            // Both lists start empty so the result object always gets two lists, even when the
            // procedure returns no second result set.
            List<Kapitel> kapitel = new List<Kapitel>();
            List<Gebuehrennummer> gnrs = new List<Gebuehrennummer>();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetGnrsByChapter))
            {
                wrapper.AddInParameter("@KapitelNr", DbType.String, chapterNumber);
                wrapper.AddInParameter("@StammdateiID", DbType.Int64, stammdateiID);
                // The fee-schedule enum is sent as its numeric value in text form, the same text
                // go.ToString("d") produces in the other methods.
                wrapper.AddInParameter("@Gebuehrenordnung", DbType.String, ((int)gebuehrenOrdnung).ToString());
                // partyID is nullable and is handed to the wrapper as it is, so a null party
                // reaches the procedure as a null parameter value.
                wrapper.AddInParameter("@PartyId", DbType.Int64, partyID);

                // The reader has to be consumed in procedure order: first every chapter row, then,
                // after NextResult, the fee-number rows.
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        // Chapter rows use the same mapper as GetCatalogue, so this first set
                        // needs the same ten chapter columns.
                        kapitel.Add(SetKapitelProperties(data));
                    }

                    // If the procedure returns only one set, NextResult is false and the
                    // fee-number list stays empty.
                    if (data.NextResult())
                    {
                        while (data.Read())
                        {
                            gnrs.Add(SetGebuehrennummerProperties(data));
                        }

                    }
                }

            }
            return new EbmCatalogueResult(gnrs, kapitel);
        }


        /// <summary>
        /// Gibt alle EBM-Leistungen zurück, die zu einem Suchbegriff passen, plus die zughörigen Kapitel
        /// </summary>
        /// <param name="stammdateiID">Id der Stammdatei, für die der Katalog herausgegeben werden soll</param>
        /// <param name="fachgruppenListe">Fachgruppendetails</param>
        /// <param name="gebuehrenOrdnung">EBM/GOP</param>
        /// <param name="searchterm">Suchbegriff oder Regex</param>
        /// <param name="fuzzy">Levenshtein-Search (Tippfehlertoleranz) falls true</param>
        /// <param name="partyId">Id des Scheins, dessen DKTab für die Prüfung der Geschlechtsspezifischen Pauschalen genutzt werden soll.</param>
        /// <returns>Generische Liste aller Gebuehrennummern</returns>
        public List<Gebuehrennummer> SearchGnrs(long stammdateiID, string[] fachgruppenListe, GebuehrenOrdnung gebuehrenOrdnung, string searchterm, bool fuzzy, long? partyId)
		{
            // One entry per returned row; matching, fuzziness and filtering all happen inside the
            // procedure.
            List<Gebuehrennummer> gnrs = new List<Gebuehrennummer>();

			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcSearchGnrs))
			{
                // fachgruppenXml stays null for a null or empty list, so the procedure receives a
                // null XML parameter rather than an empty document.
                string fachgruppenXml = null;
                // Both conditions are needed: the Length check alone would throw on null, and the
                // null check alone would still serialize an empty array.
                if (fachgruppenListe != null && fachgruppenListe.Length > 0)
                    fachgruppenXml = SimpleXmlSerializer.SerializeAsAttribute(fachgruppenListe, "Fachgruppen", "Fachgruppe", "Code");

                wrapper.AddInParameter("@Stammdatei_ID", DbType.Int64, stammdateiID);
	            wrapper.AddInParameter("@Searchterm", DbType.String, searchterm);
	            // The fuzzy flag is only passed on; this method does no matching of its own.
	            wrapper.AddInParameter("@Fuzzy", DbType.Boolean, fuzzy);
                wrapper.AddInParameter("@Fachgruppen", DbType.Xml, fachgruppenXml);
                wrapper.AddInParameter("@Gebuehrenordnung", DbType.String, ((int)gebuehrenOrdnung).ToString());
                wrapper.AddInParameter("@PartyId", DbType.Int64, partyId);

				using (IDataReader data = _Context.ExecuteReader(wrapper))
				{
					while (data.Read())
					{
						// Rows go through the shared mapper, so the procedure's columns must
						// include Gebuehrennummer_GUID, Gebuehrenziffer, Legende_Ueberschrift and
						// HasSubstitution, which that mapper reads without checking that they
						// exist.
						gnrs.Add(SetGebuehrennummerProperties(data));
					}
				}
			}

            return gnrs;
        }

        /// <summary>
        /// Geht die Einträge zu einer Liste von Gebührennummern aus der Datenbank und gibt sie als Objekte wieder zurück
        /// </summary>
        /// <param name="stammdateiId">Id der Stammdatei, in der gesucht werden soll</param>
        /// <param name="gnrList">Liste der Gebühernummer</param>
        /// <param name="go">Filter der Gebührenordnung der Scheintyp entspricht</param>
        /// <param name="partyId">Id des Scheins, dessen DKTab für die Prüfung der Geschlechtsspezifischen Pauschalen genutzt werden soll</param>
        /// <returns>Arrax von Gebührennummern, wenn bestehende Einträge zu allen Strings der Eingabeliste mit abweichender Gebührenordnung gefunden wurden, null sonst</returns>
        public Gebuehrennummer[] GetGnrsByNumber(long stammdateiId, GebuehrenOrdnung go, string[] gnrList, long? partyId)
        {
            // A null list is rejected before any database work; an empty array is allowed and is
            // serialized and sent like any other list.
            if (gnrList == null) throw new ArgumentNullException("gnrList");
            // The attribute name here is lower-case "value". XML names are case-sensitive, so the
            // spelling must match what C_EBM_GetGnrsByNumber reads; GetPflichtZusatzForGnrs and
            // GetPatientReceiptInfo use "Value" for their own procedures.
            string gnrListXml = SimpleXmlSerializer.SerializeAsAttribute(gnrList, "GnrList", "Gnr", "value");


            List<Gebuehrennummer> gnrs = new List<Gebuehrennummer>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetGnrsByNumber))
            {
                wrapper.AddInParameter("@stammdateiId", DbType.Int64, stammdateiId);
                // The "d" format writes the enum as its underlying integer, not its name.
                wrapper.AddInParameter("@gebuehrenOrdnung", DbType.String, go.ToString("d"));
                wrapper.AddInParameter("@gnrList", DbType.Xml, gnrListXml);
                wrapper.AddInParameter("@PartyId", DbType.Int64, partyId);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        gnrs.Add(SetGebuehrennummerProperties(data));
                    }
                }
            }
            // The array holds one entry per returned row; with no rows it is empty rather than
            // null, and it can be shorter than gnrList when the procedure returns fewer rows.
            return gnrs.ToArray();
        }

        /// <summary>
		/// Gibt den Gebührensubstitutionsbaum zurück
		/// </summary>
		/// <param name="scheinId">Scheinin dem gesubstituiert wird</param>
		/// <param name="gnr">Gebuehrennummer die substituiert wird.</param>
		/// <param name="date">Fahallende Date je nach Gebueniffer anders gesetzt ist.</param>
		/// <returns>Gebuehrennummer enthaelt Daten zur Substitution oder IsSubstitute ist false wennkeine
		/// Substitution gefunden wurde.</returns>
        public Gebuehrennummer GetSubstitutionCypher(long scheinId, string gnr, DateTime date)
        {
            // The object is created before the query, so callers always receive an instance;
            // without a matching row every property keeps its default value.
            Gebuehrennummer substitution = new Gebuehrennummer();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetSubstitutionCypher))
            {
	            // The three parameters are the party id, the fee number under the name fk5001 and
	            // the service date, which is sent as DateTime with its time part.
	            wrapper.AddInParameter("@scheinid", DbType.Int64, scheinId);
                wrapper.AddInParameter("@fk5001", DbType.String, gnr);
	            wrapper.AddInParameter("@LeistungsDatum", DbType.DateTime, date);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    // Only the first row counts; further rows are ignored.
                    if (data.Read())
                    {
                        // This result set has its own column names (FK5001, Ziffertext, Bewertung,
                        // Bewertungeinheit), so it is mapped by hand with DataReaderHelper instead
                        // of through SetGebuehrennummerProperties.
                        DataReaderHelper helper = new DataReaderHelper(data);
                        substitution.Gebuehrenziffer = helper.GetStringSafe("FK5001");
                        substitution.Quittungstext = helper.GetStringSafe("Ziffertext");
                        substitution.Bewertung = helper.GetDoubleSafe("Bewertung");
                        // Punkte is only the seed for the out variable; TryParse overwrites it
                        // either way, and the property is assigned only on success.
                        Bewertungseinheit bewertungseinheit = Bewertungseinheit.Punkte;
                        // The unit comes as a number, is turned into text and parsed back. A
                        // numeric string parses successfully even when no enum member has that
                        // value, so an unknown number still ends up in Bewertungseinheit as an
                        // undefined enum value.
                        if (Enum.TryParse<Bewertungseinheit>(helper.GetInt64Safe("Bewertungeinheit").ToString(), out bewertungseinheit))
                                substitution.Bewertungseinheit = bewertungseinheit;
                    }
                }
            }
            return substitution;
        }

        /// <summary>
        /// Geht die Einträge zu einer Liste von Gebuehren aus der Datenbank und gibt sie als Objekte wieder zurück
        /// </summary>
        /// <param name="stammdateiId">Id der Stammdatei, in der gesucht werden soll</param>
        /// <param name="gnrList">Liste der Gebuehren</param>
        /// <param name="go">Filter der Gebührenordnung der Scheintyp entspricht</param>
        /// <returns>Arrax von Gebührennummern, wenn bestehende Einträge zu allen Strings der Eingabeliste gefunden wurden, null sonst</returns>
        public Gebuehrennummer[] GetGnrsForAdt(long stammdateiId, GebuehrenOrdnung go, string[] gnrList)
        {
            // Same flow as GetGnrsByNumber, without a party id: a null list throws, an empty one
            // is sent as an empty XML list.
            if (gnrList == null) throw new ArgumentNullException("gnrList");
            string gnrListXml = SimpleXmlSerializer.SerializeAsAttribute(gnrList, "GnrList", "Gnr", "value");


            List<Gebuehrennummer> gnrs = new List<Gebuehrennummer>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetGnrsForAdt))
            {
                wrapper.AddInParameter("@stammdateiId", DbType.Int64, stammdateiId);
                // As elsewhere, "d" sends the fee schedule as its integer value.
                wrapper.AddInParameter("@gebuehrenOrdnung", DbType.String, go.ToString("d"));
                wrapper.AddInParameter("@gnrList", DbType.Xml, gnrListXml);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        // Each row goes through the shared mapper, so the same four unconditional
                        // columns are required here.
                        Gebuehrennummer tGnr = SetGebuehrennummerProperties(data);
                        gnrs.Add(tGnr);
                    }
                }
            }

            // The result is an empty array rather than null when the procedure returns no rows.
            return gnrs.ToArray();
        }

        /// <summary>
        /// Gibt für jede Liste von GNRs die in der Datenbank enthaltenen Pflichtzusatzangaben zurück
        /// </summary>
        /// <param name="stammdateiId">Id der Stammdatei, in der gesucht werden soll</param>
        /// <param name="gnrList">Liste der GNRs</param>
        /// <param name="partyId">Optionale partyId für DK-Prüfung der Tab-Werte</param>
        /// <returns>Arrax von Zusatzangaben</returns>
        public PflichtZusatzangabe[] GetPflichtZusatzForGnrs(long stammdateiId, string[] gnrList, long? partyId)
        {
            // A null list throws ArgumentNullException before the command is created.
            if (gnrList == null) throw new ArgumentNullException("gnrList");
            List<PflichtZusatzangabe> pflichtZusatzangaben = new List<PflichtZusatzangabe>();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetPflichtZusatzForGnrs))
            {
                wrapper.AddInParameter("@stammdateiId", DbType.Int64, stammdateiId);
                wrapper.AddInParameter("@partyId", DbType.Int64, partyId);
                // The list is serialized inline with the capitalised attribute "Value", which must
                // match what this procedure reads.
                wrapper.AddInParameter("@gnrList", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(gnrList, "GnrList", "Gnr", "Value"));
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        // SetPflichtZusatz takes the Id and ZusatzangabeId from whichever GUID
                        // columns this procedure delivers, so the column set decides which ids are
                        // filled.
                        pflichtZusatzangaben.Add(SetPflichtZusatz(data));
                    }
                }
            }
            return pflichtZusatzangaben.ToArray();
        }

        /// <summary>
        /// Gibt alle Pflichtzusatzangaben zu einer Gebührenziffer plus die zugehörigen Bedingungen zurück
        /// </summary>
        /// <param name="stammdateiId">Id der Stammdatei, in der gesucht werden soll</param>
        /// <param name="gnr">EBM Ziffer</param>
        /// <param name="partyId">Id des Scheins, dessen DKTab für die Prüfung der Geschlechtsspezifischen Pauschalen genutzt werden soll</param>
        /// <returns>Pflichtzusätze plus GNR-Bedingungen</returns>
        public PflichtZusatzBegruendungContainer GetPflichtZusaetzePlusBegruendungen(
            long stammdateiId, string gnr, long? partyId)
        {
            // The container collects three result sets: mandatory details, the GNRs that serve as
            // justification, and one operator character per GNR.
            PflichtZusatzBegruendungContainer result = new PflichtZusatzBegruendungContainer();
            using (DBCommandWrapper wrapper =
                _Context.GetStoredProcCommandWrapper(_ProcGetPflichtZusaetzePlusBegruendungen))
            {
                wrapper.AddInParameter("@stammdateiId", DbType.Int64, stammdateiId);
                wrapper.AddInParameter("@partyId", DbType.Int64, partyId);
                wrapper.AddInParameter("@gebuehrenziffer", DbType.String, gnr);
                // The three sets must come back in exactly this order; a procedure that changed
                // their order would fill the wrong parts of the container.
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    // The first list is created even when the first set has no rows, so
                    // ZusatzangabeList is always a list after this method.
                    result.ZusatzangabeList = new List<PflichtZusatzangabe>();
                    while (data.Read())
                    {
                        result.ZusatzangabeList.Add(SetPflichtZusatz(data));
                    }
                    // BegruendungGnrList is only assigned when a second set exists; otherwise it
                    // keeps whatever the container's constructor gave it.
                    if (data.NextResult())
                    {
                        result.BegruendungGnrList = new List<string>();
                        while (data.Read())
                        {
                            // Column 0 is read without a null check, so the procedure must not
                            // return null GNRs in this set.
                            result.BegruendungGnrList.Add(data.GetString(0));
                        }
                    }
                    if (data.NextResult())
                    {
                        while (data.Read())
                        {
                            // A null operator column is passed on as 'n'. Otherwise only the first
                            // character of column 1 is used, so "and" becomes 'a' and an empty
                            // string would throw IndexOutOfRangeException.
                            if (data.IsDBNull(1)) result.AddBegruendungOps(data.GetString(0), 'n');
                            else
                                result.AddBegruendungOps(data.GetString(0), data.GetString(1)[0]);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gibt für jede Liste von Gnrs die Informationen für die Quittung für den Patienten zurück
        /// </summary>
        /// <param name="stammdateiId">Id der Stammdatei, in der gesucht werden soll</param>
        /// <param name="gebuehrenOrdnung">EBM oder GOP</param>
        /// <param name="gnrList">Liste der GNRs</param>
        /// <returns>Arrax von Patientenquittungen</returns>
        public List<PatientReceiptInfo> GetPatientReceiptInfo(long stammdateiId, GebuehrenOrdnung gebuehrenOrdnung, string[] gnrList)
        {
            // A null list throws; an empty array is still serialized and sent.
            if (gnrList == null) throw new ArgumentNullException("gnrList");

            // One receipt entry per returned row, mapped by SetPatientReceiptInfo.
            List<PatientReceiptInfo> gebuehrenNummern = new List<PatientReceiptInfo>();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetPatientReceiptInfo))
            {
                wrapper.AddInParameter("@stammdateiId", DbType.Int64, stammdateiId);
                // Sent as integer text, the same form as the other fee-schedule parameters.
                wrapper.AddInParameter("@gebuehrenOrdnung", DbType.String, gebuehrenOrdnung.ToString("d"));
                wrapper.AddInParameter("@gnrList", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(gnrList, "GnrList", "Gnr", "Value"));

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        gebuehrenNummern.Add(SetPatientReceiptInfo(data));
                    }
                }
            }

            return gebuehrenNummern;
        }

        /// <summary>
        /// Gibt alle Fachgruppencodes zurück
        /// </summary>
        /// <param name="stammdateiID">Id der Stammdatei, in der gesucht werden soll</param>
        /// <param name="fachgruppenOrderColumn">Enum mit dem Spalten</param>
        /// <returns>Dictionary mit Fachgruppencode und Fachgruppenbezeichnung</returns>
        public Dictionary<string, string> GetFachbereichsInfo(long stammdateiID, FachgruppenOrderColumn fachgruppenOrderColumn)
        {
            // The dictionary maps specialty code to its description.
            Dictionary<string, string> fachbereichsInfo = new Dictionary<string, string>();

            using (DBCommandWrapper wrapper =
                _Context.GetStoredProcCommandWrapper(_ProcGetFachbereichInfo))
            {
                wrapper.AddInParameter("@StammdateiID", DbType.Int64, stammdateiID);
                // The sort column is chosen by the integer value of the enum, so the enum's values
                // must line up with the column indexes the procedure expects.
                wrapper.AddInParameter("@OrderByColumnIndex", DbType.Int32, (int)fachgruppenOrderColumn);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        // Column 0 is the key, column 1 the value. A repeated code makes
                        // Dictionary.Add throw ArgumentException, so the procedure must return
                        // each code only once.
                        fachbereichsInfo.Add(data.GetString(0), data.GetString(1));
                    }
                }
            }
            return fachbereichsInfo;
        }

        /// <summary>
        /// Gibt die gewünschten Fachgruppencodes zurück
        /// </summary>
        /// <param name="stammdateiID">Id der Stammdatei, in der gesucht werden soll</param>
        /// <param name="fachbereichCode">Liste der Fachgruppencodes</param>
        /// <returns>Dictionary mit Fachgruppencode und Fachgruppenbezeichnung</returns>
        public Dictionary<string, string> GetFachbereichsInfoSelected(long stammdateiID, string[] fachbereichCode)
        {
            // Same code-to-description dictionary as GetFachbereichsInfo, limited to the requested
            // codes.
            Dictionary<string, string> fachbereichsInfo = new Dictionary<string, string>();
            // fachbereichCode is not checked here and is handed straight to the serializer, with
            // attribute "Code" and the XML parameter name @fachCodes.
            string fachbereichsXml = SimpleXmlSerializer.SerializeAsAttribute(fachbereichCode, "Fachbereiche", "Fachbereich", "Code");
            using (DBCommandWrapper wrapper =
                _Context.GetStoredProcCommandWrapper(_ProcGetSelectedFachbereichInfo))
            {
                wrapper.AddInParameter("@Stammdatei_ID", DbType.Int64, stammdateiID);
                wrapper.AddInParameter("@fachCodes", DbType.Xml, fachbereichsXml);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        // Duplicate codes in the result throw, exactly as in GetFachbereichsInfo.
                        fachbereichsInfo.Add(data.GetString(0), data.GetString(1));
                    }
                }
            }
            return fachbereichsInfo;
        }

        /// <summary>
        /// Gibt alle Versorgungsbereichscodes zurück
        /// </summary>
        /// <param name="stammdateiID">Id der Stammdatei, in der gesucht werden soll</param>
        /// <returns>Dictionary mit Versorgungsbereichscode und Versorgungsbereichsbezeichnung</returns>
        public Dictionary<string, string> GetVersorgungsbereichInfo(long stammdateiID)
        {
            // Maps care-area code to description for one master file.
            Dictionary<string, string> versorgungsbereichsInfo = new Dictionary<string, string>();

            using (DBCommandWrapper wrapper =
                _Context.GetStoredProcCommandWrapper(_ProcGetVersorgungsbereichInfo))
            {
                wrapper.AddInParameter("@Stammdatei_ID", DbType.Int64, stammdateiID);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        // Column 0 is the key and column 1 the value; duplicate keys throw
                        // ArgumentException.
                        versorgungsbereichsInfo.Add(data.GetString(0), data.GetString(1));
                    }
                }
            }
            return versorgungsbereichsInfo;
        }

        /// <summary>
        /// Gibt den/die Keytabs aus einem Stammdatei zurück
        /// </summary>
        /// <param name="stammdateiId">Id der Stammdatei</param>
        /// <returns>Dictionary mit den gewünschten Keytabs</returns>
        public Dictionary<string, KeytabEntry[]> GetKeytabInformation(long stammdateiId)
        {
            // The dictionary is filled by SetKeytabInformation, which walks every result set of
            // the reader; it can be empty but is never null when this method returns.
            Dictionary<string, KeytabEntry[]> keytabs = null;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetKeytabInformation))
            {
                wrapper.AddInParameter("@stammdateiId", DbType.Int64, stammdateiId);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    // All result sets must be read while the reader is still open, which is why
                    // the mapping runs inside the using block.
                    keytabs = SetKeytabInformation(data);
                }
            }
            return keytabs;
        }

        /// <summary>
        /// Gibt einen Ursprung der Gebuehren basierend auf eine Gruppe von Gebuehrennummern zurück.
        /// </summary>
        /// <param name="stammdateiId">Id der Stammdatei in der gesucht wird.</param>
        /// <param name="partyId">Id der Partei (für dk-tabs)</param>
        /// <param name="gnrList">Liste der Gebuehren nach dene Gsucht werden soll.</param>
        /// <returns>Liste der gefundenen Gebuehren</returns>
        public List<SimpleZiffer> GetSimpleZifferByNumber(long stammdateiId, long? partyId, string[] gnrList)
        {
            // A null list throws; the rest follows the XML-list pattern with "value" as attribute.
            if (gnrList == null) throw new ArgumentNullException("gnrList");
            string gnrListXml = SimpleXmlSerializer.SerializeAsAttribute(gnrList, "GnrList", "Gnr", "value");

            List<SimpleZiffer> gnrs = new List<SimpleZiffer>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetSimpleZifferByNumber))
            {
                wrapper.AddInParameter("@stammdateiId", DbType.Int64, stammdateiId);
                wrapper.AddInParameter("@partyID", DbType.Int64, partyId);
                wrapper.AddInParameter("@gnrList", DbType.Xml, gnrListXml);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        // The positional mapper expects column 0 to hold a GUID, 1 the fee number
                        // and 2 an optional short text.
                        gnrs.Add(SetSimpleZifferProperties(data));
                    }
                }
            }

            return gnrs;
        }

        /// <summary>
        /// Gibt die Liste der Anzahlbedingungen und deren PflichtZusaetze 
        /// zu einer bestimmten GNR (Gebühren-Nummer) zurück.
        /// </summary>
        /// <param name="gnrId">Id einer GNR, deren Bedingungen geholt werden sollen</param>
        /// <returns>Arrax mit Anzahlbedingungen</returns>
        public AnzahlBedingung[] GetAnzahlBedingungForGnr(Guid gnrId)
        {
            // Builds the count conditions of one fee number and hangs the matching mandatory
            // details under each of them.
            List<AnzahlBedingung> anzahlBedingungsListe = new List<AnzahlBedingung>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetAnzahlBedingungForGnr))
            {
                wrapper.AddInParameter("@gnrId", DbType.Guid, gnrId);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    // SetAnzahlBedingung reads every row of the first set itself, which leaves the
                    // reader ready for NextResult.
                    anzahlBedingungsListe.AddRange(SetAnzahlBedingung(data));
                    if (data.NextResult())
                    {
                        // The second set holds mandatory details that are collected first and
                        // attached afterwards.
                        List<PflichtZusatzangabe> pflichtZusaetznAussetzung = new List<PflichtZusatzangabe>();
                        while (data.Read())
                        {
                            pflichtZusaetznAussetzung.Add(SetPflichtZusatz(data));
                        }
                        if (pflichtZusaetznAussetzung.Count > 0)
                        {
                            foreach (PflichtZusatzangabe pza in pflichtZusaetznAussetzung)
                            {
                                // Each detail goes to the condition whose Id equals its
                                // BedingungAnzahlId; a detail without a matching condition is
                                // dropped. Example: conditions A and B with details pointing to B,
                                // B and C give B two entries and discard the one for C.
                                if (anzahlBedingungsListe.Exists(delegate(AnzahlBedingung p) { return p.Id.Equals(pza.BedingungAnzahlId); }))
                                {
                                    // Find returns the first condition with that Id, so if Ids
                                    // repeated, only the first would receive details.
                                    AnzahlBedingung ab = anzahlBedingungsListe.Find(delegate(AnzahlBedingung p) { return p.Id.Equals(pza.BedingungAnzahlId); });
                                    ab.AussetzungsgrundList.Add(pza);
                                }
                            }

                        }
                    }
                }
            }

            // Conditions come back in the order of the first result set.
            return anzahlBedingungsListe.ToArray();
        }

        /// <summary>
        /// Gibt die Liste der Ausschlusszifferrnegeln zu einer GNR (Gebühren-Nummer) zurück.
        /// </summary>
        /// <param name="gnrId">Id einer GNR, deren Regeln geholt werden sollen</param>
        /// <param name="stammdateiId">Id der aktuellen Stammdatei für die dk-Tabs</param>
        /// <param name="partyId">Id des Scheins für die dk-Tabs</param>
        /// <returns>Liste von Regeln</returns>
        public List<Regel> GetAusschlusslisteForGnr(Guid gnrId, long stammdateiId, long? partyId)
        {
            // Exclusion rules are looked up by GUID, with the master file and optional party
            // passed along.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetAusschlusslisteForGnr))
            {
                wrapper.AddInParameter("@gnrId", DbType.Guid, gnrId);
                wrapper.AddInParameter("@stammdateiId", DbType.Int64, stammdateiId);
                wrapper.AddInParameter("@partyId", DbType.Int64, partyId);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    // CreateRegeln consumes both result sets before returning, and the using
                    // blocks still dispose the reader and wrapper after the return value is built.
                    return CreateRegeln(data);
                }
            }
        }

        /// <summary>
        /// Gibt die Liste der Grundzifferrnegeln zu einer GNR (Gebühren-Nummer) zurück.
        /// </summary>
        /// <param name="gnrId">Id einer GNR, deren Regeln geholt werden sollen</param>
        /// <param name="stammdateiId">Id der aktuellen Stammdatei für die dk-Tabs</param>
        /// <param name="partyId">Id des Scheins für die dk-Tabs</param>
        /// <returns>Liste von Regeln</returns>
        public List<Regel> GetGrundleistunglisteForGnr(Guid gnrId, long stammdateiId, long? partyId)
        {
            // Same parameters and the same two-set mapping as GetAusschlusslisteForGnr; only the
            // procedure differs.
            using (
                DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetGrundleistunglisteForGnr))
            {
                wrapper.AddInParameter("@gnrId", DbType.Guid, gnrId);
                wrapper.AddInParameter("@stammdateiId", DbType.Int64, stammdateiId);
                wrapper.AddInParameter("@partyId", DbType.Int64, partyId);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    // The rules list and their numbers are built entirely from this reader before
                    // it is closed.
                    return CreateRegeln(data);
                }
            }
        }

        /// <summary>
        /// Gibt den Zeitbedarf zu einer GNR zurück
        /// </summary>
        /// <param name="gnrId">Id einer GNR, deren Zeitbedarf geholt werden sollen</param>
        /// <returns>Ein Zeitbedarf</returns>
        public Zeitbedarf GetZeitbedarfForGnr(Guid gnrId)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetZeitbedarfForGnr))
            {
                wrapper.AddInParameter("@gnrId", DbType.Guid, gnrId);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    // Only the first row is mapped; further rows are ignored.
                    if (data.Read())
                    {
                        return SetZeitbedarf(data);
                    }
                }
            }
            // null signals that the procedure returned no row for this GUID.
            return null;
        }

        /// <summary>
        /// Gibt alle Bewertungen zu einer GNR zurück 
        /// </summary>
        /// <param name="gnrId">Id einer GNR, deren Bewertungen geholt werden sollen</param>
        /// <returns>Liste von Bewertungen</returns>
        public List<Bewertung> GetBewertungenForGnr(Guid gnrId)
        {
            // One valuation per returned row; an unknown GUID gives an empty list.
            List<Bewertung> bewertungen = new List<Bewertung>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetBewertungenForGnr))
            {
                wrapper.AddInParameter("@gnrId", DbType.Guid, gnrId);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        bewertungen.Add(SetBewertung(data));
                    }
                }
            }
            return bewertungen;
        }

        /// <summary>
        /// Gibt alle vorhandenen KV-Bereiche zurück
        /// </summary>
        /// <returns>Liste von vorhandenen KV-Bereichen</returns>
        public List<string> GetExistingKVBereiche()
        {
            // The procedure takes no parameters and returns one region string per row.
            var kvBereiche = new List<string>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetExistingKVBereiche))
            {
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        // Column 0 is read with GetString, so a null region value would throw.
                        kvBereiche.Add(data.GetString(0));
                    }
                }
            }
            return kvBereiche;
        }

        /// <summary>
        /// Gibt alle übergebenen Fachgruppencodes zurück
        /// </summary>
        /// <param name="stammdateiID">Id der Stammdatei, in der gesucht werden soll</param>
        /// <param name="lanrFachgruppenCodes">Liste der Fachgruppencodes</param>
        /// <returns>Dictionary mit FG-Codes als Key und Array von KeytabEntrys</returns>
        public Dictionary<string, KeytabEntry[]> GetFachgruppenInfoByLanrFachgruppe(long stammdateiID, string[] lanrFachgruppenCodes)
        {
            // The result groups key-table entries by area for the requested specialty codes.
            Dictionary<string, KeytabEntry[]> fachgruppenInfo = new Dictionary<string, KeytabEntry[]>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetFachgruppenInfoByLanrFachgruppe))
            {
                // No null check: lanrFachgruppenCodes goes straight to the serializer, with
                // "value" as attribute name.
                string lanrFachgruppenXml = SimpleXmlSerializer.SerializeAsAttribute(lanrFachgruppenCodes, "Fachgruppen", "Fachgruppe", "value");
                wrapper.AddInParameter("@Stammdatei_ID", DbType.Int64, stammdateiID);
                wrapper.AddInParameter("@lanrFachgruppen", DbType.Xml, lanrFachgruppenXml);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    // Rows are first grouped into growing lists and converted to arrays only once
                    // all rows are read.
                    Dictionary<string, List<KeytabEntry>> zwischen = new Dictionary<string, List<KeytabEntry>>();
                    while (data.Read())
                    {
                        List<KeytabEntry> keytabList;
                        string keytabBereich = data.GetString(0);
                        KeytabEntry ke = new KeytabEntry();

                        // A new area gets a fresh list; an area already seen appends to its
                        // existing list. Example: rows (A,01), (B,02), (A,03) give A with [01, 03]
                        // and B with [02], each in row order.
                        if (!zwischen.ContainsKey(keytabBereich))
                        {
                            keytabList = new List<KeytabEntry>();
                            zwischen.Add(keytabBereich, keytabList);
                        }
                        else
                            keytabList = zwischen[keytabBereich];

                        // Code and definition come from columns 1 and 2; a null in either makes
                        // GetString throw.
                        ke.Code = data.GetString(1);
                        ke.Definition = data.GetString(2);

                        keytabList.Add(ke);
                    }
                    // Each grouped list becomes an array under the same key.
                    foreach (KeyValuePair<string, List<KeytabEntry>> dic in zwischen)
                    {
                        fachgruppenInfo.Add(dic.Key, dic.Value.ToArray());
                    }
                }
            }
            return fachgruppenInfo;
        }

        /// <summary>
        /// Gibt alle Fachgruppencodes zurück
        /// </summary>
        /// <param name="stammdateiID">Id der Stammdatei, in der gesucht werden soll</param>
        /// <param name="fachgruppenCodes">Liste der Fachgruppencodes</param>
        /// <returns>Kapitel + Ziffern</returns>
        public Gebuehrennummer[] GetPraxisgebuehrZiffern(long stammdateiID, string[] fachgruppenCodes)
        {
            // Zero and negative ids are rejected; this is what catches the 0 that
            // GetStammdateiIDByDate returns for a missing master file when called through the KV
            // overload.
            if (stammdateiID < 1)
            {
                throw new ArgumentException("invalid stammdateiID");
            }

            string fachgruppenXml = null;
            // A null or empty code list leaves fachgruppenXml null, which reaches the procedure as
            // a null XML parameter.
            if (fachgruppenCodes != null && fachgruppenCodes.Length > 0)
            {
                fachgruppenXml = SimpleXmlSerializer.SerializeAsAttribute(fachgruppenCodes, "Fachgruppen", "Fachgruppe", "Code");
            }
            // The first query returns only fee-number strings; the full objects are loaded in a
            // second round trip.
            var gnrs = new List<string>();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetPraxisgebuehrZiffern))
            {
                wrapper.AddInParameter("@stammdateiID", DbType.Int64, stammdateiID);
                wrapper.AddInParameter("@fachgruppen", DbType.Xml, fachgruppenXml);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        gnrs.Add(data.GetString(0));
                    }
                }
            }
            // The second query always uses the EBM schedule and no party id. When the first query
            // found nothing, it still runs, with an empty XML list.
            return GetGnrsByNumber(stammdateiID, GebuehrenOrdnung.EBM, gnrs.ToArray(), null);
        }

        /// <summary>
        /// Gibt alle Fachgruppencodes zurück
        /// </summary>
        /// <param name="kvBereich">KV-Bereich, zu dem es Ziffern geben kann</param>
        /// <param name="fachgruppenCodes">Liste der Fachgruppencodes</param>
        /// <returns>Kapitel + Ziffern</returns>
        public Gebuehrennummer[] GetPraxisgebuehrZiffern(string kvBereich, string[] fachgruppenCodes)
        {
            // A null region throws ArgumentNullException before any database call.
            if (kvBereich == null)
            {
                throw new ArgumentNullException("kvBereich missing");
            }
            // The region must be exactly two characters; "7" or "123" throws ArgumentException
            // before the database is asked.
            if (kvBereich.Length != 2)
            {
                throw new ArgumentException("invalid kvBereich length");
            }

            // The master file is chosen for the current moment, not for a caller's date. A region
            // without a master file makes GetStammdateiIDByDate return 0, and the long overload
            // then throws ArgumentException.
            long stammdateiId = GetStammdateiIDByDate(DateTime.Now, kvBereich);
            return GetPraxisgebuehrZiffern(stammdateiId, fachgruppenCodes);
        }

        /// <summary>
        /// Gibt die OMIM-Version zurück
        /// </summary>
        /// <returns>OMIM-Version</returns>
        public string GetOmimVersion()
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetOmimVersion))
            {
                // The procedure takes no parameters and returns a single value.
                object result = _Context.ExecuteScalar(wrapper);
                // Only a DateTime result is formatted; null, DBNull or any other type give an
                // empty string.
                if (result != null && result is DateTime)
                {
                    DateTime tResult = (DateTime)result;
                    // ToShortDateString uses the current thread culture, so the returned text
                    // looks different on machines with other culture settings.
                    return tResult.ToShortDateString();
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Gibt alle OMIM-Verweise (G-Codes und P-Codes) zurück
        /// </summary>
        /// <returns>Array von OMIMs</returns>
        public OmimAngabe[] GetOmimGAndPCodes()
        {
            // One OmimAngabe per row, each with a G code, a P code and their process texts, any of
            // which may be null.
            var omimAngaben = new List<OmimAngabe>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetOmimGAndPCodes))
            {
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        string gCode = null;
                        // The G code is stored as an integer and turned into text; a null column
                        // leaves gCode null.
                        if (data[0] != DBNull.Value) gCode = data.GetInt32(0).ToString().Trim();
                        string gProzess = null;
                        // For G code 999999 the stored process text is replaced by a fixed label.
                        // The replacement only happens when column 1 is not null, so a null
                        // process stays null even for that code.
                        if (data[1] != DBNull.Value) gProzess = gCode != null && gCode.CompareTo("999999") == 0
                            ? "Unbekannt/Nicht aufgeführt"
                            : data.GetString(1).Trim();
                        string pCode = null;
                        // The P code is converted from an integer like the G code.
                        if (data[2] != DBNull.Value) pCode = data.GetInt32(2).ToString();
                        string pProzess = null;
                        // The 999999 rule applies to the P code in the same way. Otherwise braces
                        // are removed from the text, so "{abc}" becomes "abc"; unlike the G
                        // process, this text is not trimmed.
                        if (data[3] != DBNull.Value) pProzess = pCode != null && pCode.CompareTo("999999") == 0
                            ? "Unbekannt/Nicht aufgeführt"
                            : data.GetString(3).Replace("{", "").Replace("}", "");

                        var tOmimAngaben = new OmimAngabe(gCode, pCode, gProzess, pProzess);
                        omimAngaben.Add(tOmimAngaben);
                    }
                }
            }
            return omimAngaben.ToArray();
        }

        /// <summary>
        /// Gibt die rudimentären (Bestandsschutz) hgnc oder bo
        /// /// </summary>
        /// <returns>Array aus Hgnc oder Chain Angaben</returns>
        public HGNCAngabe[] GetAllHGNCCodesAndOfficialChains(out HGNCChain[] chains)
        {
            // Gene symbols without "::" become single entries; symbols containing "::" become
            // chains, returned through the out parameter.
            var hgncAngaben = new List<HGNCAngabe>();
            var hgncChains = new List<HGNCChain>();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetHGNCCodesAndChains))
            {
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        string hgncCode = null;
                        // Column 0 is the chain name and column 1 the gene symbol, both trimmed; a
                        // null value stays null.
                        string chainCode = data[0] != DBNull.Value ? data.GetString(0).Trim() : null;
                        if (data[1] != DBNull.Value) hgncCode = data.GetString(1).Trim();

                        // Rows with an empty symbol are skipped, and so are symbols already
                        // collected as single entries, compared ignoring case. The check looks
                        // only at hgncAngaben, so a repeated chain symbol passes it and is
                        // filtered by chain name below.
                        if (!string.IsNullOrEmpty(hgncCode) &&
                            hgncAngaben.Find(hg => String.Compare(hg.GenSymbol, hgncCode, true) == 0) == null)
                        {
                            // A "::" in the symbol marks a chain of several genes: "GEN1::GEN2"
                            // with chain name "C1" becomes chain C1 with codes GEN1 and GEN2.
                            if (hgncCode.Contains("::"))
                            {
                                HGNCChain rudimentaryChain = getHGNCChainFromDatarow(chainCode, hgncCode);
                                // A null chain, from an empty chain name, is skipped. A chain name
                                // already present, ignoring case, is not added again, so the first
                                // row for a chain decides its gene list.
                                if (rudimentaryChain != null &&
                                    hgncChains.Find(ch => String.Compare(ch.ChainName, rudimentaryChain.ChainName, true) == 0) == null)
                                {
                                    hgncChains.Add(rudimentaryChain);
                                }
                            }
                            else
                            {
                                // Each remaining symbol becomes one HGNCAngabe; because of the
                                // duplicate check above, no two of them differ only in case.
                                HGNCAngabe thgncAngaben = new HGNCAngabe(hgncCode);
                                hgncAngaben.Add(thgncAngaben);
                            }
                        }
                    }
                }
            }
            // The out parameter is assigned on every path that returns normally.
            chains = hgncChains.ToArray();
            return hgncAngaben.ToArray();
        }

        /// <summary>
        /// Gibt einen Hgnc-Chain mit den derzeitigen Angaben Chainnamen und hgnc zurück 
        /// da es nicht garantiert ist das alle Gene nach dem Setzen vorhanden sind.
        /// </summary>
        /// <param name="chainName">vorhandener Name des Chains</param>
        /// <param name="genSymbol">derzeitiges Genesymbol für den Chain</param>
        /// <returns>rudimentärer Hgnc Chain</returns>
        private HGNCChain getHGNCChainFromDatarow(string chainName, string genSymbol)
        {
            // Either value missing means no chain can be formed, and the caller then adds nothing
            // for that row.
            if (string.IsNullOrEmpty(chainName) || string.IsNullOrEmpty(genSymbol))
            {
                return null;
            }
            // A symbol without "::" also gives null; the caller tests for "::" first, so this only
            // matters for other callers.
            if (!genSymbol.Contains("::")) 
            {
                    return null;
            }
            HGNCChain chain = new HGNCChain();
            chain.ChainName = chainName;
            // Chains built from database rows are flagged IsCustomList = false.
            chain.IsCustomList = false;


            // RemoveEmptyEntries drops empty pieces, so "A::::B" gives A and B. A symbol of "::"
            // alone gives no codes and leaves HGNCCodes as the constructor set it.
            string[] genCodes = genSymbol.Split(new[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string gen in genCodes)
            {
                // The code list is created on the first code, so an existing list from the
                // constructor is kept and appended to.
                if (chain.HGNCCodes == null) chain.HGNCCodes = new List<string>();
                chain.HGNCCodes.Add(gen);
            }

            return chain;
        }


        /// <summary>
        /// Loads suggested fee numbers for one fee number from the given master file. The procedure
        /// name is written inline rather than taken from the field constants, and each row goes
        /// through the shared mapper.
        /// </summary>
        public Gebuehrennummer[] GetZALVINIAVorschlagsLeistung(string FK5001, long stammdateiId)
        {
            List<Gebuehrennummer> gebuehrenNummer = new List<Gebuehrennummer>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("C_EBM_GetZALVINIAVorschlagsLeistung"))
            {
                wrapper.AddInParameter("@StammDateiId", DbType.Int64, stammdateiId);
                wrapper.AddInParameter("@GNR", DbType.String, FK5001);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        // The shared mapper needs its four unconditional columns in this
                        // procedure's result set as well.
                        Gebuehrennummer gnr = SetGebuehrennummerProperties(data);
                        gebuehrenNummer.Add(gnr);
                    }
                }
            }
            return gebuehrenNummer.ToArray();
        }

        #region privates


        /// <summary>
        /// Shared row mapper for fee numbers, internal and static so it needs no instance. Most
        /// columns are optional: each is read only if it exists in the result set and isn't DBNull,
        /// which lets one mapper serve procedures with different column lists.
        /// Gebuehrennummer_GUID, Gebuehrenziffer, Legende_Ueberschrift and HasSubstitution are read
        /// without any check and must be present in every set passed here.
        /// </summary>
        internal static Gebuehrennummer SetGebuehrennummerProperties(IDataReader dr)
		{
			Gebuehrennummer gnr = new Gebuehrennummer();

            DataReaderHelper drHelper = new DataReaderHelper(dr);
            // IsCustom is checked for presence only, not for DBNull.
            if (drHelper.ColumnExists("IsCustom"))
            {
                gnr.IsCustom = drHelper.GetBoolean("IsCustom");
            }

            // A result set without IsAccountable marks every fee number as accountable, while a
            // present column decides per row.
            if (drHelper.ColumnExists("IsAccountable"))
            {
                gnr.IsAccountable = drHelper.GetBoolean("IsAccountable");
            }
            else
            {
                gnr.IsAccountable = true;
            }

            gnr.Id = drHelper.GetGuid("Gebuehrennummer_GUID");
			gnr.Gebuehrenziffer = drHelper.GetString("Gebuehrenziffer");
			gnr.Kurztext = drHelper.GetString("Legende_Ueberschrift");

			// A missing column and a null value both lead to the fallback below.
			if (drHelper.ColumnExists("Kapitelbezeichnung_Nr") && !drHelper.IsDBNull("Kapitelbezeichnung_Nr"))
			{
				gnr.Kapitelbezeichnung = drHelper.GetString("Kapitelbezeichnung_Nr");
			}
			else
			{
				gnr.Kapitelbezeichnung = "0"; // Abschnitt-Nr wird auf "0" gesetzt, damit Ziffer in den Kapitelkatalog gelegt werden kann
			}

            // Arztpraxis is left at its default when the column is absent or null.
            if (drHelper.ColumnExists("Arztpraxis") && !drHelper.IsDBNull("Arztpraxis"))
            {
                gnr.Arztpraxis = drHelper.GetBoolean("Arztpraxis");
            }


            if (drHelper.ColumnExists("Bearbeitungsdatum") && !drHelper.IsDBNull("Bearbeitungsdatum"))
			{
				gnr.Bearbeitungsdatum = drHelper.GetDateTime("Bearbeitungsdatum");
			}

			// ZusatzCount only sets a flag: 3 gives true, 0 gives false, and a missing or null
			// count leaves HasZusatzangaben at its default.
			if (drHelper.ColumnExists("ZusatzCount") && !drHelper.IsDBNull("ZusatzCount"))
			{
				if (drHelper.GetInt32("ZusatzCount") > 0)
				{
					gnr.HasZusatzangaben = true;
				}
				else
				{
					gnr.HasZusatzangaben = false;
				}
			}

			if (drHelper.ColumnExists("Bewertung") && !drHelper.IsDBNull("Bewertung"))
			{
				gnr.Bewertung = drHelper.GetDouble("Bewertung");
			}

			if (drHelper.ColumnExists("Bewertungseinheit") && !drHelper.IsDBNull("Bewertungseinheit"))
			{
				// Enum.Parse accepts a member name or a numeric string; any other text throws
				// ArgumentException and aborts the whole read, not just this field.
				gnr.Bewertungseinheit = (Bewertungseinheit)(Enum.Parse(typeof(Bewertungseinheit), drHelper.GetString("Bewertungseinheit")));
			}

			if (drHelper.ColumnExists("Leistungserbringerart") && !drHelper.IsDBNull("Leistungserbringerart"))
			{
				// Parsed by the same rules as Bewertungseinheit: a name or number, anything else
				// throws.
				gnr.Leistungserbringerart = (LeistungserbringerArt)(Enum.Parse(typeof(LeistungserbringerArt), drHelper.GetString("Leistungserbringerart")));
			}

			if (drHelper.ColumnExists("FachlicheGueltigkeitVon") && !drHelper.IsDBNull("FachlicheGueltigkeitVon"))
			{
				gnr.FachlicheGueltigkeitVon = drHelper.GetDateTime("FachlicheGueltigkeitVon");
			}

			if (drHelper.ColumnExists("FachlicheGueltigkeitBis") && !drHelper.IsDBNull("FachlicheGueltigkeitBis"))
			{
				gnr.FachlicheGueltigkeitBis = drHelper.GetDateTime("FachlicheGueltigkeitBis");
			}

			if (drHelper.ColumnExists("Pruefzeitangabe") && !drHelper.IsDBNull("Pruefzeitangabe"))
			{
				gnr.Pruefzeitangabe = drHelper.GetDouble("Pruefzeitangabe");
			}

			if (drHelper.ColumnExists("PruefzeitProfilart") && !drHelper.IsDBNull("PruefzeitProfilart"))
			{
				// The profile kind is parsed from text by the same Enum.Parse rules.
				gnr.PruefzeitProfilart = (Profilart)Enum.Parse(typeof(Profilart), drHelper.GetString("PruefzeitProfilart"));
			}

			if (drHelper.ColumnExists("Pruefzeiteinheit") && !drHelper.IsDBNull("Pruefzeiteinheit"))
			{
				// The time unit is parsed from the column Pruefzeiteinheit into
				// PruefzeitZeiteinheit.
				gnr.PruefzeitZeiteinheit = (Zeiteinheit)Enum.Parse(typeof(Zeiteinheit), drHelper.GetString("Pruefzeiteinheit"));
			}

			if (drHelper.ColumnExists("Legende_Quittungstext") && !drHelper.IsDBNull("Legende_Quittungstext"))
			{
				gnr.Quittungstext = drHelper.GetString("Legende_Quittungstext");
			}

			// Both duty flags stay at their defaults when their columns are absent or null.
			if (drHelper.ColumnExists("Bedingung_Berichtspflicht") && !drHelper.IsDBNull("Bedingung_Berichtspflicht"))
			{
				gnr.Berichtspflicht = drHelper.GetBoolean("Bedingung_Berichtspflicht");
			}

			if (drHelper.ColumnExists("Bedingung_Genehmigungspflicht") && !drHelper.IsDBNull("Bedingung_Genehmigungspflicht"))
			{
				gnr.Genehmigungspflicht = drHelper.GetBoolean("Bedingung_Genehmigungspflicht");
			}

            if (drHelper.ColumnExists("GeschlechtCode") && !drHelper.IsDBNull("GeschlechtCode"))
            {
                // The sex code is parsed from text; an unknown code throws like the other enums.
                gnr.Geschlecht = (Geschlecht)(Enum.Parse(typeof(Geschlecht), drHelper.GetString("GeschlechtCode")));
            }

			// The age value and its unit GUID are separate columns and are read independently, so
			// a value can arrive without its unit and the other way round.
			if (drHelper.ColumnExists("Bedingung_MinAlter") && !drHelper.IsDBNull("Bedingung_MinAlter"))
			{
				gnr.MinAlter = drHelper.GetInt16("Bedingung_MinAlter");
			}
			if (drHelper.ColumnExists("Bedingung_MinAlter_ZEITEINHEIT_GUID") && !drHelper.IsDBNull("Bedingung_MinAlter_ZEITEINHEIT_GUID"))
			{
				gnr.MinAlterEinheitId = drHelper.GetGuid("Bedingung_MinAlter_ZEITEINHEIT_GUID");
			}

			// The maximum age follows the same rule as the minimum: value and unit are read
			// separately.
			if (drHelper.ColumnExists("Bedingung_MaxAlter") && !drHelper.IsDBNull("Bedingung_MaxAlter"))
			{
				gnr.MaxAlter = drHelper.GetInt16("Bedingung_MaxAlter");
			}
			if (drHelper.ColumnExists("Bedingung_MaxAlter_ZEITEINHEIT_GUID") && !drHelper.IsDBNull("Bedingung_MaxAlter_ZEITEINHEIT_GUID"))
			{
				gnr.MaxAlterEinheitId = drHelper.GetGuid("Bedingung_MaxAlter_ZEITEINHEIT_GUID");
			}

			// HasSubstitution has no existence or null check, so every result set mapped here must
			// contain it.
			gnr.HasSubstitution = drHelper.GetBoolean("HasSubstitution");

            // IsIVD is read when the column exists, without a DBNull check.
            if (drHelper.ColumnExists("IsIVD"))
                gnr.IsIVD = drHelper.GetBoolean("IsIVD");
            

            return gnr;
		}

		private void AddGebuehrennummerIdParameter(DBCommandWrapper wrapper, long gebuehrennummerID)
		{
			wrapper.AddInParameter("@GEBUEHRENNUMMER_GUID", DbType.Guid, gebuehrennummerID);
		}

		/// <summary>
		/// All ten chapter columns must exist because none is checked with ColumnExists. The first
		/// four are read directly; the section, subsection and block columns may be null and then
		/// stay unset. GetCatalogue and the first set of GetGnrsByChapter use this mapper.
		/// </summary>
		private Kapitel SetKapitelProperties(IDataReader dr)
		{
			Kapitel kapitel = new Kapitel();
			DataReaderHelper drHelper = new DataReaderHelper(dr);

            kapitel.BezeichnungNr = drHelper.GetString("Kapitelbezeichnung_Nr");
			kapitel.BezeichnungName = drHelper.GetString("Kapitelbezeichnung_Name");
			kapitel.Nr = drHelper.GetString("Kapitel_Nr");
			kapitel.Name = drHelper.GetString("Kapitel_Name");

			if (!drHelper.IsDBNull("Kapitelabschnitt_Nr"))
				kapitel.AbschnittNr = drHelper.GetString("Kapitelabschnitt_Nr");
			if (!drHelper.IsDBNull("Kapitelabschnitt_Name"))
				kapitel.AbschnittName = drHelper.GetString("Kapitelabschnitt_Name");
			if (!drHelper.IsDBNull("Kapitelunterabschnitt_Nr"))
				kapitel.UnterabschnittNr = drHelper.GetString("Kapitelunterabschnitt_Nr");
			if (!drHelper.IsDBNull("Kapitelunterabschnitt_Name"))
				kapitel.UnterabschnittName = drHelper.GetString("Kapitelunterabschnitt_Name");
			if (!drHelper.IsDBNull("Kapitelblock_Nr"))
				kapitel.BlockNr = drHelper.GetString("Kapitelblock_Nr");
			if (!drHelper.IsDBNull("Kapitelblock_Name"))
				kapitel.BlockName = drHelper.GetString("Kapitelblock_Name");

			return kapitel;
		}

	    /// <summary>
	    /// Maps by position: column 0 a GUID, column 1 the fee number, column 2 an optional short
	    /// text that stays unset when null.
	    /// </summary>
	    private SimpleZiffer SetSimpleZifferProperties(IDataReader dr)
	    {
	        SimpleZiffer simpleZiffer = new SimpleZiffer();
	        simpleZiffer.Id = dr.GetGuid(0);
	        simpleZiffer.Gebuehrenziffer = dr.GetString(1);
	        if (!dr.IsDBNull(2))
	            simpleZiffer.Kurztext = dr.GetString(2);
	        return simpleZiffer;
	    }

        /// <summary>
        /// Reads two result sets: first the rules, then the rule numbers, which are attached to
        /// their rules afterwards.
        /// </summary>
        private List<Regel> CreateRegeln(IDataReader dr)
        {
            List<Regel> regeln = new List<Regel>();
            List<RegelZiffer> regelziffern = new List<RegelZiffer>();
            while (dr.Read())
            {
                regeln.Add(SetRegelProperties(dr));
            }
            // Without a second set the rules come back with no numbers attached.
            if (dr.NextResult())
            {
                while (dr.Read())
                {
                    regelziffern.Add(SetRegelZifferProperties(dr));
                }
            }
            // Each rule number goes to the first rule with an equal Id and the inner loop stops
            // there; numbers without a matching rule are dropped. Example: rules R1 and R2 with
            // numbers pointing to R2, R2 and R3 give R2 two numbers and discard the R3 one.
            foreach (RegelZiffer rz in regelziffern)
            {
                foreach (Regel r in regeln)
                {
                    if (r.Id == rz.RegelId)
                    {
                        r.Ziffern.Add(rz);
                        break;
                    }
                }
            }
            return regeln;
        }

        /// <summary>
        /// Maps by position: Id GUID, a count of reference periods that must be readable as Int16,
        /// and the reference-period GUID.
        /// </summary>
        private Regel SetRegelProperties(IDataReader dr)
	    {
            Regel regel = new Regel();
	        regel.Id = dr.GetGuid(0);
	        regel.AnzahlBezugsraum = dr.GetInt16(1);
	        regel.BezugsraumId = dr.GetGuid(2);
	        return regel;
	    }

        /// <summary>
        /// Maps by position: Id, the time as a double and the unit GUID; no column is null-checked.
        /// </summary>
        private Zeitbedarf SetZeitbedarf(IDataReader dr)
	    {
            Zeitbedarf zeitbedarf = new Zeitbedarf();
            zeitbedarf.Id = dr.GetGuid(0);
            zeitbedarf.Zeit = dr.GetDouble(1);
            zeitbedarf.EinheitId = dr.GetGuid(2);

            return zeitbedarf;
	    }

        /// <summary>
        /// The first three columns are required; column 3, the fee-schedule GUID, may be null and
        /// then stays unset.
        /// </summary>
        private Bewertung SetBewertung(IDataReader dr)
        {
            Bewertung bewertung = new Bewertung();
            bewertung.Id = dr.GetGuid(0);
            bewertung.Wert = dr.GetDouble(1);
            bewertung.EinheitId = dr.GetGuid(2);

            if (!dr.IsDBNull(3))
				bewertung.GebuehrenordnungId = dr.GetGuid(3);
            return bewertung;
        }

        /// <summary>
        /// Maps by position: own Id, the rule Id used by CreateRegeln for attaching, the fee-number
        /// GUID and the fee number text.
        /// </summary>
        private RegelZiffer SetRegelZifferProperties(IDataReader dr)
	    {
            RegelZiffer regelZiffer = new RegelZiffer();
            regelZiffer.Id = dr.GetGuid(0);
            regelZiffer.RegelId = dr.GetGuid(1);
            regelZiffer.GebuehrenzifferId = dr.GetGuid(2);
            regelZiffer.Gebuehrenziffer = dr.GetString(3);
            return regelZiffer;
        }

        /// <summary>
        /// Reads the current result set to its end itself, so after the call the reader sits at the
        /// end of that set and is ready for NextResult.
        /// </summary>
        private List<AnzahlBedingung> SetAnzahlBedingung(IDataReader dr)
        {
            List<AnzahlBedingung> anzahlBedingungen = new List<AnzahlBedingung>();
            while (dr.Read())
            {
                // A helper is created for each row; all reads go by column name.
                DataReaderHelper drHelper = new DataReaderHelper(dr);
                AnzahlBedingung anzahlBedingung = new AnzahlBedingung();
                anzahlBedingung.Id = drHelper.GetGuid("BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID");

                // GetInt16Safe is given 0 as its fallback value for Anzahl.
                anzahlBedingung.Anzahl = drHelper.GetInt16Safe("Anzahl", 0);
                anzahlBedingung.AnzahlBezugsraum = drHelper.GetInt16("AnzahlBezugsraeume");
                anzahlBedingung.BezugsraumId = drHelper.GetGuid("BEZUGSRAUM_GUID");

				// The age bounds each come as value, unit GUID, code and definition, and each part
				// is checked for null separately, so partial data leaves only the missing parts
				// unset.
				if (!drHelper.IsDBNull("MinAlter"))
					anzahlBedingung.MinAlter = drHelper.GetInt16("MinAlter");

                if (!drHelper.IsDBNull("MinAlterGuid"))
                    anzahlBedingung.MinAlterGuid = drHelper.GetGuid("MinAlterGuid");
                if (!drHelper.IsDBNull("minAlterCode"))
                    anzahlBedingung.MinAlterCode = drHelper.GetStringSafe("minAlterCode");
                if (!drHelper.IsDBNull("minAlterDef"))
                    anzahlBedingung.MinAlterDefinition = drHelper.GetStringSafe("minAlterDef");
				if (!drHelper.IsDBNull("MaxAlter"))
					anzahlBedingung.MaxAlter = drHelper.GetInt16("MaxAlter");

                if (!drHelper.IsDBNull("MaxAlterGuid"))
                    anzahlBedingung.MaxAlterGuid = drHelper.GetGuid("MaxAlterGuid");
                if (!drHelper.IsDBNull("maxAlterCode"))
                    anzahlBedingung.MaxAlterCode = drHelper.GetStringSafe("maxAlterCode");
                if (!drHelper.IsDBNull("maxAlterDef"))
                    anzahlBedingung.MaxAlterDefinition = drHelper.GetStringSafe("maxAlterDef");

                anzahlBedingungen.Add(anzahlBedingung);

            }

            return anzahlBedingungen;
        }

        /// <summary>
        /// Shared by GetPflichtZusatzForGnrs, GetPflichtZusaetzePlusBegruendungen and the second
        /// set of GetAnzahlBedingungForGnr; which columns a procedure delivers decides which fields
        /// get filled.
        /// </summary>
        private PflichtZusatzangabe SetPflichtZusatz(IDataReader dr)
	    {
            DataReaderHelper drHelper = new DataReaderHelper(dr);
            PflichtZusatzangabe pflichtZusatzangabe = new PflichtZusatzangabe();
            if (drHelper.ColumnExists("BEDINGUNG_ANZAHL_AUSSETZUNGSGRUND_GUID"))
                pflichtZusatzangabe.Id = drHelper.GetGuid("BEDINGUNG_ANZAHL_AUSSETZUNGSGRUND_GUID");
            // When both Id columns exist, assignment order makes BEDINGUNG_ZUSATZANGABE_GUID win;
            // in the same way GNR_ZUSATZANGABE_GUID below wins over KEYTAB_GUID.
            if (drHelper.ColumnExists("BEDINGUNG_ZUSATZANGABE_GUID"))
                pflichtZusatzangabe.Id = drHelper.GetGuid("BEDINGUNG_ZUSATZANGABE_GUID");
            if (drHelper.ColumnExists("KEYTAB_GUID"))
                pflichtZusatzangabe.ZusatzangabeId = drHelper.GetGuid("KEYTAB_GUID");
            if (drHelper.ColumnExists("GNR_ZUSATZANGABE_GUID"))
                pflichtZusatzangabe.ZusatzangabeId = drHelper.GetGuid("GNR_ZUSATZANGABE_GUID");
            
            // BedingungAnzahlId is the link GetAnzahlBedingungForGnr uses to attach the detail to
            // its count condition.
            if (drHelper.ColumnExists("BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID"))
                pflichtZusatzangabe.BedingungAnzahlId = drHelper.GetGuid("BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID");
            
            // The code column is tried as "Code" first, then as "CODE". The text must parse into
            // GnrZusatzangabe, or Enum.Parse throws.
            if (drHelper.ColumnExists("Code"))
                pflichtZusatzangabe.Code = (GnrZusatzangabe)Enum.Parse(typeof(GnrZusatzangabe), drHelper.GetString("Code"));
            else if (drHelper.ColumnExists("CODE"))
                pflichtZusatzangabe.Code = (GnrZusatzangabe)Enum.Parse(typeof(GnrZusatzangabe), drHelper.GetString("CODE"));
            if (drHelper.ColumnExists("ZUSATZBEDINGUNG"))
                pflichtZusatzangabe.Bedingung = drHelper.GetStringSafe("ZUSATZBEDINGUNG");
            
            return pflichtZusatzangabe;
	    }

        private PatientReceiptInfo SetPatientReceiptInfo(IDataReader dr)
	    {
            PatientReceiptInfo patientReceiptInfo = new PatientReceiptInfo();
            DataReaderHelper drHelper = new DataReaderHelper(dr);
            patientReceiptInfo.Gebuehrenziffer = drHelper.GetString("Gebuehrenziffer");
            // -1 marks a missing valuation, so code reading receipts must treat -1 as no value,
            // not as an amount.
            patientReceiptInfo.Bewertung = !drHelper.IsDBNull("Bewertung")
                            ? drHelper.GetDouble("Bewertung")
                            : -1;
            // The unit is parsed only when present; an unknown text throws ArgumentException.
            if (!drHelper.IsDBNull("Bewertungseinheit"))
                patientReceiptInfo.Bewertungseinheit =
                                    (Bewertungseinheit)
                                    (Enum.Parse(typeof(Bewertungseinheit), drHelper.GetString("Bewertungseinheit")));
                                
            if (!drHelper.IsDBNull("Quittungstext"))
                patientReceiptInfo.Quittungstext = drHelper.GetString("Quittungstext");
            
            return patientReceiptInfo;
        }

        private string[] QuoteStrings(string[] items)
        {
            for (int i = 0; i < items.Length; i++)
                items[i] = "'" + items[i] + "'";
            return items;
        }

        /// <summary>
        /// Turns every result set of the reader into one dictionary entry: the key is a key-table
        /// area, the value that set's entries.
        /// </summary>
        private Dictionary<string, KeytabEntry[]> SetKeytabInformation(IDataReader data)
        {
            Dictionary<string, KeytabEntry[]> keytabs = new Dictionary<string, KeytabEntry[]>();
            List<KeytabEntry> keytabList = null;
            KeytabEntry ke = null;
            string keytabBereich = null;

            // The do-while handles the current set before asking for the next, so the first set is
            // read without a NextResult call.
            do
            {
                keytabList = new List<KeytabEntry>();
                while (data.Read())
                {
                    // The key is taken from column 1 of each row, so a set's key ends up being
                    // that of its last row; all rows of one set are expected to share it.
                    keytabBereich = data.GetString(1);
                    ke = new KeytabEntry
                             {
                                 Id = data.GetGuid(0),
                                 Code = data.GetString(2),
                                 Definition = data.GetString(3)
                             };
                    keytabList.Add(ke);
                }

                // keytabBereich is not reset between sets: an empty set after a filled one keeps
                // the old key and ContainsKey then skips it. A set whose key is already present is
                // dropped too, so the first set for each key wins.
                if (!string.IsNullOrEmpty(keytabBereich) && !keytabs.ContainsKey(keytabBereich))
                    keytabs.Add(keytabBereich, keytabList.ToArray());
            } while (data.NextResult());

            return keytabs;
        }
        #endregion privates

        #endregion methods

        #region fields

        /// <summary>
        /// The one context shared by all methods; it is set in the constructor and never replaced.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// These constants are procedure names that must match the database exactly; each public
        /// method uses one of them.
        /// </summary>
        private const string _ProcGetCatalogueByStammdateiID = "C_EBM_GetCatalogueByStammdateiID";
        private const string _ProcSearchGnrs = "C_EBM_SearchGnrs";
        private const string _ProcGetStammdateiIDByDate = "C_EBM_GetStammdateiIDByDate";
        private const string _ProcCheckStammdatei = "C_EBM_CheckStammdatei";
        private const string _ProcGetGnrsByNumber = "C_EBM_GetGnrsByNumber";
        private const string _ProcGetSubstitutionCypher = "C_EBM_CheckSubstitutionForLeistungsziffer";
        private const string _ProcGetPflichtZusatzForGnrs = "C_EBM_GetPflichtZusatzForGnrs";
        private const string _ProcGetPflichtZusaetzePlusBegruendungen = "C_EBM_GetPflichtZusaetzePlusBegruendungen";
        private const string _ProcGetPatientReceiptInfo = "C_EBM_GetPatientReceiptInfo";
        private const string _ProcGetFachbereichInfo = "C_EBM_GetFachbereichInfo";
        private const string _ProcGetSelectedFachbereichInfo = "C_EBM_GetSelectedFachbereichInfo";
        private const string _ProcGetVersorgungsbereichInfo = "C_EBM_GetVersorgungsbereichInfo";
        private const string _ProcGetGnrsWithQuantityConditionCycle = "C_EBM_GetGnrsWithQuantityConditionCycle";
        private const string _ProcGetKeytabInformation = "C_EBM_GetKeytabInformation";
        private const string _ProcGetSimpleZifferByNumber = "C_EBM_GetSimpleZifferByNumber";
        private const string _ProcGetAusschlusslisteForGnr = "C_EBM_GetAusschlusslisteForGnr";
        private const string _ProcGetGrundleistunglisteForGnr = "C_EBM_GetGrundleistunglisteForGnr";
        private const string _ProcGetAnzahlBedingungForGnr = "C_EBM_GetAnzahlBedingungForGnr";
        private const string _ProcGetZeitbedarfForGnr = "C_EBM_GetZeitbedarfForGnr";
        private const string _ProcGetBewertungenForGnr = "C_EBM_GetBewertungenForGnr";
        private const string _ProcGetExistingKVBereiche = "C_EBM_GetExistingKVBereiche";
        private const string _ProcGetGnrsForAdt = "C_EBM_GetGnrsForAdt";
        private const string _ProcGetFachgruppenInfoByLanrFachgruppe = "C_EBM_GetFachgruppenInfoByLanrFachgruppe";
        private const string _ProcGetPraxisgebuehrZiffern = "C_EBM_GetPraxisgebuehrZiffern";
        private const string _ProcGetGnrsByChapter = "C_EBM_GetGnrsByChapter";
        private const string _ProcGetOmimVersion = "C_EBM_GetOmimVersion";
        private const string _ProcGetOmimGAndPCodes = "C_EBM_GetOmimGAndPCodes";
        private const string _ProcGetHGNCCodesAndChains = "C_EBM_GetHGNCCodesAndChains";
        
        #endregion fields
    }
}
