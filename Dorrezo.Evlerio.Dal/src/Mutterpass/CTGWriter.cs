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
	/// Erzeugung CDA-Dokument für CTG
	/// 
	/// </summary>
	internal static class CTGWriter
	{
		#region Methoden

		#region InsertSectionCTG

		/// <summary>
		/// Abschnitt des CDAs mit CTG Daten
		/// </summary>
		/// <param name="pMutterpass"></param>
		/// <param name="pBody">übergeordneter XML-Node</param>
		/// <param name="pCDA">die gesamte CDA-Struktur</param>
		internal static void InsertSectionCTG(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
		{
			// ======== 1 Einlesen des Musters für eine Section  ========
			// ======== 2 Einfüllen der CTG-Daten     ========
			// ======== 3 Einfügen der Images in die Structured C-Daten  ========
			// ======== 4 Einfügen der Bilder als Link  ========

			// ======== VARIABLES ========
			XmlElement xndSection;          // ist die Section im CDA-Dokument
			XmlElement xndLevel2;           // eine Ebene 2 in der structured Darstellung
			XmlElement xndLevel2Image;      // eine Ebene 2 in der structured Darstellung für das Image
			int i;

			// ======== 1 ========
			xndSection = CDAWriterHelper.CreateSection(
				"CTGFNS",
				"2.16.840.1.113883.3.37.1.9.10.3.1",
				"DocumentSection",
				"Cardiotokographische Befunde",
				"Cardiotokographische Befunde",
				pCDA);

			// ======== 2 ========
			if (pMutterpass.CardiotokographieList.Count > 0)
			{
				// Level 1
				InsertLevel1CDAForCTG(pMutterpass, xndSection, pCDA);

				// CTG-Ebene 2
				i = 1;
				foreach (Cardiotokographie ctg in pMutterpass.CardiotokographieList)
				{
					// The counter passed in numbers each examination by its position in
					// CardiotokographieList, starting at 1, so the coded entries follow the order
					// of the table rows.
					xndLevel2 = CreateLevel2CDAForCTG(ctg, pMutterpass, i, pCDA);
					i++;
					CDAWriterHelper.AddNodeToSection(xndLevel2, xndSection);
				}

				// Ebene 2 - Image
				xndLevel2Image = CDAWriterHelper.CreateAttachedGraphsEntry(pCDA);  // level2 für die Images
				// The ids "Ctg1", "Ctg2" and so on must match the referencedObject values written
				// into the table by InsertLevel1CDAForCTG. Both loops start at 1 and walk
				// CardiotokographieImages in the same order, so the third image is "Ctg3" in both
				// places. Changing the prefix or the start value in only one place breaks the
				// links.
				i = 1;
				foreach (ImageWrapper oneImage in pMutterpass.CardiotokographieImages)
				{
					// The image components go into the first child of the attached-graphs entry,
					// not into the entry itself. This relies on the node structure that
					// CreateAttachedGraphsEntry builds.
					xndLevel2Image.FirstChild.AppendChild(
						CDAWriterHelper.CreateDiagnosticImageComp(
						"Ctg" + i,
						oneImage,
						pCDA));
					i++;
				}

				// The image entry is added even when CardiotokographieImages is empty, so the
				// section then carries an entry with no image components.
				CDAWriterHelper.AddNodeToSection(xndLevel2Image, xndSection);
				// The section is attached to the body only inside this branch, so a pass with no
				// examinations leaves no CTG section in the document, even if images exist.
				pBody.AppendChild(xndSection); // Einfügen von Abschnitt in den Body

			}
		}

		#endregion

		#region InsertLevel1CDAForCTG

		/// <summary>
		/// Section -> Text -> Table
		/// </summary>
		/// <param name="pMutterpass"></param>
		/// <param name="pSection">Abschnitt xml Element</param>
		/// <param name="pCDA">CDA Dokument im XmlFormat (XML Root Element)</param>
		private static void InsertLevel1CDAForCTG(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
		{
			// -------- VARIABLES --------
			XmlElement xndSectionText;  // ist das erste Element "text" einer Section
			XmlElement xndSectionTable; // ist der Tabelle
			XmlElement xndTableBody;    // ist der Tabellenbody
			int i;

			// ======== 1 ========
			// html Header mit Menuestruktur
			xndSectionText = pSection["section"]["text"];
			xndSectionTable = CDAWriterHelper.CreateTableNode(pCDA);

			// 1.1 CDAHeader
			xndTableBody = CDAWriterHelper.CreateTableBody(pCDA);

			// CTG Daten
			i = 1;
			// Each examination adds only the rows whose values are present, so an examination with
			// no date, SSW or assessment adds no rows at all.
			foreach (Cardiotokographie ctg in pMutterpass.CardiotokographieList)
			{
				if (ctg.Date.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader(
					"Datum",
					ctg.Date,
					xndTableBody,
					pCDA);
				}

				if (ctg.CtgRechnerischeSsw.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader(
						"SSW in Tagen (laut Formel)",
						ctg.CtgRechnerischeSsw,
						xndTableBody,
						pCDA);
				}

				if (ctg.CtgBeurteilung != null)
				{
					CDAWriterHelper.InsertRowWithHeader(
						"Beurteilung",
						ctg.CtgBeurteilung,
						xndTableBody,
						pCDA);
				}
				// The image rows are written once, after the rows of the first examination, and
				// not once per examination. The images belong to the pass as a whole, not to any
				// single examination.
				if (i == 1)
				{
					// Bild CTG
					int j = 1;
					foreach (ImageWrapper oneImage in pMutterpass.CardiotokographieImages)
					{
						XmlElement tr = CDAWriterHelper.CreateTableRow(pCDA);
						tr.AppendChild(CDAWriterHelper.CreateTableHeader("BILD", pCDA));

						// The renderMultiMedia reference must use the same "Ctg" + number id as
						// the component built in InsertSectionCTG. Otherwise the image cannot be
						// resolved from the table.
						XmlElement td = pCDA.CreateElement("td");
						XmlElement rendMulti = pCDA.CreateElement("renderMultiMedia");
						XmlAttribute renderAttr = pCDA.CreateAttribute("referencedObject");
						renderAttr.Value = "Ctg" + j;
						rendMulti.Attributes.Append(renderAttr);
						td.AppendChild(rendMulti);
						tr.AppendChild(td);

						xndTableBody.AppendChild(tr);
						j++;
					}
				}

				i++;
			}

			xndSectionTable.AppendChild(xndTableBody);
			xndSectionText.AppendChild(xndSectionTable);
		}

		#endregion

		#region CreateLevel2CDAForCTG

		/// <summary>
		/// Encounter -> Author, Organizer
		/// </summary>
		/// <param name="pCTG"></param>
		/// <param name="pMutterpass"></param>
		/// <param name="pCounter">aus der foreach Schleife hier für die Referenzliste mitgeben </param>
		/// <param name="pCDA"></param>
		/// <returns></returns>
		private static XmlElement CreateLevel2CDAForCTG(Cardiotokographie pCTG, MutterpassDocument pMutterpass, int pCounter, XmlDocument pCDA)
		{
			#region Strukturbeschreibung Level 2

			// - Ebene 2 -
			// =============
			//   1 Encounter ( AMB im Gynäkologischen Bereich )
			//  		1.1 Author
			// 			1.2 Organizer
			//						1.2.1 Component          (optional)         --- SSW
			//						1.2.2 Component          (obligatorisch)    --- CtgBeurteilung
			//						1.2.3 Component          (optional)         --- Indikation
			//						1.2.4 Component          (optional)         --- Wehen

			#endregion

			#region 2 erzeuge das StructuredData

			XmlElement encounter = CDAWriterHelper.CreateEncounter("AMB", "2.16.840.1.113883.5.4", "ActEncounterCode", "ambulanter Arztbesuch", CDAWriterHelper.ToDateString(pCTG.Date), pCDA);
			// The author element is optional here. It is attached to the encounter only when the
			// helper returns a node (see the null check below).
			XmlElement author = CDAWriterHelper.CreateAuthorNode(
				pCTG.AuthorID_Root,					// pAuthorRoot
				pCTG.AuthorID_Ext,					// pAuthorExt
				pCTG.AuthorTitle,					// pAuthorTitle
				pCTG.AuthorFirstName,				// pAuthorFirstname
				pCTG.AuthorLastName,				// pAuthorLastname
				pCTG.AuthorPhone,						// pAuthorPhone
				pCTG.OrgID_Root,					// pOrgRoot
				pCTG.OrgID_Ext,						// pOrgExt
				pCTG.OrgName,						// pOrgName
				pCTG.OrgAddress,						// pOrgAddr
				pCTG.OrgPostalCode,						// pOrgPostalCode
				pCTG.OrgCity,						// pOrgCity
				pCTG.OrgPhone,						// pOrgPhone
				pCTG.Date,							// pDate
				pCDA);							// pCDA
			XmlElement organizer = CDAWriterHelper.CreateOrganizer("CTGEXM"
				, "2.16.840.1.113883.3.37.1.9.13.1.1"
				, "OrganizerCodeMP"
				, "Cardio - Behandlung"
				, String.Empty
				, "entryRelationship"
				, pCDA);

			XmlElement ssw;
			if (pCTG.CtgRechnerischeSsw.HasValue)
			{
				ssw = CDAWriterHelper.CreatePQObservation(
				"GRAVDD",
				"2.16.840.1.113883.3.37.1.9.11.9.1",
				"ObservationCodeMP",
				"SSW in Tagen (laut Formel)",
				"d",
				"component",
				pCDA);
				// The fixed culture keeps the number format independent of the machine's regional
				// settings.
				CDAWriterHelper.InsertPQValue(pCTG.CtgRechnerischeSsw.Value.ToString(CDAConstants.FIXED_CULTURE), ssw);
				CDAWriterHelper.AddNodeToOrganizer(ssw, organizer);
			}

			// The assessment component is always written, because the structure requires it. A
			// missing assessment becomes an empty string rather than being left out.
			XmlElement appraisal = CDAWriterHelper.CreateSTObservation(
				"APPSAL",
				"2.16.840.1.113883.3.37.1.9.11.9.1",
				"ObservationCodeMP",
				"Beurteilung",
				pCTG.CtgBeurteilung != null ? pCTG.CtgBeurteilung : string.Empty,
				"component",
				pCDA);

			CDAWriterHelper.AddNodeToOrganizer(appraisal, organizer);

			if (!string.IsNullOrEmpty(pCTG.CtgIndikation))
			{
				// für die Indikation
				XmlElement obCTG = CDAWriterHelper.CreateCDObservation(
					"INDCTN",
					"2.16.840.1.113883.3.37.1.9.11.9.1",
					"ObservationCodeMP",
					"Indikation",
					"2.16.840.1.113883.3.37.1.9.11.44",
					"ObsIndicationUS",
					"component",
					pCDA);

				// The value "OTH" means the indication has no code of its own. The free text goes
				// into a text element and a nullFlavor replaces the coded value.
				if ("OTH".Equals(CodeTranslator.TranslateIndicationCtg(pCTG.CtgIndikation)))
				{
					CDAWriterHelper.AddTextNode(pCTG.CtgIndikationText, "text", "observation", obCTG, pCDA);
					CDAWriterHelper.InsertNullFlavorOTH(obCTG, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateIndicationCtg(pCTG.CtgIndikation), obCTG);
				}

				CDAWriterHelper.AddNodeToOrganizer(obCTG, organizer);
			}

			if (pCTG.CtgWehen.HasValue)
			{
				// für Wehen
				XmlElement contr = CDAWriterHelper.CreateBLObservation(
				 "CNTRCTN",
				 "2.16.840.1.113883.3.37.1.9.11.9.1",
				 "ObservationCodeMP",
				 "Wehen",
				 "component",
				 pCDA);

				CDAWriterHelper.InsertBLValue(pCTG.CtgWehen, contr);
				CDAWriterHelper.AddNodeToOrganizer(contr, organizer);
			}

			// The author is added before the organizer, so it precedes the observations inside the
			// encounter.
			if (author != null)
			{
				CDAWriterHelper.AddNodeToEncounter(author, encounter);
			}
			CDAWriterHelper.AddNodeToEncounter(organizer, encounter);

			#endregion

			return encounter;
		}

		#endregion

		#endregion
	}
}
