/************************************************/
/* Documents saved in UTF-8 Code page! */
/************************************************/

using System;
using System.Xml;

using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
	/// <summary>
	/// 
	/// Erzeugung CDA-Dokument für Terminbestimmung
	/// 
	/// </summary>
	internal static class DueDateWriter
	{
		#region Methoden

		#region InsertSectionDueDate

		/// <summary>
		/// Abschnitt des CDAs mit Terminbestimmung
		/// </summary>
		/// <param name="pMutterpass"></param>
		/// <param name="pBody">übergeordneter XmlElement</param>
		/// <param name="pCDA">die gesamte CDA-Struktur</param>
		internal static void InsertSectionDueDate(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
		{
			// Built only when there is due-date data; otherwise nothing is appended to pBody.
			XmlElement section;					// ist die Section im CDA-Dokument

			// If HasData() is false, the section is skipped entirely, so the body gets no empty
			// due-date section and neither level method runs.
			if (pMutterpass.TerminbestimmungInstance.HasData())
			{
				// InsertLevel1CDAForDueDate looks up the child elements "section" and then "text"
				// inside this element; if the section element lacked them, the XmlNode indexer
				// would return null and AppendChild would throw.
				section = CDAWriterHelper.CreateSection(
					"BTHAPT",
					"2.16.840.1.113883.3.37.1.9.10.3.1",
					"DocumentSection",
					"Geburtsterminbestimmung",
					"Terminbestimmung",
					pCDA);

				// Level 1
				InsertLevel1CDAForDueDate(pMutterpass.TerminbestimmungInstance, section, pCDA);

				// level 2
				InsertLevel2CDAForDueDate(pMutterpass.TerminbestimmungInstance, section, pCDA);

				//--------------- Zusammenfügen CDA-Dokument -------------
				pBody.AppendChild(section); // Einfügen von Abschnitt in den Body
			}
		}

		#endregion

		#region InsertLevel1CDAForDueDate

		/// <summary>
		/// Section -> Text -> Table
		/// </summary>
		/// <param name="pTermin"></param>
		/// <param name="pSection">Abschnitt xml Element</param>
		/// <param name="pCDA">CDA Dokument im XmlFormat (XML Root Element)</param>
		private static void InsertLevel1CDAForDueDate(Terminbestimmung pTermin, XmlElement pSection, XmlDocument pCDA)
		{
			// -------- VARIABLES --------
			XmlElement xndSectionText;  // ist das erste Element "text" einer Section
			// Filled row by row below and attached to xndSectionText only after all rows exist.
			XmlElement xndSectionTable; // ist der Tabelle
			XmlElement xndTableBody;    // ist der Tabellenbody

			// ======== 1 ========
			xndSectionText = pSection["section"]["text"];
			// A new table element per call, so each section gets its own table.
			xndSectionTable = CDAWriterHelper.CreateTableNode(pCDA);

			// 1.1 CDAHeader
			xndTableBody = CDAWriterHelper.CreateTableBody(pCDA);

			// Each row is optional and appears only when its value is set; the order of these
			// blocks is the order of rows in the rendered table.
			if (pTermin.Date.HasValue)
			{
				CDAWriterHelper.InsertRowWithHeader(
				"Untersuchungsdatum",
				pTermin.Date.Value.ToString("dd.MM.yyyy"),
				xndTableBody,
				pCDA);
			}

			// Numeric values use the default ToString() of the current culture, not a fixed
			// format.
			if (pTermin.TerminZyklusDauer.HasValue)
			{
				CDAWriterHelper.InsertRowWithHeader(
					"Zyklusgesamtdauer (In Tagen)",
					pTermin.TerminZyklusDauer.Value.ToString(),
					xndTableBody,
					pCDA);
			}

			// Period length is shown in days, the same field that level 2 writes as the PERIOD
			// observation.
			if (pTermin.TerminZyklusBlutung.HasValue)
			{
				CDAWriterHelper.InsertRowWithHeader(
					"Periodendauer (In Tagen)",
					pTermin.TerminZyklusBlutung.Value.ToString(),
					xndTableBody,
					pCDA);
			}

			// Dates in this table are rendered as day.month.four-digit-year strings, while level 2
			// writes the same dates as TS values.
			if (pTermin.TerminLetztePeriode.HasValue)
			{
				CDAWriterHelper.InsertRowWithHeader(
					"letzte Periode",
					pTermin.TerminLetztePeriode.Value.ToString("dd.MM.yyyy"),
					xndTableBody,
					pCDA);
			}

			// Conception date row; written only when the value is set, like the other rows.
			if (pTermin.TerminKonzeptionstermin.HasValue)
			{
				CDAWriterHelper.InsertRowWithHeader(
					"Konzeptionstermin (soweit sicher)",
					pTermin.TerminKonzeptionstermin.Value.ToString("dd.MM.yyyy"),
					xndTableBody,
					pCDA);
			}

			// The date the pregnancy was confirmed, formatted like the other dates in this table.
			if (pTermin.TerminFestgestelltAm.HasValue)
			{
				CDAWriterHelper.InsertRowWithHeader(
					"SS festgestellt am",
					pTermin.TerminFestgestelltAm.Value.ToString("dd.MM.yyyy"),
					xndTableBody,
					pCDA);
			}

			// One row covers both the day and the week part, so a row appears when either of them
			// is set.
			if (pTermin.TerminFestgestelltInTag.HasValue || pTermin.TerminFestgestelltInWoche.HasValue)
			{
				// The shown value comes from GetTerminFestgestelltCdaValue, the same call level 2
				// uses for the PRPFDD quantity, so table and entry show one number.
				CDAWriterHelper.InsertRowWithHeader(
					"in der SSW (In Tagen)",
					pTermin.GetTerminFestgestelltCdaValue().ToString(),
					xndTableBody,
					pCDA);
			}

			// Calculated due date; the corrected date is a separate row below and neither replaces
			// the other.
			if (pTermin.TerminBerechneterEntbindungstermin.HasValue)
			{
				CDAWriterHelper.InsertRowWithHeader(
					"Berechneter Entbindungstermin",
					pTermin.TerminBerechneterEntbindungstermin.Value.ToString("dd.MM.yyyy"),
					xndTableBody,
					pCDA);
			}

			// Corrected due date, written only when the value is set.
			if (pTermin.TerminEntbindungsterminKorrigiert.HasValue)
			{
				CDAWriterHelper.InsertRowWithHeader(
					"Entbindungstermin (korrigiert)",
					pTermin.TerminEntbindungsterminKorrigiert.Value.ToString("dd.MM.yyyy"),
					xndTableBody,
					pCDA);
			}

			// Begin and end of maternity protection each get their own row here even if only one
			// is set; level 2 needs both.
			if (pTermin.TerminBeginMutterschutz.HasValue)
			{
				CDAWriterHelper.InsertRowWithHeader(
					"Mutterschutzbeginn",
					pTermin.TerminBeginMutterschutz.Value.ToString("dd.MM.yyyy"),
					xndTableBody,
					pCDA);
			}

			// End of maternity protection, shown on its own row.
			if (pTermin.TerminEndeMutterschutz.HasValue)
			{
				CDAWriterHelper.InsertRowWithHeader(
					"Mutterschutzende",
					pTermin.TerminEndeMutterschutz.Value.ToString("dd.MM.yyyy"),
					xndTableBody,
					pCDA);
			}

			// Free text, checked with IsNullOrEmpty, so an empty string adds no row.
			if (!string.IsNullOrEmpty(pTermin.TerminEmbryonentransfer))
			{
				CDAWriterHelper.InsertRowWithHeader(
					"Embryonentransfer",
					pTermin.TerminEmbryonentransfer,
					xndTableBody,
					pCDA);
			}

			// Comments longer than 100 characters are cut, e.g. 130 characters become the first
			// 100; the ANNOTA entry in level 2 uses the same rule.
			if (!string.IsNullOrEmpty(pTermin.TerminKommentar))
			{
				// Substring(0, 100) is only reached when Length > 100, so it cannot run past the
				// end of the string.
				CDAWriterHelper.InsertRowWithHeader(
					"Kommentar",
					pTermin.TerminKommentar.Length > 100 ? pTermin.TerminKommentar.Substring(0, 100) : pTermin.TerminKommentar,
					xndTableBody,
					pCDA);
			}

			// The body goes into the table only after every row has been appended.
			xndSectionTable.AppendChild(xndTableBody);
			// The finished table is hung under the section's text element, which is the
			// human-readable part of the section.
			xndSectionText.AppendChild(xndSectionTable);
		}

		#endregion

		#region InsertLevel2CDAForDueDate

		/// <summary>
		/// Organizer -> Author, Organizer
		/// </summary>
		/// <param name="pTermin"></param>
		/// <param name="pSection"></param>
		/// <param name="pCDA"></param>
		private static void InsertLevel2CDAForDueDate(Terminbestimmung pTermin, XmlElement pSection, XmlDocument pCDA)
		{
			#region Strukturbeschreibung Level 2

			// - Ebene 2 -
			// =============
			//   1 Organizer
			// 			1.1 Author
			// 			1.2 Organizer (Zyklus)
			//						1.1.1 Component          (obligatorisch)
			//						1.1.2 Component          (optional)
			//						1.1.3 Component          (optional)
			//						1.1.4 Component          (optional)
			//						1.1.5 Component          (optional)
			//						1.1.6 Component          (optional)
			//						1.1.7 Component          (optional)
			//						1.1.8 Component          (optional)
			//						1.1.9 Component          (optional)
			//						1.1.10 Component         (optional)
			//						1.1.11 Component          (optional)

			#endregion

			// ======== VARIABLES ========
			XmlElement xndOrganizer;        // organizer element xml
			// Inner organizer with code CYCLE; only the cycle length and period length
			// observations go into it, all others go into xndOrganizer.
			XmlElement xndOrganizerZyk;     // organizer element xml für Zyklus
			// Holds the author node, which may be null.
			XmlElement xndElementAuthor;    // Author element xml
			// Reused for each observation; each one is attached before the next is created.
			XmlElement xndElementCA;        // CA element xml
			// Set once any observation is written; it decides whether the organizers reach the
			// section at all, and the author alone does not set it.
			bool pTerminAdded = false;

			// ======== 1 ========	
			#region 1 erzeuge das StructuredData

			xndOrganizer = CDAWriterHelper.CreateOrganizer("APTINF",
				"2.16.840.1.113883.3.37.1.9.13.1.1",
				"OrganizerCodeMP",
				"Angaben Terminbestimmung",
				CDAWriterHelper.ToDateString(pTermin.Date),
				"entry",
				pCDA);
			// Built from the author and organisation fields of the due-date record, with its Date
			// passed along.
			xndElementAuthor = CDAWriterHelper.CreateAuthorNode(
					pTermin.AuthorID_Root,				// pAuthorRoot
					pTermin.AuthorID_Ext,				// pAuthorExt
					pTermin.AuthorTitle,				// pAuthorTitle
					pTermin.AuthorFirstName,			// pAuthorFirstname
					pTermin.AuthorLastName,				// pAuthorLastname
					pTermin.AuthorPhone,				// pAuthorPhone
					pTermin.OrgID_Root,					// pOrgRoot
					pTermin.OrgID_Ext,					// pOrgExt
					pTermin.OrgName,					// pOrgName
					pTermin.OrgAddress,					// pOrgAddr
					pTermin.AuthorPostalCode,			// pOrgPostalCode
					pTermin.OrgCity,					// pOrgCity
					pTermin.OrgPhone,					// pOrgPhone
					pTermin.Date,							// pDate
					pCDA);

			// CreateAuthorNode can return null, in which case the organizer is written without an
			// author.
			if (xndElementAuthor != null)
			{
				// The author goes in first, before any observation, so it leads the organizer's
				// children.
				CDAWriterHelper.AddNodeToOrganizer(xndElementAuthor, xndOrganizer);
			}

			// neuer Oragnaizer für den Zyklus - INNER Organizer
			xndOrganizerZyk = CDAWriterHelper.CreateOrganizer(
				"CYCLE",
				"2.16.840.1.113883.3.37.1.9.13.1.1",
				"OrganizerCodeMP",
				"Zyklus",
				string.Empty,
				"component",
				pCDA);

			// Zyklusgesamtdauer
			// INT
			if (pTermin.TerminZyklusDauer.HasValue)
			{
				// Cycle length becomes an INT observation with code CYCALT.
				xndElementCA = CDAWriterHelper.CreateINTObservation("CYCALT",
						"2.16.840.1.113883.3.37.1.9.11.9.1",
						"ObservationCodeMP",
						"Zyklusgesamtdauer ",
						"component", pCDA);
				CDAWriterHelper.InsertINTValue((int)pTermin.TerminZyklusDauer.Value, xndElementCA);
				// Unlike the date observations below, this goes into the inner cycle organizer.
				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizerZyk);
				pTerminAdded = true;
			}

			// Periode
			// INT
			if (pTermin.TerminZyklusBlutung.HasValue)
			{
				// Period length becomes an INT observation with code PERIOD.
				xndElementCA = CDAWriterHelper.CreateINTObservation("PERIOD",
						"2.16.840.1.113883.3.37.1.9.11.9.1",
						"ObservationCodeMP",
						"Periodendauer",
						"component", pCDA);
				CDAWriterHelper.InsertINTValue((int)pTermin.TerminZyklusBlutung.Value, xndElementCA);
				// Also goes into the inner cycle organizer.
				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizerZyk);
				pTerminAdded = true;
			}

			// letzte Periode
			// TS
			if (pTermin.TerminLetztePeriode.HasValue)
			{
				// Date observations are TS observations and go straight into the outer organizer.
				xndElementCA = CDAWriterHelper.CreateTSObservation("LSTPER",
						"2.16.840.1.113883.3.37.1.9.11.9.1",
						"ObservationCodeMP",
						"letzte Periode",
						"component", pCDA);
				// Convert.ToDateTime is given the stored value and passes it on as the TS value.
				CDAWriterHelper.InsertTSValue(Convert.ToDateTime(pTermin.TerminLetztePeriode.Value), xndElementCA);
				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizer);
				pTerminAdded = true;
			}

			// Konzeptionstermin(soweit sicher)
			// TS
			if (pTermin.TerminKonzeptionstermin.HasValue)
			{
				xndElementCA = CDAWriterHelper.CreateTSObservation("CONCAP",
						"2.16.840.1.113883.3.37.1.9.11.9.1",
						"ObservationCodeMP",
						"Konzeptionstermin(soweit sicher)",
						"component", pCDA);
				CDAWriterHelper.InsertTSValue(Convert.ToDateTime(pTermin.TerminKonzeptionstermin.Value), xndElementCA);
				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizer);
				pTerminAdded = true;
			}

			// SS festgestellt am
			// TS
			if (pTermin.TerminFestgestelltAm.HasValue)
			{
				// PRGPFD holds the date the pregnancy was confirmed.
				xndElementCA = CDAWriterHelper.CreateTSObservation("PRGPFD",
						"2.16.840.1.113883.3.37.1.9.11.9.1",
						"ObservationCodeMP",
						"SS festgestellt am",
						"component", pCDA);
				CDAWriterHelper.InsertTSValue(Convert.ToDateTime(pTermin.TerminFestgestelltAm.Value), xndElementCA);
				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizer);
				pTerminAdded = true;
			}

			// in der SSW
			// PQ
			if (pTermin.TerminFestgestelltInTag.HasValue || pTermin.TerminFestgestelltInWoche.HasValue)
			{
				// PQ observation with unit "d", so the week-and-day input is stored as a single
				// count of days.
				xndElementCA = CDAWriterHelper.CreatePQObservation("PRPFDD",
							"2.16.840.1.113883.3.37.1.9.11.9.1",
							"ObservationCodeMP",
							"in der SSW (in Tagen)",
							"d",
							"component", pCDA);
				// The number is turned into text with the current culture's default ToString().
				CDAWriterHelper.InsertPQValue(pTermin.GetTerminFestgestelltCdaValue().ToString(), xndElementCA);
				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizer);
				pTerminAdded = true;
			}


			// Berechneter_Entbindungstermin
			// TS
			if (pTermin.TerminBerechneterEntbindungstermin.HasValue)
			{
				// CLCBTH holds the calculated due date; the corrected one follows as CLBTHC.
				xndElementCA = CDAWriterHelper.CreateTSObservation("CLCBTH",
						"2.16.840.1.113883.3.37.1.9.11.9.1",
						"ObservationCodeMP",
						"Berechneter Entbindungstermin",
						"component", pCDA);
				CDAWriterHelper.InsertTSValue(Convert.ToDateTime(pTermin.TerminBerechneterEntbindungstermin.Value), xndElementCA);
				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizer);
				pTerminAdded = true;
			}

			// Entbindungstermin_(korrigiert)
			// TS
			if (pTermin.TerminEntbindungsterminKorrigiert.HasValue)
			{
				xndElementCA = CDAWriterHelper.CreateTSObservation("CLBTHC",
						"2.16.840.1.113883.3.37.1.9.11.9.1",
						"ObservationCodeMP",
						"Entbindungstermin (korrigiert)",
						"component", pCDA);
				CDAWriterHelper.InsertTSValue(Convert.ToDateTime(pTermin.TerminEntbindungsterminKorrigiert.Value), xndElementCA);
				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizer);
				pTerminAdded = true;
			}

			// Mutterschutzbeginn und ende
			if (pTermin.TerminBeginMutterschutz.HasValue && pTermin.TerminEndeMutterschutz.HasValue)
			{
				// Written only when both begin and end are set, as one observation that carries
				// both date strings; with just one of them no Mutterschutz entry is written.
				xndElementCA = CDAWriterHelper.CreateTSObservation(
					"MTNPTC",
					"2.16.840.1.113883.3.37.1.9.11.9.1",
					"ObservationCodeMP",
					"Mutterschutz",
					CDAWriterHelper.ToDateString(pTermin.TerminBeginMutterschutz),
					CDAWriterHelper.ToDateString(pTermin.TerminEndeMutterschutz),
					"component", pCDA);
				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizer);
				pTerminAdded = true;
			}

			// Embryo transfer text becomes an ST observation; an empty string writes nothing.
			if (!string.IsNullOrEmpty(pTermin.TerminEmbryonentransfer))
			{
				xndElementCA = CDAWriterHelper.CreateSTObservation(
					"EMBTRA",
				"2.16.840.1.113883.3.37.1.9.11.9.1",
				"ObservationCodeMP",
				"Embryonentransfer",
				pTermin.TerminEmbryonentransfer,
				"component", pCDA);

				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizer);
				pTerminAdded = true;
			}

			if (!string.IsNullOrEmpty(pTermin.TerminKommentar))
			{
				// Same 100-character cut as the table row, so table and entry match.
				xndElementCA = CDAWriterHelper.CreateSTObservation(
					"ANNOTA",
				"2.16.840.1.113883.3.37.1.9.11.9.1",
				"ObservationCodeMP",
				"Kommentar",
				 pTermin.TerminKommentar.Length > 100 ? pTermin.TerminKommentar.Substring(0, 100) : pTermin.TerminKommentar,
				"component", pCDA);

				CDAWriterHelper.AddNodeToOrganizer(xndElementCA, xndOrganizer);
				pTerminAdded = true;
			}



			// Without any observation nothing is attached, so the section keeps only its level 1
			// table.
			if (pTerminAdded)
			{
				// The cycle organizer is appended last, after all direct observations; it is
				// appended whenever the flag is set, even if only date observations were written
				// and it has no components.
				CDAWriterHelper.AddNodeToOrganizer(xndOrganizerZyk, xndOrganizer);
				// The outer organizer is added to the section only now, once it is complete.
				CDAWriterHelper.AddNodeToSection(xndOrganizer, pSection);
			}

			#endregion

		}
		#endregion

		#endregion
	}
}
