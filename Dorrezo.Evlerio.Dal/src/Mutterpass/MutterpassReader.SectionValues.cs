/*
 * Reads typed field values out of an XML document of sections, entries, organizers, encounters and
 * observations, for a partial reader class. Each getter takes either a node it was handed
 * (organizer or encounter) or a section code/codeSystem pair plus the whole document. It reaches
 * the target node with a Locate* helper or a hand-written child walk that matches element names
 * and code/codeSystem attributes, and the first match in document order wins. It then reads a
 * value or code attribute, inner text or GetText, and may convert it to bool, int, decimal or
 * DateTime. Nearly every getter catches any exception and returns null, so null stands alike for
 * absent, unmatched and malformed data.
 */
using System;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Common;
using System.Xml;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    public partial class MutterpassReader
    {

        /// <summary>
        /// Returns the effectiveTime value of the given organizer, converted by
        /// CDAReaderHelper.ToDateTime. Unlike the getters below it has no try/catch, so a failed
        /// lookup, a missing value attribute or a conversion error reaches the caller as an
        /// exception rather than as null.
        /// </summary>
        private DateTime? GetExaminationDate(XmlNode pOrganiserNode)
        {
            XmlNode effectiveTimeNode = LocateNodeByName(CDAConstants.EFFECTIVETIME, pOrganiserNode);
            return CDAReaderHelper.ToDateTime(effectiveTimeNode.Attributes[CDAConstants.VALUE].Value);
        }


        /// <summary>
        /// Returns the code attribute of the value node that LocateNodeByName finds under the
        /// organizer. If that attribute is absent, the collection indexer gives null and reading
        /// .Value throws; the catch turns this into null.
        /// </summary>
        private string GetSec1ObsCodeValue(XmlNode pOrganiserNode)
        {
            try
            {
                XmlNode valueNode = LocateNodeByName(CDAConstants.VALUE, pOrganiserNode);
                return valueNode.Attributes[CDAConstants.CODE].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// bool.Parse accepts only "true" or "false", in any letter case and with surrounding
        /// whitespace. A value such as "1" or "yes", or a missing attribute, throws and gives null,
        /// so null can't tell "not recorded" from "unreadable".
        /// </summary>
        private bool? GetSec1ObsBoolValue(XmlNode pOrganiserNode)
        {
            try
            {
                XmlNode valueNode = LocateNodeByName(CDAConstants.VALUE, pOrganiserNode);
                return bool.Parse(valueNode.Attributes["value"].Value);

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Walks three fixed levels of direct children: entryRelationship, then an element named
        /// pNodeName, then one named pNodeNameValue. Names are compared exactly, case and prefix
        /// included. The first match in document order ends the search, even if a later sibling
        /// would also match.
        /// </summary>
        private string GetCodeFromEncounter(XmlNode pEncounterNode, string pNodeName, string pNodeNameValue)
        {
            try
            {
                foreach (XmlNode n in pEncounterNode.ChildNodes)
                {
                    if (n.Name.Equals("entryRelationship"))
                    {
                        foreach (XmlNode n1 in n.ChildNodes)
                        {
                            if (n1.Name.Equals(pNodeName))
                            {
                                foreach (XmlNode n2 in n1.ChildNodes)
                                {
                                    if (n2.Name.Equals(pNodeNameValue))
                                    {
                                        // When pNodeNameValue is "text", the element's content is
                                        // read through GetText. For any other name the element
                                        // must carry a code attribute; if it lacks one, the
                                        // exception is caught and the whole search gives null
                                        // rather than trying later siblings.
                                        switch (pNodeNameValue)
                                        {
                                            case "text":
                                                return GetText(n2);

                                            default:
                                                return n2.Attributes["code"].Value;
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
        /// Walks the fixed path entryRelationship, then observation, then value, and returns the
        /// InnerText of the first value element found. If no such path exists, the loops finish and
        /// the result is null.
        /// </summary>
        private string GetTextFromEncounter(XmlNode pEncounterNode)
        {
            try
            {
                foreach (XmlNode n in pEncounterNode.ChildNodes)
                {
                    if (n.Name.Equals("entryRelationship"))
                    {
                        foreach (XmlNode n1 in n.ChildNodes)
                        {
                            if (n1.Name.Equals("observation"))
                            {
                                foreach (XmlNode n2 in n1.ChildNodes)
                                {
                                    if (n2.Name.Equals("value"))
                                    {
                                        // InnerText joins the text of all descendant nodes and
                                        // drops their markup, so an empty value element gives an
                                        // empty string, not null.
                                        return n2.InnerText;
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
        /// Finds the entry relationship by code and codeSystem, then parses a number from it
        /// according to pDetailContextCode. Parsing uses CDAConstants.FIXED_CULTURE, so the result
        /// does not depend on the machine's culture settings.
        /// </summary>
        private decimal? GetSec1ObsEntryDetRealValue(XmlNode pOrganizer, string pEntryRelationCode, string pEntryRelationCodeSystem, string pDetailContextCode, string pDetailContent)
        {
            XmlNode entryRelationOrg;
            try
            {
                entryRelationOrg = LocateEntryRelation(pEntryRelationCode, pEntryRelationCodeSystem, pOrganizer);
                // Only the "TITER" and "immuyn" context codes give a number; any other code
                // returns null without reading the document further. With decimal.Parse's default
                // number style, text such as "12" parses to 12, while "1E3" or a null string
                // throws and is caught, giving null.
                switch (pDetailContextCode)
                {
                    case "TITER":
                        return decimal.Parse(GetTiterValue(pDetailContent, entryRelationOrg), CDAConstants.FIXED_CULTURE);

                    case "immuyn":
                        return decimal.Parse(GetValue(LocateNodeByName(pDetailContent, entryRelationOrg)), CDAConstants.FIXED_CULTURE);
                    default:
                        return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same lookup as the decimal variant, but returns text. Supported contexts are "immuyn"
        /// (GetValue), CDAConstants.TEXT (GetText) and CDAConstants.VALUE. Anything else gives
        /// null.
        /// </summary>
        private string GetSec1ObsEntryDetStrgValue(XmlNode pOrganizer, string pEntryRelationCode, string pEntryRelationCodeSystem, string pDetailContextCode, string pDetailContent)
        {
            try
            {
                XmlNode entryRelationOrg = LocateEntryRelation(pEntryRelationCode, pEntryRelationCodeSystem, pOrganizer);
                switch (pDetailContextCode)
                {
                    case "immuyn":
                        return GetValue(LocateNodeByName(pDetailContent, entryRelationOrg));

                    case CDAConstants.TEXT:
                        return GetText(LocateNodeByName(pDetailContent, entryRelationOrg));

                    // LocateNodeByName is called again for each read, so all three calls must find
                    // the same node. A node whose type attribute is "ST" yields its text content;
                    // any other type yields its value attribute. A node with no type attribute
                    // throws here and gives null, even when it has a value attribute.
                    case CDAConstants.VALUE:
                        if (LocateNodeByName(pDetailContent, entryRelationOrg).Attributes[CDAConstants.TYPE].Value.Equals("ST"))
                        {
                            return LocateNodeByName(pDetailContent, entryRelationOrg).InnerText;
                        }
                        return LocateNodeByName(pDetailContent, entryRelationOrg).Attributes[CDAConstants.VALUE].Value;
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                // The exception message is stored only in a local variable and is not returned or
                // passed on; the caller still receives null.
                string ss = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Same lookup as the two methods above, returning a code-like string. "TITER" goes through
        /// GetTiterValue as unparsed text, "immuyn" through GetValue, and CDAConstants.CODE through
        /// GetCodeValue. Unknown contexts give null.
        /// </summary>
        private string GetSec1ObsEntryDetCodeValue(XmlNode pOrganiserNode, string pEntryRelationCode, string pEntryRelationCodeSystem, string pDetailContextCode, string pDetailContent)
        {
            try
            {
                XmlNode entryRelationOrg = LocateEntryRelation(pEntryRelationCode, pEntryRelationCodeSystem, pOrganiserNode);

                switch (pDetailContextCode)
                {
                    case "TITER":
                        return GetTiterValue(pDetailContent, entryRelationOrg);

                    case "immuyn":
                        return GetValue(LocateNodeByName(pDetailContent, entryRelationOrg));

                    case CDAConstants.CODE:
                        return GetCodeValue(LocateNodeByName(pDetailContent, entryRelationOrg));
                    default:
                        return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Only the "child" context is handled. The context code itself is passed to LocateSubject
        /// as the subject to find, and the value attribute of the named detail node under that
        /// subject is returned.
        /// </summary>
        private string GetSec1Org1DetStrgValue(XmlNode pOrganiserNode, string pDetailContextCode, string pDetailContent)
        {
            try
            {
                switch (pDetailContextCode)
                {
                    case "child":
                        // If LocateSubject or LocateNodeByName fails, or the node lacks a value
                        // attribute, the exception is caught and the method returns null.
                        XmlNode valueNode = LocateNodeByName(pDetailContent, LocateSubject(pDetailContextCode, pOrganiserNode));
                        return valueNode.Attributes["value"].Value;
                    default:
                        return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Mirror of GetSec1Org1DetStrgValue that reads the code attribute instead of value. It is
        /// also limited to the "child" context.
        /// </summary>
        private string GetSec1Org1DetCodeValue(XmlNode pOrganizerNode, string pDetailContextCode, string pDetailContent)
        {
            try
            {
                switch (pDetailContextCode)
                {
                    case "child":
                        XmlNode valueNode = LocateNodeByName(pDetailContent, LocateSubject(pDetailContextCode, pOrganizerNode));
                        return valueNode.Attributes["code"].Value;
                    default:
                        return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the birthTime value attribute of the "child" subject and parses all of its text as
        /// one integer. Any non-digit character makes int.Parse throw, and the method returns null.
        /// </summary>
        private int? GetSec1Org1DetIntValue(XmlNode pOrganiserNode)
        {
            try
            {
                XmlNode birthTimeNode = LocateNodeByName(CDAConstants.BIRTHTIME, LocateSubject("child", pOrganiserNode));
                // int.Parse throws OverflowException above 2147483647, so a value of ten or more
                // digits beyond that limit, for example a 14-digit string, gives null through the
                // catch.
                return int.Parse(birthTimeNode.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Locates the observation by code and codeSystem under the given organizer, then its value
        /// node, and parses the value attribute as an integer in the fixed culture. "7" gives 7;
        /// "7.0" fails integer parsing and gives null.
        /// </summary>
        private int? GetSec1Org1ObsIntValue(XmlNode pOrganiserNode, string pObservationCode, string pObservationCodeSystem)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, pOrganiserNode));
                return int.Parse(valueNode.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same observation lookup as the integer variant, returning the value node's code
        /// attribute as text. A missing attribute gives null.
        /// </summary>
        private string GetSec1Org1ObsCodeValue(XmlNode pOrganiserNode, string pObservationCode, string pObservationCodeSystem)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, pOrganiserNode));
                return valueNode.Attributes[CDAConstants.CODE].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the text content when the value node's type attribute is "ST", and otherwise its
        /// value attribute. A node with no type attribute throws on the comparison and gives null.
        /// </summary>
        private string GetSec1Org1ObsStrgValue(XmlNode pOrganiserNode, string pObservationCode, string pObservationCodeSystem)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, pOrganiserNode));
                if (valueNode.Attributes["type"].Value.Equals("ST"))
                {
                    return valueNode.InnerText;
                }
                return valueNode.Attributes["value"].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the section by code and codeSystem and returns the InnerText of its first direct
        /// child named "text". If there is no such child, or the section lookup fails, the result
        /// is null.
        /// </summary>
        private string GetRemark(string pSectionCode, string pSectionCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode sectionNode = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                // Enumerating an XmlNode directly walks its child nodes, the same as ChildNodes.
                foreach (XmlNode n in sectionNode)
                {
                    if (n.Name.Equals("text"))
                    {
                        return n.InnerText;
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
        /// Returns the effectiveTime of the first encounter that has one, searching entry children
        /// of the section in document order. An entry with no such encounter is skipped and the
        /// search goes on to the next entry.
        /// </summary>
        private DateTime? GetSec1DetNextAppointmentDate(string pSectionCode, string pSectionCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode sectionNode = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                foreach (XmlNode n in sectionNode)
                {
                    if (n.Name.Equals("entry"))
                    {
                        foreach (XmlNode n1 in n.ChildNodes)
                        {
                            if (n1.Name.Equals("encounter"))
                            {
                                foreach (XmlNode n2 in n1.ChildNodes)
                                {
                                    if (n2.Name.Equals("effectiveTime"))
                                    {
                                        // The first effectiveTime found is returned even if
                                        // ToDateTime gives null; later encounters are not tried. A
                                        // missing value attribute throws and gives null.
                                        return CDAReaderHelper.ToDateTime(n2.Attributes["value"].Value);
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
        /// Formats the same first-encounter effectiveTime as a short time string. A time of day at
        /// midnight is taken to mean no time was recorded and gives null.
        /// </summary>
        private string GetSec1DetNextAppointmentTime(string pSectionCode, string pSectionCodeSystem, XmlDocument pCDA)
        {
            try
            {
                // Walks the same entry, encounter and effectiveTime path as
                // GetSec1DetNextAppointmentDate, so both methods read the same node. A change to
                // one walk needs the same change in the other to keep date and time paired.
                XmlNode sectionNode = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                foreach (XmlNode n in sectionNode)
                {
                    if (n.Name.Equals("entry"))
                    {
                        foreach (XmlNode n1 in n.ChildNodes)
                        {
                            if (n1.Name.Equals("encounter"))
                            {
                                foreach (XmlNode n2 in n1.ChildNodes)
                                {
                                    if (n2.Name.Equals("effectiveTime"))
                                    {
                                        // If ToDateTime returns null, reading .Value below throws
                                        // InvalidOperationException, which the catch turns into
                                        // null.
                                        DateTime? sec1DetNextAppointmentDate = CDAReaderHelper.ToDateTime(n2.Attributes["value"].Value);
                                        // ToShortTimeString follows the current culture; the
                                        // midnight check below uses the time of day itself, so it
                                        // does not depend on that formatting.
                                        string _nad = sec1DetNextAppointmentDate.Value.ToShortTimeString();
                                        if (sec1DetNextAppointmentDate.Value.TimeOfDay == TimeSpan.Zero)
                                            return null;
                                        return _nad;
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
        /// Uses LocateSec2Org1Obs (subsection, organizer, observation, each matched by a code pair)
        /// and parses the value node's value attribute with bool.Parse. Unparseable or missing
        /// values give null.
        /// </summary>
        private bool? GetSec1Sec2Org1ObsBoolValue(string pSubSectionCode, string pSubSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec2Org1Obs(pSubSectionCode, pSubSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return bool.Parse(valueNode.Attributes["value"].Value);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same observation path as the bool variant. A value node whose type is "ST" yields its
        /// text; any other type yields its value attribute. A missing type attribute gives null.
        /// </summary>
        private string GetSec1Sec2Org1ObsStrgValue(string pSubSectionCode, string pSubSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec2Org1Obs(pSubSectionCode, pSubSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                if (valueNode.Attributes["type"].Value.Equals("ST"))
                {
                    return valueNode.InnerText;
                }
                return valueNode.Attributes["value"].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Delegates with empty risk code and codeSystem. For observation codes other than
        /// "RCNRAB", GetSec2Org1ObsRiskCodeValue does not read those two arguments.
        /// </summary>
        private string GetSec2Org1ObsCodeValue(string pSubSectionCode, string pSubSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                return GetSec2Org1ObsRiskCodeValue(pSubSectionCode, pSubSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, string.Empty, string.Empty, pCDA);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Has two lookup modes, chosen by the observation code. The "RCNRAB" branch checks whether
        /// any matching observation in the organizer carries a value with the given risk code pair.
        /// Every other code simply returns the code attribute of the located observation's value
        /// node.
        /// </summary>
        private string GetSec2Org1ObsRiskCodeValue(string pSubSectionCode
            , string pSubSectionCodeSystem
            , string pOrganizerCode
            , string pOrganizerCodeSystem
            , string pObservationCode
            , string pObservationCodeSystem
            , string pRiskCode
            , string pRiskCodeSystem
            , XmlDocument pCDA)
        {
            try
            {
                // The literal is compared exactly with ==, so a code differing in case falls into
                // the else branch.
                if (pObservationCode == "RCNRAB")
                {
                    // The first matching observation is used only as an anchor. Two steps up from
                    // it, through its component element to the enclosing element, the loops below
                    // scan every component/observation sibling, so repeated observations with the
                    // same code are all examined.
                    XmlNode valueNode = LocateSec2Org1Obs(pSubSectionCode, pSubSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA).ParentNode.ParentNode;
                    foreach (XmlNode n in valueNode.ChildNodes)
                    {
                        if (n.Name.Equals(CDAConstants.COMPONENT))
                        {
                            foreach (XmlNode n1 in n.ChildNodes)
                            {
                                if (n1.Name.Equals("observation"))
                                {
                                    foreach (XmlNode n2 in n1.ChildNodes)
                                    {
                                        // A code element must match both pObservationCode and
                                        // pObservationCodeSystem. A code element missing either
                                        // attribute throws here and ends the whole search with
                                        // null, even if a later observation would have matched.
                                        if (n2.Name.Equals(CDAConstants.CODE) && n2.Attributes[CDAConstants.CODE].Value.Equals(pObservationCode) && n2.Attributes[CDAConstants.CODESYSTEM].Value.Equals(pObservationCodeSystem))
                                        {
                                            // Value elements are looked up among all children of
                                            // the matching observation, not only those after its
                                            // code element.
                                            foreach (XmlNode n3 in n1.ChildNodes)
                                            {
                                                if (n3.Name.Equals(CDAConstants.VALUE) && n3.Attributes[CDAConstants.CODE].Value.Equals(pRiskCode) && n3.Attributes[CDAConstants.CODESYSTEM].Value.Equals(pRiskCodeSystem))
                                                {
                                                    // Returns the risk code itself, which equals
                                                    // pRiskCode, so the result works as a presence test:
                                                    // pRiskCode if found, null otherwise.
                                                    return n3.Attributes[CDAConstants.CODE].Value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }else
                {
                    // Plain path: the code attribute of the first located observation's value
                    // node. The risk arguments play no part here.
                    XmlNode valueNode = LocateValue(LocateSec2Org1Obs(pSubSectionCode, pSubSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                    return valueNode.Attributes[CDAConstants.CODE].Value;
                }
                
            }
            catch
            {
                return null;
            }
            // Reached only when the "RCNRAB" scan finishes without a match.
            return null;
        }


        /// <summary>
        /// Starts from an encounter node rather than the document. It finds the entryRelationship
        /// organizer by code pair, then the observation by code pair, and returns the value
        /// attribute of its value node.
        /// </summary>
        private string GetSec1Sec2Org1ObsStringValue(XmlNode pEncounterNode, string pOrganiserCode, string pOrganiserCodeSystem, string pObservationCode, string pObservationCodeSystem)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, LocateEntryRelOrganizer(pOrganiserCode, pOrganiserCodeSystem, pEncounterNode)));
                return valueNode.Attributes["value"].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Goes one organizer level deeper than GetSec1Sec2Org1ObsStringValue. It passes from the
        /// entryRelationship organizer to a component organizer, then to the observation and its
        /// value node. Each step takes the previous step's result as its parent, so a failure at
        /// any level is caught and gives null.
        /// </summary>
        private string GetSec1Sec2Org1Org2ObsStringValue(XmlNode pEncounterNode, string pOrganiserCode, string pOrganiserCodeSystem, string pOrganiser2Code, string pOrganiser2CodeSystem, string pObservationCode, string pObservationCodeSystem)
        {
            try
            {
                XmlNode n1 = LocateEntryRelOrganizer(pOrganiserCode, pOrganiserCodeSystem, pEncounterNode);
                XmlNode n2 = LocateCompOrganizer(pOrganiser2Code, pOrganiser2CodeSystem, n1);
                XmlNode n3 = LocateObservation(pObservationCode, pObservationCodeSystem, n2);
                XmlNode n4 = LocateValue(n3);
                // Returns the code attribute of the value node, not its value attribute.
                return n4.Attributes["code"].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same subsection, organizer and observation path as the bool and string variants, parsing
        /// the value attribute as an integer in the fixed culture. Overflow or non-integer text
        /// gives null.
        /// </summary>
        private int? GetSec1Sec2Org1ObsIntValue(string pSubSectionCode, string pSubSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec2Org1Obs(pSubSectionCode, pSubSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return int.Parse(valueNode.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same path, parsing the value attribute as a decimal in the fixed culture. Text such as
        /// "3.25" is read with that culture's separators, not the machine's.
        /// </summary>
        private decimal? GetSec1Sec2Org1ObsRealValue(string pSubSectionCode, string pSubSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec2Org1Obs(pSubSectionCode, pSubSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return decimal.Parse(valueNode.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Searches only the component/observation children directly under the given organizer,
        /// matching the code element's code and codeSystem. The first match is read and its value
        /// attribute is parsed as a decimal.
        /// </summary>
        private decimal? GetObsRealValueFromOrganiser(string pObservationCode, string pObservationCodeSystem, XmlNode pOrganizerNode)
        {
            try
            {
                XmlNode valueNode = null;
                // Both the inner and the outer catch return null, so every failure inside the walk
                // ends with null.
                try
                {
                    foreach (XmlNode n in pOrganizerNode.ChildNodes)
                    {
                        if (n.Name.Equals("component"))
                        {
                            foreach (XmlNode n1 in n.ChildNodes)
                            {
                                if (n1.Name.Equals("observation"))
                                {
                                    XmlNode observationNode = n1;
                                    foreach (XmlNode n2 in observationNode.ChildNodes)
                                    {
                                        if (n2.Name.Equals("code"))
                                        {
                                            if (n2.Attributes["code"].Value.Equals(pObservationCode) && n2.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem))
                                            {
                                                // Once the code pair matches, the search stops. If
                                                // this observation has no usable value, the result
                                                // is null and later observations with the same code
                                                // are not tried.
                                                valueNode = LocateValue(observationNode);
                                                return decimal.Parse(valueNode.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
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
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves four levels: the subsection by code pair, its organizer through
        /// LocateSec2Organizer, a component organizer through LocateCompOrganizer, and then the
        /// first component/observation whose code element matches. It returns that observation
        /// node, or null when nothing matches or any step throws.
        /// </summary>
        private XmlNode LocateSec1Sec2Org1Org2Obs(string pSubSectionCode, string pSubSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pCompOrganizerCode, string pCompOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode subSectionNode = LocateSection(pSubSectionCode, pSubSectionCodeSystem, pCDA);
                XmlNode entryRelationOrg = LocateSec2Organizer(pOrganizerCode, pOrganizerCodeSystem, subSectionNode);
                XmlNode organizerNode = LocateCompOrganizer(pCompOrganizerCode, pCompOrganizerCodeSystem, entryRelationOrg);
                // If an earlier Locate step returns null, reading ChildNodes here throws, and the
                // catch returns null.
                foreach (XmlNode n in organizerNode.ChildNodes)
                {
                    if (n.Name.Equals("component"))
                    {
                        foreach (XmlNode n1 in n.ChildNodes)
                        {
                            if (n1.Name.Equals("observation"))
                            {
                                XmlNode observationNode = n1;
                                foreach (XmlNode n2 in observationNode.ChildNodes)
                                {
                                    if (n2.Name.Equals("code"))
                                    {
                                        if (n2.Attributes["code"].Value.Equals(pObservationCode) && n2.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem))
                                        {
                                            return observationNode;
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
        /// Reads the observation found by LocateSec1Sec2Org1Org2Obs and parses its value attribute
        /// as a decimal in the fixed culture. Whatever LocateValue does with a null observation,
        /// any exception raised here is caught and becomes null.
        /// </summary>
        private decimal? GetSec1Sec2Org1Org2ObsRealValue(string pSubSectionCode, string pSubSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pCompOrganizerCode, string pCompOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec1Sec2Org1Org2Obs(pSubSectionCode, pSubSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pCompOrganizerCode, pCompOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return decimal.Parse(valueNode.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Searches only entry/observation elements directly under the section, with no organizer
        /// level, and returns the first observation whose code element matches both code and
        /// codeSystem. The typed GetSec1Obs* getters below all build on this node.
        /// </summary>
        private XmlNode LocateSec1Obs(string pSectionCode, string pSectionCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode sectionNode = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                foreach (XmlNode n in sectionNode.ChildNodes)
                {
                    if (n.Name.Equals("entry"))
                    {
                        foreach (XmlNode n1 in n.ChildNodes)
                        {
                            if (n1.Name.Equals("observation"))
                            {
                                XmlNode observationNode = n1;
                                foreach (XmlNode n2 in observationNode.ChildNodes)
                                {
                                    if (n2.Name.Equals("code"))
                                    {
                                        // A code element lacking either attribute throws here,
                                        // which ends the search with null instead of moving on to
                                        // the next entry.
                                        if (n2.Attributes["code"].Value.Equals(pObservationCode) && n2.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem))
                                        {
                                            return observationNode;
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
        /// Document-level overload of GetSec1ObsBoolValue. It finds the observation through
        /// LocateSec1Obs and applies the same bool.Parse rules: only "true" or "false", any case.
        /// </summary>
        private bool? GetSec1ObsBoolValue(string pSectionCode, string pSectionCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec1Obs(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return bool.Parse(valueNode.Attributes["value"].Value);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the value node's value attribute as given, with no check of its type. Compare
        /// GetSec1ObsStringValue, which returns the element's text content instead.
        /// </summary>
        private string GetSec1ObsStrgValue(string pSectionCode, string pSectionCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec1Obs(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return valueNode.Attributes["value"].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns InnerText of the value node, so a value held only in an attribute gives an empty
        /// string here, not null.
        /// </summary>
        private string GetSec1ObsStringValue(string pSectionCode, string pSectionCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec1Obs(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return valueNode.InnerText;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the code attribute of the section-level observation's value node. A missing
        /// attribute or observation gives null.
        /// </summary>
        private string GetSec1ObsCodeValue(string pSectionCode, string pSectionCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec1Obs(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return valueNode.Attributes["code"].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Parses the section-level observation's value attribute as an integer in the fixed
        /// culture. "42" gives 42; "42.5", overflow or a missing attribute gives null.
        /// </summary>
        private int? GetSec1ObsIntValue(string pSectionCode, string pSectionCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec1Obs(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return int.Parse(valueNode.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Like LocateSec1Obs, but it first finds an organizer in the section through
        /// LocateOrganizer and searches that organizer's component/observation children. It returns
        /// the first observation whose code pair matches.
        /// </summary>
        private XmlNode LocateSec1Org1Obs(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode sectionNode = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                XmlNode organizerNode = LocateOrganizer(pOrganizerCode, pOrganizerCodeSystem, sectionNode);
                foreach (XmlNode n in organizerNode.ChildNodes)
                {
                    if (n.Name.Equals("component"))
                    {
                        foreach (XmlNode n1 in n.ChildNodes)
                        {
                            if (n1.Name.Equals("observation"))
                            {
                                foreach (XmlNode n2 in n1.ChildNodes)
                                {
                                    if (n2.Name.Equals("code"))
                                    {
                                        if (n2.Attributes["code"].Value.Equals(pObservationCode) && n2.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem))
                                        {
                                            return n1;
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
        /// Finds the section and its organizer by code pairs, then returns the code attribute of
        /// the first code element of the first procedure under an entryRelationship. No procedure
        /// code is matched; the first one found wins.
        /// </summary>
        private string GetSec1Org1ProcedureCodeValue(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode sectionNode = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                XmlNode organizerNode = LocateOrganizer(pOrganizerCode, pOrganizerCodeSystem, sectionNode);
                foreach (XmlNode n in organizerNode.ChildNodes)
                {
                    if (n.Name.Equals("entryRelationship"))
                    {
                        foreach (XmlNode n1 in n.ChildNodes)
                        {
                            if (n1.Name.Equals("procedure"))
                            {
                                foreach (XmlNode n2 in n1.ChildNodes)
                                {
                                    if (n2.Name.Equals("code"))
                                    {
                                        // A code element without a code attribute throws here, and
                                        // the catch gives null.
                                        return n2.Attributes["code"].Value;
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
        /// Same entryRelationship, procedure and code walk as GetSec1Org1ProcedureCodeValue, but it
        /// starts from an organizer node the caller has already located.
        /// </summary>
        private string GetProcedureValue(XmlNode organizerNode)
        {
            try {
                foreach (XmlNode n in organizerNode.ChildNodes)
                {
                    if (n.Name.Equals("entryRelationship"))
                    {
                        foreach (XmlNode n1 in n.ChildNodes)
                        {
                            if (n1.Name.Equals("procedure"))
                            {
                                foreach (XmlNode n2 in n1.ChildNodes)
                                {
                                    if (n2.Name.Equals("code"))
                                    {
                                        return n2.Attributes["code"].Value;
                                    }
                                }
                            }
                        }
                    }
                }
                return null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Searches entry/observation elements directly under the section, with no organizer level.
        /// It returns an observation only if its code pair matches and it also has a value child
        /// whose code equals pObservationValueCode. An observation with the right code but another
        /// value code is passed over, and the search continues.
        /// </summary>
        private XmlNode FindSec1Org1ObsValueCode(string pObservationValueCode, string pSectionCode, string pSectionCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode sectionNode = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                foreach (XmlNode n in sectionNode.ChildNodes)
                {
                    if (n.Name.Equals("entry"))
                    {
                        foreach (XmlNode n1 in n.ChildNodes)
                        {
                            if (n1.Name.Equals("observation"))
                            {
                                foreach (XmlNode n2 in n1.ChildNodes)
                                {
                                    if (n2.Name.Equals("code"))
                                    {
                                        if (n2.Attributes["code"].Value.Equals(pObservationCode) && n2.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem))
                                        {
                                            // Value children are searched among all of the
                                            // observation's children. The first one whose code
                                            // equals pObservationValueCode decides the match.
                                            foreach (XmlNode vn in n1.ChildNodes)
                                            {
                                                // The && stops before reading the code attribute of
                                                // non-value children. A value child without a code
                                                // attribute, or a null pObservationValueCode, throws
                                                // and ends the search with null.
                                                if (CDAConstants.VALUE == vn.Name && pObservationValueCode.Equals(vn.Attributes["code"].Value))
                                                {
                                                    return n1;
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
        /// Finds the observation through the section and organizer path of LocateSec1Org1Obs and
        /// parses its value attribute with bool.Parse. Anything other than "true" or "false", in
        /// any case, gives null.
        /// </summary>
        private bool? GetSec1Org1ObsBoolValue(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec1Org1Obs(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return bool.Parse(valueNode.Attributes["value"].Value);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A value node of type "ST" yields its text content; any other type yields its
        /// CDAConstants.VALUE attribute. A value node with no type attribute gives null.
        /// </summary>
        private string GetSec1Org1ObsStrgValue(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec1Org1Obs(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                if (valueNode.Attributes["type"].Value.Equals("ST"))
                {
                    return valueNode.InnerText;
                }
                return valueNode.Attributes[CDAConstants.VALUE].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the code attribute of the value node of the observation found through the
        /// section and organizer. A missing attribute or a failed lookup gives null.
        /// </summary>
        private string GetSec1Org1ObsCodeValue(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec1Org1Obs(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return valueNode.Attributes[CDAConstants.CODE].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Parses the value attribute as a decimal in the fixed culture, by way of the section,
        /// organizer and observation path. "0.5" gives 0.5; exponent notation such as "5E-1" is not
        /// accepted by the default style and gives null.
        /// </summary>
        private decimal? GetSec1Org1ObsRealValue(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode valueNode = LocateValue(LocateSec1Org1Obs(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return decimal.Parse(valueNode.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            }
            catch
            {
                return null;
            }
        }
    }
}
