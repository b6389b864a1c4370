/*
 * Models a CDA author, which is either a person or an authoring software. It writes an author
 * element either as an XML string or as nodes of a given XmlDocument, and it can read one back
 * from an author element. Identifiers live in the inherited IDs list: LANR and ASVTeamNumber find
 * or add entries by a fixed root, and FachGebiet adds a code entry to the same list. Both
 * serializers pick the assignedAuthor content by Type, handing the person case to the base class
 * and writing the software case themselves. ParseXMLElement fills IDs, Telecoms and
 * Erstellungsdatum, and passes person and organization children to the base parser.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    public class Author : CdaPerson
    {
        private ObjectIdentifier _p4mAuthorOid;
        /// <summary>
        /// Set only by the string constructor; when it is non-null, both serializers emit a
        /// templateId element that carries only its Root.
        /// </summary>
        private InstanceIdentifier _templateId;

        public Author (ObjectIdentifier P4MAuthorOid)
        {
            _p4mAuthorOid = P4MAuthorOid;
            Type = AuthorType.Author;
            // Pattern for the time value in the string serializer; colons are stripped afterwards,
            // so a zzz offset of +01:00 ends up as +0100.
            TimeFormat = "yyyyMMddHHmmzzz";
        }

        public Author(ObjectIdentifier P4MAuthorOid, AuthorType type)
        {
            _p4mAuthorOid = P4MAuthorOid;
            Type = type;
            TimeFormat = "yyyyMMddHHmmzzz";
        }

        public Author(string templateId, AuthorType type)
        {
            // A null or empty templateId leaves _templateId null, so no templateId element is
            // written.
            if  (!string.IsNullOrEmpty(templateId))
                _templateId = new InstanceIdentifier(string.Empty, templateId, "templateId");
            Type = type;
            TimeFormat = "yyyyMMddHHmmzzz";
        }

        public Author (AuthorType type)
        {
            Type = type;
            TimeFormat = "yyyyMMddHHmmzzz";
        }
        
        /// <summary>
        /// Only the string GetXmlFragment reads this; the XmlDocument overload uses its own fixed
        /// pattern.
        /// </summary>
        public string TimeFormat { get; set; }
        public AuthorType Type { get; set; }
        /// <summary>
        /// Neither serializer checks this value, so a DateTime left at its default is still written
        /// as the author time.
        /// </summary>
        public DateTime Erstellungsdatum { get; set; }
        public string ContextControlCode { get; set; }

        public string LANR
        {
            // Returns the Extension of the first ID whose Root equals the LANR root, or null when
            // IDs is empty or holds no such entry.
            get
            {
                string result = null;
                if (IDs.Count > 0)
                {
                    InstanceIdentifier oid = IDs.Find(delegate(InstanceIdentifier oid2)
                                     {
                                         return oid2.Root == "1.2.276.0.76.4.16";
                                     });
                    if (oid != null) result = oid.Extension;
                }
                return result;
            }
            // Overwrites the Extension of the first matching ID, so no second entry is created; a
            // new identifier is appended only when none exists.
            set
            {
                if (IDs.Count  > 0)
                {
                    InstanceIdentifier oid = IDs.Find(delegate(InstanceIdentifier oid2)
                                                      {
                                                          return oid2.Root == "1.2.276.0.76.4.16";
                                                      });
                    if (oid != null)
                    {
                        oid.Extension = value;
                        return;
                    }
                }
                InstanceIdentifier newInstance = new InstanceIdentifier(value, "1.2.276.0.76.4.16");
                IDs.Add(newInstance);
            }
        }

        /// <summary>
        /// Works like LANR but on a different root, so both values can sit side by side in IDs.
        /// </summary>
        public string ASVTeamNumber
        {
            get
            {
                string result = null;
                if (IDs.Count > 0)
                {
                    InstanceIdentifier oid = IDs.Find(delegate(InstanceIdentifier oid2)
                                     {
                                         return oid2.Root == "1.2.276.0.76.4.200";
                                     });
                    if (oid != null) result = oid.Extension;
                }
                return result;
            }
            set
            {
                if (IDs.Count > 0)
                {
                    InstanceIdentifier oid = IDs.Find(delegate(InstanceIdentifier oid2)
                                                      {
                                                          return oid2.Root == "1.2.276.0.76.4.200";
                                                      });
                    if (oid != null)
                    {
                        oid.Extension = value;
                        return;
                    }
                }
                InstanceIdentifier newInstance = new InstanceIdentifier(value, "1.2.276.0.76.4.200");
                IDs.Add(newInstance);
            }
        }
        /// <summary>
        /// Appends a code node, not an id, to IDs on each call without checking for an existing
        /// one, so calling it twice leaves two code entries.
        /// </summary>
        public void FachGebiet (string code, string displayName)
        {
            InstanceIdentifier oid = new InstanceIdentifier();
            oid.NodeName = "code";
            oid.AddAtribute("code", code);
            oid.AddAtribute("codeSystem", "1.2.276.0.76.3.1.1.5.2.23");
            oid.AddAtribute("displayName", displayName);
            IDs.Add(oid);
        }
        /// <summary>
        /// Builds the author element as a string: typeCode AUT, optional contextControlCode and
        /// templateId, the time, then assignedAuthor content chosen by Type. A Type that is neither
        /// Author nor Software matches no case and yields an author element with only these leading
        /// parts.
        /// </summary>
        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.WriteStartElement("author");
                xw.WriteAttributeString("typeCode", "AUT");
                if (!string.IsNullOrEmpty(ContextControlCode))
                    xw.WriteAttributeString("contextControlCode", ContextControlCode);
                if (_templateId != null)
                {
                    xw.WriteStartElement("templateId");
                    xw.WriteAttributeString("root", _templateId.Root);
                    xw.WriteEndElement();
                }
                xw.WriteStartElement("time");
                // Example: a local time of 14:05 at offset +01:00 formats to a value ending in
                // 1405+01:00, and Replace turns it into 1405+0100.
                xw.WriteAttributeString("value", Erstellungsdatum.ToString(this.TimeFormat).Replace(":", ""));
                xw.WriteEndElement();

                switch (Type)
                {
                    case AuthorType.Author:
                        // The base class builds the person case, and WriteRaw inserts its string
                        // unescaped, so that string must already be well-formed XML.
                        string m = GetXmlFragment("assignedAuthor", "ASSIGNED", "assignedPerson", "representedOrganization");
                        if (!string.IsNullOrEmpty(m))
                            xw.WriteRaw(m);
                        break;
                    case AuthorType.Software:

                        xw.WriteStartElement("assignedAuthor");
                        xw.WriteAttributeString("classCode", "ASSIGNED");
                        // With no IDs, an id with nullFlavor NA is written only when IDRequired is
                        // set; otherwise assignedAuthor has no id at all.
                        if (IDs.Count == 0)
                        {
                            if (IDRequired)
                            {
                                xw.WriteStartElement("id");
                                
                                CdaNullFlavor nf = new CdaNullFlavor(NullFlavorType.NA);
                                xw.WriteAttributeString("nullFlavor", nf.GetXmlAttributeValueString());
                                xw.WriteEndElement();
                            }
                        }
                        else
                        {
                            foreach (InstanceIdentifier oid in IDs)
                            {
                                // A missing NodeName is set to id on the stored identifier itself,
                                // so the change remains after this call.
                                if (string.IsNullOrEmpty(oid.NodeName))
                                    oid.NodeName = "id";
                                string n = oid.GetXmlFragment();
                                if (!string.IsNullOrEmpty(n))
                                    xw.WriteRaw(n);
                            }
                        }

                        xw.WriteStartElement("assignedAuthoringDevice");
                        xw.WriteAttributeString("classCode", "DEV");
                        xw.WriteAttributeString("determinerCode", "INSTANCE");
                        // softwareName is left out when Name is null or empty, whereas the
                        // XmlDocument overload writes it regardless.
                        if (!string.IsNullOrEmpty(this.Name))
                        {
                            xw.WriteElementString("softwareName", this.Name);
                        }
                        // The first end closes assignedAuthoringDevice and the second closes
                        // assignedAuthor; the author element itself is closed after the switch.
                        xw.WriteEndElement();
                        xw.WriteEndElement();
                        break;
                }

                xw.WriteEndElement();
                // Flush pushes buffered output into the stream and Seek rewinds it, so the reader
                // returns the whole fragment instead of nothing.
                xw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Builds the same author element as DOM nodes of doc and returns them inside a document
        /// fragment for the caller to append.
        /// </summary>
        public XmlNode GetXmlFragment(XmlDocument doc)
        {
            XmlDocumentFragment df = doc.CreateDocumentFragment();
                XmlElement authorNode = doc.CreateElement("author");
                authorNode.SetAttribute("typeCode", "AUT");
                if (!string.IsNullOrEmpty(this.ContextControlCode))
                    authorNode.SetAttribute("contextControlCode", ContextControlCode);
                if (_templateId != null)
                {
                    XmlElement tid = doc.CreateElement("templateId");
                    tid.SetAttribute("root", this._templateId.Root);
                    authorNode.AppendChild(tid);
                }

                XmlElement erstellungsdatumNode = doc.CreateElement("time");
                // Uses a fixed pattern instead of TimeFormat, so changing TimeFormat does not
                // affect this overload.
                erstellungsdatumNode.SetAttribute("value", Erstellungsdatum.ToString("yyyyMMddHHmmzzz").Replace(":", ""));
                authorNode.AppendChild(erstellungsdatumNode);
                XmlNode x = null;
                switch (Type)
                {
                    case AuthorType.Author:                    
                        x = GetXmlFragment(doc, "assignedAuthor", "assignedPerson", "representedOrganization");

                        if (x != null)
                            authorNode.AppendChild(x);
                        break;
                    case AuthorType.Software:

                        XmlElement assingedAuthorNode = doc.CreateElement("assignedAuthor");
                        assingedAuthorNode.SetAttribute("classCode", "ASSIGNED");
                        df.AppendChild(assingedAuthorNode);
                        if (IDs.Count == 0)
                        {
                            if (IDRequired)
                            {

                                XmlElement IdNode = doc.CreateElement("id");
                                CdaNullFlavor nf = new CdaNullFlavor(NullFlavorType.NA);
                                IdNode.Attributes.Append(nf.GetXmlAttributeValue(doc)); 
                                assingedAuthorNode.AppendChild(IdNode);
                            }
                        }
                        else
                        {
                            foreach (InstanceIdentifier oid in IDs)
                            {
                                if (string.IsNullOrEmpty(oid.NodeName))
                                    oid.NodeName = "id";
                                XmlNode n = oid.CreateXmlFragment(doc);
                                if (n != null)
                                    assingedAuthorNode.AppendChild(n);
                            }
                        }

                        XmlElement authoringdevice = doc.CreateElement("assignedAuthoringDevice");
                        authoringdevice.SetAttribute("classCode", "DEV");
                        authoringdevice.SetAttribute("determinerCode", "INSTANCE");
                        XmlElement soft = doc.CreateElement("softwareName");
                        // Unlike the string version, softwareName is always created here; a null
                        // or empty Name gives an empty element.
                        soft.InnerText = this.Name;
                        authoringdevice.AppendChild(soft);
                        assingedAuthorNode.AppendChild(authoringdevice);
                        authorNode.AppendChild(assingedAuthorNode);
                        break;
                }

                df.AppendChild(authorNode);
                return df;    
        }        

        /// <summary>
        /// Does nothing unless the element is named author; unknown children and non-element nodes
        /// are skipped. It appends to the existing lists without clearing them, so parsing twice
        /// doubles IDs and Telecoms.
        /// </summary>
        public void ParseXMLElement(XmlElement ele)
        {
            if (ele.Name.Equals("author"))
            {

                foreach (XmlNode authorChild in ele.ChildNodes)
                {
                    XmlElement node = authorChild as XmlElement;
                    if (node == null) continue;
                    switch (node.Name)
                    {
                        case "assignedAuthor":
                            foreach (XmlNode assignedChild in node.ChildNodes)
                            {
                                XmlElement node2 = assignedChild as XmlElement;
                                if (node2 == null) continue;
                                switch (node2.Name)
                                {
                                    case "id":
                                        // Entries are added directly rather than through the LANR
                                        // setter, so an LANR already in IDs is kept and a second
                                        // one is added.
                                        if (XmlUtil.GetAttribute(node2, "root").Equals("1.2.276.0.76.4.16"))
                                        IDs.Add(new InstanceIdentifier(XmlUtil.GetAttribute(node2, "extension"), XmlUtil.GetAttribute(node2, "root")));
                                        //LANR, nur einfügen wenn der ensprechenden Root entspricht
                                        break;
                                    case "code":
                                        // Only a code in the FachGebiet code system is kept, and
                                        // its displayName is dropped because FachGebiet is called
                                        // with an empty one.
                                        if (XmlUtil.GetAttribute(node2, "codeSystem").Equals("1.2.276.0.76.3.1.1.5.2.23"))
                                            FachGebiet(XmlUtil.GetAttribute(node2, "code"), string.Empty);
                                        break;
                                    case "telecom":
                                        // Every telecom is stored as a telephone, whatever kind of
                                        // address its value holds.
                                        CdaTelecom ctm = new CdaTelecom();
                                        ctm.TelecomType = CdaTelecomType.telephone;
                                        ctm.TelecomValue = XmlUtil.GetAttribute(node2, "value");
                                        Telecoms.Add(ctm);
                                        break;
                                    case "assignedPerson":
                                    case "representedOrganization":
                                        // Person and organization details are left to the base
                                        // parser, which receives the child element itself.
                                        base.ParseXMLElement(node2);
                                        break;
                                }
                            }
                            break;
                        case "time":
                            DateTime x = XmlUtil.GetAttributeDateTime(node, "value");
                            // A parsed DateTime.MinValue is ignored, so such a value never
                            // overwrites a date set earlier.
                            if (x > DateTime.MinValue)
                                Erstellungsdatum = x;
                            break;
                    }
                }
            }
        }
    }
}
