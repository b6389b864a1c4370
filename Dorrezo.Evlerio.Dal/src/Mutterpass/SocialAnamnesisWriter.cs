/*
 * Builds the risk and social-history section of a CDA clinical document from a maternity record's
 * social anamnesis data and appends it to the document body. The public entry point creates the
 * section only when the examination status is not open. It then fills the section in two passes: a
 * readable table inside the section text (level 1), and structured observation entries (level 2).
 * Every node is created through CDAWriterHelper from the same XmlDocument, since XmlDocument only
 * accepts child nodes owned by the document they are appended into.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
	#region SocialAnamnesisWriter
	/// <summary>
	/// Stateless helper; all members are static and share no fields, so the only state passed
	/// between calls is the section element being filled.
	/// </summary>
	internal class SocialAnamnesisWriter
	{
		#region InsertSectionSocialAnamnesis
		/// <summary>
		/// Fügt einen Sectionknoten für den Sozialanamnese- und Risikoblock an
		/// </summary>
		/// <param name="pMutterpass">Das Mutterpassdokument mit seinen Daten</param>
		/// <param name="pBody">Der Bodyknoten des Clinical Document</param>
		/// <param name="pCDA">Das Clinical Document 2</param>
		internal static void InsertSectionSocialAnamnesis(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument pMutterpass, System.Xml.XmlElement pBody, System.Xml.XmlDocument pCDA)
		{
			// When the status is open, nothing is written: neither the section, nor the table, nor
			// any entries appear in the body.
			if (!pMutterpass.AnamneseSozialInstance.SozialanamneseUntersuchungsstatusOffen)
			{
				// Level 1 looks up a child named "section" and its child "text" by name, so
				// whatever CreateSection returns must contain that structure.
				System.Xml.XmlElement section = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateSection("RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection", "Risiko-/Sozialanamnese", "Risiko-/Sozialanamnese ", pCDA);
				
				// Fills the section's text block with the readable table before the coded entries
				// are added.
				InsertLevel1CDAForSocialAnamnesis(pMutterpass.AnamneseSozialInstance, section, pCDA);
				// Adds the coded observation entries; each one goes through AddNodeToSection onto
				// the same section element.
				InsertLevel2CDAForSocialAnamnesis(pMutterpass.AnamneseSozialInstance, section, pCDA);

				// Appended last, so the body only ever receives a completely filled section.
				pBody.AppendChild(section);
			}
		}
		#endregion

		#region InsertLevel1CDAForSocialAnamnesis
		/// <summary>
		/// Fügt die Liste der Ergebnisse des 1. CDA-Levels ein
		/// </summary>
		/// <param name="pSocAnanmesis">Die Daten für die Sozialanamnese und Risiken</param>
		/// <param name="pSection">der Sectionknoten im CDA</param>
		/// <param name="pCDA">Das Clinical Document 2</param>
		private static void InsertLevel1CDAForSocialAnamnesis(Dorrezo.Evlerio.Beo.MutterKindPaket.AnamneseSozial pSocAnanmesis, System.Xml.XmlElement pSection, System.Xml.XmlDocument pCDA)
		{
			// XmlElement's string indexer returns the first child element with that name, or null.
			// A missing "section" child would therefore throw here on the second lookup.
			System.Xml.XmlElement sectText = pSection["section"]["text"];
			System.Xml.XmlElement table = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
			System.Xml.XmlElement tableBody = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);

			// Repeats the caller's status check; with an open status the table is never attached
			// and the text stays empty.
			if (!pSocAnanmesis.SozialanamneseUntersuchungsstatusOffen)
			{
				// The smoking, alcohol and drug rows fall back to "Nein" when the flag is unset.
				// TranslateTruthValue receives bool.ToString(), i.e. "True" or "False".
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
						"Rauchen", 
						(pSocAnanmesis.SozialanamneseRauchen.HasValue)?Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pSocAnanmesis.SozialanamneseRauchen.Value.ToString()):"Nein", 							
						tableBody, 
						pCDA);

				// Null and empty both fall back to "Nein". Otherwise the raw string is shown as
				// entered, e.g. "10+", unlike the numeric mapping used in level 2.
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
						"Zigaretten/Tag", 
						(!string.Empty.Equals(pSocAnanmesis.SozialanamneseRauchenMenge) && null != pSocAnanmesis.SozialanamneseRauchenMenge)? pSocAnanmesis.SozialanamneseRauchenMenge:"Nein",
						tableBody, 
						pCDA);

				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
						"Alkoholabusus", 
						(pSocAnanmesis.SozialanamneseAlkohol.HasValue)?Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pSocAnanmesis.SozialanamneseAlkohol.Value.ToString()):"Nein",
						tableBody, 
						pCDA);

				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
						"Sonstiger Drogenabusus", 
						(pSocAnanmesis.SozialanamneseSonstigeDrogen.HasValue)?Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pSocAnanmesis.SozialanamneseSonstigeDrogen.Value.ToString()):"Nein",
						tableBody, 
						pCDA);

				// Same null-or-empty fallback to "Nein" as the cigarette row, applied to the
				// free-text drug comment.
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
						"Sonstiger Drogenabusus Kommentar",
						(!string.Empty.Equals(pSocAnanmesis.SozialanamneseSonstigeDrogenText) && null != pSocAnanmesis.SozialanamneseSonstigeDrogenText)?
							pSocAnanmesis.SozialanamneseSonstigeDrogenText:"Nein",
						tableBody, 
						pCDA);

					// From here on, the contraception rows fall back to "unbekannt" rather than
					// "Nein" when the flag is unset.
					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
						"Konzeption trotz Kontrazeption", 
						(pSocAnanmesis.SozialanamneseKontrazeption.HasValue)?Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pSocAnanmesis.SozialanamneseKontrazeption.Value.ToString()):"unbekannt",  
						tableBody, 
						pCDA);

					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
						"Kontrazeption Pille",
						(pSocAnanmesis.SozialanamneseKontrazeptionPilleDauer.HasValue)?Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pSocAnanmesis.SozialanamneseKontrazeptionPilleDauer.Value.ToString()):"unbekannt",
						tableBody, 
						pCDA);

				// This row is written only when a date exists; the dots in the "dd.MM.yyyy"
				// pattern are literal, giving day.month.four-digit-year.
				if (pSocAnanmesis.SozialanamneseKontrazeptionLetzteEinnahme.HasValue)
				{
					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Lezte Pilleneinnahme am", pSocAnanmesis.SozialanamneseKontrazeptionLetzteEinnahme.Value.ToString("dd.MM.yyyy"), tableBody, pCDA);
				}

					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
						"Intrauterin-Pessar(IUD)", 
						(pSocAnanmesis.SozialanamneseIntrauterinPessar.HasValue)?Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pSocAnanmesis.SozialanamneseIntrauterinPessar.Value.ToString()):"unbekannt", 
						tableBody, 
						pCDA);

				// Optional row, shown only when an IUD end date is set, using the same
				// day.month.year format.
				if (pSocAnanmesis.SozialanamneseIntrauterinPessarBis.HasValue)
				{
					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Intrauterin-Pessar(IUD) bis", pSocAnanmesis.SozialanamneseIntrauterinPessarBis.Value.ToString("dd.MM.yyyy"), tableBody, pCDA);
				}

				// string.IsNullOrEmpty gives the same null-or-empty test as the longer checks
				// above.
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
					"Kontrazeption Kommentar", 
					(!string.IsNullOrEmpty(pSocAnanmesis.SozialanamneseIntrauterinPessarText))?
					    pSocAnanmesis.SozialanamneseIntrauterinPessarText:"Nein",
					tableBody,
					pCDA);

					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
						"Hormonspirale", 
						(pSocAnanmesis.SozialanamneseHormonspirale.HasValue)?Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pSocAnanmesis.SozialanamneseHormonspirale.Value.ToString()):"unbekannt", 
						tableBody, 
						pCDA);

					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
						"Kupferspirale", 
						(pSocAnanmesis.SozialanamneseKupferspirale.HasValue)?Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pSocAnanmesis.SozialanamneseKupferspirale.Value.ToString()):"unbekannt",
						tableBody, 
						pCDA);

				// Rows are collected in the body first; the table is hooked into the section text
				// only after all rows exist.
				table.AppendChild(tableBody);
				sectText.AppendChild(table);
			}
		}
		#endregion

		#region InsertLevel2CDAForSocialAnamnesis
		/// <summary>
		/// Builds one observation per item and decides separately whether to attach it. Smoking,
		/// cigarette count, alcohol and drug entries are attached only when their flag is true. The
		/// contraception, pill and last-intake entries are always attached, carrying either a value
		/// or a nullFlavor. The IUD, remark, hormone-coil and copper-coil entries are attached only
		/// when their data is present.
		/// </summary>
		private static void InsertLevel2CDAForSocialAnamnesis(Dorrezo.Evlerio.Beo.MutterKindPaket.AnamneseSozial pSocAnanmesis, System.Xml.XmlElement pSection, System.Xml.XmlDocument pCDA)
		{
			// Diagnosenknoten für: Rauchen - F17.1
			System.Xml.XmlElement entry = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCDObservation("DX", "2.16.840.1.113883.5.4", "ActCode",
				"Diagnose, nicht näher spezifiziert", "1.2.276.0.76.5.330", "ICD10 GM 2008", "Rauchen", "entry", pCDA);
			// The ICD code is written for any known answer, true or false; whether the entry
			// reaches the section is decided separately below.
			if (pSocAnanmesis.SozialanamneseRauchen.HasValue)
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertCDValue("F17.1", entry);
			}
			else
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertNullFlavor(entry, pCDA);
			}
			
			// Only an explicit true attaches the smoking diagnosis; false and unset leave it out.
			if (pSocAnanmesis.SozialanamneseRauchen.HasValue)
			{
				if (pSocAnanmesis.SozialanamneseRauchen.Value == true)
				{
					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entry, pSection);
				}
			}

			// Zigarettenkonsum
			System.Xml.XmlElement entry2 = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreatePQObservation("CIGCON", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Zigarettenkonsum", "{Zigaretten/d}", "entry", pCDA);
			
			// Maps the range choices to a single number before writing the quantity. For example,
			// "1-9" becomes "9", "20+" becomes "20", and any other non-empty string such as "15"
			// is passed unchanged to InsertPQValue.
			if (!string.IsNullOrEmpty(pSocAnanmesis.SozialanamneseRauchenMenge))
			{
				string lVal = pSocAnanmesis.SozialanamneseRauchenMenge;
				switch (lVal)
				{
					case "1-9": lVal = "9"; break;
					case "10+": lVal = "10"; break;
					case "20+": lVal = "20"; break;
					case "40+": lVal = "40"; break;
					default: break;
				}
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertPQValue(lVal, entry2);
			}
			else
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertNullFlavor(entry2, pCDA);
			}
			
			// The cigarette entry depends on the smoking flag, not on the quantity. A true flag
			// with no quantity still attaches an entry carrying a nullFlavor.
			if (pSocAnanmesis.SozialanamneseRauchen.HasValue)
			{
				if (pSocAnanmesis.SozialanamneseRauchen.Value == true)
				{
					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entry2, pSection);
				}
			}

			// Diagnosenknoten für: Alkoholismus - F10.1 - Mißbrauch mit schädlichem Gebrauch
			System.Xml.XmlElement entryAlk = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCDObservation("DX", "2.16.840.1.113883.5.4", "ActCode",
				"Diagnose, nicht näher spezifiziert", "1.2.276.0.76.5.330", "ICD10 GM 2008", "Alkoholabusus", "entry", pCDA);
			// Same pattern as smoking: code F10.1 for any known answer, nullFlavor when unset.
			if (pSocAnanmesis.SozialanamneseAlkohol.HasValue)
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertCDValue("F10.1", entryAlk);
			}
			else
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertNullFlavor(entryAlk, pCDA);
			}

			// Only an explicit true attaches the alcohol diagnosis.
			if (pSocAnanmesis.SozialanamneseAlkohol.HasValue)
			{
				if (pSocAnanmesis.SozialanamneseAlkohol.Value == true)
				{
					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entryAlk, pSection);
				}
			}

			// Diagnose für sonstigen Drogenabusus - F19.1 - Drogenmißbrauch
			System.Xml.XmlElement entryOther = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCDObservation("DX", "2.16.840.1.113883.5.4", "ActCode",
				"Diagnose, nicht näher spezifiziert", "1.2.276.0.76.5.330", "ICD10 GM 2008", "Drogenabusus", "entry", pCDA);
			
			
			// When the flag is known, the drug entry also receives the free-text comment as an
			// observation text node.
			if (pSocAnanmesis.SozialanamneseSonstigeDrogen.HasValue)
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertCDValue("F19.1", entryOther);
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddTextNode(pSocAnanmesis.SozialanamneseSonstigeDrogenText, "text", "observation", entryOther, pCDA);
			}
			else
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertNullFlavor(entryOther, pCDA);
			}

			// Only an explicit true attaches the drug diagnosis together with its text.
			if (pSocAnanmesis.SozialanamneseSonstigeDrogen.HasValue)
			{
				if (pSocAnanmesis.SozialanamneseSonstigeDrogen.Value == true)
				{
					Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entryOther, pSection);
				}
			}


			// Kontrazeption
			System.Xml.XmlElement entryKontrazeption = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateBLObservation("FRCNTR", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Konzeption trotz Kontrazeption", "entry", pCDA);
			
			// Boolean observation: it carries the value when set and a nullFlavor otherwise.
			if (pSocAnanmesis.SozialanamneseKontrazeption.HasValue)
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertBLValue(pSocAnanmesis.SozialanamneseKontrazeption, entryKontrazeption);
			}
			else
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertNullFlavor(entryKontrazeption, pCDA);
			}

			// Attached unconditionally, so the section always contains this observation.
			Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entryKontrazeption, pSection);

			// Pille
			System.Xml.XmlElement entryPille = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateBLObservation("CNTRPI", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kontrazeption Pille", "entry", pCDA);
			
			// The pill observation is boolean even though the property name mentions a duration.
			if (pSocAnanmesis.SozialanamneseKontrazeptionPilleDauer.HasValue)
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertBLValue(pSocAnanmesis.SozialanamneseKontrazeptionPilleDauer.Value, entryPille);
			}
			else
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertNullFlavor(entryPille, pCDA);
			}

			// Attached unconditionally, like the contraception entry above.
			Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entryPille, pSection);

			// Letzte Einnahme der Pille
			System.Xml.XmlElement entryPilleLastMed = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTSObservation("INTPI", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Letzte Einnahme der Pille", "entry", pCDA);
			
			// A timestamp value is written only when a last-intake date exists; otherwise a
			// nullFlavor is written.
			if (pSocAnanmesis.SozialanamneseKontrazeptionLetzteEinnahme.HasValue)
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertTSValue(pSocAnanmesis.SozialanamneseKontrazeptionLetzteEinnahme.Value, entryPilleLastMed );
			}
			else
			{
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertNullFlavor(entryPilleLastMed, pCDA);
			}

			// Attached unconditionally, even when it only carries a nullFlavor.
			Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entryPilleLastMed, pSection);

			// Intrauterin Pessar
			if (pSocAnanmesis.SozialanamneseIntrauterinPessar.HasValue)
			{
				// The end date is passed as a compact "yyyyMMdd" string, or as an empty string
				// when no end date is set.
				System.Xml.XmlElement entryPessar = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTSObservation("INTRPS", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", 
					"Intrauterin Pessar (IUD)",
					(pSocAnanmesis.SozialanamneseIntrauterinPessarBis.HasValue) ? pSocAnanmesis.SozialanamneseIntrauterinPessarBis.Value.ToString( "yyyyMMdd") : string.Empty,
					"entry", 
					pCDA);
				
				if (pSocAnanmesis.SozialanamneseIntrauterinPessar.HasValue)
				{
					// Although any known IUD answer builds the node, only true attaches it.
					if (pSocAnanmesis.SozialanamneseIntrauterinPessar.Value == true)
					{
						Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entryPessar, pSection);
					}
				}
			}
			
			
			// The remark entry depends only on the comment text being non-empty, not on whether an
			// IUD is recorded.
			if (!string.IsNullOrEmpty(pSocAnanmesis.SozialanamneseIntrauterinPessarText))
			{
				System.Xml.XmlElement entryNote1 = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateSTObservation("REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Bemerkung", pSocAnanmesis.SozialanamneseIntrauterinPessarText, "entry", pCDA);
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entryNote1, pSection);
			}

			// Hormonspirale
			if (pSocAnanmesis.SozialanamneseHormonspirale.HasValue)
			{
				// Unlike the IUD entry, this one is attached for both true and false once a value
				// is known.
				System.Xml.XmlElement entryHormonspirale = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateBLObservation("HOCOIL", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Hormonspirale", "entry", pCDA);
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertBLValue(pSocAnanmesis.SozialanamneseHormonspirale.Value, entryHormonspirale);
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entryHormonspirale, pSection);
			}

			// Kupferspirale
			if (pSocAnanmesis.SozialanamneseKupferspirale.HasValue)
			{
				// Same rule as the hormone coil: attached whenever a value is known, including
				// false.
				System.Xml.XmlElement entryKupferspirale = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateBLObservation("COCOIL", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kupferspirale", "entry", pCDA);
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertBLValue(pSocAnanmesis.SozialanamneseKupferspirale.Value, entryKupferspirale);
				Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(entryKupferspirale, pSection);
			}
		}
		#endregion
	}
	#endregion
}
