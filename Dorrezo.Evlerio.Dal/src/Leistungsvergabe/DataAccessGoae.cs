/*
 * Loads and saves GoaeCypher records and their dependent lists through stored procedures run on
 * one shared DbContext. Each read method runs one procedure and maps reader rows with small
 * Get...Data mappers. The full-cypher queries return up to nine result sets in a fixed order, and
 * GetCompleteCypherData walks them, attaching each child row to every loaded cypher whose CypherId
 * equals the row's GebuehrennummerId. SaveCypher writes the parent first, then uses the id the
 * procedure returns to save or delete each child list; conditions, exclusions and benefits then
 * save their own sub-items. Each saved child gets its database id written back and its Deleted
 * flag cleared, which keeps the in-memory graph in step with the stored rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.Leistungsvergabe
{
	/// <summary>
	/// Each method opens its own command, and its reader where it reads rows, inside using blocks,
	/// so nothing stays open between calls; the instance holds only the context.
	/// </summary>
	public class DataAccessGoae
	{
		/// <summary>
		/// Name of the procedure GoaeFind runs. The other methods pass their procedure names
		/// inline.
		/// </summary>
		private const string spGOAEFind = "GOAE_Find";

		/// <summary>
		/// Supplies and executes every command wrapper; it is set once in the constructor and used
		/// by all reads and writes.
		/// </summary>
		private DbContext _Context;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataAccessGoae"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
		public DataAccessGoae(DbContext context)
		{
			// Stored without a null check, so a null context only fails when the first command is
			// requested.
			_Context = context;
		}

		/// <summary>
		/// Maps one row of the simple-cypher procedure to a GoaeCypherBase. It reads identity,
		/// texts, gender, chapter and the deactivation flag, but none of the cost or age columns.
		/// The reader must already sit on a row; the caller advances it.
		/// </summary>
		private GoaeCypherBase GetCypherBaseData(IDataReader data, GOTyp got)
		{
			if (data == null) throw new ArgumentNullException("data");

			DataReaderHelper h = new DataReaderHelper(data);

			GoaeCypherBase cy = new GoaeCypherBase();

			cy.CypherId = h.GetInt64("GebuehrennummerId");
			cy.Cypher = h.GetString("Gebuehrenziffer", 0);
			cy.StammDateiId = h.GetInt64("StammdateiId");
			// Each nullable column is guarded, so a DB null skips the assignment and the property
			// keeps whatever the new object holds instead of throwing.
			if (!h.IsDBNull("PartyId")) cy.PartyId = h.GetInt64("PartyId");
			if (!h.IsDBNull("Bearbeitungsdatum")) cy.ModifyDate = h.GetDateTime("Bearbeitungsdatum");
			// Type comes only from the requested GOTyp here: GOAE maps to GebuehrenOrdnung.GOAE
			// and BG to UvGoae. Any other GOTyp value matches no case and leaves Type unset.
			switch (got)
			{
				case GOTyp.GOAE:
					cy.Type = GebuehrenOrdnung.GOAE;
					break;
				case GOTyp.BG:
					cy.Type = GebuehrenOrdnung.UvGoae;
					break;
			}


			if (!h.IsDBNull("Kurztext")) cy.ShortText = h.GetString("Kurztext", 0);
			if (!h.IsDBNull("Langtext")) cy.LongText = h.GetString("Langtext", 0);
			if (!h.IsDBNull("LeistungTyp")) cy.BenefitType = h.GetString("LeistungTyp", 0);
			// The stored integer is cast straight to the Keytabs Geschlecht enum. A C# enum cast
			// accepts any integer, so an unknown code yields an unnamed enum value rather than an
			// error.
			if (!h.IsDBNull("Geschlecht")) cy.Gender = (Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Geschlecht)h.GetInt32("Geschlecht");
			if (!h.IsDBNull("KapitelBezeichnung")) cy.Chapter = h.GetString("KapitelBezeichnung");
			if (!h.IsDBNull("Deactivated")) cy.Deactivated = h.GetBoolean("Deactivated", 0);

			return cy;
		}

		/// <summary>
		/// Fills the passed GoaeCypher in place from the current row of the main cypher result set
		/// and returns the same instance, which GetCyphers adds to the list. It reads the full
		/// column set: identity, type, texts, seven cost/unit pairs, reporting duty, gender, age
		/// limits, chapter and deactivation.
		/// </summary>
		private GoaeCypher GetCypherData(GoaeCypher cy, IDataReader data, GOTyp got)
		{
			if (data == null) throw new ArgumentNullException("data");
			if (cy == null) throw new ArgumentNullException("cypher");

			DataReaderHelper h = new DataReaderHelper(data);

			// Any exception raised while reading, such as a missing column or a type mismatch,
			// reaches the caller as an ArgumentException that carries only the original message.
			try
			{
				cy.CypherId = h.GetInt64("GebuehrennummerId");
				cy.Cypher = h.GetString("Gebuehrenziffer", 0);
				cy.StammDateiId = h.GetInt64("StammdateiId");
				if (!h.IsDBNull("PartyId")) cy.PartyId = h.GetInt64("PartyId");
				if (!h.IsDBNull("Bearbeitungsdatum")) cy.ModifyDate = h.GetDateTime("Bearbeitungsdatum");

				// The requested GOTyp sets a default, and a non-null GOTyp column then overrides
				// it. Example: got = BG with a GOTyp column of 0 ends as (GebuehrenOrdnung)0, not
				// UvGoae. Any other got value leaves Type untouched, even when the column has a
				// value.
				switch (got)
				{
					case GOTyp.GOAE:
						cy.Type = GebuehrenOrdnung.GOAE;
						if (!h.IsDBNull("GOTyp"))
							cy.Type = (GebuehrenOrdnung)h.GetInt32Safe("GOTyp");
						break;
					case GOTyp.BG:
						cy.Type = GebuehrenOrdnung.UvGoae;
						if (!h.IsDBNull("GOTyp"))
							cy.Type = (GebuehrenOrdnung)h.GetInt32Safe("GOTyp");
						break;
				}

				if (!h.IsDBNull("Kurztext")) cy.ShortText = h.GetString("Kurztext", 0);
				if (!h.IsDBNull("Langtext")) cy.LongText = h.GetString("Langtext", 0);
				if (!h.IsDBNull("LeistungTyp")) cy.BenefitType = h.GetString("LeistungTyp");

				// Each cost is read together with its unit from paired columns. A null value and a
				// null unit are checked separately, so one half can be filled while the other
				// keeps its default.
				if (!h.IsDBNull("Allgemeinkosten")) cy.GeneralCost = h.GetDouble("Allgemeinkosten", 0);
				if (!h.IsDBNull("AllgemeinkostenEinheit")) cy.GeneralCostUnit = h.GetInt32("AllgemeinkostenEinheit");

				if (!h.IsDBNull("BesondereKosten")) cy.SpecialCost = h.GetDouble("BesondereKosten", 0);
				if (!h.IsDBNull("BesondereKostenEinheit")) cy.SpecialCostUnit = h.GetInt32("BesondereKostenEinheit");

				if (!h.IsDBNull("Sachkosten")) cy.MaterialCost = h.GetDouble("Sachkosten", 0);
				if (!h.IsDBNull("SachkostenEinheit")) cy.MaterialCostUnit = h.GetInt32("SachkostenEinheit");

				if (!h.IsDBNull("Vollkosten")) cy.AbsorbedCost = h.GetDouble("Vollkosten", 0);
				if (!h.IsDBNull("VollkostenEinheit")) cy.AbsorbedCostUnit = h.GetInt32("VollkostenEinheit");

				if (!h.IsDBNull("BgAhb")) cy.BgAhbCost = h.GetDouble("BgAhb", 0);
				if (!h.IsDBNull("BgAhbEinheit")) cy.BgAhbUnit = h.GetInt32("BgAhbEinheit");

				if (!h.IsDBNull("BgBhb")) cy.BgBhbCost = h.GetDouble("BgBhb", 0);
				if (!h.IsDBNull("BgBhbEinheit")) cy.BgBhbUnit = h.GetInt32("BgBhbEinheit");

				if (!h.IsDBNull("KvbAmbulant")) cy.KvbAmbulantCost = h.GetDouble("KvbAmbulant", 0);
				if (!h.IsDBNull("KvbAmbulantEinheit")) cy.KvbAmbulantUnit = h.GetInt32("KvbAmbulantEinheit");

				if (!h.IsDBNull("Berichtspflicht")) cy.ReportingDuty = h.GetBoolean("Berichtspflicht", 0);
				if (!h.IsDBNull("Geschlecht")) cy.Gender = (Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Geschlecht)h.GetInt32("Geschlecht");
				// Age limits are read as 16-bit values and widened to int; SaveCypher sends them
				// back as DbType.Int16.
				if (!h.IsDBNull("MinAlter")) cy.MinAge = (int)h.GetInt16("MinAlter");
				// The unit is set only when both the unit number and its definition text are
				// present. The number becomes the KeytabEntryGoae code as decimal text, e.g. unit
				// 2 gives Code "2", and SaveCypher turns that back into an int with
				// Convert.ToInt32.
				if (!h.IsDBNull("MinAlterEinheit") && !h.IsDBNull("ktMinDefinition"))
					cy.MinAgeUnit = new KeytabEntryGoae(h.GetInt32("MinAlterEinheit").ToString(), h.GetString("ktMinDefinition"));

				if (!h.IsDBNull("MaxAlter")) cy.MaxAge = (int)h.GetInt16("MaxAlter");
				if (!h.IsDBNull("MaxAlterEinheit") && !h.IsDBNull("ktMaxDefinition"))
					cy.MaxAgeUnit = new KeytabEntryGoae(h.GetInt32("MaxAlterEinheit").ToString(), h.GetString("ktMaxDefinition"));

				if (!h.IsDBNull("KapitelBezeichnung")) cy.Chapter = h.GetString("KapitelBezeichnung");
				if (!h.IsDBNull("Deactivated")) cy.Deactivated = h.GetBoolean("Deactivated");
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}

			return cy;
		}

		/// <summary>
		/// Maps one accounting row. RechnungslegungId becomes the item id and the Code/Definition
		/// pair becomes its KeytabEntryGoae; SaveCypherAccounting later stores only the code,
		/// converted to int.
		/// </summary>
		private GoaeAdditionalInfo GetCypherAccountingData(IDataReader data)
		{
			if (data == null) throw new ArgumentNullException("data");

			DataReaderHelper h = new DataReaderHelper(data);

			GoaeAdditionalInfo cyaccounting = new GoaeAdditionalInfo();

			cyaccounting.Id = h.GetInt64("RechnungslegungId");
			cyaccounting.AdditionalInfo = new KeytabEntryGoae(h.GetString("Code"), h.GetString("Definition"));

			return cyaccounting;
		}

		/// <summary>
		/// Maps one analog row. AnalogId identifies the link row, while CypherId comes from
		/// AnalogGebuehrenummerId, so it names the cypher the link points to, not the owner the row
		/// was matched against.
		/// </summary>
		private GoaeCypherAnalog GetCypherAnalogData(IDataReader data)
		{
			if (data == null) throw new ArgumentNullException("data");

			DataReaderHelper h = new DataReaderHelper(data);

			GoaeCypherAnalog cy = new GoaeCypherAnalog();

			cy.AnalogId = h.GetInt64("AnalogId");

			cy.CypherId = h.GetInt64("AnalogGebuehrenummerId");
			cy.Cypher = h.GetString("Gebuehrenziffer", 0);

			if (!h.IsDBNull("Kurztext")) cy.ShortText = h.GetString("Kurztext", 0);
			if (!h.IsDBNull("LeistungTyp")) cy.BenefitType = h.GetString("LeistungTyp", 0);

			return cy;
		}

		/// <summary>
		/// Merges one benefit row into the cypher. Rows arrive one per rule member, so the first
		/// row for a GrundleistungId creates the GoaeRule and later rows reuse it. Only that first
		/// row's reference area and quantity are kept.
		/// </summary>
		private GoaeRule GetCypherBenefitData(GoaeCypher cy, IDataReader data)
		{
			if (data == null) throw new ArgumentNullException("data");

			DataReaderHelper h = new DataReaderHelper(data);

			long BenefitId = h.GetInt64("GrundleistungId");
			GoaeRule r = cy.GetBenefit(BenefitId);
			// A null from GetBenefit means the cypher holds no rule with this id yet, so the rule
			// is built from this row and registered before members are added.
			if (r == null)
			{
				r = new GoaeRule();
				r.Id = BenefitId;
				r.QuantityReferenceArea = (int)h.GetInt16("AnzahlBezugsRaum");
				r.ReferenceArea = new KeytabEntryGoae(h.GetString("Code"), h.GetString("Definition"));
				cy.AddBenefit(r);
			}

			// A null Id column marks a rule without members: the rule is still created but gets no
			// GoaeCypherRule. Example: rows (5,10), (5,11), (6,null) give rule 5 with members 10
			// and 11 and an empty rule 6.
			if (!h.IsDBNull("Id"))
			{
				GoaeCypherRule c = new GoaeCypherRule();
				// On load BaseId holds the parent rule id; SaveCypherBenefitCypher later
				// overwrites it with the scalar its procedure returns.
				c.BaseId = BenefitId;
				c.Allowed = h.GetBoolean("Zulaessig");
				c.CypherId = h.GetInt64("Id");

				if (!h.IsDBNull("GebuehrenZiffer")) c.Cypher = h.GetString("GebuehrenZiffer", 0);
				if (!h.IsDBNull("KurzText")) c.ShortText = h.GetString("KurzText", 0);
				if (!h.IsDBNull("LeistungTyp")) c.BenefitType = h.GetString("LeistungTyp", 0);
				if (!h.IsDBNull("KapitelBezeichnung")) c.Chapter = h.GetString("KapitelBezeichnung", 0);

				r.AddRuleCypher(c);
			}
			return r;
		}

		/// <summary>
		/// Uses the same merge pattern as benefits. Rows that share an AnzahlId build one
		/// GoaeCypherCondition, whose reference area, count and quantity come from its first row.
		/// Each row with a non-null AussetzungsgrundId adds one additional-info entry to that
		/// condition.
		/// </summary>
		private GoaeCypherCondition GetCypherConditionData(GoaeCypher cy, IDataReader data)
		{
			if (data == null) throw new ArgumentNullException("data");
			if (cy == null) throw new ArgumentNullException("GoaeCypher");

			DataReaderHelper h = new DataReaderHelper(data);
			long conditionId = h.GetInt64("AnzahlId");
			GoaeCypherCondition condition = cy.GetCondition(conditionId);

			if (condition == null)
			{
				condition = new GoaeCypherCondition();
				condition.Id = conditionId;
				condition.QuantityReferenceArea = (int)h.GetInt16("AnzahlBezugsraum");
				condition.ReferenceArea = new KeytabEntryGoae(h.GetString("Code"), h.GetString("Definition"));
				condition.Quantity = (int)h.GetInt16("Anzahl");
				cy.AddCondition(condition);
			}

			// A condition row with a null reason id still registers the condition but adds nothing
			// to its additional information.
			if (!h.IsDBNull("AussetzungsgrundId"))
			{
				GoaeAdditionalInfo info = new GoaeAdditionalInfo();

				info.Id = h.GetInt64("AussetzungsgrundId");
				info.AdditionalInfo = new KeytabEntryGoae(h.GetString("ZusatzAngabe"), h.GetString("ZusatzAngabeText"));
				condition.AddAdditionalInformation(info);
			}

			return condition;
		}

		/// <summary>
		/// Exclusions follow the benefit pattern, grouped by AusschlussId: one GoaeRule per id, and
		/// one GoaeCypherRule per row whose Id column is not null.
		/// </summary>
		private GoaeRule GetCypherExclusionData(GoaeCypher cy, IDataReader data)
		{
			if (data == null) throw new ArgumentNullException("data");

			DataReaderHelper h = new DataReaderHelper(data);

			long exclusionId = h.GetInt64("AusschlussId");
			GoaeRule e = cy.GetExclusion(exclusionId);
			if (e == null)
			{
				e = new GoaeRule();
				e.Id = exclusionId;
				e.QuantityReferenceArea = (int)h.GetInt16("AnzahlBezugsRaum");
				e.ReferenceArea = new KeytabEntryGoae(h.GetString("Code"), h.GetString("Definition"));
				cy.AddExclusion(e);
			}

			if (!h.IsDBNull("Id"))
			{
				GoaeCypherRule c = new GoaeCypherRule();
				c.BaseId = exclusionId;
				c.Allowed = h.GetBoolean("Zulaessig");
				c.CypherId = h.GetInt64("Id");

				if (!h.IsDBNull("GebuehrenZiffer")) c.Cypher = h.GetString("GebuehrenZiffer", 0);
				if (!h.IsDBNull("KurzText")) c.ShortText = h.GetString("KurzText", 0);
				if (!h.IsDBNull("LeistungTyp")) c.BenefitType = h.GetString("LeistungTyp", 0);
				if (!h.IsDBNull("KapitelBezeichnung")) c.Chapter = h.GetString("KapitelBezeichnung", 0);
				e.AddRuleCypher(c);
			}
			return e;
		}


		/// <summary>
		/// Builds a factor from id, type code and value. The Typ integer is cast to
		/// RechnungsfaktorTyp without a range check.
		/// </summary>
		private GoaeFactor GetCypherFactorData(IDataReader data)
		{
			if (data == null) throw new ArgumentNullException("data");

			DataReaderHelper h = new DataReaderHelper(data);
			long Id = h.GetInt64("RechnungsfaktorId");
			RechnungsfaktorTyp Type = (RechnungsfaktorTyp)h.GetInt32("Typ");
			double Wert = h.GetDouble("Wert", 0);

			return new GoaeFactor(Id, Type, Wert);
		}

		/// <summary>
		/// ReplacementId identifies the link row. CypherId comes from ErsetzungGnrId, the replacing
		/// cypher, which SaveCypherReplacement sends back as ReplacementCypherId.
		/// </summary>
		private GoaeCypherReplacement GetCypherReplacementData(IDataReader data)
		{
			if (data == null) throw new ArgumentNullException("data");

			DataReaderHelper h = new DataReaderHelper(data);
			GoaeCypherReplacement r = new GoaeCypherReplacement();

			r.ReplacementId = h.GetInt64("ErsetzungId");

			r.CypherId = h.GetInt64("ErsetzungGnrId");
			if (!h.IsDBNull("GebuehrenZiffer")) r.Cypher = h.GetString("GebuehrenZiffer", 0);
			if (!h.IsDBNull("KurzText")) r.ShortText = h.GetString("KurzText", 0);
			if (!h.IsDBNull("LeistungTyp")) r.BenefitType = h.GetString("LeistungTyp", 0);

			return r;
		}

		private GoaeCypherValuation GetCypherValuationData(IDataReader data)
		{
			if (data == null) throw new ArgumentNullException("data");

			DataReaderHelper h = new DataReaderHelper(data);
			Int64 Id = h.GetInt64("BewertungId");
			// The unit arrives as the string column Code and is parsed with Convert.ToInt32 before
			// the enum cast. A non-numeric code throws FormatException; e.g. "3" becomes
			// (Bewertungseinheit)3.
			Bewertungseinheit Type = (Bewertungseinheit)Convert.ToInt32(h.GetString("Code", 0));
			double Wert = h.GetDouble("Wert", 0);

			return new GoaeCypherValuation(Id, Type, Wert);
		}

		/// <summary>
		/// Maps one search row to a flat GoaeSearchListEntry: texts, age and gender limits, and the
		/// chapter, paragraph, sub-paragraph and block levels with their names. No child lists are
		/// read, and Type comes only from the requested GOTyp.
		/// </summary>
		private GoaeSearchListEntry GetSearchListEntryData(IDataReader data, GOTyp got)
		{
			if (data == null) throw new ArgumentNullException("data");

			DataReaderHelper h = new DataReaderHelper(data);

			GoaeSearchListEntry se = new GoaeSearchListEntry();
			se.CypherId = h.GetInt64("GebuehrennummerId");
			se.Cypher = h.GetString("Gebuehrenziffer", 0);
			switch (got)
			{
				case GOTyp.GOAE:
					se.Type = GebuehrenOrdnung.GOAE;
					break;
				case GOTyp.BG:
					se.Type = GebuehrenOrdnung.UvGoae;
					break;
			}

			if (!h.IsDBNull("Kurztext")) se.ShortText = h.GetString("Kurztext", 0);
			if (!h.IsDBNull("Langtext")) se.LongText = h.GetString("Langtext", 0);
			if (!h.IsDBNull("Berichtspflicht")) se.ReportingDuty = h.GetBoolean("Berichtspflicht", 0);
			if (!h.IsDBNull("Geschlecht")) se.Gender = (Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Geschlecht)h.GetInt32("Geschlecht");
			if (!h.IsDBNull("MinAlter")) se.MinAge = h.GetInt32("MinAlter");
			// Each unit entry pairs the numeric unit, rendered as text, with the row's Definition
			// column.
			if (!h.IsDBNull("MinAlterEinheit"))
				se.MinAgeUnit = new KeytabEntryGoae(h.GetInt32("MinAlterEinheit").ToString(), h.GetString("Definition", 0));

			if (!h.IsDBNull("MaxAlter")) se.MaxAge = h.GetInt32("MaxAlter");
			if (!h.IsDBNull("MaxAlterEinheit"))
				se.MaxAgeUnit = new KeytabEntryGoae(h.GetInt32("MaxAlterEinheit").ToString(), h.GetString("Definition", 0));

			if (!h.IsDBNull("Kapitel")) se.Chapter = h.GetString("Kapitel", 0);
			if (!h.IsDBNull("KapitelBezeichnung")) se.ChapterDescription = h.GetString("KapitelBezeichnung", 0);

			if (!h.IsDBNull("Kapitelname")) se.ChapterName = h.GetString("Kapitelname", 0);
			if (!h.IsDBNull("Abschnitt")) se.Paragraph = h.GetString("Abschnitt", 0);
			if (!h.IsDBNull("Abschnittname")) se.ParagraphName = h.GetString("Abschnittname", 0);
			if (!h.IsDBNull("Unterabschnitt")) se.SubParagraph = h.GetString("Unterabschnitt", 0);
			if (!h.IsDBNull("Unterabschnittname")) se.SubParagraphName = h.GetString("Unterabschnittname", 0);
			if (!h.IsDBNull("Block")) se.Block = h.GetString("Block", 0);
			if (!h.IsDBNull("Blockname")) se.BlockName = h.GetString("Blockname", 0);
			if (!h.IsDBNull("Deactivated")) se.Deactivated = h.GetBoolean("Deactivated", 0);

			return se;
		}

		/// <summary>
		/// Reads the reader to its end; a result with no rows gives an empty list, never null. The
		/// reader is not disposed here, GoaeFind does that.
		/// </summary>
		private List<GoaeSearchListEntry> GetSearchListEntries(IDataReader data, GOTyp got)
		{
			List<GoaeSearchListEntry> list = new List<GoaeSearchListEntry>();

			while (data.Read())
			{
				GoaeSearchListEntry se = GetSearchListEntryData(data, got);
				list.Add(se);
			}

			return list;
		}

		/// <summary>
		/// Maps a catalogue row. The chapter number, description and name columns are read
		/// unconditionally; the section, sub-section and block levels are optional and guarded
		/// against DB nulls.
		/// </summary>
		private Kapitel GetChapterData(IDataReader dr)
		{
			Kapitel chapter = new Kapitel();
			DataReaderHelper d = new DataReaderHelper(dr);
			chapter.BezeichnungNr = d.GetString("KapitelBezeichnung");
			chapter.BezeichnungName = d.GetString("KapitelName");
			chapter.Nr = d.GetString("Kapitel");
			chapter.Name = d.GetString("KapitelName");
			if (!d.IsDBNull("Abschnitt")) chapter.AbschnittNr = d.GetString("Abschnitt");
			if (!d.IsDBNull("AbschnittName")) chapter.AbschnittName = d.GetString("AbschnittName");
			if (!d.IsDBNull("Unterabschnitt")) chapter.UnterabschnittNr = d.GetString("Unterabschnitt");
			if (!d.IsDBNull("UnterabschnittName")) chapter.UnterabschnittName = d.GetString("UnterabschnittName");
			if (!d.IsDBNull("Block")) chapter.BlockNr = d.GetString("Block");
			if (!d.IsDBNull("BlockName")) chapter.BlockName = d.GetString("BlockName");
			return chapter;
		}

		/// <summary>
		/// Maps a key-table row. Code, Definition and the integer Type are all read without null
		/// checks, and Type is cast to KeytabEntryGoaeType.
		/// </summary>
		private KeytabEntryGoae GetKeytabData(IDataReader dr)
		{
			KeytabEntryGoae kt = new KeytabEntryGoae();
			DataReaderHelper d = new DataReaderHelper(dr);
			kt.Code = d.GetString("Code");
			kt.Definition = d.GetString("Definition");
			kt.Type = (KeytabEntryGoaeType)d.GetInt32("Type");

			return kt;
		}

		/// <summary>
		/// Walks the fixed result-set layout of the full-cypher procedures: cyphers, then
		/// valuations, factors, exclusions, replacements, benefits, accountings, conditions and
		/// analogs. Each later set is read only when its gdt flag is set. NextResult is still
		/// called for a skipped set so the position stays aligned. Example: gdt = Valuation |
		/// Factors reads sets two and three and leaves the other six unread.
		/// </summary>
		private void GetCompleteCypherData(List<GoaeCypher> lgc, IDataReader dr, GOTyp got, GoaeDataTo gdt = GoaeDataTo.Complete)
		{
			// Must run first. Every child set is attached by looking up cyphers already in lgc, so
			// rows for cyphers not yet loaded would be dropped.
			GetCyphers(lgc, dr, got);
			// When the procedure returns no further set, NextResult returns false and that block
			// is skipped.
			if (dr.NextResult())
			{
				if ((gdt & GoaeDataTo.Valuation) == GoaeDataTo.Valuation)
					GetValuations(lgc, dr);
			}
			if (dr.NextResult())
			{
				if ((gdt & GoaeDataTo.Factors) == GoaeDataTo.Factors)
					GetFactors(lgc, dr);
			}
			if (dr.NextResult())
			{
				if ((gdt & GoaeDataTo.Exclusions) == GoaeDataTo.Exclusions)
					GetExclusions(lgc, dr);
			}
			if (dr.NextResult())
			{
				if ((gdt & GoaeDataTo.Replacements) == GoaeDataTo.Replacements)
					GetReplacements(lgc, dr);
			}
			if (dr.NextResult())
			{
				if ((gdt & GoaeDataTo.Benefits) == GoaeDataTo.Benefits)
					GetBenefits(lgc, dr);
			}
			if (dr.NextResult())
			{
				if ((gdt & GoaeDataTo.Accountings) == GoaeDataTo.Accountings)
					GetAccountings(lgc, dr);
			}
			if (dr.NextResult())
			{
				if ((gdt & GoaeDataTo.Conditions) == GoaeDataTo.Conditions)
					GetConditions(lgc, dr);
			}
			if (dr.NextResult())
			{
				if ((gdt & GoaeDataTo.Analogs) == GoaeDataTo.Analogs)
					GetAnalogs(lgc, dr);
			}
		}

		/// <summary>
		/// Attaches each analog row to every cypher in the list whose CypherId equals the row's
		/// GebuehrennummerId. Rows with no match are dropped, and each match receives its own
		/// freshly mapped object.
		/// </summary>
		private void GetAnalogs(List<GoaeCypher> lgc, IDataReader dr)
		{
			while (dr.Read())
			{
				DataReaderHelper h = new DataReaderHelper(dr);
				long Id = h.GetInt64("GebuehrennummerId");

				foreach (GoaeCypher cy in lgc.FindAll(p => p.CypherId.Equals(Id)))
					cy.AddAnalog(this.GetCypherAnalogData(dr));
			}
		}

		/// <summary>
		/// Accounting rows are matched the same way as analogs, with a separate object per matching
		/// cypher.
		/// </summary>
		private void GetAccountings(List<GoaeCypher> lgc, IDataReader dr)
		{
			while (dr.Read())
			{
				DataReaderHelper h = new DataReaderHelper(dr);
				long Id = h.GetInt64("GebuehrennummerId");

				foreach (GoaeCypher cy in lgc.FindAll(p => p.CypherId.Equals(Id)))
					cy.AddAccounting(this.GetCypherAccountingData(dr));
			}
		}

		/// <summary>
		/// Matches rows to cyphers as GetAnalogs does and lets GetCypherBenefitData merge them, so
		/// the member rows of one rule end up in a single GoaeRule.
		/// </summary>
		private void GetBenefits(List<GoaeCypher> lgc, IDataReader dr)
		{
			while (dr.Read())
			{
				DataReaderHelper h = new DataReaderHelper(dr);
				long Id = h.GetInt64("GebuehrennummerId");

				foreach (GoaeCypher cy in lgc.FindAll(p => p.CypherId.Equals(Id)))
					GetCypherBenefitData(cy, dr);
			}
		}


		/// <summary>
		/// Hands each matched condition row to GetCypherConditionData, which groups rows by
		/// condition id and collects their reasons.
		/// </summary>
		private void GetConditions(List<GoaeCypher> lgc, IDataReader dr)
		{
			while (dr.Read())
			{
				DataReaderHelper h = new DataReaderHelper(dr);
				long Id = h.GetInt64("GebuehrennummerId");

				foreach (GoaeCypher cy in lgc.FindAll(p => p.CypherId.Equals(Id)))
					GetCypherConditionData(cy, dr);
			}
		}

		/// <summary>
		/// Creates one new GoaeCypher per row of the first result set. If that set holds the same
		/// id twice, both entries are kept, and every later child row attaches to both.
		/// </summary>
		private void GetCyphers(List<GoaeCypher> lgc, IDataReader dr, GOTyp got)
		{
			while (dr.Read())
			{
				GoaeCypher cypher = new GoaeCypher();
				lgc.Add(GetCypherData(cypher, dr, got));
			}
		}

		/// <summary>
		/// Exclusion rows are matched to cyphers like benefits and merged per exclusion id.
		/// </summary>
		private void GetExclusions(List<GoaeCypher> lgc, IDataReader dr)
		{
			while (dr.Read())
			{
				DataReaderHelper h = new DataReaderHelper(dr);
				long Id = h.GetInt64("GebuehrennummerId");

				foreach (GoaeCypher cy in lgc.FindAll(p => p.CypherId.Equals(Id)))
					GetCypherExclusionData(cy, dr);
			}
		}

		private void GetFactors(List<GoaeCypher> lgc, IDataReader dr)
		{
			while (dr.Read())
			{
				DataReaderHelper h = new DataReaderHelper(dr);
				long Id = h.GetInt64("GebuehrennummerId");
				// FindAll scans the whole list for every row, so the work grows with child rows
				// times loaded cyphers.
				foreach (GoaeCypher cy in lgc.FindAll(p => p.CypherId.Equals(Id)))
					cy.AddFactor(this.GetCypherFactorData(dr));
			}
		}

		private void GetReplacements(List<GoaeCypher> lgc, IDataReader dr)
		{
			while (dr.Read())
			{
				DataReaderHelper h = new DataReaderHelper(dr);
				long Id = h.GetInt64("GebuehrennummerId");

				// Each matching cypher gets its own replacement object mapped from the same row.
				foreach (GoaeCypher cy in lgc.FindAll(p => p.CypherId.Equals(Id)))
					cy.AddReplacement(this.GetCypherReplacementData(dr));
			}
		}

		private void GetValuations(List<GoaeCypher> lgc, IDataReader dr)
		{
			while (dr.Read())
			{
				DataReaderHelper h = new DataReaderHelper(dr);
				long Id = h.GetInt64("GebuehrennummerId");

				// Valuation rows are attached the same way; each call to GetCypherValuationData
				// parses the unit code again.
				foreach (GoaeCypher cy in lgc.FindAll(p => p.CypherId.Equals(Id)))
					cy.AddValuation(this.GetCypherValuationData(dr));
			}
		}

		#region public methods

		/// <summary>
		/// Get the id from the catalog which is valid within the specified time
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public long GetStammdateiIDByDate(DateTime date)
		{
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_GetStammdateiIDByDate"))
			{
				// Only the date part is sent, so any two times on the same day select the same
				// catalogue id.
				cmd.AddInParameter("date", DbType.Date, date.Date);
				// Convert.ToInt64 returns 0 for a null scalar, so a date without a catalogue can
				// come back as 0 instead of failing.
				return Convert.ToInt64(_Context.ExecuteScalar(cmd));
			}
		}

		/// <summary>
		/// Get the keyvalue pairs of a given catalog
		/// </summary>
		/// <param name="stammdateiId"></param>
		/// <returns></returns>
		public List<KeytabEntryGoae> GetKeyTab(long stammdateiId)
		{
			// Collects the key-table rows in reader order; a result without rows gives an empty
			// list.
			var result = new List<KeytabEntryGoae>();
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_GetKeyTab"))
			{
				cmd.AddInParameter("StammDateiId", DbType.Int64, stammdateiId);

				using (IDataReader dr = _Context.ExecuteReader(cmd))
				{
					while (dr.Read())
					{
						result.Add(this.GetKeytabData(dr));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Get the chapters of a given catalog
		/// </summary>
		/// <param name="stammdateiID"></param>
		/// <returns></returns>
		public List<Kapitel> GetCatalogue(long stammdateiID)
		{
			// Each catalogue row becomes one Kapitel through GetChapterData; a result without rows
			// gives an empty list.
			var result = new List<Kapitel>();
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_GetCatalogueByStammdateiID"))
			{
				cmd.AddInParameter("StammdateiID", DbType.Int64, stammdateiID);

				using (IDataReader dr = _Context.ExecuteReader(cmd))
				{
					while (dr.Read())
					{
						result.Add(this.GetChapterData(dr));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Get the cyphers for a given chapter
		/// </summary>
		/// <returns></returns>
		public GoaeCatalogueResult GetCyphersByChapter(GOTyp got, string chapter, long stammdateiID)
		{
			List<Kapitel> lkap = new List<Kapitel>();
			List<GoaeCypher> lgc = new List<GoaeCypher>();

			// The procedure returns chapter rows first and then the full cypher layout. The
			// chapter set is read to its end before NextResult moves on.
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_GetCypherByChapter"))
			{
				cmd.AddInParameter("GOMainType", DbType.Int32, (int)got);
				cmd.AddInParameter("Chapter", DbType.String, chapter);
				cmd.AddInParameter("StammdateiID", DbType.Int64, stammdateiID);

				using (IDataReader dr = _Context.ExecuteReader(cmd))
				{
					while (dr.Read())
					{
						lkap.Add(this.GetChapterData(dr));
					}
					// Without a second result set the cypher list stays empty and only the
					// chapters are returned. Otherwise GetCompleteCypherData runs with its default
					// Complete flags.
					if (dr.NextResult())
					{
						GetCompleteCypherData(lgc, dr, got);
					}
				}
			}
			return new GoaeCatalogueResult(lgc, lkap);
		}

		/// <summary>
		/// Perform a text search and return the cyphers with matching text.
		/// Searching is normally done with a fuzzy algorithm. It can also be forced to use an exact match. 
		/// This algorithm does override the term search with wildcards "*" or "%".
		/// </summary>
		/// <param name="got">The type of cyphers to search for.</param>
		/// <param name="stammdateiID">The database catalogue to search in.</param>
		/// <param name="searchterm">The term to search for.</param>
		/// <param name="fuzzy">Determines whether to use a fuzzy, or exact search algorithm.</param>
		/// <returns>A list of cyphers matching the given criteria.</returns>
		public List<GoaeCypher> SearchCyphers(GOTyp got, long stammdateiID, string searchterm, bool fuzzy)
		{
			var result = new List<GoaeCypher>();
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_SearchCyphers"))
			{
				cmd.AddInParameter("GOMainType", DbType.Int32, (int)got);
				cmd.AddInParameter("StammDateiId", DbType.Int64, stammdateiID);
				cmd.AddInParameter("Searchterm", DbType.String, searchterm);
				cmd.AddInParameter("Fuzzy", DbType.Boolean, fuzzy);

				using (IDataReader dr = _Context.ExecuteReader(cmd))
				{
					// Relies on the default GoaeDataTo.Complete, so every child list of each found
					// cypher is loaded.
					GetCompleteCypherData(result, dr, got);
				}
			}
			return result;
		}

		/// <summary>
		/// Pass a list with cypher numbers and get the corresponding cypher entries from database
		/// </summary>
		/// <param name="got"></param>
		/// <param name="stammdateiId"></param>
		/// <param name="cypherList"></param>
		/// <returns></returns>
		public List<GoaeCypher> GetCyphersByNumber(GOTyp got, Int64 stammdateiId, string[] cypherList)
		{
			// Checked before serialising, so a null array fails without touching the database; an
			// empty array is still sent.
			if (cypherList == null) throw new ArgumentNullException("cypherList");

			// The array is turned into one XML document. The root, element and attribute names
			// given here define the shape the procedure receives.
			var serializedXml = SimpleXmlSerializer.SerializeAsAttribute(cypherList, "cypherList", "cypher", "value");

			var result = new List<GoaeCypher>();
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_GetCyphersByNumber"))
			{
				cmd.AddInParameter("GOMainType", DbType.Int32, (int)got);
				cmd.AddInParameter("StammDateiId", DbType.Int64, stammdateiId);
				cmd.AddInParameter("cypherList", DbType.Xml, serializedXml);


				using (IDataReader dr = _Context.ExecuteReader(cmd))
				{
					GetCompleteCypherData(result, dr, got);
				}
			}
			return result;
		}
		/// <summary>
		/// Lighter counterpart of GetCyphersByNumber. The same XML list goes to a different
		/// procedure, whose single result set is mapped to GoaeCypherBase, so no costs or child
		/// lists are loaded.
		/// </summary>
		public List<GoaeCypherBase> GetSimpleCyphersByNumber(GOTyp got, Int64 stammdateiId, string[] cypherList)
		{
			if (cypherList == null) throw new ArgumentNullException("cypherList");

			var serializedXml = SimpleXmlSerializer.SerializeAsAttribute(cypherList, "cypherList", "cypher", "value");

			var result = new List<GoaeCypherBase>();
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_GetSimpleCyphersByNumber"))
			{
				cmd.AddInParameter("GOMainType", DbType.Int32, (int)got);
				cmd.AddInParameter("@stammdateiId", DbType.Int64, stammdateiId);
				cmd.AddInParameter("@cypherList", DbType.Xml, serializedXml);

				using (IDataReader dr = _Context.ExecuteReader(cmd))
				{
					while (dr.Read())
					{
						// Each row yields one base record. Type is set from got alone, since
						// GetCypherBaseData does not read a GOTyp column.
						result.Add(this.GetCypherBaseData(dr, got));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Pass the cypher or cypher Id to the function and receive a full cypher with all dependent data back
		/// Optionally choose which of the dependent data should be retrieved from the database
		/// </summary>
		/// <param name="got"></param>
		/// <param name="date"></param>
		/// <param name="cypher"></param>
		/// <param name="cypherId"></param>
		/// <param name="gdt"></param>
		/// <returns></returns>
		public GoaeCypher GetCypher(GOTyp got, DateTime date, string cypher, Int64 cypherId, GoaeDataTo gdt)
		{
			List<GoaeCypher> lgc = new List<GoaeCypher>();
			// gc starts as an empty GoaeCypher, so a lookup that finds nothing returns that empty
			// instance rather than null.
			GoaeCypher gc = new GoaeCypher();

			// Everything must at least return the cypher itself
			if (gdt == GoaeDataTo.Undefined) gdt = GoaeDataTo.Complete;
			// CypherData is added after the Undefined check, so gdt = Factors becomes Factors |
			// CypherData. GetCompleteCypherData reads the cypher set whatever the flags are.
			gdt |= GoaeDataTo.CypherData;

			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_GetCypher"))
			{
				cmd.AddInParameter("GOMainType", DbType.Int32, (int)got);
				cmd.AddInParameter("Date", DbType.DateTime, date);
				cmd.AddInParameter("Cypher", DbType.String, cypher);
				cmd.AddInParameter("CypherId", DbType.Int64, cypherId);

				using (IDataReader dr = _Context.ExecuteReader(cmd))
				{
					GetCompleteCypherData(lgc, dr, got, gdt);
				}
			}
			// When the procedure yields several cyphers, only the first is returned and the rest
			// are discarded.
			if (lgc.Count > 0) gc = lgc[0];
			return gc;
		}


		/// <summary>
		/// Pass the search criteria and receive a list with this criteria back.
		/// </summary>
		/// <param name="got"></param>
		/// <param name="date"></param>
		/// <param name="cypher"></param>
		/// <param name="shortText"></param>
		/// <param name="longText"></param>
		/// <param name="chapter"></param>
		/// <param name="chapterName"></param>
		/// <param name="type"></param>
		/// <param name="gender"></param>
		/// <param name="age"></param>
		/// <returns></returns>
		public List<GoaeSearchListEntry> GoaeFind(GOTyp got,
													DateTime date,
													string cypher,
													string shortText,
													string longText,
													string chapter,
													string chapterName,
													GebuehrenOrdnung? type,
													Geschlecht? gender,
													int? age)
		{
			// Text filters are passed as given. The nullable type, gender and age filters become
			// DBNull when they have no value.
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(spGOAEFind))
			{
				cmd.AddInParameter("GOMainType", DbType.Int32, (int)got);
				cmd.AddInParameter("Date", DbType.DateTime, date);
				cmd.AddInParameter("Ziffer", DbType.String, cypher);
				cmd.AddInParameter("KurzText", DbType.String, shortText);
				cmd.AddInParameter("LangText", DbType.String, longText);
				cmd.AddInParameter("Kapitel", DbType.String, chapter);
				cmd.AddInParameter("KapitelName", DbType.String, chapterName);
				// The cast to object gives both branches of the conditional a common type with
				// DBNull.Value. Example: type = null sends DBNull, while type = GOAE sends the
				// enum's integer value.
				cmd.AddInParameter("GoaeTyp", DbType.Int32, type.HasValue ? (object)(int)type.Value : DBNull.Value);
				cmd.AddInParameter("Geschlecht", DbType.Int32, gender.HasValue ? (object)(int)gender.Value : DBNull.Value);
				cmd.AddInParameter("Alter", DbType.Int32, age.HasValue ? (object)age.Value : DBNull.Value);

				using (IDataReader dr = _Context.ExecuteReader(cmd))
				{
					// The list is fully built before returning, so disposing the reader and the
					// command on the way out loses no rows.
					return this.GetSearchListEntries(dr, got);
				}
			}
		}

		/// <summary>
		/// Save a cypher with all its children
		/// </summary>
		/// <param name="cypher"></param>
		/// <returns></returns>
		public long SaveCypher(GoaeCypher cypher)
		{
			// result stays 0 unless the procedure returns a positive id. In that case CypherId is
			// left unchanged and no child list is touched.
			long result = 0;

			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherSetValues"))
			{
				// An id is sent only for a cypher that already has one; a cypher with id 0 omits
				// the parameter entirely.
				if (cypher.CypherId > 0)
					cmd.AddInParameter("CypherId", DbType.Int64, cypher.CypherId);

				cmd.AddInParameter("StammdateiId", DbType.Int64, cypher.StammDateiId);
				cmd.AddInParameter("PartyId", DbType.Int64, cypher.PartyId);
				cmd.AddInParameter("GOTyp", DbType.Int32, cypher.Type);
				cmd.AddInParameter("LeistungTyp", DbType.String, cypher.BenefitType);
				cmd.AddInParameter("ModifyDate", DbType.DateTime, cypher.ModifyDate);
				cmd.AddInParameter("Cypher", DbType.String, cypher.Cypher);
				cmd.AddInParameter("ShortText", DbType.String, cypher.ShortText);
				cmd.AddInParameter("LongText", DbType.String, cypher.LongText);
				cmd.AddInParameter("ReportingDuty", DbType.Boolean, cypher.ReportingDuty);
				// undefined and unbekannt are both stored as 0, so neither can be told apart after a
				// reload.
				if (cypher.Gender != Geschlecht.undefined && cypher.Gender != Geschlecht.unbekannt)
					cmd.AddInParameter("Gender", DbType.Int32, (int)cypher.Gender);
				else
					cmd.AddInParameter("Gender", DbType.Int32, 0);

				// Age limits are sent only when positive. The matching unit must then be set with
				// a numeric Code, because Convert.ToInt32 reads it; a null unit throws
				// NullReferenceException.
				if (cypher.MinAge > 0)
				{
					cmd.AddInParameter("MinAge", DbType.Int16, cypher.MinAge);
					cmd.AddInParameter("MinAgeUnit", DbType.Int32, Convert.ToInt32(cypher.MinAgeUnit.Code));
				}
				if (cypher.MaxAge > 0)
				{
					cmd.AddInParameter("MaxAge", DbType.Int16, cypher.MaxAge);
					cmd.AddInParameter("MaxAgeUnit", DbType.Int32, Convert.ToInt32(cypher.MaxAgeUnit.Code));
				}

				// All seven cost/unit pairs are always sent, including the default values of ones
				// never loaded.
				cmd.AddInParameter("@GeneralCosts", DbType.Double, cypher.GeneralCost);
				cmd.AddInParameter("@GeneralCostsUnit", DbType.Int32, cypher.GeneralCostUnit);
				cmd.AddInParameter("@SpecialCosts", DbType.Double, cypher.SpecialCost);
				cmd.AddInParameter("@SpecialCostsUnit", DbType.Int32, cypher.SpecialCostUnit);
				cmd.AddInParameter("@AbsorbedCosts", DbType.Double, cypher.AbsorbedCost);
				cmd.AddInParameter("@AbsorbedCostsUnit", DbType.Int32, cypher.AbsorbedCostUnit);
				cmd.AddInParameter("@MaterialCosts", DbType.Double, cypher.MaterialCost);
				cmd.AddInParameter("@MaterialCostsUnit", DbType.Int32, cypher.MaterialCostUnit);
				cmd.AddInParameter("@BgAhbCosts", DbType.Double, cypher.BgAhbCost);
				cmd.AddInParameter("@BgAhbCostsUnit", DbType.Int32, cypher.BgAhbUnit);
				cmd.AddInParameter("@BgBhbCosts", DbType.Double, cypher.BgBhbCost);
				cmd.AddInParameter("@BgBhbCostsUnit", DbType.Int32, cypher.BgBhbUnit);
				cmd.AddInParameter("@KvbAmbulantCosts", DbType.Double, cypher.KvbAmbulantCost);
				cmd.AddInParameter("@KvbAmbulantCostsUnit", DbType.Int32, cypher.KvbAmbulantUnit);

				cmd.AddInParameter("@Deactivated", DbType.Boolean, cypher.Deactivated);

				// The returned scalar is the saved cypher's id. Writing it back gives the caller's
				// object the id of a newly stored row.
				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				if (result > 0) cypher.CypherId = result;
			}
			// Children are saved against result, the id just returned, which is how a new cypher's
			// children get linked to it. The lists run in this order: factors, valuations,
			// replacements, analogs, accountings, conditions, exclusions, benefits.
			if (result > 0)
			{
				// Each child loop runs backwards so that Remove does not shift the items still to
				// be visited. An item flagged Deleted with a positive id is deleted, and it is
				// removed from the list only when the delete reports exactly one row. Other items
				// go to the matching save method.
				for (int i = cypher.Factors.Count - 1; i >= 0; i--)
				{
					GoaeFactor f = cypher.Factors[i];
					if (f.Deleted && f.FactorId > 0)
					{
						// If the delete does not report one, the factor stays in the list with
						// Deleted still set, so a later SaveCypher tries again.
						if (DeleteCypherFactor(result, f.FactorId))
							cypher.Factors.Remove(f);
					}
					else
					{
						SaveCypherFactor(result, f);
					}
				}

				// Valuations get the same backward delete-or-save pass.
				for (int i = cypher.Valuations.Count - 1; i >= 0; i--)
				{
					GoaeCypherValuation v = cypher.Valuations[i];
					if (v.Deleted && v.ValuationId > 0)
					{
						if (DeleteCypherValuation(result, v.ValuationId))
							cypher.Valuations.Remove(v);
					}
					else
					{
						SaveCypherValuation(result, v);
					}
				}

				for (int i = cypher.Replacements.Count - 1; i >= 0; i--)
				{
					GoaeCypherReplacement r = cypher.Replacements[i];
					if (r.Deleted && r.ReplacementId > 0)
					{
						if (DeleteCypherReplacement(result, r.ReplacementId))
							cypher.Replacements.Remove(r);
					}
					else
					{
						SaveCypherReplacement(result, r);
					}
				}

				// Analogs and replacements store only the link to their target cypher, not that
				// cypher's texts.
				for (int i = cypher.Analogs.Count - 1; i >= 0; i--)
				{
					GoaeCypherAnalog a = cypher.Analogs[i];
					if (a.Deleted && a.AnalogId > 0)
					{
						if (DeleteCypherAnalog(result, a.AnalogId))
							cypher.Analogs.Remove(a);
					}
					else
					{
						SaveCypherAnalog(result, a);
					}
				}

				for (int i = cypher.Accountings.Count - 1; i >= 0; i--)
				{
					GoaeAdditionalInfo a = cypher.Accountings[i];
					if (a.Deleted && a.Id > 0)
					{
						if (DeleteCypherAccounting(result, a.Id))
							cypher.Accountings.Remove(a);
					}
					else
					{
						SaveCypherAccounting(result, a);
					}
				}

				// Conditions save their additional information inside SaveCypherCondition, so that
				// nested pass runs once for each condition here.
				for (int i = cypher.Conditions.Count - 1; i >= 0; i--)
				{
					GoaeCypherCondition c = cypher.Conditions[i];
					if (c.Deleted && c.Id > 0)
					{
						if (DeleteCypherCondition(result, c.Id))
							cypher.Conditions.Remove(c);
					}
					else
					{
						SaveCypherCondition(result, c);
					}
				}

				// Exclusions and benefits go on to their member cyphers inside their own save
				// methods, after each header has its id.
				for (int i = cypher.Exclusions.Count - 1; i >= 0; i--)
				{
					GoaeRule e = cypher.Exclusions[i];
					if (e.Deleted && e.Id > 0)
					{
						if (DeleteCypherExclusion(result, e.Id))
							cypher.Exclusions.Remove(e);
					}
					else
					{
						SaveCypherExclusion(result, e);
					}
				}


				for (int i = cypher.Benefits.Count - 1; i >= 0; i--)
				{
					GoaeRule r = cypher.Benefits[i];
					if (r.Deleted && r.Id > 0)
					{
						if (DeleteCypherBenefit(result, r.Id))
							cypher.Benefits.Remove(r);
					}
					else
					{
						SaveCypherBenefit(result, r);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Upserts one factor. The id is sent only when positive; the returned scalar becomes
		/// FactorId and Deleted is cleared, so the in-memory item matches the stored row.
		/// </summary>
		internal long SaveCypherFactor(long cypherId, GoaeFactor v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherFactorSetValues"))
			{
				if (v.FactorId > 0)
					cmd.AddInParameter("@FactorId", DbType.Int64, v.FactorId);

				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);
				cmd.AddInParameter("@Value", DbType.Double, v.Value);
				cmd.AddInParameter("@Type", DbType.Int32, v.FactorTyp);

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.FactorId = result;
				v.Deleted = false;
			}
			return result;
		}

		internal long SaveCypherValuation(long cypherId, GoaeCypherValuation v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherValuationSetValues"))
			{
				if (v.ValuationId > 0)
					cmd.AddInParameter("@ValuationId", DbType.Int64, v.ValuationId);

				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);
				cmd.AddInParameter("@Value", DbType.Double, v.Value);
				cmd.AddInParameter("@ValueUnit", DbType.Int32, v.ValuationTyp);

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.ValuationId = result;
				v.Deleted = false;
			}
			return result;
		}

		/// <summary>
		/// Sends the owning cypher id and the replacing cypher's id. The returned scalar becomes
		/// the link's ReplacementId.
		/// </summary>
		internal long SaveCypherReplacement(long cypherId, GoaeCypherReplacement v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherReplacementSetValues"))
			{
				if (v.ReplacementId > 0)
					cmd.AddInParameter("@ReplacementId", DbType.Int64, v.ReplacementId);

				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);
				cmd.AddInParameter("@ReplacementCypherId", DbType.Int64, v.CypherId);

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.ReplacementId = result;
				v.Deleted = false;
			}
			return result;
		}

		/// <summary>
		/// Sends the owner and the analog target cypher. The returned scalar becomes AnalogId,
		/// which DeleteCypherAnalog later uses.
		/// </summary>
		internal long SaveCypherAnalog(long cypherId, GoaeCypherAnalog v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherAnalogSetValues"))
			{
				if (v.AnalogId > 0)
					cmd.AddInParameter("@AnalogId", DbType.Int64, v.AnalogId);

				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);
				cmd.AddInParameter("@AnalogCypherId", DbType.Int64, v.CypherId);

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.AnalogId = result;
				v.Deleted = false;
			}
			return result;
		}

		internal long SaveCypherAccounting(long cypherId, GoaeAdditionalInfo v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherAccountingSetValues"))
			{
				if (v.Id > 0)
					cmd.AddInParameter("@AccountingId", DbType.Int64, v.Id);

				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);
				// Only the code of AdditionalInfo is stored, converted to int, so a non-numeric
				// code throws FormatException before the command runs.
				cmd.AddInParameter("@AdditionalInfo", DbType.Int32, Convert.ToInt32(v.AdditionalInfo.Code));

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.Id = result;
				v.Deleted = false;
			}
			return result;
		}

		/// <summary>
		/// Saves the condition first so its id is known, then runs the delete-or-save pass over its
		/// additional information with that id. The reasons are handled inside the same using
		/// block, while the condition's command is still undisposed.
		/// </summary>
		internal long SaveCypherCondition(long cypherId, GoaeCypherCondition v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherConditionSetValues"))
			{
				if (v.Id > 0)
					cmd.AddInParameter("@QuantityId", DbType.Int64, v.Id);

				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);
				// ReferenceArea must be set and hold a numeric Code, or the conversion throws
				// before anything is sent.
				cmd.AddInParameter("@ReferenceArea", DbType.Int32, Convert.ToInt32(v.ReferenceArea.Code));
				cmd.AddInParameter("@QuantityReferenceArea", DbType.Int16, v.QuantityReferenceArea);
				cmd.AddInParameter("@Quantity", DbType.Int16, v.Quantity);

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.Id = result;
				v.Deleted = false;

				for (int i = v.AdditionalInformation.Count - 1; i >= 0; i--)
				{
					GoaeAdditionalInfo a = v.AdditionalInformation[i];
					if (a.Deleted && a.Id > 0)
					{
						// Arguments follow DeleteCypherConditionReason(reasonId, quantityId): the
						// reason id first, then the condition id.
						if (DeleteCypherConditionReason(a.Id, v.Id))
							v.AdditionalInformation.Remove(a);
					}
					else
					{
						SaveCypherConditionReason(v.Id, a);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Links one reason to a condition. As in the other upserts, the reason id is sent only
		/// when positive and is replaced by the returned scalar.
		/// </summary>
		internal long SaveCypherConditionReason(long quantityId, GoaeAdditionalInfo v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherConditionReasonSetValues"))
			{
				if (v.Id > 0)
					cmd.AddInParameter("@ReasonId", DbType.Int64, v.Id);

				cmd.AddInParameter("@QuantityId", DbType.Int64, quantityId);
				cmd.AddInParameter("@AdditionalInfo", DbType.Int32, Convert.ToInt32(v.AdditionalInfo.Code));

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.Id = result;
				v.Deleted = false;
			}
			return result;
		}

		/// <summary>
		/// Saves the exclusion header, then its member cyphers against the returned id. A member is
		/// deleted through its BaseId and CypherId, and it counts as stored when its BaseId is
		/// positive, as set on load or by SaveCypherExclusionCypher.
		/// </summary>
		internal long SaveCypherExclusion(long cypherId, GoaeRule v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherExclusionSetValues"))
			{
				if (v.Id > 0)
					cmd.AddInParameter("ExclusionId", DbType.Int64, v.Id);

				cmd.AddInParameter("CypherId", DbType.Int64, cypherId);
				cmd.AddInParameter("ReferenceArea", DbType.Int32, Convert.ToInt32(v.ReferenceArea.Code));
				cmd.AddInParameter("QuantityReferenceArea", DbType.Int16, v.QuantityReferenceArea);

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.Id = result;
				v.Deleted = false;

				for (int i = v.Cyphers.Count - 1; i >= 0; i--)
				{
					GoaeCypherRule c = v.Cyphers[i];
					if (c.Deleted && c.BaseId > 0)
					{
						if (DeleteCypherExclusionCypher(c.BaseId, c.CypherId))
							v.Cyphers.Remove(c);
					}
					else
					{
						SaveCypherExclusionCypher(v.Id, c);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// No member id is sent: the row is addressed by the exclusion id and the member's cypher
		/// id. The returned scalar is stored in BaseId, which a later delete passes as the
		/// exclusion id.
		/// </summary>
		internal long SaveCypherExclusionCypher(long exclusionId, GoaeCypherRule v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherExclusionCypherSetValues"))
			{
				cmd.AddInParameter("ExclusionId", DbType.Int64, exclusionId);
				cmd.AddInParameter("Allowed", DbType.Boolean, v.Allowed);
				cmd.AddInParameter("CypherId", DbType.Int64, v.CypherId);

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.BaseId = result;
				v.Deleted = false;
			}
			return result;
		}

		/// <summary>
		/// Benefit counterpart of SaveCypherExclusion, with the same order: header first, then
		/// members against the header's id.
		/// </summary>
		internal long SaveCypherBenefit(long cypherId, GoaeRule v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherBenefitSetValues"))
			{
				if (v.Id > 0)
					cmd.AddInParameter("@BenefitId", DbType.Int64, v.Id);

				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);
				cmd.AddInParameter("@ReferenceArea", DbType.Int32, Convert.ToInt32(v.ReferenceArea.Code));
				cmd.AddInParameter("@QuantityReferenceArea", DbType.Int16, v.QuantityReferenceArea);

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.Id = result;
				v.Deleted = false;

				for (int i = v.Cyphers.Count - 1; i >= 0; i--)
				{
					GoaeCypherRule c = v.Cyphers[i];
					if (c.Deleted && c.BaseId > 0)
					{
						if (DeleteCypherBenefitCypher(c.BaseId, c.CypherId))
							v.Cyphers.Remove(c);
					}
					else
					{
						SaveCypherBenefitCypher(v.Id, c);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Follows SaveCypherExclusionCypher; the returned scalar lands in BaseId, which
		/// DeleteCypherBenefitCypher later receives as benefitId.
		/// </summary>
		internal long SaveCypherBenefitCypher(long benefitId, GoaeCypherRule v)
		{
			long result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherBenefitCypherSetValues"))
			{
				cmd.AddInParameter("@BenefitId", DbType.Int64, benefitId);
				cmd.AddInParameter("@Allowed", DbType.Boolean, v.Allowed);
				cmd.AddInParameter("@CypherId", DbType.Int64, v.CypherId);

				result = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				v.BaseId = result;
				v.Deleted = false;
			}
			return result;
		}
		#endregion public methods

		/// <summary>
		/// Delete a cypher with all its children
		/// </summary>
		/// <param name="cypher"></param>
		/// <param name="cypherId"></param>
		/// <param name="go"></param>
		public int DeleteCypher(string cypher, long cypherId, GebuehrenOrdnung go)
		{
			int result = 0;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherDelete"))
			{
				cmd.AddInParameter("Cypher", DbType.String, cypher);
				cmd.AddInParameter("CypherId", DbType.Int64, cypherId);
				cmd.AddInParameter("GOTyp", DbType.Int32, (int)go);

				result = Convert.ToInt32(_Context.ExecuteScalar(cmd));
			}
			return result;
		}

		#region private methods

		/// <summary>
		/// Each child delete sends the child id with its owner id and returns true only when the
		/// scalar is exactly 1. A 0, a larger count or a null scalar all give false, which keeps
		/// the item in its list.
		/// </summary>
		internal bool DeleteCypherFactor(long cypherId, long factorId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherFactorDelete"))
			{
				cmd.AddInParameter("@FactorId", DbType.Int64, factorId);
				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}

		internal bool DeleteCypherValuation(long cypherId, long valuationId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherValuationDelete"))
			{
				cmd.AddInParameter("@ValuationId", DbType.Int64, valuationId);
				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}

		internal bool DeleteCypherReplacement(long cypherId, long replacementId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherReplacementDelete"))
			{
				cmd.AddInParameter("@ReplacementId", DbType.Int64, replacementId);
				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}

		internal bool DeleteCypherAnalog(long cypherId, long analogId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherAnalogDelete"))
			{
				cmd.AddInParameter("@AnalogId", DbType.Int64, analogId);
				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}

		internal bool DeleteCypherAccounting(long cypherId, long accountingId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherAccountingDelete"))
			{
				cmd.AddInParameter("@AccountingId", DbType.Int64, accountingId);
				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}

		internal bool DeleteCypherCondition(long cypherId, long quantityId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherConditionDelete"))
			{
				cmd.AddInParameter("@QuantityId", DbType.Int64, quantityId);
				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}

		/// <summary>
		/// Takes the reason id first and the condition id second, matching how SaveCypherCondition
		/// calls it.
		/// </summary>
		internal bool DeleteCypherConditionReason(long reasonId, long quantityId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherConditionReasonDelete"))
			{
				cmd.AddInParameter("@ReasonId", DbType.Int64, reasonId);
				cmd.AddInParameter("@QuantityId", DbType.Int64, quantityId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}

		internal bool DeleteCypherExclusion(long cypherId, long exclusionId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherExclusionDelete"))
			{
				cmd.AddInParameter("@ExclusionId", DbType.Int64, exclusionId);
				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}


		/// <summary>
		/// Removes one member cypher of an exclusion; SaveCypherExclusion passes the member's
		/// BaseId as exclusionId.
		/// </summary>
		internal bool DeleteCypherExclusionCypher(long exclusionId, long cypherId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherExclusionItemDelete"))
			{
				cmd.AddInParameter("@ExclusionId", DbType.Int64, exclusionId);
				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}

		internal bool DeleteCypherBenefit(long cypherId, long benefitId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherBenefitDelete"))
			{
				cmd.AddInParameter("@BenefitId", DbType.Int64, benefitId);
				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}

		/// <summary>
		/// Removes one member cypher of a benefit rule, with the member's BaseId passed as
		/// benefitId.
		/// </summary>
		internal bool DeleteCypherBenefitCypher(long benefitId, long cypherId)
		{
			bool result = false;
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_GOAE_CypherBenefitItemDelete"))
			{
				cmd.AddInParameter("@BenefitId", DbType.Int64, benefitId);
				cmd.AddInParameter("@CypherId", DbType.Int64, cypherId);

				long r = Convert.ToInt64(_Context.ExecuteScalar(cmd));
				result = r == 1;
			}
			return result;
		}
		#endregion private methods
	}
}
