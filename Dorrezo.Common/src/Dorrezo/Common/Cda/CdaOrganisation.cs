/*
 * Holds an organisation's identifier, name, telecoms and addresses, and converts them to and from
 * CDA-style XML. GetXmlFragment writes the element as a string through an XmlTextWriter, and
 * CreateXmlFragment builds it as DOM nodes of a given XmlDocument. ParseXMLElement fills the
 * properties back in from an element. Both writers emit children in the order id, name, telecom,
 * addr, and hand the id, telecom and address markup to InstanceIdentifier, CdaTelecom and
 * CdaAddress. The two Required flags decide whether a missing id or telecom still yields a
 * placeholder element that carries a nullFlavor attribute.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace Dorrezo.Common.Cda
{
    public class CdaOrganisation
    {
        /// <summary>
        /// The lists start empty so the writers can loop over them without null checks. The default
        /// element name is one the parser also accepts, so a parsed organisation is written back
        /// under the same name by the parameterless GetXmlFragment.
        /// </summary>
        public CdaOrganisation()
        {
            Telecoms = new List<CdaTelecom>();
            Addresses = new List<CdaAddress>();
            EntryNodeName = "representedOrganization";
        }

        /// <summary>
        /// Element name used by the parameterless GetXmlFragment. In the string writer, the class
        /// and determiner codes become attributes of this element, each only when it is not empty.
        /// </summary>
        public String EntryNodeName { get; set; }
        public String EntryClassCode { get; set; }
        public String EntryDeterminerCode { get; set; }


        public List<CdaTelecom> Telecoms { get; set; }              // Telecoms
        public List<CdaAddress> Addresses { get; set; }             // Addresses
        public string Name { get; set; }                            // name
        /// <summary>
        /// ParseXMLElement takes this value from the extension of an id element only when that
        /// element's root equals the OID shown, so ids under any other root are ignored.
        /// </summary>
        public string Organisationid { get; set; }                  // id root="1.2.276.0.76.4.17" extension="Organisationskennung"

        /// <summary>
        /// When set and the matching value is empty (no Organisationid, or no telecom entries), the
        /// writers still emit an id or telecom element whose only content is a nullFlavor
        /// attribute. When clear, the element is left out.
        /// </summary>
        public bool IDRequired { get; set; }
        public bool TelecomRequired { get; set; }


        /// <summary>
        /// Erzeugt ein XML-Fragment zu dieser Einstrichtung anhand
        /// der Eigenschaften des Objektes.
        /// </summary>
        /// <returns>XML-Fragment.</returns>
        public virtual string GetXmlFragment()
        {
            return GetXmlFragment(EntryNodeName);
        }


        /// <summary>
        /// Erzeugt ein XML-Fragment zu dieser Einstrichtung anhand
        /// der Eigenschaften des Objektes.
        /// </summary>
        /// <returns>XML-Fragment.</returns>
        public string GetXmlFragment(string NodeName)
        {
            // The element is written into an in-memory stream and read back as a string.
            // WriteStartDocument is never called, so the result has no XML declaration and callers
            // can embed it with WriteRaw.
            using (System.IO.MemoryStream Buffer = new System.IO.MemoryStream())
            {
                System.Xml.XmlTextWriter Writer = new System.Xml.XmlTextWriter(Buffer, System.Text.Encoding.UTF8);
                Writer.WriteStartElement(NodeName);

                if (!string.IsNullOrEmpty(EntryClassCode))
                    Writer.WriteAttributeString("classCode", EntryClassCode);
                if (!string.IsNullOrEmpty(EntryDeterminerCode))
                    Writer.WriteAttributeString("determinerCode", EntryDeterminerCode);

                //// id (Organisationskennung)
                if (!string.IsNullOrEmpty(Organisationid))
                {
                    // The identifier produces its own id element, which is copied in unescaped
                    // with WriteRaw, so it must already be well-formed markup.
                    InstanceIdentifier OrganisationIDInstance = new InstanceIdentifier(Organisationid,
                                                                                        "1.2.276.0.76.4.17",
                                                                                        "id");
                    string idFragment = OrganisationIDInstance.GetXmlFragment();
                    if (!string.IsNullOrEmpty(idFragment)) Writer.WriteRaw(idFragment);
                }
                else
                {
                    if (IDRequired)
                    {
                        Writer.WriteStartElement("id");
                        CdaNullFlavor Flavor = new CdaNullFlavor(NullFlavorType.NA);
                        Writer.WriteAttributeString("nullFlavor", Flavor.GetXmlAttributeValueString());
                        Writer.WriteEndElement();
                    }
                }

                //// name
                if (!string.IsNullOrEmpty(Name))
                {
                    Writer.WriteElementString("name", Name);
                }

                //// telecom
                if (Telecoms.Count == 0)
                {
                    if (TelecomRequired)
                    {
                        Writer.WriteStartElement("telecom");
                        CdaNullFlavor Flavor = new CdaNullFlavor(NullFlavorType.NA);
                        Writer.WriteAttributeString("nullFlavor", Flavor.GetXmlAttributeValueString());
                        Writer.WriteEndElement();
                    }
                }
                else
                {
                    // Each telecom contributes its own element, and a null or empty fragment is
                    // skipped rather than written.
                    foreach (CdaTelecom Tel in Telecoms)
                    {
                        string frgm = Tel.GetXmlFragment();
                        if (!string.IsNullOrEmpty(frgm)) Writer.WriteRaw(frgm);
                    }
                }

                //// addr
                foreach (CdaAddress Adr in Addresses)
                {
                    string frgm = Adr.GetXmlFragment();
                    if (!string.IsNullOrEmpty(frgm)) Writer.WriteRaw(frgm);
                }

                // The root element must be closed and the writer flushed before the seek,
                // otherwise output still buffered in the writer would be missing from the returned
                // text.
                Writer.WriteEndElement();
                Writer.Flush();

                // Writing leaves the stream positioned at its end, so it is rewound before the
                // reader decodes the whole UTF-8 content into the returned string.
                Buffer.Seek(0, System.IO.SeekOrigin.Begin);
                System.IO.StreamReader Reader = new StreamReader(Buffer);
                return Reader.ReadToEnd();
            }
        }


        /// <summary>
        /// Erzeugt ein XML-Fragment zu dieser Einstrichtung anhand
        /// der Eigenschaften des Objektes.
        /// </summary>
        /// <returns>XML-Document-Fragment.</returns>
        public XmlNode CreateXmlFragment(XmlDocument doc, string NodeName)
        {
            // Builds the same child order as DOM nodes owned by doc. The element is first placed
            // in a document fragment but the element itself is returned, so a caller that appends
            // it elsewhere moves it out of that fragment.
            XmlDocumentFragment xFrag = doc.CreateDocumentFragment();

            XmlNode Node = doc.CreateElement(NodeName);
            xFrag.AppendChild(Node);

            //// id (Organisationskennung)
            if (!string.IsNullOrEmpty(Organisationid))
            {
                InstanceIdentifier OrganisationIDInstance = new InstanceIdentifier(Organisationid,
                                                                                    "1.2.276.0.76.4.5",
                                                                                    "id");
                XmlNode ANode = OrganisationIDInstance.CreateXmlFragment(doc);
                Node.AppendChild(ANode);
            }
            else
            {
                if (IDRequired)
                {
                    XmlElement idNode = doc.CreateElement("id");
                    CdaNullFlavor flavor = new CdaNullFlavor(NullFlavorType.NA);
                    idNode.Attributes.Append(flavor.GetXmlAttributeValue(doc));
                    Node.AppendChild(idNode);
                }
            }

            //// name
            if (!string.IsNullOrEmpty(Name))
            {
                XmlNode INode = doc.CreateElement("name");
                INode.InnerText = Name;
                Node.AppendChild(INode);
            }

            //// telecom
            if (Telecoms.Count == 0)
            {
                if (TelecomRequired)
                {
                    XmlElement telNode = doc.CreateElement("telecom");
                    CdaNullFlavor flavor = new CdaNullFlavor(NullFlavorType.NA);
                    telNode.Attributes.Append(flavor.GetXmlAttributeValue(doc));
                    Node.AppendChild(telNode);
                }
            }
            else
            {
                foreach (CdaTelecom Tel in Telecoms)
                {
                    XmlNode rootNode = Tel.GetXmlFragment(doc);
                    if (rootNode != null) Node.AppendChild(rootNode);
                }
            }

            //// addr
            foreach (CdaAddress Adr in Addresses)
            {
                XmlNode rootNode = Adr.GetXmlFragment(doc);
                if (rootNode != null) Node.AppendChild(rootNode);
            }

            return Node;
        }


        /// <summary>
        /// Reads only elements named representedOrganization or representedCustodianOrganization,
        /// and any other name leaves the object untouched. Telecoms and addresses are appended to
        /// the existing lists. The id and name overwrite earlier values, so when children repeat,
        /// the last one wins.
        /// </summary>
        public void ParseXMLElement(XmlElement ele)
        {
            switch (ele.Name)
            {
                case "representedOrganization":
                case "representedCustodianOrganization":
                    {
                        // Only element children are read; comments and other nodes are skipped.
                        foreach (System.Xml.XmlNode inode in ele.ChildNodes)
                        {
                            System.Xml.XmlElement iele = inode as System.Xml.XmlElement;
                            if (iele == null) continue;
                            switch (iele.Name)
                            {
                                case "id":
                                    {
                                        //// Einrichtungsnummer
                                        if (XmlUtil.GetAttribute(iele, "root").Equals("1.2.276.0.76.4.17"))
                                            Organisationid = XmlUtil.GetAttribute(iele, "extension");
                                    }
                                    break;
                                case "telecom":
                                    // Each telecom is stored with the telephone type and the raw
                                    // value attribute; nothing else of the element is read.
                                    CdaTelecom tmpTelcom = new CdaTelecom();
                                    tmpTelcom.TelecomType = CdaTelecomType.telephone;
                                    tmpTelcom.TelecomValue = XmlUtil.GetAttribute(iele, "value");
                                    Telecoms.Add(tmpTelcom);
                                    break;
                                case "name":
                                    Name = iele.InnerText;
                                    break;
                                case "addr":
                                    // Address parsing is handed to CdaAddress, which receives the
                                    // addr element itself.
                                    CdaAddress tmpAddr = new CdaAddress();
                                    tmpAddr.ParseXMLElement(iele);
                                    Addresses.Add(tmpAddr);
                                    break;
                            }
                        }
                    }
                    break;
            }
        }
    }
}
