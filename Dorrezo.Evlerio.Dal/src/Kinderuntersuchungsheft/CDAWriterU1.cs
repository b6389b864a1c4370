using System;
using System.Globalization;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// Kinderuntersuchungsheft U1: pregnancy (GRVSEC), birth (BTHSEC) and other remarks (OTHREM),
    /// in the codes that KinderuntersuchungsheftReader.ReadDataForU1 reads back.
    /// </summary>
    public class CDAWriterU1
    {
        private const string SECTION_CODESYSTEM = "2.16.840.1.113883.3.37.1.9.10.3.1";
        private const string ORGANIZER_CODESYSTEM = "2.16.840.1.113883.3.37.1.9.13.1.1";
        private const string ORGANIZER_CODESYSTEM_NAME = "DORREZO-GEN-ORGANIZER-CODE-DE";
        private const string COUNT_CODESYSTEM = "2.16.840.1.113883.3.37.1.9.11.5";
        private const string CODE_CODESYSTEM = "2.16.840.1.113883.3.37.1.9.11.9.1";
        private const string FLAG_CODESYSTEM = "2.16.840.1.113883.3.37.1.9.11.8";
        private const string LOINC_CODESYSTEM = "2.16.840.1.113883.6.1";
        private const string OBSERVATION_CODESYSTEM_NAME = "DORREZO-GEN-OBSERVATION-CODE-DE";
        private const string RISK_CODESYSTEM = "2.16.840.1.113883.3.37.1.9.11.37.1";

        /// <summary>
        /// Writes the pregnancy section: the mother with her counts and risk numbers in the MTHPRG
        /// organizer.
        /// </summary>
        internal void InsertCDAForSchwangerschaft(U1BO pU1, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement loSection = CDAWriterHelper.CreateSection("GRVSEC", SECTION_CODESYSTEM, string.Empty,
                "Schwangerschaft", "Schwangerschaft", pCDA);

            XmlElement loText = loSection["section"]["text"];
            XmlElement loTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            CDAWriterHelper.InsertRowWithHeader("Name der Mutter", pU1.U1BodyNachnameMutter, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Vorname der Mutter", pU1.U1BodyVornameMutter, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Geburtsdatum der Mutter", CDAWriterHelper.ToDateString(pU1.U1BodyGeburtsDatumMutter), loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Anz. Schwangerschaften (mit dieser)", pU1.U1BodySchwangerschaften, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Anz. Geburten (mit dieser)", pU1.U1BodyGeburten, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Erstuntersuchung in SSW", pU1.U1BodyErstuntersuchungInSsw, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Anz. Vorsorgeuntersuchungen", pU1.U1BodyAnzahlVorsorgeuntersuchungen, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("vor Entbindung in Klinik vorgestellt", pU1.U1BodyVorEntbindungInKlinikVorgestellt, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("stationaerer Aufenthalt ante partum in Wochen", pU1.U1BodyStationaererAufenthaltAntePartim, loTableBody, pCDA);
            loTable.AppendChild(loTableBody);
            loText.AppendChild(loTable);

            XmlElement loOrganizer = CDAWriterHelper.CreateOrganizer("MTHPRG", ORGANIZER_CODESYSTEM, ORGANIZER_CODESYSTEM_NAME,
                "Mutter", "entry", pCDA);
            CDAWriterHelper.AddNodeToOrganizer(CDAWriterHelper.CreateSubjectPatientNode(pU1.U1BodyVornameMutter, pU1.U1BodyNachnameMutter,
                "F", CDAWriterHelper.ToDateString(pU1.U1BodyGeburtsDatumMutter), pCDA), loOrganizer);

            AddINT("PRGCNT", "Anz. Schwangerschaften (mit dieser)", pU1.U1BodySchwangerschaften, loOrganizer, pCDA);
            AddINT("BTHCNT", "Anz. Geburten (mit dieser)", pU1.U1BodyGeburten, loOrganizer, pCDA);
            AddINT("1STEXW", "Erstuntersuchung in SSW", pU1.U1BodyErstuntersuchungInSsw, loOrganizer, pCDA);
            AddINT("FSEXCN", "Anz. Vorsorgeuntersuchungen", pU1.U1BodyAnzahlVorsorgeuntersuchungen, loOrganizer, pCDA);
            XmlElement loKlinik = CDAWriterHelper.CreateBLObservation("HSDLYN", COUNT_CODESYSTEM, OBSERVATION_CODESYSTEM_NAME,
                "vor Entbindung in Klinik vorgestellt", "component", pCDA);
            CDAWriterHelper.InsertBLValue(pU1.U1BodyVorEntbindungInKlinikVorgestellt, loKlinik);
            CDAWriterHelper.AddNodeToOrganizer(loKlinik, loOrganizer);
            AddINT("AHSPWK", "stationaerer Aufenthalt ante partum in Wochen", pU1.U1BodyStationaererAufenthaltAntePartim, loOrganizer, pCDA);

            // The reader takes the n-th RCNRAB as the n-th risk number and parses its last two
            // digits; empty slots are left out, so later ones move up.
            short?[] loRisks = { pU1.U1BodyErsteRisikonummer, pU1.U1BodyZweiteRisikonummer, pU1.U1BodyDritteRisikonummer,
                pU1.U1BodyVierteRisikonummer, pU1.U1BodyFuenfteRisikonummer, pU1.U1BodySechsteRisikonummer };
            foreach (short? loRisk in loRisks)
            {
                if (loRisk == null)
                    continue;
                XmlElement loRiskObs = CDAWriterHelper.CreateCDObservation("RCNRAB", CODE_CODESYSTEM, OBSERVATION_CODESYSTEM_NAME,
                    "Risikonummer nach Katalog A/B", RISK_CODESYSTEM, string.Empty, "component", pCDA);
                CDAWriterHelper.InsertCDValue(loRisk.Value.ToString("00", CultureInfo.InvariantCulture), loRiskObs);
                CDAWriterHelper.AddNodeToOrganizer(loRiskObs, loOrganizer);
            }

            CDAWriterHelper.AddNodeToSection(loOrganizer, loSection);
            pSection.AppendChild(loSection);
        }

        /// <summary>
        /// Writes the birth section: the completed week and place of delivery under the MTHPRG
        /// organizer, the child's findings as entries of the section.
        /// </summary>
        internal void InsertCDAForGeburt(U1BO pU1, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement loSection = CDAWriterHelper.CreateSection("BTHSEC", SECTION_CODESYSTEM, string.Empty,
                "Geburt", "Geburt", pCDA);

            XmlElement loText = loSection["section"]["text"];
            XmlElement loTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            CDAWriterHelper.InsertRowWithHeader("vollendete SSW", pU1.U1BodyVollendeteSsw, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("extern entbunden", pU1.U1BodyExternEntbunden, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Mehrling", pU1.U1BodyMehrling, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Geburtsmodus", pU1.U1BodyGeburtsmodus, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Kindslage", pU1.U1BodyKindslage, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Koerperlaenge", pU1.U1BodyKoerperlaengeCm, "cm", loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Koerpergewicht", pU1.U1BodyKoerpergewichtG, "g", loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Apgar 5 min", pU1.U1BodyApgarzahl5, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Apgar 10 min", pU1.U1BodyApgarzahl10, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("pH-Wert Nabelarterie", pU1.U1BodyPhWertNabelarterie, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Besonderheiten", pU1.U1BodyBesonderheiten, loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Vitamin-K-Prophylaxe", pU1.U1BodyVitaminKProphylaxe, loTableBody, pCDA);
            loTable.AppendChild(loTableBody);
            loText.AppendChild(loTable);

            XmlElement loOrganizer = CDAWriterHelper.CreateOrganizer("MTHPRG", ORGANIZER_CODESYSTEM, ORGANIZER_CODESYSTEM_NAME,
                "Mutter", "entry", pCDA);
            AddINT("CMPPRW", "vollendete SSW", pU1.U1BodyVollendeteSsw, loOrganizer, pCDA);
            XmlElement loExtern = CDAWriterHelper.CreateBLObservation("OUPTDL", COUNT_CODESYSTEM, OBSERVATION_CODESYSTEM_NAME,
                "extern entbunden", "component", pCDA);
            CDAWriterHelper.InsertBLValue(pU1.U1BodyExternEntbunden, loExtern);
            CDAWriterHelper.AddNodeToOrganizer(loExtern, loOrganizer);
            CDAWriterHelper.AddNodeToSection(loOrganizer, loSection);

            AddBL("MLTCNT", FLAG_CODESYSTEM, "Mehrling", pU1.U1BodyMehrling, loSection, pCDA);
            AddCD("BTHMDE", "Geburtsmodus", pU1.U1BodyGeburtsmodus, loSection, pCDA);
            AddCD("CHDLIE", "Kindslage", pU1.U1BodyKindslage, loSection, pCDA);
            AddPQ("3141-9", "Koerperlaenge", "cm", pU1.U1BodyKoerperlaengeCm, loSection, pCDA);
            AddPQ("3137-7", "Koerpergewicht", "g", pU1.U1BodyKoerpergewichtG, loSection, pCDA);
            if (pU1.U1BodyApgarzahl5 != null)
            {
                XmlElement loApgar = CDAWriterHelper.CreateINTObservation("9274-2", LOINC_CODESYSTEM, "LOINC", "Apgar 5 min", "entry", pCDA);
                CDAWriterHelper.InsertINTValue(pU1.U1BodyApgarzahl5.Value, loApgar);
                CDAWriterHelper.AddNodeToSection(loApgar, loSection);
            }
            if (pU1.U1BodyApgarzahl10 != null)
            {
                XmlElement loApgar = CDAWriterHelper.CreateINTObservation("9272-6", LOINC_CODESYSTEM, "LOINC", "Apgar 10 min", "entry", pCDA);
                CDAWriterHelper.InsertINTValue(pU1.U1BodyApgarzahl10.Value, loApgar);
                CDAWriterHelper.AddNodeToSection(loApgar, loSection);
            }
            if (pU1.U1BodyPhWertNabelarterie != null)
            {
                XmlElement loPh = CDAWriterHelper.CreateREALObservation("NVPHAT", FLAG_CODESYSTEM, OBSERVATION_CODESYSTEM_NAME,
                    "pH-Wert Nabelarterie", "entry", pCDA);
                CDAWriterHelper.InsertREALValue(pU1.U1BodyPhWertNabelarterie, loPh);
                CDAWriterHelper.AddNodeToSection(loPh, loSection);
            }
            AddBL("CSPDYP", FLAG_CODESYSTEM, "Besonderheiten", pU1.U1BodyBesonderheiten, loSection, pCDA);
            AddBL("VITKPR", FLAG_CODESYSTEM, "Vitamin-K-Prophylaxe", pU1.U1BodyVitaminKProphylaxe, loSection, pCDA);

            pSection.AppendChild(loSection);
        }

        /// <summary>
        /// Writes the remarks section.
        /// </summary>
        internal void InsertCDAForSonstigeBemerkungen(U1BO pU1, XmlElement pSection, XmlDocument pCDA)
        {
            CommonWriter.InsertBemerkung(pU1.U1BodyBemerkungen, pSection, pCDA);
        }

        private static void AddINT(string pCode, string pDisplay, short? pValue, XmlElement pOrganizer, XmlDocument pCDA)
        {
            if (pValue == null)
                return;
            XmlElement loObs = CDAWriterHelper.CreateINTObservation(pCode, COUNT_CODESYSTEM, OBSERVATION_CODESYSTEM_NAME, pDisplay, "component", pCDA);
            CDAWriterHelper.InsertINTValue(pValue.Value, loObs);
            CDAWriterHelper.AddNodeToOrganizer(loObs, pOrganizer);
        }

        private static void AddBL(string pCode, string pCodeSystem, string pDisplay, bool pValue, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement loObs = CDAWriterHelper.CreateBLObservation(pCode, pCodeSystem, OBSERVATION_CODESYSTEM_NAME, pDisplay, "entry", pCDA);
            CDAWriterHelper.InsertBLValue(pValue, loObs);
            CDAWriterHelper.AddNodeToSection(loObs, pSection);
        }

        private static void AddCD(string pCode, string pDisplay, string pValue, XmlElement pSection, XmlDocument pCDA)
        {
            if (string.IsNullOrEmpty(pValue))
                return;
            XmlElement loObs = CDAWriterHelper.CreateCDObservation(pCode, CODE_CODESYSTEM, OBSERVATION_CODESYSTEM_NAME, pDisplay,
                CODE_CODESYSTEM, string.Empty, "entry", pCDA);
            CDAWriterHelper.InsertCDValue(pValue, loObs);
            CDAWriterHelper.AddNodeToSection(loObs, pSection);
        }

        private static void AddPQ(string pCode, string pDisplay, string pUnit, short? pValue, XmlElement pSection, XmlDocument pCDA)
        {
            if (pValue == null)
                return;
            XmlElement loObs = CDAWriterHelper.CreatePQObservation(pCode, LOINC_CODESYSTEM, "LOINC", pDisplay, pUnit, "entry", pCDA);
            CDAWriterHelper.InsertPQValue(pValue.Value.ToString(CultureInfo.InvariantCulture), loObs);
            CDAWriterHelper.AddNodeToSection(loObs, pSection);
        }
    }
}
