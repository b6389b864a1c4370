/*
 * Represents a consumable entry whose manufacturedProduct carries template, identifiers, code,
 * status, times, value, performer, participants and material. It serializes the entry two ways: as
 * DOM nodes of a given XmlDocument and as an XML string. Both paths emit the child elements in the
 * same fixed order and skip each part that is null or empty, so a change to one path needs the
 * same change in the other. The parameterless overloads pass the EntryNodeName and EntryTypeCode
 * set in the constructor, which produce a consumable element with no typeCode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    public class CdaEntryConsumable : CdaEntryBase
    {

        private CdaPerformer _performer;
        private List<CdaParticipant> _participants;

        public override XmlNode CreateXmlFragment(XmlDocument doc)
        {
            return CreateXmlFragment(doc, this.EntryNodeName, this.EntryTypeCode);
        }

        /// <summary>
        /// nodeName and typeCode let the same content appear under another element name; an empty
        /// typeCode leaves the attribute out.
        /// </summary>
        public override XmlNode CreateXmlFragment(XmlDocument doc, string nodeName, string typeCode)
        {
            XmlDocumentFragment df = doc.CreateDocumentFragment();
            XmlElement root = doc.CreateElement(nodeName);
            if (!string.IsNullOrEmpty(typeCode))
                root.SetAttribute("typeCode", typeCode);
            df.AppendChild(root);

            XmlElement manuf = doc.CreateElement("manufacturedProduct");
            manuf.SetAttribute("classCode", "MANU");
            root.AppendChild(manuf);

            XmlElement effTime = null;
            XmlNode node = null;

            if (TemplateId != null)
            {

                node = TemplateId.CreateXmlFragment(doc);
                if (node != null)
                    manuf.AppendChild(node);
            }

            if (IDs != null && IDs.Count > 0)
            {
                foreach (InstanceIdentifier oid in IDs)
                {
                    // Sets NodeName to id on the stored identifier, a change that persists and
                    // that the string path also makes.
                    if (string.IsNullOrEmpty(oid.NodeName))
                        oid.NodeName = "id";
                    XmlNode n = oid.CreateXmlFragment(doc);
                    if (n != null)
                        manuf.AppendChild(n);
                }
            }

            if (Code != null)
            {
                node = Code.CreateXmlFragment(doc);
                if (node != null)
                    manuf.AppendChild(node);

            }

            if (StatusCode != null)
            {
                node = StatusCode.CreateXmlFragment(doc, "statusCode");
                if (node != null)
                    manuf.AppendChild(node);

            }


            // EffectiveTime and the low/high pair are independent, so when both are set,
            // manufacturedProduct gets two effectiveTime elements.
            if (this.EffectiveTime.HasValue)
            {
                effTime = doc.CreateElement("effectiveTime");
                if (effTime != null)
                {
                    // With the default yyyyMMdd format only the date is kept, so a time of 23:30
                    // adds nothing to the eight digits.
                    effTime.SetAttribute("value", EffectiveTime.Value.ToString(TimeFormat));
                    manuf.AppendChild(effTime);
                }
            }
            if (EffectiveDateLow.HasValue || EffectiveDateHigh.HasValue)
            {
                effTime = doc.CreateElement("effectiveTime");
                XmlElement n = null;
                // Only the high bound checks for DateTime.MinValue; a low of DateTime.MinValue is
                // written as an ordinary value.
                if (EffectiveDateLow.HasValue)
                {
                    n = doc.CreateElement("low");
                    n.SetAttribute("value", EffectiveDateLow.Value.ToString(TimeFormat));
                    effTime.AppendChild(n);
                }
                if (EffectiveDateHigh.HasValue)
                {
                    n = doc.CreateElement("high");
                    // DateTime.MinValue in EffectiveDateHigh marks an end with no known date. The
                    // high element then carries nullFlavor NAV instead of a value.
                    if (EffectiveDateHigh.Value.Equals(DateTime.MinValue))
                    {
                        CdaNullFlavor nf = new CdaNullFlavor(NullFlavorType.NAV);
                        n.Attributes.Append(nf.GetXmlAttributeValue(doc));
                    }
                    else
                    {
                        n.SetAttribute("value", EffectiveDateHigh.Value.ToString(TimeFormat));
                    }
                    effTime.AppendChild(n);
                }
                manuf.AppendChild(effTime);
            }

            if (Value != null)
            {
                // Value appends its own nodes to manuf, unlike the other parts whose node is
                // appended here, and the returned node is not used.
                node = Value.AppendXml(doc, manuf);

            }
            if (Performer != null)
            {
                node = Performer.CreateXmlFragment(doc);
                if (node != null)
                    manuf.AppendChild(node);

            }
            // Participants can be set to null through its setter, so this check matters even
            // though the constructor creates an empty list.
            if (Participants != null && Participants.Count > 0)
            {
                foreach (CdaParticipant p in Participants)
                {
                    XmlNode n = p.CreateXmlFragment(doc);
                    if (n != null)
                        manuf.AppendChild(n);
                }
            }

            if (Material != null)
            {
                node = Material.CreateXmlFragment(doc);
                if (node != null)
                    manuf.AppendChild(node);
            }
            // Returns the fragment rather than root, so appending it moves root into the caller's
            // parent with no extra wrapper.
            return df;

        }


        public ValueElement Value { get; set; }
        public CdaPerformer Performer
        {
            get { return _performer; }
            set { _performer = value; }
        }
        /// <summary>
        /// The setter accepts null, which both serializers treat like an empty list.
        /// </summary>
        public List<CdaParticipant> Participants
        {
            get { return _participants; }
            set { _participants = value; }
        }
        public CdaEntryMaterial Material { get; set; }


        /// <summary>
        /// These defaults give a consumable element without typeCode and dates with day precision.
        /// </summary>
        public CdaEntryConsumable()
        {
            EntryNodeName = "consumable";
            EntryTypeCode = string.Empty;
            Participants = new List<CdaParticipant>();
            TimeFormat = "yyyyMMdd";
        }

        public override string GetXmlFragment()
        {
            return GetXmlFragment(this.EntryNodeName, this.EntryTypeCode);
        }

        /// <summary>
        /// String counterpart of the DOM builder; each child's fragment is inserted unescaped with
        /// WriteRaw, so every part must return well-formed XML.
        /// </summary>
        public override string GetXmlFragment(string nodeName, string typeCode)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.WriteStartElement(nodeName);
                if (!string.IsNullOrEmpty(typeCode))
                    xw.WriteAttributeString("typeCode", typeCode);
                xw.WriteStartElement("manufacturedProduct");
                xw.WriteAttributeString("classCode", "MANU");
                if (TemplateId != null)
                {
                    string m = TemplateId.GetXmlFragment();
                    if (!string.IsNullOrEmpty(m))
                        xw.WriteRaw(m);
                }

                if (IDs != null && IDs.Count > 0)
                {
                    foreach (InstanceIdentifier oid in IDs)
                    {
                        if (string.IsNullOrEmpty(oid.NodeName))
                            oid.NodeName = "id";
                        string m = oid.GetXmlFragment();
                        if (!string.IsNullOrEmpty(m))
                            xw.WriteRaw(m);
                    }
                }

                if (Code != null)
                {
                    string m = Code.GetXmlFragment();
                    if (!string.IsNullOrEmpty(m))
                        xw.WriteRaw(m);

                }

                if (StatusCode != null)
                {
                    string m = StatusCode.GetXmlFragment("statusCode");
                    if (!string.IsNullOrEmpty(m))
                        xw.WriteRaw(m);

                }

                // Same order as the DOM path: the single-value effectiveTime comes before the
                // low/high interval.
                if (this.EffectiveTime.HasValue)
                {
                    xw.WriteStartElement("effectiveTime");
                    xw.WriteAttributeString("value", this.EffectiveTime.Value.ToString(TimeFormat));
                    xw.WriteEndElement();
                }

                if (EffectiveDateLow.HasValue || EffectiveDateHigh.HasValue)
                {
                    xw.WriteStartElement("effectiveTime");
                    if (EffectiveDateLow.HasValue)
                    {
                        xw.WriteStartElement("low");
                        xw.WriteAttributeString("value", EffectiveDateLow.Value.ToString(TimeFormat));
                        xw.WriteEndElement();
                    }
                    if (EffectiveDateHigh.HasValue)
                    {
                        xw.WriteStartElement("high");
                        if (EffectiveDateHigh.Value.Equals(DateTime.MinValue))
                        {
                            //NA impliziert in diesem element anscheinend die Abwesenheit eines High Elements
                            //21.07.2015 von NA auf NAV (unknown)
                            CdaNullFlavor nf = new CdaNullFlavor(NullFlavorType.NAV);                            
                            xw.WriteAttributeString("nullFlavor", nf.GetXmlAttributeValueString());
                        }
                        else
                        {
                            xw.WriteAttributeString("value", EffectiveDateHigh.Value.ToString(TimeFormat));
                        }
                        xw.WriteEndElement();
                    }

                    xw.WriteEndElement();
                }

                if (Value != null)
                {
                    string m = Value.GetXmlFragment();
                    if (!string.IsNullOrEmpty(m))
                        xw.WriteRaw(m);
                }
                if (Performer != null)
                {
                    string m = Performer.GetXmlFragment();
                    if (!string.IsNullOrEmpty(m))
                        xw.WriteRaw(m);
                }
                if (Participants != null && Participants.Count > 0)
                {
                    foreach (CdaParticipant p in Participants)
                    {
                        string m = p.GetXmlFragment();
                        if (!string.IsNullOrEmpty(m))
                            xw.WriteRaw(m);
                    }
                }
                if (Material != null)
                {
                    string m = Material.GetXmlFragment();
                    if (!string.IsNullOrEmpty(m))
                        xw.WriteRaw(m);
                }
                // These two ends close manufacturedProduct and then the entry element.
                xw.WriteEndElement();
                xw.WriteEndElement();
                // Flush and then rewind, so the reader sees every byte written before returning
                // the fragment.
                xw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
    }
}
