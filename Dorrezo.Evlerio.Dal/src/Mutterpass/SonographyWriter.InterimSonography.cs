/*
 * Turns one interim ultrasound record into a CDA XML fragment: an ambulatory encounter that wraps
 * a single organizer, which in turn holds the examination's observations. Scalar findings become
 * PQ, BL, CD or ST observations, built and filled through CDAWriterHelper, with CodeTranslator
 * mapping selected string values to coded values. Up to three sets of biometric measurements each
 * get their own child organizer, attached only when that set has at least one value. All elements
 * are created with the passed XmlDocument, and the method returns the encounter so the caller can
 * place it.
 */
using System;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Xml;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    internal static partial class SonographyWriter
    {
        /// <summary>
        /// Builds the subtree for one interim examination and returns the encounter element. Most
        /// findings are skipped when their field is null. Fetal lie, placenta and timely
        /// development are always emitted, carrying a null flavor when their value is missing or
        /// empty. Fields are handled in a fixed sequence, and that is the sequence in which they
        /// are handed to the organizer, so reordering these blocks changes the order of entries
        /// passed to it.
        /// </summary>
        private static XmlElement CreateLevel2CDAForInterimSonography(UltraschallZwischenuntersuchung pZwischenuntersuchung, XmlDocument pCDA)
        {
            //Create encounter-event and -organizer
            XmlElement encounter = CDAWriterHelper.CreateEncounter("AMB", "2.16.840.1.113883.5.4", "ActEncounterCode", "ambulanter Arztbesuch", CDAWriterHelper.ToDateString(pZwischenuntersuchung.Date), pCDA);
            // Every observation below passes "component" as its last string argument, but this
            // organizer passes "entryRelationship", with an empty string in the slot before it.
            // The organizer is added to the encounter only at the very end, after all of its
            // children have been handed over.
            XmlElement interimSonographyOrg = CDAWriterHelper.CreateOrganizer("BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "Zwischenuntersuchung", string.Empty, "entryRelationship", pCDA);

            //Append author
            XmlElement documentAuthor = CDAWriterHelper.CreateAuthorNode(
                pZwischenuntersuchung.AuthorID_Root, pZwischenuntersuchung.AuthorID_Ext, pZwischenuntersuchung.AuthorTitle,
                pZwischenuntersuchung.AuthorFirstName, pZwischenuntersuchung.AuthorLastName,
                pZwischenuntersuchung.AuthorPhone, pZwischenuntersuchung.OrgID_Root, pZwischenuntersuchung.OrgID_Ext,
                pZwischenuntersuchung.OrgName, pZwischenuntersuchung.OrgAddress, pZwischenuntersuchung.OrgPostalCode,
                pZwischenuntersuchung.OrgCity, pZwischenuntersuchung.OrgPhone, pZwischenuntersuchung.Date,
                pCDA);

            // CreateAuthorNode's result is null-checked. If it returns null, the organizer is
            // still produced, just without an author entry. When present, the author is handed
            // over before any observation.
            if (documentAuthor != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(documentAuthor, interimSonographyOrg);
            }

            // The raw gestational age is written as a PQ observation with unit "d".
            // Convert.ToString receives CDAConstants.FIXED_CULTURE instead of the thread's current
            // culture, so the number's formatting does not change with the machine's regional
            // settings.
            if (pZwischenuntersuchung.ZwischenuntersuchungSsw != null)
            {
                XmlElement geschaetzterMutterraumSSW = CDAWriterHelper.CreatePQObservation("GRAVDD",
                    "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP", "SSW in Tagen (laut Formel)", "d", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungSsw.Value, CDAConstants.FIXED_CULTURE), geschaetzterMutterraumSSW);
                CDAWriterHelper.AddNodeToOrganizer(geschaetzterMutterraumSSW, interimSonographyOrg);
            }

            // This entry is emitted when either the corrected-days field or the corrected-weeks
            // field is set, so a record with only weeks filled in still produces it. The value
            // written is not either field directly but the result of
            // GetZwischenuntersuchungSswCorrectedForCda(). It also uses unit "d".
            if (pZwischenuntersuchung.ZwischenuntersuchungSswCorrectedDays != null || pZwischenuntersuchung.ZwischenuntersuchungSswCorrectedWeeks != null)
            {
                XmlElement gravidityGestationAge = CDAWriterHelper.CreatePQObservation("GRVWDD", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "SSW (korrigiert)", "d", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.GetZwischenuntersuchungSswCorrectedForCda().Value, CDAConstants.FIXED_CULTURE), gravidityGestationAge);
                CDAWriterHelper.AddNodeToOrganizer(gravidityGestationAge, interimSonographyOrg);
            }

            // Boolean findings follow one pattern: skip when the nullable field is null, otherwise
            // create a BL observation, write its .Value and hand it to the organizer. A false
            // value is still emitted; only a missing value suppresses the entry.
            if (pZwischenuntersuchung.ZwischenuntersuchungEinling != null)
            {
                XmlElement einling = CDAWriterHelper.CreateBLObservation("ONEYNO", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "Einling", "component", pCDA);
                CDAWriterHelper.InsertBLValue(pZwischenuntersuchung.ZwischenuntersuchungEinling.Value, einling);
                CDAWriterHelper.AddNodeToOrganizer(einling, interimSonographyOrg);
            }

            //Fill in the stuff with CD-values
            XmlElement fetusPositionElement = CDAWriterHelper.CreateCDObservation("CHDLIE", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                "Kindslage", "2.16.840.1.113883.3.37.1.9.11.26.1", "ObsValueLiePresent", "component", pCDA);

            // The fetal-lie element is created before this test, so it exists in both branches. A
            // non-empty string goes through CodeTranslator.TranslateFetalLie into the CD value.
            // Null or exactly "" produces a null flavor instead. string.Empty.Equals matches only
            // the empty string, so a value made of spaces still goes to the translator.
            if (pZwischenuntersuchung.ZwischenuntersuchungKindslage != null
                    && !(string.Empty.Equals(pZwischenuntersuchung.ZwischenuntersuchungKindslage)))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateFetalLie(pZwischenuntersuchung.ZwischenuntersuchungKindslage), fetusPositionElement);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(fetusPositionElement, pCDA);
            }
            // This line sits outside the if/else, so the organizer receives a fetal-lie entry
            // every time, either coded or null-flavored.
            CDAWriterHelper.AddNodeToOrganizer(fetusPositionElement, interimSonographyOrg);

            if (pZwischenuntersuchung.ZwischenuntersuchungLebenszeichen != null)
            {
                XmlElement lifesigns = CDAWriterHelper.CreateBLObservation("LFESGN", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Lebenszeichen", "component", pCDA);
                CDAWriterHelper.InsertBLValue(pZwischenuntersuchung.ZwischenuntersuchungLebenszeichen.Value, lifesigns);
                CDAWriterHelper.AddNodeToOrganizer(lifesigns, interimSonographyOrg);
            }

            XmlElement placentaLocation = CDAWriterHelper.CreateCDObservation("PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Plazentalok./-struktur", "2.16.840.1.113883.3.37.1.9.11.32.1", "ObsValueQualFinding", "component", pCDA);

            // Same always-emit pattern as fetal lie, using TranslatePlacentaValues. This
            // observation passes the same value-set arguments as timely development below
            // ("2.16.840.1.113883.3.37.1.9.11.32.1", "ObsValueQualFinding").
            if (pZwischenuntersuchung.ZwischenuntersuchungPlazentalokation != null
                    && !string.Empty.Equals(pZwischenuntersuchung.ZwischenuntersuchungPlazentalokation))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslatePlacentaValues(pZwischenuntersuchung.ZwischenuntersuchungPlazentalokation),
                    placentaLocation);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(placentaLocation, pCDA);
            }

            // The comment check uses string.IsNullOrEmpty and does not depend on the coded value.
            // A placenta entry can therefore carry a text child while its value is a null flavor.
            // The text is added to placentaLocation before that element is handed to the
            // organizer.
            if (!string.IsNullOrEmpty(pZwischenuntersuchung.ZwischenuntersuchungPlazentalokationKommentar))
            {
                CDAWriterHelper.AddTextNode(pZwischenuntersuchung.ZwischenuntersuchungPlazentalokationKommentar, "text", "observation",
                    placentaLocation, pCDA);
            }

            CDAWriterHelper.AddNodeToOrganizer(placentaLocation, interimSonographyOrg);

            XmlElement timelyDevelopment = CDAWriterHelper.CreateCDObservation("TMLPRG", "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Zeitgerechte Entwicklung", "2.16.840.1.113883.3.37.1.9.11.32.1", "ObsValueQualFinding", "component", pCDA);

            // Third always-emitted CD finding. Null or "" gives a null flavor; anything else goes
            // through TranslateTimelyDevelopment.
            if (pZwischenuntersuchung.ZwischenuntersuchungZeitgerechteEntwicklung != null
                    && !string.Empty.Equals(pZwischenuntersuchung.ZwischenuntersuchungZeitgerechteEntwicklung))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateTimelyDevelopment(pZwischenuntersuchung.ZwischenuntersuchungZeitgerechteEntwicklung),
                    timelyDevelopment);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(timelyDevelopment, pCDA);
            }

            CDAWriterHelper.AddNodeToOrganizer(timelyDevelopment, interimSonographyOrg);

            // The remaining Boolean findings, from amniotic fluid to consultation request, are
            // independent of each other. Each uses its own observation code and is emitted only
            // when its field is non-null.
            if (pZwischenuntersuchung.ZwischenuntersuchungFruchtwassermenge != null)
            {
                XmlElement amnioticFluidVolume = CDAWriterHelper.CreateBLObservation("LQAMNT", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Fruchtwassermenge", "component", pCDA);
                CDAWriterHelper.InsertBLValue(pZwischenuntersuchung.ZwischenuntersuchungFruchtwassermenge.Value, amnioticFluidVolume);
                CDAWriterHelper.AddNodeToOrganizer(amnioticFluidVolume, interimSonographyOrg);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungKoerperlicheEntwicklung != null)
            {
                XmlElement nutritionalStatus = CDAWriterHelper.CreateBLObservation("BDYDVL", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "koerperl. Entwicklung", "component", pCDA);
                CDAWriterHelper.InsertBLValue(pZwischenuntersuchung.ZwischenuntersuchungKoerperlicheEntwicklung.Value, nutritionalStatus);
                CDAWriterHelper.AddNodeToOrganizer(nutritionalStatus, interimSonographyOrg);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungKoerperumriss != null)
            {
                XmlElement bodyOutline = CDAWriterHelper.CreateBLObservation("BDYOLN", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Koerperumriss", "component", pCDA);
                CDAWriterHelper.InsertBLValue(pZwischenuntersuchung.ZwischenuntersuchungKoerperumriss.Value, bodyOutline);
                CDAWriterHelper.AddNodeToOrganizer(bodyOutline, interimSonographyOrg);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungFetalerStrukturen != null)
            {
                XmlElement fetalStructuresImpression = CDAWriterHelper.CreateBLObservation("FTSTRC", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "fetaler Strukturen", "component", pCDA);
                CDAWriterHelper.InsertBLValue(pZwischenuntersuchung.ZwischenuntersuchungFetalerStrukturen.Value, fetalStructuresImpression);
                CDAWriterHelper.AddNodeToOrganizer(fetalStructuresImpression, interimSonographyOrg);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungHerztaetigkeit != null)
            {
                XmlElement heartRate = CDAWriterHelper.CreateBLObservation("HBTYNO", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Herztaetigkeit", "component", pCDA);
                CDAWriterHelper.InsertBLValue(pZwischenuntersuchung.ZwischenuntersuchungHerztaetigkeit.Value, heartRate);
                CDAWriterHelper.AddNodeToOrganizer(heartRate, interimSonographyOrg);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungBewegung != null)
            {
                XmlElement movement = CDAWriterHelper.CreateBLObservation("MOVMNT", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Bewegung", "component", pCDA);
                CDAWriterHelper.InsertBLValue(pZwischenuntersuchung.ZwischenuntersuchungBewegung.Value, movement);
                CDAWriterHelper.AddNodeToOrganizer(movement, interimSonographyOrg);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungKonsiliaruntersuchungVeranlasst != null)
            {
                XmlElement consultationRequest = CDAWriterHelper.CreateBLObservation("CONCEX", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Konsiliaruntersuchung veranlasst", "component", pCDA);
                CDAWriterHelper.InsertBLValue(pZwischenuntersuchung.ZwischenuntersuchungKonsiliaruntersuchungVeranlasst.Value, consultationRequest);
                CDAWriterHelper.AddNodeToOrganizer(consultationRequest, interimSonographyOrg);
            }

            //Create organizers for each measurement
            XmlElement measurments1 = CreateChildDataOrganizer(pCDA);
            // All three measurement organizers are created whatever the input. Their index matches
            // the 1/2/3 suffix of the measurement fields and of the observation codes used below.
            XmlElement measurments2 = CreateChildDataOrganizer(pCDA);
            XmlElement measurments3 = CreateChildDataOrganizer(pCDA);

            // if at least one of the values has been filled, include organizer for measurments
            if ((pZwischenuntersuchung.ZwischenuntersuchungBpd1 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungFod1 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungKu1 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungAtd1 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungApd1 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungAu1 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungFl1 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungHl1 != null))
            {
                // Set 1 is attached when any one of Bpd1, Fod1, Ku1, Atd1, Apd1, Au1, Fl1 or Hl1
                // is non-null. This list must match the eight measurement blocks below. A new
                // measurement kind needs both a block and an entry in all three conditions, or a
                // set holding only that value would never be attached. Sets are attached before
                // they are filled, after the Boolean findings and before the remark.
                CDAWriterHelper.AddNodeToOrganizer(measurments1, interimSonographyOrg);
            }

            // The sets are tested independently. For example, with only Fod2 filled, set 2 is
            // attached and sets 1 and 3 are not, so the attached sets can skip an index.
            if ((pZwischenuntersuchung.ZwischenuntersuchungBpd2 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungFod2 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungKu2 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungAtd2 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungApd2 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungAu2 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungFl2 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungHl2 != null))
            {
                CDAWriterHelper.AddNodeToOrganizer(measurments2, interimSonographyOrg);
            }

            if ((pZwischenuntersuchung.ZwischenuntersuchungBpd3 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungFod3 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungKu3 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungAtd3 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungApd3 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungAu3 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungFl3 != null)
                    || (pZwischenuntersuchung.ZwischenuntersuchungHl3 != null))
            {
                CDAWriterHelper.AddNodeToOrganizer(measurments3, interimSonographyOrg);
            }

            // Each measurement follows one pattern: a PQ observation in "mm", formatted with
            // FIXED_CULTURE, then added to its set's organizer rather than to
            // interimSonographyOrg. For set 1 the code is the bare base code ("HDCRDM"); sets 2
            // and 3 append "2" and "3" while the display name stays "BPD". The code is therefore
            // the only thing in the observation that tells the sets apart.
            if (pZwischenuntersuchung.ZwischenuntersuchungBpd1 != null)
            {
                XmlElement BPD1 = CDAWriterHelper.CreatePQObservation("HDCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "BPD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungBpd1.Value, CDAConstants.FIXED_CULTURE), BPD1);
                CDAWriterHelper.AddNodeToOrganizer(BPD1, measurments1);
            }

            // The index links three things: field Bpd2, code suffix "2" and target organizer
            // measurments2. Editing one without the others puts a value in the wrong set.
            if (pZwischenuntersuchung.ZwischenuntersuchungBpd2 != null)
            {
                XmlElement BPD2 = CDAWriterHelper.CreatePQObservation("HDCRDM2", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "BPD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungBpd2.Value, CDAConstants.FIXED_CULTURE), BPD2);
                CDAWriterHelper.AddNodeToOrganizer(BPD2, measurments2);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungBpd3 != null)
            {
                XmlElement BPD3 = CDAWriterHelper.CreatePQObservation("HDCRDM3", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "BPD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungBpd3.Value, CDAConstants.FIXED_CULTURE), BPD3);
                CDAWriterHelper.AddNodeToOrganizer(BPD3, measurments3);
            }

            // FOD uses the same three-index layout, with base code "HDFODM".
            if (pZwischenuntersuchung.ZwischenuntersuchungFod1 != null)
            {
                XmlElement FOD1 = CDAWriterHelper.CreatePQObservation("HDFODM", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "FOD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungFod1.Value, CDAConstants.FIXED_CULTURE), FOD1);
                CDAWriterHelper.AddNodeToOrganizer(FOD1, measurments1);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungFod2 != null)
            {
                XmlElement FOD2 = CDAWriterHelper.CreatePQObservation("HDFODM2", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "FOD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungFod2.Value, CDAConstants.FIXED_CULTURE), FOD2);
                CDAWriterHelper.AddNodeToOrganizer(FOD2, measurments2);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungFod3 != null)
            {
                XmlElement FOD3 = CDAWriterHelper.CreatePQObservation("HDFODM3", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "FOD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungFod3.Value, CDAConstants.FIXED_CULTURE), FOD3);
                CDAWriterHelper.AddNodeToOrganizer(FOD3, measurments3);
            }

            // KU uses base code "HDALNG". Like all eight measurement kinds here, it has the unit
            // "mm" hard-coded in each of its three blocks, so changing a unit means editing all
            // three.
            if (pZwischenuntersuchung.ZwischenuntersuchungKu1 != null)
            {
                XmlElement KU1 = CDAWriterHelper.CreatePQObservation("HDALNG", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "KU", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungKu1.Value, CDAConstants.FIXED_CULTURE), KU1);
                CDAWriterHelper.AddNodeToOrganizer(KU1, measurments1);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungKu2 != null)
            {
                XmlElement KU2 = CDAWriterHelper.CreatePQObservation("HDALNG2", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "KU", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungKu2.Value, CDAConstants.FIXED_CULTURE), KU2);
                CDAWriterHelper.AddNodeToOrganizer(KU2, measurments2);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungKu3 != null)
            {
                XmlElement KU3 = CDAWriterHelper.CreatePQObservation("HDALNG3", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "KU", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungKu3.Value, CDAConstants.FIXED_CULTURE), KU3);
                CDAWriterHelper.AddNodeToOrganizer(KU3, measurments3);
            }

            // ATD uses base code "DSCRDM", with the same field, suffix and organizer pairing by
            // index.
            if (pZwischenuntersuchung.ZwischenuntersuchungAtd1 != null)
            {
                XmlElement ATD1 = CDAWriterHelper.CreatePQObservation("DSCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "ATD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungAtd1.Value, CDAConstants.FIXED_CULTURE), ATD1);
                CDAWriterHelper.AddNodeToOrganizer(ATD1, measurments1);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungAtd2 != null)
            {
                XmlElement ATD2 = CDAWriterHelper.CreatePQObservation("DSCRDM2", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "ATD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungAtd2.Value, CDAConstants.FIXED_CULTURE), ATD2);
                CDAWriterHelper.AddNodeToOrganizer(ATD2, measurments2);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungAtd3 != null)
            {
                XmlElement ATD3 = CDAWriterHelper.CreatePQObservation("DSCRDM3", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "ATD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungAtd3.Value, CDAConstants.FIXED_CULTURE), ATD3);
                CDAWriterHelper.AddNodeToOrganizer(ATD3, measurments3);
            }

            // APD uses base code "DSALDM". A null field skips only its own observation; whether
            // its set's organizer is attached was already decided above.
            if (pZwischenuntersuchung.ZwischenuntersuchungApd1 != null)
            {
                XmlElement APD1 = CDAWriterHelper.CreatePQObservation("DSALDM", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "APD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungApd1.Value, CDAConstants.FIXED_CULTURE), APD1);
                CDAWriterHelper.AddNodeToOrganizer(APD1, measurments1);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungApd2 != null)
            {
                XmlElement APD2 = CDAWriterHelper.CreatePQObservation("DSALDM2", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "APD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungApd2.Value, CDAConstants.FIXED_CULTURE), APD2);
                CDAWriterHelper.AddNodeToOrganizer(APD2, measurments2);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungApd3 != null)
            {
                XmlElement APD3 = CDAWriterHelper.CreatePQObservation("DSALDM3", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "APD", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungApd3.Value, CDAConstants.FIXED_CULTURE), APD3);
                CDAWriterHelper.AddNodeToOrganizer(APD3, measurments3);
            }

            // AU uses base code "ADAREA" and is also written in "mm", the same as the length
            // measurements.
            if (pZwischenuntersuchung.ZwischenuntersuchungAu1 != null)
            {
                XmlElement AU1 = CDAWriterHelper.CreatePQObservation("ADAREA", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "AU", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungAu1.Value, CDAConstants.FIXED_CULTURE), AU1);
                CDAWriterHelper.AddNodeToOrganizer(AU1, measurments1);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungAu2 != null)
            {
                XmlElement AU2 = CDAWriterHelper.CreatePQObservation("ADAREA2", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "AU", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungAu2.Value, CDAConstants.FIXED_CULTURE), AU2);
                CDAWriterHelper.AddNodeToOrganizer(AU2, measurments2);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungAu3 != null)
            {
                XmlElement AU3 = CDAWriterHelper.CreatePQObservation("ADAREA3", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "AU", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungAu3.Value, CDAConstants.FIXED_CULTURE), AU3);
                CDAWriterHelper.AddNodeToOrganizer(AU3, measurments3);
            }

            // FL uses base code "LGTHFB", with the same three-index pattern.
            if (pZwischenuntersuchung.ZwischenuntersuchungFl1 != null)
            {
                XmlElement FL1 = CDAWriterHelper.CreatePQObservation("LGTHFB", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "FL", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungFl1.Value, CDAConstants.FIXED_CULTURE), FL1);
                CDAWriterHelper.AddNodeToOrganizer(FL1, measurments1);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungFl2 != null)
            {
                XmlElement FL2 = CDAWriterHelper.CreatePQObservation("LGTHFB2", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "FL", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungFl2.Value, CDAConstants.FIXED_CULTURE), FL2);
                CDAWriterHelper.AddNodeToOrganizer(FL2, measurments2);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungFl3 != null)
            {
                XmlElement FL3 = CDAWriterHelper.CreatePQObservation("LGTHFB3", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "FL", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungFl3.Value, CDAConstants.FIXED_CULTURE), FL3);
                CDAWriterHelper.AddNodeToOrganizer(FL3, measurments3);
            }

            // HL is the last of the eight measurement kinds. Its base code "LGTHHB" closes the
            // list that the three attachment conditions above must mirror.
            if (pZwischenuntersuchung.ZwischenuntersuchungHl1 != null)
            {
                XmlElement HL1 = CDAWriterHelper.CreatePQObservation("LGTHHB", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "HL", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungHl1.Value, CDAConstants.FIXED_CULTURE), HL1);
                CDAWriterHelper.AddNodeToOrganizer(HL1, measurments1);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungHl2 != null)
            {
                XmlElement HL2 = CDAWriterHelper.CreatePQObservation("LGTHHB2", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "HL", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungHl2.Value, CDAConstants.FIXED_CULTURE), HL2);
                CDAWriterHelper.AddNodeToOrganizer(HL2, measurments2);
            }

            if (pZwischenuntersuchung.ZwischenuntersuchungHl3 != null)
            {
                XmlElement HL3 = CDAWriterHelper.CreatePQObservation("LGTHHB3", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "HL", "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(Convert.ToString(pZwischenuntersuchung.ZwischenuntersuchungHl3.Value, CDAConstants.FIXED_CULTURE), HL3);
                CDAWriterHelper.AddNodeToOrganizer(HL3, measurments3);
            }

            // Only null suppresses the remark, so an empty string still produces a "REMARK" ST
            // observation. The text is passed straight into CreateSTObservation instead of being
            // inserted afterwards. The remark is handed to interimSonographyOrg after the
            // measurement sets.
            if (pZwischenuntersuchung.ZwischenuntersuchungBemerkung != null)
            {
                XmlElement remark = CDAWriterHelper.CreateSTObservation("REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
                    "Bemerkung", pZwischenuntersuchung.ZwischenuntersuchungBemerkung, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(remark, interimSonographyOrg);
            }

            // The organizer is added to the encounter only once it is fully populated. The
            // returned encounter is the root of everything built here, and the caller decides
            // where it goes in pCDA.
            CDAWriterHelper.AddNodeToEncounter(interimSonographyOrg, encounter);
            return encounter;
        }
    }
}
