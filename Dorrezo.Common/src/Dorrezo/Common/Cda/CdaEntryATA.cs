/*
 * Builds one CDA entry that wraps an observation, in two forms: GetXmlFragment streams it to a
 * string through an XmlTextWriter, and CreateXmlFragment builds nodes inside a caller's
 * XmlDocument. Both forms take the inherited header fields plus NegationInd, Value, Performer and
 * Participants. Both emit them in one fixed order: template id, ids, code, status code, effective
 * times, value, text, performer, participants. Child parts supply their own XML, as raw strings in
 * the first form and as appended nodes in the second. The parameterless overloads pass
 * EntryNodeName and EntryTypeCode to the two-argument ones. The string form names the inner
 * element observationMedia, while the node form names it observation.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// class CdaEntryATA for Using inside Alert Entry
    /// </summary>
    public class CdaEntryATA : CdaEntryBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CdaEntryATA() : base()
        {
            // The list starts empty rather than null, so callers can call Add at once. Both
            // exports still test for null and an empty count, so setting it to null later only
            // leaves participants out.
            Participants = new List<CdaParticipant>();
            // Every date in both exports uses this pattern, so only the day is written: eight
            // digits for year, month and day, with no time or zone.
            TimeFormat = "yyyyMMdd";
            // With an empty type code, both two-argument exports leave the typeCode attribute off
            // the entry element.
            EntryTypeCode = string.Empty;
        }

        /// <summary>
        /// Defines if the observation is negated
        /// </summary>
        public bool NegationInd { get; set; }

        /// <summary>
        /// get or set the value
        /// </summary>
        public ValueElement Value { get; set; }

        /// <summary>
        /// Performer
        /// </summary>
        public CdaPerformer Performer { get; set; }

        /// <summary>
        /// Participants
        /// </summary>
        public List<CdaParticipant> Participants { get; set; }


        /// <summary>
        /// Exports content as XML
        /// </summary>
        /// <returns>xml fragment as string</returns>  
        public override string GetXmlFragment()
        {
            // The node name comes from the inherited EntryNodeName, which this constructor does
            // not set.
            return GetXmlFragment(EntryNodeName, EntryTypeCode);
        }

        /// <summary>
        /// GetXmlFragment
        /// </summary>
        /// <param name="nodeName">name of the node</param>
        /// <param name="typeCode">type code</param>
        /// <returns>GetXmlFragment as string</returns>  
        public override string GetXmlFragment(string nodeName, string typeCode)
        {
            // The writer targets an in-memory stream, and the result is read back from that same
            // stream at the end, so the stream must stay open until the read.
            using (MemoryStream xmlStream = new MemoryStream())
            {
                // No WriteStartDocument is called, so the output has no XML declaration and can be
                // embedded as a fragment.
                XmlTextWriter writer = new XmlTextWriter(xmlStream, Encoding.UTF8);

                // entry element  
                writer.WriteStartElement(nodeName);
                if (!string.IsNullOrEmpty(typeCode)) writer.WriteAttributeString("typeCode", typeCode);
                // lt. Specs is this entry an observation element with generic name observationMedia in header within section medications
                writer.WriteStartElement("observationMedia");
                // further descriptions
                writer.WriteAttributeString("classCode", "OBS");
                // All attributes of observationMedia must be written before any content. The first
                // WriteRaw or child element closes the start tag, and after that no attribute can
                // be added.
                writer.WriteAttributeString("moodCode", "EVN");
                // negationInd is written only when it is true; false leaves the attribute out
                // rather than writing "false".
                if (NegationInd) writer.WriteAttributeString("negationInd", "true");

                // Template ID
                if (TemplateId != null)
                {
                    // Child fragments go in through WriteRaw, which the writer neither escapes nor
                    // checks, so each one must already be well-formed XML.
                    string attribDecl = TemplateId.GetXmlFragment();
                    if (!string.IsNullOrEmpty(attribDecl)) writer.WriteRaw(attribDecl);
                }

                // Ids?
                if ((this.IDs != null) && (this.IDs.Count > 0))
                {
                    foreach (InstanceIdentifier id in IDs)
                    {
                        // Exporting has a side effect: an identifier with no node name keeps "id"
                        // afterwards, so the caller's IDs objects are changed.
                        if (string.IsNullOrEmpty(id.NodeName)) id.NodeName = "id";
                        string attribId = id.GetXmlFragment();
                        if (!string.IsNullOrEmpty(attribId)) writer.WriteRaw(attribId);
                    }
                }

                // Code
                if (Code != null)
                {
                    string value = Code.GetXmlFragment();
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }

                // StatusCode
                if (this.StatusCode != null)
                {
                    // The status code is rendered under the element name statusCode passed here.
                    string elStatusCode = this.StatusCode.GetXmlFragment("statusCode");
                    if (!string.IsNullOrEmpty(elStatusCode)) writer.WriteRaw(elStatusCode);
                }

                // Effective Time ----------------------------
                if (this.EffectiveTime != null)
                {
                    writer.WriteStartElement("effectiveTime");
                    // A set EffectiveTime gives one effectiveTime element with a value attribute.
                    // If low or high are also set, a second effectiveTime element follows, so both
                    // can appear.
                    writer.WriteAttributeString("value", this.EffectiveTime.Value.ToString(this.TimeFormat));
                    writer.WriteEndElement();
                }
                // Effective Time Low and High -----------------------
                if ((EffectiveDateLow != null) || (EffectiveDateHigh != null))
                {
                    // wrapper element  
                    writer.WriteStartElement("effectiveTime");
                    // Either bound may be missing; with only high set, the wrapper holds just a
                    // high child. A low of DateTime.MinValue gets no special handling and is
                    // written as 00010101.
                    if (EffectiveDateLow != null)
                    {
                        writer.WriteStartElement("low");
                        writer.WriteAttributeString("value", EffectiveDateLow.Value.ToString(TimeFormat));
                        writer.WriteEndElement();
                    }
                    if (EffectiveDateHigh != null)
                    {
                        writer.WriteStartElement("high");
                        // A high value of DateTime.MinValue means an unknown end and becomes
                        // nullFlavor NAV.
                        if (EffectiveDateHigh.Value.Equals(System.DateTime.MinValue))
                        {
                            CdaNullFlavor nullFlavor = new CdaNullFlavor(NullFlavorType.NAV);
                            writer.WriteAttributeString("nullFlavor", nullFlavor.GetXmlAttributeValueString());
                        }
                        else
                        {
                            writer.WriteAttributeString("value", EffectiveDateHigh.Value.ToString(TimeFormat));
                        }
                        writer.WriteEndElement();
                    }
                    // This closes the wrapper effectiveTime and must pair with the
                    // WriteStartElement above, or every later child would nest inside it.
                    writer.WriteEndElement();
                }

                // Value
                if (Value != null)
                {
                    // Value renders itself; an empty result is skipped rather than written.
                    string value = Value.GetXmlFragment();
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }

                // Text
                if (!string.IsNullOrEmpty(Text))
                {
                    // Plain Text wins, and WriteElementString escapes it. TextElement is used only
                    // when Text is null or empty, and it is inserted raw as markup.
                    writer.WriteElementString("text", Text);
                }
                else if (this.TextElement != null)
                {
                    string value = this.TextElement.GetXmlFragment();
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }

                // Performer
                if (Performer != null)
                {
                    // Performer comes before the participants, and participants follow in list
                    // order.
                    string xml = Performer.GetXmlFragment();
                    if (!string.IsNullOrEmpty(xml)) writer.WriteRaw(xml);
                }

                // Participants
                if ((Participants != null) && (Participants.Count > 0))
                {
                    foreach (CdaParticipant part in Participants)
                    {
                        string xmlData = part.GetXmlFragment();
                        if (!string.IsNullOrEmpty(xmlData)) writer.WriteRaw(xmlData);
                    }
                }

                // close observationMedia
                writer.WriteEndElement();

                // close entry  
                writer.WriteEndElement();
                // Flush pushes buffered output into the stream; without it, the read below could
                // miss the closing tags.
                writer.Flush();
                // Writing left the position at the end of the stream, where ReadToEnd would return
                // an empty string, so the stream is rewound first.
                xmlStream.Seek(0, System.IO.SeekOrigin.Begin);
                // StreamReader defaults to UTF-8 with byte-order-mark detection, which matches the
                // writer's encoding.
                System.IO.StreamReader reader = new System.IO.StreamReader(xmlStream);
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Create Xml Fragment node element as XmlNode.
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <returns>Return a XmlNode that contains the set of needed Xml elements and attributes.</returns>
        public override XmlNode CreateXmlFragment(XmlDocument doc)
        {
            // These are the same defaults as in the string export, EntryNodeName and
            // EntryTypeCode.
            return CreateXmlFragment(doc, EntryNodeName, EntryTypeCode);
        }

        /// <summary>
        /// CreateXmlFragment
        /// </summary>
        /// <param name="doc">xml document</param>
        /// <param name="nodeName">name of the node</param>
        /// <param name="typeCode">type code</param>
        /// <returns>xml node</returns>  
        public override XmlNode CreateXmlFragment(XmlDocument doc, string nodeName, string typeCode)
        {
            // entry element  
            XmlDocumentFragment fragment = doc.CreateDocumentFragment();
            // Every node is created by doc, because nodes from another document could not be
            // appended to its tree.
            XmlElement eleEntry = doc.CreateElement(nodeName);
            if (!string.IsNullOrEmpty(typeCode)) eleEntry.SetAttribute("typeCode", typeCode);
            // A document fragment is returned rather than the element itself. When the caller
            // appends it, the entry element moves into place and the fragment is left empty.
            fragment.AppendChild(eleEntry);


            // observation element
            XmlElement eleObs = doc.CreateElement("observation");
            // further descriptions
            eleObs.SetAttribute("classCode", "OBS");
            eleObs.SetAttribute("moodCode", "EVN");
            if (NegationInd) eleObs.SetAttribute("negationInd", "true");
            // In this form the element is named observation, while the string form writes
            // observationMedia.
            eleEntry.AppendChild(eleObs);

            XmlElement element = null;
            XmlNode node = null;

            // Templete ID
            if (TemplateId != null)
            {
                // Each child part builds its node from the same doc, and null results are skipped.
                node = TemplateId.CreateXmlFragment(doc);
                if (node != null) eleObs.AppendChild(node);
            }
            // Ids?
            if ((this.IDs != null) && (this.IDs.Count > 0))
            {
                foreach (InstanceIdentifier id in IDs)
                {
                    // The same NodeName side effect as in the string export applies here.
                    if (string.IsNullOrEmpty(id.NodeName)) id.NodeName = "id";
                    XmlNode idNode = id.CreateXmlFragment(doc);
                    if (idNode != null) eleObs.AppendChild(idNode);
                }
            }

            // Code
            if (Code != null)
            {
                node = Code.CreateXmlFragment(doc);
                if (node != null) eleObs.AppendChild(node);
            }

            // StatusCode
            if (this.StatusCode != null)
            {
                node = this.StatusCode.CreateXmlFragment(doc, "statusCode");
                if (node != null) eleObs.AppendChild(node);
            }

            // Effective Time ----------------------------
            if (this.EffectiveTime != null)
            {
                element = doc.CreateElement("effectiveTime");
                if (element != null)
                {
                    // This uses the same TimeFormat as the string export, so both forms produce
                    // identical digits.
                    element.SetAttribute("value", this.EffectiveTime.Value.ToString(this.TimeFormat));
                    eleObs.AppendChild(element);
                }
            }

            // Effective Time Low and High -----------------------
            if ((EffectiveDateLow != null) || (EffectiveDateHigh != null))
            {
                // wrapper element  
                element = doc.CreateElement("effectiveTime");
                XmlElement eleSub = null;
                if (EffectiveDateLow != null)
                {
                    eleSub = doc.CreateElement("low");
                    eleSub.SetAttribute("value", EffectiveDateLow.Value.ToString(TimeFormat));
                    element.AppendChild(eleSub);
                }
                if (EffectiveDateHigh != null)
                {
                    eleSub = doc.CreateElement("high");
                    // The MinValue rule matches the string export; the NAV null flavor is added as
                    // an attribute node built from doc.
                    if (EffectiveDateHigh.Value.Equals(System.DateTime.MinValue))
                    {
                        CdaNullFlavor nullFlavor = new CdaNullFlavor(NullFlavorType.NAV);
                        eleSub.Attributes.Append(nullFlavor.GetXmlAttributeValue(doc));
                    }
                    else
                    {
                        eleSub.SetAttribute("value", EffectiveDateHigh.Value.ToString(TimeFormat));
                    }
                    element.AppendChild(eleSub);
                }
                // The wrapper is appended only after its bounds are filled, and it lands after the
                // single effectiveTime if there is one.
                eleObs.AppendChild(element);

            }

            // Value
            if (Value != null)
            {
                // The return value is not appended here. Value reaches eleObs only through
                // AppendXml, which is given eleObs as its parent.
                node = Value.AppendXml(doc, eleObs);
            }

            // Text
            if (!string.IsNullOrEmpty(Text))
            {
                element = doc.CreateElement("text");
                if (element != null)
                {
                    // InnerText escapes markup characters, just as WriteElementString does in the
                    // string export.
                    element.InnerText = Text;
                    eleObs.AppendChild(element);
                }
            }
            else if (this.TextElement != null)
            {
                // TextElement is serialized to a string and parsed back through InnerXml, so it
                // must be well-formed; otherwise InnerXml throws an XmlException.
                string value = this.TextElement.GetXmlFragment();
                if (!string.IsNullOrEmpty(value))
                {
                    XmlDocumentFragment textFragment = doc.CreateDocumentFragment();
                    textFragment.InnerXml = value;
                    eleObs.AppendChild(textFragment);
                }
            }

            // Performer
            if (Performer != null)
            {
                node = Performer.CreateXmlFragment(doc);
                if (node != null) eleObs.AppendChild(node);
            }

            // Participants
            if ((Participants != null) && (Participants.Count > 0))
            {
                foreach (CdaParticipant part in Participants)
                {
                    // Participants are appended in list order after the performer.
                    XmlNode xmlData = part.CreateXmlFragment(doc);
                    if (xmlData != null) eleObs.AppendChild(xmlData);
                }
            }

            // Nothing in this method attaches the entry to doc's tree; the caller must insert the
            // returned fragment.
            return fragment;
        }
    }
}
