using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// Meds Liste für CDA 
    /// </summary>
    public class CdaEntryMaterial : CdaEntryBase
    {
        /// <summary>
        /// ctor
        /// </summary>
        public CdaEntryMaterial()
        {
            EntryNodeName = "manufacturedMaterial";
            EntryTypeCode = string.Empty;
            Participants = new List<CdaParticipant>();
            TimeFormat = "yyyyMMdd";
        }

        #region New properties

        /// <summary>
        /// Verordnete Menge je Einnahme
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
        /// Rezeptur Bereitstellung
        /// </summary>
        public TextElement Rezeptur { get; set; }

        /// <summary>
        /// Darreichungsform (immer null)
        /// </summary>
        [Obsolete]
        public string DaFo { get; set; }

        /// <summary>
        /// ATC Code der Substanz (z.B. "A01AD11")
        /// </summary>
        public string ATCCode { get; set; }

        /// <summary>
        /// ATC Bezeichnung der Substanz (z.B. "Amoxicillin")
        /// </summary>
        public string ATCName { get; set; }

        /// <summary>
        /// Menge im Medikament (Dosis/Packung)
        /// </summary>
        public ValueElement Amount { get; set; }

        #endregion

        /// <summary>
        /// Exportiert den MedsList-Eintrag als XML  
        /// </summary>
        /// <returns>XML-Fragment als String</returns>  
        public override string GetXmlFragment()
        {
            // entry element  
            return GetXmlFragment(EntryNodeName, EntryTypeCode);
        }

        /// <summary>
        /// Exportiert den MedsList-Eintrag as xml fragment
        /// </summary>
        /// <param name="nodeName">name of the node</param>
        /// <param name="typeCode">type code</param>
        /// <returns>xml fragment als String</returns>  
        public override string GetXmlFragment(string nodeName, string typeCode)
        {
            // The string export and the node export of this class do not produce the same tree:
            // the string form puts nodeName directly on manufacturedMaterial's attributes and adds
            // asContent and asSpecializedKind, while the node form wraps manufacturedMaterial in a
            // separate entry element (unless nodeName is manufacturedMaterial) and omits both product blocks.
            using (MemoryStream xmlStream = new MemoryStream())
            {
                // Encoding.UTF8 writes a byte order mark first, so the text returned by the reader
                // below may start with that mark unless StreamReader strips it on detection.
                XmlTextWriter writer = new XmlTextWriter(xmlStream, Encoding.UTF8);

                // entry element  
                writer.WriteStartElement(nodeName);
                // Here nodeName itself carries the material attributes, and typeCode is never
                // written in the string export.
                writer.WriteAttributeString("classCode", "MMAT");
                writer.WriteAttributeString("determinerCode", "KIND");


                // Templete ID
                if (TemplateId != null)
                {
                    // Child builders return ready-made XML text that WriteRaw inserts without
                    // escaping or checking, so each fragment must already be well formed.
                    string attribDecl = TemplateId.GetXmlFragment();
                    if (!string.IsNullOrEmpty(attribDecl)) writer.WriteRaw(attribDecl);
                }
                // Ids?
                if ((this.IDs != null) && (this.IDs.Count > 0))
                {
                    foreach (InstanceIdentifier id in IDs)
                    {
                        // Identifiers without a node name are changed in place to "id", so calling
                        // this method alters the caller's IDs list.
                        if (string.IsNullOrEmpty(id.NodeName)) id.NodeName = "id";
                        string attribId = id.GetXmlFragment();
                        if (!string.IsNullOrEmpty(attribId)) writer.WriteRaw(attribId);
                    }
                }

                // Code, hier ja eigentlich null
                if (Code != null)
                {
                    // Code is written twice in this output: once here with its default node name
                    // and again below as pharm:code inside the packaged product.
                    string value = Code.GetXmlFragment();
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }

                // StatusCode
                if (this.StatusCode != null)
                {
                    string elStatusCode = this.StatusCode.GetXmlFragment("statusCode");
                    if (!string.IsNullOrEmpty(elStatusCode)) writer.WriteRaw(elStatusCode);
                }

                // Effective Time ----------------------------
                if (this.EffectiveTime != null)
                {
                    writer.WriteStartElement("effectiveTime");
                    // TimeFormat "yyyyMMdd" drops the time of day, so 2024-03-05 14:30 is written
                    // as "20240305".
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
                        // DateTime.MinValue stands for an unknown end date and yields a nullFlavor
                        // attribute instead of a value; both exports use NAV.
                        if (EffectiveDateHigh.Value.Equals(DateTime.MinValue))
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

                // Value (hier die ordinierte Einnahmemenge je Tag)
                if (Value != null)
                {
                    string value = Value.GetXmlFragment();
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }

                // Text
                if (!string.IsNullOrEmpty(this.Text))
                {
                    // In this export the plain Text goes into a "name" element, as in the node
                    // export.
                    writer.WriteElementString("name", this.Text);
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
                    foreach (CdaParticipant part in Participants)
                    {
                        string xmlData = part.GetXmlFragment();
                        if (!string.IsNullOrEmpty(xmlData)) writer.WriteRaw(xmlData);
                    }
                }


                // Produkt asContent  
                writer.WriteStartElement("pharm:asContent");
                writer.WriteAttributeString("classCode", "CONT");
                writer.WriteStartElement("pharm:containerPackagedProduct");
                writer.WriteAttributeString("classCode", "CONT");
                writer.WriteAttributeString("determinerCode", "INSTANCE");


                if (Code != null)
                {
                    // The product name comes from TextElement rather than Text, so both can appear
                    // in one entry with different content.
                    string value = Code.GetXmlFragment("pharm:code");
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }
                if (this.TextElement != null)
                {
                    string value = this.TextElement.GetXmlFragment("pharm:name");
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }

                if (Amount != null)
                {
                    string value = Amount.GetXmlFragment("pharm:capacityQuantity");
                    if (!string.IsNullOrEmpty(value)) writer.WriteRaw(value);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();


                //  ASSPEC - ATC ----------------------------------
                writer.WriteStartElement("pharm:asSpecializedKind");
                writer.WriteAttributeString("classCode", "GRIC");
                writer.WriteStartElement("pharm:generalizedMaterialKind");
                writer.WriteAttributeString("classCode", "MMAT");

                // The ATC block is always written, even when ATCCode and ATCName are null; what
                // CodeElement emits for a null code decides whether a code element appears, and
                // name is then written empty.
                CodeElement atccode = new CodeElement(ATCCode, "1.2.276.0.76.5.482");
                string xmlAtc = atccode.GetXmlFragment();
                if (!string.IsNullOrEmpty(xmlAtc)) writer.WriteRaw(xmlAtc);
                writer.WriteElementString("name", ATCName);

                writer.WriteEndElement();
                writer.WriteEndElement();
                //---------------------

                // close entry  
                writer.WriteEndElement();
                // Flush must come before the rewind, otherwise buffered writer output is missing
                // from the returned text.
                writer.Flush();
                xmlStream.Seek(0, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(xmlStream);
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Erzeugt eine XmlNode mit den Daten des MedsList-Eintrags  
        /// </summary>
        /// <param name="doc">XmlDocument, aus dem Elemente erzeugt werden</param>
        /// <returns>XmlNode mit XML-Fragment</returns>  
        public override XmlNode CreateXmlFragment(XmlDocument doc)
        {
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
            // The node export wraps manufacturedMaterial in an element named by nodeName (unless
            // nodeName is manufacturedMaterial itself), and adds typeCode only when it is non-empty.
            XmlElement eleEntry = doc.CreateElement(nodeName);
            if (!String.IsNullOrEmpty(typeCode)) eleEntry.SetAttribute("typeCode", typeCode);
            fragment.AppendChild(eleEntry);


            // manufacturedMaterial
            XmlElement eleManMat = nodeName == "manufacturedMaterial" ? eleEntry : doc.CreateElement("manufacturedMaterial");
            eleManMat.SetAttribute("classCode", "MMAT");
            eleManMat.SetAttribute("determinerCode", "KIND");
            if (eleManMat != eleEntry) eleEntry.AppendChild(eleManMat);


            XmlElement element = null;
            XmlNode node = null;


            // Templete ID
            if (TemplateId != null)
            {
                node = TemplateId.CreateXmlFragment(doc);
                if (node != null) eleManMat.AppendChild(node);
            }
            // Ids?
            if ((this.IDs != null) && (this.IDs.Count > 0))
            {
                foreach (InstanceIdentifier id in IDs)
                {
                    if (string.IsNullOrEmpty(id.NodeName)) id.NodeName = "id";
                    XmlNode idNode = id.CreateXmlFragment(doc);
                    if (idNode != null) eleManMat.AppendChild(idNode);
                }
            }

            // Code, hier ja eigentlich null
            if (Code != null)
            {
                node = Code.CreateXmlFragment(doc);
                if (node != null) eleManMat.AppendChild(node);
            }

            // StatusCode
            if (this.StatusCode != null)
            {
                node = this.StatusCode.CreateXmlFragment(doc, "statusCode");
                if (node != null) eleManMat.AppendChild(node);
            }

            // Effective Time ----------------------------
            if (this.EffectiveTime != null)
            {
                element = doc.CreateElement("effectiveTime");
                if (element != null)
                {
                    element.SetAttribute("value", this.EffectiveTime.Value.ToString(this.TimeFormat));
                    eleManMat.AppendChild(element);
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
                    if (EffectiveDateHigh.Value.Equals(DateTime.MinValue))
                    {
                        // The node export marks a MinValue end date with NAV, as the string
                        // export does for the same input.
                        CdaNullFlavor nullFlavor = new CdaNullFlavor(NullFlavorType.NAV);
                        eleSub.Attributes.Append(nullFlavor.GetXmlAttributeValue(doc));
                    }
                    else
                    {
                        eleSub.SetAttribute("value", EffectiveDateHigh.Value.ToString(TimeFormat));
                    }
                    element.AppendChild(eleSub);
                }
                eleManMat.AppendChild(element);

            }



            // Value (hier die ordinierte Einnahmemenge je Tag)
            if (Value != null)
            {
                // AppendXml attaches the value to eleManMat itself, so the returned node needs no
                // further appending.
                node = Value.AppendXml(doc, eleManMat);
            }

            // Text
            if (!string.IsNullOrEmpty(this.Text))
            {
                element = doc.CreateElement("name");
                if (element != null)
                {
                    element.InnerText = this.Text;
                    eleManMat.AppendChild(element);
                }
            }

            // Performer
            if (Performer != null)
            {
                node = Performer.CreateXmlFragment(doc);
                if (node != null) eleManMat.AppendChild(node);
            }

            // Participants
            if ((Participants != null) && (Participants.Count > 0))
            {
                foreach (CdaParticipant part in Participants)
                {
                    XmlNode xmlData = part.CreateXmlFragment(doc);
                    if (xmlData != null) eleManMat.AppendChild(xmlData);
                }
            }

            // The fragment holds the entry element; appending it to a parent moves its children
            // and leaves the fragment empty.
            return fragment;
        }

        /// <summary>
        /// Parses the manufacturedMaterial element and sets code and text of the entry.
        /// </summary>
        /// <param name="ele">XmlElement</param>
        public void ParseXMLElement(XmlElement ele)
        {
            // Only an element named exactly "manufacturedMaterial" is read; null or any other
            // element leaves the entry unchanged.
            if (ele != null && ele.Name.Equals("manufacturedMaterial"))
            {
                XmlElement eleCode = XmlUtil.GetElement(ele, "code");
                if (eleCode != null)
                    this.Code = new CodeElement(XmlUtil.GetAttribute(eleCode, "code"), XmlUtil.GetAttribute(eleCode, "codeSystem"));

                // Text is set only when a name child exists, so an earlier Text survives when it
                // is missing.
                if (XmlUtil.ExistsElement(ele, "name"))
                    this.Text = XmlUtil.GetInnerTextOf(ele,"name");

            }

        }
    }
}
