/*
 * Builds an HL7 CDA XML document from a MutterpassDocument. CreateCDA starts an empty XmlDocument
 * and has CreateCDAHeader write the ClinicalDocument root and its header children. It then hands
 * one structuredBody element to a fixed series of section writers and attaches it under a
 * component element. The header is built in strict sequence, because CreateCDAHeader looks up the
 * root that CreateRootNode appended and appends every later header element after it in call order.
 * Authors are deduplicated by their Key across all examinations, and the finished document is both
 * stored back on the input object and returned.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Holds no state apart from its constants, so one instance can build any number of documents;
    /// each CreateCDA call works on its own new XmlDocument.
    /// </summary>
    public class MutterpassWriter
    {
        /// <summary>
        /// Fixed typeId root and extension, written unchanged into every header.
        /// </summary>
        private const string TYPE_ID_ROOT_VALUE = "2.16.840.1.113883.1.3";
        private const string TYPE_ID_EXT_VALUE = "POCD_HD000040";
        private const string CONFCODE_CODE_VALUE = "N";
        /// <summary>
        /// Fixed code and codeSystem pair for the confidentialityCode element; no input can change
        /// it.
        /// </summary>
        private const string CONFCODE_CODESYSTEM_VALUE = "2.16.840.1.113883.5.25";
        /// <summary>
        /// Every document is written with this one languageCode value.
        /// </summary>
        private const string LANGCODE_VALUE = "de-DE";

        /// <summary>
        /// Needs a fully populated pMutterpass: the header reads identifier, patient, organization
        /// and author fields, and author collection walks every examination list and instance named
        /// in InsertAllAuthors.
        /// </summary>
        public XmlDocument CreateCDA(MutterpassDocument pMutterpass)
        {
            XmlDocument Doc = new XmlDocument();
            // Returns the ClinicalDocument root with the header already filled, so the body added
            // below lands after the last header element (the custodian or the optional
            // relatedDocument).
            XmlElement xeClinDoc = CreateCDAHeader(pMutterpass, Doc);

            XmlElement xeBody = Doc.CreateElement("component");
            XmlElement xeStr = Doc.CreateElement("structuredBody");

            // Each section writer gets the same structuredBody element and owning document, and
            // they run in this order while structuredBody is still detached; nodes created by Doc
            // can be filled before they are inserted.
            AppointmentWriter.InsertSectionNextAppointment(pMutterpass, xeStr, Doc);
           AppointmentWriter.InsertSectionRemark(pMutterpass, xeStr, Doc);            
            SerologyWriter.InsertSectionSerology(pMutterpass, xeStr, Doc);
            PreviousPregnanyWriter.InsertSectionPreviousPregnancy(pMutterpass, xeStr, Doc);
            RiskfindingsWriter.InsertSectionRiskfindings(pMutterpass, xeStr, Doc);
            SpecialWriter.InsertSectionSpecial(pMutterpass, xeStr, Doc);
            ConsultingWriter.InsertSectionConsulting(pMutterpass, xeStr, Doc);
            SocialAnamnesisWriter.InsertSectionSocialAnamnesis(pMutterpass, xeStr, Doc);
            DueDateWriter.InsertSectionDueDate(pMutterpass, xeStr, Doc);
            GravidogrammWriter.InsertSectionGravidogramm(pMutterpass, xeStr, Doc);
            HospitalizationWriter.InsertSectionHospitalization(pMutterpass, xeStr, Doc);
            CTGWriter.InsertSectionCTG(pMutterpass, xeStr, Doc);
            SonographyWriter.InsertSectionSonography(pMutterpass, xeStr, Doc);
            EpicrisisWriter.InsertSectionEpicrisis(pMutterpass, xeStr, Doc);

            // Attaching only now keeps component as the final child of the root, after all header
            // elements.
            xeBody.AppendChild(xeStr);
            xeClinDoc.AppendChild(xeBody);
            // Side effect: the input object keeps a reference to the same XmlDocument that is
            // returned, replacing any earlier value of CDA.
            pMutterpass.CDA = Doc;
            return Doc;
        }

      

        private XmlElement CreateCDAHeader(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // Must run first because it appends the ClinicalDocument element the lookup below
            // depends on; without it list[0] would be null and the first AppendChild would throw.
            CreateRootNode(pCDA);

            // The tag search finds the root because it is the only element in the document at this
            // point; header elements are then appended in the order written here, which is their
            // order in the output.
            XmlNodeList list = pCDA.GetElementsByTagName("ClinicalDocument");
            var root = (list[0] as XmlElement);

            XmlElement e = pCDA.CreateElement("typeId");
            XmlAttribute attr = pCDA.CreateAttribute("root");
            XmlAttribute attr2 = pCDA.CreateAttribute("extension");
            attr.Value = TYPE_ID_ROOT_VALUE;
            attr2.Value = TYPE_ID_EXT_VALUE;
            e.Attributes.Append(attr);
            e.Attributes.Append(attr2);
            root.AppendChild(e);

            XmlElement treeId = pCDA.CreateElement("id");
            XmlAttribute attr3 = pCDA.CreateAttribute("root");
            XmlAttribute attr4 = pCDA.CreateAttribute("extension");
            attr3.Value = pMutterpass.P4MId + ".1";
            attr4.Value = pMutterpass.CDAVersion;
            treeId.Attributes.Append(attr3);
            treeId.Attributes.Append(attr4);
            root.AppendChild(treeId);

            // Built from fixed literal arguments, so every document gets the same code whatever
            // the input.
            root.AppendChild(CDAWriterHelper.CreateCodeNode("MP02", "2.16.840.1.113883.3.37.1.9.10.1", "DORREZO-GEN-DOCUMENT-TYPE-DE", "Mutterpass", pCDA));

            XmlElement titleNode = pCDA.CreateElement("title");
            XmlText textEl = pCDA.CreateTextNode("Mutterpass");
            titleNode.AppendChild(textEl);
            root.AppendChild(titleNode);

            XmlElement p4mDateNode = pCDA.CreateElement("effectiveTime");
            XmlAttribute xmlAttribute = pCDA.CreateAttribute("value");
            // Local clock time at build time, to the minute: twelve digits with no seconds and no
            // time zone offset, so two builds in the same minute get the same value.
            xmlAttribute.Value = DateTime.Now.ToString("yyyyMMddHHmm");
            p4mDateNode.Attributes.Append(xmlAttribute);
            root.AppendChild(p4mDateNode);

            XmlElement xeConfidential = pCDA.CreateElement("confidentialityCode");
            XmlAttribute xeConfidentialCodeAttr = pCDA.CreateAttribute("code");
            XmlAttribute xeConfidentialCodeSysAttr = pCDA.CreateAttribute("codeSystem");
            xeConfidentialCodeAttr.Value = CONFCODE_CODE_VALUE;
            xeConfidentialCodeSysAttr.Value = CONFCODE_CODESYSTEM_VALUE;
            xeConfidential.Attributes.Append(xeConfidentialCodeAttr);
            xeConfidential.Attributes.Append(xeConfidentialCodeSysAttr);
            root.AppendChild(xeConfidential);

            XmlElement xeLangCode = pCDA.CreateElement("languageCode");
            XmlAttribute xeLangCodeAttr = pCDA.CreateAttribute("code");
            xeLangCodeAttr.Value = LANGCODE_VALUE;
            xeLangCode.Attributes.Append(xeLangCodeAttr);
            root.AppendChild(xeLangCode);

            XmlElement setIdNode = pCDA.CreateElement("setId");
            XmlAttribute xmlAttribute1 = pCDA.CreateAttribute("root");
            XmlAttribute xmlAttribute2 = pCDA.CreateAttribute("extension");
            xmlAttribute1.Value = pMutterpass.P4MId + ".2";
            // ExtDocId 0 means there is no external document id, so the internal Id is used
            // instead. ExtPatientId 42 with ExtDocId 0 and Id 7 gives "42.7"; with ExtDocId 15 it
            // gives "42.15".
            if (pMutterpass.ExtDocId == 0)
            {
                xmlAttribute2.Value = pMutterpass.ExtPatientId + "." + pMutterpass.Id;
            }
            else
            {
                xmlAttribute2.Value = pMutterpass.ExtPatientId + "." + pMutterpass.ExtDocId;
            }
            setIdNode.Attributes.Append(xmlAttribute1);
            setIdNode.Attributes.Append(xmlAttribute2);
            root.AppendChild(setIdNode);

            XmlElement versionNode = pCDA.CreateElement("versionNumber");
            XmlAttribute versionAttr = pCDA.CreateAttribute("value");
            // Written as the plain ToString text of DocumentVersion, separate from the CDAVersion
            // used as the id extension above.
            versionAttr.Value = pMutterpass.DocumentVersion.ToString();
            versionNode.Attributes.Append(versionAttr);
            root.AppendChild(versionNode);

            // Record target, then every distinct author, then the custodian; this call order fixes
            // their order in the header.
            root.AppendChild(CreateRecordTarget(pMutterpass, pCDA));
            InsertAllAuthors(pMutterpass, root, pCDA);

            // The custodian uses the ProviderID pair but the same Org fields that the record
            // target's providerOrganization uses.
            root.AppendChild(CDAWriterHelper.CreateCustodianNode(pMutterpass.ProviderID_Root, pMutterpass.ProviderID_Ext, pMutterpass.OrgName, pMutterpass.OrgAddress, pMutterpass.OrgPostalCode, pMutterpass.OrgCity,
                pMutterpass.OrgPhoneNumber, pCDA));

            // Only an exact empty string skips the relatedDocument; String.Empty.Equals(null) is
            // false, so a null ParentDocument also produces the element.
            if (!String.Empty.Equals(pMutterpass.ParentDocument))
            {
                // The RPLC typeCode marks this document as replacing the parent. The parent id
                // reuses the ".1" document root, so it has the same form as the id written above,
                // with ParentDocument as its extension.
                XmlElement relatedDocumentEl = pCDA.CreateElement("relatedDocument");
                XmlAttribute relatedDocumentEl2 = pCDA.CreateAttribute("typeCode");
                relatedDocumentEl2.Value = "RPLC";
                relatedDocumentEl.Attributes.Append(relatedDocumentEl2);

                XmlElement parentDocumentEl = pCDA.CreateElement("parentDocument");

                XmlElement parentDocumentEl2 = CDAWriterHelper.CreateIdNode(pMutterpass.P4MId + ".1", pMutterpass.ParentDocument, pCDA);

                parentDocumentEl.AppendChild(parentDocumentEl2);
                relatedDocumentEl.AppendChild(parentDocumentEl);

                root.AppendChild(relatedDocumentEl);
            }

            return root;


        }

        /// <summary>
        /// Writes the XML declaration and the ClinicalDocument element with its namespace and
        /// schema attributes; it expects the document to be empty when called.
        /// </summary>
        private void CreateRootNode(XmlDocument pCDA)
        {
            // xml declaration is recommended, but not mandatory
            XmlDeclaration xmldecl;
            xmldecl = pCDA.CreateXmlDeclaration("1.0", "Unicode", null);
            // On a fresh document DocumentElement is null, and InsertBefore with a null reference
            // node appends, so the declaration becomes the first child; the root must be appended
            // after this to stay behind it.
            pCDA.InsertBefore(xmldecl, pCDA.DocumentElement);

            XmlElement root = pCDA.CreateElement("ClinicalDocument");
            // xmlns=urn:hl7-org:v3
            XmlAttribute xmlAttribute = pCDA.CreateAttribute("xmlns");
            xmlAttribute.Value = "urn:hl7-org:v3";
            root.Attributes.Append(xmlAttribute);

            xmlAttribute = pCDA.CreateAttribute("xmlns:sch");
            xmlAttribute.Value = "http://www.ascc.net/xml/schematron";
            root.Attributes.Append(xmlAttribute);

            xmlAttribute = pCDA.CreateAttribute("xmlns:mif");
            xmlAttribute.Value = "urn:hl7-org:v3/mif";
            root.Attributes.Append(xmlAttribute);

            xmlAttribute = pCDA.CreateAttribute("xmlns:xsi");
            xmlAttribute.Value = "http://www.w3.org/2001/XMLSchema-instance";
            root.Attributes.Append(xmlAttribute);

            xmlAttribute = pCDA.CreateAttribute("xsi:schemaLocation");
            // The two parts are joined with a space between the namespace and the schema
            // path.
            xmlAttribute.Value = "urn:hl7-org:v3" + " " + "..\\Schema\\CDA_mutterpass.xsd";
            root.Attributes.Append(xmlAttribute);

            // Appended last, so it follows the declaration and the header lookup can find it.
            pCDA.AppendChild(root);
        }

        /// <summary>
        /// Returns a detached recordTarget element that the caller appends. Child order inside
        /// patientRole is id, addr, up to three telecom entries, patient, then
        /// providerOrganization.
        /// </summary>
        private XmlElement CreateRecordTarget(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            XmlElement recordTargetNode = pCDA.CreateElement("recordTarget");
            XmlElement elPatientRole = pCDA.CreateElement("patientRole");

            // The patient id uses the ".3" root, with ExtPatientId as text for its extension.
            elPatientRole.AppendChild(CDAWriterHelper.CreateIdNode(pMutterpass.P4MId + ".3", pMutterpass.ExtPatientId.ToString(), pCDA));
            elPatientRole.AppendChild(CDAWriterHelper.CreateAddressNode(pMutterpass.PatientAddress, pMutterpass.PatientPostalCode, pMutterpass.PatientCity, pCDA));
            // CreateCommunicationNode may return null, and only non-null results are appended, so
            // each of the three contact entries is optional.
            XmlElement address = CDAWriterHelper.CreateCommunicationNode("HP", pMutterpass.PatientHomePhone, pCDA);
            if (address != null) elPatientRole.AppendChild(address);

            address = CDAWriterHelper.CreateCommunicationNode("WP", pMutterpass.PatientWorkPhone, pCDA);
            if (address != null) elPatientRole.AppendChild(address);

            // The e-mail goes through the same helper with use code HP. The mailto: prefix is
            // added before the call, so the helper always receives at least "mailto:", even for an
            // empty address.
            address = CDAWriterHelper.CreateCommunicationNode("HP", "mailto:" + pMutterpass.PatientEmail, pCDA);//Email
            if (address != null) elPatientRole.AppendChild(address);

            XmlElement elPatient = pCDA.CreateElement("patient");
            elPatient.AppendChild(CDAWriterHelper.CreateNameNode(pMutterpass.PatientFirstName, pMutterpass.PatientLastName, pCDA));
            // Gender is always F, whatever the input.
            elPatient.AppendChild(CDAWriterHelper.CreateGenderNode("F", pCDA));

            XmlElement e6 = pCDA.CreateElement("birthTime");
            XmlAttribute attr2 = pCDA.CreateAttribute("value");
            // The birth date string is copied as it is, with no formatting or checking here; any
            // formatting has to be done before this call.
            attr2.Value = pMutterpass.PatientBirthDate;
            e6.Attributes.Append(attr2);
            elPatient.AppendChild(e6);

            XmlElement xeMaritalCode = pCDA.CreateElement("maritalStatusCode");
            XmlAttribute xeMaritalAttr = pCDA.CreateAttribute("nullFlavor");
            // Marital status is never read from the input; it is always written with nullFlavor
            // NI.
            xeMaritalAttr.Value = "NI";
            xeMaritalCode.Attributes.Append(xeMaritalAttr);
            elPatient.AppendChild(xeMaritalCode);

            // The place of birth nests as birthplace/place/addr/city, and only the city text is
            // set.
            XmlElement xebirthPlace = pCDA.CreateElement("birthplace");
            XmlElement xeplace = pCDA.CreateElement("place");
            XmlElement xeAddress = pCDA.CreateElement("addr");
            XmlElement xeCity = pCDA.CreateElement("city");
            XmlText txtBirthplace = pCDA.CreateTextNode(pMutterpass.PatientPlaceOfBirth);
            xeCity.AppendChild(txtBirthplace);
            xeAddress.AppendChild(xeCity);
            xeplace.AppendChild(xeAddress);
            xebirthPlace.AppendChild(xeplace);

            elPatient.AppendChild(xebirthPlace);


            elPatientRole.AppendChild(elPatient);

            // Uses the OrgID pair and Org fields of pMutterpass, not the ProviderID pair the
            // custodian uses.
            XmlElement providerOrganization = pCDA.CreateElement("providerOrganization");
            providerOrganization.AppendChild(CDAWriterHelper.CreateIdNode(pMutterpass.OrgID_Root, pMutterpass.OrgID_Ext, pCDA));
            providerOrganization.AppendChild(CDAWriterHelper.CreateOrganizationNameNode(pMutterpass.OrgName, pCDA));
            providerOrganization.AppendChild(CDAWriterHelper.CreateAddressNode(pMutterpass.OrgAddress, pMutterpass.OrgPostalCode, pMutterpass.OrgCity, pCDA));

            elPatientRole.AppendChild(providerOrganization);

            recordTargetNode.AppendChild(elPatientRole);
            return recordTargetNode;
        }

        /// <summary>
        /// Appends one author element per distinct Key directly to the header, in traversal order.
        /// The order runs MutterpassAuthor, SerologieBlutgruppeInstance, the Serologie lists,
        /// TerminbestimmungInstance, GravidogrammList, StationaereBehandlungList,
        /// CardiotokographieList, the Ultraschall instances and lists, then the Epikrise instances
        /// and lists.
        /// </summary>
        private void InsertAllAuthors(MutterpassDocument pMutterpass, XmlElement pHeader, XmlDocument pCDA)
        {
            // Used only as a set of seen keys; the stored values are never looked up. The first
            // occurrence of a key wins, and later examinations with the same Key add nothing.
            Hashtable htAuthor = new Hashtable();

            // Added without a Contains check because the table is still empty. Hashtable.Add and
            // Contains throw on a null key, so every Key reached here must be non-null.
            htAuthor.Add(pMutterpass.MutterpassAuthor.Key, pMutterpass.MutterpassAuthor);
            AddAuthorNode(pMutterpass.MutterpassAuthor, pHeader, pCDA);


            // If SerologieBlutgruppeInstance has the same Key as MutterpassAuthor, say "A", it is
            // skipped. A later list with keys "B", "A", "B" adds only the first "B".
            if (!htAuthor.Contains(pMutterpass.SerologieBlutgruppeInstance.Key))
            {
                htAuthor.Add(pMutterpass.SerologieBlutgruppeInstance.Key, pMutterpass.SerologieBlutgruppeInstance);
                AddAuthorNode(pMutterpass.SerologieBlutgruppeInstance, pHeader, pCDA);
            }


            // Each list must be non-null, since foreach over null throws, while an empty list adds
            // nothing. The same check, add and append pattern repeats for every list and instance
            // below.
            foreach (ExaminationBO exam in pMutterpass.SerologieAntikoerperList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieRoetelnList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieChlamydiaList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieLuesList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieHepatitisList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieHivList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieStreptokokkenList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieToxoplasmoseList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieCytomegalieList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieVarizellaList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieGlukosetoleranzList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieParvovirusList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.SerologieErsttrimesterList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }


            // Single instances are interleaved with lists. Moving a block changes the order of
            // author elements and which object's author data is written for a shared Key.
            if (!htAuthor.Contains(pMutterpass.TerminbestimmungInstance.Key))
            {
                htAuthor.Add(pMutterpass.TerminbestimmungInstance.Key, pMutterpass.TerminbestimmungInstance);
                AddAuthorNode(pMutterpass.TerminbestimmungInstance, pHeader, pCDA);
            }

            foreach (ExaminationBO exam in pMutterpass.GravidogrammList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }
            foreach (ExaminationBO exam in pMutterpass.StationaereBehandlungList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            // Elements here are typed as Cardiotokographie but are still passed to AddAuthorNode,
            // which takes ExaminationBO, so Cardiotokographie converts to it.
            foreach (Cardiotokographie exam in pMutterpass.CardiotokographieList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            // UltraschallS1, S2 and S3 are checked separately, with
            // UltraschallZwischenuntersuchungList placed between S2 and S3.
            if (!htAuthor.Contains(pMutterpass.UltraschallS1Instance.Key))
            {
                htAuthor.Add(pMutterpass.UltraschallS1Instance.Key, pMutterpass.UltraschallS1Instance);
                AddAuthorNode(pMutterpass.UltraschallS1Instance, pHeader, pCDA);
            }

            if (!htAuthor.Contains(pMutterpass.UltraschallS2Instance.Key))
            {
                htAuthor.Add(pMutterpass.UltraschallS2Instance.Key, pMutterpass.UltraschallS2Instance);
                AddAuthorNode(pMutterpass.UltraschallS2Instance, pHeader, pCDA);
            }

            foreach (ExaminationBO exam in pMutterpass.UltraschallZwischenuntersuchungList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            if (!htAuthor.Contains(pMutterpass.UltraschallS3Instance.Key))
            {
                htAuthor.Add(pMutterpass.UltraschallS3Instance.Key, pMutterpass.UltraschallS3Instance);
                AddAuthorNode(pMutterpass.UltraschallS3Instance, pHeader, pCDA);
            }



            foreach (ExaminationBO exam in pMutterpass.Ultraschall_1B_List)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.Ultraschall_1C_List)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            foreach (ExaminationBO exam in pMutterpass.Ultraschall_1D_List)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            if (!htAuthor.Contains(pMutterpass.EpikriseSchwangerschaftInstance.Key))
            {
                htAuthor.Add(pMutterpass.EpikriseSchwangerschaftInstance.Key, pMutterpass.EpikriseSchwangerschaftInstance);
                AddAuthorNode(pMutterpass.EpikriseSchwangerschaftInstance, pHeader, pCDA);
            }

            foreach (ExaminationBO exam in pMutterpass.EpikriseGeburtKindList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            if (!htAuthor.Contains(pMutterpass.EpikriseWochenbettMutterInstance.Key))
            {
                htAuthor.Add(pMutterpass.EpikriseWochenbettMutterInstance.Key, pMutterpass.EpikriseWochenbettMutterInstance);
                AddAuthorNode(pMutterpass.EpikriseWochenbettMutterInstance, pHeader, pCDA);
            }


            foreach (ExaminationBO exam in pMutterpass.EpikriseWochenbettKindList)
            {
                if (!htAuthor.Contains(exam.Key))
                {
                    htAuthor.Add(exam.Key, exam);
                    AddAuthorNode(exam, pHeader, pCDA);
                }
            }

            // Last check of the traversal; after it returns, CreateCDAHeader appends the
            // custodian.
            if (!htAuthor.Contains(pMutterpass.EpikriseZweiteUntersuchungMutterInstance.Key))
            {
                htAuthor.Add(pMutterpass.EpikriseZweiteUntersuchungMutterInstance.Key, pMutterpass.EpikriseZweiteUntersuchungMutterInstance);
                AddAuthorNode(pMutterpass.EpikriseZweiteUntersuchungMutterInstance, pHeader, pCDA);
            }
        }

        /// <summary>
        /// Passes the examination's author and organization fields to the helper, with null for the
        /// one argument not supplied here.
        /// </summary>
        private void AddAuthorNode(ExaminationBO exam, XmlElement pHeader, XmlDocument pCDA)
        {
            XmlElement auth = CDAWriterHelper.CreateAuthorNode(exam.AuthorID_Root, exam.AuthorID_Ext, exam.AuthorTitle,
                                                               exam.AuthorFirstName, exam.AuthorLastName, exam.AuthorPhone,
                                                                exam.OrgID_Root, exam.OrgID_Ext, exam.OrgName,
                                                                exam.OrgAddress, exam.OrgPostalCode, exam.OrgCity, exam.OrgPhone,
                                                                null, pCDA);            
            // The key is recorded before this call, so an examination whose node comes back null
            // still stops later examinations with the same Key from being written.
            if (auth != null )
            {
                pHeader.AppendChild(auth);
            }

        }
    }
}
