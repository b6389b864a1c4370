/*
 * Builds the discharge epicrisis part of a maternity record as CDA XML: one outer section holding
 * up to five subsections for pregnancy, birth, child details, childbed and the second examination
 * after delivery. InsertSectionEpicrisis is the only non-private method; it creates the outer
 * section, has CreateCDAForEpicrisis fill it, then appends it to the document body. Each
 * subsection renders the same data twice: a Level1 method writes readable tables into the
 * section's text element, and a Level2 method builds coded organizers and observations as entries.
 * Before any subsection is built, child gender and birth date are copied by name from the
 * child-detail records into the childbed and examination child records, which the later subject
 * nodes read. New nodes are created from the passed XmlDocument and assembled through
 * CDAWriterHelper.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using System;
using System.Xml;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Methode zur Erzeugung des CDA-Abschnitts betreffend der Entlassunguntersuchungen
    /// </summary>
    internal static class EpicrisisWriter
	{
        #region internal methods
        /// <summary>
        /// Does nothing when HasEpikrise returns false, so the body never receives an empty
        /// epicrisis section. The outer section is filled completely before it is attached, so
        /// pBody only ever gains a finished subtree. pCDA must be the document that owns pBody,
        /// because XmlNode.AppendChild rejects nodes created by another document.
        /// </summary>
        internal static void InsertSectionEpicrisis(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
        {
            // This single check gates everything below; when it is false, none of the subsections
            // are built and the child records are not modified by the name copy either.
            if (pMutterpass.HasEpikrise())
            {
                // The same section template identifier and type name are reused for every
                // subsection in this class; only the short section code and the two title strings
                // differ between them.
                XmlElement epicrisis = CDAWriterHelper.CreateSection("EPICRS", "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection", "Abschluß-Untersuchung/Epikrise", "Abschluß-Untersuchung/Epikrise", pCDA);
                // The content goes in while the section is still detached, so the order of the
                // subsections inside it is set entirely by CreateCDAForEpicrisis.
                CreateCDAForEpicrisis(pMutterpass, epicrisis, pCDA);
                pBody.AppendChild(epicrisis);
            }
        }

        /// <summary>
        /// Runs in a fixed order: first the name-based copy into the child records, then the
        /// pregnancy, birth, child-detail, childbed and second-examination subsections, each
        /// appended to pSection only once it is complete. Pregnancy, childbed and second
        /// examination are gated on their status-open flags being false; birth and child details
        /// are gated on their lists being non-empty. The order of the if-blocks is the order of the
        /// subsections in the output.
        /// </summary>
        private static void CreateCDAForEpicrisis(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // Add information to EpikriseWochenbettKind and EpikriseZweiteUntersuchungKind

            foreach (EpikriseAngabenZumKind epiAngabenZumKind in pMutterpass.EpikriseAngabenZumKindList)
            {
                // A child-detail record with a null surname or a null first name is skipped
                // entirely. This also keeps the Equals calls below from being called on null.
                if (epiAngabenZumKind.AngabenZumKindName != null && epiAngabenZumKind.AngabenZumKindVorname != null)
                {
	                // Matching uses exact, case-sensitive string equality on both surname and
	                // first name, so a record for surname X and first name Y updates only childbed
	                // entries spelled exactly X and Y. Every matching entry is updated, and if two
	                // child-detail records carry the same names, the later one in the list
	                // overwrites the values set by the earlier one.
	                foreach (EpikriseWochenbettKind wb in pMutterpass.EpikriseWochenbettKindList)
	                {
	                    if (epiAngabenZumKind.AngabenZumKindName.Equals(wb.WochenbettKinderName)
	                        && epiAngabenZumKind.AngabenZumKindVorname.Equals(wb.WochenbettKinderVorname))
	                    {
	                        // This writes into the domain objects held by pMutterpass, not into
	                        // copies made here. CreateLevel2CDAForChildbed_Child later reads these
	                        // two fields for the subject's gender and birth date, so this loop has
	                        // to stay ahead of the childbed subsection.
	                        wb.WochenbettKinderGeschlecht = epiAngabenZumKind.AngabenZumKindGeschlecht;
	                        wb.WochenbettKinderGeburtsdatum = epiAngabenZumKind.AngabenZumKindGeburtsdatum;
	                    }
	                }
	
	                // Same matching rule for the second-examination child records, whose subject
	                // node in CreateLevel2CDAForExamination_Child reads the gender and birth date
	                // copied here. A child with no matching detail record keeps whatever its own
	                // record already held.
	                foreach (EpikriseZweiteUntersuchungKind u2k in pMutterpass.EpikriseZweiteUntersuchungKindList)
	                {
	                    if (epiAngabenZumKind.AngabenZumKindName.Equals(u2k.ZweituntersuchungKinderName)
	                        && epiAngabenZumKind.AngabenZumKindVorname.Equals(u2k.ZweituntersuchungKinderVorname))
	                    {
	                        u2k.ZweituntersuchungKinderGeschlecht = epiAngabenZumKind.AngabenZumKindGeschlecht;
	                        u2k.ZweituntersuchungKinderGeburtsdatum = epiAngabenZumKind.AngabenZumKindGeburtsdatum;
	                    }
	                }
                }
            }

            // ***SECTION FOR Pregnancy***
            // Add information to section
            if (!pMutterpass.EpikriseSchwangerschaftInstance.SchwangerschaftUntersuchungsstatusOffen)
            {
                // The section element returned here is a wrapper whose section child holds a text
                // child; InsertLevel1CDAForPregnancy writes its table into that text, and
                // InsertLevel2CDAForPregnancy then adds the coded organizer to the same wrapper.
                // Both run before the wrapper is attached to pSection.
                XmlElement grvSec = CDAWriterHelper.CreateSection("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection", "Angaben zur Schwangerschaft", "Schwangerschaft", pCDA);
                // The narrative table goes in first, then the coded entries; swapping these calls
                // would not change the text element but would be the only place where the two
                // renderings are tied to one section.
                InsertLevel1CDAForPregnancy(pMutterpass.EpikriseSchwangerschaftInstance, pCDA, grvSec);
                InsertLevel2CDAForPregnancy(pMutterpass, pMutterpass.EpikriseSchwangerschaftInstance, grvSec, pCDA);
                // Attached last so the whole pregnancy subsection arrives complete inside the
                // epicrisis section.
                CDAWriterHelper.AddNodeToSection(grvSec, pSection);
            }

            // ***SECTION FOR Birth***
            // Add information if section is to be created
            if (pMutterpass.EpikriseGeburtKindList.Count > 0)
            {
                // Only built when at least one birth child record exists; mother-level birth data
                // alone does not produce this subsection. Contents come in this order: one
                // narrative table per child, then the two optional mother-level entries, then one
                // organizer per child.
                XmlElement bthSec = CDAWriterHelper.CreateSection("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection", "Angaben zur Geburt", "Geburt", pCDA);
                // The per-child tables repeat the mother's completed weeks and external-delivery
                // values in every child's table, while the entries below hold them once per
                // section.
                InsertLevel1CDAForBirth(pMutterpass, pCDA, bthSec);

                // The completed-weeks entry is written once for the whole section when either the
                // day part or the week part is set. Its single integer value comes from
                // GetGeburtSswCdaValue, the same value the narrative shows under a label that
                // names days.
                if (pMutterpass.EpikriseGeburtMutterInstance.GeburtSswTage != null
                    || pMutterpass.EpikriseGeburtMutterInstance.GeburtSswWochen != null)
                {
                    XmlElement cmpprw = CDAWriterHelper.CreateINTObservation("CMPPRW", "2.16.840.1.113883.3.37.1.9.11.5.1", "ObservationCodeMP", "vollendete SSW", "entry", pCDA);
                    // The INT value is whatever GetGeburtSswCdaValue returns; the two source
                    // fields themselves are not written separately.
                    CDAWriterHelper.InsertINTValue(pMutterpass.EpikriseGeburtMutterInstance.GetGeburtSswCdaValue(), cmpprw);
                    CDAWriterHelper.AddNodeToSection(cmpprw, bthSec);
                }
                // The external-delivery flag is nullable: null writes no entry, any value is
                // converted to bool and written as a BL observation.
                if (pMutterpass.EpikriseGeburtMutterInstance.GeburtExternEntbunden != null)
                {
                    XmlElement outPtDeliveryNode = CDAWriterHelper.CreateBLObservation("OUPTDL", "2.16.840.1.113883.3.37.1.9.11.5.1", "ObservationCodeMP", "extern entbunden", "entry", pCDA);
                    CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pMutterpass.EpikriseGeburtMutterInstance.GeburtExternEntbunden.Value), outPtDeliveryNode);
                    CDAWriterHelper.AddNodeToSection(outPtDeliveryNode, bthSec);
                }

                // One organizer per birth child, in list order, placed after the mother-level
                // entries; CreateLevel2CDAForBirth returns it detached, and it is attached here.
                foreach (EpikriseGeburtKind geburtKind in pMutterpass.EpikriseGeburtKindList)
                {
                    XmlElement birth = CreateLevel2CDAForBirth(geburtKind, pCDA);
                    CDAWriterHelper.AddNodeToSection(birth, bthSec);
                }
                // The birth subsection is attached only after all child organizers are in it,
                // keeping the epicrisis section free of half-built subsections.
                CDAWriterHelper.AddNodeToSection(bthSec, pSection);
            }

            //** SECTION FOR ANGABEN ZUM KIND **
            // Add information if section is to be created
            if (pMutterpass.EpikriseAngabenZumKindList.Count > 0)
            {
                // Gated on the same list that fed the name copy at the start. Each child gets one
                // table in the section text and one organizer as an entry, both in list order, so
                // table n and organizer n describe the same child.
                XmlElement chldSec = CDAWriterHelper.CreateSection("CHDSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection", "Angaben zum Kind", "Angaben zum Kind", pCDA);
                InsertLevel1CDAForAngabenZumKind(pMutterpass, pCDA, chldSec);
                // Each organizer is built detached by CreateLevel2CDAForAngabenZumKind and
                // attached here in the same order as the tables written just above.
                foreach (EpikriseAngabenZumKind child in pMutterpass.EpikriseAngabenZumKindList)
                {
                    XmlElement wbk = CreateLevel2CDAForAngabenZumKind(child, pCDA);
                    CDAWriterHelper.AddNodeToSection(wbk, chldSec);
                }
                CDAWriterHelper.AddNodeToSection(chldSec, pSection);
            }

            // ***SECTION FOR Childbed***
            // Add information to section
            if (!pMutterpass.EpikriseWochenbettMutterInstance.WochenbettBOUntersuchungsstatusOffen)
            {
                // Built when the mother's childbed status is not open, independent of how many
                // child records exist; an empty child list yields just the mother's table and
                // organizer. The mother's organizer is added before any child organizer.
                XmlElement chldBed = CDAWriterHelper.CreateSection("CHLDBD", "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection", "Angaben zum Wochenbett", "Wochenbett", pCDA);
                // Writes the mother's table and one table per childbed child into the section text
                // before any coded entry exists.
                InsertLevel1CDAForChildbed(pMutterpass, pCDA, chldBed);
                // Unlike the child organizers, the mother's organizer is attached to the section
                // inside this call instead of being returned.
                InsertLevel2CDAForChildbed_Mother(pMutterpass.EpikriseWochenbettMutterInstance, chldBed, pCDA);
                foreach (EpikriseWochenbettKind ek in pMutterpass.EpikriseWochenbettKindList)
                {
                    // Each child organizer reads the gender and birth date that the name copy at
                    // the start of this method may have filled in.
                    XmlElement wbk = CreateLevel2CDAForChildbed_Child(ek, pCDA);
                    CDAWriterHelper.AddNodeToSection(wbk, chldBed);
                }
                CDAWriterHelper.AddNodeToSection(chldBed, pSection);
            }

            // ***SECTION FOR 2 UNTERSUCHUNG***
            // Add information to section
            if (!pMutterpass.EpikriseZweiteUntersuchungMutterInstance.ZweiteUntersuchungBOUntersuchungsstatusOffen)
            {
                // Unlike the other subsections, entries here are not placed directly in the
                // section: an outpatient encounter carries the mother's organizer and every
                // child's organizer, which is why those organizers are created with the
                // entryRelationship type.
                XmlElement pBthFnd = CDAWriterHelper.CreateSection("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection", "2. Untersuchung nach Entbindung", "2. Untersuchung nach Entbindung (6. - 8. Woche)", pCDA);
                // Writes the mother's table and one table per examination child into the section
                // text; every child table reuses the mother's examination date.
                InsertLevel1CDAForExamination(pMutterpass, pCDA, pBthFnd);

                // The encounter is dated with the mother's examination date, already formatted by
                // ToDateString before it is handed to CreateEncounter.
                XmlElement ambEncounter = CDAWriterHelper.CreateEncounter("AMB", "2.16.840.1.113883.5.4", "ActEncounterCode", "ambulanter Arztbesuch", CDAWriterHelper.ToDateString(pMutterpass.EpikriseZweiteUntersuchungMutterInstance.Date), pCDA);
                // The encounter is attached to the section before it is filled; it is the same
                // element object, so content added afterwards still ends up inside the section.
                CDAWriterHelper.AddNodeToSection(ambEncounter, pBthFnd);

                // The mother's organizer is added to the encounter before the children's, which
                // sets their order inside it.
                InsertLevel2CDAForExamination_Mother(pMutterpass.EpikriseZweiteUntersuchungMutterInstance, ambEncounter, pCDA);

                foreach (EpikriseZweiteUntersuchungKind child in pMutterpass.EpikriseZweiteUntersuchungKindList)
                {
                    XmlElement wbk = CreateLevel2CDAForExamination_Child(child, pCDA);
                    // Child organizers go into the encounter, not into the section, matching the
                    // entryRelationship type they are created with.
                    CDAWriterHelper.AddNodeToEncounter(wbk, ambEncounter);
                }
                // Attached to the epicrisis section last, so this subsection follows childbed in
                // the output.
                CDAWriterHelper.AddNodeToSection(pBthFnd, pSection);
            }
        }

        #region Schwangerschaft

        /// <summary>
        /// Group 1 Pregnancy
        /// </summary>
        private static void InsertLevel1CDAForPregnancy(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseSchwangerschaft pSchwangerschaft, XmlDocument pCDA, XmlElement pSection)
        {
            // The XmlElement indexer returns the first child element with that name, or null; if
            // the wrapper lacks a section child with a text child, the AppendChild at the end
            // throws NullReferenceException.
            XmlElement sectionNode = pSection["section"]["text"];
            XmlElement tabelLevel1Node = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tabelLevel1Caption = CDAWriterHelper.CreateCaption("Schwangerschaft", pCDA);
            XmlElement tableLevel1Body = CDAWriterHelper.CreateTableBody(pCDA);

            // The caller only calls this method when this flag is false, so in this flow the table
            // is always written; the guard keeps the method from writing a table for an open
            // pregnancy record if it is called from elsewhere.
            if (!pSchwangerschaft.SchwangerschaftUntersuchungsstatusOffen)
            {
                // The caption is appended before the body so it comes first inside the table
                // element.
                tabelLevel1Node.AppendChild(tabelLevel1Caption);

                if (pSchwangerschaft.SchwangerschaftAlterDerMutter != null)
                {
                    // Each row is added only when its field has a value, so the table lists just
                    // what was recorded. Numbers are rendered with ToString without a culture
                    // argument, unlike the coded entries.
                    CDAWriterHelper.InsertRowWithHeader("Alter", pSchwangerschaft.SchwangerschaftAlterDerMutter.Value.ToString(), tableLevel1Body, pCDA);
                }
                if (pSchwangerschaft.SchwangerschaftAlleinstehend != null)
                {
                    // Truth values are turned into display text by TranslateTruthValue from the
                    // value's string form rather than shown raw; the same pattern is used for the
                    // clinic presentation flag below.
                    CDAWriterHelper.InsertRowWithHeader("alleinstehend", CodeTranslator.TranslateTruthValue(pSchwangerschaft.SchwangerschaftAlleinstehend.Value.ToString()), tableLevel1Body, pCDA);
                }
                if (pSchwangerschaft.SchwangerschaftAndereNationalitaet != null)
                {
                    // The nationality field is a string passed as is; a non-null empty string
                    // still yields a row with an empty cell.
                    CDAWriterHelper.InsertRowWithHeader("Nationalitaet", pSchwangerschaft.SchwangerschaftAndereNationalitaet, tableLevel1Body, pCDA);
                }
                if (pSchwangerschaft.SchwangerschaftAnzahlSchwangerschaften != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Schwangerschaften", pSchwangerschaft.SchwangerschaftAnzahlSchwangerschaften.Value.ToString(), tableLevel1Body, pCDA);
                }
                if (pSchwangerschaft.SchwangerschaftAnzahlGeburten != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Anzahl Geburten", pSchwangerschaft.SchwangerschaftAnzahlGeburten.Value.ToString(), tableLevel1Body, pCDA);
                }
                // This row and the coded first-examination entry share the same condition and the
                // same value from GetSchwangerschaftErstuntersuchungCdaValue.
                if (pSchwangerschaft.SchwangerschaftErstuntersuchungInTag != null ||
                    pSchwangerschaft.SchwangerschaftErstuntersuchungInWoche != null)
                {
                    // This row is shown when either days or weeks is set, under the same
                    // condition as the coded entry.
                    CDAWriterHelper.InsertRowWithHeader("Erstuntersuchung in SSW (In Tagen)", pSchwangerschaft.GetSchwangerschaftErstuntersuchungCdaValue().ToString(), tableLevel1Body, pCDA);
                }
                if (pSchwangerschaft.SchwangerschaftAnzahlVorsorgeuntersuchungen != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Anzahl Vorsorgeuntersuchungen", pSchwangerschaft.SchwangerschaftAnzahlVorsorgeuntersuchungen.Value.ToString(), tableLevel1Body, pCDA);
                }
                if (pSchwangerschaft.SchwangerschaftInKlinikVorgestellt != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("vor Entbindung in Klinik vorgestellt", CodeTranslator.TranslateTruthValue(pSchwangerschaft.SchwangerschaftInKlinikVorgestellt.Value.ToString()), tableLevel1Body, pCDA);
                }
                // The ante-partum stay row shows the stored number; the header carries the unit in
                // weeks, matching the wk unit of the coded entry.
                if (pSchwangerschaft.SchwangerschaftStatAufenthaltAntePartum != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("stationaerer Aufenthalt ante partum in Wochen", pSchwangerschaft.SchwangerschaftStatAufenthaltAntePartum.Value.ToString(), tableLevel1Body, pCDA);
                }
                // Risk numbers need a string that is both non-null and non-empty. The narrative
                // shows this field as stored, while the coded entries are split from
                // ConsolidatedRiskCodes on the document instead, so the two can differ if those
                // fields disagree.
                if (pSchwangerschaft.SchwangerschaftRisikonummern != null && !String.Empty.Equals(pSchwangerschaft.SchwangerschaftRisikonummern))
                {
                    CDAWriterHelper.InsertRowWithHeader("Risikonummern nach Katalog A/B", pSchwangerschaft.SchwangerschaftRisikonummern, tableLevel1Body, pCDA);
                }

                // The body follows the caption inside the table, and the finished table is
                // attached to the section text only after every row is in place.
                tabelLevel1Node.AppendChild(tableLevel1Body);
                sectionNode.AppendChild(tabelLevel1Node);
            }
        }
        #endregion

        #region Geburt

        /// <summary>
        /// Writes one table per birth child in list order. Mother-level values such as completed
        /// weeks and external delivery are repeated in every child's table. Sex, mode of birth and
        /// presentation always get a row, showing unbekannt when the value is null or empty.
        /// </summary>
        private static void InsertLevel1CDAForBirth(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument pMutterpass, XmlDocument pCDA, XmlElement pSection)
        {
            // Same section/text lookup as in the pregnancy method; a wrapper without that
            // structure leaves sectionNode null and makes the first table append throw.
            XmlElement sectionNode = pSection["section"]["text"];
            XmlElement tabelLevel1Node;
            XmlElement tabelLevel1Caption;
            XmlElement tableLevel1Body;

            foreach (EpikriseGeburtKind child in pMutterpass.EpikriseGeburtKindList)
            {
                tabelLevel1Node = CDAWriterHelper.CreateTableNode(pCDA);
                // The caption concatenates first name and surname; C# treats a null operand as
                // empty, so a null first name with surname Z gives the caption text ending in "(
                // Z)".
                tabelLevel1Caption = CDAWriterHelper.CreateCaption("Untersuchung Kind (" + child.GeburtKinderVorname + " " + child.GeburtKinderName + ")", pCDA);
                tabelLevel1Node.AppendChild(tabelLevel1Caption);
                tableLevel1Body = CDAWriterHelper.CreateTableBody(pCDA);

                // The examination date is handed to InsertRowWithHeader as stored; how dates,
                // truth values and numbers become cell text is left to that helper.
                if (child.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Untersuchungsdatum", child.Date, tableLevel1Body, pCDA);
                }
                if (child.GeburtKinderBesonderheiten != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Besonderheiten", child.GeburtKinderBesonderheiten, tableLevel1Body, pCDA);
                }
                // Mother-level value read from EpikriseGeburtMutterInstance, so it appears
                // identically in each child's table.
                if (pMutterpass.EpikriseGeburtMutterInstance.GeburtSswWochen != null || pMutterpass.EpikriseGeburtMutterInstance.GeburtSswTage != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("vollendete SSW (In Tagen)", pMutterpass.EpikriseGeburtMutterInstance.GetGeburtSswCdaValue(), tableLevel1Body, pCDA);
                }
                if (pMutterpass.EpikriseGeburtMutterInstance.GeburtExternEntbunden != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("extern Entbunden", pMutterpass.EpikriseGeburtMutterInstance.GeburtExternEntbunden, tableLevel1Body, pCDA);
                }
                if (child.GeburtKinderLebendgeburt != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Lebendgeburt", child.GeburtKinderLebendgeburt, tableLevel1Body, pCDA);
                }
                // Empty strings count as missing here, so a blank sex shows unbekannt instead of
                // an empty cell. Mode of birth and presentation below use the same rule.
                if (child.GeburtKinderGeschlecht != null && !String.Empty.Equals(child.GeburtKinderGeschlecht))
                {
                    CDAWriterHelper.InsertRowWithHeader("Geschlecht", child.GeburtKinderGeschlecht, tableLevel1Body, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Geschlecht", "unbekannt", tableLevel1Body, pCDA);
                }
                if (child.GeburtKinderGeburtsmodus != null && !String.Empty.Equals(child.GeburtKinderGeburtsmodus))
                {
                    CDAWriterHelper.InsertRowWithHeader("Geburtsmodus", child.GeburtKinderGeburtsmodus, tableLevel1Body, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Geburtsmodus", "unbekannt", tableLevel1Body, pCDA);
                }
                if (child.GeburtKinderKindslage != null && !String.Empty.Equals(child.GeburtKinderKindslage))
                {
                    CDAWriterHelper.InsertRowWithHeader("Kindslage", child.GeburtKinderKindslage, tableLevel1Body, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Kindslage", "unbekannt", tableLevel1Body, pCDA);
                }
                if (child.GeburtKinderGewicht != null)
                {
                    // The unit is appended as text: a weight of 3250 becomes "3250 g". The number
                    // is formatted by string concatenation, which uses the current culture.
                    CDAWriterHelper.InsertRowWithHeader("Gewicht", child.GeburtKinderGewicht + " g", tableLevel1Body, pCDA);
                }
                if (child.GeburtKinderLaenge != null)
                {
                    // Length and head circumference follow the same pattern with cm; the coded
                    // entries carry these units as PQ units instead.
                    CDAWriterHelper.InsertRowWithHeader("Laenge", child.GeburtKinderLaenge + " cm", tableLevel1Body, pCDA);
                }
                if (child.GeburtKinderKopfumfang != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Kopfumfang", child.GeburtKinderKopfumfang + " cm", tableLevel1Body, pCDA);
                }
                if (child.GeburtKinderApgarZahl5 != null)
                {
                    // Apgar values at 5 and 10 minutes are shown as stored, without units; the
                    // header marks the minute.
                    CDAWriterHelper.InsertRowWithHeader("Apgar-Zahl 5'", child.GeburtKinderApgarZahl5, tableLevel1Body, pCDA);
                }
                if (child.GeburtKinderApgarZahl10 != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Apgar-Zahl 10'", child.GeburtKinderApgarZahl10, tableLevel1Body, pCDA);

                }
                if (child.GeburtKinderPhWertNabelarterie != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("ph-Wert (Nabelarterie)", child.GeburtKinderPhWertNabelarterie, tableLevel1Body, pCDA);

                }
                if (child.GeburtKinderBe != null)
                {
                    // Base excess gets mmol/l appended, so -4.2 becomes "-4.2 mmol/l", with the
                    // decimal separator of the current culture.
                    CDAWriterHelper.InsertRowWithHeader("BE(B)", child.GeburtKinderBe + " mmol/l", tableLevel1Body, pCDA);
                }
                if (child.GeburtKinderAuffaelligeFehlbildung != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Auffaellige Fehlbildung", child.GeburtKinderAuffaelligeFehlbildung, tableLevel1Body, pCDA);

                }
                if (child.GeburtKinderBesonderheiten != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Besonderheiten bei der Geburt", child.GeburtKinderBesonderheiten, tableLevel1Body, pCDA);
                }

                // As in every table builder here, the body is appended after the caption and the
                // table is attached to the section text only when complete.
                tabelLevel1Node.AppendChild(tableLevel1Body);
                sectionNode.AppendChild(tabelLevel1Node);
            }
        }

        /// <summary>
        /// Angaben zum Kind
        /// </summary>
        private static void InsertLevel1CDAForAngabenZumKind(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument pMutterpass, XmlDocument pCDA, XmlElement pSection)
        {
            // Same section/text lookup as above; the tables go into the child-details section
            // created in CreateCDAForEpicrisis.
            XmlElement sectionNode = pSection["section"]["text"];
            XmlElement tabelLevel1Node;
            XmlElement tabelLevel1Caption;
            XmlElement tableLevel1Body;

            // One table per child-detail record, in list order, matching the organizers added
            // afterwards by CreateLevel2CDAForAngabenZumKind.
            foreach (EpikriseAngabenZumKind child in pMutterpass.EpikriseAngabenZumKindList)
            {
                tabelLevel1Node = CDAWriterHelper.CreateTableNode(pCDA);
                // Caption built like the birth tables; a null name part concatenates as an empty
                // string.
                tabelLevel1Caption = CDAWriterHelper.CreateCaption("Angaben zum Kind (" + child.AngabenZumKindVorname + " " + child.AngabenZumKindName + ")", pCDA);
                tabelLevel1Node.AppendChild(tabelLevel1Caption);
                tableLevel1Body = CDAWriterHelper.CreateTableBody(pCDA);

                if (child.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Untersuchungsdatum", child.Date, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindGeburtsdatum != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Geburtsdatum", child.AngabenZumKindGeburtsdatum, tableLevel1Body, pCDA);
                }
                // String.IsNullOrEmpty treats null and "" alike, so either case shows unbekannt.
                if (!String.IsNullOrEmpty(child.AngabenZumKindGeschlecht))
                {
                    CDAWriterHelper.InsertRowWithHeader("Geschlecht", child.AngabenZumKindGeschlecht, tableLevel1Body, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Geschlecht", "unbekannt", tableLevel1Body, pCDA);
                }
                // Name and first name are written without a null check, so these two rows appear
                // for every child even when a value is missing. These are the same fields the name
                // copy in CreateCDAForEpicrisis matches on.
                CDAWriterHelper.InsertRowWithHeader("Name", child.AngabenZumKindName, tableLevel1Body, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Vorname", child.AngabenZumKindVorname, tableLevel1Body, pCDA);
                if (child.AngabenZumKindKopfumfang != null)
                {
                    // The three measurements are shown in cm by string concatenation; only head
                    // circumference is always present in the coded entries, these rows stay
                    // optional.
                    CDAWriterHelper.InsertRowWithHeader("Kopfumfang", child.AngabenZumKindKopfumfang + " cm", tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindKopfdurchmesserBipanetalis != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Kopfdurchmesser", child.AngabenZumKindKopfdurchmesserBipanetalis + " cm", tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindSchulterumpfang != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Schulterumfang", child.AngabenZumKindSchulterumpfang + " cm", tableLevel1Body, pCDA);
                }
                // From here on each flag gets a row only when it is non-null; the value is handed
                // to InsertRowWithHeader as stored, while the coded entries convert the same flags
                // to BL values.
                if (child.AngabenZumKindVorstellungKinderarzt != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Vorstellung Kinderarzt", child.AngabenZumKindVorstellungKinderarzt, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindVerlegungInNeonatologie != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Verlegung in Neonatalogie", child.AngabenZumKindVerlegungInNeonatologie, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindReif != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Kind reif", child.AngabenZumKindReif, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindKleinForDate != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Kind klein für Datum", child.AngabenZumKindKleinForDate, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindUebertragen != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Kind übertragen", child.AngabenZumKindUebertragen, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindFingernaegelUeberragen != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Fingernägel überr.", child.AngabenZumKindFingernaegelUeberragen, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindHautabschilferung != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Hautabschilferung", child.AngabenZumKindHautabschilferung, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindVernix != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Vernix", child.AngabenZumKindVernix, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindLanugobehaarung != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Lanugobeharrung", child.AngabenZumKindLanugobehaarung, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindGeburtsgeschwulst != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Geburtsgeschwulst", child.AngabenZumKindGeburtsgeschwulst, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindNabelschnurumringung != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Nabelschnurumringung", child.AngabenZumKindNabelschnurumringung, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindGeburtsverletzung != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Geburtsverletzung", child.AngabenZumKindGeburtsverletzung, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindAngeboreneAnomalie != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Angeborene Anomalie", child.AngabenZumKindAngeboreneAnomalie, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindAugentropfen != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Augentropfen", child.AngabenZumKindAugentropfen, tableLevel1Body, pCDA);
                }
                if (child.AngabenZumKindVitaminKProphylaxe != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Vitamin K Prophylaxe", child.AngabenZumKindVitaminKProphylaxe, tableLevel1Body, pCDA);
                }

                tabelLevel1Node.AppendChild(tableLevel1Body);
                sectionNode.AppendChild(tabelLevel1Node);
            }
        }

        /// <summary>
        /// Wochenbett
        /// </summary>
        private static void InsertLevel1CDAForChildbed(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument pMutterpass, XmlDocument pCDA, XmlElement pSection)
        {
            // The mother's table and the child tables go into the same section text, mother first.
            EpikriseWochenbettMutter mother;
            XmlElement sectionNode = pSection["section"]["text"];
            XmlElement tabelLevel1Node;
            XmlElement tabelLevel1Caption;
            XmlElement tableLevel1Body;
            
            // Mother Childbed
            if (!pMutterpass.EpikriseWochenbettMutterInstance.WochenbettBOUntersuchungsstatusOffen)
            {
                // Built only when the mother's childbed status is not open; the caller already
                // requires that, so in this flow the mother's table always precedes the child
                // tables.
                tabelLevel1Node = CDAWriterHelper.CreateTableNode(pCDA);
                tabelLevel1Caption = CDAWriterHelper.CreateCaption("Mutter Wochenbett", pCDA);
                tabelLevel1Node.AppendChild(tabelLevel1Caption);
                tableLevel1Body =  CDAWriterHelper.CreateTableBody(pCDA);

                // Read once into a local so the rows below refer to the same instance.
                mother = pMutterpass.EpikriseWochenbettMutterInstance;
                
                if(mother.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Datum der Entlassuntersuchung", mother.Date, tableLevel1Body, pCDA);
                }
                if (mother.WochenbettBesonderheiten != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Besonderheiten", mother.WochenbettBesonderheiten, tableLevel1Body, pCDA);
                }
                if (mother.WochenbettNormal != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Wochenbett normal", mother.WochenbettNormal, tableLevel1Body, pCDA);
                }
                if (mother.WochenbettGynBefundNormal != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("gyn. Befund normal", mother.WochenbettGynBefundNormal, tableLevel1Body, pCDA);
                }
                // Hb and both blood pressure values are passed without unit text; the unit sits in
                // the row header.
                if (mother.WochenbettHb != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("HB (Serum) [g/dl]", mother.WochenbettHb, tableLevel1Body, pCDA);
                }
                if (mother.WochenbettRrSystolisch != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("RR (Blutdruck) systolisch (mmHg)", mother.WochenbettRrSystolisch, tableLevel1Body, pCDA);
                }
                if (mother.WochenbettRrDiastolisch != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("RR (Blutdruck) diastolisch (mmHg)", mother.WochenbettRrDiastolisch, tableLevel1Body, pCDA);
                }
                if (mother.WochenbettAntiDProphylaxe != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Anti-D-Prophylaxe", mother.WochenbettAntiDProphylaxe, tableLevel1Body, pCDA);
                }
                tabelLevel1Node.AppendChild(tableLevel1Body);
                sectionNode.AppendChild(tabelLevel1Node);
            }

            // Child Childbed
            foreach (EpikriseWochenbettKind child in pMutterpass.EpikriseWochenbettKindList)
            {
                // Every childbed child gets a table even when all its optional fields are missing,
                // because the blood group and rhesus rows are always written.
                tabelLevel1Node = CDAWriterHelper.CreateTableNode(pCDA);
                // Uses the childbed record's own names, which are the keys the name copy matched
                // against the child-detail records.
                tabelLevel1Caption = CDAWriterHelper.CreateCaption("Untersuchung Kind (" + child.WochenbettKinderVorname + " " + child.WochenbettKinderName + ")", pCDA);
                tabelLevel1Node.AppendChild(tabelLevel1Caption);
                tableLevel1Body = CDAWriterHelper.CreateTableBody(pCDA);

                if (child.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Datum der Entlassuntersuchung", child.Date, tableLevel1Body, pCDA);
                }
                // Blood group and rhesus fall back to unbekannt when null or empty, the same case
                // in which the coded entries write a nullFlavor.
                if (child.WochenbettKinderBlutgruppe != null && !String.Empty.Equals(child.WochenbettKinderBlutgruppe))
                {
                    CDAWriterHelper.InsertRowWithHeader("Blutgruppe", child.WochenbettKinderBlutgruppe, tableLevel1Body, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Blutgruppe", "unbekannt", tableLevel1Body, pCDA);
                }
                if (child.WochenbettKinderRhesusFaktor != null && !String.Empty.Equals(child.WochenbettKinderRhesusFaktor))
                {
                    CDAWriterHelper.InsertRowWithHeader("Rhesus-Faktor", child.WochenbettKinderRhesusFaktor, tableLevel1Body, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Rhesus-Faktor", "unbekannt", tableLevel1Body, pCDA);
                }
                // The Coombs test row appears only for a non-empty value; its coded entry uses the
                // same test.
                if (!String.IsNullOrEmpty(child.WochenbettKinderDirekterCoombstest))
                {
                    CDAWriterHelper.InsertRowWithHeader("direkter Coombstest", child.WochenbettKinderDirekterCoombstest, tableLevel1Body, pCDA);
                }
                // The discharge, transfer and death dates are each optional and shown as stored.
                if (child.WochenbettKinderUnauffaelligEntlassen != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Kind unauffaellig entlassen am", child.WochenbettKinderUnauffaelligEntlassen, tableLevel1Body, pCDA);
                }
                if (child.WochenbettKinderVerlegtAm != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Kind verlegt am", child.WochenbettKinderVerlegtAm, tableLevel1Body, pCDA);
                }
                if (child.WochenbettKinderVerstorbenAm != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Kind verstorben am", child.WochenbettKinderVerstorbenAm, tableLevel1Body, pCDA);
                }
                tabelLevel1Node.AppendChild(tableLevel1Body);
                sectionNode.AppendChild(tabelLevel1Node);
            }
        }

        /// <summary>
        /// Entrance Examination Child and Mother
        /// </summary>
        private static void InsertLevel1CDAForExamination(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument pMutterpass, XmlDocument pCDA, XmlElement pSection)
        {
            EpikriseZweiteUntersuchungMutter mother;

            // Tables go into the text of the second-examination section, before the encounter
            // holding the coded entries is filled.
            XmlElement sectionNode = pSection["section"]["text"];
            XmlElement tabelLevel1Node;
            XmlElement tabelLevel1Caption;
            XmlElement tableLevel1Body;
            
            // Mother 2. Examination
            if (!pMutterpass.EpikriseZweiteUntersuchungMutterInstance.ZweiteUntersuchungBOUntersuchungsstatusOffen)
            {
                // Built only when the mother's second-examination status is not open; the caller
                // requires the same, so the mother's table always comes first here.
                mother = pMutterpass.EpikriseZweiteUntersuchungMutterInstance;
                tabelLevel1Node = CDAWriterHelper.CreateTableNode(pCDA);
                tabelLevel1Caption = CDAWriterHelper.CreateCaption("Untersuchung Mutter", pCDA);
                tableLevel1Body = CDAWriterHelper.CreateTableBody(pCDA);

                tabelLevel1Node.AppendChild(tabelLevel1Caption);

                if (mother.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Untersuchungsdatum", mother.Date, tableLevel1Body, pCDA);
                }
                if (mother.ZweituntersuchungGynBefundUnauffaellig != null)
                {
                    // Truth values go through TranslateTruthValue, as in the pregnancy table.
                    CDAWriterHelper.InsertRowWithHeader("gynaekol. Befund unauffaellig", CodeTranslator.TranslateTruthValue(mother.ZweituntersuchungGynBefundUnauffaellig.Value.ToString()), tableLevel1Body, pCDA);
                }
                if (mother.ZweituntersuchungHb != null)
                {
                    // Numbers use ToString without a culture argument here, while the coded
                    // entries format the same values with FIXED_CULTURE.
                    CDAWriterHelper.InsertRowWithHeader("Hb_gdl [g/dl]", mother.ZweituntersuchungHb.Value.ToString(), tableLevel1Body, pCDA);
                }
                if (mother.ZweituntersuchungBlutdruckSystolisch != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("RR (Blutdruck) systolisch [mmHg]", mother.ZweituntersuchungBlutdruckSystolisch.Value.ToString(), tableLevel1Body, pCDA);
                }
                if (mother.ZweituntersuchungBlutdruckDiastolisch != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("RR (Blutdruck) diastolisch [mmHg]", mother.ZweituntersuchungBlutdruckDiastolisch.Value.ToString(), tableLevel1Body, pCDA);
                }
                // Urine values are free strings; empty ones are skipped just like null.
                if (!String.IsNullOrEmpty(mother.ZweituntersuchungUrinZucker))
                {
                    CDAWriterHelper.InsertRowWithHeader("Urin Gluccose (Zucker)", mother.ZweituntersuchungUrinZucker, tableLevel1Body, pCDA);
                }
                if (!String.IsNullOrEmpty(mother.ZweituntersuchungUrinEiweiss))
                {
                    CDAWriterHelper.InsertRowWithHeader("Urin Eiweiß", mother.ZweituntersuchungUrinEiweiss, tableLevel1Body, pCDA);
                }
                if (mother.ZweituntersuchungVaginalabstrichUnauffaellig != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Vaginalabstrich unauffällig", mother.ZweituntersuchungVaginalabstrichUnauffaellig, tableLevel1Body, pCDA);
                }
                if (mother.ZweituntersuchungSediment != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Sediment o.B.", mother.ZweituntersuchungSediment, tableLevel1Body, pCDA);
                }
                if (!String.IsNullOrEmpty(mother.ZweituntersuchungEntlassungsdiagnosen))
                {
                    CDAWriterHelper.InsertRowWithHeader("Entlassungsdiagnose (Freitext)", mother.ZweituntersuchungEntlassungsdiagnosen, tableLevel1Body, pCDA);
                }
                // Coded therapy text takes priority over free text, matching the entry logic; only
                // one therapy row appears even when both are filled, under the same header.
                if (!String.IsNullOrEmpty(mother.ZweituntersuchungTherapieText))
                {
                    CDAWriterHelper.InsertRowWithHeader("Therapie/Maßnahme (Freitext)", mother.ZweituntersuchungTherapieText, tableLevel1Body, pCDA);

                }
                else if (!String.IsNullOrEmpty(mother.ZweituntersuchungTherapieFreitext))
                {
                    CDAWriterHelper.InsertRowWithHeader("Therapie/Maßnahme (Freitext)", mother.ZweituntersuchungTherapieFreitext, tableLevel1Body, pCDA);

                }
                // The narrative reports only MutterStillt; the weaned and never-breastfed flags
                // appear only in the coded breastfeeding entry.
                if (mother.ZweituntersuchungMutterStillt != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Stillen", CodeTranslator.TranslateTruthValue(mother.ZweituntersuchungMutterStillt.Value.ToString()), tableLevel1Body, pCDA);
                }
                if (!String.IsNullOrEmpty(mother.ZweituntersuchungBesonderheiten))
                {
                    CDAWriterHelper.InsertRowWithHeader("Besonderheiten im Wochenbett", mother.ZweituntersuchungBesonderheiten, tableLevel1Body, pCDA);
                }
                
                tabelLevel1Node.AppendChild(tableLevel1Body);
                sectionNode.AppendChild(tabelLevel1Node);
            }
            // Child 2. Examination
            foreach (EpikriseZweiteUntersuchungKind child in pMutterpass.EpikriseZweiteUntersuchungKindList)
            {
                // One table per examination child, in list order, matching the organizers the
                // caller adds to the encounter.
                tabelLevel1Node = CDAWriterHelper.CreateTableNode(pCDA);
                tabelLevel1Caption = CDAWriterHelper.CreateCaption("Untersuchung Kind (" + child.ZweituntersuchungKinderVorname + " " + child.ZweituntersuchungKinderName + ")", pCDA);
                tabelLevel1Node.AppendChild(tabelLevel1Caption);
                tableLevel1Body = CDAWriterHelper.CreateTableBody(pCDA);

                // Every child table shows the mother's examination date, not the child record's
                // own Date.
                if(pMutterpass.EpikriseZweiteUntersuchungMutterInstance.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Untersuchungsdatum", pMutterpass.EpikriseZweiteUntersuchungMutterInstance.Date, tableLevel1Body, pCDA);
                }
                // Name and first name rows are written unconditionally, as in the child-details
                // table.
                CDAWriterHelper.InsertRowWithHeader("Name", child.ZweituntersuchungKinderName, tableLevel1Body, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Vorname", child.ZweituntersuchungKinderVorname, tableLevel1Body, pCDA);

                if (child.ZweituntersuchungKinderUntersuchung3Durchgefuehrt != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Untersuchung 3 durchgefuehrt", CodeTranslator.TranslateTruthValue(child.ZweituntersuchungKinderUntersuchung3Durchgefuehrt.Value.ToString()), tableLevel1Body, pCDA);
                }
                if (child.ZweituntersuchungKinderLebtUndIstGesund != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("lebt und ist gesund", CodeTranslator.TranslateTruthValue(child.ZweituntersuchungKinderLebtUndIstGesund.Value.ToString()), tableLevel1Body, pCDA);

                }
                if (child.ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("ist laut U3 behandlungsbeduerftig", CodeTranslator.TranslateTruthValue(child.ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig.Value.ToString()), tableLevel1Body, pCDA);

                }
                // Date of death is shown as stored; the coded entry writes it as a TS value.
                if (child.ZweituntersuchungKinderIstVerstorbenAm != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("ist verstorben am", child.ZweituntersuchungKinderIstVerstorbenAm, tableLevel1Body, pCDA);
                }

                tabelLevel1Node.AppendChild(tableLevel1Body);
                sectionNode.AppendChild(tabelLevel1Node);
            }
        }
        #endregion


        #region XML-Level-2

        /**
		 * Schwangerschaft
		 */
        private static void InsertLevel2CDAForPregnancy(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument pMutterpass, Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseSchwangerschaft pSchwangerschaft, XmlElement pSection, XmlDocument pCDA)
        {
            // The pregnancy organizer is dated with the pregnancy record's Date, filled with
            // author and components, and attached to pSection only at the end.
            XmlElement grvOrg = CDAWriterHelper.CreateOrganizer("GRAVDY", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "Schwangerschaft", CDAWriterHelper.ToDateString(pSchwangerschaft.Date), "entry", pCDA);
            // All thirteen author and organisation values plus the date are passed through;
            // CreateAuthorNode decides from them whether a node is produced.
            XmlElement grvAut = CDAWriterHelper.CreateAuthorNode(pSchwangerschaft.AuthorID_Root,
                                                                  pSchwangerschaft.AuthorID_Ext,
                                                                  pSchwangerschaft.AuthorTitle,
                                                                  pSchwangerschaft.AuthorFirstName,
                                                                  pSchwangerschaft.AuthorLastName,
                                                                  pSchwangerschaft.AuthorPhone,
                                                                  pSchwangerschaft.OrgID_Root,
                                                                  pSchwangerschaft.OrgID_Ext,
                                                                  pSchwangerschaft.OrgName,
                                                                  pSchwangerschaft.OrgAddress,
                                                                  pSchwangerschaft.OrgPostalCode,
                                                                  pSchwangerschaft.OrgCity,
                                                                  pSchwangerschaft.OrgPhone,
                                                                  pSchwangerschaft.Date,
                                                                  pCDA);
            // A null result from CreateAuthorNode leaves the organizer without an author instead
            // of appending null.
            if (grvAut != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(grvAut, grvOrg);
            }

            // Pregnancy and birth counts are always present as components: a missing count is sent
            // as a nullFlavor instead of being left out, unlike the optional entries further down.
            XmlElement gr_fltx1 = CDAWriterHelper.CreateINTObservation("PRGCNT", "2.16.840.1.113883.3.37.1.9.11.5", "ObservationCodeMP", "Anz. Schwangerschaften (mit dieser)", "component", pCDA);
            if (pSchwangerschaft.SchwangerschaftAnzahlSchwangerschaften != null)
            {
                // Convert.ToInt32 turns the stored value into the int that InsertINTValue takes.
                CDAWriterHelper.InsertINTValue(Convert.ToInt32(pSchwangerschaft.SchwangerschaftAnzahlSchwangerschaften.Value), gr_fltx1);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(gr_fltx1, pCDA);
            }
            CDAWriterHelper.AddNodeToOrganizer(gr_fltx1, grvOrg);

            // Same always-present rule as the pregnancy count, here for the number of births.
            XmlElement gr_fltx2 = CDAWriterHelper.CreateINTObservation("BTHCNT", "2.16.840.1.113883.3.37.1.9.11.5", "ObservationCodeMP", "Anz. Geburten (mit dieser)", "component", pCDA);
            if (pSchwangerschaft.SchwangerschaftAnzahlGeburten != null)
            {
                CDAWriterHelper.InsertINTValue(Convert.ToInt32(pSchwangerschaft.SchwangerschaftAnzahlGeburten.Value), gr_fltx2);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(gr_fltx2, pCDA);
            }

            CDAWriterHelper.AddNodeToOrganizer(gr_fltx2, grvOrg);


			// The first-examination entry is a PQ in days, written when either the day or the week
			// part is set; its number comes from GetSchwangerschaftErstuntersuchungCdaValue, the
			// same value the narrative table shows.
			if (pSchwangerschaft.SchwangerschaftErstuntersuchungInTag != null ||
				pSchwangerschaft.SchwangerschaftErstuntersuchungInWoche != null)
			{
	            XmlElement gr_s2 = CDAWriterHelper.CreatePQObservation("1STEXW", "2.16.840.1.113883.3.37.1.9.11.5", "ObservationCodeMP", "Erstuntersuchung in SSW", "d", "component", pCDA);
	            CDAWriterHelper.InsertPQValue(pSchwangerschaft.GetSchwangerschaftErstuntersuchungCdaValue().ToString(), gr_s2);
	            CDAWriterHelper.AddNodeToOrganizer(gr_s2, grvOrg);
			}		    

            if (pSchwangerschaft.SchwangerschaftAnzahlVorsorgeuntersuchungen != null)
            {
                // The count of prenatal examinations is optional, unlike the two counts above, and
                // is left out entirely when null.
                XmlElement gr_s3 = CDAWriterHelper.CreateINTObservation("FSEXCN", "2.16.840.1.113883.3.37.1.9.11.5", "ObservationCodeMP", "Anz. Vorsorgeuntersuchungen", "component", pCDA);
                CDAWriterHelper.InsertINTValue(Convert.ToInt32(pSchwangerschaft.SchwangerschaftAnzahlVorsorgeuntersuchungen.Value), gr_s3);
                CDAWriterHelper.AddNodeToOrganizer(gr_s3, grvOrg);
            }
			
			if (pSchwangerschaft.SchwangerschaftInKlinikVorgestellt != null)
            {
                XmlElement gr_s1 = CDAWriterHelper.CreateBLObservation("HSDLYN", "2.16.840.1.113883.3.37.1.9.11.5", "ObservationCodeMP", "vor Entbindung in Klinik vorgestellt", "component", pCDA);
                // Clinic presentation before delivery is a BL observation, written only when the
                // flag has a value.
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pSchwangerschaft.SchwangerschaftInKlinikVorgestellt.Value), gr_s1);
                CDAWriterHelper.AddNodeToOrganizer(gr_s1, grvOrg);
            }

            if (pSchwangerschaft.SchwangerschaftStatAufenthaltAntePartum != null)
			{
	            // The ante-partum stay is a PQ in weeks; formatting with FIXED_CULTURE keeps the
	            // decimal text independent of the thread's current culture.
	            XmlElement gr_fltx5 = CDAWriterHelper.CreatePQObservation("AHSPWK", "2.16.840.1.113883.3.37.1.9.11.5", "ObservationCodeMP", "stationaerer Aufenthalt ante partum in Wochen", "wk", "component", pCDA);
	            CDAWriterHelper.InsertPQValue(pSchwangerschaft.SchwangerschaftStatAufenthaltAntePartum.Value.ToString(CDAConstants.FIXED_CULTURE), gr_fltx5);
	            CDAWriterHelper.AddNodeToOrganizer(gr_fltx5, grvOrg);
			}
            
            // Risk codes come from ConsolidatedRiskCodes, not from SchwangerschaftRisikonummern
            // shown in the narrative, and the string must be non-null because Split is called on
            // it. Example: "12;;27;" splits into "12", "", "27" and "", which yields two
            // observations because empty pieces are skipped.
            string[] arrRisikonummer = pMutterpass.ConsolidatedRiskCodes.Split(';');
            for (int i = 0; i < arrRisikonummer.Length; i++)
            {
                if (!arrRisikonummer[i].Equals(String.Empty))
                {
                    // Each non-empty piece becomes its own CD observation with the piece as code
                    // value, in the order it appears in the string; pieces are not trimmed or
                    // deduplicated.
                    XmlElement gr_fltk3 = CDAWriterHelper.CreateCDObservation("RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Risikonummer nach Katalog A/B", "2.16.840.1.113883.3.37.1.9.11.37.1", String.Empty, "component", pCDA);
                    CDAWriterHelper.InsertCDValue(arrRisikonummer[i], gr_fltk3);
                    CDAWriterHelper.AddNodeToOrganizer(gr_fltk3, grvOrg);
                }
            }
            
            // The organizer is attached after all components, so the section only receives it
            // complete.
            CDAWriterHelper.AddNodeToSection(grvOrg, pSection);
        }
		
		/**
		 * Child_Birth
		 */
		private static XmlElement CreateLevel2CDAForBirth(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseGeburtKind pGeburtKind, XmlDocument pCDA)
		{
			//01 organizer
			XmlElement bthOrg = CDAWriterHelper.CreateOrganizer("CHDOBS", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "Kind (n-mal)", CDAWriterHelper.ToDateString(pGeburtKind.Date), "entry", pCDA);

            //2.01 subject
            string chdBdt = CDAWriterHelper.ToDateString(pGeburtKind.GeburtKinderGeburtsdatum);
            // Sex falls back to UN only when the field is null; an empty string is still passed to
            // TranslateGender. The birth date is formatted as a date only, whereas the childbed
            // and examination child subjects use ToDateTimeString.
            string chdGdr = pGeburtKind.GeburtKinderGeschlecht != null ? CodeTranslator.TranslateGender(pGeburtKind.GeburtKinderGeschlecht) : "UN";
            // The subject goes into the organizer first, ahead of the author and every
            // observation; the organizer itself is returned detached and attached by the caller.
            XmlElement bth_Subject = CDAWriterHelper.CreateSubjectChildNode(pGeburtKind.GeburtKinderVorname, pGeburtKind.GeburtKinderName, chdGdr, chdBdt, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(bth_Subject, bthOrg);

            //2.02 author
            XmlElement bigFndAut = CDAWriterHelper.CreateAuthorNode(pGeburtKind.AuthorID_Root,
                                                                                        pGeburtKind.AuthorID_Ext,
                                                                                        pGeburtKind.AuthorTitle,
                                                                                        pGeburtKind.AuthorFirstName,
                                                                                        pGeburtKind.AuthorLastName,
                                                                                        pGeburtKind.AuthorPhone,
                                                                                        pGeburtKind.OrgID_Root,
                                                                                        pGeburtKind.OrgID_Ext,
                                                                                        pGeburtKind.OrgName,
                                                                                        pGeburtKind.OrgAddress,
                                                                                        pGeburtKind.OrgPostalCode,
                                                                                        pGeburtKind.OrgCity,
                                                                                        pGeburtKind.OrgPhone,
                                                                                        pGeburtKind.Date,
                                                                                        pCDA);
            // Same null guard as for every author node in this class: no author element when
            // CreateAuthorNode returns null.
            if (bigFndAut != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(bigFndAut, bthOrg);
            }
            XmlElement iVitalStill = null;
            // The live-birth entry is written only when the flag is set; iVitalStill stays null
            // otherwise.
            if (pGeburtKind.GeburtKinderLebendgeburt != null)
            {
                iVitalStill = CDAWriterHelper.CreateBLObservation("LVGBTH", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Lebendgeburt", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.GeburtKinderLebendgeburt.Value), iVitalStill);
                CDAWriterHelper.AddNodeToOrganizer(iVitalStill, bthOrg);
            }
            //03 
            XmlElement bthModi = CDAWriterHelper.CreateCDObservation("BTHMDE", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Geburtsmodus", "2.16.840.1.113883.3.37.1.9.11.21.1", "ObsValueBirthMode", "component", pCDA);
			// Mode of birth is always written: null or empty becomes a nullFlavor, any other text
			// is translated into a code.
			if(String.IsNullOrEmpty(pGeburtKind.GeburtKinderGeburtsmodus))
			{
				CDAWriterHelper.InsertNullFlavor(bthModi, pCDA);		
			}
			else
			{
				CDAWriterHelper.InsertCDValue(CodeTranslator.TranslatePresentation(pGeburtKind.GeburtKinderGeburtsmodus), bthModi);
			}
            CDAWriterHelper.AddNodeToOrganizer(bthModi, bthOrg);

            //04
            if (pGeburtKind.GeburtKinderKindslage != null)
            {
                // Presentation has three outcomes: null writes no observation, an empty string
                // writes one with a nullFlavor, and any other text is translated into a code.
                XmlElement bthLieP = CDAWriterHelper.CreateCDObservation("CHDLIE", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kindslage", "2.16.840.1.113883.3.37.1.9.11.26.1", "ObsValueLiePresent", "component", pCDA);

                if (String.Empty.Equals(pGeburtKind.GeburtKinderKindslage))
                {
                    CDAWriterHelper.InsertNullFlavor(bthLieP, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateFetalLie(pGeburtKind.GeburtKinderKindslage), bthLieP);
                }
                CDAWriterHelper.AddNodeToOrganizer(bthLieP, bthOrg);
            }
            //05
			if (pGeburtKind.GeburtKinderGewicht != null)
			{
	            // Weight and length are coded with the code system named LOINC and carry g and cm
	            // units; like every PQ here, the number is formatted with FIXED_CULTURE rather
	            // than the current culture.
	            XmlElement bthWeg = CDAWriterHelper.CreatePQObservation("3137-7", "2.16.840.1.113883.6.1", "LOINC", "Gewicht", "g", "component", pCDA);
	            CDAWriterHelper.InsertPQValue(pGeburtKind.GeburtKinderGewicht.Value.ToString(CDAConstants.FIXED_CULTURE), bthWeg);
	            CDAWriterHelper.AddNodeToOrganizer(bthWeg, bthOrg);
			}
			
            //06
			if (pGeburtKind.GeburtKinderLaenge != null)
			{
	            XmlElement bthLen = CDAWriterHelper.CreatePQObservation("3141-9", "2.16.840.1.113883.6.1", "LOINC", "Laenge", "cm", "component", pCDA);
	            CDAWriterHelper.InsertPQValue(pGeburtKind.GeburtKinderLaenge.Value.ToString(CDAConstants.FIXED_CULTURE), bthLen);
	            CDAWriterHelper.AddNodeToOrganizer(bthLen, bthOrg);
			}

            //07
			if (pGeburtKind.GeburtKinderKopfumfang != null)
			{
	            // Head circumference uses the same code as in the child-details organizer, but
	            // here it is left out when null instead of getting a nullFlavor.
	            XmlElement bthHcf = CDAWriterHelper.CreatePQObservation("CHHDAR", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kopfumfang", "cm", "component", pCDA);
	            CDAWriterHelper.InsertPQValue(pGeburtKind.GeburtKinderKopfumfang.Value.ToString(CDAConstants.FIXED_CULTURE), bthHcf);
	            CDAWriterHelper.AddNodeToOrganizer(bthHcf, bthOrg);
			}
    	
            //08
            if (pGeburtKind.GeburtKinderApgarZahl5 != null)
            {
                XmlElement bthAz5 = CDAWriterHelper.CreateINTObservation("9274-2", "2.16.840.1.113883.6.1", "LOINC", "Apgar-Zahl 5", "component", pCDA);
                // Apgar values are INT observations; the stored value is converted with
                // Convert.ToInt32.
                CDAWriterHelper.InsertINTValue(Convert.ToInt32(pGeburtKind.GeburtKinderApgarZahl5.Value), bthAz5);
                CDAWriterHelper.AddNodeToOrganizer(bthAz5, bthOrg);
            }

            //09 
			if (pGeburtKind.GeburtKinderApgarZahl10 != null)
			{
	            XmlElement bthAz10 = CDAWriterHelper.CreateINTObservation("9272-6", "2.16.840.1.113883.6.1", "LOINC", "Apgar-Zahl 10", "component", pCDA);
	            CDAWriterHelper.InsertINTValue(Convert.ToInt32(pGeburtKind.GeburtKinderApgarZahl10.Value), bthAz10);
	            CDAWriterHelper.AddNodeToOrganizer(bthAz10, bthOrg);
			}

            //10
			if (pGeburtKind.GeburtKinderPhWertNabelarterie != null)
			{
	            // The umbilical artery pH is a REAL without a unit, converted to double for
	            // InsertREALValue.
	            XmlElement bthAql = CDAWriterHelper.CreateREALObservation("NVPHAT", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "ph-Wert (Nabelarterie)", "component", pCDA);
	            CDAWriterHelper.InsertREALValue(Convert.ToDouble(pGeburtKind.GeburtKinderPhWertNabelarterie.Value), bthAql);
	            CDAWriterHelper.AddNodeToOrganizer(bthAql, bthOrg);
			}

            //11
			if (pGeburtKind.GeburtKinderBe != null)
			{
	            // Base excess is a PQ in mmol/l, formatted with FIXED_CULTURE.
	            XmlElement bthAqu = CDAWriterHelper.CreatePQObservation("VAGVAL", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "BE", "mmol/l", "component", pCDA);
	            CDAWriterHelper.InsertPQValue(pGeburtKind.GeburtKinderBe.Value.ToString(CDAConstants.FIXED_CULTURE), bthAqu);
	            CDAWriterHelper.AddNodeToOrganizer(bthAqu, bthOrg);
			}

            //12
            if (pGeburtKind.GeburtKinderAuffaelligeFehlbildung != null)
            {
                // The malformation flag is a BL observation, written only when the flag has a
                // value.
                XmlElement bth = CDAWriterHelper.CreateBLObservation("CSPDYP", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "auffaellige Fehlbildung", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.GeburtKinderAuffaelligeFehlbildung.Value), bth);
                CDAWriterHelper.AddNodeToOrganizer(bth, bthOrg);
            }
    		
            //13
			if (pGeburtKind.GeburtKinderBesonderheiten != null)
			{
	            // Birth notes become a string observation whose text is passed directly to
	            // CreateSTObservation; an empty but non-null string still produces the
	            // observation.
	            XmlElement bthSpcPRs = CDAWriterHelper.CreateSTObservation("BTHSPC", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Besonderheiten bei der Geburt", pGeburtKind.GeburtKinderBesonderheiten, "component", pCDA);
	            CDAWriterHelper.AddNodeToOrganizer(bthSpcPRs, bthOrg);
			}
			
			// Returned detached; the caller attaches it to the birth section after the
			// mother-level entries.
			return bthOrg;
		}
		
		
		/**
		 * angaben_zum_kind
		 */
		private static XmlElement CreateLevel2CDAForAngabenZumKind(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseAngabenZumKind pGeburtKind, XmlDocument pCDA)
		{
			//01 organizer
			XmlElement anzOrg = CDAWriterHelper.CreateOrganizer("CHDOBS", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "Kind (n-mal)", CDAWriterHelper.ToDateString(pGeburtKind.Date), "entry", pCDA);

            //2.01 subject
            string atzBdt = CDAWriterHelper.ToDateString(pGeburtKind.AngabenZumKindGeburtsdatum);
            // Sex falls back to UN only on null, as in the birth organizer; the birth date is
            // formatted as a date only.
            string atzGdr = pGeburtKind.AngabenZumKindGeschlecht != null ? CodeTranslator.TranslateGender(pGeburtKind.AngabenZumKindGeschlecht) : "UN";
            // This subject uses the child-detail record's own names and birth date, the source
            // values of the name copy in CreateCDAForEpicrisis.
            XmlElement anz_Subject = CDAWriterHelper.CreateSubjectChildNode(pGeburtKind.AngabenZumKindVorname, pGeburtKind.AngabenZumKindName, atzGdr, atzBdt, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(anz_Subject, anzOrg);

            //2.02 author
            XmlElement anzFndAut = CDAWriterHelper.CreateAuthorNode(pGeburtKind.AuthorID_Root,
                                                                                        pGeburtKind.AuthorID_Ext,
                                                                                        pGeburtKind.AuthorTitle,
                                                                                        pGeburtKind.AuthorFirstName,
                                                                                        pGeburtKind.AuthorLastName,
                                                                                        pGeburtKind.AuthorPhone,
                                                                                        pGeburtKind.OrgID_Root,
                                                                                        pGeburtKind.OrgID_Ext,
                                                                                        pGeburtKind.OrgName,
                                                                                        pGeburtKind.OrgAddress,
                                                                                        pGeburtKind.OrgPostalCode,
                                                                                        pGeburtKind.OrgCity,
                                                                                        pGeburtKind.OrgPhone,
                                                                                        pGeburtKind.Date,
                                                                                        pCDA);
            // No author element is added when CreateAuthorNode returns null.
            if (anzFndAut != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(anzFndAut, anzOrg);
            }

            //03
            XmlElement gr_fltx1 = CDAWriterHelper.CreatePQObservation("CHHDAR", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kopfumfang", "cm", "component", pCDA);
            // The head circumference observation is always written. A missing value is sent as a
            // nullFlavor, unlike the optional measurements that follow.
            if (pGeburtKind.AngabenZumKindKopfumfang != null)
            {
                CDAWriterHelper.InsertPQValue(pGeburtKind.AngabenZumKindKopfumfang.Value.ToString(CDAConstants.FIXED_CULTURE), gr_fltx1);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(gr_fltx1, pCDA);
            }
            CDAWriterHelper.AddNodeToOrganizer(gr_fltx1, anzOrg);

            //04
            if (pGeburtKind.AngabenZumKindKopfdurchmesserBipanetalis != null)
            {
                // Biparietal head diameter is optional and left out when null, unlike the head
                // circumference above.
                XmlElement gr_fltx2 = CDAWriterHelper.CreatePQObservation("DIAMHD", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kopfdurchmesser bip.", "cm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pGeburtKind.AngabenZumKindKopfdurchmesserBipanetalis.Value.ToString(CDAConstants.FIXED_CULTURE), gr_fltx2);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx2, anzOrg);
            }

            //05
            if (pGeburtKind.AngabenZumKindSchulterumpfang != null)
            {
                // Shoulder circumference is a PQ in cm with FIXED_CULTURE formatting, written only
                // when present.
                XmlElement gr_fltx3 = CDAWriterHelper.CreatePQObservation("SHLDRCRC", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Schulterumfang", "cm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pGeburtKind.AngabenZumKindSchulterumpfang.Value.ToString(CDAConstants.FIXED_CULTURE), gr_fltx3);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx3, anzOrg);
            }

            //06
            if (pGeburtKind.AngabenZumKindVorstellungKinderarzt != null)
            {
                XmlElement gr_fltx4 = CDAWriterHelper.CreateBLObservation("CONPDTR", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Vorstellung Kinderarzt", "component", pCDA);
                // This flag is passed to InsertBLValue as is, while the other flags below go
                // through Convert.ToBoolean first.
                CDAWriterHelper.InsertBLValue(pGeburtKind.AngabenZumKindVorstellungKinderarzt, gr_fltx4);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx4, anzOrg);
            }

            //07
            if (pGeburtKind.AngabenZumKindVerlegungInNeonatologie != null)
            {
                // Each of the following clinical flags follows one pattern: no entry when null,
                // otherwise a BL observation with the converted value, appended in a fixed order
                // that mirrors the narrative table rows.
                XmlElement gr_fltx5 = CDAWriterHelper.CreateBLObservation("RLCNNTL", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Verlegung Neonatalogie", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindVerlegungInNeonatologie.Value), gr_fltx5);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx5, anzOrg);
            }

            //08
            if (pGeburtKind.AngabenZumKindReif != null)
            {
                XmlElement gr_fltx6 = CDAWriterHelper.CreateBLObservation("CHLDRP", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kind reif", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindReif.Value), gr_fltx6);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx6, anzOrg);
            }

            //09
            if (pGeburtKind.AngabenZumKindKleinForDate != null)
            {
                XmlElement gr_fltx7 = CDAWriterHelper.CreateBLObservation("CHLDSM", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kind klein fuer Datum", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindKleinForDate.Value), gr_fltx7);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx7, anzOrg);
            }

            //10
            if (pGeburtKind.AngabenZumKindUebertragen != null)
            {
                XmlElement gr_fltx8 = CDAWriterHelper.CreateBLObservation("CHLDDLV", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kind uebertragen", "component", pCDA);
                CDAWriterHelper.InsertBLValue((Convert.ToBoolean(pGeburtKind.AngabenZumKindUebertragen.Value)), gr_fltx8);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx8, anzOrg);
            }

            //11
            if (pGeburtKind.AngabenZumKindFingernaegelUeberragen != null)
            {
                XmlElement gr_fltx9 = CDAWriterHelper.CreateBLObservation("FNGRNL", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Fingernaegel ueberr.", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindFingernaegelUeberragen.Value), gr_fltx9);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx9, anzOrg);
            }

            //12
            if (pGeburtKind.AngabenZumKindHautabschilferung != null)
            {
                XmlElement gr_fltx10 = CDAWriterHelper.CreateBLObservation("SCLSKN", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Hautabschilferung", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindHautabschilferung.Value), gr_fltx10);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx10, anzOrg);
            }

            //13
            if (pGeburtKind.AngabenZumKindVernix != null)
            {
                XmlElement gr_fltx11 = CDAWriterHelper.CreateBLObservation("VRNX", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Vernix", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindVernix.Value), gr_fltx11);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx11, anzOrg);
            }

            //14
            if (pGeburtKind.AngabenZumKindLanugobehaarung != null)
            {
                XmlElement gr_fltx12 = CDAWriterHelper.CreateBLObservation("LANUGO", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Lanugobeharrung", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindLanugobehaarung.Value), gr_fltx12);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx12, anzOrg);
            }

            //15
            if (pGeburtKind.AngabenZumKindGeburtsgeschwulst != null)
            {
                XmlElement gr_fltx13 = CDAWriterHelper.CreateBLObservation("CPHHMT", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Geburtsgeschwulst", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindGeburtsgeschwulst.Value), gr_fltx13);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx13, anzOrg);
            }

            //16
            if (pGeburtKind.AngabenZumKindNabelschnurumringung != null)
            {
                XmlElement gr_fltx15 = CDAWriterHelper.CreateBLObservation("UMBCRD", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Nabelschnurumringung", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindNabelschnurumringung.Value), gr_fltx15);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx15, anzOrg);
            }

            //17
            if (pGeburtKind.AngabenZumKindGeburtsverletzung != null)
            {
                XmlElement gr_fltx16 = CDAWriterHelper.CreateBLObservation("BRTHINJ", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Geburtsverletzung", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindGeburtsverletzung.Value), gr_fltx16);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx16, anzOrg);
            }

            //18
            if (pGeburtKind.AngabenZumKindAngeboreneAnomalie != null)
            {
                XmlElement gr_fltx17 = CDAWriterHelper.CreateBLObservation("CNGANM", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Angeborene Anomalie", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindAngeboreneAnomalie.Value), gr_fltx17);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx17, anzOrg);
            }

            //19
            if (pGeburtKind.AngabenZumKindAugentropfen != null)
            {
                XmlElement gr_fltx18 = CDAWriterHelper.CreateBLObservation("EYEDRP", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Augentropfen", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindAugentropfen.Value), gr_fltx18);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx18, anzOrg);
            }

            //20
            if (pGeburtKind.AngabenZumKindVitaminKProphylaxe != null)
            {
                XmlElement gr_fltx19 = CDAWriterHelper.CreateBLObservation("VITKPRPH", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Vitamin K Prophylaxe", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pGeburtKind.AngabenZumKindVitaminKProphylaxe.Value), gr_fltx19);
                CDAWriterHelper.AddNodeToOrganizer(gr_fltx19, anzOrg);
            }
    		
			// Returned detached; the caller appends it to the child-details section in list order.
			return anzOrg;
		}
		
		/**
		 * Wochenbett
		 */
		private static void InsertLevel2CDAForChildbed_Mother(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseWochenbettMutter pChildbed, XmlElement pSection, XmlDocument pCDA)
		{
            //01 organizer
            XmlElement wbdOrg = CDAWriterHelper.CreateOrganizer("CHBDME", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "Mutter_Wochenbett", CDAWriterHelper.ToDateString(pChildbed.Date), "entry", pCDA);

            //2.03 author
            XmlElement bthFndAut = CDAWriterHelper.CreateAuthorNode(
                pChildbed.AuthorID_Root,
                pChildbed.AuthorID_Ext,
                pChildbed.AuthorTitle,
                pChildbed.AuthorFirstName,
                pChildbed.AuthorLastName,
                pChildbed.AuthorPhone,
                pChildbed.OrgID_Root,
                pChildbed.OrgID_Ext,
                pChildbed.OrgName,
                pChildbed.OrgAddress,
                pChildbed.OrgPostalCode,
                pChildbed.OrgCity,
                pChildbed.OrgPhone,
                pChildbed.Date,
                pCDA
            );
            // The author follows the organizer creation and precedes every observation; it is
            // skipped when CreateAuthorNode returns null.
            if (bthFndAut != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(bthFndAut, wbdOrg);
            }
            //02
            XmlElement wbdNml = null;
            // Normal childbed and normal gynecological finding are each optional BL observations.
            if (pChildbed.WochenbettNormal != null)
            {
	            wbdNml = CDAWriterHelper.CreateBLObservation("CBDNRM", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Wochenbett normal", "component", pCDA);
            	CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pChildbed.WochenbettNormal.Value), wbdNml);
	            CDAWriterHelper.AddNodeToOrganizer(wbdNml, wbdOrg);
			}
			
            //03
            XmlElement wbdGfl = null;
            if (pChildbed.WochenbettGynBefundNormal != null)
            {
                wbdGfl = CDAWriterHelper.CreateBLObservation("GYFNRM", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "gyn. Befund normal", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pChildbed.WochenbettGynBefundNormal.Value), wbdGfl);
                CDAWriterHelper.AddNodeToOrganizer(wbdGfl, wbdOrg);
            }
            //04
			if (pChildbed.WochenbettHb != null)
			{
	            // Hb is a PQ in g/dl formatted with FIXED_CULTURE, written only when present.
	            XmlElement wbd_qtx1 = CDAWriterHelper.CreatePQObservation("HGLSER", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Hb (Serum)  [g/dl]", "g/dl", "component", pCDA);
	            CDAWriterHelper.InsertPQValue(pChildbed.WochenbettHb.Value.ToString(CDAConstants.FIXED_CULTURE), wbd_qtx1);
	            CDAWriterHelper.AddNodeToOrganizer(wbd_qtx1, wbdOrg);
			}
			
			//05
			if (pChildbed.WochenbettRrSystolisch != null ||
				pChildbed.WochenbettRrDiastolisch != null)
			{
	            // Blood pressure gets a nested organizer only when at least one reading exists; it
	            // holds systolic then diastolic, each only if present, and has no date of its own.
	            XmlElement wbdProGrp = CDAWriterHelper.CreateOrganizer("BLDPRS", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "RR (Blutdruck) ", String.Empty, "component", pCDA);
	            CDAWriterHelper.AddNodeToOrganizer(wbdProGrp, wbdOrg);
	
				if (pChildbed.WochenbettRrSystolisch != null)
				{
		            XmlElement wbd_qtxSyX = CDAWriterHelper.CreatePQObservation("BLPRSY", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "RR (Blutdruck) systolisch [mmHg]", "mm[Hg]", "component", pCDA);
		            CDAWriterHelper.InsertPQValue(pChildbed.WochenbettRrSystolisch.Value.ToString(CDAConstants.FIXED_CULTURE), wbd_qtxSyX);
		            CDAWriterHelper.AddNodeToOrganizer(wbd_qtxSyX, wbdProGrp);
				}
				if (pChildbed.WochenbettRrDiastolisch != null)
				{
		            XmlElement wbd_qtxDiX = CDAWriterHelper.CreatePQObservation("BLPRDI", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "RR (Blutdruck) diastolisch [mmHg]", "mm[Hg]", "component", pCDA);
		            CDAWriterHelper.InsertPQValue(pChildbed.WochenbettRrDiastolisch.Value.ToString(CDAConstants.FIXED_CULTURE), wbd_qtxDiX);
		            CDAWriterHelper.AddNodeToOrganizer(wbd_qtxDiX, wbdProGrp);
				}

	            CDAWriterHelper.AddNodeToOrganizer(wbdProGrp, wbdOrg);
			}
			
            //06
            if (pChildbed.WochenbettAntiDProphylaxe != null)
            {
                // Anti-D prophylaxe is a BL observation, written only when the flag has a value.
                XmlElement wbdNml1 = CDAWriterHelper.CreateBLObservation("ANTDYN", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Anti-D-Prophylaxe", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pChildbed.WochenbettAntiDProphylaxe.Value), wbdNml1);
                CDAWriterHelper.AddNodeToOrganizer(wbdNml1, wbdOrg);
            }
			
			//07
			{
	            // The childbed notes observation is always written; a null value becomes an empty
	            // string, so the element exists even when nothing was noted.
	            XmlElement wbd_stxt6 = CDAWriterHelper.CreateSTObservation("CHBDSP", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Besonderheiten im Wochenbett", (pChildbed.WochenbettBesonderheiten != null ? pChildbed.WochenbettBesonderheiten : string.Empty), "component", pCDA);
	            CDAWriterHelper.AddNodeToOrganizer(wbd_stxt6, wbdOrg);
			}
			
			// The finished organizer is attached directly to the childbed section, after the
			// tables the Level1 method already wrote.
			CDAWriterHelper.AddNodeToSection(wbdOrg, pSection);
		}

		/**
		 * Wochenbett_Child
		 */
		private static XmlElement CreateLevel2CDAForChildbed_Child(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseWochenbettKind pChildbed, XmlDocument pCDA)
		{
            //01 organizer
            XmlElement wbkOrg = CDAWriterHelper.CreateOrganizer("CHBDCE", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "Kind_Wochenbett [n]", CDAWriterHelper.ToDateString(pChildbed.Date), "entry", pCDA);
            // The birth date here is formatted with ToDateTimeString and is the value the name
            // copy may have set from the child-detail record; an unmatched child keeps whatever
            // its own record held.
            string cwbBdt = CDAWriterHelper.ToDateTimeString(pChildbed.WochenbettKinderGeburtsdatum);
            // Gender is also the copied value; null falls back to UN, an empty string goes to
            // TranslateGender.
            string cwbGdr = pChildbed.WochenbettKinderGeschlecht != null ? CodeTranslator.TranslateGender(pChildbed.WochenbettKinderGeschlecht) : "UN";
            //2.01 subject
            XmlElement wbk_Subject = CDAWriterHelper.CreateSubjectChildNode(pChildbed.WochenbettKinderVorname, pChildbed.WochenbettKinderName, cwbGdr, cwbBdt, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(wbk_Subject, wbkOrg);
            //2.02 author
            XmlElement fltwAut = CDAWriterHelper.CreateAuthorNode(pChildbed.AuthorID_Root,
                                                                                        pChildbed.AuthorID_Ext,
                                                                                        pChildbed.AuthorTitle,
                                                                                        pChildbed.AuthorFirstName,
                                                                                        pChildbed.AuthorLastName,
                                                                                        pChildbed.AuthorPhone,
                                                                                        pChildbed.OrgID_Root,
                                                                                        pChildbed.OrgID_Ext,
                                                                                        pChildbed.OrgName,
                                                                                        pChildbed.OrgAddress,
                                                                                        pChildbed.OrgPostalCode,
                                                                                        pChildbed.OrgCity,
                                                                                        pChildbed.OrgPhone,
                                                                                        pChildbed.Date,
                                                                                        pCDA);
            if (fltwAut != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(fltwAut, wbkOrg);
            }

            //10
            XmlElement wbk_prgp1 = CDAWriterHelper.CreateOrganizer("BLTPRL", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "Blutgruppenzugehoerigkeit", String.Empty, "component", pCDA);

            // The blood group organizer is always built and always holds both the blood type and
            // the rhesus observation; each carries a nullFlavor when its field is null or empty,
            // so the structure stays the same for every child.
            XmlElement wbk_qtx1 = CDAWriterHelper.CreateCDObservation("BLDTYP", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Blutgruppe", "2.16.840.1.113883.3.37.1.9.11.16.1", "ObsValueBloodGroup", "component", pCDA);
			if(String.IsNullOrEmpty(pChildbed.WochenbettKinderBlutgruppe))
			{
				CDAWriterHelper.InsertNullFlavor(wbk_qtx1, pCDA);				
			}
			else
			{
	            // Only a non-empty blood group reaches TranslateBloodType, and only a non-empty
	            // rhesus value reaches TranslateRhesusFactor.
	            CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateBloodType(pChildbed.WochenbettKinderBlutgruppe), wbk_qtx1);
			}
            CDAWriterHelper.AddNodeToOrganizer(wbk_qtx1, wbk_prgp1);

            XmlElement wbk_qtxRH = CDAWriterHelper.CreateCDObservation("BLDRHE", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Rhesus-Faktor", "2.16.840.1.113883.3.37.1.9.11.18.1", "ObsValueRhesusFactor", "component", pCDA);
			if(String.IsNullOrEmpty(pChildbed.WochenbettKinderRhesusFaktor))
			{
				CDAWriterHelper.InsertNullFlavor(wbk_qtxRH, pCDA);
			}
			else
			{
	            CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateRhesusFactor(pChildbed.WochenbettKinderRhesusFaktor), wbk_qtxRH);
			}
            CDAWriterHelper.AddNodeToOrganizer(wbk_qtxRH, wbk_prgp1);

            // The group is attached after both observations are in it, and before the optional
            // entries that follow.
            CDAWriterHelper.AddNodeToOrganizer(wbk_prgp1, wbkOrg);


            //11
            if (!String.IsNullOrEmpty(pChildbed.WochenbettKinderDirekterCoombstest))
            {
                // The Coombs test is coded through TranslateQuality and written only for a
                // non-empty value.
                XmlElement wbk_qtx2 = CDAWriterHelper.CreateCDObservation("CFNDDC", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "direkter Coombstest", "2.16.840.1.113883.3.37.1.9.11.31.1", "ObsValueDiagnosisQual", "component", pCDA);
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateQuality(pChildbed.WochenbettKinderDirekterCoombstest), wbk_qtx2);
                CDAWriterHelper.AddNodeToOrganizer(wbk_qtx2, wbkOrg);
            }
			
			//12
			if (pChildbed.WochenbettKinderUnauffaelligEntlassen != null)
			{
	            // The discharge, transfer and death dates are TS observations; the null check
	            // above guarantees Value is safe to read, and the cast hands it to InsertTSValue
	            // as a nullable.
	            XmlElement wbk_tsXUB = CDAWriterHelper.CreateTSObservation("CHDDIS", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kind unauffaellig entl. Am", "component", pCDA);
	            CDAWriterHelper.InsertTSValue((DateTime?)pChildbed.WochenbettKinderUnauffaelligEntlassen.Value, wbk_tsXUB);
	            CDAWriterHelper.AddNodeToOrganizer(wbk_tsXUB, wbkOrg);
			}

            //13
            if (pChildbed.WochenbettKinderVerlegtAm != null)
            {
                XmlElement wbk_tsXTR = CDAWriterHelper.CreateTSObservation("CHDTRF", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kind verlegt am", "component", pCDA);
                CDAWriterHelper.InsertTSValue((DateTime?)pChildbed.WochenbettKinderVerlegtAm.Value, wbk_tsXTR);
                CDAWriterHelper.AddNodeToOrganizer(wbk_tsXTR, wbkOrg);
            }

            //14
            if (pChildbed.WochenbettKinderVerstorbenAm != null)
            {
                XmlElement wbk_tsXDT = CDAWriterHelper.CreateTSObservation("CHDDTH", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Kind verstorben am", "component", pCDA);
                CDAWriterHelper.InsertTSValue((DateTime?)pChildbed.WochenbettKinderVerstorbenAm.Value, wbk_tsXDT);
                CDAWriterHelper.AddNodeToOrganizer(wbk_tsXDT, wbkOrg);
            }
			
			return wbkOrg;
		}
		
		/**
		 * Untersuchung
		 */
		private static void InsertLevel2CDAForExamination_Mother(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseZweiteUntersuchungMutter pZweiteUntersuchung, XmlElement pEncounter, XmlDocument pCDA)
		{
            //01 organizer
            XmlElement u2mOrg = CDAWriterHelper.CreateOrganizer("PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "Mutter_U2", String.Empty, "entryRelationship", pCDA);
            
            //2.01 author
            XmlElement u2mFnd = CDAWriterHelper.CreateAuthorNode(pZweiteUntersuchung.AuthorID_Root,
                                                                                        pZweiteUntersuchung.AuthorID_Ext,
                                                                                        pZweiteUntersuchung.AuthorTitle,
                                                                                        pZweiteUntersuchung.AuthorFirstName,
                                                                                        pZweiteUntersuchung.AuthorLastName,
                                                                                        pZweiteUntersuchung.AuthorPhone,
                                                                                        pZweiteUntersuchung.OrgID_Root,
                                                                                        pZweiteUntersuchung.OrgID_Ext,
                                                                                        pZweiteUntersuchung.OrgName,
                                                                                        pZweiteUntersuchung.OrgAddress,
                                                                                        pZweiteUntersuchung.OrgPostalCode,
                                                                                        pZweiteUntersuchung.OrgCity,
                                                                                        pZweiteUntersuchung.OrgPhone,
                                                                                        pZweiteUntersuchung.Date,
                                                                                        pCDA);
            // The author node from the mother's record is added to the encounter itself rather
            // than to the mother's organizer, so it sits ahead of all organizers inside the
            // encounter.
            if (u2mFnd != null)
            {
                CDAWriterHelper.AddNodeToEncounter(u2mFnd, pEncounter);
            }

            //03
            XmlElement u2m_2 = CDAWriterHelper.CreateSTObservation("CHBDSP", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Besonderheiten im Wochenbett", (pZweiteUntersuchung.ZweituntersuchungBesonderheiten != null ? pZweiteUntersuchung.ZweituntersuchungBesonderheiten : string.Empty), "component", pCDA);
            // The notes observation is always written, with null mapped to an empty string, and is
            // the first component of the mother's organizer.
            CDAWriterHelper.AddNodeToOrganizer(u2m_2, u2mOrg);
            
            //04
            if (pZweiteUntersuchung.ZweituntersuchungGynBefundUnauffaellig != null)
            {
                // Gynecological finding is a BL observation, written only when the flag has a
                // value.
                XmlElement u2m_3 = CDAWriterHelper.CreateBLObservation("GYFDIC", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "gynaekol. Befund unauffaellig?", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pZweiteUntersuchung.ZweituntersuchungGynBefundUnauffaellig.Value), u2m_3);
                CDAWriterHelper.AddNodeToOrganizer(u2m_3, u2mOrg);
            }

            //05
            if (pZweiteUntersuchung.ZweituntersuchungHb != null)
            {
                // Hb uses the same code and unit as in the childbed organizer, formatted with
                // FIXED_CULTURE.
                XmlElement u2m_4 = CDAWriterHelper.CreatePQObservation("HGLSER", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Hb_gdl [g/dl]", "g/dl", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pZweiteUntersuchung.ZweituntersuchungHb.Value.ToString(CDAConstants.FIXED_CULTURE), u2m_4);
                CDAWriterHelper.AddNodeToOrganizer(u2m_4, u2mOrg);
            }

            //06
            if (pZweiteUntersuchung.ZweituntersuchungBlutdruckSystolisch != null ||
				pZweiteUntersuchung.ZweituntersuchungBlutdruckDiastolisch != null)
			{
	            // As in the childbed organizer, the blood pressure group exists only when at least
	            // one reading is present and holds systolic then diastolic.
	            XmlElement u2m_5_1 = CDAWriterHelper.CreateOrganizer("BLDPRS", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "RR (Blutdruck) ", String.Empty, "component", pCDA);
	            CDAWriterHelper.AddNodeToOrganizer(u2m_5_1, u2mOrg);
	
				if (pZweiteUntersuchung.ZweituntersuchungBlutdruckSystolisch != null)
				{
		            XmlElement u2m_5_2 = CDAWriterHelper.CreatePQObservation("BLPRSY", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "RR (Blutdruck) systolisch [mmHg]", "mm[Hg]", "component", pCDA);
		            CDAWriterHelper.InsertPQValue(pZweiteUntersuchung.ZweituntersuchungBlutdruckSystolisch.Value.ToString(CDAConstants.FIXED_CULTURE), u2m_5_2);
		            CDAWriterHelper.AddNodeToOrganizer(u2m_5_2, u2m_5_1);
				}
				if (pZweiteUntersuchung.ZweituntersuchungBlutdruckDiastolisch != null)
				{
		            XmlElement u2m_5_3 = CDAWriterHelper.CreatePQObservation("BLPRDI", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "RR (Blutdruck) diastolisch [mmHg]", "mm[Hg]", "component", pCDA);
		            CDAWriterHelper.InsertPQValue(pZweiteUntersuchung.ZweituntersuchungBlutdruckDiastolisch.Value.ToString(CDAConstants.FIXED_CULTURE), u2m_5_3);
		            CDAWriterHelper.AddNodeToOrganizer(u2m_5_3, u2m_5_1);
				}
            	
	            CDAWriterHelper.AddNodeToOrganizer(u2m_5_1, u2mOrg);
			}

			//07
			if(!String.IsNullOrEmpty(pZweiteUntersuchung.ZweituntersuchungUrinZucker))
			{
                // Urine glucose and urine protein are coded through TranslateUrinValues into the
                // same value code system, each only when its string is non-empty.
                XmlElement u2m_6 = CDAWriterHelper.CreateCDObservation("GLUURI", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Urin Glucose (Zucker)", "2.16.840.1.113883.3.37.1.9.11.31.1", "ObsValueDiagnosisQual", "component", pCDA);
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateUrinValues(pZweiteUntersuchung.ZweituntersuchungUrinZucker), u2m_6);
                CDAWriterHelper.AddNodeToOrganizer(u2m_6, u2mOrg);
			}
			
			//08
			if(!String.IsNullOrEmpty(pZweiteUntersuchung.ZweituntersuchungUrinEiweiss))
			{
                XmlElement u2m_7 = CDAWriterHelper.CreateCDObservation("PROURI", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Urin Eiweiß", "2.16.840.1.113883.3.37.1.9.11.31.1", "ObsValueDiagnosisQual", "component", pCDA);
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateUrinValues(pZweiteUntersuchung.ZweituntersuchungUrinEiweiss), u2m_7);
                CDAWriterHelper.AddNodeToOrganizer(u2m_7, u2mOrg);
			}
			
			//09
            if (pZweiteUntersuchung.ZweituntersuchungVaginalabstrichUnauffaellig != null)
            {
                XmlElement u2m_8 = CDAWriterHelper.CreateBLObservation("VAGWPF", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Vaginalabstrich unauffaellig", "component", pCDA);
                // Vaginal swab and sediment flags are passed to InsertBLValue as is, without
                // Convert.ToBoolean.
                CDAWriterHelper.InsertBLValue(pZweiteUntersuchung.ZweituntersuchungVaginalabstrichUnauffaellig, u2m_8);
                CDAWriterHelper.AddNodeToOrganizer(u2m_8, u2mOrg);
            }

            //10
            if (pZweiteUntersuchung.ZweituntersuchungSediment != null)
            {
                XmlElement u2m_9 = CDAWriterHelper.CreateBLObservation("SEDNEG", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Sediment o.B.", "component", pCDA);
                CDAWriterHelper.InsertBLValue(pZweiteUntersuchung.ZweituntersuchungSediment, u2m_9);
                CDAWriterHelper.AddNodeToOrganizer(u2m_9, u2mOrg);
            }

            //11
            if (!String.IsNullOrEmpty(pZweiteUntersuchung.ZweituntersuchungEntlassungsdiagnosen))
            {
                // A free-text discharge diagnosis becomes a coded observation whose value has a
                // nullFlavor and carries the text as originalText. The helper returns a wrapper
                // whose observation child holds a value element; that element must exist after
                // InsertNullFlavor, or the lookups below return null.
                XmlElement dscDX = CDAWriterHelper.CreateCDObservation("DISDX", "2.16.840.1.113883.3.7.1.50", "ActCode", "Entlassungsdiagnose", String.Empty, String.Empty, "component", pCDA);
                CDAWriterHelper.InsertNullFlavor(dscDX, pCDA);
                XmlElement dscDX1 = dscDX["observation"];
                XmlElement dscDX11 = dscDX1["value"];
                // The original text node is built by hand from pCDA and placed inside the value
                // element, after the nullFlavor was set on it.
                XmlElement dscDX11OT = pCDA.CreateElement("originalText");
                XmlText dscDX11OTText = pCDA.CreateTextNode(pZweiteUntersuchung.ZweituntersuchungEntlassungsdiagnosen);
                dscDX11OT.AppendChild(dscDX11OTText);
                dscDX11.AppendChild(dscDX11OT);
                CDAWriterHelper.AddNodeToOrganizer(dscDX, u2mOrg);
            }

            //12
            if (!string.IsNullOrEmpty(pZweiteUntersuchung.ZweituntersuchungTherapieText))
            {
                // A coded therapy is written as an entryRelationship wrapper around a procedure
                // with classCode PROC and moodCode EVN, attached to the mother's organizer.
                XmlElement gr_fltx5er1 = CDAWriterHelper.CreateEntryRelation(pCDA);
                XmlElement gr_fltx5er11 = pCDA.CreateElement("procedure");
                XmlAttribute gr_fltx5er11ccA = pCDA.CreateAttribute("classCode");
                XmlAttribute gr_fltx5er111mdA = pCDA.CreateAttribute("moodCode");
                gr_fltx5er11ccA.Value = "PROC";
                gr_fltx5er111mdA.Value = "EVN";
                gr_fltx5er11.Attributes.Append(gr_fltx5er11ccA);
                gr_fltx5er11.Attributes.Append(gr_fltx5er111mdA);

                XmlElement gr_fltx5er112 = pCDA.CreateElement("code");
                XmlAttribute gr_fltx5er112rcA = pCDA.CreateAttribute("code");
                XmlAttribute gr_fltx5er112consA = pCDA.CreateAttribute("codeSystem");
                XmlAttribute gr_fltx5er112consN = pCDA.CreateAttribute("codeSystemName");
                XmlAttribute gr_fltx5er112dN = pCDA.CreateAttribute("displayName");
                // The code value comes from ZweituntersuchungTherapieOps and the displayName from
                // ZweituntersuchungTherapieText; codeSystem and codeSystemName are fixed strings.
                gr_fltx5er112rcA.Value = pZweiteUntersuchung.ZweituntersuchungTherapieOps;
                gr_fltx5er112consA.Value = "1.2.276.0.76.5.310";
                gr_fltx5er112consN.Value = "ops2006";
                gr_fltx5er112dN.Value = pZweiteUntersuchung.ZweituntersuchungTherapieText;
                gr_fltx5er112.Attributes.Append(gr_fltx5er112rcA);
                gr_fltx5er112.Attributes.Append(gr_fltx5er112consA);
                gr_fltx5er112.Attributes.Append(gr_fltx5er112consN);
                if (!String.IsNullOrEmpty(pZweiteUntersuchung.ZweituntersuchungTherapieText))
                {
                    gr_fltx5er112.Attributes.Append(gr_fltx5er112dN);
                }

                // Assembled bottom-up: code into procedure, procedure into the wrapper, then the
                // wrapper into the organizer.
                gr_fltx5er11.AppendChild(gr_fltx5er112);

                gr_fltx5er1.AppendChild(gr_fltx5er11);

                CDAWriterHelper.AddNodeToOrganizer(gr_fltx5er1, u2mOrg);
            }
            else if (!String.IsNullOrEmpty(pZweiteUntersuchung.ZweituntersuchungTherapieFreitext))
			{
	            // Only when no coded therapy text exists is the free text written, as a string
	            // observation; at most one therapy entry appears.
	            XmlElement u2m_11 = CDAWriterHelper.CreateSTObservation("OTHOPS", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Sonstiges/Therapie/Maßnahmen", pZweiteUntersuchung.ZweituntersuchungTherapieFreitext, "component", pCDA);
	            CDAWriterHelper.AddNodeToOrganizer(u2m_11, u2mOrg);
			}
			
			//13
			{
				// The three breastfeeding flags are checked in order and the first one that is
				// true picks the code. Example: Stillt false and HatAbgestillt true gives TERMST.
				// When none is true, or all are null, the value stays empty and no observation is
				// written.
				string u2mBfdVl = String.Empty;
                if (pZweiteUntersuchung.ZweituntersuchungMutterStillt != null && pZweiteUntersuchung.ZweituntersuchungMutterStillt.Value)
                {
                    u2mBfdVl = "STILLS";
                }
                else if (pZweiteUntersuchung.ZweituntersuchungMutterHatAbgestillt != null && pZweiteUntersuchung.ZweituntersuchungMutterHatAbgestillt.Value)
                {
                    u2mBfdVl = "TERMST";
                }
                else if (pZweiteUntersuchung.ZweituntersuchungMutterHatNichtGestillt != null && pZweiteUntersuchung.ZweituntersuchungMutterHatNichtGestillt.Value)
                {
                    u2mBfdVl = "NOSTIL";
                }

				// An empty value here means no breastfeeding flag was true, so the entry is
				// skipped instead of being sent without a code.
				if(!String.Empty.Equals(u2mBfdVl))
				{
		            XmlElement u2m_12 = CDAWriterHelper.CreateCDObservation("STILQL", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Stillen", "2.16.840.1.113883.3.37.1.9.11.27.1", "ObsValueBreastFeeding", "component", pCDA);
		            CDAWriterHelper.InsertCDValue(u2mBfdVl, u2m_12);
		            CDAWriterHelper.AddNodeToOrganizer(u2m_12, u2mOrg);
				}
			}
			
			// The mother's organizer goes into the encounter after the author node; the caller
			// adds the children's organizers afterwards.
			CDAWriterHelper.AddNodeToEncounter(u2mOrg, pEncounter);		
		}

		/// <summary>
		/// Builds one child's organizer for the second examination and returns it for the caller to
		/// add to the encounter. It uses the entryRelationship type like the mother's organizer
		/// and, unlike the other child organizers, has no author node.
		/// </summary>
		private static XmlElement CreateLevel2CDAForExamination_Child(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseZweiteUntersuchungKind pZweiteUntersuchung, XmlDocument pCDA)
        {
            // Dated with the child record's own Date, while the narrative table for this child
            // shows the mother's examination date.
            XmlElement u2cOrg = CDAWriterHelper.CreateOrganizer("CHDEX3", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "Kind_U3", CDAWriterHelper.ToDateString(pZweiteUntersuchung.Date), "entryRelationship", pCDA);
            // The birth date uses ToDateTimeString and, like the gender below, is the value the
            // name copy in CreateCDAForEpicrisis may have filled in.
            string chd2Bdt = CDAWriterHelper.ToDateTimeString(pZweiteUntersuchung.ZweituntersuchungKinderGeburtsdatum);
            string chd2Gdr = pZweiteUntersuchung.ZweituntersuchungKinderGeschlecht != null ? CodeTranslator.TranslateGender(pZweiteUntersuchung.ZweituntersuchungKinderGeschlecht) : "UN";
            //2.01 subject
            XmlElement u2c_Subject = CDAWriterHelper.CreateSubjectChildNode(pZweiteUntersuchung.ZweituntersuchungKinderVorname, pZweiteUntersuchung.ZweituntersuchungKinderName, chd2Gdr, chd2Bdt, pCDA);
            // The subject is the first child of the organizer, ahead of all observations.
            CDAWriterHelper.AddNodeToOrganizer(u2c_Subject, u2cOrg);
            //01           
            XmlElement u2c_1 = CDAWriterHelper.CreateBLObservation("EX3CPL", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Untersuchung3 (durchgefuehrt)?", "component", pCDA);
            // The examination-performed observation is always present: null is written as false,
            // so a missing answer looks like not performed in the entries, while the narrative
            // table leaves the row out.
            if (pZweiteUntersuchung.ZweituntersuchungKinderUntersuchung3Durchgefuehrt != null)
            {
                CDAWriterHelper.InsertBLValue((Convert.ToBoolean(pZweiteUntersuchung.ZweituntersuchungKinderUntersuchung3Durchgefuehrt.Value)), u2c_1);
            }
            else
            {
                CDAWriterHelper.InsertBLValue((Convert.ToBoolean(false)), u2c_1);
            }
            CDAWriterHelper.AddNodeToOrganizer(u2c_1, u2cOrg);

            //02
            if (pZweiteUntersuchung.ZweituntersuchungKinderLebtUndIstGesund != null)
            {
                // Alive-and-healthy and needs-treatment are BL observations, each written only
                // when its flag has a value.
                XmlElement u2c_2 = CDAWriterHelper.CreateBLObservation("CHDLVG", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "lebt und ist gesund?", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pZweiteUntersuchung.ZweituntersuchungKinderLebtUndIstGesund.Value), u2c_2);
                CDAWriterHelper.AddNodeToOrganizer(u2c_2, u2cOrg);               
            }

            //03
            if (pZweiteUntersuchung.ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig != null)
            {
                XmlElement u2c_3 = CDAWriterHelper.CreateBLObservation("CHDNED", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "ist laut U3 behandlungsbeduerftig?", "component", pCDA);
                CDAWriterHelper.InsertBLValue(Convert.ToBoolean(pZweiteUntersuchung.ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig.Value), u2c_3);
                CDAWriterHelper.AddNodeToOrganizer(u2c_3, u2cOrg);
            }

            //04
            if (pZweiteUntersuchung.ZweituntersuchungKinderIstVerstorbenAm != null)
            {
                // The date of death is a TS observation; Value is read only after the null check.
                XmlElement u2c_4 = CDAWriterHelper.CreateTSObservation("CHDDTH", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "ist verstorben am", "component", pCDA);
                CDAWriterHelper.InsertTSValue((DateTime?)pZweiteUntersuchung.ZweituntersuchungKinderIstVerstorbenAm.Value, u2c_4);
                CDAWriterHelper.AddNodeToOrganizer(u2c_4, u2cOrg);
            }

			// Returned detached; the caller appends it to the encounter after the mother's
			// organizer.
			return u2cOrg;
		}
		
		#endregion
        #endregion
	}
}
