/*
 * Builds the pregnancy-chart (Gravidogramm) section of a mother's-pass CDA XML document from a
 * MutterpassDocument. The section carries a human-readable level-1 part (HTML-like tables inside
 * the section's text element) and a coded level-2 part (observations, organizers and encounters).
 * InsertSectionGravidogramm is the single internal entry point. It creates the section, fills the
 * text element with tables, then appends coded entries in this order: header dates, one encounter
 * per chart entry, then an attached-images entry. Last, it attaches the finished section to the
 * body. Every node is created from the passed XmlDocument through CDAWriterHelper, and free-text
 * values are mapped to codes through CodeTranslator. Images are numbered the same way in the
 * level-1 and level-2 loops, and those numbers form the link between a table reference and its
 * image component.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Class that allows inserting of level 1 and level 2 CDAs for MutterPasses.
    /// </summary>
    internal static class GravidogrammWriter
    {
        /// <summary>
        /// Placeholder text written into level-1 table cells when a string field is null or empty.
        /// The fundus cells and the Kindslage cell use the same word as a literal instead of this
        /// constant, so changing the constant alone leaves those cells unchanged. Level-2 output
        /// never uses this text: it omits a missing value or writes a nullFlavor instead.
        /// </summary>
        private const string EMPTY_VALUE_DISPLAY = "unbekannt";

        #region Public Methods

        /// <summary>
        /// Inserts the 'Gravidogramm' level 1 CDA Into the 'pBody'
        /// </summary>
        /// <param name="pMutterpass">The MutterPass that contains the data</param>
        /// <param name="pBody">The Xml element that must contain the section.</param>
        /// <param name="pCDA">The CDA Document that must contain the section</param>
        internal static void InsertSectionGravidogramm(MutterpassDocument pMutterpass, XmlElement pBody,
                                                      XmlDocument pCDA)
        {
            // The section is written only when there is at least one chart entry or header data.
            // Without either, nothing is appended to pBody. This also means images in
            // GravidogrammImages are not written at all when the list is empty and no header
            // exists, because the image steps run only inside this block.
            if (pMutterpass.GravidogrammList.Count > 0 || pMutterpass.HasGravidogrammHeader())
            {
                // The later steps read the result as section["section"]["text"]. So the element
                // returned here must wrap a section element that already contains a text child.
                // The level-1 tables are appended there, and the level-2 entries are attached to
                // the same section through AddNodeToSection.
                XmlElement section = CDAWriterHelper.CreateSection(
                    "PRGGRA",
                    "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "DocumentSection",
                    "Gravidogramm",
                    "Gravidogramm",
                    pCDA);

                // Level-1 content goes first because it fills the text element created above,
                // which is expected to come before the coded entries. The level-2 steps that
                // follow add entries only, so they never touch the tables written here.
                InsertLevel1CDAForGravidogramm(pMutterpass, section, pCDA);

                // Header dates become their own coded observations directly under the section,
                // ahead of the per-entry encounters. This mirrors the level-1 order, where the
                // header-date table is written before the entries table.
                InsertLevel2CDAForGravidogrammHeader(pMutterpass, section, pCDA);

                // Walks the same list, in the same order, as the level-1 entries table. So the
                // n-th table row and the n-th encounter describe the same chart entry.
                foreach (Gravidogramm entry in pMutterpass.GravidogrammList)
                {
                    // CreateLevel2CDAForGravidogramm returns a complete encounter element, with
                    // its organizer and every observation already attached. It is handed to
                    // AddNodeToSection unchanged, so nothing is added to it after this point.
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForGravidogramm(entry, pCDA), section);
                }

                // Runs whatever the image count is. With an empty GravidogrammImages, the loop
                // inside adds no image components, but the attached-graphs entry itself is still
                // added to the section. The level-1 image table, by contrast, is written only when
                // images exist.
                InsertGravidogrammImagesLvl2(pMutterpass, section, pCDA);

                // The section is attached to the body only after it is fully built. All its nodes
                // were created by pCDA. XmlNode.AppendChild throws when a node belongs to a
                // different document, so pBody must come from the same pCDA.
                pBody.AppendChild(section);
            }
        }

        #endregion

        #region L1 & L2 Insertion

        /// <summary>
        /// Inserts the level 1 cda segment for the 'Gravidogramm'.
        /// </summary>
        /// <param name="pMutterpass">The MutterPass Document that contains the data.</param>
        /// <param name="pSection">The XmlElement that describes the Section.</param>
        /// <param name="pCDA">The CDA Document that will contain the segment.</param>
        private static void InsertLevel1CDAForGravidogramm(MutterpassDocument pMutterpass, XmlElement pSection,
                                                           XmlDocument pCDA)
        {
            // The XmlElement string indexer returns the first child element with that name, or
            // null. A missing section or text child therefore only fails, with a
            // NullReferenceException, once a table is appended to it. If neither the header nor
            // any entries nor images exist, nothing is appended and no error arises.
            XmlElement text = pSection["section"]["text"];
            // These variables are shared by the header table and the entries table below. Each
            // block assigns them a fresh element before use, so nothing carries over from one
            // table to the next.
            XmlElement table;
            XmlElement row;

            // The header table has exactly two rows, labels then values. It is written only when
            // the pass reports header data, independently of whether any chart entries exist.
            if (pMutterpass.HasGravidogrammHeader())
            {
                table = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
                row = CDAWriterHelper.CreateTableRow(pCDA);
                // Each of the four dates contributes a label column only when it has a value. The
                // value row below tests the same four properties in the same order, which keeps
                // labels and values aligned. For example, if only the Anti-D and clinic dates are
                // set, both rows get two cells in that order. Adding a date means changing both
                // rows together.
                if (pMutterpass.GravidogrammHeaderZweiterAkSuchtest.HasValue)
                {
                    row.AppendChild(
                        CDAWriterHelper.CreateTableHeader("Zweiter Ak-Suchtest am", pCDA));
                }
                if (pMutterpass.HeaderAntiDProphylaxe.HasValue)
                {
                    row.AppendChild(
                        CDAWriterHelper.CreateTableHeader("Anti-D-Prophylaxe am", pCDA));
                }
                if (pMutterpass.GravidogrammHeaderUntersuchungHepatitisB.HasValue)
                {
                    row.AppendChild(
                        CDAWriterHelper.CreateTableHeader("Untersuchung auf Hepatitis B am", pCDA));
                }
                if (pMutterpass.GravidogrammHeaderInDerKlinikVorgestellt.HasValue)
                {
                    row.AppendChild(
                        CDAWriterHelper.CreateTableHeader("Entbindungsklinik vorgestellt am", pCDA));
                }
                // The label row is complete here. The value row built next must produce the same
                // number of cells, in the same order, so each date sits under its own label.
                tableBody.AppendChild(row);

                // Values are formatted as two-digit day, two-digit month and four-digit year. In a
                // .NET custom date format the dot is copied literally, so the separator does not
                // depend on the current culture. Level 2 writes the same dates through
                // InsertTSValue instead of this text form.
                row = CDAWriterHelper.CreateTableRow(pCDA);
                if (pMutterpass.GravidogrammHeaderZweiterAkSuchtest.HasValue)
                {
                    row.AppendChild(
                        CDAWriterHelper.CreateTableCell(
                            pMutterpass.GravidogrammHeaderZweiterAkSuchtest.Value.ToString("dd.MM.yyyy"), pCDA));
                }
                if (pMutterpass.HeaderAntiDProphylaxe.HasValue)
                {
                    row.AppendChild(
                        CDAWriterHelper.CreateTableCell(pMutterpass.HeaderAntiDProphylaxe.Value.ToString("dd.MM.yyyy"),
                                                        pCDA));
                }
                if (pMutterpass.GravidogrammHeaderUntersuchungHepatitisB.HasValue)
                {
                    row.AppendChild(
                        CDAWriterHelper.CreateTableCell(
                            pMutterpass.GravidogrammHeaderUntersuchungHepatitisB.Value.ToString("dd.MM.yyyy"), pCDA));
                }
                if (pMutterpass.GravidogrammHeaderInDerKlinikVorgestellt.HasValue)
                {
                    row.AppendChild(
                        CDAWriterHelper.CreateTableCell(
                            pMutterpass.GravidogrammHeaderInDerKlinikVorgestellt.Value.ToString("dd.MM.yyyy"), pCDA));
                }
                tableBody.AppendChild(row);

                // The body is added to the table only after both rows are complete, and the table
                // goes into the section text last. Each table appended here becomes a separate
                // sibling inside the text element.
                table.AppendChild(tableBody);
                text.AppendChild(table);
            }

            // The entries table has one header row of 30 columns, then one row per chart entry.
            // Each entry row must append exactly 30 cells in the same order as the labels. Adding,
            // removing or moving a column requires the same change in both the label row and the
            // per-entry loop; otherwise values shift under the wrong labels.
            if (pMutterpass.GravidogrammList.Count > 0)
            {
                table = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);

                row = CDAWriterHelper.CreateTableRow(pCDA);
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Datum", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Schwangerschaftswoche (In Tagen)", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("SSW ggf. Korr. (In Tagen)", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Fundusstand (cm)", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Fundusstand(Bezugspunkt)", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Fundusstand(Querfinger)", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Kindslage", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Herztoene", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Kindsbewegung", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Oedeme", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Varikosis", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Gewicht [kg] (der Mutter)", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("RR syst.", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("RR diast.", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Hb (Ery)", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Sediment_Eiweiß", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Sediment_Zucker", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Sediment_Nitrit", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Sediment_Blut", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Sediment_Leukozyten", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("vaginale Untersuchung Beschreibung", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("vaginale Untersuchung_Cervix Laenge [cm]", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("vaginale Untersuchung_Stellung", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("vaginale Untersuchung_Cervix Konsistenz", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("vaginale Untersuchung_vaginaler PH", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("MMU_MM_qualitativ", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("MMU_MM_quantitativ [cm]", pCDA));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Risikonummern nach Katalog B", pCDA));
                // The two comment columns correspond to the free texts that level 2 attaches to
                // risk codes 27 and 52. In the row loop they are filled from the
                // BehandlungAllgemeinerkrankungenArt and AndereBesonderheitenArt properties.
                row.AppendChild(
                    CDAWriterHelper.CreateTableHeader("Kommentar Zu Nr. 27 des Risikokatalogs B)", pCDA));
                row.AppendChild(
                    CDAWriterHelper.CreateTableHeader("Kommentar Zu Nr. 52 des Risikokatalogs B)", pCDA));
                tableBody.AppendChild(row);

                // One row per entry, in list order, matching the order of the level-2 encounters.
                // Value types such as dates, numbers and booleans go to CreateTableCell overloads,
                // which decide how a missing value is shown. Only string fields are mapped to the
                // placeholder here.
                foreach (Gravidogramm entry in pMutterpass.GravidogrammList)
                {
                    row = CDAWriterHelper.CreateTableRow(pCDA);
                    // The first three cells are the date, the gestational age in days and the
                    // corrected age. The corrected value comes from
                    // GetGravidogrammSswCorrectedCdaValue, the same helper level 2 uses for its
                    // corrected-days observation, so table and coded entry show the same number.
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.Date, pCDA));
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammSsw, pCDA));
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GetGravidogrammSswCorrectedCdaValue(), pCDA));
                    // Exactly three fundus cells are always written. The InCm flag chooses which
                    // of them holds data, and the rest get the placeholder. For example, with the
                    // flag false and both reference point and finger breadths set, the cells read
                    // unbekannt, the reference point, then the finger count. This keeps the row at
                    // 30 cells either way.
                    if (entry.GravidogrammFundusstandInCm)
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammFundusstandCm, pCDA));
                        row.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", pCDA));
                        row.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", pCDA));
                        row.AppendChild(
                            CDAWriterHelper.CreateTableCell(entry.GravidogrammFundusstandBP, pCDA));
                        row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammFundusstandQF, pCDA));
                    }
                    // In the table, null and empty both show the placeholder. Level 2 treats them
                    // differently: null writes no Kindslage observation, while an empty string
                    // writes an observation with a nullFlavor. A maintainer changing the
                    // empty-string convention must keep both paths in mind.
                    if ((entry.GravidogrammKindslage != null) &&
                        (!String.Empty.Equals(entry.GravidogrammKindslage)))
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammKindslage, pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", pCDA));
                    }
                    // Nullable booleans and numbers are passed through unchanged. Herztoene,
                    // Kindsbewegung, Oedeme and Varikosis have no placeholder branch, so their
                    // missing-value text comes from the CreateTableCell overloads.
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammHerztoene, pCDA));
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammKindsbewegung, pCDA));
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammOedeme, pCDA));
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammVarikosis, pCDA));
                    // Weight, both blood pressure values and Hb are also passed through raw. Their
                    // level-2 counterparts are formatted with the fixed culture from CDAConstants,
                    // whereas here the formatting is left to the cell helper.
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammGewicht, pCDA));
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammBlutdruckSystolisch, pCDA));
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammBlutdruckDiastolisch, pCDA));
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammHbEry, pCDA));

                    // The urine sediment strings use the null-or-empty test to choose between the
                    // recorded value and the placeholder. The table shows the raw stored string,
                    // whereas level 2 first runs the same value through a CodeTranslator mapping.
                    if ((entry.GravidogrammEiweiss != null) &&
                        (!String.Empty.Equals(entry.GravidogrammEiweiss)))
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammEiweiss, pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(EMPTY_VALUE_DISPLAY, pCDA));
                    }
                    if ((entry.GravidogrammZucker != null) &&
                        (!String.Empty.Equals(entry.GravidogrammZucker)))
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammZucker, pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(EMPTY_VALUE_DISPLAY, pCDA));
                    }
                    // String.IsNullOrEmpty gives the same outcome as the two-part tests in the
                    // neighbouring branches. In this table Nitrit therefore behaves like the other
                    // sediment values; only in level 2 does an empty Nitrit differ from them.
                    if (!String.IsNullOrEmpty(entry.GravidogrammNitrit))
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammNitrit, pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(EMPTY_VALUE_DISPLAY, pCDA));
                    }
                    if ((entry.GravidogrammBlut != null) &&
                        (!String.Empty.Equals(entry.GravidogrammBlut)))
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammBlut, pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(EMPTY_VALUE_DISPLAY, pCDA));
                    }
                    if ((entry.GravidogrammLeukozyten != null) &&
                        (!String.Empty.Equals(entry.GravidogrammLeukozyten)))
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammLeukozyten, pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(EMPTY_VALUE_DISPLAY, pCDA));
                    }
                    // The vaginal examination description follows the same null-or-empty rule.
                    // Cervix length, right after it, is numeric and has no placeholder branch.
                    if ((entry.GravidogrammBeschreibungVaginaleUntersuchung != null) &&
                        (!String.Empty.Equals(entry.GravidogrammBeschreibungVaginaleUntersuchung)))
                    {
                        row.AppendChild(
                            CDAWriterHelper.CreateTableCell(entry.GravidogrammBeschreibungVaginaleUntersuchung, pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(EMPTY_VALUE_DISPLAY, pCDA));
                    }
                    // Cervix length, vaginal pH and the quantitative MMU value are numeric and go
                    // to the cell helper unchanged. The string fields between them each get their
                    // own placeholder branch.
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammCervixLaenge, pCDA));
                    if ((entry.GravidogrammStellung != null) &&
                        (!String.Empty.Equals(entry.GravidogrammStellung)))
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammStellung, pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(EMPTY_VALUE_DISPLAY, pCDA));
                    }
                    if ((entry.GravidogrammCervixKonsistenz != null) &&
                        (!String.Empty.Equals(entry.GravidogrammCervixKonsistenz)))
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammCervixKonsistenz, pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(EMPTY_VALUE_DISPLAY, pCDA));
                    }
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammVaginalerPh, pCDA));
                    // The qualitative MMU value shows the raw stored string or the placeholder.
                    // Level 2 maps it with TranslateMouthOfUterusValues and writes a nullFlavor
                    // for an empty string.
                    if ((entry.GravidogrammMuttermundQualtitativ != null) &&
                        (!String.Empty.Equals(entry.GravidogrammMuttermundQualtitativ)))
                    {
                        row.AppendChild(
                            CDAWriterHelper.CreateTableCell(entry.GravidogrammMuttermundQualtitativ, pCDA));
                    }
                    else
                    {
                        row.AppendChild(CDAWriterHelper.CreateTableCell(EMPTY_VALUE_DISPLAY, pCDA));
                    }
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammMuttermundQuantitativ, pCDA));
                    // The Risikonummern column takes the entry's own Risikonummern property as
                    // stored. Level 2 does not read that property; it derives the catalogue codes
                    // from the individual boolean risk flags. Nothing here keeps the two
                    // consistent with each other.
                    row.AppendChild(CDAWriterHelper.CreateTableCell(entry.GravidogrammRisikonummern, pCDA));
                    // Cells 29 and 30 carry the free texts shown under the two comment headers.
                    // Level 2 writes these same texts only when the matching risk flag is true,
                    // whereas the table shows them regardless of the flag.
                    row.AppendChild(
                        CDAWriterHelper.CreateTableCell(entry.GravidogrammBehandlungAllgemeinerkrankungenArt, pCDA));
                    row.AppendChild(
                        CDAWriterHelper.CreateTableCell(entry.GravidogrammAndereBesonderheitenArt, pCDA));
                    tableBody.AppendChild(row);
                }

                if (pMutterpass.GravidogrammList.Count > 0)
                {
                    table.AppendChild(tableBody);
                    text.AppendChild(table);
                }
            }

            // The image table is added after the data tables, so it appears last in the section
            // text. Level 1 writes it only when images exist, which differs from the unconditional
            // level-2 image step.
            if (pMutterpass.GravidogrammImages.Count > 0)
            {
                CreateGravidogrammImagesLvl1(pMutterpass, pSection, pCDA);
            }
        }

        /// <summary>
        /// Inserts the level 2 cda segments for the 'Gravidogramm'
        /// </summary>
        /// <param name="pMutterpass">The MutterPass Document that contains the data.</param>
        /// <param name="pSection">The XmlElement that describes the Section.</param>
        /// <param name="pCDA">The CDA Document that will contain the segment.</param>
        private static void InsertLevel2CDAForGravidogrammHeader(MutterpassDocument pMutterpass, XmlElement pSection,
                                                                 XmlDocument pCDA)
        {
            // The same four header dates become TS observations, in the same order as the level-1
            // columns, and each is skipped when it has no value. All four share one observation
            // code system and the "entry" element name, because they are added directly to the
            // section rather than nested in an encounter.
            if (pMutterpass.GravidogrammHeaderZweiterAkSuchtest.HasValue)
            {
                XmlElement observation = CDAWriterHelper.CreateTSObservation("2NDABD",
                                                                             "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                             "ObservationCodeMP",
                                                                             "Zweiter Ak-Suchtest am",
                                                                             "entry", pCDA);
                // The nullable is unwrapped only inside its HasValue branch, so an unset date
                // never reaches InsertTSValue. The observation is attached to the section
                // immediately afterwards.
                CDAWriterHelper.InsertTSValue(pMutterpass.GravidogrammHeaderZweiterAkSuchtest.Value, observation);
                CDAWriterHelper.AddNodeToSection(observation, pSection);
            }
            // The Anti-D date is read from HeaderAntiDProphylaxe, the same property that drives
            // the second level-1 column. The other three dates come from GravidogrammHeader
            // properties.
            if (pMutterpass.HeaderAntiDProphylaxe.HasValue)
            {
                XmlElement observation = CDAWriterHelper.CreateTSObservation("DTSRHE",
                                                                             "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                             "ObservationCodeMP",
                                                                             "Anti-D-Prophylaxe am",
                                                                             "entry", pCDA);
                CDAWriterHelper.InsertTSValue(pMutterpass.HeaderAntiDProphylaxe.Value, observation);
                CDAWriterHelper.AddNodeToSection(observation, pSection);
            }
            if (pMutterpass.GravidogrammHeaderUntersuchungHepatitisB.HasValue)
            {
                XmlElement observation =
                    CDAWriterHelper.CreateTSObservation("HEPBON",
                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                        "ObservationCodeMP",
                                                        "Untersuchung auf Hepatitis B am",
                                                        "entry",
                                                        pCDA);
                CDAWriterHelper.InsertTSValue(pMutterpass.GravidogrammHeaderUntersuchungHepatitisB.Value, observation);
                CDAWriterHelper.AddNodeToSection(observation, pSection);
            }
            if (pMutterpass.GravidogrammHeaderInDerKlinikVorgestellt.HasValue)
            {
                XmlElement observation =
                    CDAWriterHelper.CreateTSObservation("HSDLYN",
                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                        "ObservationCodeMP",
                                                        "Entbindungsklinik vorgestellt am",
                                                        "entry",
                                                        pCDA);
                CDAWriterHelper.InsertTSValue(pMutterpass.GravidogrammHeaderInDerKlinikVorgestellt.Value, observation);
                CDAWriterHelper.AddNodeToSection(observation, pSection);
            }
        }

        /// <summary>
        /// Creates the level 2 cda segments used by the level 1 'Gravidogramm' entries.
        /// </summary>
        /// <param name="pGravidogrammEntry">The data object.</param>
        /// <param name="pCDA">The CDA Document that will contain the segment.</param>
        /// <returns>The XmlElement that represents the segment.</returns>
        private static XmlElement CreateLevel2CDAForGravidogramm(Gravidogramm pGravidogrammEntry, XmlDocument pCDA)
        {
            // Each chart entry becomes one ambulatory encounter. Its time value is the entry date
            // converted by ToDateString. All observations for the entry are collected in the
            // organizer created next, which is attached to this encounter only at the very end.
            XmlElement encounter = CDAWriterHelper.CreateEncounter("AMB",
                                                                   "2.16.840.1.113883.5.4",
                                                                   "ActEncounterCode",
                                                                   "ambulanter Arztbesuch",
                                                                   CDAWriterHelper.ToDateString(pGravidogrammEntry.Date),
                                                                   pCDA);
            // This organizer groups every observation of one chart entry. Its element name is
            // "entryRelationship" because it sits under the encounter; the organizers nested
            // inside it use "component" instead.
            XmlElement organizer = CDAWriterHelper.CreateOrganizer("MOTEXM",
                                                                   "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                   "OrganizerCodeMP",
                                                                   "Gravidogramm-Eintrag",
                                                                   String.Empty,
                                                                   "entryRelationship", pCDA);
            // Builds an author block from the entry's own author and organisation fields, dated
            // with the entry date. Because of that, each encounter can name a different author. A
            // null result is allowed and simply leaves the organizer without an author.
            XmlElement authorNode = CDAWriterHelper.CreateAuthorNode(pGravidogrammEntry.AuthorID_Root,
                                                                     pGravidogrammEntry.AuthorID_Ext,
                                                                     pGravidogrammEntry.AuthorTitle,
                                                                     pGravidogrammEntry.AuthorFirstName,
                                                                     pGravidogrammEntry.AuthorLastName,
                                                                     pGravidogrammEntry.AuthorPhone,
                                                                     pGravidogrammEntry.OrgID_Root,
                                                                     pGravidogrammEntry.OrgID_Ext,
                                                                     pGravidogrammEntry.OrgName,
                                                                     pGravidogrammEntry.OrgAddress,
                                                                     pGravidogrammEntry.OrgPostalCode,
                                                                     pGravidogrammEntry.OrgCity,
                                                                     pGravidogrammEntry.OrgPhone, pGravidogrammEntry.Date,
                                                                     pCDA);
            if (authorNode != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(authorNode, organizer);
            }

            // This variable is reused for every PQ observation in this method. Each branch assigns
            // it before use, so a value never carries over between branches.
            XmlElement observation;

            // pq
            if (pGravidogrammEntry.GravidogrammSsw.HasValue)
            {
                // Gestational age in days, with unit "d", written only when the value exists. The
                // number is formatted with CDAConstants.FIXED_CULTURE, so the decimal separator
                // does not follow the current thread culture.
                observation = CDAWriterHelper.CreatePQObservation("GRAVDD",
                                                                  "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                  "ObservationCodeMP",
                                                                  "SSW in Tagen (laut Formel)",
                                                                  "d",
                                                                  "component",
                                                                  pCDA);
                CDAWriterHelper.InsertPQValue(
                    pGravidogrammEntry.GravidogrammSsw.Value.ToString(CDAConstants.FIXED_CULTURE), observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            // Either part of the corrected age is enough to write the observation. The combined
            // day value comes from GetGravidogrammSswCorrectedCdaValue and is read through .Value,
            // so that helper must return a value whenever weeks or days is set; otherwise this
            // line throws.
            if (pGravidogrammEntry.GravidogrammSswCorrectedWeeks.HasValue ||
                pGravidogrammEntry.GravidogrammSswCorrectedDays.HasValue)
            {
                observation = CDAWriterHelper.CreatePQObservation("GRVWDD",
                                                                  "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                  "ObservationCodeMP",
                                                                  "SS-Tage ggf. Korrigiert",
                                                                  "d",
                                                                  "component",
                                                                  pCDA);
                CDAWriterHelper.InsertPQValue(
                    pGravidogrammEntry.GetGravidogrammSswCorrectedCdaValue().Value.ToString(
                        CDAConstants.FIXED_CULTURE), observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            // mutually exclusive fundus height: either height in cm resp. reference point and steps from fundus to reference point
            if (pGravidogrammEntry.GravidogrammFundusstandInCm)
            {
                // In the centimetre branch only the centimetre measurement is written. If the flag
                // is true but no centimetre value exists, no fundus observation is written at all,
                // even when reference point or finger breadths are stored.
                if (pGravidogrammEntry.GravidogrammFundusstandCm.HasValue)
                {
                    observation = CDAWriterHelper.CreatePQObservation("FUPSFT",
                                                                      "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                      "ObservationCodeMP",
                                                                      "Fundusstand Symph.-Fundusabstand_m[cm]",
                                                                      "cm",
                                                                      "component",
                                                                      pCDA);
                    CDAWriterHelper.InsertPQValue(
                        pGravidogrammEntry.GravidogrammFundusstandCm.Value.ToString(CDAConstants.FIXED_CULTURE),
                        observation);
                    CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
                }
            }
            else
            {
                // In the finger-breadth branch a nested fundus organizer is created only when the
                // finger count exists. A reference point alone, without a finger count, writes
                // nothing at level 2, although level 1 still shows it in the table.
                if (pGravidogrammEntry.GravidogrammFundusstandQF.HasValue)
                {
                    XmlElement organizerFundusstand =
                        CDAWriterHelper.CreateOrganizer("FNDHGT",
                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                        "OrganizerCodeMP",
                                                        "Fundusstand",
                                                        "component",
                                                        pCDA);
                    XmlElement component;
                    // The reference point is optional inside the fundus organizer. It is written
                    // as a coded value after mapping the stored text with
                    // TranslateFundStandValues, using the value set given here.
                    if (!String.IsNullOrEmpty(pGravidogrammEntry.GravidogrammFundusstandBP))
                    {
                        component = CDAWriterHelper.CreateCDObservation(
                            "FNDRPT",
                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                            "ObservationCodeMP",
                            "Fundusstand(Bezugspunkt)",
                            "2.16.840.1.113883.3.37.1.9.11.42",
                            "ObservationCodeMP",
                            "component",
                            pCDA);
                        CDAWriterHelper.InsertCDValue(
                            CodeTranslator.TranslateFundStandValues(pGravidogrammEntry.GravidogrammFundusstandBP),
                            component);
                        CDAWriterHelper.AddNodeToOrganizer(component, organizerFundusstand);
                    }
                    if (pGravidogrammEntry.GravidogrammFundusstandQF.HasValue)
                    {
                        component = CDAWriterHelper.CreateINTObservation(
                            "FNDVAL",
                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                            "ObservationCodeMP",
                            "Fundusstand(Querfinger)",
                            "component",
                            pCDA);
                        // The explicit int cast drops any fractional part if the stored type has
                        // one; for example, 2.7 would become 2. Level 1 passes the uncast value to
                        // the cell helper, so the two outputs can differ for fractional input.
                        CDAWriterHelper.InsertINTValue((int)pGravidogrammEntry.GravidogrammFundusstandQF.Value, component);
                        CDAWriterHelper.AddNodeToOrganizer(component, organizerFundusstand);
                    }
                    // The fundus organizer joins the entry organizer only after its children are
                    // added. This happens only inside the finger-count branch, so an empty fundus
                    // organizer is never attached.
                    CDAWriterHelper.AddNodeToOrganizer(organizerFundusstand, organizer);
                }
            }
            // cd
            if (pGravidogrammEntry.GravidogrammKindslage != null)
            {
                // The fetal lie uses three states: null writes no observation, an empty string
                // writes an observation with a nullFlavor, and any other text is mapped with
                // TranslateFetalLie. Level 1 shows the placeholder for both null and empty.
                XmlElement component = CDAWriterHelper.CreateCDObservation("CHDLIE",
                                                                           "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                           "ObservationCodeMP",
                                                                           "Kindslage",
                                                                           "2.16.840.1.113883.3.37.1.9.11.26.1",
                                                                           "ObsValueLiePresent",
                                                                           "component", pCDA);
                if (String.Empty.Equals(pGravidogrammEntry.GravidogrammKindslage))
                {
                    CDAWriterHelper.InsertNullFlavor(component, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(
                        CodeTranslator.TranslateFetalLie(pGravidogrammEntry.GravidogrammKindslage), component);
                }
                CDAWriterHelper.AddNodeToOrganizer(component, organizer);
            }
            // bl
            if (pGravidogrammEntry.GravidogrammHerztoene.HasValue)
            {
                // Boolean observations are written whenever the nullable has a value, so false is
                // recorded as an explicit false. Only null omits the observation. This differs
                // from the risk flags further down, where false is omitted just like null.
                XmlElement component = CDAWriterHelper.CreateBLObservation("CHDHSN",
                                                                           "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                           "ObservationCodeMP",
                                                                           "Herztoene",
                                                                           "component", pCDA);
                CDAWriterHelper.InsertBLValue(pGravidogrammEntry.GravidogrammHerztoene.Value, component);
                CDAWriterHelper.AddNodeToOrganizer(component, organizer);
            }
            if (pGravidogrammEntry.GravidogrammKindsbewegung.HasValue)
            {
                XmlElement component = CDAWriterHelper.CreateBLObservation("CHDMVM",
                                                                           "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                           "ObservationCodeMP",
                                                                           "Kindsbewegung",
                                                                           "component", pCDA);
                CDAWriterHelper.InsertBLValue(pGravidogrammEntry.GravidogrammKindsbewegung.Value, component);
                CDAWriterHelper.AddNodeToOrganizer(component, organizer);
            }
            if (pGravidogrammEntry.GravidogrammOedeme.HasValue)
            {
                XmlElement component = CDAWriterHelper.CreateBLObservation("EDEMAS",
                                                                           "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                           "ObservationCodeMP",
                                                                           "Oedeme",
                                                                           "component", pCDA);
                CDAWriterHelper.InsertBLValue(pGravidogrammEntry.GravidogrammOedeme.Value, component);
                CDAWriterHelper.AddNodeToOrganizer(component, organizer);
            }
            if (pGravidogrammEntry.GravidogrammVarikosis.HasValue)
            {
                XmlElement component = CDAWriterHelper.CreateBLObservation("VARIKOS",
                                                                           "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                           "ObservationCodeMP",
                                                                           "Varikosis",
                                                                           "component", pCDA);
                CDAWriterHelper.InsertBLValue(pGravidogrammEntry.GravidogrammVarikosis.Value, component);
                CDAWriterHelper.AddNodeToOrganizer(component, organizer);
            }
            // pq
            if (pGravidogrammEntry.GravidogrammGewicht.HasValue)
            {
                // Body weight is the one observation here coded in the LOINC code system rather
                // than the pass-specific one. It has unit kg and uses fixed-culture formatting.
                observation = CDAWriterHelper.CreatePQObservation("3137-7",
                                                                  "2.16.840.1.113883.6.1",
                                                                  "LOINC",
                                                                  "Koerpergewicht",
                                                                  "kg",
                                                                  "component", pCDA);
                CDAWriterHelper.InsertPQValue(
                    pGravidogrammEntry.GravidogrammGewicht.Value.ToString(CDAConstants.FIXED_CULTURE), observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            if (pGravidogrammEntry.GravidogrammBlutdruckSystolisch.HasValue ||
                pGravidogrammEntry.GravidogrammBlutdruckDiastolisch.HasValue)
            {
                // The blood pressure organizer is added when at least one side is present. Inside
                // it, each side is written only if it has a value, so the organizer is never
                // empty.
                CDAWriterHelper.AddNodeToOrganizer(CreateLevel2CDAForBloodPressure(pGravidogrammEntry, pCDA), organizer);
            }
            if (pGravidogrammEntry.GravidogrammHbEry.HasValue)
            {
                // Hb (Ery) is written in g/dl with fixed-culture formatting, directly under the
                // entry organizer rather than in a nested group.
                observation = CDAWriterHelper.CreatePQObservation("HGLERY",
                                                                  "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                  "ObservationCodeMP",
                                                                  "Hb (Ery) [g/dl]",
                                                                  "g/dl",
                                                                  "component", pCDA);
                CDAWriterHelper.InsertPQValue(
                    pGravidogrammEntry.GravidogrammHbEry.Value.ToString(CDAConstants.FIXED_CULTURE), observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            // The sediment organizer is triggered by any of the five values being non-null, so
            // empty strings count as present. Inside, an empty Nitrit adds nothing while the other
            // four empty values add a nullFlavor. For example, Nitrit set to an empty string with
            // the other four null yields an organizer with no observations.
            if (pGravidogrammEntry.GravidogrammEiweiss != null ||
                pGravidogrammEntry.GravidogrammZucker != null ||
                pGravidogrammEntry.GravidogrammNitrit != null ||
                pGravidogrammEntry.GravidogrammBlut != null ||
                pGravidogrammEntry.GravidogrammLeukozyten != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(CreateLevel2CDAForSediment(pGravidogrammEntry, pCDA), organizer);
            }
            // Any of the five vaginal-examination values triggers the organizer. String fields
            // count when non-null, even if empty, and numeric fields count when they have a value.
            if (pGravidogrammEntry.GravidogrammBeschreibungVaginaleUntersuchung != null ||
                pGravidogrammEntry.GravidogrammCervixLaenge.HasValue ||
                pGravidogrammEntry.GravidogrammStellung != null ||
                pGravidogrammEntry.GravidogrammCervixKonsistenz != null ||
                pGravidogrammEntry.GravidogrammVaginalerPh.HasValue)
            {
                CDAWriterHelper.AddNodeToOrganizer(CreateLevel2CDAForVaginaExamination(pGravidogrammEntry, pCDA),
                                                   organizer);
            }
            // The cervix organizer is triggered by the qualitative value being non-null, including
            // an empty string, or by the quantitative value being present.
            if (pGravidogrammEntry.GravidogrammMuttermundQualtitativ != null ||
                pGravidogrammEntry.GravidogrammMuttermundQuantitativ.HasValue)
            {
                CDAWriterHelper.AddNodeToOrganizer(CreateLevel2CDAForCervix(pGravidogrammEntry, pCDA), organizer);
            }
            // bl, cd_mp
            if (pGravidogrammEntry.GravidogrammBehandlungAllgemeinerkrankungen.HasValue)
            {
                // Catalogue B risk entries follow one pattern, each written only when the flag has
                // a value and that value is true; null and false both omit it. All of them share
                // one observation code and value set, and only the literal code string differs,
                // counting up from 27 to 52 in the order of the checks.
                if (pGravidogrammEntry.GravidogrammBehandlungAllgemeinerkrankungen.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummern nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    // Code 27 is the first of two catalogue codes that carry extra free text. The
                    // text comes from BehandlungAllgemeinerkrankungenArt and is attached as a text
                    // node inside the observation. It is the same text level 1 shows in the
                    // comment column for number 27.
                    CDAWriterHelper.InsertCDValue("RCN-FR-00027", component);
                    CDAWriterHelper.AddTextNode(pGravidogrammEntry.GravidogrammBehandlungAllgemeinerkrankungenArt,
                                                "text", "observation", component,
                                                pCDA);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammDauermedikation.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammDauermedikation.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    // Code 28 and most of the following codes carry only the coded value, with no
                    // text node. Their meaning beyond the property names that drive them is not
                    // expressed here.
                    CDAWriterHelper.InsertCDValue("RCN-FR-00028", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammAbusus.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammAbusus.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00029", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammBesonderePsychologischeBelastung.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammBesonderePsychologischeBelastung.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00030", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammBesondereSozialeBelastung.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammBesondereSozialeBelastung.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00031", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammBlutungVor28Ssw.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammBlutungVor28Ssw.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    // Bleeding before and after the 28th week are separate flags and separate
                    // codes, 32 and 33. Both can be written for the same entry.
                    CDAWriterHelper.InsertCDValue("RCN-FR-00032", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammBlutungNach28Ssw.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammBlutungNach28Ssw.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00033", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammPlacentePraevia.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammPlacentePraevia.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00034", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammMehrlingsSchwangerschaft.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammMehrlingsSchwangerschaft.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00035", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammHydramnion.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammHydramnion.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00036", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammOligohydramnie.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammOligohydramnie.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00037", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammTerminunklarheit.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammTerminunklarheit.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00038", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammPlacentaInsuffizenz.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammPlacentaInsuffizenz.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00039", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammIsthmozervikaleInsuffizenz.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammIsthmozervikaleInsuffizenz.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00040", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammVorzeitigeWehentaetigkeit.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammVorzeitigeWehentaetigkeit.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00041", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammAnaemie.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammAnaemie.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00042", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammHarnwegsinfektion.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammHarnwegsinfektion.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00043", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammIndirekterCoombstest.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammIndirekterCoombstest.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00044", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammRisikoAusAnderenSerologischenBefunden.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammRisikoAusAnderenSerologischenBefunden.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00045", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammHypertonie.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammHypertonie.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00046", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammEiweissauscheidung.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammEiweissauscheidung.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00047", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammMittelgradigeOedeme.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammMittelgradigeOedeme.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00048", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammHypotonie.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammHypotonie.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00049", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammGestationsdiabetes.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammGestationsdiabetes.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00050", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammEinstellungsanomalie.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammEinstellungsanomalie.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    CDAWriterHelper.InsertCDValue("RCN-FR-00051", component);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            if (pGravidogrammEntry.GravidogrammAndereBesonderheiten.HasValue)
            {
                if (pGravidogrammEntry.GravidogrammAndereBesonderheiten.Value)
                {
                    XmlElement component =
                        CDAWriterHelper.CreateCDObservation("RSKNRB",
                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            "ObservationCodeMP",
                                                            "Risikonummer nach Katalog B",
                                                            "2.16.840.1.113883.3.37.1.9.11.37.1",
                                                            "ObsValuePregnFindingSpec",
                                                            "component",
                                                            pCDA);
                    // Code 52 is the other catalogue code with a free-text node, taken from
                    // AndereBesonderheitenArt and matching the level-1 comment column for number
                    // 52. New catalogue entries need their own block, with their literal code kept
                    // in sequence.
                    CDAWriterHelper.InsertCDValue("RCN-FR-00052", component);
                    CDAWriterHelper.AddTextNode(pGravidogrammEntry.GravidogrammAndereBesonderheitenArt,
                                                "text", "observation", component,
                                                pCDA);
                    CDAWriterHelper.AddNodeToOrganizer(component, organizer);
                }
            }
            // st
            XmlElement de =
                CDAWriterHelper.CreateSTObservation("OTHOPS",
                                                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                    "ObservationCodeMP",
                                                    "Sonstiges/Therapie/Maßnahmen",
                                                    pGravidogrammEntry.GravidogrammSonstigesTherapieMassnahmen != null
                                                        ? pGravidogrammEntry.GravidogrammSonstigesTherapieMassnahmen
                                                        : String.Empty,
                                                    "component", pCDA);
            // The free-text "Sonstiges" observation is added unconditionally, with a null value
            // replaced by an empty string. So every encounter organizer has at least this one
            // component, even for an entry with no other data.
            CDAWriterHelper.AddNodeToOrganizer(de, organizer);

            // The organizer is attached to the encounter only after all its children exist. The
            // encounter is then returned so the caller can add it to the section.
            CDAWriterHelper.AddNodeToEncounter(organizer, encounter);

            return encounter;
        }

        /// <summary>
        /// Creates the level 2 cda segments used by the level 1 'Gravidogramm' entries.
        /// </summary>
        /// <param name="pGravidogrammEntry">The data object.</param>
        /// <param name="pCDA">The CDA Document that will contain the segment.</param>
        /// <returns>The XmlElement that represents the segment.</returns>
        private static XmlElement CreateLevel2CDAForBloodPressure(Gravidogramm pGravidogrammEntry, XmlDocument pCDA)
        {
            // This organizer is created only when the caller has seen a systolic or diastolic
            // value, and it is returned for nesting as a component of the entry organizer.
            XmlElement organizer = CDAWriterHelper.CreateOrganizer(
                "BLDPRS",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "OrganizerCodeMP",
                "RR (Blutdruck)",
                String.Empty,
                "component",
                pCDA);

            if (pGravidogrammEntry.GravidogrammBlutdruckSystolisch.HasValue)
            {
                // Systolic pressure in mm[Hg], formatted with the fixed culture. With only a
                // diastolic value, this block is skipped and the organizer holds a single
                // observation.
                XmlElement observation = CDAWriterHelper.CreatePQObservation(
                    "BLPRSY",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "RR (Blutdruck) systolisch [mmHg]",
                    "mm[Hg]",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(
                    pGravidogrammEntry.GravidogrammBlutdruckSystolisch.Value.ToString(CDAConstants.FIXED_CULTURE),
                    observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            if (pGravidogrammEntry.GravidogrammBlutdruckDiastolisch.HasValue)
            {
                // Diastolic pressure follows the same rule and comes after the systolic value, so
                // their order inside the organizer is fixed.
                XmlElement observation = CDAWriterHelper.CreatePQObservation(
                    "BLPRDI",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "RR (Blutdruck) diastolisch [mmHg]",
                    "mm[Hg]",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(
                    pGravidogrammEntry.GravidogrammBlutdruckDiastolisch.Value.ToString(CDAConstants.FIXED_CULTURE),
                    observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            return organizer;
        }

        /// <summary>
        /// Creates the level 2 cda segments used by the level 1 'Gravidogramm' entries.
        /// </summary>
        /// <param name="pGravidogrammEntry">The data object.</param>
        /// <param name="pCDA">The CDA Document that will contain the segment.</param>
        /// <returns>The XmlElement that represents the segment.</returns>
        private static XmlElement CreateLevel2CDAForSediment(Gravidogramm pGravidogrammEntry, XmlDocument pCDA)
        {
            // The urine sediment organizer holds one coded observation per non-null value, in a
            // fixed order: protein, sugar, nitrite, blood, leukocytes. An empty string produces a
            // nullFlavor observation for every value except Nitrit.
            XmlElement organizer = CDAWriterHelper.CreateOrganizer("URISED",
                                                                   "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                   "OrganizerCodeMP",
                                                                   "Sediment(Urin)",
                                                                   String.Empty, "component",
                                                                   pCDA);

            XmlElement observation;

            if (pGravidogrammEntry.GravidogrammEiweiss != null)
            {
                // Protein is mapped with TranslateUrinValues into the value set given here. The
                // observation is created before the empty check, so an empty string still yields
                // an element, which then carries a nullFlavor.
                observation = CDAWriterHelper.CreateCDObservation("PROQUL",
                                                                  "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                  "ObservationCodeMP",
                                                                  "Eiweiß",
                                                                  "2.16.840.1.113883.3.37.1.9.11.31.1",
                                                                  "ObsValueDiagnosisQual",
                                                                  "component", pCDA);
                if (String.Empty.Equals(pGravidogrammEntry.GravidogrammEiweiss))
                {
                    CDAWriterHelper.InsertNullFlavor(observation, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(
                        CodeTranslator.TranslateUrinValues(pGravidogrammEntry.GravidogrammEiweiss), observation);
                }
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            if (pGravidogrammEntry.GravidogrammZucker != null)
            {
                observation = CDAWriterHelper.CreateCDObservation("GLUQUL",
                                                                  "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                  "ObservationCodeMP",
                                                                  "Zucker",
                                                                  "2.16.840.1.113883.3.37.1.9.11.31.1",
                                                                  "ObsValueDiagnosisQual",
                                                                  "component", pCDA);
                if (String.Empty.Equals(pGravidogrammEntry.GravidogrammZucker))
                {
                    CDAWriterHelper.InsertNullFlavor(observation, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateUrinValues(pGravidogrammEntry.GravidogrammZucker),
                                                  observation);
                }
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            // Nitrite differs from the other sediment values in two ways. An empty string is
            // skipped entirely instead of getting a nullFlavor, and the value is mapped with
            // TranslateQuality rather than TranslateUrinValues.
            if (!String.IsNullOrEmpty(pGravidogrammEntry.GravidogrammNitrit))
            {
                observation = CDAWriterHelper.CreateCDObservation("NO2PNG",
                                                                  "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                  "ObservationCodeMP",
                                                                  "Nitrit",
                                                                  "2.16.840.1.113883.3.37.1.9.11.31.1",
                                                                  "ObsValueDiagnosisQual",
                                                                  "component", pCDA);
                CDAWriterHelper.InsertCDValue(
                    CodeTranslator.TranslateQuality(pGravidogrammEntry.GravidogrammNitrit),
                    observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            // Blood and leukocytes return to the TranslateUrinValues mapping and the null / empty
            // / value three-state rule used for protein and sugar.
            if (pGravidogrammEntry.GravidogrammBlut != null)
            {
                observation = CDAWriterHelper.CreateCDObservation("BLDQUL",
                                                                  "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                  "ObservationCodeMP",
                                                                  "Blut",
                                                                  "2.16.840.1.113883.3.37.1.9.11.31.1",
                                                                  "ObsValueDiagnosisQual",
                                                                  "component", pCDA);
                if (String.Empty.Equals(pGravidogrammEntry.GravidogrammBlut))
                {
                    CDAWriterHelper.InsertNullFlavor(observation, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateUrinValues(pGravidogrammEntry.GravidogrammBlut),
                                                  observation);
                }
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            if (pGravidogrammEntry.GravidogrammLeukozyten != null)
            {
                observation = CDAWriterHelper.CreateCDObservation("LEUQUL",
                                                                  "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                  "ObservationCodeMP",
                                                                  "Leukozyten",
                                                                  "2.16.840.1.113883.3.37.1.9.11.31.1",
                                                                  "ObsValueDiagnosisQual",
                                                                  "component", pCDA);
                if (String.Empty.Equals(pGravidogrammEntry.GravidogrammLeukozyten))
                {
                    CDAWriterHelper.InsertNullFlavor(observation, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(
                        CodeTranslator.TranslateUrinValues(pGravidogrammEntry.GravidogrammLeukozyten), observation);
                }
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            return organizer;
        }

        /// <summary>
        /// Creates the level 2 cda segments used by the level 1 'Gravidogramm' entries.
        /// </summary>
        /// <param name="pGravidogrammEntry">The data object.</param>
        /// <param name="pCDA">The CDA Document that will contain the segment.</param>
        /// <returns>The XmlElement that represents the segment.</returns>
        private static XmlElement CreateLevel2CDAForVaginaExamination(Gravidogramm pGravidogrammEntry, XmlDocument pCDA)
        {
            // The vaginal examination organizer mixes three kinds of values: coded observations
            // for description, position and consistency; a PQ in cm for cervix length; and a REAL
            // for pH. Each is added only when present, in a fixed order.
            XmlElement organizer = CDAWriterHelper.CreateOrganizer("VAGEXM",
                                                                   "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                   "OrganizerCodeMP",
                                                                   "Vaginale Untersuchung",
                                                                   String.Empty, "component",
                                                                   pCDA);

            XmlElement observation;

            if (pGravidogrammEntry.GravidogrammBeschreibungVaginaleUntersuchung != null)
            {
                // The description is mapped with TranslateVaginaValues. An empty string gives a
                // nullFlavor observation, while null leaves the observation out entirely.
                observation =
                    CDAWriterHelper.CreateCDObservation("VEXDSC",
                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                        "ObservationCodeMP",
                                                        "Beschreibung vaginaler Untersuchung",
                                                        "2.16.840.1.113883.3.37.1.9.11.34.1",
                                                        "ObsValuePathologicQual",
                                                        "component", pCDA);
                if (String.Empty.Equals(pGravidogrammEntry.GravidogrammBeschreibungVaginaleUntersuchung))
                {
                    CDAWriterHelper.InsertNullFlavor(observation, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(
                        CodeTranslator.TranslateVaginaValues(pGravidogrammEntry.GravidogrammBeschreibungVaginaleUntersuchung),
                        observation);
                }
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            if (pGravidogrammEntry.GravidogrammCervixLaenge.HasValue)
            {
                observation =
                    CDAWriterHelper.CreatePQObservation("CVXLGT",
                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                        "ObservationCodeMP",
                                                        "Cervix Laenge [cm]",
                                                        "cm",
                                                        "component",
                                                        pCDA);
                CDAWriterHelper.InsertPQValue(
                    pGravidogrammEntry.GravidogrammCervixLaenge.Value.ToString(CDAConstants.FIXED_CULTURE), observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            if (pGravidogrammEntry.GravidogrammStellung != null)
            {
                // Cervix position and consistency each use their own translator and value set.
                // Both follow the null / empty / value rule used for the description.
                observation =
                    CDAWriterHelper.CreateCDObservation("CVXPOS",
                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                        "ObservationCodeMP",
                                                        "Cervix-Stellung",
                                                        "2.16.840.1.113883.3.37.1.9.11.24.1",
                                                        "ObsValueCervixPositionQual",
                                                        "component", pCDA);
                if (String.Empty.Equals(pGravidogrammEntry.GravidogrammStellung))
                {
                    CDAWriterHelper.InsertNullFlavor(observation, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(
                        CodeTranslator.TranslateCervixPosition(pGravidogrammEntry.GravidogrammStellung), observation);
                }
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            if (pGravidogrammEntry.GravidogrammCervixKonsistenz != null)
            {
                observation =
                    CDAWriterHelper.CreateCDObservation("CVXCST",
                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                        "ObservationCodeMP",
                                                        "Cervix-Konsistenz",
                                                        "2.16.840.1.113883.3.37.1.9.11.22.1",
                                                        "ObsValueCervixConsistenceQual",
                                                        "component", pCDA);
                if (String.Empty.Equals(pGravidogrammEntry.GravidogrammCervixKonsistenz))
                {
                    CDAWriterHelper.InsertNullFlavor(observation, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(
                        CodeTranslator.TranslateCervixConsistency(pGravidogrammEntry.GravidogrammCervixKonsistenz), observation);
                }
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            if (pGravidogrammEntry.GravidogrammVaginalerPh.HasValue)
            {
                // pH is passed to InsertREALValue as the raw value instead of a fixed-culture
                // string, so its text form is decided inside that helper rather than here.
                observation =
                    CDAWriterHelper.CreateREALObservation("VAGPHV",
                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                        "ObservationCodeMP",
                                                        "vaginaler pH",
                                                        "component", pCDA);
                CDAWriterHelper.InsertREALValue(
                        pGravidogrammEntry.GravidogrammVaginalerPh.Value, observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            return organizer;
        }

        /// <summary>
        /// Creates the level 2 cda segments used by the level 1 'Gravidogramm' entries.
        /// </summary>
        /// <param name="pGravidogrammEntry">The data object.</param>
        /// <param name="pCDA">The CDA Document that will contain the segment.</param>
        /// <returns>The XmlElement that represents the segment.</returns>
        private static XmlElement CreateLevel2CDAForCervix(Gravidogramm pGravidogrammEntry, XmlDocument pCDA)
        {
            // The MMU organizer holds the qualitative os finding as a coded value and the
            // quantitative measurement in cm. Each is written only when present, and the caller
            // guarantees at least one of them is set.
            XmlElement organizer =
                CDAWriterHelper.CreateOrganizer("CVXEXM",
                                                "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                "OrganizerCodeMP",
                                                "MMU",
                                                String.Empty, "component", pCDA);

            XmlElement observation;

            if (pGravidogrammEntry.GravidogrammMuttermundQualtitativ != null)
            {
                // The qualitative value is mapped with TranslateMouthOfUterusValues, and an empty
                // string gives a nullFlavor, so this observation can exist without a real code.
                observation =
                    CDAWriterHelper.CreateCDObservation("CVXQUL",
                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                        "ObservationCodeMP",
                                                        "MM (Muttermund)",
                                                        "2.16.840.1.113883.3.37.1.9.11.23.1",
                                                        "ObsValueCervixLengthQual",
                                                        "component",
                                                        pCDA);
                if (String.Empty.Equals(pGravidogrammEntry.GravidogrammMuttermundQualtitativ))
                {
                    CDAWriterHelper.InsertNullFlavor(observation, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(
                        CodeTranslator.TranslateMouthOfUterusValues(
                            pGravidogrammEntry.GravidogrammMuttermundQualtitativ), observation);
                }
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            if (pGravidogrammEntry.GravidogrammMuttermundQuantitativ.HasValue)
            {
                // The quantitative value is written as a PQ in cm using fixed-culture formatting.
                observation =
                    CDAWriterHelper.CreatePQObservation("CVXLCM",
                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                        "ObservationCodeMP",
                                                        "MM_quantitativ [cm]",
                                                        "cm",
                                                        "component", pCDA);
                CDAWriterHelper.InsertPQValue(
                    pGravidogrammEntry.GravidogrammMuttermundQuantitativ.Value.ToString(
                        CDAConstants.FIXED_CULTURE), observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            return organizer;
        }

        #region Bilder

        /// <summary>
        /// Adds a captioned table to the section text listing every image, with one row per image
        /// holding a label and a renderMultiMedia reference. It is called only when
        /// GravidogrammImages is non-empty. The numbering must match InsertGravidogrammImagesLvl2,
        /// because each referencedObject value names the ID given to the matching level-2 image
        /// component.
        /// </summary>
        private static void CreateGravidogrammImagesLvl1(MutterpassDocument pMutterpass, XmlElement pSection,
                                                         XmlDocument pCDA)
        {
            // The same ["section"]["text"] lookup as the level-1 data tables. The image table is
            // appended after them, so it is the last table in the text.
            XmlElement text = pSection["section"]["text"];

            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);

            table.AppendChild(CDAWriterHelper.CreateCaption("Angehangene Grafiken zum Gravidogramm", pCDA));

            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);

            XmlElement row, tableCell, element;
            XmlAttribute attribute;

            // The counter starts at 1 and rises once per image in list order. The level-2 method
            // counts the same way over the same list, which is what makes each reference and its
            // image component agree.
            int number = 1;
            foreach (ImageWrapper image in pMutterpass.GravidogrammImages)
            {
                row = CDAWriterHelper.CreateTableRow(pCDA);

                // The label joins "Bild", the number, a space and the description; for example,
                // the second image described as "Kurve" becomes "Bild2 Kurve". A null description
                // leaves the label ending in the space, because string concatenation treats null
                // as empty.
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Bild" + number + " " + image.Description, pCDA));

                // The cell is built directly with pCDA rather than through CDAWriterHelper,
                // because it holds a renderMultiMedia element instead of text.
                tableCell = pCDA.CreateElement("td");
                element = pCDA.CreateElement("renderMultiMedia");
                attribute = pCDA.CreateAttribute("referencedObject");
                // The reference value is "Gravidogramm" plus the number, for example
                // "Gravidogramm1". It must equal the ID passed to CreateDiagnosticImageComp for
                // the same image, or the table row points at nothing.
                attribute.Value = "Gravidogramm" + number;
                element.Attributes.Append(attribute);
                tableCell.AppendChild(element);

                row.AppendChild(tableCell);

                tableBody.AppendChild(row);

                number++;
            }

            table.AppendChild(tableBody);
            text.AppendChild(table);
        }

        /// <summary>
        /// Adds the coded image part: a single attached-graphs entry holding one diagnostic image
        /// component per image, IDs numbered from 1 in list order. It runs for every section
        /// written, so with no images the entry is still added to the section, just without
        /// components.
        /// </summary>
        private static void InsertGravidogrammImagesLvl2(MutterpassDocument pMutterpass, XmlElement pSection,
                                                         XmlDocument pCDA)
        {
            // The entry is created once, before the loop, and every image component goes inside
            // its first child. CreateAttachedGraphsEntry must therefore return an element whose
            // first child is the container for those components.
            XmlElement entryNode = CDAWriterHelper.CreateAttachedGraphsEntry(pCDA);

            int number = 1;
            XmlElement diagnosticImageComp;
            foreach (ImageWrapper image in pMutterpass.GravidogrammImages)
            {
                // The component ID "Gravidogramm" plus the number is the target of the level-1
                // renderMultiMedia reference. The prefix and the starting value must stay
                // identical in both methods.
                diagnosticImageComp =
                    CDAWriterHelper.CreateDiagnosticImageComp("Gravidogramm" + number, image,
                                                              pCDA);

                // Components are appended in list order beneath the entry's first child, so the
                // document order of images matches the numbering and the rows of the level-1
                // table.
                entryNode.FirstChild.AppendChild(diagnosticImageComp);
                number++;
            }

            // The entry is added to the section after all components are in place, which makes it
            // the last coded entry of the section, after the header dates and encounters.
            CDAWriterHelper.AddNodeToSection(entryNode, pSection);
        }

        #endregion

        #endregion
    }
}
