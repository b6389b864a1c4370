/*
 * Turns the list of previous pregnancies in a maternity record into one CDA body section. The
 * section holds a readable table plus one coded organizer per pregnancy.
 * InsertSectionPreviousPregnancy is the only entry point. It builds the section, fills the
 * section's narrative text with the table, appends one organizer per pregnancy, and only then
 * attaches the finished section to the body. Every node comes from the same XmlDocument pCDA, so
 * the caller's body element must belong to that document. Numbers are formatted with FIXED_CULTURE
 * so the output does not depend on the machine's culture.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System;
using System.Xml;
using static Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper;
using static Dorrezo.Evlerio.Dal.MutterKindPaket.CDAConstants;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    internal static class PreviousPregnanyWriter
    {
        internal static void InsertSectionPreviousPregnancy(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
        {
            // With an empty list no section is created at all and pBody is left unchanged.
            if (pMutterpass.VorausgegangeneSchwangerschaftList.Count > 0)
            {
                XmlElement section = CreateSection("FORPRG",
                    "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "DocumentSection",
                    "Angaben zu vorangegangenen Schwangerschaften",
                    "Angaben zu vorangegangenen Schwangerschaften",
                    pCDA);

                // The narrative table is written into the section before any coded entries are
                // added.
                InsertLevel1CDAForPreviousPregnancy(pMutterpass, section, pCDA);

                foreach (var previousBirth in pMutterpass.VorausgegangeneSchwangerschaftList)
                {
                    AddNodeToSection(CreateLevel2CDAForPreviousPregnancy(previousBirth, pCDA), section);
                }
                pBody.AppendChild(section);
            }
        }

        private static void InsertLevel1CDAForPreviousPregnancy(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // This relies on CreateSection producing a nested section element with a text child.
            // If either is missing, the indexer yields null and the later AppendChild throws.
            XmlElement levelOneMedicationText = pSection["section"]["text"];
            XmlElement table = CreateTableNode(pCDA);
            XmlElement caption = CreateCaption("Vorangegangene Schwangerschaften", pCDA);
            table.AppendChild(caption);
            XmlElement tbody = CreateTableBody(pCDA);
            XmlElement row = CreateTableRow(pCDA);
            // The count starts at 1, so the header always has at least one group of four child
            // columns, even when no pregnancy lists a child. Those rows are then padded with empty
            // cells.
            int maxPreviousPregnancyBirthsCount = 1;
            if (pMutterpass.VorausgegangeneSchwangerschaftList.Count > 0)
            {
                row.AppendChild(CreateTableHeader("Jahr", pCDA));
                row.AppendChild(CreateTableHeader("Dauer der SS [d]", pCDA));
                row.AppendChild(CreateTableHeader("Schwangerschaftsverlauf", pCDA));
                foreach (var previousBirth in pMutterpass.VorausgegangeneSchwangerschaftList)
                {
                    maxPreviousPregnancyBirthsCount = previousBirth.VorausgegangeneSchwangerschaftKindList.Count > maxPreviousPregnancyBirthsCount ?
                        previousBirth.VorausgegangeneSchwangerschaftKindList.Count : maxPreviousPregnancyBirthsCount;
                }
                // The header gets four columns per child slot. For pregnancies with 2, 0 and 1
                // children the maximum is 2, which gives 3 + 8 = 11 header cells.
                for (int childNumber = 0; childNumber < maxPreviousPregnancyBirthsCount; childNumber++)
                {
                    row.AppendChild(CreateTableHeader(string.Format("Ausgang der Schwangerschaft ({0}. Kind)", childNumber + 1), pCDA));
                    row.AppendChild(CreateTableHeader(string.Format("Kindsgeschlecht ({0}. Kind)", childNumber + 1), pCDA));
                    row.AppendChild(CreateTableHeader(string.Format("Kindsgewicht g ({0}. Kind)", childNumber + 1), pCDA));
                    row.AppendChild(CreateTableHeader(string.Format("Komplikationen ({0}. Kind)", childNumber + 1), pCDA));
                }
            }
            // The header row goes into the same tbody as the data rows, as its first row.
            tbody.AppendChild(row);
            foreach (VorausgegangeneSchwangerschaft previousBirth in pMutterpass.VorausgegangeneSchwangerschaftList)
            {
                row = CreateTableRow(pCDA);
                row.AppendChild(CreateTableCell(previousBirth.VorausgegangeneSwJahr, pCDA));
                // The cell stays empty only when both days and weeks are missing. Otherwise it
                // assumes GetVorausgegangeneSwDauerForCda returns a value whenever either one is
                // set, because .Value is read directly.
                row.AppendChild(CreateTableCell(!previousBirth.VorausgegangeneSwDauerTage.HasValue && !previousBirth.VorausgegangeneSwDauerWochen.HasValue ? string.Empty :
                        previousBirth.GetVorausgegangeneSwDauerForCda().Value.ToString(FIXED_CULTURE), pCDA));
                row.AppendChild(CreateTableCell(previousBirth.VorausgegangeneSwSchwangerschaftsverlauf, pCDA));
                foreach (var pregnancyChild in previousBirth.VorausgegangeneSchwangerschaftKindList)
                {
                    row.AppendChild(CreateTableCell(pregnancyChild.Ausgang, pCDA));
                    row.AppendChild(CreateTableCell(pregnancyChild.Geschlecht, pCDA));
                    row.AppendChild(CreateTableCell(pregnancyChild.Gewicht, pCDA));
                    row.AppendChild(CreateTableCell(pregnancyChild.Anmerkungen, pCDA));
                }
                // Pads shorter rows to the header's width. In the 2/0/1 example the childless row
                // gets 8 empty cells and the one-child row gets 4.
                for (int childNumber = previousBirth.VorausgegangeneSchwangerschaftKindList.Count; childNumber < maxPreviousPregnancyBirthsCount; childNumber++)
                {
                    row.AppendChild(CreateTableCell(string.Empty, pCDA));
                    row.AppendChild(CreateTableCell(string.Empty, pCDA));
                    row.AppendChild(CreateTableCell(string.Empty, pCDA));
                    row.AppendChild(CreateTableCell(string.Empty, pCDA));
                }
                tbody.AppendChild(row);
            }
            table.AppendChild(tbody);
            // The finished table lands inside the section's text element, where the readable part
            // of the section is kept.
            levelOneMedicationText.AppendChild(table);
        }

        private static XmlElement CreateLevel2CDAForPreviousPregnancy(VorausgegangeneSchwangerschaft pPreviousBirth, XmlDocument pCDA)
        {
            // Each pregnancy gets its own organizer, passed "entry" where its child observations
            // below use "component".
            XmlElement organizer = CreateOrganizer("FORPRO",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "OrganizerCodeMP",
                "Vorangegangene Schwangerschaften",
                string.Empty,
                "entry",
                pCDA);

            // The same days-or-weeks test as the table decides whether the duration observation
            // exists. Its unit is days ("d"), matching the table header.
            if (pPreviousBirth.VorausgegangeneSwDauerTage.HasValue || pPreviousBirth.VorausgegangeneSwDauerWochen.HasValue)
            {
                XmlElement dueDateTime = CreatePQObservation("PRGDUR",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "SS-Dauer in Tagen",
                    "d",
                    "component",
                    pCDA);
                InsertPQValue(pPreviousBirth.GetVorausgegangeneSwDauerForCda().Value.ToString(FIXED_CULTURE), dueDateTime);
                AddNodeToOrganizer(dueDateTime, organizer);
            }

            // The course of the pregnancy is written only when it is non-empty. A null or empty
            // string produces no observation.
            if (!string.IsNullOrEmpty(pPreviousBirth.VorausgegangeneSwSchwangerschaftsverlauf))
            {
                XmlElement pregnancyVerlauf = CreateSTObservation("BTHFLW", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "Schwangerschaftsverlauf",
                    pPreviousBirth.VorausgegangeneSwSchwangerschaftsverlauf, "component", pCDA);
                AddNodeToOrganizer(pregnancyVerlauf, organizer);
            }

            // Each child becomes a nested organizer holding a subject, a weight, optional
            // complications and an optional outcome.
            foreach (VorausgegangeneSchwangerschaftKind pregnancyChild in pPreviousBirth.VorausgegangeneSchwangerschaftKindList)
            {
                XmlElement childOrganizer = CreateOrganizer("FORCHD",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "OrganizerCodeMP",
                "vorheriges Kind",
                string.Empty,
                "component",
                pCDA);
                // The nesting built here is subject, then relatedSubject with classCode PRS and
                // code CHILD, then an inner subject. The inner subject carries the gender and,
                // when valid, the birth time.
                XmlElement subject = pCDA.CreateElement("subject");
                XmlElement relatedSubject = pCDA.CreateElement("relatedSubject");
                XmlAttribute attribute = pCDA.CreateAttribute("classCode");
                attribute.Value = "PRS";
                relatedSubject.Attributes.Append(attribute);
                XmlElement code = CreateCodeNode("CHILD", "2.16.840.1.113883.5.111", pCDA);
                relatedSubject.AppendChild(code);
                XmlElement childSubject = pCDA.CreateElement("subject");
                childSubject.AppendChild(CreateGenderNode(CodeTranslator.TranslateGender(pregnancyChild.Geschlecht), pCDA));
                XmlElement birthTime = pCDA.CreateElement("birthTime");
                XmlAttribute birthTimeAttribute = pCDA.CreateAttribute("value");
                // The pregnancy's year serves as the child's birth time, but only when its text is
                // exactly four characters long. For example, 2019 is written as "2019", while 819
                // or 20190 leaves birthTime out.
                if (pPreviousBirth.VorausgegangeneSwJahr.HasValue && pPreviousBirth.VorausgegangeneSwJahr.ToString().Length == 4)
                {
                    birthTimeAttribute.Value = pPreviousBirth.VorausgegangeneSwJahr.Value.ToString(FIXED_CULTURE);
                    birthTime.Attributes.Append(birthTimeAttribute);
                    childSubject.AppendChild(birthTime);
                }
                relatedSubject.AppendChild(childSubject);
                subject.AppendChild(relatedSubject);
                AddNodeToOrganizer(subject, childOrganizer);
                // A weight observation is always added. Without a weight it carries a null flavor
                // instead of a value.
                XmlElement weightObs = CreatePQObservation("3137-7", "2.16.840.1.113883.6.1", "LOINC", "Koerpergewicht", "g", "component", pCDA);
                if (pregnancyChild.Gewicht.HasValue)
                {
                    InsertPQValue(pregnancyChild.Gewicht.Value.ToString(FIXED_CULTURE), weightObs);
                }
                else
                {
                    InsertNullFlavor(weightObs, pCDA);
                }
                AddNodeToOrganizer(weightObs, childOrganizer);
                // Complications are checked only for null, so an empty string still produces an
                // observation with an empty text. This differs from the course-of-pregnancy check
                // above.
                if (pregnancyChild.Anmerkungen != null)
                {
                    XmlElement complicationsObs = CreateSTObservation("COMPLI",
                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                        "ObservationCodeMP",
                        "Komplikationen",
                        pregnancyChild.Anmerkungen,
                        "component",
                        pCDA);
                    AddNodeToOrganizer(complicationsObs, childOrganizer);
                }
                // A null outcome adds no observation. An empty string adds one with a null flavor.
                // Any other value is coded through CodeTranslator.TranslatePresentation.
                if (pregnancyChild.Ausgang != null)
                {
                    XmlElement birthMode = CreateCDObservation("GVDOUT",
                        "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                        "Ausgang der Schwangerschaft",
                        "2.16.840.1.113883.3.37.1.9.11.21.1", "ObsValueBirthMode",
                        "component",
                        pCDA);
                    if (!string.Empty.Equals(pregnancyChild.Ausgang))
                    {
                        InsertCDValue(CodeTranslator.TranslatePresentation(pregnancyChild.Ausgang), birthMode);
                    }
                    else
                    {
                        InsertNullFlavor(birthMode, pCDA);
                    }
                    AddNodeToOrganizer(birthMode, childOrganizer);
                }
                // The child organizer is attached to the pregnancy organizer only after all of its
                // own parts have been added.
                AddNodeToOrganizer(childOrganizer, organizer);
            }
            return organizer;
        }
    }
}
