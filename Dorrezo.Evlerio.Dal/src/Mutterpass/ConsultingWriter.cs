/*
 * Writes the pregnancy-counselling section of a maternity-record CDA body from the
 * AnamneseBeratung part of the document. The section is emitted only when the counselling
 * status-open flag compares equal to false. It then gets a human-readable header/value table under
 * its text element (level 1) and a series of coded observation entries (level 2), and is appended
 * to the body last. Both levels cover the same topics in the same order: nutrition,
 * job/sport/travel, risk counselling, birth preparation, cancer screening counselling, last cancer
 * screening date and result, ultrasound information and HIV-test counselling. Missing values
 * mostly get defaults rather than being dropped.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    internal static class ConsultingWriter
    {
        internal static void InsertSectionConsulting(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
        {
            // Only a value comparing equal to false passes this test; otherwise nothing is added
            // to the body.
            if (pMutterpass.AnamneseBeratungInstance.BeratungUntersuchungsstatusOffen == false)
            {
                XmlElement sectionElement = CDAWriterHelper.CreateSection("CONSUL",
                    "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection",
                    "Schwangerschaftsberatung", "Beratung der Schwangeren",
                    pCDA);

                // Both levels read the same AnamneseBeratung instance and write into the same
                // section element, which is still detached and joins the body only afterwards.
                InsertLevel1CDAForConsulting(pMutterpass.AnamneseBeratungInstance, sectionElement, pCDA);
                InsertLevel2CDAForConsulting(pMutterpass.AnamneseBeratungInstance, sectionElement, pCDA);

                pBody.AppendChild(sectionElement);
            }
        }

        private static void InsertLevel1CDAForConsulting(AnamneseBeratung pBeratung, XmlElement pSection, XmlDocument pCDA)
        {
            // The table body collects one header/value row per topic through InsertRowWithHeader
            // and is then wrapped in the table.
            var node = pSection["section"]["text"];
            XmlNode tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);

            // Same guard as the caller; when it fails, no table is appended and the section text
            // element is left untouched.
            if (pBeratung.BeratungUntersuchungsstatusOffen == false)
            {
                // Each of the five yes/no topics always gets a row. A set value goes through
                // TranslateTruthValue via its string form, and a null one is shown as "Nein",
                // matching the false value written for it at level 2.
                if (pBeratung.BeratungErnaehrungsberatung != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Ernaehrung, Medikamente, Genußmittel",
                        CodeTranslator.TranslateTruthValue(pBeratung.BeratungErnaehrungsberatung.ToString()), tableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Ernaehrung, Medikamente, Genußmittel",
                        "Nein", tableBody, pCDA);
                }

                if (pBeratung.BeratungTaetikeitBerufSportReisen != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Taetigkeit/Beruf, Sport, Reisen",
                        CodeTranslator.TranslateTruthValue(pBeratung.BeratungTaetikeitBerufSportReisen.ToString()), tableBody,
                        pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Taetigkeit/Beruf, Sport, Reisen",
                        "Nein", tableBody, pCDA);
                }

                if (pBeratung.BeratungRisikoberatung != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Risikoberatung",
                        CodeTranslator.TranslateTruthValue(pBeratung.BeratungRisikoberatung.ToString()), tableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Risikoberatung",
                        "Nein", tableBody, pCDA);
                }

                if (pBeratung.BeratungGeburtsvorbereitungGymnastik != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Geburtsvorbereitung/Schwangerschaftsgymnastik",
                        CodeTranslator.TranslateTruthValue(pBeratung.BeratungGeburtsvorbereitungGymnastik.ToString()),
                        tableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Geburtsvorbereitung/Schwangerschaftsgymnastik",
                        "Nein",
                        tableBody, pCDA);
                }

                if (pBeratung.BeratungKrebsfrueherkennungsuntersuchung != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Beratung Krebsfrueherkennungsuntersuchung",
                        CodeTranslator.TranslateTruthValue(pBeratung.BeratungKrebsfrueherkennungsuntersuchung.ToString()),
                        tableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Beratung Krebsfrueherkennungsuntersuchung",
                        "Nein",
                        tableBody, pCDA);
                }


                // The date row is the only optional row in the table; with no last screening date
                // there is no row for it, and a known date is shown as day.month.four-digit year.
                if (pBeratung.BeratungLetzteKrebsfrueherkennung != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Letzte Krebsfrueherkennungsuntersuchung: Datum",
                        pBeratung.BeratungLetzteKrebsfrueherkennung.Value.ToString("dd.MM.yyyy"),
                        tableBody, pCDA);
                }

                // A null or empty result shows "unbekannt". The same null-or-empty test decides at
                // level 2 whether the screening entry carries a null flavor instead of a coded
                // value.
                if (!String.Empty.Equals(pBeratung.BeratungResultatLetzteKrebsfrueherkennung)
                    && pBeratung.BeratungResultatLetzteKrebsfrueherkennung != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Krebsfrueherkennungsuntersuchung_Resultat",
                        pBeratung.BeratungResultatLetzteKrebsfrueherkennung,
                        tableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Krebsfrueherkennungsuntersuchung_Resultat",
                        "unbekannt",
                        tableBody, pCDA);
                }

                // The ultrasound and HIV rows pass the stored value through untranslated, unlike
                // the first five topics, and fall back to "unbekannt" rather than "Nein" when it
                // is null.
                if (pBeratung.BeratungAufklaerungGrenzenUltraschall != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Aufklärung über Möglichkeiten und Grenzen der Schwangerschaftsultraschalluntersuchung",
                        pBeratung.BeratungAufklaerungGrenzenUltraschall,
                        tableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Aufklärung über Möglichkeiten und Grenzen der Schwangerschaftsultraschalluntersuchung",
                        "unbekannt",
                        tableBody, pCDA);
                }

                if (pBeratung.BeratungHivTest != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Beratung zum HIV-Test",
                        pBeratung.BeratungHivTest,
                        tableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Beratung zum HIV-Test",
                        "unbekannt",
                        tableBody, pCDA);
                }

                // The table is attached only after all its rows exist, inside the guarded block.
                tableNode.AppendChild(tableBody);
                node.AppendChild(tableNode);
            }
        }

        private static void InsertLevel2CDAForConsulting(AnamneseBeratung pBeratung, XmlElement pSection, XmlDocument pCDA)
        {

            // Each yes/no topic becomes a boolean observation under the same code system. A null
            // value is written as false, so each of these entries is present with a value.
            XmlElement conFodObservation = CDAWriterHelper.CreateBLObservation("CONFOD",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Beratung Ernaehrung, Medikamente, Genußmittel", "entry",
                pCDA);

            if (pBeratung.BeratungErnaehrungsberatung != null)
            {
                CDAWriterHelper.InsertBLValue(pBeratung.BeratungErnaehrungsberatung, conFodObservation);
            }
            else
            {
                CDAWriterHelper.InsertBLValue(false, conFodObservation);
            }
            // Entries are added to the section in creation order, the same order the level-1 table
            // follows.
            CDAWriterHelper.AddNodeToSection(conFodObservation, pSection);


            XmlElement conJobObservation = CDAWriterHelper.CreateBLObservation("CONJOB",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Taetigkeit/Beruf, Sport, Reisen", "entry",
                pCDA);

            if (pBeratung.BeratungTaetikeitBerufSportReisen != null)
            {
                CDAWriterHelper.InsertBLValue(pBeratung.BeratungTaetikeitBerufSportReisen, conJobObservation);
            }
            else
            {
                CDAWriterHelper.InsertBLValue(false, conJobObservation);
            }
            CDAWriterHelper.AddNodeToSection(conJobObservation, pSection);


            XmlElement conRskObservation = CDAWriterHelper.CreateBLObservation("CONRSK",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Risikoberatung", "entry",
                pCDA);

            if (pBeratung.BeratungRisikoberatung != null)
            {
                CDAWriterHelper.InsertBLValue(pBeratung.BeratungRisikoberatung, conRskObservation);
            }
            else
            {
                CDAWriterHelper.InsertBLValue(false, conRskObservation);
            }
            CDAWriterHelper.AddNodeToSection(conRskObservation, pSection);


            XmlElement prpGymObservation = CDAWriterHelper.CreateBLObservation("PRPGYM",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Geburtsvorbereitung/Schwangerschaftsgymnastik", "entry",
                pCDA);

            if (pBeratung.BeratungGeburtsvorbereitungGymnastik != null)
            {
                CDAWriterHelper.InsertBLValue(pBeratung.BeratungGeburtsvorbereitungGymnastik, prpGymObservation);
            }
            else
            {
                CDAWriterHelper.InsertBLValue(false, prpGymObservation);
            }
            CDAWriterHelper.AddNodeToSection(prpGymObservation, pSection);


            XmlElement ELYCANObservation = CDAWriterHelper.CreateBLObservation("ELYCAN",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Beratung Krebsfrueherkennungsuntersuchung", "entry",
                pCDA);

            if (pBeratung.BeratungKrebsfrueherkennungsuntersuchung != null)
            {
                CDAWriterHelper.InsertBLValue(pBeratung.BeratungKrebsfrueherkennungsuntersuchung, ELYCANObservation);
            }
            else
            {
                CDAWriterHelper.InsertBLValue(false, ELYCANObservation);
            }
            CDAWriterHelper.AddNodeToSection(ELYCANObservation, pSection);

            // The screening entry exists only when a date is known, so a result without a date
            // reaches the table but never the coded entries.
            if (pBeratung.BeratungLetzteKrebsfrueherkennung != null)
            {
                // Unlike the boolean entries, this is a coded observation with its own value code
                // system; its value is the screening result mapped by TranslateCancerClasses.
                XmlElement CANFNDObservation = CDAWriterHelper.CreateCDObservation("CANFND",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "letzte Krebsfrueherkennungsuntersuchung",
                    "2.16.840.1.113883.3.37.1.9.11.19.1",
                    "ObsCancerEarlyExam", "entry", pCDA);

                // The screening date becomes a time node, which the helper places in relation to
                // the observation's statusCode element.
                XmlElement timeNode = CDAWriterHelper.CreateTimeNode(pBeratung.BeratungLetzteKrebsfrueherkennung, pCDA);
                CDAWriterHelper.AddNodeToObservation(timeNode, CANFNDObservation, "statusCode");

                // Without a result the observation gets a null flavor instead of a value; for
                // example, a known date with an empty result still yields the entry, timed but
                // uncoded.
                if (String.IsNullOrEmpty(pBeratung.BeratungResultatLetzteKrebsfrueherkennung))
                {
                    CDAWriterHelper.InsertNullFlavor(CANFNDObservation, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateCancerClasses(pBeratung.BeratungResultatLetzteKrebsfrueherkennung), CANFNDObservation);
                }

                CDAWriterHelper.AddNodeToSection(CANFNDObservation, pSection);
            }

            // The ultrasound and HIV entries default to false like the others, while their table
            // rows show "unbekannt" for the same null value.
            XmlElement RSKUSObservation = CDAWriterHelper.CreateBLObservation("RSKUS",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Aufklärung Schwangerschaftsultraschalluntersuchung", "entry",
                pCDA);

            if (pBeratung.BeratungAufklaerungGrenzenUltraschall != null)
            {
                CDAWriterHelper.InsertBLValue(pBeratung.BeratungAufklaerungGrenzenUltraschall,
                    RSKUSObservation);
            }
            else
            {
                CDAWriterHelper.InsertBLValue(false,
                    RSKUSObservation);
            }
            CDAWriterHelper.AddNodeToSection(RSKUSObservation, pSection);


            XmlElement CONHIVObservation = CDAWriterHelper.CreateBLObservation("CONHIV",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Beratung HIV-Test", "entry",
                pCDA);

            if (pBeratung.BeratungHivTest != null)
            {
                CDAWriterHelper.InsertBLValue(pBeratung.BeratungHivTest,
                    CONHIVObservation);
            }
            else
            {
                CDAWriterHelper.InsertBLValue(false,
                    CONHIVObservation);
            }
            CDAWriterHelper.AddNodeToSection(CONHIVObservation, pSection);
        }
    }
}
