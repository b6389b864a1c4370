/*
 * Reads the second-examination data of a CDA XmlDocument into the Epikrise beos held by a
 * MutterpassDocument. It fills one mother record in place and appends one child record for each
 * organizer that GetSecondExaminationList returns. The mother reader finds each value in steps:
 * first the section whose code translation carries PBTHES, then the PBTHE2 organizer inside it,
 * then an observation by code and codeSystem, and finally the encounter's author and
 * effectiveTime. Each Locate method walks a fixed chain of direct child element names and compares
 * the code and codeSystem attributes of a code child. It returns the first hit in document order
 * and turns any exception into null. The GetRecord methods instead select nodes by an XPath name
 * built from a code and a key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Dal.Ops;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
	/// Diese Klasse liest für jeden Untersuchungsschritt die Daten aus dem übergebenen CDA-Dokument aus und gibt die Daten in Beos zurück.
	/// </summary>
	public partial class MutterpassReader
    {
        /// <summary>
        /// Hier werden die Daten der zweiten Untersuchung der Mutter ausgelesen.
        /// </summary>
        private void ReadDataForSecondExamination_Mother(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {

            // The mother record is taken from the document and filled in place, so
            // EpikriseZweiteUntersuchungMutterInstance must already be set; if it is null, the
            // first assignment below throws and nothing is read. Each lookup below starts again
            // from pCDA and locates the PBTHES section and PBTHE2 organizer anew. The lookups
            // therefore do not depend on one another, except where a later step tests a field set
            // by an earlier one (therapy text and OPS key).
            EpikriseZweiteUntersuchungMutter lebenstUntersuchung = pMutterpass.EpikriseZweiteUntersuchungMutterInstance;

            // Each read passes three code/codeSystem pairs, for section, organizer and
            // observation. The section and organizer pairs are the same for every field in this
            // method; only the observation pair (here GYFDIC) changes.
            lebenstUntersuchung.ZweituntersuchungGynBefundUnauffaellig = GetSec1Sec2Org1ObsBoolValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "GYFDIC", "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCDA);

			lebenstUntersuchung.ZweituntersuchungHb = (double?) GetSec1Sec2Org1ObsRealValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                "HGLSER", "2.16.840.1.113883.3.37.1.9.11.9.1", 
                pCDA);

			// Blood pressure sits one organizer deeper. Below PBTHE2 the reader looks for a BLDPRS
			// organizer, which uses the same codeSystem as PBTHE2, and only inside it for the
			// BLPRSY observation. The diastolic read below differs only in using BLPRDI.
			lebenstUntersuchung.ZweituntersuchungBlutdruckSystolisch = (short?) GetSec1Sec2Org1Org2ObsRealValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                "BLDPRS", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                "BLPRSY", "2.16.840.1.113883.3.37.1.9.11.9.1", 
                pCDA);

			lebenstUntersuchung.ZweituntersuchungBlutdruckDiastolisch = (short?) GetSec1Sec2Org1Org2ObsRealValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "BLDPRS", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                "BLPRDI", "2.16.840.1.113883.3.37.1.9.11.9.1", 
                pCDA);

            // Urine values are read as a code rather than as a bool or number, and
            // CodeTranslator.TranslateUrinValues turns that code into display text before it is
            // stored.
            lebenstUntersuchung.ZweituntersuchungUrinZucker =
                CodeTranslator.TranslateUrinValues(
                GetSec2Org1ObsCodeValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "GLUURI", "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCDA));
			// Only the exact translated text "positiv" is rewritten to "2fach positiv"; every
			// other translation stays as it is. Equals is called on the literal, so a null field
			// gives false here instead of throwing.
			if ("positiv".Equals(lebenstUntersuchung.ZweituntersuchungUrinZucker))
			{
                lebenstUntersuchung.ZweituntersuchungUrinZucker = "2fach positiv";
			}

            // The protein value goes through the same code read, translation and "positiv" rewrite
            // as the sugar value, with PROURI as the observation code.
            lebenstUntersuchung.ZweituntersuchungUrinEiweiss =
                CodeTranslator.TranslateUrinValues(
                GetSec2Org1ObsCodeValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "PROURI", "2.16.840.1.113883.3.37.1.9.11.9.1", 
                pCDA));
			if ("positiv".Equals(lebenstUntersuchung.ZweituntersuchungUrinEiweiss))
			{
                lebenstUntersuchung.ZweituntersuchungUrinEiweiss = "2fach positiv";
			}

            // VAGWPF here and SEDNEG below use the same bool reader as GYFDIC. Whatever it returns
            // for a missing observation is stored in the beo unchanged.
            lebenstUntersuchung.ZweituntersuchungVaginalabstrichUnauffaellig = GetSec1Sec2Org1ObsBoolValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "VAGWPF", "2.16.840.1.113883.3.37.1.9.11.9.1", 
                pCDA);

            lebenstUntersuchung.ZweituntersuchungSediment = GetSec1Sec2Org1ObsBoolValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "SEDNEG", "2.16.840.1.113883.3.37.1.9.11.9.1", 
                pCDA);

			// LocateSec2Org1Obs returns null instead of throwing when any step of its path is
			// missing. The InnerText access then raises a NullReferenceException, which this catch
			// turns into a null field. DISDX is matched with its own codeSystem, not the one
			// shared by the other observations in this method.
			try
			{
                XmlNode diagnosis = LocateSec2Org1Obs(
                    "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                    "DISDX", "2.16.840.1.113883.3.7.1.50", 
                    pCDA);
				// InnerText joins the text of every descendant of the observation node, so all
				// text below it ends up in the field, not just the text of a value element.
				lebenstUntersuchung.ZweituntersuchungEntlassungsdiagnosen = diagnosis.InnerText;
			}
			catch
			{
                lebenstUntersuchung.ZweituntersuchungEntlassungsdiagnosen = null;
			}

            lebenstUntersuchung.ZweituntersuchungTherapieFreitext = this.GetSec1Sec2Org1ObsStrgValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "OTHOPS", "2.16.840.1.113883.3.37.1.9.11.9.1", 
                pCDA);

			// The coded therapy is read only when no free text was found. When free text is
			// present, TherapieOps, TherapieText and TherapieByCode are not touched and keep
			// whatever the beo already held.
			if (String.IsNullOrEmpty(lebenstUntersuchung.ZweituntersuchungTherapieFreitext))
			{
                // GetProcedureValue takes the organizer node itself, so the section and organizer
                // are located step by step here. If the section is missing, LocateSec2Organizer
                // receives null, fails on ChildNodes inside its try and also returns null.
                XmlNode prozedereSec = LocateSection(
                    "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
                    pCDA);
                XmlNode sec2OrgTherapie = LocateSec2Organizer(
                    "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                    prozedereSec);
                    // The value returned here is used below as the key for OpsData.GetOpsByKey.
                    lebenstUntersuchung.ZweituntersuchungTherapieOps = GetProcedureValue(sec2OrgTherapie);

				// The text lookup and the ByCode flag run only for a non-empty key. A null or
				// empty key leaves TherapieText and TherapieByCode at their previous values, while
				// TherapieOps itself has already been overwritten.
				if (!String.IsNullOrEmpty(lebenstUntersuchung.ZweituntersuchungTherapieOps))
				{
                    // A new OpsData is created on the reader's _Context for this lookup, and only
                    // the Name of the returned entry is kept as the therapy text.
                    lebenstUntersuchung.ZweituntersuchungTherapieText =
                        new OpsData(_Context).GetOpsByKey(lebenstUntersuchung.ZweituntersuchungTherapieOps).Name;
                    lebenstUntersuchung.ZweituntersuchungTherapieByCode = true;
				}
			}

            // Besonderheiten is free text from CHBDSP, read the same way as the therapy free text
            // but with no coded fallback.
            lebenstUntersuchung.ZweituntersuchungBesonderheiten = GetSec1Sec2Org1ObsStrgValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "CHBDSP", "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCDA);

            // The three breastfeeding flags each read the same STILQL observation and compare its
            // code with STILLS, NOSTIL and TERMST. One code value can equal at most one of these,
            // so at most one flag is true. Any other code, or a missing observation, leaves all
            // three false.
            lebenstUntersuchung.ZweituntersuchungMutterStillt = "STILLS".Equals(GetSec2Org1ObsCodeValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "STILQL", "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCDA));

            lebenstUntersuchung.ZweituntersuchungMutterHatNichtGestillt = "NOSTIL".Equals(GetSec2Org1ObsCodeValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "STILQL", "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCDA));

            lebenstUntersuchung.ZweituntersuchungMutterHatAbgestillt = "TERMST".Equals(GetSec2Org1ObsCodeValue(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "STILQL", "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCDA));

            // Untersucher Daten lesen
            XmlNode tSection = LocateSection("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
            // LocateDetailOfEncounter searches every encounter under every entry of the section
            // and returns the first child named author in document order. A missing section or
            // author gives null, and casting null to XmlElement keeps it null.
            XmlElement performerNode = (XmlElement)LocateDetailOfEncounter(tSection, "author");
            // Each author and org field is fetched from the same node with a key string. The keys
            // are passed verbatim to CDAReaderHelper.GetAuthorNodeValue, which decides how each
            // key maps into the node.
            lebenstUntersuchung.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", performerNode);
            lebenstUntersuchung.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", performerNode);
            lebenstUntersuchung.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", performerNode);
            lebenstUntersuchung.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", performerNode);
            lebenstUntersuchung.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", performerNode);
            lebenstUntersuchung.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", performerNode);
            lebenstUntersuchung.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", performerNode);
            lebenstUntersuchung.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", performerNode);
            lebenstUntersuchung.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", performerNode);
            lebenstUntersuchung.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", performerNode);
            lebenstUntersuchung.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", performerNode);
            lebenstUntersuchung.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", performerNode);
            lebenstUntersuchung.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", performerNode);
            lebenstUntersuchung.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", performerNode);
            lebenstUntersuchung.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", performerNode);
            lebenstUntersuchung.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", performerNode);

            // The examination date is set only if an effectiveTime child exists and has a value
            // attribute; otherwise Date keeps its previous content. Only the value attribute is
            // read, so an effectiveTime expressed through child elements sets nothing.
            XmlElement effectiveTimeNode = (XmlElement)LocateDetailOfEncounter(tSection, "effectiveTime");
            if (effectiveTimeNode != null)
            {
                XmlAttribute valueAttribut = effectiveTimeNode.Attributes["value"];
                if (valueAttribut != null)
                {
                    lebenstUntersuchung.Date = CDAReaderHelper.ToDateTime(valueAttribut.Value);
                }
            }
        }

        /// <summary>
        /// Returns the organizers with code CHDEX3 that
        /// GetAllOrganizersWithinEntryRelationFromSection finds in the PBTHES section. The
        /// ArrayList is untyped, and its items are cast to XmlNode by the foreach in
        /// ReadDataForSecondExamination_Children.
        /// </summary>
        private ArrayList GetSecondExaminationList(XmlDocument pCDA)
        {
            return this.GetAllOrganizersWithinEntryRelationFromSection(
                "PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "CHDEX3", "2.16.840.1.113883.3.37.1.9.13.1.1",
                pCDA);
        }

        /// <summary>
        /// Builds one EpikriseZweiteUntersuchungKind for each organizer from
        /// GetSecondExaminationList and appends it to the document's existing list. The list is
        /// neither cleared nor checked for duplicates, so a second call on the same document adds
        /// every child again. If the list is null, Add throws on the first organizer.
        /// </summary>
        private void ReadDataForSecondExamination_Children(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            List<EpikriseZweiteUntersuchungKind> kinder = pMutterpass.EpikriseZweiteUntersuchungKindList;

            foreach (XmlNode organizer in GetSecondExaminationList(pCDA))
            {

                // Unlike the mother reader, the child fields are read through overloads that take
                // the current organizer node and only an observation code pair, not pCDA.
                EpikriseZweiteUntersuchungKind kind = new EpikriseZweiteUntersuchungKind();
                kind.ZweituntersuchungKinderUntersuchung3Durchgefuehrt = GetSec1Sec2Org1ObsBoolValue(
                    organizer,
                    "EX3CPL",
                    "2.16.840.1.113883.3.37.1.9.11.9.1");

                kind.ZweituntersuchungKinderLebtUndIstGesund = GetSec1Sec2Org1ObsBoolValue(
                    organizer,
                    "CHDLVG",
                    "2.16.840.1.113883.3.37.1.9.11.9.1");

                kind.ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig = GetSec1Sec2Org1ObsBoolValue(
                    organizer,
                    "CHDNED",
                    "2.16.840.1.113883.3.37.1.9.11.9.1");

                // The death date comes back as a string from the observation and is parsed by
                // CDAReaderHelper.ToDateTime. That helper also receives whatever the string reader
                // returns when the observation is absent.
                kind.ZweituntersuchungKinderIstVerstorbenAm = CDAReaderHelper.ToDateTime(
                    GetSec1Sec2Org1ObsStrgValue(
                    organizer,
                    "CHDDTH",
                    "2.16.840.1.113883.3.37.1.9.11.9.1"));

                // Given name and family name both come from GetSubjectName, evaluated against the
                // same organizer with the name part to extract.
                kind.ZweituntersuchungKinderVorname = GetSubjectName("given", organizer);

                kind.ZweituntersuchungKinderName = GetSubjectName("family", organizer);

                // XmlNode's string indexer returns the first child element with that name, or
                // null. This line steps into a nested organizer, and the next step moves into its
                // effectiveTime. If either is missing, kind.Date is left untouched. The date
                // therefore comes from the inner organizer, not from an effectiveTime placed
                // directly on the outer one.
                XmlNode untersuchungKind = organizer["organizer"];
                if (untersuchungKind != null)
                {
                    untersuchungKind = untersuchungKind["effectiveTime"];
                }

                if (untersuchungKind != null)
                {
                    // An effectiveTime without a value attribute still calls ToDateTime, with null
                    // as the argument.
                    XmlAttribute valueAttribut = untersuchungKind.Attributes["value"];
                    kind.Date = CDAReaderHelper.ToDateTime(valueAttribut != null ? valueAttribut.Value : null);
                }
                // Every organizer yields an entry in the list, even when none of its observations
                // or names were found.
                kinder.Add(kind);
            }
        }
        #region Location Methods

        /// <summary>
        /// Sucht mit der übergebenen Observation-Kennung nach dem gewünschten Observation-Knoten
        /// </summary>
        /// <param name="pObservationCode">die zu suchende Observation-Kennung im Code-Element</param>
        /// <param name="pObservationCodeSystem">gesuchte Kennung Policy</param>
        /// <param name="pSection">Stammknoten für die Recherche, meistens <section> im CDA</param>
        /// <returns>den gefundenen Observation-Knoten</returns>
        private XmlNode LocateEntryObservationWithinSection(
            string pObservationCode,
            string pObservationCodeSystem,
            XmlNode pSection)
        {
            // der "entry"-Knoten
            try
            {
                // Walks section > entry > observation > code, looking only at direct children at
                // each level. It returns the observation whose code child has both the given code
                // and the given codeSystem. Names are compared through Name, which includes any
                // namespace prefix, so prefixed elements never match. A code element without a
                // code attribute, or with a matching code but no codeSystem, makes .Value throw.
                // The catch then ends the whole search with null, even if a later entry would have
                // matched.
                XmlNodeList entryChildNodes = pSection.ChildNodes;
                foreach (XmlNode entryChildNode in entryChildNodes)
                {
                    // falls es sich um einen entry-Knoten handelt, dann sind wir fast am Ziel
                    if (entryChildNode.Name.Equals("entry"))
                    {
                        // der "observation"-Knoten
                        XmlNodeList observationChildNodes = entryChildNode.ChildNodes;
                        foreach (XmlNode observatonChildNode in observationChildNodes)
                        {
                            // ist der observation-Knoten immer noch der observation-Knoten?
                            if (observatonChildNode.Name.Equals("observation"))
                            {
                                // handelt es sich um den gesuchten Observation?
                                XmlNodeList codeGeneralNodes = observatonChildNode.ChildNodes;
                                foreach (XmlNode codeGeneralNode in codeGeneralNodes)
                                {
                                    if (codeGeneralNode.Name.Equals("code")
                                        && (codeGeneralNode.Attributes["code"].Value.Equals(
                                            pObservationCode)
                                            && codeGeneralNode.Attributes["codeSystem"].Value.Equals(
                                                pObservationCodeSystem)))
                                    {
                                        // dann haben wir den gewünschten Observation-Knoten
                                        return observatonChildNode;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // wenn der gesuchte Knoten nicht gefunden worden ist dann retourniert null
                return null;
            }

            // wenn man den gesuchten Knoten nicht gefunden ist, dann retourniert man null.
            return null;
        }

        /// <summary>
        /// Findet den Knoten mit dem gesuchten Value Element unter der übergeben Observation.
        /// Wird nur innerhalb einer Klasse benutzt
        /// </summary>
        /// <param name="pObservation">der Knoten mit dem gesuchten Value-Element</param>
        /// <returns>das gesuchte Value-Element</returns>
        private XmlNode LocateValue(XmlNode pObservation)
        {
            try
            {
                // Returns the first direct child named value. A null observation throws on
                // ChildNodes and comes back as null through the catch, the same result as an
                // observation without a value child.
                XmlNodeList valueChildNodes = pObservation.ChildNodes;
                foreach (XmlNode valueChildNode in valueChildNodes)
                {
                    if (valueChildNode.Name.Equals("value"))
                    {
                        return valueChildNode;
                    }
                }
            }
            catch
            {
                // wenn das gesuchte Element nicht gefunden worden ist, dann retourniert man null
                return null;
            }

            // wenn man den gesuchten Knoten nicht gefunden ist, dann retourniert man null.
            return null;
        }

        /// <summary>
        /// Liefert die Knoten der gewünschten Abschnitts zurück.
        /// </summary>
        /// <param name="pSection">Code des Abschnitts im translation-Element</param>
        /// <param name="pSectionCodeSystem">gesuchte Kennung Policy</param>
        /// <param name="pCDA">Die Knoten des gesamten CDA-Dokuments</param>
        private XmlNode LocateSection(string pSection, string pSectionCodeSystem, XmlDocument pCDA)
        {
            try
            {
                // GetElementsByTagName searches the whole document in document order, so nested
                // sections are candidates too and the first matching one wins. The match is made
                // on a translation element inside the section's code, not on the attributes of the
                // code element itself; a section whose code has no matching translation is
                // skipped.
                XmlNodeList sectionsFromDocument = pCDA.GetElementsByTagName("section");

                foreach (XmlNode sectionsChildNode in sectionsFromDocument)
                {
                    XmlNodeList codeChildNodes = sectionsChildNode.ChildNodes;
                    foreach (XmlNode codeChildNode in codeChildNodes)
                    {
                        if (codeChildNode.Name.Equals("code"))
                        {
                            XmlNodeList translationChildNodes = codeChildNode.ChildNodes;
                            foreach (XmlNode translationChildNode in translationChildNodes)
                            {
                                if (translationChildNode.Name.Equals("translation"))
                                {
                                    // A translation without a code attribute, or with a matching
                                    // code but no codeSystem, throws here. The catch then returns
                                    // null for the entire lookup, so one such translation hides
                                    // any matching section that follows it.
                                    if (translationChildNode.Attributes["code"].Value.Equals(pSection)
                                        && (translationChildNode.Attributes["codeSystem"].Value.Equals(
                                            pSectionCodeSystem)))
                                    {
                                        return sectionsChildNode;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Sucht unter dem Versorgungseintrag (<entry>) nach einem Organizer (Laborbefund z.B.)
        /// </summary>
        /// <param name="pOrganizerCode">die zu suchende Organizer-Kennung Loinc oder MedikationsORGANIZER</param>
        /// <param name="pOrganizerCodeSystem">Kennung System Loinc oder MedikationsSystem Nummer</param>
        /// <param name="pSectionNode">der Laborabschnitt</param>
        /// <returns>den Knoten mit der gewünschten Organizer-Kennung, ansonsten null</returns>
        private XmlNode LocateOrganizer(string pOrganizerCode,
                                        string pOrganizerCodeSystem,
                                        XmlNode pSectionNode)
        {
            try
            {
                // The path is section > entry > organizer > code, with the organizer directly
                // inside entry; LocateSec2Organizer uses this method as its fallback. It returns
                // the first matching organizer in document order. It returns null when nothing
                // matches, when the section is null, or when an attribute read throws.
                XmlNodeList sectionChildNodes = pSectionNode.ChildNodes;
                foreach (XmlNode sectionChildNode in sectionChildNodes)
                {
                    if (sectionChildNode.Name.Equals("entry"))
                    {
                        XmlNodeList entryChildNodes = sectionChildNode.ChildNodes;
                        foreach (XmlNode entryChildNode in entryChildNodes)
                        {
                            if (entryChildNode.Name.Equals("organizer"))
                            {
                                XmlNode xmlOrganizer = entryChildNode;
                                XmlNodeList organizerChildNodes = xmlOrganizer.ChildNodes;

                                foreach (XmlNode organizerChildNode in organizerChildNodes)
                                {
                                    if (organizerChildNode.Name.Equals("code"))
                                    {
                                        if (organizerChildNode.Attributes["code"].Value.Equals(
                                            pOrganizerCode)
                                            && organizerChildNode.Attributes["codeSystem"].Value.Equals(
                                                pOrganizerCodeSystem))
                                        {
                                            return xmlOrganizer;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// First looks for section &gt; entry &gt; encounter &gt; entryRelationship &gt; organizer
        /// with a matching code child. Only when that whole walk finds nothing does it fall back to
        /// LocateOrganizer's direct entry &gt; organizer path. An exception during the first walk,
        /// such as a null section or a code element without attributes, returns null at once and
        /// skips the fallback. Example: for a section holding only an entry with an organizer whose
        /// code is PBTHE2, the first walk ends empty and LocateOrganizer then finds that organizer.
        /// </summary>
        private XmlNode LocateSec2Organizer(string pOrganizerCode,
                                        string pOrganizerCodeSystem,
                                        XmlNode pSectionNode)
        {
            try
            {
                XmlNodeList sectionChildNodes = pSectionNode.ChildNodes;
                foreach (XmlNode sectionChildNode in sectionChildNodes)
                {
                    if (sectionChildNode.Name.Equals("entry"))
                    {
                        XmlNodeList entryChildNodes = sectionChildNode.ChildNodes;
                        foreach (XmlNode entryChildNode in entryChildNodes)
                        {
                            if (entryChildNode.Name.Equals("encounter"))
                            {
                                XmlNodeList encounterChildNodes = entryChildNode.ChildNodes;
                                foreach (XmlNode encounterChildNode in encounterChildNodes)
                                {
                                    if (encounterChildNode.Name.Equals("entryRelationship"))
                                    {
                                        // foreach over an XmlNode enumerates its child nodes, the
                                        // same as iterating ChildNodes.
                                        foreach (XmlNode organizerNode in encounterChildNode)
                                        {
                                            if (organizerNode.Name.Equals("organizer"))
                                            {
                                                XmlNode xmlOrganizer = organizerNode;

                                                foreach (XmlNode organizerChildNode in xmlOrganizer)
                                                {
                                                    if (organizerChildNode.Name.Equals("code"))
                                                    {
                                                        if (organizerChildNode.Attributes["code"].Value.Equals(
                                                            pOrganizerCode)
                                                            && organizerChildNode.Attributes["codeSystem"].Value.Equals(
                                                                pOrganizerCodeSystem))
                                                        {
                                                            return xmlOrganizer;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }

            // LocateOrganizer catches its own exceptions and returns null, so this catch only
            // guards the call itself.
            try
            {
                XmlNode organizer = LocateOrganizer(pOrganizerCode, pOrganizerCodeSystem,
                                                pSectionNode);
                return organizer;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same walk as LocateSec2Organizer's first pass, but the element under
        /// entryRelationship is matched by pPathName instead of being fixed to organizer, and there
        /// is no fallback path: no match gives null. pPathName is compared with Name, so it has to
        /// be given exactly as it appears in the document, prefix included.
        /// </summary>
        private XmlNode LocateSec1NonStandardPath(string pPathCode,
                                            string pPathCodeSystem,
                                            XmlNode pSectionNode, string pPathName)
        {
            try
            {
                XmlNodeList sectionChildNodes = pSectionNode.ChildNodes;
                foreach (XmlNode sectionChildNode in sectionChildNodes)
                {
                    if (sectionChildNode.Name.Equals("entry"))
                    {
                        XmlNodeList entryChildNodes = sectionChildNode.ChildNodes;
                        foreach (XmlNode entryChildNode in entryChildNodes)
                        {
                            if (entryChildNode.Name.Equals("encounter"))
                            {
                                XmlNodeList encounterChildNodes = entryChildNode.ChildNodes;
                                foreach (XmlNode encounterChildNode in encounterChildNodes)
                                {
                                    if (encounterChildNode.Name.Equals("entryRelationship"))
                                    {
                                        foreach (XmlNode pathNode in encounterChildNode)
                                        {
                                            if (pathNode.Name.Equals(pPathName))
                                            {
                                                XmlNode xmlPath = pathNode;
                                                foreach (XmlNode pathChildNode in xmlPath)
                                                {
                                                    if (pathChildNode.Name.Equals("code"))
                                                    {
                                                        if (pathChildNode.Attributes["code"].Value.Equals(
                                                            pPathCode)
                                                            && pathChildNode.Attributes["codeSystem"].Value.Equals(
                                                                pPathCodeSystem))
                                                        {
                                                            return xmlPath;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }


        /// <summary>
        /// Finds a nested organizer along pOrganizer &gt; component &gt; organizer &gt; code and
        /// returns the first one whose code child matches both values. Only direct components of
        /// pOrganizer are searched, so organizers nested deeper are not reached. A null pOrganizer
        /// returns null through the catch, and the five-argument LocateObservation passes that null
        /// on.
        /// </summary>
        private XmlNode LocateCompOrganizer(string pCompOrganizerCode,
                                            string pCompOrganizerCodeSystem,
                                            XmlNode pOrganizer)
        {
            try
            {
                XmlNodeList organizerChildNodes = pOrganizer.ChildNodes;
                foreach (XmlNode organizerChildNode in organizerChildNodes)
                {
                    if (organizerChildNode.Name.Equals("component"))
                    {
                        XmlNodeList componentChildNodes = organizerChildNode.ChildNodes;
                        foreach (XmlNode componentChildNode in componentChildNodes)
                        {
                            if (componentChildNode.Name.Equals("organizer"))
                            {
                                XmlNode compOrganizer = componentChildNode;
                                XmlNodeList compOrganizerChildNodes = compOrganizer.ChildNodes;

                                foreach (XmlNode compOrganizerChildNode in compOrganizerChildNodes)
                                {
                                    if (compOrganizerChildNode.Name.Equals("code"))
                                    {
                                        if (compOrganizerChildNode.Attributes["code"].Value.Equals(
                                            pCompOrganizerCode)
                                            && compOrganizerChildNode.Attributes["codeSystem"].Value.Equals(
                                                pCompOrganizerCodeSystem))
                                        {
                                            return compOrganizer;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// A list of all found these nodes
        /// </summary>
        private IList CollectCompOrganizers(string pCompOrganizerCode, string pCompOrganizerCodeSystem, XmlNode pOrganizer)
        {
            // Uses the same path and match as LocateCompOrganizer but collects every matching
            // nested organizer in document order. The list is created before the try, so the
            // result is never null. With no match or a null pOrganizer it is empty; if an
            // exception occurs partway, it holds the matches found before it.
            IList nodeList = new ArrayList();
            try
            {
                foreach (XmlNode organizerChildNode in pOrganizer.ChildNodes)
                {
                    if (organizerChildNode.Name.Equals("component"))
                    {
                        foreach (XmlNode componentChildNode in organizerChildNode.ChildNodes)
                        {
                            if (componentChildNode.Name.Equals("organizer"))
                            {
                                XmlNode compOrganizer = componentChildNode;
                                foreach (XmlNode compOrganizerChildNode in compOrganizer.ChildNodes)
                                {
                                    if (compOrganizerChildNode.Name.Equals("code"))
                                    {
                                        if (compOrganizerChildNode.Attributes["code"].Value.Equals(pCompOrganizerCode) && compOrganizerChildNode.Attributes["codeSystem"].Value.Equals(pCompOrganizerCodeSystem))
                                        {
                                            nodeList.Add(compOrganizer);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return nodeList;
        }

        /// <summary>
        /// Follows pObservationNode &gt; entryRelationship &gt; observation &gt; code and returns
        /// the first related observation whose code child matches both values. LocateObservation2
        /// walks the same path.
        /// </summary>
        private XmlNode LocateEntryRelation(string pEntryRelationCode,
                                            string pEntryRelationCodeSystem,
                                            XmlNode pObservationNode)
        {
            try
            {
                XmlNodeList observationChildNodes = pObservationNode.ChildNodes;
                foreach (XmlNode observationChildNode in observationChildNodes)
                {
                    if (observationChildNode.Name.Equals("entryRelationship"))
                    {
                        XmlNodeList entryRelationChildNods = observationChildNode.ChildNodes;
                        foreach (XmlNode entryRelationChildNode in entryRelationChildNods)
                        {
                            if (entryRelationChildNode.Name.Equals("observation"))
                            {
                                XmlNode compObservationNode = entryRelationChildNode;
                                XmlNodeList compObservationChildNodes = compObservationNode.ChildNodes;

                                foreach (XmlNode compObservationChildNode in compObservationChildNodes)
                                {
                                    if (compObservationChildNode.Name.Equals("code"))
                                    {
                                        if (compObservationChildNode.Attributes["code"].Value.Equals(
                                            pEntryRelationCode)
                                            && compObservationChildNode.Attributes["codeSystem"].Value.Equals(
                                                pEntryRelationCodeSystem))
                                        {
                                            return compObservationNode;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// ermittelt den Performer-Knoten auf der mitgegebenen EncounterNode
        /// </summary>
        /// <param name="pEncounterNode">der Knoten, in dem nach dem Performer Nodes gesucht wird</param>
        private XmlNode LocatePerformerOfEncounterNode(XmlNode pEncounterNode)
        {
            // Returns the first direct child named performer. Only that one level is searched, so
            // a performer inside a nested element is not found. A null node throws when enumerated
            // and comes back as null.
            try
            {
                foreach (XmlNode encounterChildNode in pEncounterNode)
                {
                    if (encounterChildNode.Name.Equals("performer"))
                    {
                        return encounterChildNode;
                    }
                }
            }
            catch
            {
                return null;
            }
            // Kein Performer-Knoten gefunden, gib null return
            return null;
        }

        /// <summary>
        /// Walks section &gt; entry &gt; encounter and returns the first direct child of an
        /// encounter whose name equals pContext, across all entries and encounters in document
        /// order; this file asks for author and effectiveTime. No attributes are read, so
        /// exceptions here come only from a null section, and they give null.
        /// </summary>
        private XmlNode LocateDetailOfEncounter(XmlNode pSectionNode, string pContext)
        {
            try
            {
                foreach (XmlNode sectionChild in pSectionNode)
                {
                    if (sectionChild.Name.Equals("entry"))
                    {
                        XmlNodeList entryChilds = sectionChild.ChildNodes;
                        foreach (XmlNode entryChild in entryChilds)
                        {
                            if (entryChild.Name.Equals("encounter"))
                            {
                                XmlNodeList encounterChilds = entryChild.ChildNodes;
                                foreach (XmlNode encounterChild in encounterChilds)
                                {
                                    if (encounterChild.Name.Equals(pContext))
                                    {
                                        return encounterChild;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Sucht einen bestimmten Knoten im Document
        /// </summary>
        private XmlNode LocateNodeByName(string pNode, XmlNode pParentNode)
        {
            // Wird innerhalb einer Klasse benutzt
            try
            {
                // Direct children are checked first, then the node itself. For a parent named x
                // that also has a child x, the child is returned. Only one level is searched, so a
                // match deeper down is not found.
                XmlNodeList pParent = pParentNode.ChildNodes;
                foreach (XmlNode pNext in pParent)
                {
                    if (pNext.Name.Equals(pNode))
                    {
                        return pNext;
                    }
                }
                if (pParentNode.Name.Equals(pNode))
                {
                    return pParentNode;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        private XmlNode LocateEntryRelOrganizer(string pOrganizerCode,
                                        string pOrganizerCodeSystem,
                                        XmlNode pSectionNode)
        {
            try
            {
                // Works like LocateOrganizer, but the organizer must sit in an entryRelationship
                // directly under the given node instead of in an entry. In
                // LocateObservationByRiskNumber that node is an encounter, despite the parameter
                // name.
                XmlNodeList sectionChildNodes = pSectionNode.ChildNodes;
                foreach (XmlNode sectionChildNode in sectionChildNodes)
                {
                    if (sectionChildNode.Name.Equals("entryRelationship"))
                    {
                        XmlNodeList entryChildNodes = sectionChildNode.ChildNodes;
                        foreach (XmlNode entryChildNode in entryChildNodes)
                        {
                            if (entryChildNode.Name.Equals("organizer"))
                            {
                                XmlNode xmlOrganizer = entryChildNode;
                                XmlNodeList organizerChildNodes = xmlOrganizer.ChildNodes;

                                foreach (XmlNode organizerChildNode in organizerChildNodes)
                                {
                                    if (organizerChildNode.Name.Equals("code"))
                                    {
                                        if (organizerChildNode.Attributes["code"].Value.Equals(
                                            pOrganizerCode)
                                            && organizerChildNode.Attributes["codeSystem"].Value.Equals(
                                                pOrganizerCodeSystem))
                                        {
                                            return xmlOrganizer;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first observation under pParentNode &gt; entryRelationship whose code child
        /// matches code and codeSystem. The three-argument LocateObservation does the same under
        /// component instead of entryRelationship.
        /// </summary>
        private XmlNode LocateObservation2(string pObservationCode,
                                           string pObservationCodeSystem,
                                           XmlNode pParentNode)
        {
            try
            {
                XmlNodeList parentChildNodes = pParentNode.ChildNodes;
                foreach (XmlNode parentChildNode in parentChildNodes)
                {
                    if (parentChildNode.Name.Equals("entryRelationship"))
                    {
                        XmlNodeList componentChildNodes = parentChildNode.ChildNodes;
                        foreach (XmlNode componentChildNode in componentChildNodes)
                        {
                            if (componentChildNode.Name.Equals("observation"))
                            {
                                foreach (XmlNode codeGeneralNode in componentChildNode)
                                {
                                    // den gesuchten Knoten gefunden??        
                                    // Hierarchie: Ebene 5 = Code-Element
                                    if (codeGeneralNode.Name.Equals("code"))
                                    {
                                        // Ebene der Attribute vom Code-Element: 
                                        // Ebene 6: Attribute von Code
                                        if (codeGeneralNode.Attributes["code"].Value.Equals(
                                            pObservationCode)
                                            && codeGeneralNode.Attributes["codeSystem"].Value.Equals(
                                                pObservationCodeSystem))
                                        {
                                            return componentChildNode;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }


        /// <summary>
        /// Searches pParentNode &gt; component &gt; observation, the layout of observations inside
        /// an organizer. A null pParentNode, which the five-argument overload passes when no nested
        /// organizer was found, throws on ChildNodes and yields null.
        /// </summary>
        private XmlNode LocateObservation(string pObservationCode,
                                          string pObservationCodeSystem,
                                          XmlNode pParentNode)
        {
            try
            {
                XmlNodeList parentChildNodes = pParentNode.ChildNodes;
                foreach (XmlNode parentChildNode in parentChildNodes)
                {
                    if (parentChildNode.Name.Equals("component"))
                    {
                        XmlNodeList componentChildNodes = parentChildNode.ChildNodes;
                        foreach (XmlNode componentChildNode in componentChildNodes)
                        {
                            if (componentChildNode.Name.Equals("observation"))
                            {
                                foreach (XmlNode codeGeneralNode in componentChildNode)
                                {
                                    // den gesuchten Knoten gefunden??        
                                    // Hierarchie: Ebene 5 = Code-Element
                                    if (codeGeneralNode.Name.Equals("code"))
                                    {
                                        // Ebene der Attribute vom Code-Element: 
                                        // Ebene 6: Attribute von Code
                                        if (codeGeneralNode.Attributes["code"].Value.Equals(
                                            pObservationCode)
                                            && codeGeneralNode.Attributes["codeSystem"].Value.Equals(
                                                pObservationCodeSystem))
                                        {
                                            return componentChildNode;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// !!! COMP AND OBS
        /// </summary>
        private XmlNode LocateObservation(string pCompOrganizerCode, string pCompOrganizerCodeSystem,
                                          string pObservationCode,
                                          string pObservationCodeSystem,
                                          XmlNode pParentNode)
        {
            // container
            XmlNode compOrganizer = LocateCompOrganizer
                (pCompOrganizerCode, pCompOrganizerCodeSystem, pParentNode);

            // The nested organizer is found first, and its null result flows into the
            // three-argument overload, whose catch turns it into null. A missing container and a
            // missing observation therefore look the same to the caller.
            return LocateObservation(pObservationCode, pObservationCodeSystem, compOrganizer);
        }

        private XmlNode LocateSubject(string pContext, XmlNode pParentNode)
        {
            try
            {
                // Walks pParentNode > subject > relatedSubject. For the first relatedSubject with
                // a code child whose code equals pContext ignoring case, it returns that
                // relatedSubject's own subject child. Both sides are upper-cased before comparing,
                // so pContext "xyz" matches code="XYZ". codeSystem is not compared. A matching
                // code without a subject sibling lets the search continue with later elements. A
                // missing code attribute or a null pContext throws and gives null.
                XmlNodeList observationChildNodes = pParentNode.ChildNodes;
                foreach (XmlNode observationChildNode in observationChildNodes)
                {
                    if (observationChildNode.Name.Equals("subject"))
                    {
                        XmlNodeList compObservationChildNodes = observationChildNode.ChildNodes;
                        foreach (XmlNode compObservationChildNode in compObservationChildNodes)
                        {
                            if (compObservationChildNode.Name.Equals("relatedSubject"))
                            {
                                foreach (XmlNode compObservationChildNode2 in compObservationChildNode.ChildNodes)
                                {
                                    if (compObservationChildNode2.Name.Equals("code")
                                        && compObservationChildNode2.Attributes["code"].Value.ToUpper().
                                            Equals(pContext.ToUpper()))
                                    {
                                        foreach (XmlNode compObservationChildNode5 in compObservationChildNode.ChildNodes)
                                        {
                                            if (compObservationChildNode5.Name.Equals("subject"))
                                            {
                                                return compObservationChildNode5;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Findet den Observation-Node anhand Observation-Code, Observation-Codesys, Organizer-Code, Organizer-Codesys
        /// und den Risiko-Code. 
        /// </summary>
        private XmlNode LocateObservationByRiskNumber(
            string pOrganizerCode, string pOrganizerCodeSystem,
            string pObservationCode, string pObservationCodeSystem,
            string pRiskCode, string pRiskCodeSystem,
            XmlNode pEncounterNode)
        {
            try
            {
                // The organizer is looked up in an entryRelationship directly under
                // pEncounterNode. If none matches, pRootNode is null and ChildNodes throws, so the
                // method returns null through the catch. Each component observation must match the
                // observation code pair and also carry a value child with the risk code pair.
                // Example: two components share the observation code and carry values R1 and R2;
                // pRiskCode R2 returns the second.
                XmlNode pRootNode = LocateEntryRelOrganizer(pOrganizerCode, pOrganizerCodeSystem, pEncounterNode);
                XmlNodeList observationChildNodes = pRootNode.ChildNodes;
                foreach (XmlNode observationChildNode in observationChildNodes)
                {
                    if (observationChildNode.Name.Equals("component"))
                    {
                        XmlNodeList compObservationChildNodes = observationChildNode.ChildNodes;
                        foreach (XmlNode compObservationChildNode in compObservationChildNodes)
                        {
                            if (compObservationChildNode.Name.Equals("observation"))
                            {
                                // den gesuchten Knoten gefunden??        
                                // Hierarchie: Ebene 5 = Code-Element
                                XmlNodeList compObservationChildNodes2 = compObservationChildNode.ChildNodes;
                                foreach (XmlNode compObservationChildNode2 in compObservationChildNodes2)
                                {
                                    if (compObservationChildNode2.Name.Equals("code"))
                                    {
                                        // Ebene der Attribute vom Code-Element: 
                                        // Ebene 6: Attribute von Code
                                        if (compObservationChildNode2.Attributes["code"].Value.Equals(
                                            pObservationCode)
                                            && compObservationChildNode2.Attributes["codeSystem"].Value.
                                                Equals(pObservationCodeSystem))
                                        {
                                            XmlNodeList compObservationChildNodes3 = compObservationChildNode.ChildNodes;
                                            foreach (XmlNode compObservationChildNode3 in compObservationChildNodes3)
                                            {
                                                // Name is tested before the attributes, so only
                                                // value elements are read. A value element without a
                                                // code attribute, or with a matching code but no
                                                // codeSystem, throws and ends the search with null.
                                                if (compObservationChildNode3.Name.Equals("value")
                                                    && compObservationChildNode3.Attributes["code"].Value.
                                                        Equals(pRiskCode)
                                                    && compObservationChildNode3.Attributes["codeSystem"].
                                                            Value.Equals(pRiskCodeSystem))
                                                {
                                                    return compObservationChildNode;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        private XmlNode LocateSec2Org1Obs(string pSubSectionCode, string pSubSectionCodeSystem,
                                          string pOrganizerCode,
                                          string pOrganizerCodeSystem,
                                          string pObservationCode,
                                          string pObservationCodeSystem,
                                          XmlDocument pCDA)
        {
            try
            {
                // Chains LocateSection and LocateSec2Organizer and then searches organizer >
                // component > observation for the code pair. If either step returns null,
                // organizer.ChildNodes throws and the catch converts that to null, so callers
                // cannot tell a missing section from a missing organizer or observation. The
                // section is searched again across the whole document on every call.
                XmlNode subSection = LocateSection(pSubSectionCode, pSubSectionCodeSystem, pCDA);
                XmlNode organizer = LocateSec2Organizer(pOrganizerCode, pOrganizerCodeSystem, subSection);
                XmlNodeList organizerChildNodeNodes = organizer.ChildNodes;
                foreach (XmlNode organizerChildNode in organizerChildNodeNodes)
                {
                    if (organizerChildNode.Name.Equals("component"))
                    {
                        XmlNodeList compObservationHospitalChildNodes = organizerChildNode.ChildNodes;
                        foreach (XmlNode compObservationHospitalChildNode in compObservationHospitalChildNodes)
                        {
                            if (compObservationHospitalChildNode.Name.Equals("observation"))
                            {
                                XmlNode compObservationHospitalChildNode2 = compObservationHospitalChildNode;
                                XmlNodeList compObservationHospitalChildNodeNodes2 =
                                    compObservationHospitalChildNode2.ChildNodes;

                                foreach (XmlNode compObservationHospitalChildNode2Child in
                                    compObservationHospitalChildNodeNodes2)
                                {
                                    if (compObservationHospitalChildNode2Child.Name.Equals("code"))
                                    {
                                        if (
                                            compObservationHospitalChildNode2Child.Attributes["code"].Value.
                                                Equals(pObservationCode)
                                            &&
                                            compObservationHospitalChildNode2Child.Attributes["codeSystem"].
                                                Value.Equals(pObservationCodeSystem))
                                        {
                                            // Obs Node
                                            return compObservationHospitalChildNode2;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        #endregion Location Methods

        #region GetRecord

        /// <summary>
        /// Sucht anhand pNodeName den richtigen Record und gibt ihn zurück
        /// </summary>
        /// <param name="pNodeName">Der Knotenname nach dem gesucht werden soll</param>
        /// <param name="pLocalXml">Der jeweils aktuelle XmlNode</param>
        private XmlNode GetRecord(string pNodeName, XmlNode pLocalXml)
        {
            // Lokalen LabNode holen
            XmlNodeList labNode = pLocalXml.SelectNodes(pNodeName);
            // Vom LabNode den ersten Record auf dem der Search liegt, holen
            return labNode[0];
        }

        /// <summary>
        /// Builds the name pCode + "-PrtclNr_" + the cleaned test ID and passes it to GetRecord.
        /// GetRecord evaluates it as an XPath expression relative to pLocalXml and returns the
        /// first selected node, or null when nothing is selected. The ID passes through
        /// CleanUpXmlString before it is placed in the expression. An expression that is not valid
        /// XPath makes SelectNodes throw, and nothing on this path catches it.
        /// </summary>
        private XmlNode GetRecordByTestID(string pCode, string pTestID, XmlNode pLocalXml)
        {
            // build search string
            return GetRecord(pCode + "-PrtclNr_" + CleanUpXmlString(pTestID), pLocalXml);
        }

        /// <summary>
        /// Works like GetRecordByTestID, but uses "-TechKey_" and takes pKey as given, without
        /// CleanUpXmlString. Example: pCode "A" and pKey "7" select the child elements named
        /// A-TechKey_7 under pLocalXml and return the first of them.
        /// </summary>
        private XmlNode GetRecordByKey(string pCode, string pKey, XmlNode pLocalXml)
        {
            return GetRecord(pCode + "-TechKey_" + pKey, pLocalXml);
        }

        #endregion
    }
}
