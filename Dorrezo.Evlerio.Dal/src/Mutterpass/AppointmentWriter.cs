/*
 * Writes two optional sections of a maternity-record CDA body: the next examination appointment
 * and a free-text remark on the pregnancy. The appointment section is created only when a
 * next-appointment date exists. It then receives a human-readable table under its text element
 * (level 1) and a machine-readable encounter entry (level 2), and is appended to the body only
 * after both are filled in. The remark section is created only for non-empty remark text, which is
 * placed verbatim into the section text. All nodes are created from the passed XmlDocument so they
 * can be appended to its body.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    internal static class AppointmentWriter
    {
        internal static void InsertSectionNextAppointment(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
        {
            // With no date there is no section at all, so a time on its own is never written.
            if (pMutterpass.UebersichtNaechsterTermin != null)
            {
                XmlElement sectionElement = CDAWriterHelper.CreateSection("EXMAPT",
                    "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection", "Mein naechster Untersuchungstermin",
                    "Mein naechster Untersuchungstermin", pCDA);

                InsertLevel1CDAForNextAppointment(pMutterpass, sectionElement, pCDA);

                InsertLevel2CDAForNextAppointment(pMutterpass, sectionElement, pCDA);

                pBody.AppendChild(sectionElement);
            }
        }

        internal static void InsertSectionRemark(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
        {
            if (!String.IsNullOrEmpty(pMutterpass.UebersichtWichtigeDatenAusGraviditaeten))
            {
                XmlElement sectionElement = CDAWriterHelper.CreateSection("REMARK",
                    "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection", "Bemerkung",
                    "Wichtige Bemerkungen zur Schwangerschaft", pCDA);

                // Relies on CreateSection returning an element with a section child that has a
                // text child; the remark goes there as a single text node.
                var documentationNode = sectionElement["section"]["text"];

                XmlText textNode = pCDA.CreateTextNode((pMutterpass.UebersichtWichtigeDatenAusGraviditaeten));
                documentationNode.AppendChild(textNode);

                pBody.AppendChild(sectionElement);
            }

        }

        private static void InsertLevel1CDAForNextAppointment(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // Builds a two-row table, headers first and then values. The header and the cell for
            // each column use the same condition, so the columns stay aligned; for example, a
            // blank time yields only the Tag column in both rows.
            var node = pSection["section"]["text"];
            XmlNode tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlNode tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlNode row = CDAWriterHelper.CreateTableRow(pCDA);
            if (pMutterpass.UebersichtNaechsterTermin != null)
               row.AppendChild(CDAWriterHelper.CreateTableHeader("Tag", pCDA));

            if (pMutterpass.UebersichtNaechsterTerminUhrzeit != null && pMutterpass.UebersichtNaechsterTerminUhrzeit.Trim() != String.Empty)
            {   
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Uhrzeit", pCDA));
            }
            tableBody.AppendChild(row);
            row = CDAWriterHelper.CreateTableRow(pCDA);
            if (pMutterpass.UebersichtNaechsterTermin != null)
               row.AppendChild(CDAWriterHelper.CreateTableCell(pMutterpass.UebersichtNaechsterTermin.Value.ToString("dd.MM.yyyy"), pCDA));

            if (pMutterpass.UebersichtNaechsterTerminUhrzeit != null && pMutterpass.UebersichtNaechsterTerminUhrzeit.Trim() != String.Empty)
            {
                row.AppendChild(CDAWriterHelper.CreateTableCell((pMutterpass.UebersichtNaechsterTerminUhrzeit), pCDA));
            }

            tableBody.AppendChild(row);
            tableNode.AppendChild(tableBody);
            node.AppendChild(tableNode);
        }

        private static void InsertLevel2CDAForNextAppointment(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            if (pMutterpass.UebersichtNaechsterTermin != null) { 
                // Appends the raw time text to the helper's date string and then strips dots,
                // colons and spaces, so a time of "14:30" contributes "1430" to the encounter time
                // value.
                string dateString = CDAWriterHelper.ToDateString(pMutterpass.UebersichtNaechsterTermin) + pMutterpass.UebersichtNaechsterTerminUhrzeit;
                dateString = CleanUpXmlString(dateString);
                XmlElement uaObservation = CDAWriterHelper.CreateAppointmentNode("AMB", "2.16.840.1.113883.5.4", "ActEncounterCode", "ambulanter Arztbesuch",
                    dateString, pCDA);
                CDAWriterHelper.AddNodeToSection(uaObservation, pSection);
            }
        }

        private static string CleanUpXmlString(string pText)
        {
            // Null input gives an empty string rather than null.
            if (pText != null)
            {
                return pText.Replace(".", String.Empty).Replace(":", String.Empty).Replace(" ", String.Empty);
            }
            return String.Empty;
        }
    }
}
