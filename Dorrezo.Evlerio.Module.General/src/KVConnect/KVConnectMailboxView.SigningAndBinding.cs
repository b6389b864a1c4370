/*
 * Resolves which mailbox account a tree node belongs to, builds, signs and sends an eEB FHIR
 * request, and binds received eArztbrief attachments to a patient. The account lookups read the
 * account info held in the Tag of the top-level tree nodes, walking up from a selection or
 * scanning the roots. The send handler fills request parameters from the selected cost center and
 * builds a bundle with getEEBDocument. It serializes that bundle to XML text and passes the
 * parameters by ref to TryToSign_eEB, which stores signed bytes on success, before the message
 * service sends them. The binding handler collects a patient fragment from XML attachments and PDF
 * attachments, either directly or through BindEArztbriefToPatient, and hands them to the patient
 * search only when both were found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.FHIRSerializable;
using Dorrezo.Common.FHIRSerializable.eErsatzbescheinigung;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using Infragistics.Win.UltraWinTree;
using MimeKit;
using Exception = System.Exception;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using TIConnectorClientService = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService;

namespace Dorrezo.Evlerio.Module.General.KVConnect
{
    public partial class KVConnectMailboxView : Dorrezo.Evlerio.Client.DocumentView.SubView
    {
        /// <summary>
        /// Account info is only kept in the Tag of a root node, so the selected node is walked up
        /// to its root first. The result is null when nothing is selected or the root Tag is
        /// neither a KVConnect nor a KIM account. The two KIM branches return the same Tag object,
        /// so the result is the same whether or not it is a praxis account.
        /// </summary>
        private CommonAccountInfo GetAccountInfoFromSelectedNode()
        {
            if (this.tvMailbox.SelectedNode != null)
            {
                TreeNode currentnode = this.tvMailbox.SelectedNode;
                // The loop stops at the node that has no parent, which is the root of the selected
                // branch.
                while (currentnode.Parent != null)//get root node
                {
                    currentnode = currentnode.Parent;
                }
                if (currentnode.Tag is KVConnectAccountInfo)
                {
                    return (currentnode.Tag as KVConnectAccountInfo);
                }
                if (currentnode.Tag is KIMAccountInfo)
                {
                    if (currentnode.Tag is KIMPraxisAccountInfo)
                    {
                        return (currentnode.Tag as KIMPraxisAccountInfo);
                    }
                    return (currentnode.Tag as KIMAccountInfo);
                }
            }
            return null;
        }

        /// <summary>
        /// Only top-level nodes are scanned, and the first KVConnect account node with the same
        /// CareProviderId is returned, or null if none matches. accti is dereferenced as soon as a
        /// root with a KVConnect tag is met, so it must not be null.
        /// </summary>
        private TreeNode GetNodeFromAccountInfo(KVConnectAccountInfo accti)
        {
            if (this.tvMailbox.Nodes != null && this.tvMailbox.Nodes.Count > 0)
            {
                foreach (TreeNode nodeRoot in this.tvMailbox.Nodes)
                {
                    if (nodeRoot.Parent == null && nodeRoot.Tag is KVConnectAccountInfo && ((KVConnectAccountInfo)nodeRoot.Tag).CareProviderId == accti.CareProviderId)
                    {
                        return nodeRoot;
                        //found node with same tag 
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matching depends on the kinds of both accounts. When both the root Tag and accti are
        /// praxis accounts, only CostCenterId decides. Otherwise CareProviderId decides. Example:
        /// accti is a praxis account with CostCenterId 5. A praxis root with CostCenterId 7 is
        /// skipped. A later plain KIM root with the same CareProviderId is returned.
        /// </summary>
        private TreeNode GetNodeFromKIMAccountInfo(KIMAccountInfo accti)
        {
            if (this.tvMailbox.Nodes != null && this.tvMailbox.Nodes.Count > 0)
            {
                foreach (TreeNode nodeRoot in this.tvMailbox.Nodes)
                {
                    if (nodeRoot.Parent == null && nodeRoot.Tag is KIMAccountInfo)
                    {
                        if (nodeRoot.Tag is KIMPraxisAccountInfo && accti is KIMPraxisAccountInfo)
                        {
                            // A praxis node with a different cost center is skipped at once, and
                            // its CareProviderId is never compared.
                            if (((KIMPraxisAccountInfo)nodeRoot.Tag).CostCenterId != ((KIMPraxisAccountInfo)accti).CostCenterId)
                                continue;
                            //found node with same tag 
                            return nodeRoot;
                        }

                        // This comparison is reached for plain KIM accounts and for mixed pairs
                        // where only one side is a praxis account.
                        if (((KIMAccountInfo)nodeRoot.Tag).CareProviderId == accti.CareProviderId)
                        {
                            return nodeRoot;
                            //found node with same tag 
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Sends an eEB request from the currently selected cost center. That cost center's first
        /// care provider becomes the sending care provider. The bundle is built, serialized, signed
        /// and sent in that order, because signing needs the serialized text and sending needs the
        /// signed result.
        /// </summary>
        private void onSendEErsatzbescheinigung(object sender, CommandEventArgs e)
        {
            KIM_KVC_CommonMsgRequest msgParams = new KIM_KVC_CommonMsgRequest();
            msgParams.PreferKIMIfAvailable = true; //Nachricht nach Möglichkeit per KIM

            IUserManagementService userMgmt = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase currentCostCenter = userMgmt.GetSelectedCostCenter();
            // A missing cost center or one with zero care providers falls through to the "select a
            // sender" warning at the end, and nothing is sent.
            if (currentCostCenter != null && currentCostCenter.CareProviders.Length > 0)
            {
                CostCenterBase senderCC = currentCostCenter;
                Party cp = senderCC.CareProviders[0];

                msgParams.CostCenterIdFrom = senderCC.ID;
                msgParams.CareproviderIdFrom = cp.ID;

                msgParams.UseKIMPraxisAccount = true;

                // The same list is passed to the message as ListOfReceivers and later copied into
                // eebParams.RecipientDetails as an array.
                List<string> recipientaddresses = new List<string>();
                recipientaddresses.Add("tk@akquinet.kim.telematik-test");

                if (!recipientaddresses.IsNullOrEmpty())
                {

                    msgParams.ListOfReceivers = recipientaddresses;


                    msgParams.MessageServiceType = MedicalMessageServiceType.KIM_KVC_CommonMsg;

                    msgParams.PreferKIMIfAvailable = true; //Nachricht nach Möglichkeit per KIM

                    // Sender ids are copied from msgParams so that the connector context in
                    // TryToSign_eEB is set up for the same cost center and care provider that
                    // sends the message.
                    eErsatzbescheinigungSpecificRequestParameters eebParams = new eErsatzbescheinigungSpecificRequestParameters();

                    eebParams.CostCenterIdFrom = msgParams.CostCenterIdFrom;
                    eebParams.CareproviderIdFrom = msgParams.CareproviderIdFrom;


                    if (senderCC != null)
                    {
                        eebParams.BSNR = senderCC.BSNR;

                        eebParams.CostCenterName = senderCC.Name;
                        eebParams.CostCenterStreetNo = senderCC.Street;
                        eebParams.CostCenterCity = senderCC.City;
                        eebParams.CostCenterPhone = senderCC.Phone;
                        eebParams.CostCenterPostalCode = senderCC.PostCode;
                        eebParams.CostCenterCountry = "D";
                    }


                    // A new UUID is made on every send. It is separate from the two Guids that
                    // getEEBDocument puts on the bundle itself.
                    eebParams.UUID = Guid.NewGuid().ToString();
                    eebParams.IsTestSystem = true;

                    eebParams.PatientId = 24;
                    eebParams.KVNR = "T029653290";/*Hardcoded for test*/

                    // KVNR is set just above, so getEEBDocument takes its identifier branch for
                    // the patient entry and not the name and address branch.
                    FHIRBundle bundle = getEEBDocument(eebParams);

                    // The serializer is created for the runtime type of the bundle. The XML bytes
                    // are turned into a string here, and TryToSign_eEB encodes that string back to
                    // UTF-8 bytes for signing.
                    XmlSerializer xmlserializer = new XmlSerializer(bundle.GetType());
                    using (MemoryStream stream = new MemoryStream())
                    {
                        xmlserializer.Serialize(stream, bundle);
                        eebParams.ContentText = Encoding.UTF8.GetString(stream.ToArray());
                    }

                    eebParams.RecipientDetails = recipientaddresses.ToArray();

                    #region Signatur

                    // eebParams is passed by ref. On success SignedContent and ContentIsSigned are
                    // set on it. On any failure category those fields are left as they were, so a
                    // "Yes" to the question below sends the unsigned ContentText.
                    SignErrorDTO resSignEEB = TryToSign_eEB(ref eebParams);
                    if (resSignEEB != null && resSignEEB.Category != ErrorCategory.NoError)
                    {
                        string msgAskUnsigned = "Möchten Sie den Arztbrief jetzt unsigniert versenden?";
                        switch (resSignEEB.Category)
                        {
                            // A missing HBA or connector setup stops the send without offering an
                            // unsigned send.
                            case ErrorCategory.NoHBA:
                            case ErrorCategory.NoConnectorServiceOrNoRelation:
                                MessageBox.Show(resSignEEB.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            case ErrorCategory.ErrorOnPreparingSignature:
                            case ErrorCategory.ErrorWhileSigning:
                            case ErrorCategory.Unknown:
                            case ErrorCategory.TimeOut:
                            case ErrorCategory.AbortedByUser:
                                // For recoverable failures the user decides. "No" cancels, and
                                // "Yes" breaks out and continues to the send below.
                                if (MessageBox.Show(resSignEEB.Message + "\r" + msgAskUnsigned, "Abbruch", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    return;
                                }
                                break;
                        }
                    }
                    #endregion

                    msgParams.KvcContainerPin = "1234";

                    // The eEB parameters travel inside the message request, including any signed
                    // content set during signing.
                    msgParams.MessageSpecificParams = eebParams;

                    // Only MailSent counts as success. Any other status shows the service's
                    // AdditionalInformation, and both outcomes end the handler.
                    MedicalMessageTransferOperationStatus res = this._medMsgService.Send_eMessage(msgParams, null);
                    if (res.MailStatus == MailSentStatus.MailSent)
                    {
                        MessageBox.Show("Nachricht erfolgreich versandt.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Fehler beim Nachrichtenversand:\r" + res.AdditionalInformation, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                }
                else
                {
                    MessageBox.Show("Bitte wählen Sie zuerst einen oder mehrere Empfänger!", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Bitte wählen Sie zuerst einen Absender!", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Converts every failure into a SignErrorDTO category and message and never rethrows. The
        /// result starts as NoError and is only returned unchanged when signing produced at least
        /// one document. Steps run in a fixed order: connector context init, single-document
        /// preparation, card-dependent signing, and then storing the first signed document back
        /// into eebParams.
        /// </summary>
        private SignErrorDTO TryToSign_eEB(ref eErsatzbescheinigungSpecificRequestParameters eebParams)
        {
            SignErrorDTO result = new SignErrorDTO { Category = ErrorCategory.NoError, Message = null };

            long costcenterid = eebParams.CostCenterIdFrom;
            long cpid = eebParams.CareproviderIdFrom;
            TIConnectorClientService service = new TIConnectorClientService();

            // Initialization needs a configured relation for this cost center and care provider.
            // Without it, no signing calls are attempted.
            if (!service.TryToInitializeConfigAndContext(costcenterid, cpid))
            {
                string msg = "Der Konnektordienst konnte nicht initialisiert werden. Bitte legen Sie zuerst eine oder mehrere Zuordnungen an.";
                result.Category = ErrorCategory.NoConnectorServiceOrNoRelation;
                result.Message = msg;
                return result;
            }

            /* Prepare structure for signing*/
            List<DocumentToBeSigned> docList = new List<DocumentToBeSigned>();
            // Exactly one document is submitted, namely the serialized bundle as UTF-8 bytes,
            // which is why only element 0 of the result is read later.
            DocumentToBeSigned eebToBeSigned = new DocumentToBeSigned();
            eebToBeSigned.DocumentType = DocumentToBeSignedDocumentType.XML; // always XML
            eebToBeSigned.DokumentenArtMetaInfo = DocumentToBeSignedDokumentenart.Bescheinigung;
            // Both the care provider id (HBA case) and the cost center id (SMC-B case) are
            // supplied. Which card is used shows up later as CardHandleIsHBA on the prepared
            // request.
            eebToBeSigned.CareProviderIDIfSignatureByHBA = cpid;
            eebToBeSigned.CostCenterBaseIDIfSignatureBySMCB = costcenterid;
            eebToBeSigned.FileName = eebParams.FileName;
            eebToBeSigned.ShortText = eebParams.FileName;
            eebToBeSigned.UseCaDesForXML = true;
            eebToBeSigned.DocumentContent = Encoding.UTF8.GetBytes(eebParams.ContentText);
            eebToBeSigned.PatientID = eebParams.PatientId;
            docList.Add(eebToBeSigned);

            // The pseudonym is only put on the request after preparation returns a non-null
            // request.
            string userPseudonym = "0";

            SignRequestDTO signRequest = null;
            try
            {
                // A null request from preparation is treated as a manual abort, not as an error.
                signRequest = service.PrepareSigning(docList);
                if (signRequest == null)
                {
                    result.Category = ErrorCategory.AbortedByUser;
                    result.Message = "Signieren manuell abgebrochen.";
                    return result;
                }
                signRequest.UserPseudonym = userPseudonym;
            }
            catch (Exception exPrepareSigning)
            {
                // An exception during preparation is reported with its stacked message under
                // ErrorOnPreparingSignature.
                string msg = "Vorbereiten der Signierung nicht erfolgreich: " + exPrepareSigning.GetStackedExceptionMessage();
                result.Category = ErrorCategory.ErrorOnPreparingSignature;
                result.Message = msg;
                return result;
            }

            List<DocumentToBeSigned> eEBandHashSignedDocuments = null;
            try
            {
                // The card handle chosen during preparation decides the path: HBA uses QES
                // signing, and any other card uses non-QES signing.
                if (signRequest.CardHandleIsHBA)
                {
                    eEBandHashSignedDocuments = service.SignDocumentsQES(signRequest);
                }
                else
                {
                    eEBandHashSignedDocuments = service.SignDocuments_NonQES(signRequest);
                }
            }
            catch (Exception exSigning)
            {
                string msg = "Signieren nicht erfolgreich: " + exSigning.GetStackedExceptionMessage();
                result.Category = ErrorCategory.ErrorWhileSigning;
                result.Message = msg;
                return result;
            }

            // A null or empty result list without an exception is reported as Unknown, because
            // there is no signed document to take.
            if (eEBandHashSignedDocuments.IsNullOrEmpty())
            {
                result.Category = ErrorCategory.Unknown;
                result.Message = "Signatur nicht erfolgreich (unbekannte Ursache)";
                return result;
            }

            // The signed bytes replace nothing in ContentText. They are stored separately and
            // flagged through ContentIsSigned.
            eebParams.SignedContent = eEBandHashSignedDocuments[0].DocumentContent;
            eebParams.ContentIsSigned = true;
            return result;
        }

            /// <summary>
            /// Builds the bundle with entries in a fixed order: a message header, a patient, and
            /// the practice organization. Each entry uses a constant fullUrl, while the bundle id
            /// and identifier are new Guids on every call. The patient entry holds either the KVNR
            /// identifier or the name, address and birth date, never both.
            /// </summary>
            private FHIRBundle getEEBDocument(eErsatzbescheinigungSpecificRequestParameters p)
            {
                List<FHIREntry> bundleContent = new List<FHIREntry>();

                // Add Header to document
                EEBHeader headerContent = new EEBHeader
                {
                    extension = new FHIRExtension[]
                {
                    new FHIRExtension()
                    {
                        // Each extension pairs its value array with an ElementTypes array of the
                        // same length. The first one carries today's local date as valueDate, the
                        // second a boolean "true", and the third an identifier value.
                        url = "https://solralin.de/fhir/eeb/StructureDefinition/Leistungsdatum",
                        value = new FHIRElement[] { new FHIRDate(DateTime.Today) },
                        ElementTypes = new FHIRElementTypes[] { FHIRElementTypes.valueDate }
                    },
                    new FHIRExtension()
                    {
                        url = "https://solralin.de/fhir/eeb/StructureDefinition/Einverstaendnis",
                        value = new FHIRElement[] { new FHIRGenericValue("true") },
                        ElementTypes = new FHIRElementTypes[] { FHIRElementTypes.valueBoolean }
                    },
                    new FHIRExtension()
                    {
                        url = "https://solralin.de/fhir/eeb/StructureDefinition/Institutionskennzeichen",
                        value = new FHIRElement[] { new FHIRIdentifier()
                        {
                            system = new FHIRGenericValue("http://fhir.de/sid/arge-ik/iknr"),
                            value = new FHIRGenericValue("101575519")
                        } },
                        ElementTypes = new FHIRElementTypes[] { FHIRElementTypes.valueIdentifier }
                    }
                }
                };
                // The header entry is added first so that it leads the bundle's entry array.
                var headerEntry = new FHIREntry
                {
                    fullUrl = new FHIRGenericValue(
                        "https://solralin.de/fhir/MessageHeader/c600beab-92f3-4c4f-a0a4-795681533141"),
                    resource = new FHIRResource { ResourceContent = headerContent },
                };


                bundleContent.Add(headerEntry);

                //Add Patient to Document
                if (p.KVNR != null)
                {
                    // A non-null KVNR selects the identifier-only patient. An empty KVNR string
                    // still counts as present and takes this branch.
                    Dorrezo.Common.FHIRSerializable.General.Patient patientContent = new Dorrezo.Common.FHIRSerializable.General.Patient
                    {
                        identifier = new FHIRIdentifier[]
                        {
                            new FHIRIdentifier
                            {
                                type = new FHIRCodeableConcept
                                {
                                    coding = new FHIRCoding[]
                                    {
                                        new FHIRCoding
                                        {
                                            system = new FHIRGenericValue("http://fhir.de/CodeSystem/identifier-type-de-basis"),
                                            code = new FHIRGenericValue("GKV")
                                        }
                                    }
                                },
                                system = new FHIRGenericValue("http://fhir.de/sid/gkv/kvid-10"),
                                value = new FHIRGenericValue(p.KVNR)/*8.8 KVNR*/
                            }
                        }
                    };
                    var patientEntry = new FHIREntry
                    {
                        fullUrl = new FHIRGenericValue(
                            "https://solralin.de/fhir/Patient/cb7d4484-bade-47f5-985f-86196b6678a2"),
                        resource = new FHIRResource { ResourceContent = patientContent },
                    };
                    bundleContent.Add(patientEntry);
                }
                else
                {
                    // Without a KVNR the patient is described by family and given name, a physical
                    // address with postal code only, and the birth date's ToString text, or a null
                    // birthDate when p.BirthDate is null.
                    Dorrezo.Common.FHIRSerializable.General.Patient patientContent = new Dorrezo.Common.FHIRSerializable.General.Patient
                    {
                       name = new FHIRHumanName
                       {
                            use=new FHIRGenericValue("official"),/*8.6*/
                            family= new FHIRGenericValue(p.Name),
                            given=new FHIRGenericValue[] { new FHIRGenericValue(p.GivenName)}
                        },
                        address=new FHIRAddress[]
                        {
                            new FHIRAddress
                            {
                                type=new FHIRGenericValue(AddressType.physical.ToString()),/*8.7*/
                                postalCode=new FHIRGenericValue(p.PostalCode),/*8.7*/
                            }
                        },
                        birthDate= p.BirthDate!=null?new FHIRGenericValue(p.BirthDate.ToString()):null/*8.9*/
                    };
                    var patientEntry = new FHIREntry
                    {
                        fullUrl = new FHIRGenericValue(
                            "https://solralin.de/fhir/Patient/cb7d4484-bade-47f5-985f-86196b6678a2"),
                        resource = new FHIRResource { ResourceContent = patientContent },
                    };
                    bundleContent.Add(patientEntry);

                }
 
                // The practice organization is filled from the cost center fields that the send
                // handler copied into p, including its BSNR identifier, phone and physical
                // address.
                FHIROrganization doctorContent = new FHIROrganization
                {
                    identifier = new FHIRIdentifier[]
                        {
                            new FHIRIdentifier
                            {
                                type = new FHIRCodeableConcept
                                {
                                    coding = new FHIRCoding[]
                                    {
                                        new FHIRCoding
                                        {
                                            system = new FHIRGenericValue("http://terminology.hl7.org/CodeSystem/v2-0203"),
                                            code = new FHIRGenericValue("BSNR")
                                        }
                                    }
                                },
                                system = new FHIRGenericValue("https://fhir.kbv.de/NamingSystem/KBV_NS_Base_BSNR"),
                                value=new FHIRGenericValue(p.BSNR)/*8.11*/
                            }
                        },
                    name = new FHIRGenericValue(p.CostCenterName),/*8.12*/
                    telecom = new FHIRContactPoint[]
                    {
                        new FHIRContactPoint
                        {
                            system=new FHIRGenericValue(ContactPointSystem.phone.ToString()),/*8.14*/
                            value=new FHIRGenericValue(p.CostCenterPhone)/*8.14*/
                        }
                    },
                    address = new FHIRAddress
                    {
                        type = new FHIRGenericValue(AddressType.physical.ToString()),/*8.17*/
                        line = new FHIRGenericValue[] { new FHIRGenericValue(p.CostCenterStreetNo)}/*8.18*/,
                        city = new FHIRGenericValue(p.CostCenterCity),/*8.21*/
                        postalCode = new FHIRGenericValue(p.CostCenterPostalCode),/*8.21*/
                        country = new FHIRGenericValue(p.CostCenterCountry)/*8.21*/

                    }
                };
                var practiceEntry = new FHIREntry
                {
                    fullUrl = new FHIRGenericValue(
                        "https://solralin.de/fhir/Organisation/fad15347-a4b3-4899-a454-9fb43bdb0f30"),
                    resource = new FHIRResource { ResourceContent = doctorContent },
                };
                bundleContent.Add(practiceEntry);

                // The bundle's id and its identifier value are two separate new Guids, so neither
                // equals the other or p.UUID.
                var bundle = new FHIRBundle
                {
                    id = new FHIRGenericValue(Guid.NewGuid().ToString()),
                    meta = new FHIRMeta
                    {
                        profile = new FHIRGenericValue(
                            "https://solralin.de/fhir/eeb/StructureDefinition/EEBAnfrageBundle")
                    },
                    identifier = new FHIRIdentifier
                    {
                        system = new FHIRGenericValue("urn:ietf:rfc:3986"),
                        value = new FHIRGenericValue(Guid.NewGuid().ToString())
                    },
                    entry = bundleContent.ToArray()
                };
                return bundle;
            
            }

        /// <summary>
        /// Works on the first selected node of the preview tree only. A KVConnectMail Tag is read
        /// through its System.Net.Mail attachments, while a CommonMailDTO Tag is read from raw MIME
        /// content. Binding is only attempted when a patient fragment and at least one PDF were
        /// found. Otherwise the handler ends without a message, apart from the wrong-type warnings.
        /// </summary>
        private void onBindToPatient(object sender, CommandEventArgs e)
        {
            UltraTree tree = this.GetControlForPreviewTree() as UltraTree;
            if (tree.SelectedNodes.Count > 0)//something is selected
            {
                UltraTreeNode selectedNode = tree.SelectedNodes[0];
                Dorrezo.Evlerio.Beo.PatientManagement.Patient patFragment = null;
                List<CommonMessageAttachmentDTO> attachmentstoBind = new List<CommonMessageAttachmentDTO>();
                String absenderString = null;

                if (selectedNode.Tag is KVConnectMail)
                {
                    KVConnectMail currnetMail = selectedNode.Tag as KVConnectMail;
                    if (currnetMail!=null && currnetMail.KVCApplicationType== MedicalMessageServiceType.eArztbrief)
                    {
                        absenderString = currnetMail.From.ToString();

                        foreach (Attachment att in currnetMail.Attachments)
                        {
                            // The stream is rewound before type detection and parsing, because an
                            // earlier reader may have left it at the end.
                            att.ContentStream.Position = 0;
                            CommonAttachmentFileTypes atttype = GetFileTypeByMimetype(att.ContentType, att.ContentDisposition, null);
                            switch (atttype)
                            {
                                // get xsl , sgb304 & sgb305 
                                case CommonAttachmentFileTypes.XML:
                                    // XML attachments whose names end in ".xsl" are skipped, and
                                    // unnamed XML attachments are still parsed. Each parsed XML
                                    // overwrites patFragment, so with two data XML files the last
                                    // one wins.
                                    if (String.IsNullOrEmpty(att.Name) || !att.Name.EndsWith(".xsl", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        XmlReader reader = XmlReader.Create(att.ContentStream);
                                        patFragment = getPatientDataFromXML(reader, MedicalMessageServiceType.eArztbrief);
                                        // Rewinding after parsing leaves the attachment readable
                                        // from the start for later users of the same mail object.
                                        att.ContentStream.Position = 0;
                                    }
                                    break;

                                // get PDF's
                                case CommonAttachmentFileTypes.PDFDokument:
                                    // A PDF that cannot be converted yields null and is left out
                                    // of the binding list.
                                    CommonMessageAttachmentDTO receivedAttachment = CommonMessageAttachmentDTO.FromSystemNetMailAttachment(att);
                                    if (receivedAttachment != null)
                                    {
                                        attachmentstoBind.Add(receivedAttachment);
                                    }
                                    break;

                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Dieser Nachrichtentyp kann keinem Patienten zugeordnet werden", "Ungültiger Nachrichtentyp", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (selectedNode.Tag is CommonMailDTO)
                {
                    CommonMailDTO currentMail = selectedNode.Tag as CommonMailDTO;
                    if(currentMail!=null)
                    {
                        // Mail headers can be listed without content. In that case the full mail
                        // is fetched by id over the KVConnect transport before its type and MIME
                        // body are used.
                        if (currentMail.MailMimeContent.IsNullOrEmpty())//no content
                        {
                            //get content
                            currentMail = this._medMsgService.GetFullMailById(currentMail.MailId, MedicalMessageTransportMethod.KVConnect);
                        }
                        if (currentMail.MailType == MedicalMessageServiceType.eArztbrief)
                        {
                            BindEArztbriefToPatient(currentMail, ref patFragment, ref attachmentstoBind, ref absenderString);
                        }
                        else if (currentMail.MailType != MedicalMessageServiceType.KIM_KVC_CommonMsg)
                        {
                            MessageBox.Show("Dieser Nachrichtentyp kann keinem Patienten zugeordnet werden","Ungültiger Nachrichtentyp",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        }
                    }
                }
                // Both a patient fragment and at least one PDF are needed. A letter with only XML,
                // or only PDFs, is not bound.
                if (patFragment != null && attachmentstoBind.Count > 0)
                {
                    this.SearchPatientAndBindPDF(patFragment, attachmentstoBind, absenderString);
                }
            }

        }

        /// <summary>
        /// Parses the stored MIME bytes and fills the caller's variables through ref. The sender is
        /// taken from the first From address, so the message must have at least one. The caller's
        /// list is appended to, not replaced.
        /// </summary>
        private void BindEArztbriefToPatient(CommonMailDTO currentMail, ref Dorrezo.Evlerio.Beo.PatientManagement.Patient patientFragment, ref List<CommonMessageAttachmentDTO> attachmentstoBind, ref string absenderString)
        {
            var mime = MimeKit.MimeMessage.Load(new System.IO.MemoryStream(currentMail.MailMimeContent));
            absenderString = mime.From[0].ToString();

            foreach (MimePart attachment in mime.Attachments)
            {
                if (attachment.IsAttachment)
                {
                    // The opened content stream holds the attachment data, and its type is decided
                    // from the MIME content type and disposition.
                    Stream c = attachment.Content.Open();
                    CommonAttachmentFileTypes atttype = GetFileTypeByMimetype(attachment.ContentType, attachment.ContentDisposition, null);
                    switch (atttype)
                    {
                        // get xsl , sgb304 & sgb305 
                        case CommonAttachmentFileTypes.XML:
                            // As in the KVConnectMail path, ".xsl" names are skipped and the last
                            // parsed data XML sets the patient fragment.
                            if (String.IsNullOrEmpty(attachment.FileName) || !attachment.FileName.EndsWith(".xsl", StringComparison.InvariantCultureIgnoreCase))
                            {
                                MemoryStream ms = null;
                                // An existing MemoryStream is reused as is. Any other stream is
                                // copied into one so it can be rewound to position 0 before
                                // XmlReader reads it.
                                if (c is MemoryStream)
                                {
                                    ms = (MemoryStream)c;
                                }
                                else
                                {
                                    ms = new MemoryStream();
                                    c.CopyTo(ms);
                                }
                                ms.Position = 0;
                                XmlReader reader = XmlReader.Create(ms);
                                patientFragment = getPatientDataFromXML(reader, currentMail.MailType);
                                // The original stream is only rewound when it supports seeking,
                                // which avoids an exception on forward-only streams.
                                if (c.CanSeek)
                                    c.Position = 0;
                            }
                            break;

                        // get PDF's
                        case CommonAttachmentFileTypes.PDFDokument:
                            // PDFs whose file name contains "Signaturpruef" (case-sensitive) are
                            // left out. Unnamed PDFs are kept.
                            if (String.IsNullOrEmpty(attachment.FileName) || !attachment.FileName.Contains("Signaturpruef"))
                            {
                                CommonMessageAttachmentDTO receivedAttachment = CommonMessageAttachmentDTO.FromMimeKitMimePart(attachment);
                                if (receivedAttachment != null)
                                {
                                    attachmentstoBind.Add(receivedAttachment);
                                }
                            }
                            break;

                    }
                }
            }
        }
    }

}
