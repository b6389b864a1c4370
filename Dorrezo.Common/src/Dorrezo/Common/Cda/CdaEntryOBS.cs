/*
 * Renders a CDA observation entry either as XML text, for splicing with WriteRaw, or as nodes of a
 * caller's XmlDocument. Both forms wrap an observation element with classCode OBS and moodCode EVN
 * in an outer element named by EntryNodeName and EntryTypeCode. Children are added in one fixed
 * order: templateId, ids, code, statusCode, effective times, value, text, performer and
 * participants. There is no nested entry list, and the inner element name and codes are written as
 * literals in both forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    public class CdaEntryOBS : CdaEntryBase
    {
        #region Public properties

        /// <summary>
        /// Starts the participant list empty and sets an eight-digit, date-only time format, so
        /// times of day are dropped from every effective time.
        /// </summary>
        public CdaEntryOBS()
        {
            this.Participants = new List<CdaParticipant>();
            this.TimeFormat = "yyyyMMdd";
        }

        /// <summary>
        /// Written as negationInd="true" only when set; false omits the attribute.
        /// </summary>
        public bool NegationInd { get; set; }

        public ValueElement Value { get; set; }

        public CdaPerformer Performer { get; set; }

        /// <summary>
        /// Rendered after the performer, in list order; a null list is skipped.
        /// </summary>
        public List<CdaParticipant> Participants { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Delegates with the entry's stored wrapper name and type code, which default to entry and
        /// COMP.
        /// </summary>
        public override string GetXmlFragment()
        {
            return this.GetXmlFragment(this.EntryNodeName, this.EntryTypeCode);
        }

        /// <summary>
        /// Builds the element in a memory stream without an XML declaration, so the returned text
        /// is a single element ready to be spliced into another writer. Sub-parts arrive as text
        /// and are copied raw, without being checked.
        /// </summary>
        public override string GetXmlFragment(string nodeName, string typeCode)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
                writer.WriteStartElement(nodeName);
                // With a null or empty typeCode, the wrapper is written without that attribute.
                if (!string.IsNullOrEmpty(typeCode)) writer.WriteAttributeString("typeCode", typeCode);
                writer.WriteStartElement("observation");
                writer.WriteAttributeString("classCode", "OBS");
                writer.WriteAttributeString("moodCode", "EVN");
                if (this.NegationInd) writer.WriteAttributeString("negationInd", "true");
                if (this.TemplateId != null)
                {
                    string templateId = this.TemplateId.GetXmlFragment();
                    if (!string.IsNullOrEmpty(templateId)) writer.WriteRaw(templateId);
                }
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    foreach (InstanceIdentifier ii in this.IDs)
                    {
                        // Fills in id as the node name on identifiers that lack one. This changes
                        // the identifier object itself, so later renderings see the new name.
                        if (string.IsNullOrEmpty(ii.NodeName)) ii.NodeName = "id";
                        string IIstr = ii.GetXmlFragment();
                        if (!string.IsNullOrEmpty(IIstr)) writer.WriteRaw(IIstr);
                    }

                }
                if (this.Code != null)
                {
                    string codestr = this.Code.GetXmlFragment();
                    if (!string.IsNullOrEmpty(codestr)) writer.WriteRaw(codestr);
                }
                if (this.StatusCode != null)
                {
                    string statusCodestr = this.StatusCode.GetXmlFragment("statusCode");
                    if (!string.IsNullOrEmpty(statusCodestr)) writer.WriteRaw(statusCodestr);
                }
                // If both EffectiveTime and a low/high range are set, two effectiveTime elements
                // are written, the single point first.
                if (this.EffectiveTime != null && this.EffectiveTime.HasValue)
                {
                    // Only supports a single point in time (just for simplicity right now)
                    writer.WriteStartElement("effectiveTime");
                    writer.WriteAttributeString("value", this.EffectiveTime.Value.ToString(this.TimeFormat));
                    writer.WriteEndElement();
                }
                if (this.EffectiveDateLow.HasValue || this.EffectiveDateHigh.HasValue)
                {
                    writer.WriteStartElement("effectiveTime");
                    if (this.EffectiveDateLow.HasValue)
                    {
                        writer.WriteStartElement("low");
                        writer.WriteAttributeString("value", this.EffectiveDateLow.Value.ToString(this.TimeFormat));
                        writer.WriteEndElement();
                    }
                    if (this.EffectiveDateHigh.HasValue)
                    {
                        writer.WriteStartElement("high");
                        // A high bound equal to DateTime.MinValue stands for an unavailable end
                        // and becomes a NAV null flavour instead of a value. For example, a set
                        // low with high equal to MinValue gives a low with an eight-digit value
                        // and a high with only the nullFlavor attribute.
                        if (this.EffectiveDateHigh.Value.Equals(DateTime.MinValue))
                        {
                            CdaNullFlavor nf = new CdaNullFlavor(NullFlavorType.NAV);
                            writer.WriteAttributeString("nullFlavor", nf.GetXmlAttributeValueString());
                        }
                        else
                        {
                            writer.WriteAttributeString("value", this.EffectiveDateHigh.Value.ToString(this.TimeFormat));
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                if (this.Value != null)
                {
                    string value = this.Value.GetXmlFragment();
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }
                // Non-empty Text is escaped and written as a text element, and TextElement is then
                // ignored; TextElement's markup is used only when Text is null or empty.
                if (!string.IsNullOrEmpty(this.Text))
                {
                    writer.WriteElementString("text", this.Text);
                }
                else if (this.TextElement != null)
                {
                    string tstr = this.TextElement.GetXmlFragment();
                    if (!string.IsNullOrEmpty(tstr))
                        writer.WriteRaw(tstr);
                }

                if (Performer != null)
                {
                    string p = Performer.GetXmlFragment();
                    if (!string.IsNullOrEmpty(p)) writer.WriteRaw(p);
                }

                if (Participants != null && Participants.Count > 0)
                {
                    foreach (CdaParticipant participant in Participants)
                    {
                        string p = participant.GetXmlFragment();
                        if (!string.IsNullOrEmpty(p)) writer.WriteRaw(p);
                    }
                }

                // Closes the observation element, then the wrapper.
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.Flush();
                // Rewinds so ReadToEnd reads from the first byte written.
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Same defaults as the text overload, so both forms produce the same wrapper.
        /// </summary>
        public override XmlNode CreateXmlFragment(XmlDocument doc)
        {
            return CreateXmlFragment(doc, EntryNodeName, EntryTypeCode);
        }

        /// <summary>
        /// Returns a document fragment holding the wrapper element, so the caller appends it to a
        /// node of the same doc.
        /// </summary>
        public override XmlNode CreateXmlFragment(XmlDocument doc, string nodeName, string typeCode)
        {
            // Nodes come from doc and must stay in it; appending the fragment to a node of another
            // document raises an ArgumentException. Appending the fragment moves its wrapper out
            // and leaves the fragment empty.
            XmlDocumentFragment docFrag = doc.CreateDocumentFragment();

            XmlElement xmlDescriptionFlag = doc.CreateElement(nodeName);
            if (!string.IsNullOrEmpty(typeCode)) xmlDescriptionFlag.SetAttribute("typeCode", typeCode);
            docFrag.AppendChild(xmlDescriptionFlag);
            XmlElement xmlDescription = doc.CreateElement("observation");
            xmlDescription.SetAttribute("classCode", "OBS");
            xmlDescription.SetAttribute("moodCode", "EVN");
            if (this.NegationInd) xmlDescription.SetAttribute("negationInd", "true");
            xmlDescriptionFlag.AppendChild(xmlDescription);

            #region Description

            XmlElement xml = null;
            XmlNode xmlFragment = null;
            
            if (this.TemplateId != null)
            {
                xmlFragment = this.TemplateId.CreateXmlFragment(doc);
                if (xmlFragment != null)
                    xmlDescription.AppendChild(xmlFragment);
            }

            if (this.IDs != null && this.IDs.Count > 0)
            {
                foreach (InstanceIdentifier ii in IDs)
                {
                    // Same node-name fill-in as the text form; it also changes the caller's
                    // identifier.
                    if (string.IsNullOrEmpty(ii.NodeName)) ii.NodeName = "id";
                    XmlNode iixml = ii.CreateXmlFragment(doc);
                    if (iixml != null)
                        xmlDescription.AppendChild(iixml);
                }
            }

            if(Code != null)
            {
                xmlFragment = Code.CreateXmlFragment(doc);
                if (xmlFragment != null)
                    xmlDescription.AppendChild(xmlFragment);
            }

            if (StatusCode != null)
            {
                // Rendered with the element name statusCode, as in the text form.
                xmlFragment = StatusCode.CreateXmlFragment(doc, "statusCode");
                if (xmlFragment != null)
                    xmlDescription.AppendChild(xmlFragment);
            }


            if (this.EffectiveTime != null && this.EffectiveTime.HasValue )
            {
                // Only supports a single point in time (just for simplicity right now)
                xml = doc.CreateElement("effectiveTime");
                if (xml != null)
                {
                    xml.SetAttribute("value", this.EffectiveTime.Value.ToString(this.TimeFormat));
                    xmlDescription.AppendChild(xml);
                }
            }
            // Low and high share one effectiveTime element, and either bound alone is enough to
            // write it.
            if (this.EffectiveDateLow.HasValue || this.EffectiveDateHigh.HasValue)
            {
                xml = doc.CreateElement("effectiveTime");
                XmlElement xmlLowHigh = null;
                if (this.EffectiveDateLow.HasValue)
                {
                    xmlLowHigh = doc.CreateElement("low");
                    xmlLowHigh.SetAttribute("value", this.EffectiveDateLow.Value.ToString(this.TimeFormat));
                    xml.AppendChild(xmlLowHigh);
                }
                if (this.EffectiveDateHigh.HasValue)
                {
                    xmlLowHigh = doc.CreateElement("high");
                    // MinValue becomes a NAV nullFlavor attribute created by doc, matching the
                    // text form.
                    if(this.EffectiveDateHigh.Value.Equals(DateTime.MinValue))
                    {
                        CdaNullFlavor nf = new CdaNullFlavor(NullFlavorType.NAV);
                        xmlLowHigh.Attributes.Append(nf.GetXmlAttributeValue(doc));
                    }
                    else
                    {
                        xmlLowHigh.SetAttribute("value", this.EffectiveDateHigh.Value.ToString(this.TimeFormat));
                    }
                    xml.AppendChild(xmlLowHigh);

                }
                xmlDescription.AppendChild(xml);
            }
            if (this.Value != null)
            {
                // AppendXml attaches the value under the observation itself, keeping it between
                // the effective times and the text, as in the text form.
                xmlFragment = this.Value.AppendXml(doc, xmlDescription);
            }
            if (!string.IsNullOrEmpty(this.Text))
            {
                xml = doc.CreateElement("text");
                if (xml != null)
                {
                    xml.InnerText = this.Text;
                    xmlDescription.AppendChild(xml);
                }
            }
            else if (this.TextElement != null)
            {
                // TextElement's markup is parsed into a fragment of doc through InnerXml, so
                // malformed markup raises an XmlException here rather than being copied through.
                string value = this.TextElement.GetXmlFragment();
                if (!string.IsNullOrEmpty(value))
                {
                    XmlDocumentFragment textFragment = doc.CreateDocumentFragment();
                    textFragment.InnerXml = value;
                    xmlDescription.AppendChild(textFragment);
                }
            }

            if (Performer != null)
            {
                xmlFragment = Performer.CreateXmlFragment(doc);
                if (xmlFragment != null)
                    xmlDescription.AppendChild(xmlFragment);
            }

            // Each participant node is built in doc and appended in list order; null results are
            // skipped.
            if (this.Participants != null && Participants.Count > 0)
            {
                foreach (CdaParticipant participant in Participants)
                {
                    XmlNode participantxml = participant.CreateXmlFragment(doc);
                    if (participantxml != null)
                        xmlDescription.AppendChild(participantxml);

                }
            }

            #endregion
            // Returns the fragment, so callers who need the wrapper element itself read it from
            // the fragment before appending.
            return docFrag;
        }

        #endregion
    }
}
