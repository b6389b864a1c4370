/*
 * Builds a CDA entry that holds a substanceAdministration with classCode SBADM and moodCode EVN.
 * It does so either as a string through an XmlTextWriter or as nodes in a caller's XmlDocument.
 * The parameterless overloads pass EntryNodeName and EntryTypeCode, the latter being DRIV from the
 * constructor. Each export writes the inherited header parts, the effective times, value,
 * performer and participants, then the Consumable entries. Each consumable is rendered by its own
 * overload, so any CdaEntryBase subclass can nest here. The two forms differ: the string form puts
 * text right after code, falls back to TextElement, always writes typeCode and appends Author. The
 * node form puts text after value and has neither the fallback nor Author.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Linq;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// MedsList Entry for CDA Medications
    /// </summary>
    public class CdaEntrySA : CdaEntryBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CdaEntrySA() : base()
        {
            // With this default, both parameterless exports label the entry typeCode="DRIV" unless
            // a caller changes it.
            EntryTypeCode = "DRIV";
            // The list starts empty so callers can add to it at once. Both exports check for null
            // and count, so null simply means no participants.
            Participants = new List<CdaParticipant>();
            // Consumables can be any CdaEntryBase. Each one keeps its own node name and type code,
            // because it is exported through its parameterless overload.
            Consumable = new List<CdaEntryBase>();
            // All dates are written as eight digits of year, month and day, with no time part.
            TimeFormat = "yyyyMMdd";
        }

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
        /// ConsumableElement
        /// </summary>
        public List<CdaEntryBase> Consumable { get; set; }

        /// <summary>
        /// Original Author of the entry originationTime
        /// </summary>
        public Author Author { get; set; }

        /// <summary>
        /// Exports the entry to xml 
        /// </summary>
        /// <returns>xml fragment as string</returns>  
        public override string GetXmlFragment()
        {
            // entry element  
            return GetXmlFragment(EntryNodeName, EntryTypeCode);
        }

        /// <summary>
        /// exports the entry to xml with given entry nodename and typecode
        /// </summary>
        /// <param name="nodeName">name of the entry node</param>
        /// <param name="typeCode">typeCode of entry</param>
        /// <returns>xml fragment as string</returns>  
        public override string GetXmlFragment(string nodeName, string typeCode)
        {
            // The text is produced in memory and read back from this stream before it is disposed.
            using (MemoryStream xmlStream = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(xmlStream, Encoding.UTF8);

                // entry element  
                writer.WriteStartElement(nodeName);
                // The string form writes typeCode unconditionally, so an empty code yields
                // typeCode="". The node form leaves the attribute out in that case.
                writer.WriteAttributeString("typeCode", typeCode);

                // wrapper element  
                writer.WriteStartElement("substanceAdministration");
                // further descriptions
                writer.WriteAttributeString("classCode", "SBADM");
                // Attributes must precede the first WriteRaw, which closes the start tag of
                // substanceAdministration.
                writer.WriteAttributeString("moodCode", "EVN");

                // Template ID
                if (TemplateId != null)
                {
                    string attribDecl = TemplateId.GetXmlFragment();
                    if (!string.IsNullOrEmpty(attribDecl)) writer.WriteRaw(attribDecl);
                }

                // Ids?
                if ((this.IDs != null) && (this.IDs.Count > 0))
                {
                    foreach (InstanceIdentifier id in IDs)
                    {
                        // Exporting sets "id" on any identifier that has no node name, and that
                        // change stays on the caller's objects.
                        if (string.IsNullOrEmpty(id.NodeName)) id.NodeName = "id";
                        string attribId = id.GetXmlFragment();
                        if (!string.IsNullOrEmpty(attribId)) writer.WriteRaw(attribId);
                    }
                }

                // Code
                if (Code != null)
                {
                    // Raw fragments are inserted unchecked and unescaped, so each must be
                    // well-formed on its own.
                    string value = Code.GetXmlFragment();
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }


                // Text
                if (!string.IsNullOrEmpty(Text))
                {
                    // In this form text comes right after code, before statusCode. Plain Text is
                    // escaped, and it wins over TextElement, which is inserted raw only when Text
                    // is null or empty.
                    writer.WriteElementString("text", Text);
                }
                else if (this.TextElement != null)
                {
                    string value = this.TextElement.GetXmlFragment();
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
                    // A set EffectiveTime yields its own effectiveTime element. A low/high pair,
                    // if also set, adds a second effectiveTime right after it.
                    writer.WriteAttributeString("value", this.EffectiveTime.Value.ToString(this.TimeFormat));
                    writer.WriteEndElement();
                }
                // Effective Time Low and High -----------------------
                if ((EffectiveDateLow != null) || (EffectiveDateHigh != null))
                {
                    // wrapper element  
                    writer.WriteStartElement("effectiveTime");
                    if (EffectiveDateLow != null)
                    {
                        writer.WriteStartElement("low");
                        writer.WriteAttributeString("value", EffectiveDateLow.Value.ToString(TimeFormat));
                        writer.WriteEndElement();
                    }
                    if (EffectiveDateHigh != null)
                    {
                        writer.WriteStartElement("high");
                        // A high of DateTime.MinValue becomes nullFlavor NAV instead of a value
                        // attribute. A low of MinValue is not special-cased and would be formatted
                        // as 00010101.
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
                    writer.WriteEndElement();
                }

                // Value
                if (Value != null)
                {
                    // Value writes its own markup; an empty result adds nothing.
                    string value = Value.GetXmlFragment();
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }

                // Performer
                if (Performer != null)
                {
                    string xml = Performer.GetXmlFragment();
                    if (!string.IsNullOrEmpty(xml)) writer.WriteRaw(xml);
                }

                // Participants
                if ((Participants != null) && (Participants.Count > 0))
                {
                    // Participants are written in list order, after the performer.
                    foreach (CdaParticipant part in Participants)
                    {
                        string xmlData = part.GetXmlFragment();
                        if (!string.IsNullOrEmpty(xmlData)) writer.WriteRaw(xmlData);
                    }
                }

                // consumables
                if ((Consumable != null) && (Consumable.Count > 0))
                {
                    foreach (CdaEntryBase obs in Consumable)
                    {
                        // Each consumable writes a complete element of its own, named by its
                        // EntryNodeName. A CdaEntryMaterial in this list, for example, emits
                        // manufacturedMaterial with its pharm product blocks.
                        string xmlData = obs.GetXmlFragment();
                        if (!string.IsNullOrEmpty(xmlData)) writer.WriteRaw(xmlData);
                    }
                }

                // Author is written last inside substanceAdministration. Only this string form
                // includes it; the node form has no Author step.
                if (this.Author != null)
                {
                    string xmlAuthor = this.Author.GetXmlFragment();
                    if (!string.IsNullOrEmpty(xmlAuthor)) writer.WriteRaw(xmlAuthor);
                }



                // close wrapper
                writer.WriteEndElement();
                // close entry  
                writer.WriteEndElement();
                // Flush is needed so the closing tags reach the stream before it is read.
                writer.Flush();
                // After writing, the position sits at the end of the stream; without this rewind,
                // ReadToEnd would return an empty string.
                xmlStream.Seek(0, System.IO.SeekOrigin.Begin);
                System.IO.StreamReader reader = new System.IO.StreamReader(xmlStream);
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Exports the entry to xml 
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <returns>xml node</returns>  
        public override XmlNode CreateXmlFragment(XmlDocument doc)
        {
            // This uses the same defaults as the string export, EntryNodeName and EntryTypeCode.
            return CreateXmlFragment(doc, EntryNodeName, EntryTypeCode);
        }

        /// <summary>
        ///  Exports the entry to xml .
        /// </summary>
        /// <param name="doc">xml document</param>
        /// <param name="nodeName">name of the entry node</param>
        /// <param name="typeCode">typeCode of entry</param>        
        /// <returns>xml node</returns>  
        public override XmlNode CreateXmlFragment(XmlDocument doc, string nodeName, string typeCode)
        {
            // entry element  
            XmlDocumentFragment fragment = doc.CreateDocumentFragment();
            XmlElement eleEntry = doc.CreateElement(nodeName);
            // An empty or null typeCode is left out here, unlike in the string form.
            if (!string.IsNullOrEmpty(typeCode)) eleEntry.SetAttribute("typeCode", typeCode);
            // A fragment is returned; appending it moves the entry element into the caller's tree
            // and leaves the fragment empty.
            fragment.AppendChild(eleEntry);


            // substanceAdministration element
            XmlElement eleObs = doc.CreateElement("substanceAdministration");
            // further descriptions
            eleObs.SetAttribute("classCode", "SBADM");
            eleObs.SetAttribute("moodCode", "EVN");
            // All later parts are appended to substanceAdministration, not to the entry element.
            eleEntry.AppendChild(eleObs);



            XmlElement element = null;
            XmlNode node = null;

            // Templete ID
            if (TemplateId != null)
            {
                // Each part builds its node from the same doc, since nodes from another document
                // could not be appended.
                node = TemplateId.CreateXmlFragment(doc);
                if (node != null) eleObs.AppendChild(node);
            }
            // Ids?
            if ((this.IDs != null) && (this.IDs.Count > 0))
            {
                foreach (InstanceIdentifier id in IDs)
                {
                    // The same NodeName side effect as in the string form applies here.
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
                    // TimeFormat is shared with the string form, so both produce the same digits
                    // for a given date.
                    element.SetAttribute("value", this.EffectiveTime.Value.ToString(this.TimeFormat));
                    eleObs.AppendChild(element);
                }
            }

            // Effective Time Low and High -----------------------
            if ((EffectiveDateLow != null) || (EffectiveDateHigh != null))
            {
                // wrapper element  
                element = doc.CreateElement("effectiveTime");
                // The high bound reuses eleSub after the low bound has been appended, so each
                // child is attached before the variable is reassigned.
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
                    // The NAV null flavor is added as an attribute node built from doc, which
                    // mirrors the string form.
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
                // The wrapper is attached once, after its bounds are filled.
                eleObs.AppendChild(element);

            }

            // Value
            if (Value != null)
            {
                // The returned node is not appended here; Value reaches eleObs only through
                // AppendXml, which is given eleObs as its parent.
                node = Value.AppendXml(doc, eleObs);
            }

            // Text
            if (!string.IsNullOrEmpty(Text))
            {
                // In this form text follows value, and only plain Text is handled; InnerText
                // escapes markup characters.
                element = doc.CreateElement("text");
                if (element != null)
                {
                    element.InnerText = Text;
                    eleObs.AppendChild(element);
                }
            }

            // Performer
            if (Performer != null)
            {
                // A null performer node is skipped; otherwise it comes before the participants.
                node = Performer.CreateXmlFragment(doc);
                if (node != null) eleObs.AppendChild(node);
            }

            // Participants
            if ((Participants != null) && (Participants.Count > 0))
            {
                foreach (CdaParticipant part in Participants)
                {
                    XmlNode xmlData = part.CreateXmlFragment(doc);
                    if (xmlData != null) eleObs.AppendChild(xmlData);
                }
            }

            // Consumable
            if ((Consumable != null) && (Consumable.Count > 0))
            {
                foreach (CdaEntryBase cons in Consumable)
                {
                    // Each consumable builds its own fragment from doc with its default node name
                    // and type code. Appending that fragment moves its content under
                    // substanceAdministration.
                    XmlNode xmlData = cons.CreateXmlFragment(doc);
                    if (xmlData != null) eleObs.AppendChild(xmlData);
                }
            }


            // The returned fragment is not yet attached anywhere; the caller must insert it into
            // doc.
            return fragment;
        }
    }
}
