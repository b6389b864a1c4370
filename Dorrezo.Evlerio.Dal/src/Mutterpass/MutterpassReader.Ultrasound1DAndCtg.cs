/*
 * Reads one-dimensional ultrasound findings, CTG examinations and gravidogram header dates from a
 * CDA XmlDocument into a MutterpassDocument. The list readers share one pattern: a helper returns
 * the matching organizer nodes, one entity is built per node, findings are pulled from
 * observations found by organizer code and template root plus observation code and template root,
 * author and organization fields are copied, and the effectiveTime value is parsed into Date
 * before the entity is appended to the document's list. The OldVersion readers walk the same CDA
 * nodes but take some values from a separate record tree under pRootNode instead. They match that
 * record with a key built from the partly filled entity, so the key lookup has to run after the
 * CDA fields, and above all the date, are set. The gravidogram header reader writes four dates
 * straight onto the document rather than into a list.
 */
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using System.Xml;
using System.Xml.XPath;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    public partial class MutterpassReader
    {
        /// <summary>
        /// Builds one Ultraschall_1D per node from GetUltraschall1DList and appends it to
        /// pMutterpass.Ultraschall_1D_List. The list is not cleared first, so running this twice on
        /// the same document adds every entry twice. In this variant all findings come from the CDA
        /// itself, including the AUMRI flag and the RI and PI values.
        /// </summary>
        private void ReadDataForUltraschall1D(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {

            // Entries go into the document's own list object, so the caller sees them through
            // pMutterpass; nothing is returned.
            List<Ultraschall_1D> lUs1DList = pMutterpass.Ultraschall_1D_List;

            foreach (XmlNode lNode in GetUltraschall1DList(pCDA))
            {
                Ultraschall_1D lUs1DEntry = new Ultraschall_1D();
                // Each finding lookup passes the organizer code "US1DEX" with the 1D result
                // template root, then an observation code with the generic observation root. Here
                // the raw INDD1D code is mapped through CodeTranslator.TranslateIndication1d
                // before it is stored.
                lUs1DEntry.Untersuchungen1dIndikationZurUntersuchung = CodeTranslator.TranslateIndication1d(GetSec1Sec2Org1ObsCodeValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "INDD1D", GlobalValues.TemplateIdRoots.cGenericObservation));
                // Reads the same INDD1D observation as the line above, but takes its "text" detail
                // instead of its code, so the coded and free-text indications are kept in separate
                // fields.
                lUs1DEntry.Untersuchungen1dIndikation = GetSec1Sec2Org1ObsDetStrgValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "INDD1D", GlobalValues.TemplateIdRoots.cGenericObservation, "text");
                lUs1DEntry.Untersuchungen1dBefund = GetSec1Sec2Org1ObsStrgValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "FNDTXT", GlobalValues.TemplateIdRoots.cGenericObservation);
                lUs1DEntry.Untersuchungen1dKommentar = GetSec1Sec2Org1ObsStrgValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "REMARK", GlobalValues.TemplateIdRoots.cGenericObservation);
                // The boolean AUMRI observation and the two real-valued observations below are
                // read only here. The OldVersion reader takes them from the legacy record tree
                // instead.
                lUs1DEntry.Untersuchungen1dBefundAUmbilicalisRi = GetSec1Sec2Org1ObsBoolValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "AUMRI", GlobalValues.TemplateIdRoots.cGenericObservation);
                // OBSRI fills the RI field and OBSPI fills the flow field; both helper results are
                // cast to double? on assignment.
                lUs1DEntry.Untersuchungen1dBefundRi = (double?)GetSec1Sec2Org1ObsRealValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "OBSRI", GlobalValues.TemplateIdRoots.cGenericObservation);
                lUs1DEntry.Untersuchungen1dBefundFlow = (double?)GetSec1Sec2Org1ObsRealValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "OBSPI", GlobalValues.TemplateIdRoots.cGenericObservation);

                // The author is reached through entryRelationship, then organizer, then author.
                // The XmlNode indexer returns the first child element with that name, or null.
                // Each step runs only if the previous one found a child, so a missing level leaves
                // lAuthorElement null and does not throw.
                XmlElement lAuthorElement = lNode[Konstanten.cELEMENT_ENTRY_RELATIONSHIP];
                if (lAuthorElement != null)
                {
                    lAuthorElement = lAuthorElement[Konstanten.cELEMENT_ORGANIZER];
                }
                if (lAuthorElement != null)
                {
                    lAuthorElement = lAuthorElement[Konstanten.cElEMENT_AUTHOR];
                }

                // All sixteen author and organization fields below are read from the same
                // lAuthorElement. It may be null when the path above was incomplete, and it is
                // passed to GetAuthorNodeValue as is.
                lUs1DEntry.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_AUTHOR_ID_ROOT, lAuthorElement);
                lUs1DEntry.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_AUTHOR_ID_EXT, lAuthorElement);
                lUs1DEntry.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_TITLE, lAuthorElement);
                lUs1DEntry.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_FIRST_NAME, lAuthorElement);
                lUs1DEntry.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_LAST_NAME, lAuthorElement);
                lUs1DEntry.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ADRESS, lAuthorElement);
                lUs1DEntry.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_POSTAL_CODE, lAuthorElement);
                lUs1DEntry.AuthorCity = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_CITY, lAuthorElement);
                lUs1DEntry.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_PHONE, lAuthorElement);
                lUs1DEntry.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_ORG_ID_ROOT, lAuthorElement);
                lUs1DEntry.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_ORG_ID_EXT, lAuthorElement);
                lUs1DEntry.OrgName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_NAME, lAuthorElement);
                lUs1DEntry.OrgAddress = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_ADRESS, lAuthorElement);
                lUs1DEntry.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_POSTAL_CODE, lAuthorElement);
                lUs1DEntry.OrgCity = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_CITY, lAuthorElement);
                lUs1DEntry.OrgPhone = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_PHONE, lAuthorElement);

                // The date comes from the value attribute of the node's own effectiveTime child.
                // If either the element or the attribute is missing, Date keeps the default of the
                // new entry.
                XmlNode lDateNode = lNode[Konstanten.cELEMENT_EFFECTIVE_TIME];
                if (lDateNode != null)
                {
                    if (lDateNode.Attributes[Konstanten.ATTRIBUTE_VALUE] != null)
                    {
                        lUs1DEntry.Date = CDAReaderHelper.ToDateTime(lDateNode.Attributes[Konstanten.ATTRIBUTE_VALUE].Value);
                    }
                }

                // Entries are appended in the order the list helper returned the nodes.
                lUs1DList.Add(lUs1DEntry);
            }
        }

        /// <summary>
        /// Legacy variant that reads the same CDA fields as ReadDataForUltraschall1D except the
        /// AUMRI flag, RI and flow values. Those three come from a
        /// "WeitergehendeUntersuchungenNach1d" record under pRootNode. When pRootNode is null or no
        /// record matches, the three fields stay unset. pCDA is still the source of the nodes that
        /// are iterated.
        /// </summary>
        private void ReadDataForUltraschall1DOldVersion(MutterpassDocument pMutterpass,
                                                 XmlNode pRootNode,
                                                 XmlDocument pCDA)
        {
            List<Ultraschall_1D> lUs1DList = pMutterpass.Ultraschall_1D_List;

            foreach (XmlNode lNode in GetUltraschall1DList(pCDA))
            {
                Ultraschall_1D lUs1DEntry = new Ultraschall_1D();
                lUs1DEntry.Untersuchungen1dIndikationZurUntersuchung = CodeTranslator.TranslateIndication1d(GetSec1Sec2Org1ObsCodeValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "INDD1D", GlobalValues.TemplateIdRoots.cGenericObservation));
                lUs1DEntry.Untersuchungen1dIndikation = GetSec1Sec2Org1ObsDetStrgValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "INDD1D", GlobalValues.TemplateIdRoots.cGenericObservation, "text");
                lUs1DEntry.Untersuchungen1dBefund = GetSec1Sec2Org1ObsStrgValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "FNDTXT", GlobalValues.TemplateIdRoots.cGenericObservation);
                lUs1DEntry.Untersuchungen1dKommentar = GetSec1Sec2Org1ObsStrgValue(lNode, "US1DEX", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "REMARK", GlobalValues.TemplateIdRoots.cGenericObservation);

                XmlElement lAuthorElement = lNode[Konstanten.cELEMENT_ENTRY_RELATIONSHIP];
                if (lAuthorElement != null)
                {
                    lAuthorElement = lAuthorElement[Konstanten.cELEMENT_ORGANIZER];
                }
                if (lAuthorElement != null)
                {
                    lAuthorElement = lAuthorElement[Konstanten.cElEMENT_AUTHOR];
                }

                lUs1DEntry.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_AUTHOR_ID_ROOT, lAuthorElement);
                lUs1DEntry.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_AUTHOR_ID_EXT, lAuthorElement);
                lUs1DEntry.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_TITLE, lAuthorElement);
                lUs1DEntry.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_FIRST_NAME, lAuthorElement);
                lUs1DEntry.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_LAST_NAME, lAuthorElement);
                lUs1DEntry.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ADRESS, lAuthorElement);
                lUs1DEntry.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_POSTAL_CODE, lAuthorElement);
                lUs1DEntry.AuthorCity = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_CITY, lAuthorElement);
                lUs1DEntry.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_PHONE, lAuthorElement);
                lUs1DEntry.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_ORG_ID_ROOT, lAuthorElement);
                lUs1DEntry.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_ORG_ID_EXT, lAuthorElement);
                lUs1DEntry.OrgName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_NAME, lAuthorElement);
                lUs1DEntry.OrgAddress = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_ADRESS, lAuthorElement);
                lUs1DEntry.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_POSTAL_CODE, lAuthorElement);
                lUs1DEntry.OrgCity = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_CITY, lAuthorElement);
                lUs1DEntry.OrgPhone = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_PHONE, lAuthorElement);

                XmlNode lDateNode = lNode[Konstanten.cELEMENT_EFFECTIVE_TIME];
                if (lDateNode != null)
                {
                    if (lDateNode.Attributes[Konstanten.ATTRIBUTE_VALUE] != null)
                    {
                        lUs1DEntry.Date = CDAReaderHelper.ToDateTime(lDateNode.Attributes[Konstanten.ATTRIBUTE_VALUE].Value);
                    }
                }

                // The legacy lookup is skipped entirely without a root node, so a CDA-only
                // document still yields entries with their CDA fields filled.
                if (pRootNode != null)
                {
                    // The key is built from the entry only after the date and every CDA field are
                    // filled, so GetUltraschall1DKey sees the fully populated entry. It is then
                    // normalised by CleanUpXmlString before being matched against the record keys.
                    XmlNode lNode1d = GetRecordByKey("WeitergehendeUntersuchungenNach1d", CleanUpXmlString(GetUltraschall1DKey(lUs1DEntry)), pRootNode);
                    if (lNode1d != null)
                    {
                        // Only these three values come from the legacy record; every other field
                        // keeps what was read from the CDA above.
                        lUs1DEntry.Untersuchungen1dBefundAUmbilicalisRi = GetBooleanValue("Untersuchungen1dBefundAUmbilicalisRi", lNode1d);
                        lUs1DEntry.Untersuchungen1dBefundRi = GetDoubleValue("Untersuchungen1dBefundRi", lNode1d);
                        lUs1DEntry.Untersuchungen1dBefundFlow = GetDoubleValue("Untersuchungen1dBefundFlow", lNode1d);
                    }
                }

                lUs1DList.Add(lUs1DEntry);
            }
        }

        /// <summary>
        /// Returns the organizer nodes for section code "CTGFNS" under the care provision root,
        /// with organizer code "CTGEXM". That organizer uses the same template root as the 1D
        /// ultrasound organizer in this file; the code "CTGEXM" is what separates the two.
        /// </summary>
        private ArrayList GetCTGList(XmlDocument pCDA)
        {
            return (GetAllOrganizersWithinEncounter("CTGFNS", GlobalValues.TemplateIdRoots.cCareProvision, "CTGEXM", GlobalValues.TemplateIdRoots.cUltrasound1DResult, pCDA));
        }

        /// <summary>
        /// Builds the legacy CTG record key from the entry's Date alone. DateTime.ToString()
        /// formats with the current thread culture, so the same date can produce different key text
        /// under different cultures. An entry without a date gets an empty string, so every undated
        /// entry looks up the same key.
        /// </summary>
        private string GetCTGKey(Cardiotokographie pCTGEntry)
        {
            string lKey;
            if (pCTGEntry.Date != null)
            {
                lKey = pCTGEntry.Date.Value.ToString();
            }
            else
            {
                lKey = string.Empty;
            }

            return lKey;
        }

        /// <summary>
        /// Builds one Cardiotokographie per node from GetCTGList and appends it to
        /// pMutterpass.CardiotokographieList without clearing it. The assessment comes from APPSAL,
        /// the indication from an INDCTN observation and the contractions flag from a CNTRCTN
        /// observation, all inside the CTGEXM organizer.
        /// </summary>
        private void ReadDataForCTG(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            List<Cardiotokographie> lCTGList = pMutterpass.CardiotokographieList;

            foreach (XmlNode lNode in GetCTGList(pCDA))
            {
                Cardiotokographie lCTGEntry = new Cardiotokographie();
                lCTGEntry.CtgBeurteilung = GetSec1Sec2Org1ObsStrgValue(lNode, "CTGEXM", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "APPSAL", GlobalValues.TemplateIdRoots.cGenericObservation);
                // The indication is located in two steps, first the CTGEXM entryRelationship
                // organizer inside lNode and then the INDCTN observation within it. The node is
                // kept so that its value code and its text element can both be read from the same
                // observation.
                XmlNode lIndicationNode = LocateObservation("INDCTN", GlobalValues.TemplateIdRoots.cGenericObservation, LocateEntryRelOrganizer("CTGEXM", GlobalValues.TemplateIdRoots.cUltrasound1DResult, lNode));
                if (lIndicationNode != null)
                {
                    if (lIndicationNode[Konstanten.cELEMENT_VALUE] != null)
                    {
                        // If the value element exists but has no code attribute, the indication is
                        // translated from cVALUE_OTHER instead. If the value element itself is
                        // missing, CtgIndikation is not assigned at all.
                        XmlAttribute lCodeAttribute = lIndicationNode[Konstanten.cELEMENT_VALUE].Attributes[Konstanten.cATTRIBUTE_CODE];
                        if (lCodeAttribute != null)
                        {
                            lCTGEntry.CtgIndikation = CodeTranslator.TranslateIndicationCtg(lCodeAttribute.Value);
                        }
                        else
                        {
                            lCTGEntry.CtgIndikation = CodeTranslator.TranslateIndicationCtg(Konstanten.cVALUE_OTHER);
                        }
                    }
                    // The text is read independently of the value element, so free text is kept
                    // even when no coded value is present.
                    if (lIndicationNode[Konstanten.cELEMENT_TEXT] != null)
                    {
                        lCTGEntry.CtgIndikationText = lIndicationNode[Konstanten.cELEMENT_TEXT].InnerText;
                    }
                }
                // The contractions flag is looked up in the same CTGEXM organizer through the
                // named code constants, with the generic observation root.
                lCTGEntry.CtgWehen = GetSec1Sec2Org1ObsBoolValue(lNode, Konstanten.cELEMENTNAME_CTGEXM, GlobalValues.TemplateIdRoots.cUltrasound1DResult, Konstanten.cELEMENTNAME_CNTRCTN, GlobalValues.TemplateIdRoots.cGenericObservation);

                // Unlike the 1D readers, the author is taken as a direct child of the CTG node,
                // with no entryRelationship or organizer step. If it is absent, null is passed on
                // to each GetAuthorNodeValue call.
                XmlElement lAuthorElement = lNode[Konstanten.cElEMENT_AUTHOR];
                lCTGEntry.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_AUTHOR_ID_ROOT, lAuthorElement);
                lCTGEntry.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_AUTHOR_ID_EXT, lAuthorElement);
                lCTGEntry.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_TITLE, lAuthorElement);
                lCTGEntry.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_FIRST_NAME, lAuthorElement);
                lCTGEntry.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_LAST_NAME, lAuthorElement);
                lCTGEntry.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ADRESS, lAuthorElement);
                lCTGEntry.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_POSTAL_CODE, lAuthorElement);
                lCTGEntry.AuthorCity = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_CITY, lAuthorElement);
                lCTGEntry.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_PHONE, lAuthorElement);
                lCTGEntry.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_ORG_ID_ROOT, lAuthorElement);
                lCTGEntry.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_ORG_ID_EXT, lAuthorElement);
                lCTGEntry.OrgName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_NAME, lAuthorElement);
                lCTGEntry.OrgAddress = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_ADRESS, lAuthorElement);
                lCTGEntry.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_POSTAL_CODE, lAuthorElement);
                lCTGEntry.OrgCity = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_CITY, lAuthorElement);
                lCTGEntry.OrgPhone = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_PHONE, lAuthorElement);

                // The date parsing matches the 1D readers: a missing effectiveTime element or
                // value attribute leaves Date at its default.
                XmlNode lDateNode = lNode[Konstanten.cELEMENT_EFFECTIVE_TIME];
                if (lDateNode != null)
                {
                    if (lDateNode.Attributes[Konstanten.ATTRIBUTE_VALUE] != null)
                    {
                        lCTGEntry.Date = CDAReaderHelper.ToDateTime(lDateNode.Attributes[Konstanten.ATTRIBUTE_VALUE].Value);
                    }
                }

                lCTGList.Add(lCTGEntry);
            }
        }

        /// <summary>
        /// Legacy CTG reader. Only the assessment, author, organization and date come from the CDA;
        /// the indication code, indication text and contractions flag come from a "Ctg" record
        /// under pRootNode. When pRootNode is null or no record matches, those three fields stay
        /// unset.
        /// </summary>
        private void ReadDataForCTGOldVersion(MutterpassDocument pMutterpass,
                                       XmlNode pRootNode,
                                       XmlDocument pCDA)
        {
            List<Cardiotokographie> lCTGList = pMutterpass.CardiotokographieList;

            foreach (XmlNode lNode in GetCTGList(pCDA))
            {
                Cardiotokographie lCTGEntry = new Cardiotokographie();
                lCTGEntry.CtgBeurteilung = GetSec1Sec2Org1ObsStrgValue(lNode, "CTGEXM", GlobalValues.TemplateIdRoots.cUltrasound1DResult, "APPSAL", GlobalValues.TemplateIdRoots.cGenericObservation);

                XmlElement lAuthorElement = lNode[Konstanten.cElEMENT_AUTHOR];
                lCTGEntry.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_AUTHOR_ID_ROOT, lAuthorElement);
                lCTGEntry.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_AUTHOR_ID_EXT, lAuthorElement);
                lCTGEntry.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_TITLE, lAuthorElement);
                lCTGEntry.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_FIRST_NAME, lAuthorElement);
                lCTGEntry.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_LAST_NAME, lAuthorElement);
                lCTGEntry.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ADRESS, lAuthorElement);
                lCTGEntry.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_POSTAL_CODE, lAuthorElement);
                lCTGEntry.AuthorCity = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_CITY, lAuthorElement);
                lCTGEntry.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_PHONE, lAuthorElement);
                lCTGEntry.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_ORG_ID_ROOT, lAuthorElement);
                lCTGEntry.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cATTRIBUTE_ORG_ID_EXT, lAuthorElement);
                lCTGEntry.OrgName = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_NAME, lAuthorElement);
                lCTGEntry.OrgAddress = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_ADRESS, lAuthorElement);
                lCTGEntry.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_POSTAL_CODE, lAuthorElement);
                lCTGEntry.OrgCity = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_CITY, lAuthorElement);
                lCTGEntry.OrgPhone = CDAReaderHelper.GetAuthorNodeValue(Konstanten.cELEMENTNAME_ORG_PHONE, lAuthorElement);
                // Date has to be filled before GetCTGKey below, because the key is built only from
                // Date. A CTG without an effectiveTime value looks up its record with an empty
                // key.
                XmlNode lDateNode = lNode[Konstanten.cELEMENT_EFFECTIVE_TIME];
                if (lDateNode != null)
                {
                    if (lDateNode.Attributes[Konstanten.ATTRIBUTE_VALUE] != null)
                    {
                        lCTGEntry.Date = CDAReaderHelper.ToDateTime(lDateNode.Attributes[Konstanten.ATTRIBUTE_VALUE].Value);
                    }
                }

                if (pRootNode != null)
                {
                    // The key text is normalised by CleanUpXmlString before matching, and the
                    // record set name "Ctg" picks the legacy CTG records out of pRootNode.
                    XmlNode lCTGNode = GetRecordByKey("Ctg", CleanUpXmlString(GetCTGKey(lCTGEntry)), pRootNode);
                    if (lCTGNode != null)
                    {
                        // The stored indication value is only cast to string, not passed through
                        // TranslateIndicationCtg as in ReadDataForCTG, so it keeps whatever form
                        // the legacy record holds.
                        lCTGEntry.CtgIndikation = (string)GetElementValue("CtgIndikationDd", lCTGNode);
                        lCTGEntry.CtgIndikationText = (string)GetElementValue("CtgIndikationText", lCTGNode);
                        lCTGEntry.CtgWehen = GetBooleanValue("CtgWehen", lCTGNode);
                    }
                }

                lCTGList.Add(lCTGEntry);
            }
        }

        /// <summary>
        /// Reads four dates from observations in the PRGGRA section under the care provision root
        /// and writes them straight onto the document, overwriting any earlier values. The codes
        /// 2NDABD, DTSRHE, HEPBON and HSDLYN each map to one header property. Each observation's
        /// string value is converted by CDAReaderHelper.ToDateTime.
        /// </summary>
        private void ReadDataForGravidogrammHeader(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            pMutterpass.GravidogrammHeaderZweiterAkSuchtest = CDAReaderHelper. ToDateTime(GetSec1ObsStrgValue("PRGGRA", GlobalValues.TemplateIdRoots.cCareProvision, "2NDABD", GlobalValues.TemplateIdRoots.cGenericObservation, pCDA));
            pMutterpass.HeaderAntiDProphylaxe = CDAReaderHelper.ToDateTime(GetSec1ObsStrgValue("PRGGRA", GlobalValues.TemplateIdRoots.cCareProvision, "DTSRHE", GlobalValues.TemplateIdRoots.cGenericObservation, pCDA));
            pMutterpass.GravidogrammHeaderUntersuchungHepatitisB =CDAReaderHelper. ToDateTime(GetSec1ObsStrgValue("PRGGRA", GlobalValues.TemplateIdRoots.cCareProvision, "HEPBON", GlobalValues.TemplateIdRoots.cGenericObservation, pCDA));
            pMutterpass.GravidogrammHeaderInDerKlinikVorgestellt =CDAReaderHelper. ToDateTime(GetSec1ObsStrgValue("PRGGRA", GlobalValues.TemplateIdRoots.cCareProvision, "HSDLYN", GlobalValues.TemplateIdRoots.cGenericObservation, pCDA));
        }

        /// <summary>
        /// Returns the MOTEXM organizers in the PRGGRA section. It uses the same encounter-wide
        /// helper and the same result template root as the 1D and CTG lists, so the section and
        /// organizer codes are what select these nodes.
        /// </summary>
        private ArrayList GetGravidogrammList(XmlDocument pCDA)
        {
            return (GetAllOrganizersWithinEncounter("PRGGRA", GlobalValues.TemplateIdRoots.cCareProvision, "MOTEXM", GlobalValues.TemplateIdRoots.cUltrasound1DResult, pCDA));
        }
    }
}
