/*
 * Reads values out of a CDA XmlDocument by walking from a coded section to an organizer and then
 * to a nested organizer, a related subject or an observation, matching each level by its code and
 * codeSystem attributes. The Locate methods return nodes, and the Get methods pass those nodes to
 * LocateNodeByName and to value helpers defined elsewhere in this partial class. Every method
 * catches all exceptions and returns null. A missing element, a missing attribute or an
 * unparseable value therefore all look the same to callers. CleanUpXmlString is a separate filter
 * that reduces text to a restricted character set.
 */
#region Usings

using System;
using System.Xml;

#endregion

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    public partial class MutterpassReader
    {
        private Dorrezo.Common.Data.DbContext _Context = new Dorrezo.Common.Data.DbContext();

        #region Section 1, Organizer 1, Observation

        /// <summary>
        /// Returns the inner text of the child named pContext under the matching section, organizer
        /// and observation. "text" is the only context that yields a value.
        /// </summary>
        private string GetSec1Org1ObsDetStrgValue(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, string pContext, XmlDocument pCDA)
        {
            try
            {
                // The node is located before the switch, so an unsupported context still pays for
                // the lookup and any lookup failure is caught below as null.
                XmlNode node = LocateNodeByName(pContext, LocateSec1Org1Obs(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                switch (pContext)
                {
                    case "text":
                    {
                        try
                        {
                            // A failure inside GetText gives null here, the same result as a
                            // failed lookup.
                            return GetText(node);
                        }
                        catch
                        {
                            return null;
                        }
                    }
                    default:
                        return null;
                }
            }
            catch
            {
                return null;
            }
        }

        #endregion
        #region Section 1, Organizer 1, Detail

        /// <summary>
        /// For the detail code "child", in any casing, this finds the subject element nested in the
        /// organizer's relatedSubject. Any other detail code returns the organizer itself, so
        /// callers read the detail directly from it.
        /// </summary>
        private XmlNode LocateSec1Org1Det(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pDetailContextCode, XmlDocument pCDA)
        {
            try
            {
                XmlNode section = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                XmlNode organizer = LocateOrganizer(pOrganizerCode, pOrganizerCodeSystem, section);
                // A null detail code throws on ToLower and ends up as null from the outer catch.
                switch (pDetailContextCode.ToLower())
                {
                    case "child":
                        {
                            try
                            {
                                // The walk is organizer > subject > relatedSubject > code. Element
                                // names are compared case-sensitively against XmlNode.Name, which
                                // includes any namespace prefix.
                                foreach (XmlNode childNode in organizer.ChildNodes)
                                {
                                    if (childNode.Name.Equals("subject"))
                                    {
                                        foreach (XmlNode subNode in childNode.ChildNodes)
                                        {
                                            if (subNode.Name.Equals("relatedSubject"))
                                            {
                                                XmlNode relatedSubject = subNode;
                                                foreach (XmlNode rsNode in relatedSubject.ChildNodes)
                                                {
                                                    if (rsNode.Name.Equals("code"))
                                                    {
                                                        // The code attribute is compared with the
                                                        // upper-cased input. Passing "child" or "Child"
                                                        // matches code="CHILD". A code element without a
                                                        // code attribute throws, and the inner catch returns
                                                        // null.
                                                        if (rsNode.Attributes["code"].Value.Equals(pDetailContextCode.ToUpper()))
                                                        {
                                                            // The first subject child of the matched
                                                            // relatedSubject is returned, searching from its
                                                            // first child rather than from the code element.
                                                            foreach (XmlNode helpNode in relatedSubject.ChildNodes)
                                                            {
                                                                if (helpNode.Name.Equals("subject"))
                                                                {
                                                                    return helpNode;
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
                            // Reached only when no matching relatedSubject with a subject child
                            // exists, which leads to the null below.
                            break;
                        }
                    default:
                        {
                            return organizer;                        
                        }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        private string GetSec1Org1DetStrgValue(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pDetailContextCode, string pDetailContent, XmlDocument pCDA)
        {
            try
            {
                // pDetailContent names the element to fetch and also picks the extractor. "id"
                // reads the id extension, and "effectiveTime" reads its value attribute through
                // GetValue.
                XmlNode node = LocateNodeByName(pDetailContent, LocateSec1Org1Det(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pDetailContextCode, pCDA));
                // Switches on the detail content, so only the contents "id" and "effectiveTime"
                // ever produce a value; any other content yields null.
                switch (pDetailContent)
                {
                    case "id":
                        return GetIdExtension(node);
                    case "effectiveTime":
                        return GetValue(node);
                    default:
                        return null;

                }
            }
            catch
            {
                return null;
            }
        }

        #endregion
        #region Section 1, Observation, Detail

        /// <summary>
        /// Returns the effectiveTime value of an observation that is located directly under the
        /// section, without an organizer. Any failure returns null.
        /// </summary>
        private string GetSec1ObsDetDateValue(string pSectionCode, string pSectionCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode node = LocateNodeByName("effectiveTime", LocateSec1Obs(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                return GetValue(node);
            }
            catch
            {
                return null;
            }
        }

        #endregion
        #region Section 1, Organizer 1, Organizer 2, Observation

        /// <summary>
        /// Finds the first observation, in document order, inside a component of the nested
        /// organizer whose code element matches both pObservationCode and pObservationCodeSystem.
        /// </summary>
        private XmlNode LocateSec1Org1Org2Obs(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pCompOrganizerCode, string pCompOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                XmlNode section = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                XmlNode organizer = LocateOrganizer(pOrganizerCode, pOrganizerCodeSystem, section);
                XmlNode compOrganizer = LocateCompOrganizer(pCompOrganizerCode, pCompOrganizerCodeSystem, organizer);
                foreach (XmlNode childNode in compOrganizer.ChildNodes)
                {
                    if (childNode.Name.Equals("component"))
                    {

                        foreach (XmlNode subNode in childNode.ChildNodes)
                        {
                            if (subNode.Name.Equals("observation"))
                            {
                                XmlNode observation = subNode;
                                foreach (XmlNode oNode in observation.ChildNodes)
                                {
                                    if (oNode.Name.Equals("code"))
                                    {
                                        // Because of &&, codeSystem is read only after code
                                        // matches. A code element lacking either attribute throws,
                                        // and the search ends in null through the catch.
                                        if (oNode.Attributes["code"].Value.Equals(pObservationCode) && oNode.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem))
                                        {
                                            return observation;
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
            // Reached when every component has been scanned without a matching observation.
            return null;
        }

        /// <summary>
        /// Returns the observation's value attribute as a decimal, or null when the observation,
        /// the value node or the attribute is missing or does not parse.
        /// </summary>
        private decimal? GetSec1Org1Org2ObsRealValue(string pSectionCode, string pSectionCodeSystem, string pOrganizerCode, string pOrganizerCodeSystem, string pCompOrganizerCode, string pCompOrganizerCodeSystem, string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            try
            {
                var valueNode = LocateValue(LocateSec1Org1Org2Obs(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pCompOrganizerCode, pCompOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                // Parsing with the fixed culture keeps the decimal-separator rules independent of
                // the thread's current culture. Text that is malformed or exceeds decimal's range
                // throws and becomes null.
                return decimal.Parse(valueNode.Attributes["value"].Value, Dal.MutterKindPaket.CDAConstants.FIXED_CULTURE);
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region Clean up Xml Strings

        /// <summary>
        /// Keeps only ASCII letters, ASCII digits, '-' and '_', and drops every other character.
        /// For example, "12.03 kg/ä" becomes "1203kg".
        /// </summary>
        private string CleanUpXmlString(string pText)
        {
            string theResult = string.Empty;

            if (pText != null)
            {
                for (int loop = 0; loop < pText.Length; loop++)
                {
                    if ((pText[loop] >= 'a' && pText[loop] <= 'z') ||
                        (pText[loop] >= 'A' && pText[loop] <= 'Z') ||
                        (pText[loop] >= '0' && pText[loop] <= '9') ||
                        pText[loop] == '-' ||
                        pText[loop] == '_')
                    {
                        theResult += pText[loop].ToString();
                    }
                }
                return theResult;
            }
            // Null input gives an empty string rather than null.
            return string.Empty;
        }

        #endregion
    }
}
