using System;
using System.Collections;
using System.Xml;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass {
	public partial class MutterpassReader {

        /*
         *  Methods to read out an organizer from an Organizer in a Mutterpass Document
         */

        /// <summary>
        /// Locates all organizers with the given Organizer-Code (ContextCode) within the entryRelationship
        /// elements of all the Encounters of the section.
        /// </summary>
        /// <param name="pSec2Code">Code of the Section within which the Organizer has to be put</param>
        /// <param name="pSec2CodeSystem">Codesystem of that section</param>
        /// <param name="pOrganiserCode">Code of the Organizer that contains the information</param>
        /// <param name="pOrganiserCodeSystem">Codesystem of the Organizer</param>
        /// <param name="pCDA">The Mutterpass document to be read</param>
        /// <returns>list containg all organizers</returns>
        private ArrayList GetAllOrganizersWithinEntryRelationFromSection(String pSec2Code, String pSec2CodeSystem, String pOrganiserCode, String pOrganiserCodeSystem, XmlDocument pCDA) {
            // Always returns a list and never null. A missing section gives an empty list. A
            // code element without its "code" or "codeSystem" attribute is skipped.
            ArrayList list = new ArrayList();

            // This runs outside the try, so anything LocateSection itself throws reaches the
            // caller. A null section is caught below as an empty result.
            XmlNode section = LocateSection(pSec2Code, pSec2CodeSystem, pCDA);
            
            try{
                foreach (XmlNode node in section.ChildNodes) {
                    // look for Entry
                    if (node.Name.Equals("entry")) {
                        foreach (XmlNode child in node.ChildNodes) {
                            // look for every encounter
                            if (child.Name.Equals("encounter")) {
                                foreach (XmlNode child2 in child.ChildNodes) {
                                    //look for a entryRelationship
                                    if (child2.Name.Equals("entryRelationship")) {
                                        // Only organizers that are direct children of an
                                        // entryRelationship count. Organizers nested deeper, for
                                        // example under a component, are not searched here.
                                        foreach (XmlNode child3 in child2) {
                                            // look for a organizer
                                            if (child3.Name.Equals("organizer")) {
                                                XmlNode organizer = child3;
                                                // Every code child is tested. An organizer with two
                                                // matching code elements would be added twice.
                                                foreach (XmlNode codeNode in organizer) {
                                                    //look for a code section
                                                    if (codeNode.Name.Equals("code")) {                                                        
                                                        // Both code and codeSystem must match exactly and
                                                        // case-sensitively. A code element missing either
                                                        // attribute is skipped.
                                                        if (HasCode(codeNode, pOrganiserCode, pOrganiserCodeSystem)) {
                                                            list.Add(organizer);                                                           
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
            } catch {
                // Reached only when the section is missing; the list is then empty.
                return list;
            }
            return list;
        }

        /// <summary>
        /// Locates all organizers with the given Organizer-Code (ContextCode) within the entries of the section.
        /// </summary>
        /// <param name="pSec2Code">Code of the Section within which the Organizer has to be put</param>
        /// <param name="pSec2CodeSystem">Codesystem of that section</param>
        /// <param name="pOrganiserCode">Code of the Organizer that contains the information</param>
        /// <param name="pOrganiserCodeSystem">Codesystem of the Organizer</param>
        /// <param name="pCDA">The Mutterpass document to be read</param>
        /// <returns>list containg all organizers</returns>
        private ArrayList GetAllOrganizersFromSection(String pSec2Code, String pSec2CodeSystem, String pOrganiserCode, String pOrganiserCodeSystem, XmlDocument pCDA) {
            // Same contract as the entryRelationship variant, but organizers are searched directly
            // under entry, one level higher.
            ArrayList list = new ArrayList();
            
            // This is outside the try. A null section only fails at section.ChildNodes, which is
            // caught and yields an empty list.
            XmlNode section = LocateSection(pSec2Code, pSec2CodeSystem, pCDA);

            try {
                foreach (XmlNode node in section.ChildNodes) {                    
                    // look for a Entry
                    if (node.Name.Equals("entry")) {                        
                        foreach (XmlNode child in node.ChildNodes) {                            
                            // look for a organizer
                            if (child.Name.Equals("organizer")) {                                
                                foreach (XmlNode child2 in child.ChildNodes) {                                    
                                    //look for a code section
                                    if (child2.Name.Equals("code")) {
                                        if (HasCode(child2, pOrganiserCode, pOrganiserCodeSystem)) {
                                            // The organizer itself is added, not its code node.
                                            list.Add(child);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }                
            } catch {
                // Reached only when the section is missing; the list is then empty.
                return list;
            }
            return list;
        }

        /// <summary>
        /// Find all encounter nodes within the entries of a section
        /// </summary>
        /// <param name="pSec2Code">Locating the section2 to get the encounters</param> 
        /// <param name="pSec2CodeSystem">Codesystem of that section2</param>        
        /// <param name="pCDA">The Mutterpass document to be read</param>
        /// <returns>Returns a list of all possible encounter</returns>
        private ArrayList GetAllEncounterFromSection(String pSec2Code, String pSec2CodeSystem, XmlDocument pCDA) {
            // Collects every encounter directly under an entry, without filtering by code. On any
            // failure, including a missing section, the list built so far is returned.
            ArrayList list = new ArrayList();

            try {

                // Unlike the organizer searches, the lookup sits inside the try, so an exception
                // from LocateSection also ends in a returned list.
                XmlNode section = LocateSection(pSec2Code, pSec2CodeSystem, pCDA);

                // search in every node                
                foreach (XmlNode node in section.ChildNodes) {
                    // look for a Entry
                    if (node.Name.Equals("entry")) {
                        foreach (XmlNode child in node.ChildNodes) {
                            // look for a encounter
                            if (child.Name.Equals("encounter")) {   
                                list.Add(child);
                            }
                        }
                    }
                }
                return list;
            } catch {
                return list;
            }
        }


        /// <summary>
        /// Locates a organizer from a entry section in a MutterPass Document. Assumes that the structur is
        /// Section -> Entry -> Organizer
        /// </summary>
        /// <param name="pSec2Code">Code of the Section within which the Organizer has to be put</param>
        /// <param name="pSec2CodeSystem">Codesystem of that section</param>
        /// <param name="pOrganiserCode">Code of the Organizer that contains the information</param>
        /// <param name="pOrganiserCodeSystem">Codesystem of the Organizer</param>
        /// <param name="pCDA">The Mutterpass document to be read</param>
        /// <returns>list containg all organizers</returns>
        private ArrayList GetAllOrganizersWithinEntryFromSection(String pSec2Code, String pSec2CodeSystem, String pOrganiserCode, String pOrganiserCodeSystem, XmlDocument pCDA) {
            // This matches GetAllOrganizersFromSection in behaviour: organizers directly under
            // entry with an exact code and codeSystem match. The only difference is that the match
            // is held in a separate variable.
            ArrayList list = new ArrayList();

            XmlNode section = LocateSection(pSec2Code, pSec2CodeSystem, pCDA);

            try {
                foreach (XmlNode node in section.ChildNodes) {
                    // look for a Entry
                    if (node.Name.Equals("entry")) {
                        foreach (XmlNode child in node.ChildNodes) {
                            // look for a organizer
                            if (child.Name.Equals("organizer")) {
                                XmlNode organizer = child;
                                foreach (XmlNode child2 in organizer) {
                                    //look for a code section
                                    if (child2.Name.Equals("code")) {
                                        if (HasCode(child2, pOrganiserCode, pOrganiserCodeSystem)) {
                                            list.Add(organizer);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } catch {
                return list;
            }
            return list;
        }
        
        /// <summary>
        /// Locates all encounters of the section that contain an organizer with the given Organizer-Code (ContextCode)
        /// </summary>
        /// <param name="pSec2Code">Code of the Section within which the Organizer has to be put</param>
        /// <param name="pSec2CodeSystem">Codesystem of that section</param>
        /// <param name="pOrganiserCode">Code of the Organizer that contains the information</param>
        /// <param name="pOrganiserCodeSystem">Codesystem of the Organizer</param>
        /// <param name="pCDA">The Mutterpass document to be read</param>
        /// <returns>list containg the encounters</returns>
        private ArrayList GetAllOrganizersWithinEncounter(String pSec2Code, String pSec2CodeSystem, String pOrganiserCode, String pOrganiserCodeSystem, XmlDocument pCDA) {
            // Returns encounters, not organizers, despite the method name.
            ArrayList list = new ArrayList();

            try {
                XmlNode section = LocateSection(pSec2Code, pSec2CodeSystem, pCDA);

                // search in every node                
                foreach (XmlNode node in section.ChildNodes) {
                    // look for a Entry
                    if (node.Name.Equals("entry")) {
                        foreach (XmlNode child in node.ChildNodes) {
                            // look for a encounter
                            if (child.Name.Equals("encounter")) {                                
                                foreach (XmlNode child2 in child.ChildNodes) {
                                    //look for a entryRelationship
                                    if (child2.Name.Equals("entryRelationship")) {
                                        foreach (XmlNode child3 in child2.ChildNodes) {
                                            // look for a organizer
                                            if (child3.Name.Equals("organizer")) {
                                                    //look for a code section
                                                    foreach(XmlNode codeNode in child3.ChildNodes) {
                                                        if(codeNode.Name.Equals("code")) {
                                                            if(HasCode(codeNode, pOrganiserCode, pOrganiserCodeSystem)) {
                                                                // The encounter is added only once, even when it
                                                                // holds several matching organizers or code elements.
                                                                if (!list.Contains(child)) list.Add(child);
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
                return list;
            } catch {
                // Reached only when the section is missing; the list is then empty.
                return list;
            }
        }

        /// <summary>
        /// Locates all organizers with the given Organizer-Code (ContextCode) within the components of a supplied Organizer
        /// </summary>
        /// <param name="code">Code of the Organizer that contains the information</param>
        /// <param name="codeSystem">Codesystem of the Organizer</param>
        /// <param name="organizer">Node of the supplied Organizer to look within</param>
        /// <returns>list containg all organizers</returns>
        private ArrayList GetAllOrganizersWithinOrganizer(String code, String codeSystem, XmlNode organizer) {
            // Only the components of the given organizer one level down are searched, not the
            // whole subtree. A null organizer gives an empty list.
            ArrayList list = new ArrayList();
            try {
                foreach (XmlNode node in organizer.ChildNodes) {
                    // look for a components
                    if (node.Name.Equals("component")) {
                        foreach (XmlNode child in node.ChildNodes) {
                            // look for a organizer
                            if (child.Name.Equals("organizer")) {
                                foreach (XmlNode child2 in child.ChildNodes) {
                                    //look for a code section
                                    if (child2.Name.Equals("code")) {
                                        if (HasCode(child2, code, codeSystem)) {
                                            list.Add(child);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return list;
            } catch {
                return list;
            }
        }
        

        /// <summary>
        /// Extract a str value from the Observation node with the CDA Xml-Datatype "St"
        /// </summary>
        /// <param name="pName">The element type that has to be located</param>
        /// <param name="pLocalXml">The xmlNodeList to search within</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Object GetValue(String pName, XmlNodeList pLocalXml) {
            // Only the first element with that name is used. Later ones with the same name are
            // ignored.
            foreach (XmlNode node in pLocalXml) {
                if (node.Name == pName) {
                    // There is no try here. A matching element without a "value" attribute throws
                    // to the caller instead of returning null.
                    return node.Attributes["value"].Value;
                }
            }
            // A null result means no element with that name exists. A present but empty value
            // comes back as an empty string.
            return null;
        }

        /// <summary>
        /// Extract a bool value from the Observation node with the CDA Xml-Datatype "Bool"
        /// </summary>
        /// <param name="pName">The element type that has to be located</param>
        /// <param name="pLocalXml">The xmlNodeList to search within</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<bool> GetBool(String pName, XmlNodeList pLocalXml) {
            foreach (XmlNode node in pLocalXml) {
                if (node.Name == pName) {
                    try {
                        // Convert.ToBoolean accepts only "true" or "false" in any letter case.
                        // Values such as "1" or "yes" give null.
                        return Convert.ToBoolean(node.Attributes["value"].Value);
                    } catch {
                        // A missing attribute or unparsable text gives null, the same result as an
                        // absent element.
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Extract a int value from the Observation node with the CDA Xml-Datatype "Int"
        /// </summary>
        /// <param name="pName">The element type that has to be located</param>
        /// <param name="pLocalXml">The xmlNodeList to search within</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<Int16> GetInt(String pName, XmlNodeList pLocalXml) {
            foreach (XmlNode node in pLocalXml) {
                if (node.Name == pName) {
                    try {
                        // Int16 range is -32768 to 32767. A value such as "40000" overflows and
                        // gives null, as does a decimal such as "3.5".
                        return Convert.ToInt16(node.Attributes["value"].Value);
                    } catch {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Extract a element value from the supplied node
        /// </summary>
        /// <param name="CodeName">The element type that has to be located</param>
        /// <param name="pNodes">The xmlNodeList to search within</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Object GetElement(String CodeName, XmlNodeList pNodes) {
            // This behaves exactly like GetValue(String, XmlNodeList): the first match wins, and a
            // missing "value" attribute throws.
            foreach (XmlNode node in pNodes) {
                if (node.Name == CodeName) {
                    return node.Attributes["value"].Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Whether a code element carries the given code and code system. An element lacking
        /// either attribute, such as one with a nullFlavor, carries none.
        /// </summary>
        private static bool HasCode(XmlNode pCodeNode, string pCode, string pCodeSystem) {
            XmlAttribute code = pCodeNode.Attributes["code"];
            XmlAttribute codeSystem = pCodeNode.Attributes["codeSystem"];
            return code != null && codeSystem != null && code.Value.Equals(pCode) && codeSystem.Value.Equals(pCodeSystem);
        }

        /// <summary>
        /// Extract a date value from the Observation node with the CDA Xml-Datatype "TS"
        /// </summary>
        /// <param name="pName">The element type that has to be located</param>
        /// <param name="pLocalXml">The xmlNodeList to search within</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<DateTime> GetDateTime(String pName, XmlNodeList pLocalXml) {
            foreach (XmlNode node in pLocalXml) {
                if (node.Name == pName) {
                    try {
                        // The fixed culture is tried first. "de-DE" is the fallback, so a value
                        // such as "31.12.2019" still parses when the fixed culture rejects it.
                        return Convert.ToDateTime(node.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
                    } catch {
                        try {
                            return Convert.ToDateTime(node.Attributes["value"].Value, new System.Globalization.CultureInfo("de-DE"));
                        } catch {
                            // Null covers three cases: a missing attribute, text that neither
                            // culture parses, and an absent element.
                            return null;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Extract a date value from the Observation node with the CDA Xml-Datatype "TS"
        /// </summary>
        /// <param name="pName">The element type that has to be located</param>
        /// <param name="pLocalXml">The xmlNodeList to search within</param>
        /// <param name="allowsDateInTheFuture">Defines whether the date is allowed to be in the future or not</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<DateTime> GetDateTime(String pName, XmlNodeList pLocalXml, bool allowsDateInTheFuture) {
            if (allowsDateInTheFuture) {
                // When future dates are allowed, this is exactly the one-culture-then-fallback
                // parse above.
                return GetDateTime(pName, pLocalXml);
            } else {
                // The first matching element's value is read; a date later than the current time
                // gives null.
                foreach (XmlNode node in pLocalXml) {
                    if (node.Name == pName) {
                        return GetDateTime("value", node);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Extract a double value from the Observation node with the CDA Xml-Datatype "Real"
        /// </summary>
        /// <param name="pName">The element type that has to be located</param>
        /// <param name="pLocalXml">The xmlNodeList to search within</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<double> GetDoubleValue(String pName, XmlNodeList pLocalXml) {
            foreach (XmlNode node in pLocalXml) {
                if (node.Name == pName) {
                    try {
                        return Convert.ToDouble(node.Attributes["value"].Value);
                    } catch {
                        // Unparsable text gives 0.0, not null. Callers cannot tell a bad value
                        // from a real zero, but an absent element still gives null.
                        return new double();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Extract the value of an attribute of the given node
        /// </summary>
        /// <param name="pAttribName">The name of the attribute</param>
        /// <param name="pNode">The node that holds the attribute</param>
        /// <returns>The value of the attribute</returns>
        private Object GetElementValue(String pAttribName, System.Xml.XmlNode pNode) {
            try {
                // Returns null when the node is null or the attribute is missing. Both errors are
                // caught.
                return pNode.Attributes[pAttribName].Value;
            } catch {
                return null;
            }
        }


        /// <summary>
        /// Extract a bool value from an attribute of the given node
        /// </summary>
        /// <param name="pAttribName">The name of the attribute</param>
        /// <param name="pNode">The node that holds the attribute</param>
        /// <returns>The value of the attribute</returns>
        private Nullable<bool> GetBooleanValue(String pAttribName, System.Xml.XmlNode pNode) {
            try {
                // A missing attribute and unparsable text both give null. Only "true" or "false",
                // in any case, are accepted.
                return Convert.ToBoolean(pNode.Attributes[pAttribName].Value);
            } catch {
                return null;
            }            
        }

        /// <summary>
        /// Extract a double value from an attribute of the given node
        /// </summary>
        /// <param name="pAttribName">The name of the attribute</param>
        /// <param name="pNode">The node that holds the attribute</param>
        /// <returns>The value of the attribute</returns>
        private double GetDoubleValue(String pAttribName, System.Xml.XmlNode pNode) {
            // Unlike the Nullable overload, this returns 0.0 on any failure, including a null node
            // or a missing attribute.
            try {

                // Parsing uses the current thread culture, not CDAConstants.FIXED_CULTURE.
                return Convert.ToDouble(pNode.Attributes[pAttribName].Value);
            } catch {
                return new double();
            }
        }

        /// <summary>
        /// Extract a short value from an attribute of the given node
        /// </summary>
        /// <param name="pAttribName">The name of the attribute</param>
        /// <param name="pNode">The node that holds the attribute</param>
        /// <returns>The value of the attribute</returns>
        private Nullable<Int16> GetInt16Value(String pAttribName, System.Xml.XmlNode pNode) {
            try {

                // Values outside -32768 to 32767 give null.
                return Convert.ToInt16(pNode.Attributes[pAttribName].Value);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a long value from an attribute of the given node
        /// </summary>
        /// <param name="pAttribName">The name of the attribute</param>
        /// <param name="pNode">The node that holds the attribute</param>
        /// <returns>The value of the attribute</returns>
        private Nullable<Int64> GetInt64Value(String pAttribName, System.Xml.XmlNode pNode) {
            try {

                return Convert.ToInt64(pNode.Attributes[pAttribName].Value);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a date value, which must not lie in the future, from an attribute of the given node
        /// </summary>
        /// <param name="pAttribName">The name of the attribute</param>
        /// <param name="pNode">The node that holds the attribute</param>
        /// <returns>The value of the attribute</returns>
        private Nullable<DateTime> GetDateTime(String pAttribName, System.Xml.XmlNode pNode) {
            // Future dates are always rejected here, with no flag to allow them. Any earlier time,
            // including one earlier today, is accepted.
            try {
                DateTime? dt = Convert.ToDateTime(pNode.Attributes[pAttribName].Value, CDAConstants.FIXED_CULTURE);

                // Forces the de-DE retry, which applies the same future check.
                if (DateTime.Now.CompareTo(dt) < 0) throw new Exception();

                return dt;
            } catch {
                try {
                    DateTime? dt = Convert.ToDateTime(pNode.Attributes[pAttribName].Value, new System.Globalization.CultureInfo("de-DE"));
                    if (DateTime.Now.CompareTo(dt) < 0) return null;
                    return dt;
                } catch {
                    return null;
                }
            }
        }

        /// <summary>
        /// Extract if the person is older than 35, checks the detail value
        /// </summary>
        /// <param name="pCode">Code of the value to check</param>
        /// <returns>True if it is correct</returns>
        private Nullable<bool> IsOlderThan35(String pCode) {
            // A null code stays null, so that "unknown" is kept apart from "not older than 35".
            if (pCode == null) return null;

            // The comparison ignores case, so "grth35" also yields true. Any other non-null code
            // gives false.
            return "GRTH35".Equals(pCode.ToUpper());
        }

        /// <summary>
        /// Extract if the person is younger than 18, checks the detail value
        /// </summary>
        /// <param name="pCode">Code of the value to check</param>
        /// <returns>True if it is correct</returns>
        private Nullable<bool> IsYoungerThan18(String pCode) {
            // A null code gives null rather than false.
            if (pCode == null) return null;

            // The comparison ignores case. Any other non-null code gives false.
            return "LETH18".Equals(pCode.ToUpper());
        }

        /// <summary>
        /// Returns true of the given value is not null
        /// </summary>
        /// <param name="pValue"></param>
        /// <returns>True if pValue is not null</returns>
        private Boolean HasValue(String pValue) {
            // An empty string counts as a value. Only null does not.
            return pValue != null;
        }

        /// <summary>
        /// Return the extension of the id-element
        /// </summary>
        /// <param name="pNode"></param>
        /// <returns>The extension of the id-element</returns>
        private String GetIdExtension(XmlNode pNode) {            
            try {
                // A null node or a missing "extension" attribute gives null.
                return pNode.Attributes["extension"].Value;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Returns all descendant text joined together, not only the direct text of the node. A
        /// null node gives null.
        /// </summary>
        private String GetText(XmlNode pNode) {            
            try {
                return pNode.InnerText;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Returns the value of the time-node
        /// </summary>
        /// <param name="pContext">Time context; can be on of the following values: effectiveTime, high, low</param>
        /// <param name="pEffectiveTime">Node that has the highest part as effectiveTime-Node</param>
        /// <returns>The value of the specified time-element</returns>
        private String GetTime(String pContext, XmlNode pEffectiveTime) {
            // A null node gives null for every context.
            if (pEffectiveTime != null) {
                switch (pContext) {
                    case "effectiveTime":
                        // There is no try here. An effectiveTime without a "value" attribute, such
                        // as one that only carries low and high, throws to the caller.
                        return pEffectiveTime.Attributes["value"].Value;
                    case "high":
                    case "low":
                        // When there is no low or high child, or it has no "value" attribute, the
                        // result is null.
                        return GetValue(LocateNodeByName(pContext, pEffectiveTime));
                    default:
                        // Any other context name, including a different letter case, gives null.
                        return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike GetValue(String, XmlNodeList), this never throws. A null node or a missing
        /// attribute gives null.
        /// </summary>
        private String GetValue(XmlNode pNode) {            
            try {                
                return pNode.Attributes["value"].Value;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// A null node or a missing "code" attribute gives null.
        /// </summary>
        private String GetCodeValue(XmlNode pNode) {
            try {
                return pNode.Attributes["code"].Value;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Locates the value element of a titer node and returns the value of the specified part
        /// </summary>
        /// <param name="pDetailContent">Name of the child element of the value node to read</param>
        /// <param name="pNode">The node with the section <code>value</code></param>
        /// <returns>The value of the specified part of the value node</returns>
        private String GetTiterValue(String pDetailContent, XmlNode pNode) {
            // Only the first value element that has a child with the given name is used. That
            // child's "value" attribute is returned, or null if the attribute is missing.
            try {
                foreach (XmlNode pValueNode in pNode.ChildNodes) {
                    if (pValueNode.Name.Equals("value")) {
                        foreach (XmlNode pCodeNode in pValueNode.ChildNodes) {
                            if (pCodeNode.Name.Equals(pDetailContent)) {
                                return GetValue(pCodeNode);
                            }
                        }
                    }
                }
            } catch {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the given part of the name of the subject of the given organizer
        /// </summary>
        /// <param name="pProperty">Name of the part of the name element</param>
        /// <param name="pOrganiser"></param>
        /// <returns></returns>
        private String GetSubjectName(String pProperty, XmlNode pOrganiser) {
            //look for the name of a organizer
            try {
                // The path followed is subject, then relatedSubject, then subject, then name, then
                // the requested part. The first match at each step wins, and the inner text of the
                // part is returned.
                foreach (XmlNode child in pOrganiser.ChildNodes) {
                    if (child.Name.Equals("subject")) {
                        foreach (XmlNode child2 in child.ChildNodes) {
                            if (child2.Name.Equals("relatedSubject")) {
                                foreach (XmlNode child3 in child2.ChildNodes) {
                                    if (child3.Name.Equals("subject")) {
                                        foreach (XmlNode child4 in child3.ChildNodes) {
                                            if (child4.Name.Equals("name")) {
                                                foreach (XmlNode child5 in child4.ChildNodes) {
                                                    if (child5.Name.Equals(pProperty)) {
                                                        // A name holding the same part twice, for example
                                                        // two given elements, returns only the first.
                                                        return child5.InnerText;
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
                // Null means the path or the requested part does not exist.
                return null;
            } catch {
                return null;
            }                                                
        }


        /// <summary>
        /// Returns the time of the encounter
        /// </summary>
        /// <param name="pContext">Time context; can be on of the following values: effectiveTime, high, low</param>
        /// <param name="pEncounter">The encounternode that contains the effectiveTime element</param>
        /// <returns>The value of the specified time-element</returns>
        private String GetTimeOfEncounter(String pContext, XmlNode pEncounter) {
            // Only the first effectiveTime child is read. Exceptions from GetTime, such as a
            // missing "value" attribute, are turned into null here.
            try {
                foreach (XmlNode encounterChild in pEncounter.ChildNodes) {
                       if (encounterChild.Name.Equals("effectiveTime")) {
                            return GetTime(pContext, encounterChild);
                       }
                   }
                return null;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Return the organization of the person who performed the encounter
        /// </summary>
        /// <param name="pEncounter"></param>
        /// <returns>The name of the performer's organization node</returns>
        private String GetPerformerOfEncounter(System.Xml.XmlNode pEncounter) {
            // A null encounter or a missing performer gives null, because any exception is caught.
            try {
                return GetPerformer(LocatePerformerOfEncounterNode(pEncounter));
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Locates the assignedEntity element in the performer element and returns the organization name of it
        /// </summary>
        /// <param name="pPerformer">The performer node that contains the assignedEntity element</param>
        /// <returns>The organization given within the performer</returns>
        private String GetPerformer(XmlNode pPerformer) {
            // The path followed is assignedEntity, then representedOrganization, then name. The
            // first name found is returned as its inner text.
            if (pPerformer != null) {
                foreach (XmlNode nodeChild in pPerformer.ChildNodes) {
                    if (nodeChild.Name.Equals("assignedEntity")) {
                        foreach (XmlNode nodeChild2 in nodeChild.ChildNodes) {
                            if (nodeChild2.Name.Equals("representedOrganization")) {
                                foreach (XmlNode nodeChild3 in nodeChild2.ChildNodes) {
                                    if (nodeChild3.Name.Equals("name")) {
                                        return nodeChild3.InnerText;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Extract a bool value from the Observation node of an organizer
        /// </summary>
        /// <param name="pOrganizer">The organizer to search within</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<bool> GetSec1Sec2Org1ObsBoolValue(XmlNode pOrganizer, String pObservationCode, String pObservationCodeSystem) {
            // LocateValue and LocateObservation run outside the try, so anything they throw
            // reaches the caller. A null value node is caught below.
            XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, pOrganizer));
            try {
                // bool.Parse accepts "true" or "false" in any case, with surrounding white space.
                // Anything else gives null.
                return bool.Parse(value.Attributes["value"].Value);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a str value from the Observation node of an organizer
        /// </summary>
        /// <param name="pOrganizer">The organizer to search within</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The text of a value of type ST, else the value of the "value" attribute of the element</returns>
        private String GetSec1Sec2Org1ObsStrgValue(XmlNode pOrganizer, String pObservationCode, String pObservationCodeSystem) {
            try {
                XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, pOrganizer));
                // For a value typed "ST" the text content is the value. Any other type, or no type
                // attribute at all, falls back to the "value" attribute.
                if (value.Attributes["type"] != null) {                    
                    if (value.Attributes["type"].Value.Equals("ST")){
                        //Return the value of the Element
                        return value.InnerText;
                    }
                }
                // A missing "value" attribute gives null through the catch.
                return value.Attributes["value"].Value;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a code value from the Observation node of an organizer
        /// </summary>
        /// <param name="pOrganizer">The organizer to search within</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "code" attribute of the element</returns>
        private String GetSec1Sec2Org1ObsCodeValue(XmlNode pOrganizer, String pObservationCode, String pObservationCodeSystem) {
            // This is outside the try. Exceptions from the locate helpers reach the caller.
            XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, pOrganizer));
            try {
                return value.Attributes["code"].Value;
            } catch {
                return null;
            }
        }
        
        /// <summary>
        /// Extract a int value from the Observation node of an organizer
        /// </summary>
        /// <param name="pOrganizer">The organizer to search within</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<Int32> GetSec1Sec2Org1ObsIntValue(XmlNode pOrganizer, String pObservationCode, String pObservationCodeSystem) {
            XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, pOrganizer));
            try {
                // Parsed with the fixed culture, so the result does not depend on the machine
                // locale. A decimal such as "3.5" gives null.
                return Int32.Parse(value.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a decimal value from the Observation node of an organizer
        /// </summary>
        /// <param name="pOrganizer">The organizer to search within</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<Decimal> GetSec1Sec2Org1ObsRealValue(XmlNode pOrganizer, String pObservationCode, String pObservationCodeSystem) {
            // This is outside the try. Only the parse and the attribute access are guarded.
            XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, pOrganizer));
            try {
                // The decimal separator follows CDAConstants.FIXED_CULTURE and not the machine
                // locale.
                return Decimal.Parse(value.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a str value from the Observation node of an organizer within an encounter
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganizerCode">Code of the organizer</param>
        /// <param name="pOrganizerCodeSystem">Codesystem of the organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The text of the observation, or else the value of the value element</returns>
        private String GetSec1Sec2Org1ObsStrgValue(XmlNode pEncounterNode, String pOrganizerCode, String pOrganizerCodeSystem, String pObservationCode, String pObservationCodeSystem) {
            try {
                // Here the organizer is searched in the entryRelationship elements of the
                // encounter, not at the section level.
                XmlNode value = LocateObservation(pObservationCode, pObservationCodeSystem, LocateEntryRelOrganizer(pOrganizerCode, pOrganizerCodeSystem, pEncounterNode));
                foreach (XmlNode childNode in value.ChildNodes) {
                    // A text child counts only if something remains after tabs and
                    // Environment.NewLine are removed. A text made only of spaces is therefore
                    // still returned. A bare line feed that differs from Environment.NewLine is
                    // also kept.
                    if (childNode.Name.Equals("text") && !childNode.InnerText.Replace("\t", "").Replace(Environment.NewLine, "").Equals("")) {
                        return childNode.InnerText;
                    }
                }
                // This step is reached only when no non-blank text child exists.
                XmlNode detail = LocateValue(value);
                // As in the organizer overload above, a value without a type attribute falls back
                // to the "value" attribute.
                if (detail.Attributes["type"] != null && detail.Attributes["type"].Value.Equals("ST")) {
                    //Return the value of the Element
                    return detail.InnerText;
                }
                return detail.Attributes["value"].Value;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a str value from the Observation node of an organizer within an encounter; for risk numbers the observation with the given risk is used
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganizerCode">Code of the organizer</param>
        /// <param name="pOrganizerCodeSystem">Codesystem of the organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <param name="pRiskCode">Code of the risk</param>
        /// <param name="pRiskCodeSystem">Codesystem of the risk</param>
        /// <returns>The text of the risk, or else the value of the "value" attribute of the element</returns>
        private String GetSec1Sec2Org1ObsStrgValue(XmlNode pEncounterNode, String pOrganizerCode, String pOrganizerCodeSystem, String pObservationCode, String pObservationCodeSystem, String pRiskCode, String pRiskCodeSystem) {
            try {
                // Risk-number observations are looked up by risk code as well, so that the
                // matching one of several observations sharing the same observation code is
                // chosen.
                if (pObservationCode.Equals("RSKNRB") && pObservationCodeSystem.Equals("2.16.840.1.113883.3.37.1.9.11.9.1")) {
                    XmlNode oneRisk = LocateObservationByRiskNumber(pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pRiskCode, pRiskCodeSystem, pEncounterNode);
                    // The text is returned only if the located observation carries the expected
                    // code and a value with the given risk code and codeSystem. Otherwise the end
                    // of the method returns null.
                    foreach (XmlNode childNode in oneRisk.ChildNodes) {
                        if (childNode.Name.Equals("code") && childNode.Attributes["code"].Value.Equals(pObservationCode) && childNode.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem)) {
                            foreach (XmlNode secondChildNode in oneRisk.ChildNodes) {
                                if (secondChildNode.Name.Equals("value") && secondChildNode.Attributes["code"].Value.Equals(pRiskCode) && secondChildNode.Attributes["codeSystem"].Value.Equals(pRiskCodeSystem)) {                                    
                                    // The first text child of the observation is returned, even if
                                    // it is blank.
                                    foreach (XmlNode thirdChildNode in oneRisk.ChildNodes) {
                                        if (thirdChildNode.Name.Equals("text")) {
                                            return thirdChildNode.InnerText;
                                        }
                                    }                                    
                                }
                            }
                        }
                    }                    
                } else {
                    // For all other observations only the "value" attribute is read. Text children
                    // and an ST type are ignored here, unlike the five-argument overload.
                    XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, LocateEntryRelOrganizer(pOrganizerCode, pOrganizerCodeSystem, pEncounterNode)));
                    return value.Attributes["value"].Value;
                }                                
            } catch {
                return null;
            }
            // Reached when the risk observation exists but does not carry the expected code or
            // value.
            return null;
        }

        /// <summary>
        /// Extract a code value from the Observation node of an organizer within an encounter
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganizerCode">Code of the organizer</param>
        /// <param name="pOrganizerCodeSystem">Codesystem of the organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "code" attribute of the element</returns>
        private String GetSec1Sec2Org1ObsCodeValue(XmlNode pEncounterNode, String pOrganizerCode, String pOrganizerCodeSystem, String pObservationCode, String pObservationCodeSystem) {
            try {
                // This delegates to the risk overload. For observations other than the risk
                // number, the empty risk arguments are never read.
                return GetSec1Sec2Org1ObsCodeValue(pEncounterNode, pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, "", "");
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a code value from the Observation node of an organizer within an encounter; for risk numbers the observation with the given risk is used
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganizerCode">Code of the organizer</param>
        /// <param name="pOrganizerCodeSystem">Codesystem of the organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <param name="pRiskCode">Code of the risk</param>
        /// <param name="pRiskCodeSystem">Codesystem of the risk</param>
        /// <returns>The value of the "code" attribute of the element</returns>
        private String GetSec1Sec2Org1ObsCodeValue(XmlNode pEncounterNode, String pOrganizerCode, String pOrganizerCodeSystem, String pObservationCode, String pObservationCodeSystem, String pRiskCode, String pRiskCodeSystem) {
            try {
                // Risk-number observations are matched on the risk code too, because several of
                // them can share the same observation code.
                if (pObservationCode.Equals("RSKNRB") && pObservationCodeSystem.Equals("2.16.840.1.113883.3.37.1.9.11.9.1")) {
                    XmlNode oneRisk = LocateObservationByRiskNumber(pOrganizerCode, pOrganizerCodeSystem, pObservationCode, pObservationCodeSystem, pRiskCode, pRiskCodeSystem, pEncounterNode);
                    foreach (XmlNode childNode in oneRisk.ChildNodes) {
                        if (childNode.Name.Equals("code") && childNode.Attributes["code"].Value.Equals(pObservationCode) && childNode.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem)) {
                            foreach (XmlNode secondChildNode in oneRisk.ChildNodes) {
                                if (secondChildNode.Name.Equals("value") && secondChildNode.Attributes["code"].Value.Equals(pRiskCode) && secondChildNode.Attributes["codeSystem"].Value.Equals(pRiskCodeSystem)) {
                                    // This always equals pRiskCode once matched. The call
                                    // therefore confirms that such a risk exists rather than
                                    // reading new data.
                                    return secondChildNode.Attributes["code"].Value;
                                }
                            }
                        }
                    }
                } else {
                    XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, LocateEntryRelOrganizer(pOrganizerCode, pOrganizerCodeSystem, pEncounterNode)));
                    // For other observations the "code" attribute of the value element is
                    // returned, or null if it is missing.
                    return value.Attributes["code"].Value;
                }                
            } catch {
                return null;
            }
            return null;
        }


        /// <summary>
        /// Extract a int value from the Observation node of an organizer within an encounter
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganiserCode">Code of the organizer</param>
        /// <param name="pOrganiserCodeSystem">Codesystem of the organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<Int32> GetSec1Sec2Org1ObsIntValue(XmlNode pEncounterNode, String pOrganiserCode, String pOrganiserCodeSystem, String pObservationCode, String pObservationCodeSystem) {
            try {
                XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, LocateEntryRelOrganizer(pOrganiserCode, pOrganiserCodeSystem, pEncounterNode)));
                // Parsed with the fixed culture. A non-integer or out-of-range text gives null.
                return Int32.Parse(value.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a int value from the Observation node of a sub organizer of an organizer within an encounter
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganiserCode">Code of the organizer</param>
        /// <param name="pOrganiserCodeSystem">Codesystem of the organizer</param>
        /// <param name="pOrganiser2Code">Code of the sub organizer</param>
        /// <param name="pOrganiser2CodeSystem">Codesystem of the sub organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<Int32> GetSec1Sec2Org1Org2ObsIntValue(XmlNode pEncounterNode, String pOrganiserCode, String pOrganiserCodeSystem, String pOrganiser2Code, String pOrganiser2CodeSystem, String pObservationCode, String pObservationCodeSystem) {
            try {
                // The path followed is the encounter, then an entryRelationship organizer, then a
                // component sub-organizer, then the observation. A null at any step makes the next
                // step throw, which gives null.
                XmlNode oneOrganizer = LocateEntryRelOrganizer(pOrganiserCode, pOrganiserCodeSystem, pEncounterNode);
                XmlNode secondOrganizer = LocateCompOrganizer(pOrganiser2Code, pOrganiser2CodeSystem, oneOrganizer);
                XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, secondOrganizer));
                return Int32.Parse(value.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a decimal value from the Observation node of an organizer within an encounter
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganiserCode">Code of the organizer</param>
        /// <param name="pOrganiserCodeSystem">Codesystem of the organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<Decimal> GetSec1Sec2Org1ObsRealValue(XmlNode pEncounterNode, String pOrganiserCode, String pOrganiserCodeSystem, String pObservationCode, String pObservationCodeSystem) {
            try {
                XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, LocateEntryRelOrganizer(pOrganiserCode, pOrganiserCodeSystem, pEncounterNode)));
                // The separator follows CDAConstants.FIXED_CULTURE. A missing node at any level
                // gives null.
                return Decimal.Parse(value.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a bool value from the Observation node of an organizer within an encounter
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganiserCode">Code of the organizer</param>
        /// <param name="pOrganiserCodeSystem">Codesystem of the organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<bool> GetSec1Sec2Org1ObsBoolValue(XmlNode pEncounterNode, String pOrganiserCode, String pOrganiserCodeSystem, String pObservationCode, String pObservationCodeSystem) {
            try {
                XmlNode value = LocateValue(LocateObservation(pObservationCode, pObservationCodeSystem, LocateEntryRelOrganizer(pOrganiserCode, pOrganiserCodeSystem, pEncounterNode)));
                // Only "true" or "false", in any case, are accepted. Other text gives null.
                return bool.Parse(value.Attributes["value"].Value);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a code value from the Observation node of a sub organizer in side of the given organizer
        /// </summary>
        /// <param name="pOrganiserNode">The organizer to search within</param>
        /// <param name="pCompOrganiserCode">Code of the sub organizer</param>
        /// <param name="pCompOrganiserCodeSystem">Codesystem of the sub organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "code" attribute of the element</returns>
        private String GetSec1Sec2Org1Org2ObsCodeValue(XmlNode pOrganiserNode, String pCompOrganiserCode, String pCompOrganiserCodeSystem, String pObservationCode, String pObservationCodeSystem) {
            try {                
                // The five-argument LocateObservation overload takes the sub-organizer code and
                // the observation code together and searches from the given organizer.
                XmlNode observsation = LocateObservation(pCompOrganiserCode, pCompOrganiserCodeSystem, pObservationCode, pObservationCodeSystem, pOrganiserNode);
                XmlNode value = LocateValue(observsation);
                return value.Attributes["code"].Value;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a decimal value from the Observation node of a sub organizer of an organizer within an encounter
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganizerCode">Code of the organizer</param>
        /// <param name="pOrganizerCodeSystem">Codesystem of the organizer</param>
        /// <param name="pCompOrganizerCode">Code of the sub organizer</param>
        /// <param name="pCompOrganizerCodeSystem">Codesystem of the sub organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<Decimal> GetSec1Sec2Org1Org2ObsRealValue(XmlNode pEncounterNode, String pOrganizerCode, String pOrganizerCodeSystem, String pCompOrganizerCode, String pCompOrganizerCodeSystem, String pObservationCode, String pObservationCodeSystem) {
            try {
                // A missing organizer or sub-organizer makes a later step throw, which gives null.
                XmlNode organizer = LocateEntryRelOrganizer(pOrganizerCode, pOrganizerCodeSystem, pEncounterNode);
                XmlNode compOrganizer = LocateCompOrganizer(pCompOrganizerCode, pCompOrganizerCodeSystem, organizer);
                XmlNode observation = LocateObservation(pObservationCode, pObservationCodeSystem, compOrganizer);
                XmlNode value = LocateValue(observation);
                return Decimal.Parse(value.Attributes["value"].Value, CDAConstants.FIXED_CULTURE);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a code value from the Observation node of a sub organizer of an organizer within an encounter
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganizerCode">Code of the organizer</param>
        /// <param name="pOrganizerCodeSystem">Codesystem of the organizer</param>
        /// <param name="pCompOrganizerCode">Code of the sub organizer</param>
        /// <param name="pCompOrganizerCodeSystem">Codesystem of the sub organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <returns>The value of the "code" attribute of the element</returns>
        private String GetSec1Sec2Org1Org2ObsCodeValue(XmlNode pEncounterNode, String pOrganizerCode, String pOrganizerCodeSystem, String pCompOrganizerCode, String pCompOrganizerCodeSystem, String pObservationCode, String pObservationCodeSystem) {
            // Same path as the decimal variant above, but returns the "code" attribute of the
            // value.
            try {
                XmlNode organizer = LocateEntryRelOrganizer(pOrganizerCode, pOrganizerCodeSystem, pEncounterNode);
                XmlNode compOrganizer = LocateCompOrganizer(pCompOrganizerCode, pCompOrganizerCodeSystem, organizer);
                XmlNode observation = LocateObservation(pObservationCode, pObservationCodeSystem, compOrganizer);
                XmlNode value = LocateValue(observation);
                return value.Attributes["code"].Value;
            } catch {
                return null;
            }
        }


        /// <summary>
        /// Extract the text of the Observation node of an organizer within an encounter
        /// </summary>
        /// <param name="pEncounterNode">The encounter to search within</param>
        /// <param name="pOrganizerCode">Code of the organizer</param>
        /// <param name="pOrganizerCodeSystem">Codesystem of the organizer</param>
        /// <param name="pObservationCode">Code of the observation</param>
        /// <param name="pObservationCodeSystem">Codesystem of the observation</param>
        /// <param name="pDetailContextCode">Name of the detail element; only "text" is supported</param>
        /// <returns>The text of the detail element</returns>
        private String GetSec1Sec2Org1ObsDetStrgValue(XmlNode pEncounterNode, String pOrganizerCode, String pOrganizerCodeSystem, String pObservationCode, String pObservationCodeSystem, String pDetailContextCode) {
            try {
                XmlNode organizer = LocateEntryRelOrganizer(pOrganizerCode, pOrganizerCodeSystem, pEncounterNode);
                XmlNode observation = LocateObservation(pObservationCode, pObservationCodeSystem, organizer);
                // Only "text" is read. Any other detail name gives null without searching.
                switch (pDetailContextCode) {
                    case "text":
                        // GetText returns all descendant text of the first text element. A missing
                        // text element gives null.
                        return GetText(LocateNodeByName(pDetailContextCode, observation));
                    default:
                        return null;
                }
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract a bool value from the value node of the given node
        /// </summary>
        /// <param name="pOrganiserNode">The node to search within</param>
        /// <returns>The value of the "value" attribute of the element</returns>
        private Nullable<bool> GetSec1ObsDetBoolValue(XmlNode pOrganiserNode) {
            try {
                // The first child named "value" is used.
                XmlNode value = LocateNodeByName("value", pOrganiserNode);
                // If the node or its "value" attribute is missing, GetValue returns null and
                // bool.Parse throws, which gives null. Only "true" or "false" are accepted.
                return bool.Parse(GetValue(value));                
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Extract the protocol number from the id of the organizer
        /// </summary>
        /// <param name="pOrganiserNode">The organizer to be read</param>
        /// <returns>Extension of the id element</returns>
        private String GetProtokollNummer(XmlNode pOrganiserNode) {
            // There is no try here. GetIdExtension turns a missing id element or a missing
            // "extension" attribute into null, provided LocateNodeByName returns null rather than
            // throwing.
            XmlNode value = LocateNodeByName("id", pOrganiserNode);
            return GetIdExtension(value);
        }

    }
}
