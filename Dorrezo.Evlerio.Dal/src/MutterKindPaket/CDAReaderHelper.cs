using System;
using System.Globalization;
using System.Xml;

namespace Dorrezo.Evlerio.Dal.MutterKindPaket
{
    /// <summary>
    /// Static helpers that walk a CDA document by code and codeSystem pairs. Every Locate method
    /// returns null rather than throwing when nothing is found or the input node is null, which
    /// lets calls be nested: a null from an inner lookup makes the outer lookup fail and return
    /// null as well.
    /// </summary>
    internal static class CDAReaderHelper
    {
        #region CDA Value Locating Nodes

        /// <summary>
        /// Untergeordente Value Node eines Observation Knoten
        /// </summary>
        /// <param name="pObservation">Verweis auf die Observation-Node</param>
        /// <returns>Verweis auf die value-node bzw. NULL</returns>
        private static XmlNode LocateValue(XmlNode pObservation)
        {
            // A null pObservation throws on ChildNodes; the catch turns that into null so nested
            // calls can pass a failed lookup straight in.
            try
            {
                // Only direct children are checked, and the first element named "value" is
                // returned; further value elements are ignored.
                foreach (XmlNode zXmlNode in pObservation.ChildNodes)
                {
                    if (zXmlNode.Name.Equals("value"))
                    {
                        return zXmlNode;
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
        /// Locates a section in the XML document based on the section codes
        /// </summary>
        /// <param name="pSection">LOINC code of the section</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>XML section node</returns>
        private static XmlNode LocateSection(string pSection,
                                                   string pSectionCodeSystem,
                                                   XmlDocument pCDA)
        {
            try
            {
                // GetElementsByTagName walks the whole document in document order, nested sections
                // included, so the first section with a matching code wins even if it sits inside
                // another section.
                XmlNodeList zCDASections = pCDA.GetElementsByTagName("section");

                // For every section within the XML document check if it contains a matching section code
                foreach (XmlNode zSection in zCDASections)
                {
                    foreach (XmlNode zXmlNode in zSection.ChildNodes)
                    {
                        if (zXmlNode.Name.Equals("code"))
                        {
                            // Fix for taking translation section code and also code section code
                            if (zXmlNode.Attributes["code"] != null)
                            {
                                // Both code and codeSystem must match exactly (ordinal,
                                // case-sensitive); a missing codeSystem attribute throws and the
                                // catch ends the search with null.
                                if (zXmlNode.Attributes["code"].Value.Equals(pSection) && zXmlNode.Attributes["codeSystem"].Value.Equals(pSectionCodeSystem))
                                {
                                    return zSection;
                                }
                            }
                            else
                            {
                                foreach (XmlNode zCodeXmlNode in zXmlNode.ChildNodes)
                                {
                                    if (zCodeXmlNode.Name.Equals("translation"))
                                    {
                                        if (zCodeXmlNode.Attributes["code"].Value.Equals(pSection) && zCodeXmlNode.Attributes["codeSystem"].Value.Equals(pSectionCodeSystem))
                                        {
                                            return zSection;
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
        /// Locates an organizer within the passed section node and finds also XML organizer nodes located within an <entry> node.
        /// </summary>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pSectionNode">Node of the xml document</param>
        /// <returns>XML organizer node</returns>
        private static XmlNode LocateOrganizer(string pOrganizerCode,
                                              string pOrganizerCodeSystem,
                                              XmlNode pSectionNode)
        {
            // This three-argument overload behaves like the four-argument one with "entry": it
            // only finds organizers that are direct children of an entry directly under
            // pSectionNode, and returns the first one whose code matches.
            try
            {
                // For every entry node check if it contains an organizer node
                foreach (XmlNode zEntryXmlNode in pSectionNode.ChildNodes)
                {
                    if (zEntryXmlNode.Name.Equals("entry"))
                    {
                        // For every organizer node check if it's code contains a matching organizer code
                        foreach (XmlNode zOrganizerNode in zEntryXmlNode.ChildNodes)
                        {
                            if (zOrganizerNode.Name.Equals("organizer"))
                            {
                                XmlNode zXmlOrganizerNode = zOrganizerNode;

                                foreach (XmlNode zXmlNode in zXmlOrganizerNode.ChildNodes)
                                {
                                    if (zXmlNode.Name.Equals("code"))
                                    {
                                        // Both attributes must be present on the organizer's code
                                        // element; a missing one throws and the search ends with
                                        // null.
                                        if (zXmlNode.Attributes["code"].Value.Equals(pOrganizerCode) && zXmlNode.Attributes["codeSystem"].Value.Equals(pOrganizerCodeSystem))
                                        {
                                            return zXmlOrganizerNode;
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
        /// Locates an organizer only within an <entry> node of the xml document.
        /// </summary>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pSectionNode">Node of the xml document</param>
        /// <returns>XML organizer node</returns>
        private static XmlNode LocateEntryOrganizer(string pOrganizerCode,
                                              string pOrganizerCodeSystem,
                                              XmlNode pSectionNode
                                              )
        {
            try
            {
                // Same search as the three-argument LocateOrganizer; kept as a separate name for
                // the entry case.
                return LocateOrganizer(pOrganizerCode, pOrganizerCodeSystem, pSectionNode, "entry");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Locates an organizer only within a <component> node of the xml document.
        /// </summary>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pSectionNode">Node of the xml document</param>
        /// <returns>XML organizer node</returns>
        private static XmlNode LocateCompOrganizer(string pOrganizerCode,
                                              string pOrganizerCodeSystem,
                                              XmlNode pSectionNode
                                              )
        {
            try
            {
                // Used for the inner organizer of a nested lookup, where the organizer sits inside
                // a component rather than an entry.
                return LocateOrganizer(pOrganizerCode, pOrganizerCodeSystem, pSectionNode, "component");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Locates an Organizer node in an xml document.
        /// </summary>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pSectionNode">Node of the xml document</param>
        /// <param name="pOrganizerType">The type of the organizer so it can find either a 'component' or an 'entry' organizer</param>
        /// <returns>XML organizer node</returns>
        private static XmlNode LocateOrganizer(string pOrganizerCode,
                                               string pOrganizerCodeSystem,
                                               XmlNode pSectionNode,
                                               string pOrganizerType)
        {
            try
            {
                foreach (XmlNode zOrganizerXmlNode in pSectionNode.ChildNodes)
                {
                    // pOrganizerType is compared against the element name exactly, so "entry" and
                    // "component" select different wrapper elements and nothing else.
                    if (zOrganizerXmlNode.Name.Equals(pOrganizerType))
                    {
                        // For every observation node check if it contains the observation with the matching observation code
                        foreach (XmlNode zOrganizerNode in zOrganizerXmlNode.ChildNodes)
                        {
                            if (zOrganizerNode.Name.Equals("organizer"))
                            {
                                XmlNode zXmlOrganizerNode = zOrganizerNode;

                                foreach (XmlNode zXmlNode in zXmlOrganizerNode.ChildNodes)
                                {
                                    if (zXmlNode.Name.Equals("code"))
                                    {
                                        if (zXmlNode.Attributes["code"].Value.Equals(pOrganizerCode) && zXmlNode.Attributes["codeSystem"].Value.Equals(pOrganizerCodeSystem))
                                        {
                                            return zXmlOrganizerNode;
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
        /// Locates the XML node of the xml organizer node within a <component> node.
        /// </summary>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerNode">Node of the xml document</param>
        /// <returns>XML observation node</returns>
        private static XmlNode LocateCompObservation(string pObservationCode,
                                                     string pObservationCodeSystem,
                                                     XmlNode pOrganizerNode)
        {
            try
            {
                // Component observations are always looked up at occurrence 1, the first matching
                // one.
                return LocateObservation(pObservationCode, pObservationCodeSystem, pOrganizerNode, "component", 1);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Locates the XML node of the xml organizer node within a <entry> node.
        /// </summary>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pOccurrence">Number of the occurrence of a possible next observation</param>
        /// <param name="pOrganizerNode">Node of the xml document</param>
        /// <returns>XML observation node</returns>
        private static XmlNode LocateEntryObservation(string pObservationCode,
                                                      string pObservationCodeSystem,
                                                      short pOccurrence,
                                                      XmlNode pOrganizerNode)
        {
            try
            {
                // pOccurrence is forwarded unchanged, so the same 1-based counting and the limit
                // of seven matches apply.
                return LocateObservation(pObservationCode, pObservationCodeSystem, pOrganizerNode, "entry", pOccurrence);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Locates an observation node in an xml document.
        /// </summary>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerNode">Node of the xml document</param>
        /// <param name="pObsType">Type of the observation to locate (entry or component)</param>
        /// /// <param name="pOccurrence">Number of the occurrence of a possible next observation</param>
        /// <returns>XML observation node</returns>
        private static XmlNode LocateObservation(string pObservationCode,
                                              string pObservationCodeSystem,
                                              XmlNode pOrganizerNode,
                                              string pObsType,
                                              short pOccurrence)
        {
            // Occurrences are 1-based; a pOccurrence of 0 or below never equals i and so always
            // ends in null.
            short i = 1;
            try
            {
                foreach (XmlNode zObservationXmlNode in pOrganizerNode.ChildNodes)
                {
                    // pObsType picks the wrapper element name ("component", "entry" or
                    // "entryRelationship"); only observations directly inside such a wrapper,
                    // which is itself a direct child of pOrganizerNode, are considered.
                    if (zObservationXmlNode.Name.Equals(pObsType))
                    {
                        // For every observation node check if it contains the observation with the matching observation code
                        foreach (XmlNode zEntryNode in zObservationXmlNode.ChildNodes)
                        {
                            if (zEntryNode.Name.Equals("observation"))
                            {
                                foreach (XmlNode zXmlNode in zEntryNode.ChildNodes)
                                {
                                    if (zXmlNode.Name.Equals("code"))
                                    {
                                        // A matching code element without a code or codeSystem
                                        // attribute throws here, and the catch below turns that
                                        // into null for the whole search, so later observations
                                        // are not looked at.
                                        if (zXmlNode.Attributes["code"].Value.Equals(pObservationCode) && zXmlNode.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem))
                                        {
                                            // The counter i only advances on observations whose
                                            // code and codeSystem both match, so pOccurrence
                                            // counts matching observations, not all children.
                                            // Example: with pOccurrence 3, the first two matches
                                            // bump i to 3 and the third match is returned.
                                            if (pOccurrence == i)
                                            {
                                                return zEntryNode;
                                            }
                                            else if (i == 7)
                                            {
                                                return null;
                                            }
                                            else
                                            {
                                                i++;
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
        /// Locates the subject of an xml document.
        /// </summary>
        /// <param name="pSubjectNode">There a Subject is expected</param>
        /// <returns>The Subject</returns>
        private static XmlNode LocateSubject(XmlNode pSubjectNode)
        {
            try
            {
                // Expected shape: subject / relatedSubject / subject. The inner subject element is
                // returned, not the outer one; the first match at each level is taken.
                foreach (XmlNode zSubjectisNode in pSubjectNode.ChildNodes)
                {
                    if (zSubjectisNode.Name.Equals("subject"))
                    {
                        foreach (XmlNode zRelatedSubjectNode in zSubjectisNode.ChildNodes)
                        {
                            if (zRelatedSubjectNode.Name.Equals("relatedSubject"))
                            {
                                foreach (XmlNode zszSubjectNode in zRelatedSubjectNode.ChildNodes)
                                {
                                    if (zszSubjectNode.Name.Equals("subject"))
                                    {
                                        return zszSubjectNode;
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached when the shape is incomplete at any level; callers then fail on the null
                // and return null from their own catch.
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Locates a name which is a child of the name node or is itself the name node.
        /// </summary>
        /// <param name="pNameNode">There a name node is expected</param>
        /// <param name="pName">Local name of the node to locate</param>
        /// <returns>XML name node</returns>
        private static XmlNode LocateName(XmlNode pNameNode, string pName)
        {
            try
            {
                // Direct children are checked before the node itself, so a child with the
                // requested name takes precedence over a node that already carries that name.
                foreach (XmlNode zNameNode in pNameNode.ChildNodes)
                {
                    if (zNameNode.Name.Equals(pName))
                    {
                        return zNameNode;
                    }
                }
                // Allows a caller to pass a node that is already the wanted element, for example a
                // value node, and still get it back.
                if (pNameNode.Name.Equals(pName))
                {
                    return pNameNode;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Locates an encounter node.
        /// </summary>
        /// <param name="pEncounterNode">The node to check the children for the encounter node</param>
        /// <returns>The encounter node</returns>
        private static XmlNode LocateEncounter(XmlNode pEncounterNode)
        {
            try
            {
                // Returns the first encounter directly inside the first entry that contains one;
                // entries without an encounter are skipped.
                foreach (XmlNode zEntryNode in pEncounterNode.ChildNodes)
                {
                    if (zEntryNode.Name.Equals("entry"))
                    {
                        foreach (XmlNode zEncounterNode in zEntryNode.ChildNodes)
                        {
                            if (zEncounterNode.Name.Equals("encounter"))
                            {
                                return zEncounterNode;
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
        /// Locates the qualifier node which is inside the first value node of the observation node.
        /// </summary>
        /// <param name="pObservation">The node in which this function searches for the qualifier node</param>
        /// <returns>The qualifier node</returns>
        private static XmlNode LocateQualifier(XmlNode pObservation)
        {
            try
            {
                foreach (XmlNode zXmlNode in pObservation.ChildNodes)
                {
                    // The qualifier is searched under both code and value children, in document
                    // order, and the first qualifier found is returned. Example: a qualifier under
                    // code is returned before one under value if code comes first.
                    if ((zXmlNode.Name.Equals("code")) || (zXmlNode.Name.Equals("value")))
                    {
                        foreach (XmlNode zXmlQualifierNode in zXmlNode.ChildNodes)
                        {
                            if (zXmlQualifierNode.Name.Equals("qualifier"))
                            {
                                return zXmlQualifierNode;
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
        /// Locates an observation node in an xml document which has a observation AND a value tag witch the right values as attributes.
        /// </summary>
        /// <param name="pOrganizerNode">Node of the xml document</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pRiskCode">Attribute code of the value tag</param>
        /// <param name="pRiskCodeSystem">Attribute codeSystem of the valu tag</param>
        /// <param name="pObsType">Type of the observation to locate (entry or component)</param>
        /// <returns>XML observation node</returns>
        private static XmlNode LocateObservationByRiskNumber(XmlNode pOrganizerNode,
                                                             string pObservationCode,
                                                             string pObservationCodeSystem,
                                                             string pRiskCode,
                                                             string pRiskCodeSystem,
                                                             string pObsType)
        {
            try
            {
                // Finds an observation by two criteria: its code must match pObservationCode and
                // one of its value children must carry the code pair pRiskCode and
                // pRiskCodeSystem. This picks one observation among several that share the same
                // observation code.
                foreach (XmlNode zObservationXmlNode in pOrganizerNode.ChildNodes)
                {
                    if (zObservationXmlNode.Name.Equals(pObsType))
                    {
                        // For every observation node check if it contains the observation with the matching observation code and the value with the right code
                        foreach (XmlNode zEntryNode in zObservationXmlNode.ChildNodes)
                        {
                            if (zEntryNode.Name.Equals("observation"))
                            {
                                foreach (XmlNode zXmlNode in zEntryNode.ChildNodes)
                                {
                                    // The name test comes first in the condition, so attributes
                                    // are only read from code elements; a code element without
                                    // both attributes throws and ends the search with null.
                                    if (zXmlNode.Name.Equals("code") && zXmlNode.Attributes["code"].Value.Equals(pObservationCode) && zXmlNode.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem))
                                    {
                                        // All children of the observation are rescanned for value
                                        // elements, so the value may come before or after the code
                                        // element.
                                        foreach (XmlNode zXmlValueNode in zEntryNode.ChildNodes)
                                        {
                                            // Any value element without a code or codeSystem
                                            // attribute throws here and ends the search with null,
                                            // even if a later value would match.
                                            if (zXmlValueNode.Name.Equals("value") && zXmlValueNode.Attributes["code"].Value.Equals(pRiskCode) && zXmlValueNode.Attributes["codeSystem"].Value.Equals(pRiskCodeSystem))
                                            {
                                                return zEntryNode;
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
        /// Locates an observation from section, organizer, again organizer and again observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the first organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pCompOrganizerCode">LOINC code of the second (component) organizer to locate</param>
        /// <param name="pCompOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pCDA"></param>
        /// <returns>XML observation node</returns>
        private static XmlNode LocateSec1Org1Org2Obs1(string pSectionCode,
                                                      string pSectionCodeSystem,
                                                      string pOrganizerCode,
                                                      string pOrganizerCodeSystem,
                                                      string pCompOrganizerCode,
                                                      string pCompOrganizerCodeSystem,
                                                      string pObservationCode,
                                                      string pObservationCodeSystem,
                                                      XmlDocument pCDA)
        {
            try
            {
                // The chain runs from the inside out: section, then organizer inside an entry,
                // then organizer inside a component, then observation inside a component. A null
                // at any step makes every later step return null.
                return LocateCompObservation(pObservationCode, pObservationCodeSystem, LocateCompOrganizer(pCompOrganizerCode, pCompOrganizerCodeSystem, LocateEntryOrganizer(pOrganizerCode, pOrganizerCodeSystem, LocateSection(pSectionCode, pSectionCodeSystem, pCDA))));
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Locates an observation from section, organizer within entry and observation
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pCDA"></param>
        /// <returns>XML observation node</returns>
        private static XmlNode LocateSec1Org1Obs1(string pSectionCode,
                                                  string pSectionCodeSystem,
                                                  string pOrganizerCode,
                                                  string pOrganizerCodeSystem,
                                                  string pObservationCode,
                                                  string pObservationCodeSystem,
                                                  XmlDocument pCDA)
        {
            try
            {
                // Forwards with occurrence 1, the first matching observation.
                return LocateSec1Org1Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, 1, pCDA);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Locates an observation from section, organizer within entry and observation
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pCDA"></param>
        /// <param name="pOccurrence">Number of the occurrence of a possible next observation</param>
        /// <returns>XML observation node</returns>
        private static XmlNode LocateSec1Org1Obs1(string pSectionCode,
                                                  string pSectionCodeSystem,
                                                  string pOrganizerCode,
                                                  string pOrganizerCodeSystem,
                                                  string pObservationCode,
                                                  string pObservationCodeSystem,
                                                  short pOccurrence,
                                                  XmlDocument pCDA)
        {
            try
            {
                // The outer organizer is taken from an entry of the section; the observation is
                // then taken from a component of that organizer.
                XmlNode zOrganizer = LocateOrganizer(pOrganizerCode, pOrganizerCodeSystem, LocateSection(pSectionCode, pSectionCodeSystem, pCDA));
                return LocateObservation(pObservationCode, pObservationCodeSystem, zOrganizer, "component", pOccurrence);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Locates an observation from section and observation
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pCDA">CDA Document</param>
        /// <returns>XML observation node</returns>
        private static XmlNode LocateSec1Obs1(string pSectionCode,
                                              string pSectionCodeSystem,
                                              string pObservationCode,
                                              string pObservationCodeSystem,
                                              XmlDocument pCDA)
        {
            try
            {
                // The observation is looked up directly inside an entry of the section, with no
                // organizer in between, and always the first match.
                return LocateEntryObservation(pObservationCode, pObservationCodeSystem, 1, LocateSection(pSectionCode, pSectionCodeSystem, pCDA));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Locates an observation from section and observation
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pOccurrence">Number of the occurrence of a possible next observation</param>
        /// <param name="pCDA">CDA Document</param>
        /// <returns>XML observation node</returns>
        private static XmlNode LocateSec1Obs1(string pSectionCode,
                                              string pSectionCodeSystem,
                                              string pObservationCode,
                                              string pObservationCodeSystem,
                                              short pOccurrence,
                                              XmlDocument pCDA)
        {
            try
            {
                // Same as the five-argument overload but takes the given occurrence, with the
                // 1-based counting and the limit of seven matches in LocateObservation.
                return LocateEntryObservation(pObservationCode, pObservationCodeSystem,pOccurrence, LocateSection(pSectionCode, pSectionCodeSystem, pCDA));
            }
            catch
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Calculates a date from a string
        /// 8 - YYYYMMDD
        /// 10 - YYYYMMDDHH
        /// 12 - YYYYMMDDHHMM
        /// 14 - YYYYMMDDHHMMSS
        /// </summary>
        /// <param name="pDate">Date in format: YYYY MM DD HH MM SS</param>
        /// <returns>Calculated date from the string including the time part - or NULL</returns>
        internal static DateTime? ToDateTime(this string pDate)
        {
            try
            {
                // The format is chosen purely by length: 8, 10, 12 or 14 characters. Any other
                // length, including a value with fractional seconds or a time zone suffix such as
                // "+0100", returns null instead of a partial parse.
                switch (pDate.Length)
                {
                    // Example: a 12-character value is read as year, month, day, hour and minute;
                    // seconds become 0 and the result has DateTimeKind.Unspecified.
                    case 8:
                        return DateTime.ParseExact(pDate, "yyyyMMdd", CultureInfo.InvariantCulture);
                    case 10:
                        return DateTime.ParseExact(pDate, "yyyyMMddHH", CultureInfo.InvariantCulture);
                    case 12:
                        return DateTime.ParseExact(pDate, "yyyyMMddHHmm", CultureInfo.InvariantCulture);
                    case 14:
                        return DateTime.ParseExact(pDate, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                    default:
                        return null;
                }
            }
            catch
            {
                // Non-digit content, an impossible day or month, or a null pDate all land here and
                // give null.
                return null;
            }
        }

        /// <summary>
        /// Retrieves an object from an xml document out of section, first organizer, second organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the first organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pCompOrganizerCode">LOINC code of the second (component) organizer to locate</param>
        /// <param name="pCompOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pRisikoNrCode">Attribute code of the value tag</param>
        /// <param name="pRisikoNrCodeSystem">Attribute codeSystem of the valu tag</param>
        /// <param name="pLongTextNodeName">Name of the observation or value LONG Tag</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        private static object GetSec1Org1Org2Obs1(string pSectionCode,
                                                  string pSectionCodeSystem,
                                                  string pOrganizerCode,
                                                  string pOrganizerCodeSystem,
                                                  string pCompOrganizerCode,
                                                  string pCompOrganizerCodeSystem,
                                                  string pObservationCode,
                                                  string pObservationCodeSystem,
                                                  string pRisikoNrCode,
                                                  string pRisikoNrCodeSystem,
                                                  string pLongTextNodeName,
                                                  XmlDocument pCDA)
        {
            try
            {
                // "R" and "L" are not node names: they switch to reading the lateral position code
                // from the observation's qualifier, and the risk code arguments are ignored on
                // this path.
                if (pLongTextNodeName == "R" || pLongTextNodeName == "L")
                {
                    return GetLateralPosition(LocateSec1Org1Org2Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pCompOrganizerCode, pCompOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                }

                XmlNode zValueNode;

                // An empty name means the value element; the name is then also passed to GetText,
                // where "value" makes unknown types return null.
                if (pLongTextNodeName == string.Empty)
                {
                    pLongTextNodeName = "value";
                }

                // Only string.Empty selects the plain lookup. A null risk code goes to the
                // risk-number branch instead.
                if (pRisikoNrCode == string.Empty)
                {
                    zValueNode = LocateName(LocateSec1Org1Org2Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pCompOrganizerCode,
                                                                              pCompOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA), pLongTextNodeName);
                }
                else
                {
                    // Same chain as LocateSec1Org1Org2Obs1, but the final step selects the
                    // observation by the code pair on its value element rather than by occurrence.
                    zValueNode = LocateName(LocateObservationByRiskNumber(LocateCompOrganizer(pCompOrganizerCode, pCompOrganizerCodeSystem,
                                                                              LocateEntryOrganizer(pOrganizerCode, pOrganizerCodeSystem,
                                                                              LocateSection(pSectionCode, pSectionCodeSystem, pCDA))), pObservationCode,
                                                                              pObservationCodeSystem, pRisikoNrCode, pRisikoNrCodeSystem, "component"), pLongTextNodeName);                    
                }
                // A null value node throws inside GetText; the catch below turns this into null.
                return GetText(zValueNode, pLongTextNodeName);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an object from an xml document out of section, organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pRisikoNrCode">Attribute code of the value tag</param>
        /// <param name="pRisikoNrCodeSystem">Attribute codeSystem of the valu tag</param>
        /// <param name="pLongTextNodeName">Name of the observation or value LONG Tag</param>
        /// <param name="pOccurrence">Number of the occurrence of a possible next observation</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        private static object GetSec1Org1Obs1(string pSectionCode,
                                              string pSectionCodeSystem,
                                              string pOrganizerCode,
                                              string pOrganizerCodeSystem,
                                              string pObservationCode,
                                              string pObservationCodeSystem,
                                              string pRisikoNrCode,
                                              string pRisikoNrCodeSystem,
                                              string pLongTextNodeName,
                                              short pOccurrence,
                                              XmlDocument pCDA)
        {
            try
            {
                // The lateral position path always uses the first matching observation, whatever
                // pOccurrence says.
                if (pLongTextNodeName == "R" || pLongTextNodeName == "L")
                {
                    return GetLateralPosition(LocateSec1Org1Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                }

                XmlNode zValueNode;

                if (pLongTextNodeName == string.Empty)
                {
                    pLongTextNodeName = "value";
                }

                if (pRisikoNrCode == string.Empty)
                {
                    // Occurrence 1 goes through the overload that fixes the occurrence at 1; both
                    // branches reach the same organizer and component lookup.
                    if (pOccurrence == 1)
                    {
                        zValueNode = LocateName(LocateSec1Org1Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem,
                                                                              pObservationCode, pObservationCodeSystem, pCDA), pLongTextNodeName);
                    }
                    else
                    {
                        zValueNode = LocateName(LocateSec1Org1Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem,
                                                                              pObservationCode, pObservationCodeSystem, pOccurrence, pCDA), pLongTextNodeName);
                    }                    
                }
                else
                {
                    // The risk-number path always takes the first matching observation with a
                    // matching value code and ignores pOccurrence.
                    zValueNode = LocateName(LocateObservationByRiskNumber(LocateOrganizer(pOrganizerCode, pOrganizerCodeSystem,
                                                                              LocateSection(pSectionCode, pSectionCodeSystem, pCDA)), pObservationCode,
                                                                               pObservationCodeSystem, pRisikoNrCode, pRisikoNrCodeSystem, "component"), pLongTextNodeName);
                }
                return GetText(zValueNode, pLongTextNodeName);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an object from an xml document out of section and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pRisikoNrCode">Attribute code of the value tag</param>
        /// <param name="pRisikoNrCodeSystem">Attribute codeSystem of the valu tag</param>
        /// <param name="pLongTextNodeName">Name of the observation or value LONG Tag</param>
        /// <param name="pDiagnoseZeile">Zeile, in der die Diagnose beschrieben ist</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        private static object GetSec1Obs1(string pSectionCode,
                                          string pSectionCodeSystem,
                                          string pObservationCode,
                                          string pObservationCodeSystem,
                                          string pRisikoNrCode,
                                          string pRisikoNrCodeSystem,
                                          string pLongTextNodeName,
                                          short pDiagnoseZeile,
                                          XmlDocument pCDA)
        {
            try
            {
                // The lateral position path always uses the first matching entry observation and
                // ignores pDiagnoseZeile.
                if (pLongTextNodeName == "R" || pLongTextNodeName == "L")
                {
                    return GetLateralPosition(LocateSec1Obs1(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, pCDA));
                }

                XmlNode zValueNode;

                if (pLongTextNodeName == string.Empty)
                {
                    pLongTextNodeName = "value";
                }

                if (pRisikoNrCode == string.Empty)
                {
                    // pDiagnoseZeile 0 means the first matching observation; any other value is
                    // used as a 1-based occurrence, so 1 and 0 give the same result.
                    if (pDiagnoseZeile == 0)
                    {
                        zValueNode = LocateName(LocateSec1Obs1(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, pCDA), pLongTextNodeName);
                    }
                    else 
                    {
                        zValueNode = LocateName(LocateSec1Obs1(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, pDiagnoseZeile, pCDA),pLongTextNodeName);
                    }                    
                }
                else
                {
                    // Unlike the organizer variants, the risk-number search here looks for
                    // observations inside entry elements directly under the section.
                    zValueNode = LocateName(LocateObservationByRiskNumber(LocateSection((pSectionCode), pSectionCodeSystem, pCDA), pObservationCode,
                                                                                pObservationCodeSystem, pRisikoNrCode, pRisikoNrCodeSystem, "entry"), pLongTextNodeName);
                }

                return GetText(zValueNode, pLongTextNodeName);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an object which is represented by the type specified in an xml value node.
        /// </summary>
        /// <param name="pValueNode">The node which contains the object to retrieve as value, supports: TS, INT, BL, PQ, CD and ST</param>
        /// <param name="pText">The name of the xml node - if it is "text" the innerText will be returned</param>       
        /// <returns>The object with the right type</returns>
        private static object GetText(XmlNode pValueNode, string pText)
        {
            // "text" returns the full inner text of the node, including that of all descendants,
            // without looking at a type attribute.
            if (pText == "text")
            {
                return pValueNode.InnerText;
            }

            // The type is read from an attribute whose name is exactly "type"; if there is none
            // this throws, and every caller catches it and returns null or an empty string.
            switch (pValueNode.Attributes["type"].Value)
            {
                // Point-in-time values are returned as the raw string; ToDateTime converts them
                // where a DateTime is needed.
                case "TS":
                    return pValueNode.Attributes["value"].Value;
                case "INT":
                    // INT and PQ are parsed with the fixed culture so a decimal point is read the
                    // same on every machine; the unit of a PQ is not returned. Example: value
                    // "3.5" gives 3.5 as a double.
                    return int.Parse(pValueNode.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
                case "BL":
                    // bool.Parse accepts "true" or "false" in any letter case; other text such as
                    // "1" throws.
                    return bool.Parse(pValueNode.Attributes["value"].Value);
                case "PQ":
                    return double.Parse(pValueNode.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
                case "CD":
                    // For a coded value only the code is returned; the codeSystem and display name
                    // are dropped.
                    return pValueNode.Attributes["code"].Value;
                case "ST":
                    return pValueNode.InnerText;
                default:
                    // An unknown type returns null when the caller asked for the value element,
                    // and the inner text for any other node name, including an empty one.
                    if (pText == "value")
                    {
                        return null;
                    }
                    break;
            }

            return pValueNode.InnerText;

        }

        /// <summary>
        /// Retrieves the lateral position of an observation node
        /// </summary>
        /// <param name="pObservationNode">Node which contains the lateral position information</param>
        /// <returns>The lateral position</returns>
        private static object GetLateralPosition(XmlNode pObservationNode)
        {
            try
            {
                // The lateral position is the code on the value element inside the qualifier. Any
                // missing step throws a NullReferenceException, which the catch turns into null.
                return LocateValue(LocateQualifier(pObservationNode)).Attributes["code"].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an object which is represented by the type specified in an xml value node. Locates XML node within the parent node of the CDA document.
        /// </summary>
        /// <param name="pParentNode">The parent XML node within which to search for the desired XML node</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pLongTextNodeName">The name of the xml node - if it is "text" the innerText will be returned</param>       
        /// <returns>The object with the right type</returns>
        private static object GetLocateText(XmlElement pParentNode,
                                            string pObservationCode,
                                            string pObservationCodeSystem,
                                            string pLongTextNodeName)
        {
            // GetElementsByTagName finds observations at any depth below pParentNode, not just
            // direct children, in document order.
            foreach (XmlElement zObservationNode in pParentNode.GetElementsByTagName("observation"))
            {
                // Each observation must have a code child element with both attributes; otherwise
                // this throws, and because this method has no catch the exception reaches the
                // caller.
                if (pObservationCode == zObservationNode["code"].Attributes["code"].Value
                    && pObservationCodeSystem == zObservationNode["code"].Attributes["codeSystem"].Value)
                {
                    // pLongTextNodeName is compared with the qualifier value code, so it selects
                    // between observations by side. Every observation with a matching code must
                    // have such a qualifier, or the null from LocateValue throws.
                    if (pLongTextNodeName == LocateValue(LocateQualifier(zObservationNode)).Attributes["code"].Value)
                    {
                        // The value is read with "value", so an unknown type yields null.
                        return GetText(LocateValue(zObservationNode), "value");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Retrieves an object which is represented by the type specified in an xml value node. Locates XML node within the parent node of the CDA document.
        /// </summary>
        /// <param name="pParentNode">The parent XML node within which to search for the desired XML node</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pLongTextNodeName">The name of the xml node - if it is "text" the innerText will be returned</param>
        /// <param name="pIndex">looked for occurrence</param>
        /// <returns>The object with the right type</returns>
        private static object GetLocateText(XmlElement pParentNode,
                                            string pObservationCode,
                                            string pObservationCodeSystem,
                                            string pLongTextNodeName,
                                            int pIndex)
        {
            // Occurrences are 1-based and counted only among observations that match both the code
            // and the qualifier code. Example: pIndex 2 skips the first such observation and
            // returns the second; pIndex 0 or below is never reached and gives null.
            int i = 1;
            foreach (XmlElement zObservationNode in pParentNode.GetElementsByTagName("observation"))
            {
                if (pObservationCode == zObservationNode["code"].Attributes["code"].Value
                    && pObservationCodeSystem == zObservationNode["code"].Attributes["codeSystem"].Value)
                {
                    if (pLongTextNodeName == LocateValue(LocateQualifier(zObservationNode)).Attributes["code"].Value)
                    {
                        if (i == pIndex)
                        {
                            return GetText(LocateValue(zObservationNode), "value");
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Retrieves an object which is represented by the type specified in an xml value node. Locates XML node within the parent node of the CDA document in 2 iterations
        /// </summary>
        /// <param name="pParentNode">The parent XML node within which to search for the desired XML node</param>
        /// <param name="pObservation1Code"></param>
        /// <param name="pObservation1CodeSystem"></param>
        /// <param name="pObservation2Code"></param>
        /// <param name="pObservation2CodeSystem"></param>
        /// <param name="pLongTextNodeName"></param>
        /// <returns></returns>
        private static object GetLocateERText(XmlElement pParentNode,
                                              string pObservation1Code,
                                              string pObservation1CodeSystem,
                                              string pObservation2Code,
                                              string pObservation2CodeSystem,
                                              string pLongTextNodeName)
        {
            // The first observation at any depth whose code and qualifier code match is the one
            // whose entryRelationship children are searched.
            foreach (XmlElement zObservationNode in pParentNode.GetElementsByTagName("observation"))
            {
                if (pObservation1Code == zObservationNode["code"].Attributes["code"].Value
                    && pObservation1CodeSystem == zObservationNode["code"].Attributes["codeSystem"].Value)
                {
                    if (pLongTextNodeName == LocateValue(LocateQualifier(zObservationNode)).Attributes["code"].Value)
                    {
                        // entryRelationship elements are also found at any depth below the
                        // matching observation; each must contain an observation with a code
                        // child, otherwise this throws to the caller.
                        foreach (XmlElement zEntryRelationshipNode in zObservationNode.GetElementsByTagName("entryRelationship"))
                        {
                            if (pObservation2Code == zEntryRelationshipNode["observation"]["code"].Attributes["code"].Value
                             && pObservation2CodeSystem == zEntryRelationshipNode["observation"]["code"].Attributes["codeSystem"].Value)
                            {
                                // The first nested observation whose code matches is read as a
                                // typed value; later ones are ignored.
                                return GetText(LocateValue(zEntryRelationshipNode["observation"]), "value");
                            }
                        }
                    }
                }
            }
            return null;
        }

        #region public CDAReaderHelper functions

        #region LM
        /// <summary>
        /// Retrieves an object from an xml document out of section, first organizer, second organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the first organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pCompOrganizerCode">LOINC code of the second (component) organizer to locate</param>
        /// <param name="pCompOrganizerCodeSystem">Id or name of the code system</param>     
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Org1Org2Obs1(string pSectionCode,
                                                   string pSectionCodeSystem,
                                                   string pOrganizerCode,
                                                   string pOrganizerCodeSystem,
                                                   string pCompOrganizerCode,
                                                   string pCompOrganizerCodeSystem,
                                                   string pObservationCode,
                                                   string pObservationCodeSystem,
                                                   XmlDocument pCDA)
        {
            try
            {
                // Empty strings switch off the risk-number lookup and make the value element the
                // node that is read.
                return GetSec1Org1Org2Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pCompOrganizerCode, pCompOrganizerCodeSystem,
                                         pObservationCode, pObservationCodeSystem, string.Empty, string.Empty, string.Empty, pCDA);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an object from an xml document out of section, first organizer, second organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the first organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pCompOrganizerCode">LOINC code of the second (component) organizer to locate</param>
        /// <param name="pCompOrganizerCodeSystem">Id or name of the code system</param>     
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pLongTextNodeName">Name of the observation or value LONG Tag</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Org1Org2Obs1(string pSectionCode,
                                                   string pSectionCodeSystem,
                                                   string pOrganizerCode,
                                                   string pOrganizerCodeSystem,
                                                   string pCompOrganizerCode,
                                                   string pCompOrganizerCodeSystem,
                                                   string pObservationCode,
                                                   string pObservationCodeSystem,
                                                   string pLongTextNodeName,
                                                   XmlDocument pCDA)
        {
            try
            {
                return GetSec1Org1Org2Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pCompOrganizerCode, pCompOrganizerCodeSystem,
                                           pObservationCode, pObservationCodeSystem, string.Empty, string.Empty, pLongTextNodeName, pCDA);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an object from an xml document out of section, organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Org1Obs1(string pSectionCode,
                                               string pSectionCodeSystem,
                                               string pOrganizerCode,
                                               string pOrganizerCodeSystem,
                                               string pObservationCode,
                                               string pObservationCodeSystem,
                                               XmlDocument pCDA)
        {
            try
            {
                // Occurrence 1 with empty risk code and node name reads the typed value of the
                // first matching observation.
                return GetSec1Org1Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem,
                                        string.Empty, string.Empty, string.Empty, 1, pCDA);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an object from an xml document out of section, organizer and the given occurrence of an observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pOccurrence">Number of the occurrence of a possible next observation</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Org1Obs1(string pSectionCode,
                                               string pSectionCodeSystem,
                                               string pOrganizerCode,
                                               string pOrganizerCodeSystem,
                                               string pObservationCode,
                                               string pObservationCodeSystem,
                                               short pOccurrence,
                                               XmlDocument pCDA)
        {
            try
            {
                // The node name stays empty, so pOccurrence is honoured; passing "R" or "L" is not
                // possible through this overload.
                return GetSec1Org1Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem,
                                        string.Empty, string.Empty, string.Empty, pOccurrence, pCDA);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an object from an xml document out of section, organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pLongTextNodeName">Name of the observation or value LONG Tag</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Org1Obs1(string pSectionCode,
                                               string pSectionCodeSystem,
                                               string pOrganizerCode,
                                               string pOrganizerCodeSystem,
                                               string pObservationCode,
                                               string pObservationCodeSystem,
                                               string pLongTextNodeName,
                                               XmlDocument pCDA)
        {
            try
            {
                return GetSec1Org1Obs1(pSectionCode, pSectionCodeSystem, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem,
                                        string.Empty, string.Empty, pLongTextNodeName, 1, pCDA);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an observation node from an xml document out of section, organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an observation node</returns>
        internal static object GetSec1Obs1(string pSectionCode,
                                           string pSectionCodeSystem,
                                           string pObservationCode,
                                           string pObservationCodeSystem,
                                           XmlDocument pCDA)
        {
            try
            {
                // A diagnosis line of 0 selects the first matching entry observation.
                return GetSec1Obs1(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, string.Empty, string.Empty,
                                string.Empty, 0, pCDA);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an observation node from an xml document out of section, organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pLongTextNodeName">Longtextnodename</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Obs1(string pSectionCode, 
                                           string pSectionCodeSystem, 
                                           string pObservationCode, 
                                           string pObservationCodeSystem, 
                                           string pLongTextNodeName, 
                                           XmlDocument pCDA)
        {
            try
            {
                return GetSec1Obs1(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, string.Empty, string.Empty,
                                    pLongTextNodeName, 0, pCDA);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an observation node from an xml document out of section, organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pDiagnoseZeile">Zeile, in der die Diagnose beschrieben ist</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Obs1(string pSectionCode,
                                           string pSectionCodeSystem,
                                           string pObservationCode,
                                           string pObservationCodeSystem,
                                           short pDiagnoseZeile,
                                           XmlDocument pCDA)
        {
            try
            {
                // A nonzero pDiagnoseZeile is used as a 1-based occurrence among entry
                // observations of the section.
                return GetSec1Obs1(pSectionCode, pSectionCodeSystem, pObservationCode, pObservationCodeSystem, string.Empty, string.Empty,
                                    string.Empty, pDiagnoseZeile, pCDA);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an observation node from an xml document out of section, organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pObservationCode">LOINC code of the observation</param>
        /// <param name="pObservationCodeSystem">Id or name of the code system</param>
        /// <param name="pVGQualifier">qualifier des vg</param>
        /// <param name="pDiagnoseZeile">Zeile, in der die Diagnose beschrieben ist</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Obs1VG(string pSectionCode,
                                              string pSectionCodeSystem,
                                              string pObservationCode,
                                              string pObservationCodeSystem,
                                              string pVGQualifier,
                                              short pDiagnoseZeile,
                                              XmlDocument pCDA)
        {
            try
            {
                
                // Unlike GetSec1Obs1, this searches observations at any depth below the section
                // and selects them by the code of their qualifier value, pVGQualifier, before
                // counting occurrences.
                XmlNode zSection = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                // A null section casts to null without error; GetLocateText then throws on it and
                // the catch returns null.
                XmlElement zSecElement = (XmlElement)zSection;
                // pDiagnoseZeile is the 1-based occurrence among observations that match both the
                // code and pVGQualifier.
                return GetLocateText(zSecElement, pObservationCode, pObservationCodeSystem, pVGQualifier, pDiagnoseZeile);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// From a xml document the effectiveTime of a specific section is read and converted to a DateTime
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>DateTime</returns>
        internal static DateTime? GetVaccDate(string pSectionCode,
                                              string pSectionCodeSystem,
                                              XmlDocument pCDA)
        {
            try
            {
                // The first encounter in an entry of the section supplies the date; a missing node
                // or attribute throws and gives null, and an unexpected string length gives null
                // from ToDateTime.
                return ToDateTime(LocateName(LocateEncounter(LocateSection(pSectionCode, pSectionCodeSystem, pCDA)), "effectiveTime").Attributes["value"].Value);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an object from an xml document out of section and organizer. Used only for subjects.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganizerCode">LOINC code of the organizer to locate</param>
        /// <param name="pOrganizerCodeSystem">Id or name of the code system</param>
        /// <param name="pContext">The context where to read from - Gender, Family Name, First Name, Birthtime</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Org1(string pSectionCode,
                                           string pSectionCodeSystem,
                                           string pOrganizerCode,
                                           string pOrganizerCodeSystem,
                                           string pContext,
                                           XmlDocument pCDA)
        {
            try
            {
                XmlNode zValueNode;
                // The organizer must sit in an entry of the section; the subject is read below it
                // through subject / relatedSubject / subject.
                XmlNode zOrganizer = LocateOrganizer(pOrganizerCode, pOrganizerCodeSystem, LocateSection(pSectionCode, pSectionCodeSystem, pCDA));
                switch (pContext)
                {
                    case "given":
                        // The outer LocateName finds the name child of the subject, the inner one
                        // its given child; only the first given name is returned.
                        zValueNode = LocateName(LocateName(LocateSubject(zOrganizer), "name"), "given");
                        return zValueNode.InnerText;
                    case "family":
                        zValueNode = LocateName(LocateName(LocateSubject(zOrganizer), "name"), "family");
                        return zValueNode.InnerText;
                    case "administrativeGenderCode":
                        zValueNode = LocateName(LocateSubject(zOrganizer), "administrativeGenderCode");
                        // The gender is returned as its code only.
                        return zValueNode.Attributes["code"].Value;
                    case "birthTime":
                        zValueNode = LocateName(LocateSubject(zOrganizer), "birthTime");
                        // The birth time comes back boxed as a nullable DateTime, null if its
                        // length is not 8, 10, 12 or 14.
                        return ToDateTime(zValueNode.Attributes["value"].Value);
                }
                // Any other pContext, including a different letter case, returns null.
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves an observation node from an xml document out of section, organizer and observation.
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pObservation1Code">LOINC code of the observation</param>
        /// <param name="pObservation1CodeSystem">Id or name of the code system</param>
        /// <param name="pObservation2Code">LOINC code of the observation to find in the first observation</param>
        /// <param name="pObservation2CodeSystem">Id or name of the code system</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Obs1Obs2(string pSectionCode,
                                                   string pSectionCodeSystem,
                                                   string pObservation1Code,
                                                   string pObservation1CodeSystem,
                                                   string pObservation2Code,
                                                   string pObservation2CodeSystem,
                                                   XmlDocument pCDA)
        {
            try
            {
                // The first observation must sit in an entry of the section; the second one is
                // then sought in entryRelationship elements directly under it.
                XmlNode zObservation1 = LocateEntryObservation(pObservation1Code, pObservation1CodeSystem, 1, LocateSection(pSectionCode, pSectionCodeSystem, pCDA));
                XmlNode zObservation2 = LocateObservation(pObservation2Code, pObservation2CodeSystem, zObservation1, "entryRelationship", 1);
                // An empty node name means an unknown type returns the inner text instead of null.
                return GetText(LocateValue(zObservation2), string.Empty);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves a string from an xml document out of a section and observation. Used for retrieving lateral position
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pObservation1Code">LOINC code of the observation</param>
        /// <param name="pObservation1CodeSystem">Id or name of the code system</param>
        /// <param name="pLongTextNodeName">LongTextNodeName</param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as a string</returns>
        internal static object GetSec1Obs1LR(string pSectionCode,
                                           string pSectionCodeSystem,
                                           string pObservation1Code,
                                           string pObservation1CodeSystem,
                                           string pLongTextNodeName,
                                           XmlDocument pCDA)
        {
            try
            {
                
                XmlNode zSection = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                // A null section casts to null, GetLocateText throws on it, and the catch returns
                // an empty string rather than null, as do the other LR methods.
                XmlElement zSecElement = (XmlElement)zSection;
                return GetLocateText(zSecElement, pObservation1Code, pObservation1CodeSystem, pLongTextNodeName);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Retrieves an observation node from an xml document out of section, organizer and observation
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganization1Code">LOINC code of the organizer</param>
        /// <param name="pOrganization1CodeSystem">Id or name of the code system</param>
        /// <param name="pObservation1Code">LOINC code of the observation</param>
        /// <param name="pObservation1CodeSystem">Id or name of the code system</param>
        /// <param name="pLongTextNodeName">The name of the xml node </param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Org1Obs1LR(string pSectionCode,
                                                   string pSectionCodeSystem,
                                                   string pOrganization1Code,
                                                   string pOrganization1CodeSystem,
                                                   string pObservation1Code,
                                                   string pObservation1CodeSystem,
                                                   string pLongTextNodeName,
                                                   XmlDocument pCDA)
        {
            try
            {
                XmlNode zSection = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                // The organizer must sit in an entry of the section; observations are then
                // searched at any depth below it.
                XmlNode zOrganization2 = LocateOrganizer(pOrganization1Code, pOrganization1CodeSystem, zSection);
                XmlElement zOrgElement = (XmlElement)zOrganization2;
                return GetLocateText(zOrgElement, pObservation1Code, pObservation1CodeSystem, pLongTextNodeName);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Retrieves an observation node from an xml document out of section, organizer and observation
        /// </summary>
        /// <param name="pSectionCode">LOINC code of the section to locate</param>
        /// <param name="pSectionCodeSystem">Id or name of the code system</param>
        /// <param name="pOrganization1Code">LOINC code of the organizer</param>
        /// <param name="pOrganization1CodeSystem">Id or name of the code system</param>
        /// <param name="pObservation1Code">LOINC code of the observation</param>
        /// <param name="pObservation1CodeSystem">Id or name of the code system</param>
        /// <param name="pObservation2Code">LOINC code of the observation to find in the first observation</param>
        /// <param name="pObservation2CodeSystem">Id or name of the code system</param>
        /// <param name="pLongTextNodeName">The name of the xml node </param>
        /// <param name="pCDA">XML document</param>
        /// <returns>Value of the tag as an object</returns>
        internal static object GetSec1Org1Obs1Obs2LR(string pSectionCode,
                                                     string pSectionCodeSystem,
                                                     string pOrganization1Code,
                                                     string pOrganization1CodeSystem,
                                                     string pObservation1Code,
                                                     string pObservation1CodeSystem,
                                                     string pObservation2Code,
                                                     string pObservation2CodeSystem,
                                                     string pLongTextNodeName,
                                                     XmlDocument pCDA)
        {
            try
            {
                XmlNode zSection = LocateSection(pSectionCode, pSectionCodeSystem, pCDA);
                // The same organizer lookup as GetSec1Org1Obs1LR; the nested observation is then
                // read from an entryRelationship of the observation that matches the side
                // qualifier.
                XmlNode zOrganization2 = LocateOrganizer(pOrganization1Code, pOrganization1CodeSystem, zSection);
                XmlElement zOrgElement = (XmlElement)zOrganization2;
                return GetLocateERText(zOrgElement, pObservation1Code, pObservation1CodeSystem, pObservation2Code, pObservation2CodeSystem, pLongTextNodeName);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Get the value of the author node in an xml document
        /// </summary>
        /// <param name="pValueName">Name of the requested value, supports: author id root, author id ext, author title, author first name,
        ///                          author last name, author address, author postal code, author city,author phone, org id root, org id ext,
        ///                          org name, org address, org postal code, org city, org phone, date</param>
        /// <param name="pAuthorNode">Node of the xml document which follows the author node</param>
        /// <returns>string with the value of the passed name</returns>
        internal static string GetAuthorNodeValue(string pValueName, XmlElement pAuthorNode)
        {
            try
            {
                // The keys are compared exactly, including spaces and letter case; an unknown key
                // returns null.
                switch (pValueName)
                {
                    case "author id root":
                        // The XmlElement indexer returns the first child element with that name,
                        // so only the first id, name part, address or telecom is read. A missing
                        // element gives null and the next access throws, which the catch turns
                        // into null.
                        return pAuthorNode["assignedAuthor"]["id"].Attributes["root"].Value;
                    case "author id ext":
                        return pAuthorNode["assignedAuthor"]["id"].Attributes["extension"].Value;
                    case "author title":
                        return pAuthorNode["assignedAuthor"]["assignedPerson"]["name"]["prefix"].InnerText;
                    case "author first name":
                        return pAuthorNode["assignedAuthor"]["assignedPerson"]["name"]["given"].InnerText;
                    case "author last name":
                        return pAuthorNode["assignedAuthor"]["assignedPerson"]["name"]["family"].InnerText;
                    case "author address":
                        return pAuthorNode["assignedAuthor"]["addr"]["streetName"].InnerText;
                    case "author postal code":
                        return pAuthorNode["assignedAuthor"]["addr"]["postalCode"].InnerText;
                    case "author city":
                        return pAuthorNode["assignedAuthor"]["addr"]["city"].InnerText;
                    case "author phone":
                        return pAuthorNode["assignedAuthor"]["telecom"].Attributes["value"].Value;
                    case "org id root":
                        return pAuthorNode["assignedAuthor"]["representedOrganization"]["id"].Attributes["root"].Value;
                    case "org id ext":
                        return pAuthorNode["assignedAuthor"]["representedOrganization"]["id"].Attributes["extension"].Value;
                    case "org name":
                        return pAuthorNode["assignedAuthor"]["representedOrganization"]["name"].InnerText;
                    case "org address":
                        return pAuthorNode["assignedAuthor"]["representedOrganization"]["addr"]["streetName"].InnerText;
                    case "org postal code":
                        return pAuthorNode["assignedAuthor"]["representedOrganization"]["addr"]["postalCode"].InnerText;
                    case "org city":
                        return pAuthorNode["assignedAuthor"]["representedOrganization"]["addr"]["city"].InnerText;
                    case "org phone":
                        return pAuthorNode["assignedAuthor"]["representedOrganization"]["telecom"].Attributes["value"].Value;
                    case "date":
                        // The time is returned as the raw string; ToDateTime can convert it when
                        // needed.
                        return pAuthorNode["time"].Attributes["value"].Value;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get the value of the author node in an CDA document
        /// </summary>
        /// <param name="pValueName">Name of the requested value, supports: author id root, author id ext, author title, author first name,
        ///                          author last name, author address, author postal code, author city,author phone, org id root, org id ext,
        ///                          org name, org address, org postal code, org city, org phone, date</param>       
        /// <returns>string with the value of the passed name</returns>
        internal static string GetAuthorNodeValue(string pValueName, XmlDocument pCDA)
        {
            // Authors are searched across the whole document in document order, and only the first
            // one is used.
            XmlNodeList zAuthorNodes = pCDA.GetElementsByTagName("author");
            // With no author element the index gives null, the cast keeps it null, and the other
            // overload returns null from its catch.
            return GetAuthorNodeValue(pValueName, (XmlElement)zAuthorNodes[0]);
        }

        #endregion

        #endregion
    }
}
