/*
 * Renders a CDA act entry in two forms: GetXmlFragment produces it as text through an
 * XmlTextWriter, and CreateXmlFragment produces nodes owned by a given XmlDocument. Both forms
 * wrap an act element in an outer element whose name and typeCode default to the EntryNodeName and
 * EntryTypeCode inherited from CdaEntryBase. Both emit the children in the same sequence. Nested
 * entries in EntriesRelationShip are rendered recursively through the same virtual methods, so
 * every nested type must override them. A change to one form should be mirrored in the other to
 * keep the outputs alike.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    public class CdaEntryACT : CdaEntryBase
    {
        #region Public properties

        /// <summary>
        /// Sets the inner element name and the class and mood codes read by the text form. Both
        /// lists start empty, so the loops below only meet null if a caller assigns it. TimeFormat
        /// gives eight digits, year-month-day, so any time of day is dropped.
        /// </summary>
        public CdaEntryACT()
        {
            this.Participants = new List<CdaParticipant>();
            this.EntriesRelationShip = new List<CdaEntryBase>();
            this.TimeFormat = "yyyyMMdd";
            EntryTypeSubElementName = "act";
            EntryTypeSubElementClassCode = "ACT";
            EntryTypeSubElementmoodCode = "EVN";
        }

        /// <summary>
        /// When true, the act element carries negationInd="true"; when false, the attribute is left
        /// out rather than written as false.
        /// </summary>
        public bool NegationInd { get; set; }

        public ValueElement Value { get; set; }

        public CdaPerformer Performer { get; set; }

        public List<CdaParticipant> Participants { get; set; }

        /// <summary>
        /// Child entries rendered inside the act after the participants, each through its own
        /// GetXmlFragment or CreateXmlFragment.
        /// </summary>
        public List<CdaEntryBase> EntriesRelationShip { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Uses the wrapper name and type code stored on the entry; with the base defaults, that is
        /// an entry element with typeCode COMP.
        /// </summary>
        public override string GetXmlFragment()
        {
            return this.GetXmlFragment(this.EntryNodeName, this.EntryTypeCode);
        }

        /// <summary>
        /// Writes into a memory stream without calling WriteStartDocument, so the result is a bare
        /// element that a caller can splice into a larger writer with WriteRaw. Sub-parts are
        /// inserted as raw text, so their well-formedness is not checked here.
        /// </summary>
        public override string GetXmlFragment(string nodeName, string typeCode)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
                writer.WriteStartElement(nodeName);
                // An empty typeCode leaves the attribute off, which lets a caller render the
                // wrapper without one.
                if (!string.IsNullOrEmpty(typeCode)) writer.WriteAttributeString("typeCode", typeCode);
                // In this text form, the inner element's name and codes come from the
                // EntryTypeSubElement properties, so changing those properties changes this
                // output.
                writer.WriteStartElement(EntryTypeSubElementName);
                writer.WriteAttributeString("classCode", EntryTypeSubElementClassCode);
                writer.WriteAttributeString("moodCode", EntryTypeSubElementmoodCode);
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
                        // Identifiers without a node name are given id here. The assignment
                        // changes the caller's object, so the new name persists after rendering.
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
                    // The status code is rendered with statusCode passed as its element name.
                    string statusCodestr = this.StatusCode.GetXmlFragment("statusCode");
                    if (!string.IsNullOrEmpty(statusCodestr)) writer.WriteRaw(statusCodestr);
                }
                // A set EffectiveTime and a set low/high range each write an effectiveTime
                // element, so when both are present there are two siblings, the single point
                // first.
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
                        // DateTime.MinValue marks an unknown end and is written as a NAV null
                        // flavour instead of a value. For example, a set low and a high equal to
                        // MinValue give a low with an eight-digit value and a high carrying only
                        // nullFlavor.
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
                // Text wins over TextElement. Plain text is escaped by WriteElementString, while
                // TextElement's markup is inserted raw and is used only when Text is null or
                // empty.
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

                // Each nested entry uses its own EntryNodeName and EntryTypeCode, so callers set
                // those on the child to choose the wrapper it renders in.
                if (this.EntriesRelationShip != null && this.EntriesRelationShip.Count > 0)
                {
                    foreach (CdaEntryBase entry in this.EntriesRelationShip)
                    {
                        string r = entry.GetXmlFragment();
                        if (!string.IsNullOrEmpty(r)) writer.WriteRaw(r);
                    }
                }

                // Closes the act element, then the outer wrapper.
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.Flush();
                // Rewinds so the reader returns everything written.
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Uses the entry's own wrapper name and type code, as the text overload does.
        /// </summary>
        public override XmlNode CreateXmlFragment(XmlDocument doc)
        {
            return CreateXmlFragment(doc, EntryNodeName, EntryTypeCode);
        }

        /// <summary>
        /// Returns a document fragment for the caller to append within the same doc.
        /// </summary>
        public override XmlNode CreateXmlFragment(XmlDocument doc, string nodeName, string typeCode)
        {
            // Every node is created by doc, so the returned fragment can only be appended within
            // doc; appending it to a node of another document raises an ArgumentException.
            // Appending moves the wrapper out of the fragment.
            XmlDocumentFragment docFrag = doc.CreateDocumentFragment();

            XmlElement xmlDescriptionFlag = doc.CreateElement(nodeName);
            if (!string.IsNullOrEmpty(typeCode)) xmlDescriptionFlag.SetAttribute("typeCode", typeCode);
            docFrag.AppendChild(xmlDescriptionFlag);
            XmlElement xmlDescription = doc.CreateElement("act");
            xmlDescription.SetAttribute("classCode", "ACT");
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
                    // As in the text form, a missing node name is filled in with id on the
                    // caller's identifier.
                    if (string.IsNullOrEmpty(ii.NodeName)) ii.NodeName = "id";
                    XmlNode iixml = ii.CreateXmlFragment(doc);
                    if (iixml != null)
                        xmlDescription.AppendChild(iixml);
                }
            }

            if (Code != null)
            {
                xmlFragment = Code.CreateXmlFragment(doc);
                if (xmlFragment != null)
                    xmlDescription.AppendChild(xmlFragment);
            }

            if (StatusCode != null)
            {
                xmlFragment = StatusCode.CreateXmlFragment(doc, "statusCode");
                if (xmlFragment != null)
                    xmlDescription.AppendChild(xmlFragment);
            }


            if (this.EffectiveTime != null && this.EffectiveTime.HasValue)
            {
                // Only supports a single point in time (just for simplicity right now)
                xml = doc.CreateElement("effectiveTime");
                if (xml != null)
                {
                    xml.SetAttribute("value", this.EffectiveTime.Value.ToString(this.TimeFormat));
                    xmlDescription.AppendChild(xml);
                }
            }
            // Low and high share one effectiveTime element; with only high set, the element holds
            // just high.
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
                    // MinValue again marks an unknown end; it becomes a NAV nullFlavor attribute
                    // created through doc.
                    if (this.EffectiveDateHigh.Value.Equals(DateTime.MinValue))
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
                // AppendXml attaches the value directly under the act, in the same position as in
                // the text form; the returned node is not needed.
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
                // The TextElement markup is parsed into a fragment of doc, so malformed text
                // raises an XmlException here rather than passing through as it does in the text
                // form.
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

            if (this.Participants != null && Participants.Count > 0)
            {
                foreach (CdaParticipant participant in Participants)
                {
                    XmlNode participantxml = participant.CreateXmlFragment(doc);
                    if (participantxml != null)
                        xmlDescription.AppendChild(participantxml);

                }
            }

            if (this.EntriesRelationShip != null && this.EntriesRelationShip.Count > 0)
            {
                foreach (CdaEntryBase entry in this.EntriesRelationShip)
                {
                    // Nested entries are built in the same doc and appended under the act; a null
                    // result is skipped.
                    XmlNode xmlr = entry.CreateXmlFragment(doc);
                    if (xmlr != null)
                        xmlDescription.AppendChild(xmlr);
                }
            }

            #endregion
            // The caller receives the fragment, not the wrapper element; to reach the wrapper,
            // read the fragment's first child before appending.
            return docFrag;
        }

        #endregion
    }
}
