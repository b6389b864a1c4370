/*
 * Builds the serology section of a CDA document from a MutterpassDocument, in two layers inside
 * one section element. InsertSectionSerology is the only internal method and the single way in. It
 * creates the section, fills the section's narrative text with one caption-and-body table per test
 * kind (the Level1 methods), then adds coded entries built by the Level2 methods, and attaches the
 * finished section to the body last. Every node is created through the passed XmlDocument and the
 * CDAWriterHelper functions, and the class holds no fields, so calls share no state. Text and
 * entries read the same model objects, so a missing value usually appears as an unknown row in the
 * text and as a null flavor in the entry.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using System;
using System.Xml;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// A static class with only static methods; each method takes the target XmlDocument as its
    /// last argument so that every node it creates belongs to that document. XmlNode.AppendChild
    /// throws an ArgumentException for a node created by a different document.
    /// </summary>
    internal static class SerologyWriter
    {
        #region internal

        /// <summary>
        /// Serologie-Section CDA zusammensetzen
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pBody"></param>
        /// <param name="pCDA"></param>
        internal static void InsertSectionSerology(MutterpassDocument pMutterpass,
            XmlElement pBody, XmlDocument pCDA)
        {
            // HasSerologicalData gates the whole section. When it returns false, nothing is
            // created and pBody stays unchanged, so a document without serology data gets no empty
            // section. Inside the branch the section skeleton is created first, then its narrative
            // tables are filled, and then the blood group organizer is added. After that each loop
            // adds one coded entry per list item. Each list is enumerated directly, so none may be
            // null, while an empty list simply adds nothing.
            if (pMutterpass.HasSerologicalData())
            {
                // Abschnitt: Serologische Untersuchungen
                XmlElement serologySection = CDAWriterHelper.CreateSection(
                    SerologyConstants.CONST_MUTTERPASS_SECTION_CODE,
                    SerologyConstants.CONST_MUTTERPASS_SECTION_CODE_SYSTEM,
                    SerologyConstants.CONST_SERO_SECTION_CODE_DOCUMENT_SECTION,
                    SerologyConstants.CONST_SERO_SECTION_DISPLAY_NAME,
                    SerologyConstants.CONST_SERO_SECTION_TITLE,
                    pCDA);

                // Text-Sektion erstellen (Level1-CDA)
                InsertLevel1CDAForSerology(pMutterpass, serologySection, pCDA);

                // Entries (Level2-CDA)
                //Blutgruppen
                InsertLevel2CDAForBloodtest(pMutterpass.SerologieBlutgruppeInstance, serologySection, pCDA);

                //Antikoerpersuchtest
                foreach (SerologieAntikoerper akList in pMutterpass.SerologieAntikoerperList)
                {
                    // Each antibody search test becomes its own entry, added in list order after
                    // the blood group organizer. The entry order in the output therefore follows
                    // SerologieAntikoerperList: two tests on different dates give two sibling
                    // entries. CreateLevel2CDAForAKSuchtest only builds and returns the element;
                    // AddNodeToSection places it in the section.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForAKSuchtest(akList, pCDA), serologySection);
                }

                //Roetelnsuchtest
                foreach (SerologieRoeteln rotList in pMutterpass.SerologieRoetelnList)
                {
                    // Rubella entries follow the antibody entries. Each SerologieRoeteln item
                    // becomes one observation, which may carry titer, immunity and IgG/IgM
                    // sub-observations that CreateLevel2CDAForRoetln nests inside it.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForRoetln(rotList, pCDA), serologySection);
                }

                //Chlamydien
                foreach (SerologieChlamydia chlamList in pMutterpass.SerologieChlamydiaList)
                {
                    // There is one chlamydia observation per list item. A recorded method is
                    // nested inside that observation, not added as a separate entry in the
                    // section.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForClamydia(chlamList, pCDA), serologySection);
                }

                //LSR-Beratung
                foreach (SerologieLues lsrList in pMutterpass.SerologieLuesList)
                {
                    // Each SerologieLues item yields a boolean observation whose value
                    // CreateLevel2CDAForLSR always sets to true. The number of these entries
                    // therefore equals the number of list items, and no result field of the item
                    // decides anything.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForLSR(lsrList, pCDA), serologySection);
                }

                //HBs-Hepatitis
                foreach (SerologieHepatitis hepatitisList in pMutterpass.SerologieHepatitisList)
                {
                    // HBs antigen entries carry a coded result translated by
                    // CodeTranslator.TranslateQuality, or a null flavor when HepatitisAntigen is
                    // null.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForHBsAntigen(hepatitisList, pCDA), serologySection);
                }

                //Streptokokken
                foreach (SerologieStreptokokken streptokokkenList in pMutterpass.SerologieStreptokokkenList)
                {
                    // Streptococcus entries have the same shape as the HBs entries: id, time node,
                    // coded result or null flavor, and an optional author, with nothing nested
                    // below.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForStreptokokken(streptokokkenList, pCDA), serologySection);
                }

                //Toxoplasmose
                foreach (SerologieToxoplasmose toxoList in pMutterpass.SerologieToxoplasmoseList)
                {
                    // In toxoplasmosis entries, IgG and IgM titers become nested coded
                    // observations, but only for those titers that are non-null on the item.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForToxoplasmose(toxoList, pCDA), serologySection);
                }

                //Cytomegalie
                foreach (SerologieCytomegalie cytoList in pMutterpass.SerologieCytomegalieList)
                {
                    // For cytomegaly entries, the overall result becomes a null flavor when it is
                    // null or the empty string. This matches the unknown row that the text table
                    // shows for the same item.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForCytomegalie(cytoList, pCDA), serologySection);
                }

                //Varizella
                foreach (SerologieVarizella varizellaList in pMutterpass.SerologieVarizellaList)
                {
                    // A varicella entry can hold up to three nested antibody observations (IgG,
                    // IgA, IgM), one for each non-null field of the item.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForVarizellazoster(varizellaList, pCDA), serologySection);
                }

                //OGTT
                foreach (SerologieGlukosetoleranz oGTTList in pMutterpass.SerologieGlukosetoleranzList)
                {
                    // OGTT entries get their id from AddId with
                    // CDAConstants.CONST_SERVICE_AREA_OID, where every other entry uses AddLabId
                    // with GetLabRoot. Their measured values are nested as quantity observations.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForOGTT(oGTTList, pCDA), serologySection);
                }

                //Parvovirus
                foreach (SerologieParvovirus parvoList in pMutterpass.SerologieParvovirusList)
                {
                    // The parvovirus text table always shows IgG and IgM rows. The entry, by
                    // contrast, only nests an IgG or IgM observation when that field is non-null.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForParvovirus(parvoList, pCDA), serologySection);
                }

                //Triple-Diagnostik
                foreach (SerologieErsttrimester tripleList in pMutterpass.SerologieErsttrimesterList)
                {
                    // Triple diagnostics entries are added last. Each one is a boolean observation
                    // set to true, with the measured values, the calculated risk and an optional
                    // remark nested inside it.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForTriplediagnostik(tripleList, pCDA), serologySection);
                }

                // The section is attached to the body only after all text tables and entries are
                // in place. If any step above throws, pBody never receives a half-built serology
                // section.
                pBody.AppendChild(serologySection);
            }
        }
        #endregion

        #region Level1 private (Text)
        /// <summary>
        /// Füllt den level1-Teil mit Text-Daten
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        private static void InsertLevel1CDAForSerology(MutterpassDocument pMutterpass,
            XmlElement pSection, XmlDocument pCDA)
        {
            // The XmlElement indexer returns the first child element with the given name, or null.
            // The narrative target is the TEXT child of the SECTION child of the element that
            // CreateSection returned. If either is missing, level1Text is null and the first
            // AppendChild below throws a NullReferenceException, so this method depends on the
            // skeleton that CreateSection builds.
            XmlElement level1Section = pSection[CDAConstants.SECTION];
            XmlElement level1Text = level1Section[CDAConstants.TEXT];
            // One variable is reused for every table. Each builder returns null when it has
            // nothing to show, and the null checks keep absent test kinds out of the text instead
            // of leaving empty tables.
            XmlElement entry;

            //Blutgruppen
            entry = CreateLevel1CDAForBloodtest(pMutterpass.SerologieBlutgruppeInstance, pCDA);
            // Only the blood group builder takes a single object instead of the whole document. It
            // returns null when the instance is null or its HasTestData returns false.
            if (entry != null)
            {
                // Tables are appended in the same order in which InsertSectionSerology adds the
                // entries. The text therefore reads blood group, antibody test, rubella and so on,
                // down to triple diagnostics.
                level1Text.AppendChild(entry);
            }
            //Antikoerpersuchtest
            entry = CreateLevel1CDAForAKSuchtest(pMutterpass, pCDA);
            // Every list-based builder returns null for an empty list. For example, an empty
            // SerologieAntikoerperList leaves out the antibody table entirely, instead of showing
            // a caption with no rows.
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //Roeteln
            entry = CreateLevel1CDAForRoeteln(pMutterpass, pCDA);
            // The rubella table has a single caption, with the rows of every SerologieRoetelnList
            // item following one another in one shared body.
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //Chlamydien
            entry = CreateLevel1CDAForChlamydia(pMutterpass, pCDA);
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //LSR
            entry = CreateLevel1CDAForLSR(pMutterpass, pCDA);
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //HBs-Hepatitis
            entry = CreateLevel1CDAForHBsAntigen(pMutterpass, pCDA);
            // The HBs antigen table only ever has date, protocol and result rows per item, so it
            // is the shortest of the list tables after the LSR table.
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //Streptokokken
            entry = CreateLevel1CDAForStreptokokken(pMutterpass, pCDA);
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //Toxoplasmose
            entry = CreateLevel1CDAForToxoplasmose(pMutterpass, pCDA);
            // The toxoplasmosis, cytomegaly, varicella and parvovirus tables below share the
            // captions for IgG, IgM and their comments, so these rows read the same in each table.
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //Cytomegalie
            entry = CreateLevel1CDAForCytomegalie(pMutterpass, pCDA);
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //Varizella
            entry = CreateLevel1CDAForVarizellazoster(pMutterpass, pCDA);
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //OGTT
            entry = CreateLevel1CDAForOGTT(pMutterpass, pCDA);
            // The OGTT table is the one list table without an unknown fallback for its result, so
            // an item with nothing recorded can contribute no rows at all.
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //Parvovirus
            entry = CreateLevel1CDAForParvovirus(pMutterpass, pCDA);
            // Unlike most tables, the parvovirus table always includes IgG and IgM rows for every
            // item, filled with the unknown text when the values are absent.
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }

            //Triple-Diagnostik
            entry = CreateLevel1CDAForTripleDiagnostik(pMutterpass, pCDA);
            // The triple diagnostics table is appended last, so it remains the final table in the
            // narrative, just as its entries come last in the section.
            if (entry != null)
            {
                level1Text.AppendChild(entry);
            }
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer Blutgruppe
        /// </summary>
        /// <param name="pBlutgruppe"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForBloodtest(SerologieBlutgruppe pBlutgruppe, XmlDocument pCDA)
        {
            // Caption, body and table are created up front but only put together when there is
            // something to show. On the null return they are never attached to the document tree.
            XmlElement bloodtestTable = CDAWriterHelper.CreateTableNode(pCDA);
            // The caption comes from CONST_CAPTION_B_GROUP_LE, which InsertLevel2CDAForBloodtest
            // also passes to the organizer, so the table and the coded group share one label.
            XmlElement bloodtestCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_B_GROUP_LE, pCDA);
            XmlElement bloodtestBody = CDAWriterHelper.CreateTableBody(pCDA);

            // This check is null-safe: a missing instance, or one whose HasTestData is false,
            // yields no table. Inside the branch the caption is appended before the rows are
            // collected, and the body is appended after them. That gives the same
            // caption-then-body order as the other tables.
            if (pBlutgruppe != null && pBlutgruppe.HasTestData())
            {
                bloodtestTable.AppendChild(bloodtestCaption);

                #region Felder
                // Date and protocol number are optional rows. A null value leaves the row out
                // rather than printing an empty cell.
                if (pBlutgruppe.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        pBlutgruppe.Date, bloodtestBody, pCDA);
                }
                // The same protocol number is passed to AddLabId for the blood group organizer, so
                // the text row and the coded id come from one field.
                if (pBlutgruppe.BlutgruppeProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        pBlutgruppe.BlutgruppeProtokollNr, bloodtestBody, pCDA);
                }

                // Once the table is shown, the blood type and Rhesus D factor rows are always
                // present. IsNullOrEmpty treats both null and "" as missing, and the row then
                // reads "unbekannt". For example, with a blood type set and an empty Rhesus
                // factor, the table shows the stored blood type and a Rhesus row reading
                // "unbekannt".
                if (!string.IsNullOrEmpty(pBlutgruppe.BlutgruppeBlutgruppe))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_BLOOD_TYPE,
                        pBlutgruppe.BlutgruppeBlutgruppe, bloodtestBody, pCDA);
                }
                else
                {
                    // This table writes the literal "unbekannt". The other tables take their
                    // unknown text from SerologyConstants.CONST_INFO_UNKNOWN, so a change to that
                    // constant does not reach these two rows.
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_BLOOD_TYPE, "unbekannt",
                        bloodtestBody, pCDA);
                }

                // The Rhesus row follows the blood type rule. The coded entry in
                // InsertLevel2CDAForBloodtest writes a null flavor in the same empty case, so text
                // and entry agree on what is missing.
                if (!string.IsNullOrEmpty(pBlutgruppe.BlutgruppeRhesusFaktor))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RHESUS_D_FACTOR,
                        pBlutgruppe.BlutgruppeRhesusFaktor, bloodtestBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RHESUS_D_FACTOR, "unbekannt",
                        bloodtestBody, pCDA);
                }
                // The Rhesus formula is optional. A null or empty value leaves the row out here,
                // and it also leaves the matching string observation out of the organizer.
                if (!string.IsNullOrEmpty(pBlutgruppe.BlutgruppeRhesusFormel))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RHESUS_FORMULA,
                        pBlutgruppe.BlutgruppeRhesusFormel, bloodtestBody, pCDA);
                }
                // The Kell system works like the Rhesus formula: no row and no observation when
                // the value is null or empty, and otherwise the stored text is shown unchanged.
                if (!string.IsNullOrEmpty(pBlutgruppe.BlutgruppeKellsystem))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_KELL_SYSTEM, pBlutgruppe.BlutgruppeKellsystem,
                        bloodtestBody, pCDA);
                }
                #endregion

                // The body is appended after all its rows were added, which makes the caption the
                // first child of the table and the body the second.
                bloodtestTable.AppendChild(bloodtestBody);

                return bloodtestTable;
            }
            // Reached only through the guard above; InsertLevel1CDAForSerology then skips the
            // blood group table.
            return null;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer den Antikoerpersuchtest
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForAKSuchtest(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // In the antibody search test table, all items of SerologieAntikoerperList share one
            // caption and one body. Their rows follow each other in list order, and each item
            // starts with its date row when a date is set.
            XmlElement aKSuchtestTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement aKSuchtestCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_AB_TEST, pCDA);
            XmlElement aKSuchtestBody = CDAWriterHelper.CreateTableBody(pCDA);

            // An empty list returns null, so InsertLevel1CDAForSerology skips the table. Reading
            // Count requires the list itself to be non-null.
            if (pMutterpass.SerologieAntikoerperList.Count == 0)
            {
                return null;
            }

            // No separator is written between items. With two tests, the second test's date row
            // directly follows the first test's last row.
            foreach (SerologieAntikoerper akSuchtest in pMutterpass.SerologieAntikoerperList)
            {
                #region Felder
                if (akSuchtest.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        akSuchtest.Date, aKSuchtestBody, pCDA);
                }

                // The protocol row appears only when a number is set. The same number is passed to
                // AddLabId when the matching entry is built.
                if (akSuchtest.AkSuchtestProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        akSuchtest.AkSuchtestProtokollNr, aKSuchtestBody, pCDA);
                }

                // The result row is always written, and a null result shows CONST_INFO_UNKNOWN.
                // Each item therefore contributes at least one row even when nothing else is
                // recorded.
                if (akSuchtest.AkSuchtestErgebnis != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RESULT,
                        akSuchtest.AkSuchtestErgebnis, aKSuchtestBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RESULT,
                        SerologyConstants.CONST_INFO_UNKNOWN,
                        aKSuchtestBody, pCDA);
                }

                // Titer rows need both a titer value and a result equal to CONST_RESULT_POSITIVE.
                // Calling Equals on the constant keeps a null result from throwing; the test is
                // just false. Example: date set, result positive, titer 64 and no protocol number
                // gives four rows (date, result, titer, titer comment). The same item with any
                // other result gives two rows.
                if (akSuchtest.AkSuchtestTiter.HasValue && SerologyConstants.CONST_RESULT_POSITIVE.Equals(akSuchtest.AkSuchtestErgebnis))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_TITER,
                        akSuchtest.AkSuchtestTiter, aKSuchtestBody, pCDA);
                    // The comment row is written together with the titer row whatever the comment
                    // holds. The Level2 entry nests the same comment as a text node under the
                    // titer observation.
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT_TITER,
                        akSuchtest.AkSuchtestTiterkommentar, aKSuchtestBody, pCDA);
                }
                #endregion
            }

            // Caption and body are appended only after the loop, so the caption ends up first even
            // though the rows were added to the body beforehand.
            aKSuchtestTable.AppendChild(aKSuchtestCaption);
            aKSuchtestTable.AppendChild(aKSuchtestBody);

            return aKSuchtestTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer den Roeteln-Hah-Test
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForRoeteln(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // The rubella table is built like the antibody table: one caption and one shared body
            // holding the rows of every SerologieRoetelnList item in list order.
            XmlElement roetelnTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement roetelnCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_RUBELLA_HAEM, pCDA);
            XmlElement roetelnBody = CDAWriterHelper.CreateTableBody(pCDA);

            // Only the list count decides this return. A list whose items have no recorded fields
            // still gives a table, because each item writes at least its overall result row.
            if (pMutterpass.SerologieRoetelnList.Count == 0)
            {
                return null;
            }

            foreach (SerologieRoeteln roeteln in pMutterpass.SerologieRoetelnList)
            {
                #region Felder
                if (roeteln.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        roeteln.Date, roetelnBody, pCDA);
                }

                if (roeteln.RoetelnProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        roeteln.RoetelnProtokollNr, roetelnBody, pCDA);
                }

                // The overall result row is always written, showing CONST_INFO_UNKNOWN when the
                // result is null. An empty string is shown as it is, because only null is checked.
                if (roeteln.RoetelnErgebnis != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_OVERALL_RESULT_HAH,
                       roeteln.RoetelnErgebnis, roetelnBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_OVERALL_RESULT_HAH,
                       SerologyConstants.CONST_INFO_UNKNOWN, roetelnBody, pCDA);
                }

                // The titer rows are shown unless the result equals the negative constant. A null
                // result still allows them, since Equals on the constant returns false for null.
                // Example: titer 32 with a null result gives titer and comment rows below an
                // unknown result row. Titer 32 with a negative result gives neither. The Level2
                // entry uses the same condition for its titer observation.
                if (roeteln.RoetelnTiter != null && !SerologyConstants.CONST_RESULT_NEGATIVE.Equals(roeteln.RoetelnErgebnis))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_TITER_HAH,
                        roeteln.RoetelnTiter, roetelnBody, pCDA);
                    // Once a titer is present, the comment row is always written. A null comment
                    // becomes CONST_EMPTY_STRING, so the row appears with an empty value rather
                    // than being skipped.
                    if (roeteln.RoetelnTiterKommentar != null)
                    {
                        CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RHAHT_COMMENT,
                                                            roeteln.RoetelnTiterKommentar, roetelnBody, pCDA);
                    }
                    else
                    {
                        CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RHAHT_COMMENT,
                            SerologyConstants.CONST_EMPTY_STRING, roetelnBody, pCDA);
                    }
                }

                // The immunity row is written only when RoetelnImmunitaetAnzunehmen is set. Its
                // value goes into the row as it is, without any translation.
                if (roeteln.RoetelnImmunitaetAnzunehmen != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IMMUNE_TO_BE_ASSUMED,
                        roeteln.RoetelnImmunitaetAnzunehmen, roetelnBody, pCDA);
                }

                // IgG and IgM each produce a value row followed by a comment row. The conditional
                // falls back to CONST_EMPTY_STRING for a missing comment, so the pair is always
                // complete. An item with both antibodies recorded adds four rows here.
                if (roeteln.RoetelnIggAntikoerper != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IGG_ANTIBODIES,
                        roeteln.RoetelnIggAntikoerper, roetelnBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT,
                                                        ((roeteln.RoetelnKommentarIgg != null) ?
                                                        roeteln.RoetelnKommentarIgg :
                                                        SerologyConstants.CONST_EMPTY_STRING),
                                                        roetelnBody, pCDA);
                }
                // IgM is checked independently of IgG, so an item may show only the IgM pair. In
                // the entry, IgM becomes its own sub-observation in the same way.
                if (roeteln.RoetelnIgmAntikoerper != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IGM_ANTIBODIES,
                        roeteln.RoetelnIgmAntikoerper, roetelnBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT,
                                                        ((roeteln.RoetelnKommentarIgm != null) ?
                                                        roeteln.RoetelnKommentarIgm :
                                                        SerologyConstants.CONST_EMPTY_STRING),
                                                        roetelnBody, pCDA);
                }
                // RoetelnTestKontrolle is nullable, and HasValue leaves out the inspection row
                // when it is unset. The Level2 rubella entry has no counterpart for this field.
                if (roeteln.RoetelnTestKontrolle.HasValue)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_INSPECTION,
                        roeteln.RoetelnTestKontrolle, roetelnBody, pCDA);
                }
                #endregion
            }

            // As in the other list tables, the caption and then the body are attached only after
            // all items were processed.
            roetelnTable.AppendChild(roetelnCaption);
            roetelnTable.AppendChild(roetelnBody);

            return roetelnTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer den Chlamydien-Antigen-Test
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForChlamydia(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // The chlamydia table has, per item, an optional date row, an optional protocol row,
            // an always present result row and an optional method row.
            XmlElement chlamydiaTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement chlamydiaCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_CHLAMYDIA_ANTIGEN, pCDA);
            XmlElement chlamydiaBody = CDAWriterHelper.CreateTableBody(pCDA);

            if (pMutterpass.SerologieChlamydiaList.Count == 0)
            {
                return null;
            }

            // Each item adds at least one row, the result, so the body holds between n and 4n rows
            // for n items.
            foreach (SerologieChlamydia chlamydiaList in pMutterpass.SerologieChlamydiaList)
            {
                #region Felder
                if (chlamydiaList.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        chlamydiaList.Date, chlamydiaBody, pCDA);
                }

                if (chlamydiaList.ChlamydiaProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        chlamydiaList.ChlamydiaProtokollNr, chlamydiaBody, pCDA);
                }

                // A null result shows CONST_INFO_UNKNOWN. An empty string is shown unchanged,
                // because only null is checked here.
                if (chlamydiaList.ChlamydiaErgebnis != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RESULT_CHLAMYDIA,
                        chlamydiaList.ChlamydiaErgebnis, chlamydiaBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RESULT_CHLAMYDIA,
                        SerologyConstants.CONST_INFO_UNKNOWN, chlamydiaBody, pCDA);
                }

                // The method is shown as given. In the entry, the same value becomes an
                // untranslated string observation nested under the chlamydia observation.
                if (chlamydiaList.ChlamydiaMethode != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_METHOD,
                        chlamydiaList.ChlamydiaMethode, chlamydiaBody, pCDA);
                }
                #endregion
            }

            chlamydiaTable.AppendChild(chlamydiaCaption);
            chlamydiaTable.AppendChild(chlamydiaBody);

            return chlamydiaTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer die LSR-Beratung
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForLSR(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // The LSR table lists only the date and protocol number of each SerologieLues item.
            // There is no result row, which matches the entry: it records only a true boolean.
            XmlElement lSRTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lSRCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_LSR, pCDA);
            XmlElement lSRBody = CDAWriterHelper.CreateTableBody(pCDA);

            // If every item lacks both a date and a protocol number, the table still appears with
            // a caption and an empty body, because only the list count decides whether null is
            // returned.
            if (pMutterpass.SerologieLuesList.Count == 0)
            {
                return null;
            }

            foreach (SerologieLues lsrList in pMutterpass.SerologieLuesList)
            {
                #region Felder
                if (lsrList.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        lsrList.Date, lSRBody, pCDA);
                }

                if (lsrList.LuesProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        lsrList.LuesProtokollNr, lSRBody, pCDA);
                }
                #endregion
            }

            lSRTable.AppendChild(lSRCaption);
            lSRTable.AppendChild(lSRBody);

            return lSRTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer HBs-Antigen aus Serum
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForHBsAntigen(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // The HBs antigen table shows date, protocol number and a result row that falls back
            // to CONST_INFO_UNKNOWN when HepatitisAntigen is null.
            XmlElement hBsAntigenTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement hBsAntigenCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_HBS_ANTIGEN, pCDA);
            XmlElement hBsAntigenBody = CDAWriterHelper.CreateTableBody(pCDA);

            if (pMutterpass.SerologieHepatitisList.Count == 0)
            {
                return null;
            }

            foreach (SerologieHepatitis hepatitisList in pMutterpass.SerologieHepatitisList)
            {
                #region Felder
                if (hepatitisList.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        hepatitisList.Date, hBsAntigenBody, pCDA);
                }

                if (hepatitisList.HepatitisProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        hepatitisList.HepatitisProtokollNr, hBsAntigenBody, pCDA);
                }

                // The stored antigen text is shown unchanged. The entry instead passes the same
                // text through CodeTranslator.TranslateQuality to get a coded value.
                if (hepatitisList.HepatitisAntigen != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_HBS_AG_RESULT,
                        hepatitisList.HepatitisAntigen, hBsAntigenBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_HBS_AG_RESULT,
                        SerologyConstants.CONST_INFO_UNKNOWN, hBsAntigenBody, pCDA);
                }
                #endregion
            }

            hBsAntigenTable.AppendChild(hBsAntigenCaption);
            hBsAntigenTable.AppendChild(hBsAntigenBody);

            return hBsAntigenTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer Serologie-HIV
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForHIV(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // This builds an HIV table from SerologieHivList in the same caption-and-body form as
            // the other tables. An empty list gives null.
            XmlElement hIVTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement hIVCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_HIV_SERO_HEML, pCDA);
            XmlElement hIVBody = CDAWriterHelper.CreateTableBody(pCDA);

            if (pMutterpass.SerologieHivList.Count == 0)
            {
                return null;
            }

            foreach (SerologieHIV hivList in pMutterpass.SerologieHivList)
            {
                #region Felder
                if (hivList.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        hivList.Date, hIVBody, pCDA);
                }

                if (hivList.HivProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        hivList.HivProtokollNr, hIVBody, pCDA);
                }

                // HivStatus is a nullable value. Its Value is turned into a string and passed to
                // CodeTranslator.TranslateTruthValue for display. A null status shows the literal
                // "Nein", and CreateLevel2CDAForHIV writes false in the same case, so text and
                // entry agree.
                if (hivList.HivStatus != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_HIV_PERFORMED,
                        CodeTranslator.TranslateTruthValue(hivList.HivStatus.Value.ToString()), hIVBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_HIV_PERFORMED,
                        "Nein", hIVBody, pCDA);
                }
                #endregion
            }

            hIVTable.AppendChild(hIVCaption);
            hIVTable.AppendChild(hIVBody);

            return hIVTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer Streptokokken B(vag)
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForStreptokokken(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // The streptococcus table shows date, protocol number and a result row that reads
            // CONST_INFO_UNKNOWN when StreptokokkenErgebnis is null.
            XmlElement streptokokkenTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement streptokokkenCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_STREPTOKOKKEN_B, pCDA);
            XmlElement streptokokkenBody = CDAWriterHelper.CreateTableBody(pCDA);

            if (pMutterpass.SerologieStreptokokkenList.Count == 0)
            {
                return null;
            }

            foreach (SerologieStreptokokken streptokokkenList in pMutterpass.SerologieStreptokokkenList)
            {
                #region Felder
                if (streptokokkenList.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        streptokokkenList.Date, streptokokkenBody, pCDA);
                }

                if (streptokokkenList.StreptokokkenProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        streptokokkenList.StreptokokkenProtokollNr, streptokokkenBody, pCDA);
                }

                // Only null triggers the unknown text here. An empty result string gives a result
                // row with an empty value.
                if (streptokokkenList.StreptokokkenErgebnis != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RESULT, streptokokkenList.StreptokokkenErgebnis,
                        streptokokkenBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RESULT, SerologyConstants.CONST_INFO_UNKNOWN,
                        streptokokkenBody, pCDA);
                }
                #endregion
            }

            streptokokkenTable.AppendChild(streptokokkenCaption);
            streptokokkenTable.AppendChild(streptokokkenBody);

            return streptokokkenTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer Toxoplasmose
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForToxoplasmose(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // Besides date and protocol number, the toxoplasmosis table shows the overall result
            // and, when recorded, the IgG and IgM titers, each followed by its comment row.
            XmlElement toxoplasmoseTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement toxoplasmoseCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_TOXOPLASMOSE_SERO_HEML, pCDA);
            XmlElement toxoplasmoseBody = CDAWriterHelper.CreateTableBody(pCDA);

            if (pMutterpass.SerologieToxoplasmoseList.Count == 0)
            {
                return null;
            }

            // This loop has no region markers, but its row order matches the other antibody
            // tables: date, protocol, result, then antibody pairs.
            foreach (SerologieToxoplasmose toxoList in pMutterpass.SerologieToxoplasmoseList)
            {
                if (toxoList.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        toxoList.Date, toxoplasmoseBody, pCDA);
                }

                if (toxoList.ToxoplasmoseProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        toxoList.ToxoplasmoseProtokollNr, toxoplasmoseBody, pCDA);
                }

                // Both null and the empty string count as missing here: string.Empty.Equals(x) is
                // false for null and true only for "". A result of "" therefore shows
                // CONST_INFO_UNKNOWN, and the entry writes a null flavor for the same value.
                if (toxoList.ToxoplasmoseErgebnis != null &&
                        !string.Empty.Equals(toxoList.ToxoplasmoseErgebnis))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RESULT_TOXOPLAMOSE, toxoList.ToxoplasmoseErgebnis,
                        toxoplasmoseBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_RESULT_TOXOPLAMOSE,
                        SerologyConstants.CONST_INFO_UNKNOWN, toxoplasmoseBody, pCDA);
                }


                // A titer row is written only when the titer is non-null. Its comment row always
                // follows, with string.Empty used when the comment is null.
                if (toxoList.ToxoplasmoseIggTiter != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_G, toxoList.ToxoplasmoseIggTiter,
                        toxoplasmoseBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT_IG_G,
                                                        ((toxoList.ToxoplasmoseIggTiterKommentar != null) ?
                                                        toxoList.ToxoplasmoseIggTiterKommentar :
                                                        string.Empty),
                                                        toxoplasmoseBody, pCDA);
                }

                // IgM is handled like IgG and independently of it, so an item with both titers
                // adds four rows after its result row.
                if (toxoList.ToxoplasmoseIgmTiter != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_M, toxoList.ToxoplasmoseIgmTiter,
                        toxoplasmoseBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT_IG_M,
                                                        ((toxoList.ToxoplasmoseIgmTiterKommentar != null) ?
                                                        toxoList.ToxoplasmoseIgmTiterKommentar :
                                                        string.Empty),
                                                        toxoplasmoseBody, pCDA);
                }
            }

            toxoplasmoseTable.AppendChild(toxoplasmoseCaption);
            toxoplasmoseTable.AppendChild(toxoplasmoseBody);

            return toxoplasmoseTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer Cytomegalie
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForCytomegalie(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // The cytomegaly table uses the toxoplasmosis layout: date, protocol number, an
            // overall result with an unknown fallback for null or empty, and optional IgG and IgM
            // rows, each paired with a comment row.
            XmlElement cytomegalieTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement cytomegalieCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_CYTOMEGALIE_VIRUS_SERO_HEML, pCDA);
            XmlElement cytomegalieBody = CDAWriterHelper.CreateTableBody(pCDA);

            if (pMutterpass.SerologieCytomegalieList.Count == 0)
            {
                return null;
            }

            foreach (SerologieCytomegalie cytoList in pMutterpass.SerologieCytomegalieList)
            {
                if (cytoList.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        cytoList.Date, cytomegalieBody, pCDA);
                }

                if (cytoList.CytomegalieVirusProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        cytoList.CytomegalieVirusProtokollNr, cytomegalieBody, pCDA);
                }

                // An empty result is treated like a missing one here, which is stricter than the
                // antibody, chlamydia, HBs and streptococcus tables, where only null counts as
                // missing.
                if (cytoList.CytomegalieVirusErgebnis != null &&
                        !string.Empty.Equals(cytoList.CytomegalieVirusErgebnis))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_CVS_RESULT, cytoList.CytomegalieVirusErgebnis,
                        cytomegalieBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_CVS_RESULT,
                        SerologyConstants.CONST_INFO_UNKNOWN, cytomegalieBody, pCDA);
                }

                // IgG and IgM rows use the shared CONST_CAPTION_IG_G and CONST_CAPTION_IG_M
                // captions, so they look the same as in the toxoplasmosis, varicella and
                // parvovirus tables.
                if (cytoList.CytomegalieVirusIgg != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_G,
                        cytoList.CytomegalieVirusIgg, cytomegalieBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT_IG_G,
                                                        ((cytoList.CytomegalieVirusIggKommentar != null) ?
                                                        cytoList.CytomegalieVirusIggKommentar :
                                                        string.Empty), cytomegalieBody, pCDA);
                }

                if (cytoList.CytomegalieVirusIgm != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_M,
                        cytoList.CytomegalieVirusIgm, cytomegalieBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT_IG_M,
                                                        ((cytoList.CytomegalieVirusIgmKommentar != null) ?
                                                        cytoList.CytomegalieVirusIgmKommentar :
                                                        string.Empty), cytomegalieBody, pCDA);
                }
            }

            cytomegalieTable.AppendChild(cytomegalieCaption);
            cytomegalieTable.AppendChild(cytomegalieBody);

            return cytomegalieTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer Varizellazoster
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForVarizellazoster(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // The varicella table is like the cytomegaly table but has a third antibody class,
            // IgA, placed between IgG and IgM. An item with all three values adds six antibody
            // rows after its result row.
            XmlElement varizellaTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement varizellaCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_VARICELLAZOSTER, pCDA);
            XmlElement varizellaBody = CDAWriterHelper.CreateTableBody(pCDA);

            if (pMutterpass.SerologieVarizellaList.Count == 0)
            {
                return null;
            }

            foreach (SerologieVarizella varizellaList in pMutterpass.SerologieVarizellaList)
            {
                if (varizellaList.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        varizellaList.Date, varizellaBody, pCDA);
                }

                if (varizellaList.VarizellaProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        varizellaList.VarizellaProtokollNr, varizellaBody, pCDA);
                }

                // Null and empty results both show CONST_INFO_UNKNOWN, using the same
                // string.Empty.Equals test as the toxoplasmosis table.
                if (varizellaList.VarizellaErgebnis != null &&
                        !string.Empty.Equals(varizellaList.VarizellaErgebnis))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_VZV_RESULT,
                        varizellaList.VarizellaErgebnis, varizellaBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_VZV_RESULT,
                        SerologyConstants.CONST_INFO_UNKNOWN, varizellaBody, pCDA);
                }

                if (varizellaList.VarizellaIgg != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_G, varizellaList.VarizellaIgg,
                        varizellaBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT_IG_G,
                                                        (varizellaList.VarizellaKommentarIgg != null ? varizellaList.VarizellaKommentarIgg : string.Empty),
                                                        varizellaBody, pCDA);
                }

                // This is the IgA row with its comment row. Only varicella records IgA, in both
                // the text and the entry.
                if (varizellaList.VarizellaIga != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_A, varizellaList.VarizellaIga,
                        varizellaBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT_IG_A,
                                                        (varizellaList.VarizellaKommentarIga != null ? varizellaList.VarizellaKommentarIga : string.Empty),
                                                        varizellaBody, pCDA);
                }

                if (varizellaList.VarizellaIgm != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_M, varizellaList.VarizellaIgm,
                        varizellaBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT_IG_M,
                                                        (varizellaList.VarizellaKommentarIgm != null ? varizellaList.VarizellaKommentarIgm : string.Empty),
                                                        varizellaBody, pCDA);
                }
            }

            varizellaTable.AppendChild(varizellaCaption);
            varizellaTable.AppendChild(varizellaBody);

            return varizellaTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer OGTT
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForOGTT(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // The OGTT table uses its own captions for date and protocol number instead of the
            // shared ones. It writes measured values with a unit argument through the
            // five-argument InsertRowWithHeader overload.
            XmlElement oGTTTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement oGTTCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_OGTT, pCDA);
            XmlElement oGTTBody = CDAWriterHelper.CreateTableBody(pCDA);

            if (pMutterpass.SerologieGlukosetoleranzList.Count == 0)
            {
                return null;
            }

            // Every row of an OGTT item is optional, so an item with nothing recorded adds no
            // rows, yet the table is still returned because the list is not empty.
            foreach (SerologieGlukosetoleranz ogttList in pMutterpass.SerologieGlukosetoleranzList)
            {
                if (ogttList.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DAY_EXAM_NL,
                        ogttList.Date, oGTTBody, pCDA);
                }

                if (ogttList.GlukosetoleranzProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROT_NO_NL,
                        ogttList.GlukosetoleranzProtokollNr, oGTTBody, pCDA);
                }

                // There is no unknown fallback here: a null result leaves the result row out,
                // unlike the other tables.
                if (ogttList.GlukosetoleranzErgebnis != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_OGTT_RESULT, ogttList.GlukosetoleranzErgebnis,
                        oGTTBody, pCDA);
                }

                // The method is shown unchanged. In the entry, a non-null method always yields a
                // method observation, with a null flavor when the method is "".
                if (ogttList.GlukosetoleranzMethode != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_METHOD, ogttList.GlukosetoleranzMethode,
                        oGTTBody, pCDA);
                }

                // Each measurement row passes its unit constant next to the value. The Level2
                // quantity observations for the same fields pass the literal units "nmol/L",
                // "mg/dL", "mµ/L" and "%", and the mg/dL constant only for the two-hour value, so
                // the unit text lives in two places.
                if (ogttList.GlukosetoleranzCPeptidSerum != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_C_PEPTIDE, ogttList.GlukosetoleranzCPeptidSerum
                        , SerologyConstants.CONST_MEASUREMENT_NMOL_L, oGTTBody, pCDA);
                }

                if (ogttList.GlukosetoleranzGlukoseNuechtern != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_GLUCOSE_NL, ogttList.GlukosetoleranzGlukoseNuechtern
                        , SerologyConstants.CONST_MEASUREMENT_MG_DL, oGTTBody, pCDA);
                }

                if (ogttList.GlukosetoleranzInsulin != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_INSULIN, ogttList.GlukosetoleranzInsulin
                        , SerologyConstants.CONST_MEASUREMENT_MY_M_L, oGTTBody, pCDA);
                }

                // The one-hour and two-hour values use the same mg/dL unit constant as the fasting
                // glucose row.
                if (ogttList.GlukosetoleranzOgttNach1h != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_OGTT_1H, ogttList.GlukosetoleranzOgttNach1h
                        , SerologyConstants.CONST_MEASUREMENT_MG_DL, oGTTBody, pCDA);
                }

                if (ogttList.GlukosetoleranzOgttNach2h != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_OGTT_2H, ogttList.GlukosetoleranzOgttNach2h
                        , SerologyConstants.CONST_MEASUREMENT_MG_DL, oGTTBody, pCDA);
                }

                // HbA1c is the last row of an OGTT item; the next item's rows follow directly in
                // the same body.
                if (ogttList.GlukosetoleranzHbA1c != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_HBA1C, ogttList.GlukosetoleranzHbA1c
                        , SerologyConstants.CONST_MEASUREMENT_PERCENT, oGTTBody, pCDA);
                }
            }

            oGTTTable.AppendChild(oGTTCaption);
            oGTTTable.AppendChild(oGTTBody);

            return oGTTTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer Parvovirus B19
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForParvovirus(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // In the parvovirus table, unlike the other antibody tables, IgG and IgM rows appear
            // for every item. A null or empty value shows CONST_INFO_UNKNOWN, and only a present
            // value adds its comment row.
            XmlElement parvovirusTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement parvovirusCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_PARVOVIRUS, pCDA);
            XmlElement parvovirusBody = CDAWriterHelper.CreateTableBody(pCDA);

            if (pMutterpass.SerologieParvovirusList.Count == 0)
            {
                return null;
            }

            foreach (SerologieParvovirus parvovirus in pMutterpass.SerologieParvovirusList)
            {
                if (parvovirus.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_DATE_EXAMINATION,
                        parvovirus.Date, parvovirusBody, pCDA);
                }

                if (parvovirus.ParvovirusProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PROTOKNR_LABOR,
                        parvovirus.ParvovirusProtokollNr, parvovirusBody, pCDA);
                }

                // The overall result follows the null-or-empty rule shared with the toxoplasmosis,
                // cytomegaly and varicella tables.
                if (parvovirus.ParvovirusErgebnis != null &&
                        !string.Empty.Equals(parvovirus.ParvovirusErgebnis))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PARVOVIRUS_RESULT,
                        parvovirus.ParvovirusErgebnis, parvovirusBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_PARVOVIRUS_RESULT,
                        SerologyConstants.CONST_INFO_UNKNOWN, parvovirusBody, pCDA);
                }


                // Example: an item with IgG set and IgM empty gives an IgG row, an IgG comment row
                // and an IgM row reading the unknown text, that is, three rows after the result
                // row.
                if (parvovirus.ParvovirusIgg != null &&
                        !string.Empty.Equals(parvovirus.ParvovirusIgg))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_G, parvovirus.ParvovirusIgg,
                        parvovirusBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT_IG_G,
                                                        ((parvovirus.ParvovirusKommentarIgg != null) ?
                                                        parvovirus.ParvovirusKommentarIgg :
                                                        string.Empty),
                                                        parvovirusBody, pCDA);
                }
                else
                {
                    // The unknown IgG row has no comment row. An item with neither antibody
                    // therefore adds two rows here, and one with both adds four.
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_G, SerologyConstants.CONST_INFO_UNKNOWN,
                        parvovirusBody, pCDA);
                }

                if (parvovirus.ParvovirusIgm != null &&
                        !string.Empty.Equals(parvovirus.ParvovirusIgm))
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_M, parvovirus.ParvovirusIgm,
                        parvovirusBody, pCDA);
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_COMMENT_IG_M,
                                                        ((parvovirus.ParvovirusKommentarIgm != null) ?
                                                        parvovirus.ParvovirusKommentarIgm :
                                                        string.Empty),
                                                        parvovirusBody, pCDA);
                }
                else
                {
                    // The same rule applies to IgM. The entry treats this case differently: a null
                    // IgM adds no node there, while "" adds a node with a null flavor.
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_CAPTION_IG_M, SerologyConstants.CONST_INFO_UNKNOWN,
                        parvovirusBody, pCDA);
                }
            }

            parvovirusTable.AppendChild(parvovirusCaption);
            parvovirusTable.AppendChild(parvovirusBody);

            return parvovirusTable;
        }

        /// <summary>
        /// Fuellt die Level1-Datenstruktur fuer Triple-Diagnostik
        /// </summary>
        /// <param name="pMutterpass"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel1CDAForTripleDiagnostik(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // Absolute values in the triple diagnostics table are shown with a unit (the U/L or mm
            // constants), and the MoM values without one. Every numeric value is turned into text
            // with ToString(CDAConstants.FIXED_CULTURE), the same argument the Level2 entries use,
            // so both layers format a number the same way.
            XmlElement tripleDiagnosticTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tripleDiagnosticCaption = CDAWriterHelper.CreateCaption(SerologyConstants.CONST_CAPTION_TRIPLE_DIAGNOSTIC, pCDA);
            XmlElement tripleDiagnosticBody = CDAWriterHelper.CreateTableBody(pCDA);

            if (pMutterpass.SerologieErsttrimesterList.Count == 0)
            {
                return null;
            }

            foreach (SerologieErsttrimester tripleList in pMutterpass.SerologieErsttrimesterList)
            {
                // Date and protocol rows use the CONST_TRIPLE_* captions instead of the shared
                // date and protocol captions.
                if (tripleList.Date != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_DATE_L,
                        tripleList.Date, tripleDiagnosticBody, pCDA);
                }

                if (tripleList.ErsttrimesterProtokollNr != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_PROTO_L,
                        tripleList.ErsttrimesterProtokollNr, tripleDiagnosticBody, pCDA);
                }
                // Each nullable value is checked for null before it is read through .Value, so a
                // missing value leaves its row out instead of throwing an
                // InvalidOperationException.
                if (tripleList.ErsttrimesterBetaHcgAbs != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_BETAHCG,
                        tripleList.ErsttrimesterBetaHcgAbs.Value.ToString(CDAConstants.FIXED_CULTURE), SerologyConstants.CONST_MEASUREMENT_U_L, tripleDiagnosticBody, pCDA);
                }

                // MoM rows use the four-argument overload, so no unit is written next to these
                // values.
                if (tripleList.ErsttrimesterBetaHcgMoM != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_BETAHCGMOML,
                        tripleList.ErsttrimesterBetaHcgMoM.Value.ToString(CDAConstants.FIXED_CULTURE), tripleDiagnosticBody, pCDA);
                }
                if (tripleList.ErsttrimesterPappaAbs != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_PAPPA,
                       tripleList.ErsttrimesterPappaAbs.Value.ToString(CDAConstants.FIXED_CULTURE), SerologyConstants.CONST_MEASUREMENT_U_L, tripleDiagnosticBody, pCDA);
                }
                if (tripleList.ErsttrimesterPappaMoM != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_PAPPAMOML,
                        tripleList.ErsttrimesterPappaMoM.Value.ToString(CDAConstants.FIXED_CULTURE), tripleDiagnosticBody, pCDA);
                }
                if (tripleList.ErsttrimesterAfpAbs != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_AFP,
                        tripleList.ErsttrimesterAfpAbs.Value.ToString(CDAConstants.FIXED_CULTURE), SerologyConstants.CONST_MEASUREMENT_U_L, tripleDiagnosticBody, pCDA);
                }
                if (tripleList.ErsttrimesterAfpMoM != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_AFPMOML,
                        tripleList.ErsttrimesterAfpMoM.Value.ToString(CDAConstants.FIXED_CULTURE), tripleDiagnosticBody, pCDA);
                }
                // The Nackentransparenz date appears only in the text.
                // CreateLevel2CDAForTriplediagnostik builds no node for it.
                if (tripleList.ErsttrimesterNackentransparenzDate != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_NTSCREENINGDATE,
                        tripleList.ErsttrimesterNackentransparenzDate, tripleDiagnosticBody, pCDA);
                }

                if (tripleList.ErsttrimesterNackentransparenzAbs != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_NACKENTRANSPARENZ,
                        tripleList.ErsttrimesterNackentransparenzAbs.Value.ToString(CDAConstants.FIXED_CULTURE), SerologyConstants.CONST_MEASUREMENT_MM, tripleDiagnosticBody, pCDA);
                }

                if (tripleList.ErsttrimesterNackentransparenzMoM != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_NACKENTRANSPARENZML,
                        tripleList.ErsttrimesterNackentransparenzMoM.Value.ToString(CDAConstants.FIXED_CULTURE), tripleDiagnosticBody, pCDA);
                }

                // The calculated risk is passed to the row without formatting and comes last in
                // the text, while the entry nests it before the Nackentransparenz values.
                // ErsttrimesterBemerkung is not shown in this table at all; only the entry carries
                // it.
                if (tripleList.ErsttrimesterBerechnetesRisiko != null)
                {
                    CDAWriterHelper.InsertRowWithHeader(SerologyConstants.CONST_TRIPLE_BERECHNETESRISIKO,
                        tripleList.ErsttrimesterBerechnetesRisiko, tripleDiagnosticBody, pCDA);
                }
            }

            // Caption and body are attached after the loop, as in every other list table in this
            // region.
            tripleDiagnosticTable.AppendChild(tripleDiagnosticCaption);
            tripleDiagnosticTable.AppendChild(tripleDiagnosticBody);

            return tripleDiagnosticTable;
        }
        #endregion

        #region Level2 private (Entries)
        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer Blutgruppe
        /// </summary>
        /// <param name="pBlutgruppe"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        private static void InsertLevel2CDAForBloodtest(SerologieBlutgruppe pBlutgruppe,
            XmlElement pSection, XmlDocument pCDA)
        {
            // This is the same null and HasTestData guard as in the text table, so either both the
            // blood group table and this organizer are written, or neither is.
            if (pBlutgruppe == null || !pBlutgruppe.HasTestData())
            {
                return;
            }

            // The blood group is the only test written as an organizer grouping several component
            // observations. Its date string comes from CDAWriterHelper.ToDateString(Date), and it
            // is given CONST_CAPTION_B_GROUP_LE, the same constant used for the text table
            // caption.
            XmlElement organizer = CDAWriterHelper.CreateOrganizer(SerologyConstants.CONST_SERO_OBSERVATION_ORGANIZER,
                        SerologyConstants.CONST_SERO_OBSERVATION_ORGANIZER_SYSTEM,
                        SerologyConstants.CONST_SERO_OBSERVATION_ORGANIZER_CODE_SYSTEM_NAME,
                        SerologyConstants.CONST_CAPTION_B_GROUP_LE,
                        CDAWriterHelper.ToDateString(pBlutgruppe.Date),
                        SerologyConstants.CONST_ORGANIZER_CONCATINATION_TYPE,
                        pCDA);

            // The protocol number is paired with the lab root from GetLabRoot. The literal
            // "organizer" is passed where the observation entries pass CDAConstants.OBSERVATION,
            // matching the element the id is added to.
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pBlutgruppe.BlutgruppeProtokollNr,
                "organizer", organizer, pCDA);

            // CreateAuthorNode receives the author and organization fields stored on the blood
            // group itself, plus the test date. When it returns null, no author is attached and
            // the organizer is still written.
            XmlElement author = CDAWriterHelper.CreateAuthorNode(pBlutgruppe.AuthorID_Root,
                pBlutgruppe.AuthorID_Ext,
                pBlutgruppe.AuthorTitle,
                pBlutgruppe.AuthorFirstName,
                pBlutgruppe.AuthorLastName,
                pBlutgruppe.AuthorPhone,
                pBlutgruppe.OrgID_Root,
                pBlutgruppe.OrgID_Ext,
                pBlutgruppe.OrgName,
                pBlutgruppe.OrgAddress,
                pBlutgruppe.OrgPostalCode,
                pBlutgruppe.OrgCity,
                pBlutgruppe.OrgPhone,
                pBlutgruppe.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(author, organizer);
            }

            // Blutgruppe
            XmlElement bloodType = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_TYPE_BLUT_CODE,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_DISPLAY_NAME,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_SUBANSWER,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME_SUBANSWER,
                                                                        SerologyConstants.CONST_REFER_TYPE_COMPONENT,
                                                                        pCDA);

            // The stored blood type goes through CodeTranslator.TranslateBloodType before it is
            // inserted. A null or empty value gets a null flavor instead, mirroring the
            // "unbekannt" row in the text.
            if (!string.IsNullOrEmpty(pBlutgruppe.BlutgruppeBlutgruppe))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateBloodType(pBlutgruppe.BlutgruppeBlutgruppe), bloodType);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(bloodType, pCDA);
            }
            // The blood type observation is attached even when it holds only a null flavor, so the
            // organizer always contains the blood type and Rhesus components in that order, after
            // the optional author.
            CDAWriterHelper.AddNodeToOrganizer(bloodType, organizer);

            // Rhesusfaktor
            XmlElement rhesusFactor = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_RHESUS_FACT_CODE,
                                                                           SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                           SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                           SerologyConstants.CONST_RHESUS_FACT_CODE_DISPLAY_NAME,
                                                                           SerologyConstants.CONST_RHESUS_FACT_CODE_SYSTEM_SUBANSWER,
                                                                           SerologyConstants.CONST_RHESUS_FACT_CODE_SYSTEM_NAME_SUBANSWER,
                                                                           SerologyConstants.CONST_REFER_TYPE_COMPONENT,
                                                                           pCDA);

            // The Rhesus factor follows the blood type rule, with
            // CodeTranslator.TranslateRhesusFactorBlood doing the translation. An empty value
            // gives a null flavor.
            if (!string.IsNullOrEmpty(pBlutgruppe.BlutgruppeRhesusFaktor))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateRhesusFactorBlood(pBlutgruppe.BlutgruppeRhesusFaktor), rhesusFactor);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(rhesusFactor, pCDA);
            }
            CDAWriterHelper.AddNodeToOrganizer(rhesusFactor, organizer);

            // RhesusFormel
            if (!string.IsNullOrEmpty(pBlutgruppe.BlutgruppeRhesusFormel))
            {
                // The Rhesus formula and Kell system are free text. They are written as string
                // observations without translation, and only when non-empty, so these components
                // are optional while the two coded ones are not.
                XmlElement rhesusFormular = CDAWriterHelper.CreateSTObservation(SerologyConstants.CONST_RHESUS_FORM_CODE,
                                                                               SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                               SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                               SerologyConstants.CONST_RHESUS_FORM_CODE_DISPLAY_NAME,
                                                                               pBlutgruppe.BlutgruppeRhesusFormel,
                                                                               SerologyConstants.CONST_REFER_TYPE_COMPONENT,
                                                                               pCDA);

                CDAWriterHelper.AddNodeToOrganizer(rhesusFormular, organizer);
            }

            if (!string.IsNullOrEmpty(pBlutgruppe.BlutgruppeKellsystem))
            {
                // Kellsystem
                XmlElement kellsystem = CDAWriterHelper.CreateSTObservation(SerologyConstants.CONST_KELL_CODE,
                                                                            SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                            SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                            SerologyConstants.CONST_KELL_CODE_DISPLAY_NAME,
                                                                            pBlutgruppe.BlutgruppeKellsystem,
                                                                            SerologyConstants.CONST_REFER_TYPE_COMPONENT,
                                                                            pCDA);
                CDAWriterHelper.AddNodeToOrganizer(kellsystem, organizer);
            }

            // Unlike the other Level2 methods, this one adds its result to the section itself.
            // InsertSectionSerology calls it before the loops, which places the organizer ahead of
            // all other entries.
            CDAWriterHelper.AddNodeToSection(organizer, pSection);
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer AK-Suchtest
        /// </summary>
        /// <param name="pAkSuchtest"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForAKSuchtest(SerologieAntikoerper pAkSuchtest, XmlDocument pCDA)
        {
            // The antibody search test entry is a coded observation referenced as an entry and
            // built in a fixed order: id, time, value, author, then an optional titer. The other
            // single-test entries below keep this order.
            XmlElement akSuchtest = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_ANTIBODY_TEST_CODE,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        SerologyConstants.CONST_SERO_AK_SUS_CODE_DISN,
                                                                        SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                        SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                        SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                        pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pAkSuchtest.AkSuchtestProtokollNr,
                CDAConstants.OBSERVATION, akSuchtest, pCDA);

            // The time node is attached with SerologyConstants.CONT_STAT_CODE as an extra
            // argument. Only the time nodes in this file pass a third argument to
            // AddNodeToObservation.
            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pAkSuchtest.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, akSuchtest, SerologyConstants.CONT_STAT_CODE);

            // TranslateQuality turns the stored result text into the coded value. A null result
            // gets a null flavor, the coded counterpart of the CONST_INFO_UNKNOWN row in the text
            // table. An empty string is passed to the translator.
            if (pAkSuchtest.AkSuchtestErgebnis != null)
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateQuality(pAkSuchtest.AkSuchtestErgebnis), akSuchtest);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(akSuchtest, pCDA);
            }

            // Author data is read from the test item itself, so each test entry can name its own
            // author and organization. A null return from CreateAuthorNode leaves the observation
            // without an author.
            XmlElement author = CDAWriterHelper.CreateAuthorNode(pAkSuchtest.AuthorID_Root,
                pAkSuchtest.AuthorID_Ext,
                pAkSuchtest.AuthorTitle,
                pAkSuchtest.AuthorFirstName,
                pAkSuchtest.AuthorLastName,
                pAkSuchtest.AuthorPhone,
                pAkSuchtest.OrgID_Root,
                pAkSuchtest.OrgID_Ext,
                pAkSuchtest.OrgName,
                pAkSuchtest.OrgAddress,
                pAkSuchtest.OrgPostalCode,
                pAkSuchtest.OrgCity,
                pAkSuchtest.OrgPhone,
                pAkSuchtest.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, akSuchtest);
            }

            // This is the same condition as for the titer rows in the text: a titer present and a
            // result equal to CONST_RESULT_POSITIVE. The titer becomes a ratio observation nested
            // as an entry relationship. The titer comment goes under it as a text node, and
            // InsertRTOValue writes the titer as an int?.
            if (pAkSuchtest.AkSuchtestTiter != null && SerologyConstants.CONST_RESULT_POSITIVE.Equals(pAkSuchtest.AkSuchtestErgebnis))
            {
                XmlElement akSuchtestTiter = CDAWriterHelper.CreateRTOObservation(SerologyConstants.CONST_TITEX_CODE,
                                                                                   SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                                   SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                                   SerologyConstants.CONST_TITER_CODE_DISPLAY_NAME,
                                                                                   SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                                   pCDA);
                CDAWriterHelper.AddNodeToObservation(akSuchtestTiter, akSuchtest);
                CDAWriterHelper.AddTextNode(pAkSuchtest.AkSuchtestTiterkommentar,
                    CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, akSuchtestTiter, pCDA);

                CDAWriterHelper.InsertRTOValue(pAkSuchtest.AkSuchtestTiter != null ? (int?)pAkSuchtest.AkSuchtestTiter : null, akSuchtestTiter);
            }

            return akSuchtest;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer Roeteln-Hah-Test
        /// </summary>
        /// <param name="pRoeteln"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForRoetln(SerologieRoeteln pRoeteln, XmlDocument pCDA)
        {
            // The rubella entry is a coded observation with id, time, translated overall result
            // and author, plus up to four nested observations: titer, immunity, IgG and IgM.
            XmlElement roetln = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_RUBELLA_TEST_CODE,
                                                                    SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                    SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                    SerologyConstants.CONST_ROET_TEST_CODE_DISN,
                                                                    SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                    SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                    SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                    pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pRoeteln.RoetelnProtokollNr,
                CDAConstants.OBSERVATION, roetln, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pRoeteln.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, roetln, SerologyConstants.CONT_STAT_CODE);

            // TranslateSerology is used here, where the antibody, chlamydia, HBs and streptococcus
            // entries use TranslateQuality. A null result becomes a null flavor, and an empty
            // string is passed to the translator.
            if (pRoeteln.RoetelnErgebnis != null)
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pRoeteln.RoetelnErgebnis), roetln);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(roetln, pCDA);
            }

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pRoeteln.AuthorID_Root,
                pRoeteln.AuthorID_Ext,
                pRoeteln.AuthorTitle,
                pRoeteln.AuthorFirstName,
                pRoeteln.AuthorLastName,
                pRoeteln.AuthorPhone,
                pRoeteln.OrgID_Root,
                pRoeteln.OrgID_Ext,
                pRoeteln.OrgName,
                pRoeteln.OrgAddress,
                pRoeteln.OrgPostalCode,
                pRoeteln.OrgCity,
                pRoeteln.OrgPhone,
                pRoeteln.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, roetln);
            }

            // The titer condition matches the text rows: the titer is non-null and the result is
            // not CONST_RESULT_NEGATIVE, so a missing result does not hide the titer.
            if (pRoeteln.RoetelnTiter != null && !SerologyConstants.CONST_RESULT_NEGATIVE.Equals(pRoeteln.RoetelnErgebnis))
            {
                XmlElement roetlnTiter = CDAWriterHelper.CreateRTOObservation(SerologyConstants.CONST_TITEX_CODE,
                                                                                SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                                SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                                SerologyConstants.CONST_TITER_DISPLAY_NAME,
                                                                                SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                                pCDA);
                CDAWriterHelper.AddNodeToObservation(roetlnTiter, roetln);
                CDAWriterHelper.AddTextNode(pRoeteln.RoetelnTiterKommentar,
                CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, roetlnTiter, pCDA);

                CDAWriterHelper.InsertRTOValue(pRoeteln.RoetelnTiter != null ? (int?)pRoeteln.RoetelnTiter : null, roetlnTiter);
            }

            if (pRoeteln.RoetelnImmunitaetAnzunehmen != null)
            {

                // Immunity is a boolean observation holding RoetelnImmunitaetAnzunehmen as given.
                // It is added only when that field is set, just like the immunity row in the text.
                XmlElement immune = CDAWriterHelper.CreateBLObservation(SerologyConstants.CONST_IMMUNE_CODE,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        SerologyConstants.CONST_IMMUNE_CODE_DISNAME,
                                                                        SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                        pCDA);
                CDAWriterHelper.InsertBLValue(pRoeteln.RoetelnImmunitaetAnzunehmen, immune);
                CDAWriterHelper.AddNodeToObservation(immune, roetln);
            }

            if (pRoeteln.RoetelnIggAntikoerper != null)
            {
                // IgG and IgM are coded sub-observations. The value is translated with
                // TranslateSerology and inserted, the node is attached, and then the comment is
                // added as a text node. Each is written only when its antibody field is non-null.
                XmlElement igg = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GG_CODE,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        "lgG-AK",
                                                                        SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                        SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                        SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                        pCDA);
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pRoeteln.RoetelnIggAntikoerper), igg);
                CDAWriterHelper.AddNodeToObservation(igg, roetln);
                CDAWriterHelper.AddTextNode(pRoeteln.RoetelnKommentarIgg,
                CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, igg, pCDA);
            }

            // The IgM sub-observation takes its display name from CONST_LGM_NAME, and otherwise
            // repeats the IgG steps with the IgM code and comment.
            if (pRoeteln.RoetelnIgmAntikoerper != null)
            {
                XmlElement igm = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GM_CODE,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        SerologyConstants.CONST_LGM_NAME,
                                                                        SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                        SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                        SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                        pCDA);
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pRoeteln.RoetelnIgmAntikoerper), igm);
                CDAWriterHelper.AddNodeToObservation(igm, roetln);
                CDAWriterHelper.AddTextNode(pRoeteln.RoetelnKommentarIgm,
                CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, igm, pCDA);
            }

            return roetln;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer Chlamydien-Suchtest
        /// </summary>
        /// <param name="pClamydia"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForClamydia(SerologieChlamydia pClamydia, XmlDocument pCDA)
        {
            // The chlamydia entry has a coded result via TranslateQuality, or a null flavor when
            // ChlamydiaErgebnis is null, and then an optional method.
            XmlElement clamydia = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_CHLAMYDIA_CODE,
                                                                      SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                      SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                      SerologyConstants.CONST_CHLAMYDIA_TEST_CODE_NAME,
                                                                      SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                      SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                      SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                      pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pClamydia.ChlamydiaProtokollNr,
                CDAConstants.OBSERVATION, clamydia, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pClamydia.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, clamydia, SerologyConstants.CONT_STAT_CODE);

            // Only null triggers the null flavor. This matches the text table, which shows the
            // unknown row only for null.
            if (pClamydia.ChlamydiaErgebnis != null)
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateQuality(pClamydia.ChlamydiaErgebnis), clamydia);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(clamydia, pCDA);
            }

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pClamydia.AuthorID_Root,
                pClamydia.AuthorID_Ext,
                pClamydia.AuthorTitle,
                pClamydia.AuthorFirstName,
                pClamydia.AuthorLastName,
                pClamydia.AuthorPhone,
                pClamydia.OrgID_Root,
                pClamydia.OrgID_Ext,
                pClamydia.OrgName,
                pClamydia.OrgAddress,
                pClamydia.OrgPostalCode,
                pClamydia.OrgCity,
                pClamydia.OrgPhone,
                pClamydia.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, clamydia);
            }

            // The method text is stored untranslated as a string observation nested under the
            // chlamydia observation, and only when it is non-null.
            if (pClamydia.ChlamydiaMethode != null)
            {
                XmlElement clamydiaMethode = CDAWriterHelper.CreateSTObservation(SerologyConstants.CONST_CHLAM_METH_CODE,
                                                                                  SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                                  SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                                  SerologyConstants.CONST_CHLAM_METH_CODE_DISPLAY_NAME,
                                                                                  pClamydia.ChlamydiaMethode,
                                                                                  SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                                  pCDA);
                CDAWriterHelper.AddNodeToObservation(clamydiaMethode, clamydia);
            }

            return clamydia;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer LSR-Beratung
        /// </summary>
        /// <param name="pLSR"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForLSR(SerologieLues pLSR, XmlDocument pCDA)
        {
            // The LSR entry is a boolean observation. It carries the item's id, time and author,
            // and reads no result field from the item.
            XmlElement lsrTest = CDAWriterHelper.CreateBLObservation(SerologyConstants.CONST_LSR_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONS_LSR_TEST_DISPLAY_NAME,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                     pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pLSR.LuesProtokollNr,
                CDAConstants.OBSERVATION, lsrTest, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pLSR.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, lsrTest, SerologyConstants.CONT_STAT_CODE);

            // The value is always true, so the entry records that the item exists in
            // SerologieLuesList.
            CDAWriterHelper.InsertBLValue(true, lsrTest);

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pLSR.AuthorID_Root,
                pLSR.AuthorID_Ext,
                pLSR.AuthorTitle,
                pLSR.AuthorFirstName,
                pLSR.AuthorLastName,
                pLSR.AuthorPhone,
                pLSR.OrgID_Root,
                pLSR.OrgID_Ext,
                pLSR.OrgName,
                pLSR.OrgAddress,
                pLSR.OrgPostalCode,
                pLSR.OrgCity,
                pLSR.OrgPhone,
                pLSR.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, lsrTest);
            }

            return lsrTest;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer HBs-Antigen
        /// </summary>
        /// <param name="pHBsAntigen"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForHBsAntigen(SerologieHepatitis pHBsAntigen, XmlDocument pCDA)
        {
            // The HBs antigen entry has the same shape as the streptococcus entry: a coded result
            // through TranslateQuality, or a null flavor when HepatitisAntigen is null.
            XmlElement hBSAntigen = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_H_PATITIS_CODE,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        SerologyConstants.CONST_HEP_TEST_DISPLAY_NAME,
                                                                        SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                        SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                        SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                        pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pHBsAntigen.HepatitisProtokollNr,
                CDAConstants.OBSERVATION, hBSAntigen, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pHBsAntigen.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, hBSAntigen, SerologyConstants.CONT_STAT_CODE);

            // The stored antigen text is translated only when non-null, matching the text table's
            // unknown row for null.
            if (pHBsAntigen.HepatitisAntigen != null)
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateQuality(pHBsAntigen.HepatitisAntigen), hBSAntigen);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(hBSAntigen, pCDA);
            }

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pHBsAntigen.AuthorID_Root,
                pHBsAntigen.AuthorID_Ext,
                pHBsAntigen.AuthorTitle,
                pHBsAntigen.AuthorFirstName,
                pHBsAntigen.AuthorLastName,
                pHBsAntigen.AuthorPhone,
                pHBsAntigen.OrgID_Root,
                pHBsAntigen.OrgID_Ext,
                pHBsAntigen.OrgName,
                pHBsAntigen.OrgAddress,
                pHBsAntigen.OrgPostalCode,
                pHBsAntigen.OrgCity,
                pHBsAntigen.OrgPhone,
                pHBsAntigen.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, hBSAntigen);
            }

            return hBSAntigen;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer HIV Serologien
        /// </summary>
        /// <param name="pHIV"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForHIV(SerologieHIV pHIV, XmlDocument pCDA)
        {
            // The HIV entry is a boolean observation whose display name is a literal string rather
            // than a constant.
            XmlElement hIVTest = CDAWriterHelper.CreateBLObservation(SerologyConstants.CONST_HIV_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     "HIV-Serologien durchgefuehrt",
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                     pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pHIV.HivProtokollNr,
                CDAConstants.OBSERVATION, hIVTest, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pHIV.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, hIVTest, SerologyConstants.CONT_STAT_CODE);

            // A null HivStatus writes false, which matches the "Nein" row of the text table for
            // the same item.
            if (pHIV.HivStatus != null)
            {
                CDAWriterHelper.InsertBLValue(pHIV.HivStatus, hIVTest);
            }
            else
            {
                CDAWriterHelper.InsertBLValue(false, hIVTest);
            }

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pHIV.AuthorID_Root,
                pHIV.AuthorID_Ext,
                pHIV.AuthorTitle,
                pHIV.AuthorFirstName,
                pHIV.AuthorLastName,
                pHIV.AuthorPhone,
                pHIV.OrgID_Root,
                pHIV.OrgID_Ext,
                pHIV.OrgName,
                pHIV.OrgAddress,
                pHIV.OrgPostalCode,
                pHIV.OrgCity,
                pHIV.OrgPhone,
                pHIV.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, hIVTest);
            }

            return hIVTest;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer Streptokokken B(vag)
        /// </summary>
        /// <param name="pStreptokokken"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForStreptokokken(SerologieStreptokokken pStreptokokken, XmlDocument pCDA)
        {
            // The streptococcus entry consists of id, time, a coded result or null flavor, and the
            // author. There are no nested observations.
            XmlElement strepototTest = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_STREP_STREPT_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_STREP_TEST_DISPLAY_NAME,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                     pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pStreptokokken.StreptokokkenProtokollNr,
                CDAConstants.OBSERVATION, strepototTest, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pStreptokokken.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, strepototTest, SerologyConstants.CONT_STAT_CODE);

            // TranslateQuality maps the stored result, the same translator used for the antibody,
            // chlamydia and HBs entries.
            if (pStreptokokken.StreptokokkenErgebnis != null)
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateQuality(pStreptokokken.StreptokokkenErgebnis), strepototTest);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(strepototTest, pCDA);
            }

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pStreptokokken.AuthorID_Root,
                pStreptokokken.AuthorID_Ext,
                pStreptokokken.AuthorTitle,
                pStreptokokken.AuthorFirstName,
                pStreptokokken.AuthorLastName,
                pStreptokokken.AuthorPhone,
                pStreptokokken.OrgID_Root,
                pStreptokokken.OrgID_Ext,
                pStreptokokken.OrgName,
                pStreptokokken.OrgAddress,
                pStreptokokken.OrgPostalCode,
                pStreptokokken.OrgCity,
                pStreptokokken.OrgPhone,
                pStreptokokken.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, strepototTest);
            }

            return strepototTest;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer Toxoplasmose Serologie
        /// </summary>
        /// <param name="pToxoplasmose"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForToxoplasmose(SerologieToxoplasmose pToxoplasmose, XmlDocument pCDA)
        {
            // The toxoplasmosis entry takes its display name from
            // CONST_CAPTION_TOXOPLASMOSE_TEST_SER.
            XmlElement toxoTest = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_TOXO_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_CAPTION_TOXOPLASMOSE_TEST_SER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                     pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pToxoplasmose.ToxoplasmoseProtokollNr,
                CDAConstants.OBSERVATION, toxoTest, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pToxoplasmose.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, toxoTest, SerologyConstants.CONT_STAT_CODE);

            // Null and empty results both get a null flavor, the same rule the text table uses for
            // its unknown row.
            if (pToxoplasmose.ToxoplasmoseErgebnis != null &&
                !string.Empty.Equals(pToxoplasmose.ToxoplasmoseErgebnis))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pToxoplasmose.ToxoplasmoseErgebnis), toxoTest);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(toxoTest, pCDA);
            }

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pToxoplasmose.AuthorID_Root,
                pToxoplasmose.AuthorID_Ext,
                pToxoplasmose.AuthorTitle,
                pToxoplasmose.AuthorFirstName,
                pToxoplasmose.AuthorLastName,
                pToxoplasmose.AuthorPhone,
                pToxoplasmose.OrgID_Root,
                pToxoplasmose.OrgID_Ext,
                pToxoplasmose.OrgName,
                pToxoplasmose.OrgAddress,
                pToxoplasmose.OrgPostalCode,
                pToxoplasmose.OrgCity,
                pToxoplasmose.OrgPhone,
                pToxoplasmose.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, toxoTest);
            }

            // A non-null IgG titer becomes a nested coded observation. It is attached to the
            // parent first, then its comment text node is added, and then the value translated by
            // TranslateSerology is inserted. The rubella and cytomegaly entries insert the value
            // before attaching.
            if (pToxoplasmose.ToxoplasmoseIggTiter != null)
            {
                XmlElement igg = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GG_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_LGG_CODE_DISP,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                     pCDA);
                CDAWriterHelper.AddNodeToObservation(igg, toxoTest);
                CDAWriterHelper.AddTextNode(pToxoplasmose.ToxoplasmoseIggTiterKommentar,
                    CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, igg, pCDA);

                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pToxoplasmose.ToxoplasmoseIggTiter), igg);
            }

            // IgM follows the same steps with the IgM code, CONST_LGM_CODE_DISP as display name,
            // and the IgM comment.
            if (pToxoplasmose.ToxoplasmoseIgmTiter != null)
            {
                XmlElement igm = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GM_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_LGM_CODE_DISP,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                     pCDA);
                CDAWriterHelper.AddNodeToObservation(igm, toxoTest);
                CDAWriterHelper.AddTextNode(pToxoplasmose.ToxoplasmoseIgmTiterKommentar,
                    CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, igm, pCDA);

                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pToxoplasmose.ToxoplasmoseIgmTiter), igm);
            }

            return toxoTest;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer Cytomegalie Serologie
        /// </summary>
        /// <param name="pCytomegalie"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForCytomegalie(SerologieCytomegalie pCytomegalie, XmlDocument pCDA)
        {
            // The cytomegaly entry uses the same null-or-empty rule for the overall result as the
            // toxoplasmosis entry.
            XmlElement cytomegalieTest = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_MCY_ID_CODE,
                                                                   SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                   SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                   SerologyConstants.CONST_CYTOME_SERO,
                                                                   SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                   SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                   SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                   pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pCytomegalie.CytomegalieVirusProtokollNr,
                CDAConstants.OBSERVATION, cytomegalieTest, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pCytomegalie.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, cytomegalieTest, SerologyConstants.CONT_STAT_CODE);

            if (pCytomegalie.CytomegalieVirusErgebnis != null &&
                !string.Empty.Equals(pCytomegalie.CytomegalieVirusErgebnis))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pCytomegalie.CytomegalieVirusErgebnis), cytomegalieTest);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(cytomegalieTest, pCDA);
            }

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pCytomegalie.AuthorID_Root,
                pCytomegalie.AuthorID_Ext,
                pCytomegalie.AuthorTitle,
                pCytomegalie.AuthorFirstName,
                pCytomegalie.AuthorLastName,
                pCytomegalie.AuthorPhone,
                pCytomegalie.OrgID_Root,
                pCytomegalie.OrgID_Ext,
                pCytomegalie.OrgName,
                pCytomegalie.OrgAddress,
                pCytomegalie.OrgPostalCode,
                pCytomegalie.OrgCity,
                pCytomegalie.OrgPhone,
                pCytomegalie.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, cytomegalieTest);
            }

            // IgG and IgM sub-observations use the display names CONST_IGG_DISP_NAME and
            // CONST_IGM_DISP_NAME. For each, the value is inserted, the node is attached, and then
            // the comment is added.
            if (pCytomegalie.CytomegalieVirusIgg != null)
            {
                XmlElement igg = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GG_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_IGG_DISP_NAME,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                     pCDA);
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pCytomegalie.CytomegalieVirusIgg), igg);
                CDAWriterHelper.AddNodeToObservation(igg, cytomegalieTest);
                CDAWriterHelper.AddTextNode(pCytomegalie.CytomegalieVirusIggKommentar,
                    CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, igg, pCDA);
            }

            if (pCytomegalie.CytomegalieVirusIgm != null)
            {
                XmlElement igm = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GM_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_IGM_DISP_NAME,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                     pCDA);
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pCytomegalie.CytomegalieVirusIgm), igm);
                CDAWriterHelper.AddNodeToObservation(igm, cytomegalieTest);
                CDAWriterHelper.AddTextNode(pCytomegalie.CytomegalieVirusIgmKommentar,
                    CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, igm, pCDA);
            }

            return cytomegalieTest;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer Varizellazoster Serologie
        /// </summary>
        /// <param name="pVarizellazoster"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForVarizellazoster(SerologieVarizella pVarizellazoster, XmlDocument pCDA)
        {
            // The varicella entry adds up to three nested antibody observations, for IgG, IgA and
            // IgM, each only when its field is non-null.
            XmlElement varizellaTest = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_VZV_ID_CODE,
                                                                   SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                   SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                   SerologyConstants.CONST_VARIZEL_SERO,
                                                                   SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                   SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                   SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                   pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pVarizellazoster.VarizellaProtokollNr,
                CDAConstants.OBSERVATION, varizellaTest, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pVarizellazoster.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, varizellaTest, SerologyConstants.CONT_STAT_CODE);

            if (pVarizellazoster.VarizellaErgebnis != null &&
                !string.Empty.Equals(pVarizellazoster.VarizellaErgebnis))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pVarizellazoster.VarizellaErgebnis), varizellaTest);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(varizellaTest, pCDA);
            }

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pVarizellazoster.AuthorID_Root,
                pVarizellazoster.AuthorID_Ext,
                pVarizellazoster.AuthorTitle,
                pVarizellazoster.AuthorFirstName,
                pVarizellazoster.AuthorLastName,
                pVarizellazoster.AuthorPhone,
                pVarizellazoster.OrgID_Root,
                pVarizellazoster.OrgID_Ext,
                pVarizellazoster.OrgName,
                pVarizellazoster.OrgAddress,
                pVarizellazoster.OrgPostalCode,
                pVarizellazoster.OrgCity,
                pVarizellazoster.OrgPhone,
                pVarizellazoster.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, varizellaTest);
            }

            if (pVarizellazoster.VarizellaIgg != null)
            {
                // The IgG display name is the literal "IgG-AK", while IgA and IgM take theirs from
                // constants.
                XmlElement igg = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GG_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     "IgG-AK",
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                     pCDA);
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pVarizellazoster.VarizellaIgg), igg);
                CDAWriterHelper.AddNodeToObservation(igg, varizellaTest);
                CDAWriterHelper.AddTextNode(pVarizellazoster.VarizellaKommentarIgg,
                    CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, igg, pCDA);
            }

            // IgA uses CONST_I_GA_CODE. This is the only place in this file that writes an IgA
            // sub-observation.
            if (pVarizellazoster.VarizellaIga != null)
            {
                XmlElement iga = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GA_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_IGA_CODE_DISPLAY_NAME,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                     pCDA);
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pVarizellazoster.VarizellaIga), iga);
                CDAWriterHelper.AddNodeToObservation(iga, varizellaTest);
                CDAWriterHelper.AddTextNode(pVarizellazoster.VarizellaKommentarIga,
                    CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, iga, pCDA);
            }

            if (pVarizellazoster.VarizellaIgm != null)
            {
                XmlElement igm = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GM_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_IGM_CODE_DISPLAY_NAME,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                     pCDA);
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pVarizellazoster.VarizellaIgm), igm);
                CDAWriterHelper.AddNodeToObservation(igm, varizellaTest);
                CDAWriterHelper.AddTextNode(pVarizellazoster.VarizellaKommentarIgm,
                    CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, igm, pCDA);
            }

            return varizellaTest;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer OGTT
        /// </summary>
        /// <param name="pOGTT"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForOGTT(SerologieGlukosetoleranz pOGTT, XmlDocument pCDA)
        {
            // The OGTT entry has a coded overall result, an optional coded method, and a quantity
            // observation for each measured value that is non-null.
            XmlElement ogtt = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_OGT_TLB_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_OGTT_NAME,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                     pCDA);
            // The id is made with AddId and CDAConstants.CONST_SERVICE_AREA_OID as root, not with
            // AddLabId and GetLabRoot as in every other entry.
            CDAWriterHelper.AddId(CDAConstants.CONST_SERVICE_AREA_OID, pOGTT.GlukosetoleranzProtokollNr,
                CDAConstants.OBSERVATION, ogtt, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pOGTT.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, ogtt, SerologyConstants.CONT_STAT_CODE);

            // Only null counts as missing here; an empty result string is passed to
            // TranslateSerology.
            if (pOGTT.GlukosetoleranzErgebnis != null)
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pOGTT.GlukosetoleranzErgebnis), ogtt);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(ogtt, pCDA);
            }

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pOGTT.AuthorID_Root,
                pOGTT.AuthorID_Ext,
                pOGTT.AuthorTitle,
                pOGTT.AuthorFirstName,
                pOGTT.AuthorLastName,
                pOGTT.AuthorPhone,
                pOGTT.OrgID_Root,
                pOGTT.OrgID_Ext,
                pOGTT.OrgName,
                pOGTT.OrgAddress,
                pOGTT.OrgPostalCode,
                pOGTT.OrgCity,
                pOGTT.OrgPhone,
                pOGTT.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, ogtt);
            }

            // A non-null method always produces the method observation. An empty method gets a
            // null flavor inside it rather than being left out, so null gives no node while ""
            // gives a node with a null flavor.
            if (pOGTT.GlukosetoleranzMethode != null)
            {
                XmlElement method = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_OGT_METHOD_CODE,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        SerologyConstants.CONST_OGTT_METHOD,
                                                                        SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                        SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                        SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                        pCDA);
                if (string.Empty.Equals(pOGTT.GlukosetoleranzMethode))
                {
                    CDAWriterHelper.InsertNullFlavor(method, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pOGTT.GlukosetoleranzMethode), method);
                }

                CDAWriterHelper.AddNodeToObservation(method, ogtt);
            }

            // Each measured value is formatted with ToString(CDAConstants.FIXED_CULTURE) and
            // written with InsertPQValue. The literal unit string is passed when the observation
            // is created.
            if (pOGTT.GlukosetoleranzCPeptidSerum != null)
            {
                XmlElement cPeptid = CDAWriterHelper.CreatePQObservation(SerologyConstants.CONST_C_PEPTID_CODE,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                         SerologyConstants.CONS_C_PEPDIS,
                                                         "nmol/L",
                                                         SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                         SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                         pCDA);
                CDAWriterHelper.InsertPQValue(pOGTT.GlukosetoleranzCPeptidSerum.Value.ToString(CDAConstants.FIXED_CULTURE), cPeptid);
                CDAWriterHelper.AddNodeToObservation(cPeptid, ogtt);
            }

            if (pOGTT.GlukosetoleranzGlukoseNuechtern != null)
            {
                XmlElement glucose = CDAWriterHelper.CreatePQObservation(SerologyConstants.CONST_GLUCOSE_CODE,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                         SerologyConstants.CONST_GLUCONUE_NAME,
                                                         "mg/dL",
                                                         SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                         SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                         pCDA);
                CDAWriterHelper.InsertPQValue(pOGTT.GlukosetoleranzGlukoseNuechtern.Value.ToString(CDAConstants.FIXED_CULTURE), glucose);
                CDAWriterHelper.AddNodeToObservation(glucose, ogtt);
            }

            if (pOGTT.GlukosetoleranzInsulin != null)
            {
                XmlElement insulin = CDAWriterHelper.CreatePQObservation(SerologyConstants.CONST_INSULIN_CODE,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                         SerologyConstants.CONST_INSULIN_NAME,
                                                         "mµ/L",
                                                         SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                         SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                         pCDA);
                CDAWriterHelper.InsertPQValue(pOGTT.GlukosetoleranzInsulin.Value.ToString(CDAConstants.FIXED_CULTURE), insulin);
                CDAWriterHelper.AddNodeToObservation(insulin, ogtt);
            }

            if (pOGTT.GlukosetoleranzOgttNach1h != null)
            {
                // The one-hour value uses the literal code "OGTT1H", while the other measurements
                // take their codes from SerologyConstants.
                XmlElement ogtt1h = CDAWriterHelper.CreatePQObservation("OGTT1H",
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                         SerologyConstants.CONST_OGTT_1H_NAME,
                                                         "mg/dL",
                                                         SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                         SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                         pCDA);
                CDAWriterHelper.InsertPQValue(pOGTT.GlukosetoleranzOgttNach1h.Value.ToString(CDAConstants.FIXED_CULTURE), ogtt1h);
                CDAWriterHelper.AddNodeToObservation(ogtt1h, ogtt);
            }

            if (pOGTT.GlukosetoleranzOgttNach2h != null)
            {
                // The two-hour value takes its unit from CONST_MEASUREMENT_MG_DL, while the
                // fasting glucose and one-hour values pass the literal "mg/dL".
                XmlElement ogtt2h = CDAWriterHelper.CreatePQObservation(SerologyConstants.CONST_OGTT_2_H_CODE,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                         SerologyConstants.CONST_OGT_2_HN,
                                                         SerologyConstants.CONST_MEASUREMENT_MG_DL,
                                                         SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                         SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                         pCDA);
                CDAWriterHelper.InsertPQValue(pOGTT.GlukosetoleranzOgttNach2h.Value.ToString(CDAConstants.FIXED_CULTURE), ogtt2h);
                CDAWriterHelper.AddNodeToObservation(ogtt2h, ogtt);
            }

            if (pOGTT.GlukosetoleranzHbA1c != null)
            {
                XmlElement hBa1C = CDAWriterHelper.CreatePQObservation(SerologyConstants.CONST_H_BA_1_C_CODE,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                         SerologyConstants.CONST_HBA1C_NAME,
                                                         "%",
                                                         SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                         SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                         pCDA);
                CDAWriterHelper.InsertPQValue(pOGTT.GlukosetoleranzHbA1c.Value.ToString(CDAConstants.FIXED_CULTURE), hBa1C);
                CDAWriterHelper.AddNodeToObservation(hBa1C, ogtt);
            }

            return ogtt;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer Parvovirus B19 Serologie
        /// </summary>
        /// <param name="pParvovirus"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForParvovirus(SerologieParvovirus pParvovirus, XmlDocument pCDA)
        {
            // The parvovirus entry applies null-or-empty handling to the overall result, then adds
            // the IgG and IgM sub-observations.
            XmlElement parvovirus = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_PAR_ID_CODE,
                                                                   SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                   SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                   SerologyConstants.CONST_PARVOVIRUS_B_19_SER,
                                                                   SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                   SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                   SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                   pCDA);
            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pParvovirus.ParvovirusProtokollNr,
                CDAConstants.OBSERVATION, parvovirus, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pParvovirus.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, parvovirus, SerologyConstants.CONT_STAT_CODE);

            if (pParvovirus.ParvovirusErgebnis != null &&
                !string.Empty.Equals(pParvovirus.ParvovirusErgebnis))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pParvovirus.ParvovirusErgebnis), parvovirus);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(parvovirus, pCDA);
            }

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pParvovirus.AuthorID_Root,
                pParvovirus.AuthorID_Ext,
                pParvovirus.AuthorTitle,
                pParvovirus.AuthorFirstName,
                pParvovirus.AuthorLastName,
                pParvovirus.AuthorPhone,
                pParvovirus.OrgID_Root,
                pParvovirus.OrgID_Ext,
                pParvovirus.OrgName,
                pParvovirus.OrgAddress,
                pParvovirus.OrgPostalCode,
                pParvovirus.OrgCity,
                pParvovirus.OrgPhone,
                pParvovirus.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, parvovirus);
            }

            // An IgG of null adds no node, an IgG of "" adds a node with a null flavor, and any
            // other text is translated with TranslateSerology. The text table, by contrast, shows
            // the unknown row for both null and "".
            if (pParvovirus.ParvovirusIgg != null)
            {
                XmlElement igg = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GG_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_IGG_SERO_NAME,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                     pCDA);
                if (string.Empty.Equals(pParvovirus.ParvovirusIgg))
                {
                    CDAWriterHelper.InsertNullFlavor(igg, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pParvovirus.ParvovirusIgg), igg);
                }
                CDAWriterHelper.AddNodeToObservation(igg, parvovirus);
                // Once the node exists, the comment is added in every case, including the
                // null-flavor case.
                CDAWriterHelper.AddTextNode(pParvovirus.ParvovirusKommentarIgg,
                    CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, igg, pCDA);
            }

            // IgM repeats the IgG rules: null adds nothing, "" adds a null flavor, and other text
            // is translated.
            if (pParvovirus.ParvovirusIgm != null)
            {
                XmlElement igm = CDAWriterHelper.CreateCDObservation(SerologyConstants.CONST_I_GM_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_IGM_SERO_NAME,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER,
                                                                     SerologyConstants.CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER,
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                     pCDA);
                if (string.Empty.Equals(pParvovirus.ParvovirusIgm))
                {
                    CDAWriterHelper.InsertNullFlavor(igm, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateSerology(pParvovirus.ParvovirusIgm), igm);
                }
                CDAWriterHelper.AddNodeToObservation(igm, parvovirus);
                CDAWriterHelper.AddTextNode(pParvovirus.ParvovirusKommentarIgm,
                    CDAConstants.TEXT, SerologyConstants.CONST_REFER_TYPE_OBSERVATION, igm, pCDA);
            }

            return parvovirus;
        }

        /// <summary>
        /// Fuellt die Level2-Datenstruktur fuer Triple-Diagnostik
        /// </summary>
        /// <param name="pTriple"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForTriplediagnostik(SerologieErsttrimester pTriple, XmlDocument pCDA)
        {
            // The triple diagnostics entry is a boolean observation whose value is always true.
            // The measurements are nested under it as entry relationships.
            XmlElement tripleDiagonosti = CDAWriterHelper.CreateBLObservation(SerologyConstants.CONST_TRIPLED_CODE,
                                                                              SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                              SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                              SerologyConstants.CONST_TRIPLE_DIAGNOSTIC_PERF,
                                                                              SerologyConstants.CONST_REFER_TYPE_ENTRY,
                                                                              pCDA);
            // The true value is inserted before the id and time node are added, while the other
            // entries add their value after the time node.
            var immune = true;
            CDAWriterHelper.InsertBLValue(immune, tripleDiagonosti);

            CDAWriterHelper.AddLabId(CDAWriterHelper.GetLabRoot(), pTriple.ErsttrimesterProtokollNr,
                CDAConstants.OBSERVATION, tripleDiagonosti, pCDA);

            XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pTriple.Date, pCDA);
            CDAWriterHelper.AddNodeToObservation(timeNode, tripleDiagonosti, SerologyConstants.CONT_STAT_CODE);

            XmlElement author = CDAWriterHelper.CreateAuthorNode(pTriple.AuthorID_Root,
                pTriple.AuthorID_Ext,
                pTriple.AuthorTitle,
                pTriple.AuthorFirstName,
                pTriple.AuthorLastName,
                pTriple.AuthorPhone,
                pTriple.OrgID_Root,
                pTriple.OrgID_Ext,
                pTriple.OrgName,
                pTriple.OrgAddress,
                pTriple.OrgPostalCode,
                pTriple.OrgCity,
                pTriple.OrgPhone,
                pTriple.Date,
                pCDA);
            if (author != null)
            {
                CDAWriterHelper.AddNodeToObservation(author, tripleDiagonosti);
            }

            // For the absolute values, the formatted number is handed to CreatePQObservation
            // together with the unit "U/L" (or "mm" for the Nackentransparenz value). Unlike the
            // OGTT quantities, no separate InsertPQValue call follows.
            if (pTriple.ErsttrimesterBetaHcgAbs != null)
            {
                XmlElement betaHcg = CDAWriterHelper.CreatePQObservation(SerologyConstants.CONST_BETA_HCG_CODE,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                         SerologyConstants.CONST_BETA_HCG_NAME,
                                                         "U/L",
                                                         pTriple.ErsttrimesterBetaHcgAbs.Value.ToString(CDAConstants.FIXED_CULTURE),
                                                         SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                         pCDA);
                CDAWriterHelper.AddNodeToObservation(betaHcg, tripleDiagonosti);
            }

            // MoM values are REAL observations. They are passed to InsertREALValue as the nullable
            // value itself, without the text formatting used for the absolute values.
            if (pTriple.ErsttrimesterBetaHcgMoM != null)
            {
                XmlElement hCgMoM = CDAWriterHelper.CreateREALObservation(SerologyConstants.CONST_BETA_HCG_C_MOM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        SerologyConstants.CONST_HCG_DISP_NAME,
                                                                        SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                        pCDA);
                CDAWriterHelper.InsertREALValue(pTriple.ErsttrimesterBetaHcgMoM, hCgMoM);
                CDAWriterHelper.AddNodeToObservation(hCgMoM, tripleDiagonosti);
            }

            if (pTriple.ErsttrimesterPappaAbs != null)
            {
                XmlElement pappa = CDAWriterHelper.CreatePQObservation(SerologyConstants.CONST_PAPP_A_CODE,
                                                                       SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                       SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                       SerologyConstants.CONST_PAPP_A_NAME,
                                                                       "U/L",
                                                                       pTriple.ErsttrimesterPappaAbs.Value.ToString(
                                                                           CDAConstants.FIXED_CULTURE),
                                                                       SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                       pCDA);
                CDAWriterHelper.AddNodeToObservation(pappa, tripleDiagonosti);
            }

            if (pTriple.ErsttrimesterPappaMoM != null)
            {
                XmlElement pappaMoM = CDAWriterHelper.CreateREALObservation(SerologyConstants.CONST_PAPP_A_C_MOM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        SerologyConstants.CONST_PAPP_A_M_DISP_NAME,
                                                                        SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                        pCDA);
                CDAWriterHelper.InsertREALValue(pTriple.ErsttrimesterPappaMoM, pappaMoM);
                CDAWriterHelper.AddNodeToObservation(pappaMoM, tripleDiagonosti);
            }

            if (pTriple.ErsttrimesterAfpAbs != null)
            {
                XmlElement afp = CDAWriterHelper.CreatePQObservation(SerologyConstants.CONST_AFP_CODE,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                     SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                     SerologyConstants.CONST_AFP_NAME,
                                                                     "U/L",
                                                                     pTriple.ErsttrimesterAfpAbs.Value.ToString(CDAConstants.FIXED_CULTURE),
                                                                     SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                     pCDA);
                CDAWriterHelper.AddNodeToObservation(afp, tripleDiagonosti);
            }

            if (pTriple.ErsttrimesterAfpMoM != null)
            {
                XmlElement afpMoM = CDAWriterHelper.CreateREALObservation(SerologyConstants.CONST_AFP_M_CODE,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        SerologyConstants.CONST_AFP_M_DISP_NAME,
                                                                        SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                        pCDA);
                CDAWriterHelper.InsertREALValue(pTriple.ErsttrimesterAfpMoM, afpMoM);
                CDAWriterHelper.AddNodeToObservation(afpMoM, tripleDiagonosti);
            }

            // The calculated risk is a ratio observation filled by InsertRTOValue. It is nested
            // before the Nackentransparenz values, so its position differs from the text table,
            // where it comes last.
            if (pTriple.ErsttrimesterBerechnetesRisiko != null)
            {
                XmlElement clcRsk = CDAWriterHelper.CreateRTOObservation(SerologyConstants.CONST_CLC_RSK_CODE,
                                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                         SerologyConstants.CONST_CLC_RSK_NAME,
                                                                         SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                         pCDA);
                CDAWriterHelper.InsertRTOValue(pTriple.ErsttrimesterBerechnetesRisiko, clcRsk);
                CDAWriterHelper.AddNodeToObservation(clcRsk, tripleDiagonosti);
            }

            // The Nackentransparenz value uses the "mm" unit, and its MoM value follows as a REAL
            // observation. The Nackentransparenz date has no node in the entry.
            if (pTriple.ErsttrimesterNackentransparenzAbs != null)
            {
                XmlElement nackTra = CDAWriterHelper.CreatePQObservation(SerologyConstants.CONST_NACK_TRA_CODE,
                                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                         SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                         SerologyConstants.CONST_NACK_TRA_NAME,
                                                                         "mm",
                                                                         pTriple.ErsttrimesterNackentransparenzAbs.Value.ToString(
                                                                             CDAConstants.FIXED_CULTURE),
                                                                         SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                         pCDA);
                CDAWriterHelper.AddNodeToObservation(nackTra, tripleDiagonosti);
            }

            if (pTriple.ErsttrimesterNackentransparenzMoM != null)
            {
                XmlElement nackTraMoM = CDAWriterHelper.CreateREALObservation(SerologyConstants.CONST_NACK_TRA_M_CODE,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                        SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                        SerologyConstants.CONST_NACK_TRA_M,
                                                                        SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                        pCDA);
                CDAWriterHelper.InsertREALValue(pTriple.ErsttrimesterNackentransparenzMoM, nackTraMoM);
                CDAWriterHelper.AddNodeToObservation(nackTraMoM, tripleDiagonosti);
            }

            // The remark is written only to the entry. IsNullOrEmpty leaves out both null and
            // empty remarks, and a present remark is stored untranslated as a string observation.
            if (!string.IsNullOrEmpty(pTriple.ErsttrimesterBemerkung))
            {
                XmlElement bemerkung = CDAWriterHelper.CreateSTObservation(SerologyConstants.CONST_REMARK_CODE,
                                                                          SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM,
                                                                          SerologyConstants.CONST_TYPE_BLUT_CODE_SYSTEM_NAME,
                                                                          SerologyConstants.CONST_REMARK_NAME,
                                                                          pTriple.ErsttrimesterBemerkung,
                                                                          SerologyConstants.CONST_REFER_TYPE_ENTRY_RELATIONSHIP,
                                                                          pCDA);
                CDAWriterHelper.AddNodeToObservation(bemerkung, tripleDiagonosti);
            }

            return tripleDiagonosti;
        }
        #endregion
    }
}
