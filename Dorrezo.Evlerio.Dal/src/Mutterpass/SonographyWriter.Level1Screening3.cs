/*
 * Turns one Screening III ultrasound examination into a captioned XML table for a CDA document, or
 * returns null while the examination is still marked as open. The method fills two rows: first a
 * header row of column titles, then a value row of cell contents. Both rows run through the same
 * sequence of checks, so the nth title sits above the nth value. Optional fields add a column only
 * when they hold a value, while child position, placenta location, placenta comment and timely
 * development always get one, falling back to "unbekannt". Elements are built through
 * CDAWriterHelper, and values are formatted through CodeTranslator and AppendMeasurementUnit
 * before they go into cells.
 */
using System;
using Dorrezo.Evlerio.Beo;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    internal static partial class SonographyWriter
    {
        /// <summary>
        /// Erstellt die CDA-Struktur zu den SonographiescreeningIII-Untersuchungen auf Grundlage des Beo.
        /// </summary>
        /// <param name="Screening3">Die aktuelle SonographiescreeningIII-Untersuchung</param>
        /// <param name="cda">Das Dokument in dem ein neuer Knoten erstellt werden soll</param>
        private static XmlElement CreateLevel1CDAForScreening3(UltraschallScreening3 Screening3, XmlDocument cda)
        {
            // The table, body and caption are created from the passed document before the status
            // check, so on the open path they are built but never attached or returned.
            XmlElement mainNode = CDAWriterHelper.CreateTableNode(cda);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(cda);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Screening III", cda);
            // An examination whose open-status flag is set produces no table at all; the caller
            // receives null and has to handle that case.
            if (!Screening3.UltraschallS3BOUntersuchungsstatusOffen)
            {
                // The caption is appended to the table before the body, so it comes before the
                // rows in the output.
                mainNode.AppendChild(tableCaption);
                // First row: column titles. Each conditional title below must use exactly the same
                // test, in the same position, as its value cell in the second row; otherwise
                // titles and values shift against each other.
                XmlElement row = CDAWriterHelper.CreateTableRow(cda);
                // A missing date drops the whole column rather than leaving an empty cell.
                if (Screening3.Date.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Datum", cda));
                // The title says days, and the value row writes the raw number with ToString, so a
                // stored value of 245 appears as the text 245.
                if (Screening3.Screening3RechnerischeSsw.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("SSW laut Formel (In Tagen)", cda));
                if (Screening3.Screening3Einling.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Einling", cda));
                // Child position has no guard: its title is always written, matching the value
                // row, where an empty or null position becomes "unbekannt".
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Kindslage", cda));
                if (Screening3.Screening3Lebenszeichen.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Lebenszeichen", cda));
                // The two placenta columns and the development column are also unconditional, so
                // every table has at least these four fixed columns.
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Plazentalok./-struktur", cda));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Plazentalok./-struktur Kommentar", cda));
                row.AppendChild(CDAWriterHelper.CreateTableHeader("zeitgerechte Entwicklung", cda));
                if (Screening3.Screening3Fruchtwassermenge.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Fruchtwassermenge", cda));
                if (Screening3.Screening3FetalerStrukturen.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("fetaler Strukturen", cda));
                if (Screening3.Screening3KoerperlicheEntwicklung.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("koerperliche Entwicklung", cda));
                if (Screening3.Screening3Koerperumriss.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Koerperumriß", cda));
                if (Screening3.Screening3Herztaetigkeit.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Herztaetigkeit", cda));
                if (Screening3.Screening3Bewegung.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Bewegung", cda));
                if (Screening3.Screening3KonsiliaruntersuchungVeranlasst.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Konsiliaruntersuchung veranlasst", cda));
                // Biometric measurements have three slots per measure, one per child, and each
                // slot is checked on its own. With values only for the first and second child
                // there are two BPD columns and no third. The order is BPD, FOD, KU, ATD, APD, AU,
                // FL, HL, each running from 1 to 3.
                if (Screening3.Screening3Bpd1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (1. Kind)", cda));
                if (Screening3.Screening3Bpd2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (2. Kind)", cda));
                if (Screening3.Screening3Bpd3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (3. Kind)", cda));
                if (Screening3.Screening3Fod1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("FOD (1. Kind)", cda));
                if (Screening3.Screening3Fod2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("FOD (2. Kind)", cda));
                if (Screening3.Screening3Fod3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("FOD (3. Kind)", cda));
                if (Screening3.Screening3Ku1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("KU (1. Kind)", cda));
                if (Screening3.Screening3Ku2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("KU (2. Kind)", cda));
                if (Screening3.Screening3Ku3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("KU (3. Kind)", cda));
                if (Screening3.Screening3Atd1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("ATD (1. Kind)", cda));
                if (Screening3.Screening3Atd2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("ATD (2. Kind)", cda));
                if (Screening3.Screening3Atd3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("ATD (3. Kind)", cda));
                if (Screening3.Screening3Apd1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("APD (1. Kind)", cda));
                if (Screening3.Screening3Apd2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("APD (2. Kind)", cda));
                if (Screening3.Screening3Apd3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("APD (3. Kind)", cda));
                if (Screening3.Screening3Au1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("AU (1. Kind)", cda));
                if (Screening3.Screening3Au2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("AU (2. Kind)", cda));
                if (Screening3.Screening3Au3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("AU (3. Kind)", cda));
                if (Screening3.Screening3Fl1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("FL (1. Kind)", cda));
                if (Screening3.Screening3Fl2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("FL (2. Kind)", cda));
                if (Screening3.Screening3Fl3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("FL (3. Kind)", cda));
                if (Screening3.Screening3Hl1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("HL (1. Kind)", cda));
                if (Screening3.Screening3Hl2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("HL (2. Kind)", cda));
                if (Screening3.Screening3Hl3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("HL (3. Kind)", cda));
                // The remark is tested by casting to object and comparing with null, which is a
                // pure reference check, so a non-null but empty remark still adds the column.
                if ((object)Screening3.Screening3Bemerkung != null)
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Bemerkungen", cda));

                // The header row goes into the body before the value row is built, so the titles
                // come first.
                tableBody.AppendChild(row);

                // Second row: values, reusing the variable for a fresh row element. Example: with
                // every optional field unset and no remark, both rows hold exactly four cells, for
                // child position, placenta location, placenta comment and timely development.
                row = CDAWriterHelper.CreateTableRow(cda);
                // The nullable date itself is handed to CreateTableCell, so formatting the date is
                // left to that helper.
                if (Screening3.Date.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(Screening3.Date, cda));
                // Only the number is written here; the unit of days appears solely in the column
                // title.
                if (Screening3.Screening3RechnerischeSsw.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(Screening3.Screening3RechnerischeSsw.Value.ToString(), cda));
                // Yes/no findings are turned into text by calling ToString on the value and
                // passing the result to CodeTranslator.TranslateTruthValue. The same pattern is
                // used below for life signs, amniotic fluid, fetal structures, body development,
                // outline, heart activity, movement and consultation.
                if (Screening3.Screening3Einling.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(Screening3.Screening3Einling.Value.ToString()), cda));
                // Null and empty are both treated as unknown. Equals is called on String.Empty
                // rather than on the property, so a null property does not throw before the null
                // test runs.
                if (!String.Empty.Equals(Screening3.Screening3Kindslage) && Screening3.Screening3Kindslage != null)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(Screening3.Screening3Kindslage, cda));
                else
                    row.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", cda));
                if (Screening3.Screening3Lebenszeichen.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(
                        CodeTranslator.TranslateTruthValue(Screening3.Screening3Lebenszeichen.Value.ToString()), cda));
                // The placenta fields apply the same null-or-empty rule as child position, here
                // through String.IsNullOrEmpty, with the same "unbekannt" fallback.
                if (!String.IsNullOrEmpty(Screening3.Screening3Plazentalokation))
                    row.AppendChild(CDAWriterHelper.CreateTableCell(Screening3.Screening3Plazentalokation, cda));
                else
                    row.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", cda));
                // The comment column always exists, so a missing comment shows "unbekannt" rather
                // than dropping the column the way optional fields do.
                if (!String.IsNullOrEmpty(Screening3.Screening3PlazentalokationKommentar))
                    row.AppendChild(CDAWriterHelper.CreateTableCell(Screening3.Screening3PlazentalokationKommentar, cda));
                else
                    row.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", cda));
                // Same null-or-empty rule and fallback as child position, written in the same
                // two-part form.
                if (!String.Empty.Equals(Screening3.Screening3ZeitgerechteEntwicklung) && Screening3.Screening3ZeitgerechteEntwicklung != null)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(Screening3.Screening3ZeitgerechteEntwicklung, cda));
                else
                    row.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", cda));
                // The guards from here on must stay identical to the header guards above, in the
                // same order, so that each translated value lands under its own title.
                if (Screening3.Screening3Fruchtwassermenge.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(Screening3.Screening3Fruchtwassermenge.Value.ToString()), cda));
                if (Screening3.Screening3FetalerStrukturen.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(
                        CodeTranslator.TranslateTruthValue(Screening3.Screening3FetalerStrukturen.Value.ToString()), cda));
                if (Screening3.Screening3KoerperlicheEntwicklung.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(Screening3.Screening3KoerperlicheEntwicklung.Value.ToString()), cda));
                if (Screening3.Screening3Koerperumriss.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(Screening3.Screening3Koerperumriss.Value.ToString()), cda));
                if (Screening3.Screening3Herztaetigkeit.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(Screening3.Screening3Herztaetigkeit.Value.ToString()), cda));
                if (Screening3.Screening3Bewegung.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(Screening3.Screening3Bewegung.Value.ToString()), cda));
                if (Screening3.Screening3KonsiliaruntersuchungVeranlasst.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(
                      CodeTranslator.TranslateTruthValue(Screening3.Screening3KonsiliaruntersuchungVeranlasst.Value.ToString()), cda));
                // Each measurement is passed as its nullable value to AppendMeasurementUnit, and
                // the returned text becomes the cell content.
                if (Screening3.Screening3Bpd1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Bpd1), cda));
                if (Screening3.Screening3Bpd2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Bpd2), cda));
                if (Screening3.Screening3Bpd3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Bpd3), cda));
                if (Screening3.Screening3Fod1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Fod1), cda));
                if (Screening3.Screening3Fod2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Fod2), cda));
                if (Screening3.Screening3Fod3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Fod3), cda));
                if (Screening3.Screening3Ku1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Ku1), cda));
                if (Screening3.Screening3Ku2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Ku2), cda));
                if (Screening3.Screening3Ku3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Ku3), cda));
                if (Screening3.Screening3Atd1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Atd1), cda));
                if (Screening3.Screening3Atd2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Atd2), cda));
                if (Screening3.Screening3Atd3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Atd3), cda));
                if (Screening3.Screening3Apd1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Apd1), cda));
                if (Screening3.Screening3Apd2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Apd2), cda));
                if (Screening3.Screening3Apd3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Apd3), cda));
                if (Screening3.Screening3Au1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Au1), cda));
                if (Screening3.Screening3Au2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Au2), cda));
                if (Screening3.Screening3Au3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Au3), cda));
                if (Screening3.Screening3Fl1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Fl1), cda));
                if (Screening3.Screening3Fl2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Fl2), cda));
                if (Screening3.Screening3Fl3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Fl3), cda));
                if (Screening3.Screening3Hl1.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Hl1), cda));
                if (Screening3.Screening3Hl2.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Hl2), cda));
                if (Screening3.Screening3Hl3.HasValue)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(Screening3.Screening3Hl3), cda));
                // Uses the same reference null test as the header, so the remark never gets a
                // title without a value cell or the other way round.
                if ((object)Screening3.Screening3Bemerkung != null)
                    row.AppendChild(CDAWriterHelper.CreateTableCell(Screening3.Screening3Bemerkung, cda));

                // The value row closes the body; the body is then appended after the caption that
                // was added to the table at the start of this branch.
                tableBody.AppendChild(row);
                mainNode.AppendChild(tableBody);
                // The returned table belongs to the passed document but is not inserted into that
                // document's tree here.
                return mainNode;
            }
            else
                return null;
        }
    }
}
