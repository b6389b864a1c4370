/*
 * Builds the risk-findings section of a CDA maternity-record XML document from a
 * MutterpassDocument and appends it to the given body element. The entry point first decides
 * whether the section is written at all. It then creates the section, fills its human-readable
 * text with tables (level 1) and adds coded entries (level 2) to the same section element, and
 * only then attaches the section to the body. Both levels read the same source fields: an
 * unanswered yes/no question appears as "Nein" in the text and as false in the coded entries. All
 * nodes are created through CDAWriterHelper against the passed XmlDocument, so the finished
 * section belongs to that document.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Holds no fields. Every method works only on its arguments and on the nodes it creates, so
    /// writing several documents does not share any state kept by this class.
    /// </summary>
    internal static class RiskfindingsWriter
    {
        #region Öffentliche Methoden

        ///<summary> Fügt die Sektion Risikobefunde in den CDA Mutterpass ein </summary>
        internal static void InsertSectionRiskfindings(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
        {
			// The section is written only if the general anamnesis is marked as not open, or if
			// gravida or para is known; with none of these, the body is left untouched.
			// AnamneseAllgemeinInstance is dereferenced without a null check here and in both fill
			// methods, so callers must always supply it.
			if ((pMutterpass.AnamneseAllgemeinInstance.AnamneseAllgemeinUntersuchungsstatusOffen == false)
					|| pMutterpass.HeaderGravida.HasValue
					|| pMutterpass.HeaderPara.HasValue)
			{
				// The section is built detached and filled completely before it is appended. An
				// exception while filling therefore leaves pBody without a half-written section.
				// Level 1 writes into the section's existing text element and level 2 adds entries
				// through AddNodeToSection, so both must run after this call.
				XmlElement lSection = CDAWriterHelper.CreateSection(
					"RSKFND",
					"2.16.840.1.113883.3.37.1.9.10.3.1",
					"DocumentSection",
					"Risikobefunde",
					"Anamnese und allgemeine Befunde, Erste Vorsorge-Untersuchung", pCDA);
				// Level 1
				InsertLevel1CDAForRiskfindings(pMutterpass, lSection, pCDA);
				// Level 2
				InsertLevel2CDAForRiskfindingsHeader(pMutterpass, lSection, pCDA);
				// The section becomes a child of pBody only at this point. pBody and every node
				// created above must come from pCDA, because XmlNode.AppendChild throws for a node
				// owned by a different document.
				pBody.AppendChild(lSection);
			}
        }
        #endregion

        #region Interne Methoden

        /// <summary>
        /// Writes the narrative part as up to two tables appended to the section's text element:
        /// first a table for body measurements and gravida/para, then a captioned table for the
        /// general anamnesis questionnaire. Each table has its own gate. Since the caller runs this
        /// only when at least one gate holds, the text always receives one or two tables.
        /// </summary>
        private static void InsertLevel1CDAForRiskfindings(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
		{
			// The element returned by CreateSection must contain a section child that in turn has
			// a text child. The XmlElement indexers return null for a missing child, and the
			// AppendChild calls below would then throw.
			XmlElement lText = pSection["section"]["text"];
			// Same two conditions as in the caller's gate, but without the anamnesis status.
			// Weight and height rows appear only inside this block, so they are shown only when
			// gravida or para is present. Example: weight nonzero, gravida and para null,
			// anamnesis closed: no weight row here, yet the coded weight entry is still written by
			// the level-2 method.
			if (pMutterpass.HeaderGravida.HasValue || pMutterpass.HeaderPara.HasValue)
			{
				// This table gets no caption, unlike the questionnaire table below.
				XmlElement lTable = CDAWriterHelper.CreateTableNode(pCDA);
				XmlElement lTableBody = CDAWriterHelper.CreateTableBody(pCDA);
				// Zero is treated as "not recorded" and produces no row rather than a row showing
				// 0.
				if (pMutterpass.PatientWeight != 0)
				{
					// The row shows the stored weight divided by 1000, as the coded entry for
					// weight does.
					CDAWriterHelper.InsertRowWithHeader("Gewicht vor SS-Beginn (kg)", pMutterpass.PatientWeight / 1000, lTableBody, pCDA);
				}

				// Height is shown as stored, with no scaling, and zero again means "not recorded".
				if (pMutterpass.PatientHeight != 0)
				{
					// The header text and the unit in it are fixed; the numeric value is passed to
					// the helper unformatted.
					CDAWriterHelper.InsertRowWithHeader("Groeße (cm)", pMutterpass.PatientHeight, lTableBody, pCDA);
				}

				if (pMutterpass.HeaderGravida.HasValue)
				{
					// The nullable value itself is passed on; the HasValue check above keeps null
					// from reaching the row.
					CDAWriterHelper.InsertRowWithHeader("Gravida (vorh. SS mit Totgeburten)", pMutterpass.HeaderGravida, lTableBody, pCDA);
				}

				if (pMutterpass.HeaderPara.HasValue)
				{
					// Para is handled independently of gravida, so either row can appear alone.
					CDAWriterHelper.InsertRowWithHeader("Para (vorh. SS ohne Totgeburten)", pMutterpass.HeaderPara, lTableBody, pCDA);
				}

				// Rows are collected in the table body first and the body is attached afterwards,
				// so the row order is exactly the insertion order above: weight, height, gravida,
				// para.
				lTable.AppendChild(lTableBody);
				// Appended before the questionnaire table, so when both exist this table comes
				// first in the section text.
				lText.AppendChild(lTable);
			}

			// Second gate: the questionnaire table depends only on the anamnesis status being not
			// open, not on gravida or para.
			if (pMutterpass.AnamneseAllgemeinInstance.AnamneseAllgemeinUntersuchungsstatusOffen == false)
			{
				// Local alias for the instance; all rows below read from it.
				AnamneseAllgemein lAnamneseAllgemein = pMutterpass.AnamneseAllgemeinInstance;
				XmlElement lTable;
				XmlElement lCaption;
				lTable = CDAWriterHelper.CreateTableNode(pCDA);
				// The caption is appended before the table body, so it becomes the first child of
				// the table.
				lCaption = CDAWriterHelper.CreateCaption("Anamnese/allgemeine Befunde", pCDA);
				lTable.AppendChild(lCaption);
				// Every numbered question 1 to 26 and the overall Katalog A risk always gets a
				// row, and the family-history detail row is always added too. The table therefore
				// has at least 28 rows; the other detail rows appear only when their question has
				// an answer.
				XmlElement lTableBody = CDAWriterHelper.CreateTableBody(pCDA);
				// Familiaere Belastung
				if (lAnamneseAllgemein.AnamneseFamiliaereBelastung.HasValue)
				{
					// The nullable bool is turned into its .NET string form ("True" or "False")
					// before CodeTranslator maps it to display text. An explicit false answer
					// therefore goes through the translator, while a missing answer bypasses it
					// with the literal "Nein".
					CDAWriterHelper.InsertRowWithHeader("1. Familiaere Belastung", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseFamiliaereBelastung.Value.ToString()), lTableBody, pCDA);
					// A null detail text becomes an empty cell rather than a missing row.
					CDAWriterHelper.InsertRowWithHeader("Andere familiaere Belastung", lAnamneseAllgemein.AnamneseAndereFamiliaereBelastung != null ? lAnamneseAllgemein.AnamneseAndereFamiliaereBelastung : string.Empty, lTableBody, pCDA);
				}
				else
				{
					// Unanswered question: the literal "Nein" is written instead of leaving the
					// row out.
					CDAWriterHelper.InsertRowWithHeader("1. Familiaere Belastung", "Nein", lTableBody, pCDA);
					// Unlike the other questions with a detail field, family history keeps its
					// detail row even when the yes/no answer is missing. The number of rows for
					// question 1 is therefore always two.
					CDAWriterHelper.InsertRowWithHeader("Andere familiaere Belastung", lAnamneseAllgemein.AnamneseAndereFamiliaereBelastung != null ? lAnamneseAllgemein.AnamneseAndereFamiliaereBelastung : string.Empty, lTableBody, pCDA);
				}

				// Fruehere eigene schwere Erkrankungen
				if (lAnamneseAllgemein.AnamneseFruehereEigeneErkrankung.HasValue)
				{
					// Same pattern as question 1, but the detail row below exists only in the
					// answered branch.
					CDAWriterHelper.InsertRowWithHeader("2. Fruehrere eigene schwere Erkrankungen", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseFruehereEigeneErkrankung.Value.ToString()), lTableBody, pCDA);
					// Written for any answer, true or false. A false answer with null text still
					// yields an empty detail row.
					CDAWriterHelper.InsertRowWithHeader("Fruehere eigene schwere Erkrankungen (welche?)", lAnamneseAllgemein.AnamneseFruehereEigeneErkrankungArt != null ? lAnamneseAllgemein.AnamneseFruehereEigeneErkrankungArt : string.Empty, lTableBody, pCDA);
				}
				else
				{
					// No detail row in this branch, even if AnamneseFruehereEigeneErkrankungArt
					// holds text.
					CDAWriterHelper.InsertRowWithHeader("2. Fruehrere eigene schwere Erkrankungen", "Nein", lTableBody, pCDA);
				}

				// Blutungs-/Tromboseneigung
				if (lAnamneseAllgemein.AnamneseBlutungThromboseNeigung.HasValue)
				{
					// Questions 3 to 12 share this shape without a detail row: the translated
					// answer when one is present, otherwise "Nein".
					CDAWriterHelper.InsertRowWithHeader("3. Blutungs/Tromboseneigung (ja/nein)", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseBlutungThromboseNeigung.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("3. Blutungs/Tromboseneigung (ja/nein)", "Nein", lTableBody, pCDA);
				}

				// Allergien
				if (lAnamneseAllgemein.AnamneseAllergien.HasValue)
				{
					// Allergies has a detail row, added in the answered branch only.
					CDAWriterHelper.InsertRowWithHeader("4. Allergien (ja/nein)", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseAllergien.Value.ToString()), lTableBody, pCDA);
					CDAWriterHelper.InsertRowWithHeader("Allergien (naehere Angaben)", lAnamneseAllgemein.AnamneseAllergienArt != null ? lAnamneseAllgemein.AnamneseAllergienArt : string.Empty, lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("4. Allergien (ja/nein)", "Nein", lTableBody, pCDA);
				}

				// Fruehere Bluttransfusion
				if (lAnamneseAllgemein.AnamneseFruehereBluttransfusion.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("5. Fruehere Bluttransfusionen", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseFruehereBluttransfusion.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("5. Fruehere Bluttransfusionen", "Nein", lTableBody, pCDA);
				}

				// Psychische Belastung
				if (lAnamneseAllgemein.AnamneseBesonderePsychischeBelastung.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("6. Besondere psychische Belastung", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseBesonderePsychischeBelastung.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("6. Besondere psychische Belastung", "Nein", lTableBody, pCDA);
				}

				// Soziale Belastung
				if (lAnamneseAllgemein.AnamneseBesondereSozialeBelastung.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("7. Besondere soziale Belastung", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseBesondereSozialeBelastung.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("7. Besondere soziale Belastung", "Nein", lTableBody, pCDA);
				}

				// Rhsesus Inkompatibilität
				if (lAnamneseAllgemein.AnamneseRhesusInkompatibilitaet.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("8. Rhesus-Inkompatibilitaet", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseRhesusInkompatibilitaet.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("8. Rhesus-Inkompatibilitaet", "Nein", lTableBody, pCDA);
				}

				// Diabetes Mellitus
				if (lAnamneseAllgemein.AnamneseDiabetesMellitus.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("9. Diabetes mellitus", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseDiabetesMellitus.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("9. Diabetes mellitus", "Nein", lTableBody, pCDA);
				}

				// Adipositas
				if (lAnamneseAllgemein.AnamneseAdipositas.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("10. Adipositas", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseAdipositas.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("10. Adipositas", "Nein", lTableBody, pCDA);
				}

				// Kleinwuchs
				if (lAnamneseAllgemein.AnamneseKleinwuchs.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("11. Kleinwuchs", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseKleinwuchs.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("11. Kleinwuchs", "Nein", lTableBody, pCDA);
				}

				// Skeletanomalie
				if (lAnamneseAllgemein.AnamneseSkelettanomalie.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("12. Skelettanomalien", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseSkelettanomalie.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("12. Skelettanomalien", "Nein", lTableBody, pCDA);
				}

				// Schwangerschaft unter 18 Jahre
				if (lAnamneseAllgemein.AnamneseSchwangerUnter18Jahre.HasValue && lAnamneseAllgemein.AnamneseSchwangerUnter18Jahre.Value)
				{
					// For question 13 the translator is reached only with a true value. Both false
					// and missing fall through to the literal "Nein", unlike questions 1 to 12,
					// where an explicit false is translated.
					CDAWriterHelper.InsertRowWithHeader("13. Schwanger < 18 Jahre", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseSchwangerUnter18Jahre.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					// Covers both an explicit false and a missing answer.
					CDAWriterHelper.InsertRowWithHeader("13. Schwanger < 18 Jahre", "Nein", lTableBody, pCDA);
				}

				// Schwangerschaft über 35 Jahre
				if (lAnamneseAllgemein.AnamneseSchwangerUeber35Jahre.HasValue && lAnamneseAllgemein.AnamneseSchwangerUeber35Jahre.Value)
				{
					// Evaluated independently of question 13, so the table can show "yes" for both
					// age rows. The coded entry instead collapses the two into a single age class.
					CDAWriterHelper.InsertRowWithHeader("14. Schwanger > 35 Jahre", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseSchwangerUeber35Jahre.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("14. Schwanger > 35 Jahre", "Nein", lTableBody, pCDA);
				}

				// Vielgebährende
				if (lAnamneseAllgemein.AnamneseVielgebaehrend.HasValue)
				{
					// From question 15 on, rows return to the plain HasValue pattern, where an
					// explicit false is translated.
					CDAWriterHelper.InsertRowWithHeader("15. Vielgebaehrende >= 4", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseVielgebaehrend.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("15. Vielgebaehrende >= 4", "Nein", lTableBody, pCDA);
				}

				// Sterilitätsbehandlung
				if (lAnamneseAllgemein.AnamneseSterilitaetsbehandlung.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("16. Sterilitaetsbehandlung", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseSterilitaetsbehandlung.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("16. Sterilitaetsbehandlung", "Nein", lTableBody, pCDA);
				}

				// Fruehgeburt
				if (lAnamneseAllgemein.AnamneseFruehgeburt.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("17. Fruehgeburt", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseFruehgeburt.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("17. Fruehgeburt", "Nein", lTableBody, pCDA);
				}

				// Mangelgeburt
				if (lAnamneseAllgemein.AnamneseMangelgeburt.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("18. Mangelgeburt", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseMangelgeburt.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("18. Mangelgeburt", "Nein", lTableBody, pCDA);
				}

				// 2 Aborten
				if (lAnamneseAllgemein.AnamneseZustandUeber2AbortenAbbrueche.HasValue)
				{
					// Only the stored flag is shown; no count of abortions is read or compared
					// here.
					CDAWriterHelper.InsertRowWithHeader("19. >= 2 Aborten/Abbruechen", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseZustandUeber2AbortenAbbrueche.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("19. >= 2 Aborten/Abbruechen", "Nein", lTableBody, pCDA);
				}

				// Totes Kind
				if (lAnamneseAllgemein.AnamneseTotesGeschaedigtesKind.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("20. totes/geschaedigtes Kind in der Anamnese", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseTotesGeschaedigtesKind.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("20. totes/geschaedigtes Kind in der Anamnese", "Nein", lTableBody, pCDA);
				}

				// Komplikationen bei Entbindungen
				if (lAnamneseAllgemein.AnamneseKomplikationEntbindung.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("21. Komplikationen bei vorherigen Entbindungen", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseKomplikationEntbindung.Value.ToString()), lTableBody, pCDA);
					// Detail text for delivery complications, written only when the question has
					// an answer; null becomes an empty cell.
					CDAWriterHelper.InsertRowWithHeader("Komplikationen bei vorherigen Entbindungen (welche)", lAnamneseAllgemein.AnamneseKomplikationEntbindungText != null ? lAnamneseAllgemein.AnamneseKomplikationEntbindungText : string.Empty, lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("21. Komplikationen bei vorherigen Entbindungen", "Nein", lTableBody, pCDA);
				}

				// post partum
				if (lAnamneseAllgemein.AnamneseKomplikationenPostPartum.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("22. Komplikationen post partum", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseKomplikationenPostPartum.Value.ToString()), lTableBody, pCDA);
					// Detail text for post-partum complications, with the same answered-only rule
					// and empty cell for null.
					CDAWriterHelper.InsertRowWithHeader("Komplikationen post partum(welche)", lAnamneseAllgemein.AnamneseKomplikationenPostPartumText != null ? lAnamneseAllgemein.AnamneseKomplikationenPostPartumText : string.Empty, lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("22. Komplikationen post partum", "Nein", lTableBody, pCDA);
				}

				// Zustand nach Sectio
				if (lAnamneseAllgemein.AnamneseZustandNachSectio.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("23. Zustand nach Sectio", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseZustandNachSectio.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("23. Zustand nach Sectio", "Nein", lTableBody, pCDA);
				}

				// Zurand nach Uterusoperationen
				if (lAnamneseAllgemein.AnamneseZustandNachUterusoperation.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("24. Zustand nach a. Uterusoperationen", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseZustandNachUterusoperation.Value.ToString()), lTableBody, pCDA);
					// Detail text for earlier uterus operations, with the same answered-only rule.
					CDAWriterHelper.InsertRowWithHeader("Zustand nach a. Uterusoperationen (welche)", lAnamneseAllgemein.AnamneseZustandNachUterusoperationText != null ? lAnamneseAllgemein.AnamneseZustandNachUterusoperationText : string.Empty, lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("24. Zustand nach a. Uterusoperationen", "Nein", lTableBody, pCDA);
				}

				// Rasche Schwangerschaftsfolge
				if (lAnamneseAllgemein.AnamneseRascheSchwangerschaftsfolge.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("25. Rasche Schwangerschaftsfolge", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseRascheSchwangerschaftsfolge.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("25. Rasche Schwangerschaftsfolge", "Nein", lTableBody, pCDA);
				}

				// Andere Besonderheiten
				if (lAnamneseAllgemein.AnamneseAndereBesonderheiten.HasValue)
				{
					CDAWriterHelper.InsertRowWithHeader("26. Andere Besonderheiten", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseAndereBesonderheiten.Value.ToString()), lTableBody, pCDA);
					// Detail text for other particularities, with the same answered-only rule.
					CDAWriterHelper.InsertRowWithHeader("Andere Besonderheiten (welche)", lAnamneseAllgemein.AnamneseAndereBesonderheitenArt != null ? lAnamneseAllgemein.AnamneseAndereBesonderheitenArt : string.Empty, lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("26. Andere Besonderheiten", "Nein", lTableBody, pCDA);
				}

				// Gesamtschwangerschaftsrisiko Katalog A
				if (lAnamneseAllgemein.AnamneseSchwangerschaftsrisikoInsgesamt.HasValue)
				{
					// The overall Katalog A risk is taken as stored; nothing in this method
					// derives it from the answers above.
					CDAWriterHelper.InsertRowWithHeader("Schwangerschaftsrisiko nach Katalog A", CodeTranslator.TranslateTruthValue(lAnamneseAllgemein.AnamneseSchwangerschaftsrisikoInsgesamt.Value.ToString()), lTableBody, pCDA);
				}
				else
				{
					CDAWriterHelper.InsertRowWithHeader("Schwangerschaftsrisiko nach Katalog A", "Nein", lTableBody, pCDA);
				}

				// As in the first table, all rows are collected before the body is attached to the
				// table.
				lTable.AppendChild(lTableBody);
				// Appended after the measurement table when that table exists, otherwise as the
				// only table in the text.
				lText.AppendChild(lTable);
			}
		}

		/// <summary>
		/// Adds the coded entries directly under the section in this order: weight, height,
		/// gravida, para, the anamnesis organizer and the A/B remark. Each entry is written only
		/// when its value is present.
		/// </summary>
		private static void InsertLevel2CDAForRiskfindingsHeader(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
		{
			// Gewicht der Mutter
			if (pMutterpass.PatientWeight != 0)
			{
				// Weight becomes a physical-quantity observation in kg. It is gated only on a
				// nonzero weight, not on gravida or para as the narrative row is.
				XmlElement lObservation = CDAWriterHelper.CreatePQObservation("PREWGT", "2.16.840.1.113883.3.37.1.9.11.9.1",
																			"ObservationCodeMP", "Gewicht vor SS-Beginn", "kg", "entry", pCDA);
				// The quotient is turned into text with the culture in CDAConstants.FIXED_CULTURE
				// rather than the current thread culture, so the entry's number format does not
				// follow the machine's settings.
				CDAWriterHelper.InsertPQValue((pMutterpass.PatientWeight / 1000).ToString(CDAConstants.FIXED_CULTURE), lObservation);
				CDAWriterHelper.AddNodeToSection(lObservation, pSection);
			}

			if (pMutterpass.PatientHeight != 0)
			{
				// Height is coded with a LOINC code instead of the ObservationCodeMP code system
				// used for weight, and stays in cm without scaling.
				XmlElement lObservation = CDAWriterHelper.CreatePQObservation("3141-9", "2.16.840.1.113883.6.1",
																			"LOINC", "Groeße", "cm", "entry", pCDA);
				// Formatted with the same culture as the weight value.
				CDAWriterHelper.InsertPQValue(pMutterpass.PatientHeight.ToString(CDAConstants.FIXED_CULTURE), lObservation);
				CDAWriterHelper.AddNodeToSection(lObservation, pSection);
			}

			// On a nullable value, != null is the same test as the HasValue check in the level-1
			// method, so both levels agree on when gravida is present.
			if (pMutterpass.HeaderGravida != null)
			{
				XmlElement lObservation = CDAWriterHelper.CreateINTObservation("GRVCNT", "2.16.840.1.113883.3.37.1.9.11.9.1",
																			"ObservationCodeMP", "Gravida", "entry", pCDA);
				// Inside this branch the value is never null, so the conditional always takes its
				// second arm and passes the count through unchanged.
				CDAWriterHelper.InsertINTValue(pMutterpass.HeaderGravida == null ? (int?)null : (int?)pMutterpass.HeaderGravida, lObservation);
				CDAWriterHelper.AddNodeToSection(lObservation, pSection);
			}

			if (pMutterpass.HeaderPara != null)
			{
				// Para is an integer observation like gravida, but with its own code-system value.
				XmlElement lObservation = CDAWriterHelper.CreateINTObservation("BTHCNT", "2.16.840.1.113883.3.37.1.9.11.5",
																			"ObservationCodeMP", "Para (vorh. SS ohne Totgeburten)", "entry", pCDA);
				// As for gravida, the null arm cannot be taken here.
				CDAWriterHelper.InsertINTValue(pMutterpass.HeaderPara == null ? (int?)null : (int?)pMutterpass.HeaderPara, lObservation);
				CDAWriterHelper.AddNodeToSection(lObservation, pSection);
			}

			// Uses the same gate as the questionnaire table, so text and entries agree on whether
			// the questionnaire appears.
			if (pMutterpass.AnamneseAllgemeinInstance.AnamneseAllgemeinUntersuchungsstatusOffen == false)
			{
				// Only the anamnesis instance is passed on; the organizer needs no other
				// MutterpassDocument data.
				InsertLevel2CDAForRiskfindings(pMutterpass.AnamneseAllgemeinInstance, pSection, pCDA);
			}

			// The A/B remark is added last and only when it is neither null nor empty. It is
			// reached only if the section exists, but it depends on neither gate on its own.
			if (!string.IsNullOrEmpty(pMutterpass.BesonderheitenABKommentar))
			{
				// The remark text is passed as the observation's value; this is a string
				// observation, not a boolean.
				XmlElement lObservation = CDAWriterHelper.CreateSTObservation("SPCTXT", "2.16.840.1.113883.3.37.1.9.11.9.1",
					"ObservationCodeMP", "Besonderheiten Katalog A und B", pMutterpass.BesonderheitenABKommentar, "entry", pCDA);
				CDAWriterHelper.AddNodeToSection(lObservation, pSection);
			}
		}

		/// <summary>
		/// Builds one organizer that holds a boolean observation for each of questions 1 to 12 and
		/// 15 to 26, a single coded age observation standing for questions 13 and 14, and the
		/// overall Katalog A risk, then adds it to the section. Observations are created and valued
		/// first and attached together at the end. The attachment order, not the creation order,
		/// fixes their order in the XML.
		/// </summary>
		private static void InsertLevel2CDAForRiskfindings(AnamneseAllgemein pAnamnese, XmlElement pSection, XmlDocument pCDA)
		{
			// The organizer's date is today's local date formatted as yyyyMMdd, taken when the
			// document is written rather than from the source document.
			XmlElement lRiskfindingsOrganizer = CDAWriterHelper.CreateOrganizer("ANRCAT", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"OrganizerCodeMP", "Anamnese-Risikobefunde", DateTime.Today.ToString("yyyyMMdd"), "entry", pCDA);

			//#############ANFANG - Vorsorge Untersuchungen#############//
			// Familiaere Belastung
			XmlElement lObservationFamilyPreregnancy = CDAWriterHelper.CreateBLObservation("RCN-AR-00001", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Familaere Belastung", "component", pCDA);
			// Pattern for every boolean question below: a present answer is copied, including an
			// explicit false, and a missing one is written as false. The coded result cannot tell
			// a missing answer from a no.
			if (pAnamnese.AnamneseFamiliaereBelastung.HasValue)
			{
				// The nullable is passed as is; the HasValue check guarantees it carries a value
				// here.
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseFamiliaereBelastung, lObservationFamilyPreregnancy);
				// Detail text is attached only in the answered branch. For family history this
				// differs from the narrative table, which shows the detail row even without an
				// answer.
				CDAWriterHelper.AddTextNode(pAnamnese.AnamneseAndereFamiliaereBelastung, "text", "observation", lObservationFamilyPreregnancy, pCDA);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationFamilyPreregnancy);
			}

			// 2. Fruehrere eigene schwere Erkrankungen
			XmlElement lObservationEarlierDisease = CDAWriterHelper.CreateBLObservation("RCN-AR-00002", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Fruehere eigene schwere Erkrankungen", "component", pCDA);
			if (pAnamnese.AnamneseFruehereEigeneErkrankung.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseFruehereEigeneErkrankung, lObservationEarlierDisease);
				// Detail text for question 2, attached only when answered, matching the
				// narrative's detail row.
				CDAWriterHelper.AddTextNode(pAnamnese.AnamneseFruehereEigeneErkrankungArt, "text", "observation", lObservationEarlierDisease, pCDA);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationEarlierDisease);
			}

			// 3. Blutungs/Tromboseneignung
			XmlElement lObservationBleedingPreregnancy = CDAWriterHelper.CreateBLObservation("RCN-AR-00003", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Blutungs/Tromboseneignung", "component", pCDA);
			if (pAnamnese.AnamneseBlutungThromboseNeigung.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseBlutungThromboseNeigung, lObservationBleedingPreregnancy);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationBleedingPreregnancy);
			}

			// 4. Allergien
			XmlElement lObservationPreregnancyAllergies = CDAWriterHelper.CreateBLObservation("RCN-AR-00004", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Allergien", "component", pCDA);
			if (pAnamnese.AnamneseAllergien.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseAllergien, lObservationPreregnancyAllergies);
				// Detail text for allergies, attached only when answered.
				CDAWriterHelper.AddTextNode(pAnamnese.AnamneseAllergienArt, "text", "observation", lObservationPreregnancyAllergies, pCDA);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationPreregnancyAllergies);
			}

			// 5. Fruehere Bluttransfusionen
			XmlElement lObservationEarlierBloodtransfusion = CDAWriterHelper.CreateBLObservation("RCN-AR-00005", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Fruehere Bluttransfusionen", "component", pCDA);
			if (pAnamnese.AnamneseFruehereBluttransfusion.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseFruehereBluttransfusion, lObservationEarlierBloodtransfusion);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationEarlierBloodtransfusion);
			}

			// 6. Besondere psychische Belastung
			XmlElement lObservationPsychologicalPressure = CDAWriterHelper.CreateBLObservation("RCN-AR-00006", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Besondere psychische Belastung", "component", pCDA);
			if (pAnamnese.AnamneseBesonderePsychischeBelastung.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseBesonderePsychischeBelastung, lObservationPsychologicalPressure);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationPsychologicalPressure);
			}

			// 7. Besondere soziale Belastung
			XmlElement lObservationSocialPressure = CDAWriterHelper.CreateBLObservation("RCN-AR-00007", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Besondere soziale Belastung", "component", pCDA);
			if (pAnamnese.AnamneseBesondereSozialeBelastung.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseBesondereSozialeBelastung, lObservationSocialPressure);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationSocialPressure);
			}

			// 8. Rhesus-Inkompatibilitaet
			XmlElement lObservationRhesusPreregnancy = CDAWriterHelper.CreateBLObservation("RCN-AR-00008", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Rhesus-Inkompatibilitaet", "component", pCDA);
			if (pAnamnese.AnamneseRhesusInkompatibilitaet.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseRhesusInkompatibilitaet, lObservationRhesusPreregnancy);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationRhesusPreregnancy);
			}

			// 9. Diabetes mellitus
			XmlElement lObservationDiabetesPreregnancy = CDAWriterHelper.CreateBLObservation("RCN-AR-00009", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Diabetes mellitus", "component", pCDA);
			if (pAnamnese.AnamneseDiabetesMellitus.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseDiabetesMellitus, lObservationDiabetesPreregnancy);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationDiabetesPreregnancy);
			}

			// 10. Adipositas
			XmlElement lObservationPreregnancyObesity = CDAWriterHelper.CreateBLObservation("RCN-AR-00010", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Adipositas", "component", pCDA);
			if (pAnamnese.AnamneseAdipositas.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseAdipositas, lObservationPreregnancyObesity);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationPreregnancyObesity);
			}


			// 11. Kleinwuchs
			XmlElement lObservationShortStature = CDAWriterHelper.CreateBLObservation("RCN-AR-00011", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Kleinwuchs", "component", pCDA);
			if (pAnamnese.AnamneseKleinwuchs.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseKleinwuchs, lObservationShortStature);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationShortStature);
			}

			// 12. Skelettanomalien
			XmlElement lObservationSkeletalAnomalies = CDAWriterHelper.CreateBLObservation("RCN-AR-00012", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Skelettanomalien", "component", pCDA);
			if (pAnamnese.AnamneseSkelettanomalie.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseSkelettanomalie, lObservationSkeletalAnomalies);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationSkeletalAnomalies);
			}

			
			// Alter der Mutter
			XmlElement lObservationAge = CDAWriterHelper.CreateCDObservation("PREAGE", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Alter der Schwangeren", "2.16.840.1.113883.3.37.1.9.11.39.1",
				"ObsValuePregnAgeRisk", "component", pCDA);
			
			// Questions 13 and 14 become one coded value, with under 18 taking precedence: if both
			// are true, LETH18 is written. Example: under18 null and over35 true gives GRTH35.
			// Both null or both false gives BT1835, so a missing age answer is coded as the middle
			// class, not as unknown.
			if ((pAnamnese.AnamneseSchwangerUnter18Jahre.HasValue) && (pAnamnese.AnamneseSchwangerUnter18Jahre.Value))
			{
				//Unter 18 Jahren
				CDAWriterHelper.InsertCDValue("LETH18", lObservationAge);
			}
			else if ((pAnamnese.AnamneseSchwangerUeber35Jahre.HasValue) && (pAnamnese.AnamneseSchwangerUeber35Jahre.Value))
			{
				//Ueber 35 Jahre
				CDAWriterHelper.InsertCDValue("GRTH35", lObservationAge);
			}
			else
			{
				//18-35 Jahre
				CDAWriterHelper.InsertCDValue("BT1835", lObservationAge);
			}
		
			// 15. Vielgebaehrende >=4
			XmlElement lObservationMultipleBirths = CDAWriterHelper.CreateBLObservation("RCN-AR-00015", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Vielgebaehrende >=4", "component", pCDA);
			// Question codes resume at 15 because 13 and 14 are represented by the age observation
			// above.
			if (pAnamnese.AnamneseVielgebaehrend.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseVielgebaehrend, lObservationMultipleBirths);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationMultipleBirths);
			}

			
			// 16. Sterilitaetsbehandlung
			XmlElement lObservationSterilizationTreatment = CDAWriterHelper.CreateBLObservation("RCN-AR-00016", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Sterilitaetsbehandlung", "component", pCDA);
			if (pAnamnese.AnamneseSterilitaetsbehandlung.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseSterilitaetsbehandlung, lObservationSterilizationTreatment);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationSterilizationTreatment);
			}

			// 17. Fruehgeburt
			XmlElement lObservationPremature = CDAWriterHelper.CreateBLObservation("RCN-AR-00017", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Fruehgeburt", "component", pCDA);
			if (pAnamnese.AnamneseFruehgeburt.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseFruehgeburt, lObservationPremature);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationPremature);
			}

			// 18. Mangelgeburt
			XmlElement lObservationIntrauterine = CDAWriterHelper.CreateBLObservation("RCN-AR-00018", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Mangelgeburt", "component", pCDA);
			if (pAnamnese.AnamneseMangelgeburt.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseMangelgeburt, lObservationIntrauterine);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationIntrauterine);
			}

			// 19. Zustand ueber 2 Aborten
			XmlElement lObservationMoreThanTwoAbortions = CDAWriterHelper.CreateBLObservation("RCN-AR-00019", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", ">=2 Aborten/Abbruechen", "component", pCDA);
			if (pAnamnese.AnamneseZustandUeber2AbortenAbbrueche.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseZustandUeber2AbortenAbbrueche, lObservationMoreThanTwoAbortions);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationMoreThanTwoAbortions);
			}

			// 20. Totes Kind
			XmlElement lObservationDeadChild = CDAWriterHelper.CreateBLObservation("RCN-AR-00020", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Totes/geschaedigtes Kind in der Anamnese", "component", pCDA);
			if (pAnamnese.AnamneseTotesGeschaedigtesKind.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseTotesGeschaedigtesKind, lObservationDeadChild);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationDeadChild);
			}

			// 21. Komplikationen bei Entbindungen
			XmlElement lObservationComplicationDelivery = CDAWriterHelper.CreateBLObservation("RCN-AR-00021", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Komplikationen bei v. Entbindungen", "component", pCDA);
			if (pAnamnese.AnamneseKomplikationEntbindung.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseKomplikationEntbindung, lObservationComplicationDelivery);
				// Detail text for delivery complications, attached only when answered.
				CDAWriterHelper.AddTextNode(pAnamnese.AnamneseKomplikationEntbindungText, "text", "observation", lObservationComplicationDelivery, pCDA);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationComplicationDelivery);
			}

			// 22. Komplikation post Partum
			XmlElement lObservationComplicationPartum = CDAWriterHelper.CreateBLObservation("RCN-AR-00022", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Komplikationen post partum", "component", pCDA);
			if (pAnamnese.AnamneseKomplikationenPostPartum.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseKomplikationenPostPartum, lObservationComplicationPartum);
				// Detail text for post-partum complications, attached only when answered.
				CDAWriterHelper.AddTextNode(pAnamnese.AnamneseKomplikationenPostPartumText, "text", "observation", lObservationComplicationPartum, pCDA);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationComplicationPartum);
			}

			// 23. Zustand nach Sectio
			XmlElement lObservationConditionSectio = CDAWriterHelper.CreateBLObservation("RCN-AR-00023", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Zustand nach Sectio", "component", pCDA);
			if (pAnamnese.AnamneseZustandNachSectio.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseZustandNachSectio, lObservationConditionSectio);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationConditionSectio);
			}

			// 24. Zustand nach Utrusoperationen
			XmlElement lObservationConditionUterus = CDAWriterHelper.CreateBLObservation("RCN-AR-00024", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Zustand nach a. Uterusoperationen", "component", pCDA);
			if (pAnamnese.AnamneseZustandNachUterusoperation.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseZustandNachUterusoperation, lObservationConditionUterus);
				// Detail text for uterus operations, attached only when answered.
				CDAWriterHelper.AddTextNode(pAnamnese.AnamneseZustandNachUterusoperationText, "text", "observation", lObservationConditionUterus, pCDA);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationConditionUterus);
			}

			// 25. Strasche Schwangerschaftsfolge
			XmlElement lObservationPregnancyFollow = CDAWriterHelper.CreateBLObservation("RCN-AR-00025", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Rasche Schwangerschaftsfolge", "component", pCDA);
			if (pAnamnese.AnamneseRascheSchwangerschaftsfolge.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseRascheSchwangerschaftsfolge, lObservationPregnancyFollow);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationPregnancyFollow);
			}

			// 26. Andere Besonderheiten
			XmlElement lObservationBesonderheiten = CDAWriterHelper.CreateBLObservation("RCN-AR-00026", "2.16.840.1.113883.3.37.1.9.11.36.1",
				"ObsValuePregnFindingGen", "Andere Besonderheiten", "component", pCDA);
			if (pAnamnese.AnamneseAndereBesonderheiten.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseAndereBesonderheiten, lObservationBesonderheiten);
				// Detail text for other particularities, attached only when answered.
				CDAWriterHelper.AddTextNode(pAnamnese.AnamneseAndereBesonderheitenArt, "text", "observation", lObservationBesonderheiten, pCDA);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationBesonderheiten);
			}

			//#############ENDE - Vorsorge Untersuchungsformular#############//

			//#############ANFANG - Bewertung/Risikofelder Katalog A

			// 26. Gesamtrisiko Katalog A
			XmlElement lObservationSchwangerschaftsrisiko = CDAWriterHelper.CreateBLObservation("RSKAYN", "2.16.840.1.113883.3.37.1.9.11.9.1",
				"ObservationCodeMP", "Schwangerschaftsrisiko nach Katalog A", "component", pCDA);
			// The overall risk uses a different code and code system from the numbered questions,
			// but the same false default for a missing value.
			if (pAnamnese.AnamneseSchwangerschaftsrisikoInsgesamt.HasValue)
			{
				CDAWriterHelper.InsertBLValue(pAnamnese.AnamneseSchwangerschaftsrisikoInsgesamt, lObservationSchwangerschaftsrisiko);
			}
			else
			{
				//Nein
				CDAWriterHelper.InsertBLValue(false, lObservationSchwangerschaftsrisiko);
			}

			//#############ENDE - Bewertung/Risikofelder Katalog A

			CDAWriterHelper.AddNodeToOrganizer(lObservationFamilyPreregnancy, lRiskfindingsOrganizer);
			// All 26 observations are attached in this block. A new observation added above must
			// also be attached here, or it is built but never reaches the document.
			CDAWriterHelper.AddNodeToOrganizer(lObservationEarlierDisease, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationBleedingPreregnancy, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationPreregnancyAllergies, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationEarlierBloodtransfusion, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationPsychologicalPressure, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationSocialPressure, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationRhesusPreregnancy, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationDiabetesPreregnancy, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationPreregnancyObesity, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationShortStature, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationSkeletalAnomalies, lRiskfindingsOrganizer);
			// The age observation sits between questions 12 and 15, at the same position where
			// rows 13 and 14 stand in the narrative table.
			CDAWriterHelper.AddNodeToOrganizer(lObservationAge, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationMultipleBirths, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationSterilizationTreatment, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationPremature, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationIntrauterine, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationMoreThanTwoAbortions, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationDeadChild, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationComplicationDelivery, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationComplicationPartum, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationConditionSectio, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationConditionUterus, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationPregnancyFollow, lRiskfindingsOrganizer);
			CDAWriterHelper.AddNodeToOrganizer(lObservationBesonderheiten, lRiskfindingsOrganizer);
			// The overall risk comes last, after all numbered questions.
			CDAWriterHelper.AddNodeToOrganizer(lObservationSchwangerschaftsrisiko, lRiskfindingsOrganizer);

			// The organizer lands after the weight, height, gravida and para entries and before
			// the A/B remark, following the call order in the level-2 header method.
			CDAWriterHelper.AddNodeToSection(lRiskfindingsOrganizer, pSection);
		}
        #endregion
    }
}
