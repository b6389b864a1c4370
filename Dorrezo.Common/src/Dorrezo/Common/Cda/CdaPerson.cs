/*
 * Holds a person's identifiers, addresses, telecoms, name parts, gender, birth date and an
 * optional organisation, and converts them to and from CDA-style XML. Both GetXmlFragment
 * overloads build a framing element that contains ids, addresses and telecoms, then a nested
 * person element with name, administrativeGenderCode and birthTime, then the organisation element
 * written by CdaOrganisation under a name the caller chooses. One overload writes a string through
 * an XmlTextWriter, and the other builds DOM nodes in a given XmlDocument. ParseXMLElement works
 * the other way: it reads a person element's name, gender and birth time, or hands a
 * representedOrganization element to a new CdaOrganisation.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace Dorrezo.Common.Cda
{
    public class CdaPerson
    {
        /// <summary>
        /// Creates the three lists that the writers iterate. Telecoms and Addresses have no setter,
        /// so callers fill these lists in place, while IDs alone can be replaced with another list.
        /// </summary>
        public CdaPerson()
        {
            _ids = new List<InstanceIdentifier>();
            _addr = new List<CdaAddress>();
            _telecoms = new List<CdaTelecom>();
        }

        private string _name;
        private string _firstname;
        private string _title;
        /// <summary>
        /// Academic is the default, so a title written without a Nobility setting gets the AC
        /// qualifier.
        /// </summary>
        private TitleQualifier _titleType = TitleQualifier.Academic;
        private string _nameAffix;
        /// <summary>
        /// NotSet means no administrativeGenderCode element is written at all; any other value
        /// produces one.
        /// </summary>
        private administrativeGenderCode _genderValue = administrativeGenderCode.NotSet;
        /// <summary>
        /// Null means no birthTime element is written; when a value is present, only its date part
        /// is written.
        /// </summary>
        private DateTime? _birthDate;
        /// <summary>
        /// Optional; when null, no organisation element follows the person element.
        /// </summary>
        private CdaOrganisation _additionalOrganisation;
        private List<InstanceIdentifier> _ids = new List<InstanceIdentifier>();
        private List<CdaAddress> _addr = new List<CdaAddress>();
        private List<CdaTelecom> _telecoms = new List<CdaTelecom>();

        public List<InstanceIdentifier> IDs
        {
            get
            {
                return _ids;
            }
            set { _ids = value; }
        }

        public List<CdaTelecom> Telecoms
        {
            get
            {
                return _telecoms;
            }
        }

        public List<CdaAddress> Addresses
        {
            get
            {
                return _addr;
            }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string FirstName
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public TitleQualifier TitleTypus
        {
            get { return _titleType; }
            set { _titleType = value; }
        }

        public string NameAffix
        {
            get { return _nameAffix; }
            set { _nameAffix = value; }
        }

        /// <summary>
        /// Gets or sets the GenderValue.
        /// </summary>
        /// <value>
        /// The GenderValue.
        /// </value>
        public administrativeGenderCode GenderValue
        {
            get { return _genderValue; }
            set { _genderValue = value; }
        }

        /// <summary>
        /// Gets or sets the BirthDate.
        /// </summary>
        /// <value>
        /// The BirthDate.
        /// </value>
        public DateTime? BirthDate
        {
            get { return _birthDate; }
            set { _birthDate = value; }
        }

        public CdaOrganisation AdditionalOrganisation
        {
            get { return _additionalOrganisation; }
            set { _additionalOrganisation = value; }
        }


        /// <summary>
        /// When set and the matching list is empty, the writers emit an id or telecom element
        /// holding only a nullFlavor attribute instead of leaving the element out.
        /// </summary>
        public bool IDRequired { get; set; }
        public bool TelecomRequired { get; set; }


        /// <summary>
        /// Erzeugt ein XML-Fragment zu diesem Person anhand
        /// der Eigenschaften des Objektes.
        /// </summary>
        /// <returns>XML-Fragment.</returns>
        public string GetXmlFragment(string framingNodeName, string classCode, string personNodeName, string organisationNodeName)
        {
            // The whole framing element is written into memory and returned as text without an XML
            // declaration, so callers can embed it with WriteRaw. Children appear in the order id,
            // addr, telecom, then the person element, then the organisation.
            using (System.IO.MemoryStream Buffer = new System.IO.MemoryStream())
            {
                System.Xml.XmlTextWriter Writer = new System.Xml.XmlTextWriter(Buffer, System.Text.Encoding.UTF8);
                Writer.WriteStartElement(framingNodeName);
                // classCode is optional, and a null or empty value omits the attribute. The DOM
                // overload has no such parameter and writes no classCode.
                if (!string.IsNullOrEmpty(classCode)) Writer.WriteAttributeString("classCode", classCode);

                //// id
                if (_ids.Count == 0)
                {
                    if (IDRequired)
                    {
                        Writer.WriteStartElement("id");
                        CdaNullFlavor Flavor = new CdaNullFlavor(NullFlavorType.NA);
                        Writer.WriteAttributeString("nullFlavor", Flavor.GetXmlAttributeValueString());
                        Writer.WriteEndElement();
                    }
                }
                else
                {
                    foreach (InstanceIdentifier id in _ids)
                    {
                        // An identifier without an element name gets id. The name is set on the
                        // stored identifier itself, so the change remains after this call.
                        if (string.IsNullOrEmpty(id.NodeName))
                            id.NodeName = "id";

                        string frgm = id.GetXmlFragment();
                        if (!string.IsNullOrEmpty(frgm)) Writer.WriteRaw(frgm);
                    }
                }


                //// addr
                foreach (CdaAddress Adr in Addresses)
                {
                    string frgm = Adr.GetXmlFragment();
                    if (!string.IsNullOrEmpty(frgm)) Writer.WriteRaw(frgm);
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
                    foreach (CdaTelecom Tel in Telecoms)
                    {
                        string frgm = Tel.GetXmlFragment();
                        if (!string.IsNullOrEmpty(frgm)) Writer.WriteRaw(frgm);
                    }
                }


                //// person (fragment... just information)
                Writer.WriteStartElement(personNodeName);

                //// name <= der Person ist hier auf ein Element reduziert worden
                Writer.WriteStartElement("name");
                // NameAffix and Title both become prefix elements, affix first, and only the title
                // prefix carries a qualifier. For example, a Title with TitleTypus Nobility gives
                // qualifier NB, and any other type, including the default Academic, gives AC. The
                // enclosing name element is written even when every part is empty.
                if (!string.IsNullOrEmpty(NameAffix))
                {
                    Writer.WriteElementString("prefix", NameAffix);
                }
                if (!string.IsNullOrEmpty(Title))
                {
                    Writer.WriteStartElement("prefix");
                    switch (TitleTypus)
                    {
                        case TitleQualifier.Nobility:       Writer.WriteAttributeString("qualifier", "NB"); break;
                        default:                            Writer.WriteAttributeString("qualifier", "AC"); break;
                    }
                    Writer.WriteString(Title);
                    Writer.WriteEndElement();
                }
                // given and family follow the prefixes, each written only when it is not empty.
                if (!string.IsNullOrEmpty(FirstName))
                {
                    Writer.WriteElementString("given", FirstName);
                }
                if (!string.IsNullOrEmpty(Name))
                {
                    Writer.WriteElementString("family", Name);
                }
                // Closes name, so the gender and birth elements that follow are its siblings
                // inside the person element.
                Writer.WriteEndElement();

                //// administrativeGender
                if (_genderValue != administrativeGenderCode.NotSet)
                {
                    // Male maps to M, Female to F, and any other set value, Undifferentiated
                    // included, to U. CodeElement then wraps the code and the codeSystem shown in
                    // an administrativeGenderCode element.
                    string strValue;
                    switch (GenderValue)
                    {
                        case administrativeGenderCode.Male:
                            strValue = "M"; break;
                        case administrativeGenderCode.Female:
                            strValue = "F"; break;
                        default:
                            strValue = "U"; break;
                    }
                    CodeElement cdaCode = new CodeElement(strValue, "2.16.840.1.113883.5.1");
                    string frgm = cdaCode.GetXmlFragment("administrativeGenderCode");
                    if (!string.IsNullOrEmpty(frgm))
                    {
                        Writer.WriteRaw(frgm);
                    }
                }

                //// Geburtsdatum
                if (_birthDate.HasValue)
                {
                    // The date is formatted as eight digits (year, month and day with no
                    // separators), and any time of day is dropped.
                    Writer.WriteStartElement("birthTime");
                    Writer.WriteAttributeString("value", _birthDate.Value.ToString("yyyyMMdd"));
                    Writer.WriteEndElement();
                }

                // Closes the person element, so the organisation that follows is written as a
                // sibling of the person, as the node writer below does too.
                Writer.WriteEndElement();


                //// optional representedOrganization
                if (_additionalOrganisation != null)
                {
                    // The organisation writes its own element under organisationNodeName, not its
                    // EntryNodeName, and that element is copied in raw.
                    string frgm = _additionalOrganisation.GetXmlFragment(organisationNodeName);
                    if (!string.IsNullOrEmpty(frgm)) Writer.WriteRaw(frgm);
                }

                // Closes the framing element. The flush must come before the seek so the writer's
                // buffered output reaches the stream before it is read back.
                Writer.WriteEndElement();
                Writer.Flush();

                Buffer.Seek(0, System.IO.SeekOrigin.Begin);
                System.IO.StreamReader Reader = new StreamReader(Buffer);
                return Reader.ReadToEnd();
            }
        }


        /// <summary>
        /// Erzeugt ein XML-Fragment zu diesem Person anhand
        /// der Eigenschaften des Objektes.
        /// </summary>
        /// <returns>XML-Document-Fragment.</returns>
        public XmlNode GetXmlFragment(XmlDocument doc, string framingNodeName, string personNodeName, string organisationNodeName)
        {
            // Builds the same structure as DOM nodes owned by doc, without a classCode attribute.
            // The framing element sits inside a document fragment and the fragment is returned, so
            // appending the result to a parent inserts the framing element itself.
            XmlDocumentFragment xFrag = doc.CreateDocumentFragment();

            XmlNode rootNode = doc.CreateElement(framingNodeName);
            xFrag.AppendChild(rootNode);

            //// id
            if (_ids.Count == 0)
            {
                if (IDRequired)
                {
                    XmlElement idNode = doc.CreateElement("id");
                    CdaNullFlavor flavor = new CdaNullFlavor(NullFlavorType.NA);
                    idNode.Attributes.Append(flavor.GetXmlAttributeValue(doc));
                    rootNode.AppendChild(idNode);
                }
            }
            else
            {
                foreach (InstanceIdentifier id in _ids)
                {
                    if (string.IsNullOrEmpty(id.NodeName))
                        id.NodeName = "id";

                    // Each identifier builds its own node in doc, and a null result is skipped.
                    XmlNode IDNode = id.CreateXmlFragment(doc);
                    if (IDNode != null) rootNode.AppendChild(IDNode);
                }
            }

            //// addr
            foreach (CdaAddress Adr in Addresses)
            {
                XmlNode rootNode2 = Adr.GetXmlFragment(doc);
                if (rootNode2 != null) rootNode.AppendChild(rootNode2);
            }

            //// telecom
            if (Telecoms.Count == 0)
            {
                if (TelecomRequired)
                {
                    XmlElement telNode = doc.CreateElement("telecom");
                    CdaNullFlavor flavor = new CdaNullFlavor(NullFlavorType.NA);
                    telNode.Attributes.Append(flavor.GetXmlAttributeValue(doc));
                    rootNode.AppendChild(telNode);
                }
            }
            else
            {
                foreach (CdaTelecom Tel in Telecoms)
                {
                    XmlNode rootNode2 = Tel.GetXmlFragment(doc);
                    if (rootNode2 != null) rootNode.AppendChild(rootNode2);
                }
            }

            //// person (fragment... just information)
            XmlNode personNode = doc.CreateElement(personNodeName);

            //// name <= der Person ist hier auf ein Element reduziert worden
            XmlNode nameNode = doc.CreateElement("name");
            // Uses the same prefix order as the string writer: the affix first, then the title
            // with its NB or AC qualifier.
            if (!string.IsNullOrEmpty(NameAffix))
            {
                XmlNode tmpNode = doc.CreateElement("prefix");
                tmpNode.InnerText = NameAffix;
                nameNode.AppendChild(tmpNode);
            }
            if (!string.IsNullOrEmpty(Title))
            {
                XmlElement tmpNode = doc.CreateElement("prefix");
                tmpNode.InnerText = Title;
                switch (TitleTypus)
                {
                    case TitleQualifier.Nobility: tmpNode.SetAttribute("qualifier", "NB"); break;
                    default: tmpNode.SetAttribute("qualifier", "AC"); break;
                }
                nameNode.AppendChild(tmpNode);
            }
            if (!string.IsNullOrEmpty(FirstName))
            {
                XmlNode tmpNode = doc.CreateElement("given");
                tmpNode.InnerText = FirstName;
                nameNode.AppendChild(tmpNode);
            }
            if (!string.IsNullOrEmpty(Name))
            {
                XmlNode tmpNode = doc.CreateElement("family");
                tmpNode.InnerText = Name;
                nameNode.AppendChild(tmpNode);
            }
            // name is appended even when it has no children, matching the string writer's
            // unconditional name element.
            personNode.AppendChild(nameNode);

            //// administrativeGender
            if (_genderValue != administrativeGenderCode.NotSet)
            {
                string strValue;
                switch (GenderValue)
                {
                    case administrativeGenderCode.Male:
                        strValue = "M"; break;
                    case administrativeGenderCode.Female:
                        strValue = "F"; break;
                    default:
                        strValue = "U"; break;
                }
                // Gender is coded as in the string overload, but here the node returned by
                // CodeElement is appended directly.
                CodeElement cdaCode = new CodeElement(strValue, "2.16.840.1.113883.5.1");

                XmlNode genderNode = cdaCode.CreateXmlFragment(doc, "administrativeGenderCode");
                personNode.AppendChild(genderNode);
            }

            //// Geburtsdatum
            if (_birthDate.HasValue)
            {
                XmlElement birthNode = doc.CreateElement("birthTime");
                birthNode.SetAttribute("value", _birthDate.Value.ToString("yyyyMMdd"));
                personNode.AppendChild(birthNode);
            }

            // The person node is attached only after all its children are built. The organisation
            // is appended afterwards as its sibling under the framing element.
            rootNode.AppendChild(personNode);

            //// optional representedOrganization
            if (_additionalOrganisation != null)
            {
                // CdaOrganisation.CreateXmlFragment returns the organisation element itself, named
                // organisationNodeName.
                XmlNode orgNode = _additionalOrganisation.CreateXmlFragment(doc, organisationNodeName);
                if (orgNode != null) rootNode.AppendChild(orgNode);
            }

            return xFrag;
        }


        /// <summary>
        /// Fills this object from one element. An assignedPerson or patient element supplies name
        /// parts, gender and birth time. A representedOrganization element is parsed into a fresh
        /// CdaOrganisation that replaces any earlier one. Any other element name changes nothing,
        /// and ids, addresses and telecoms are not read here. Values overwrite what was set before,
        /// so when children repeat, the last one read wins.
        /// </summary>
        public void ParseXMLElement(XmlElement ele)
        {
            switch (ele.Name)
            {
                case "assignedPerson":
                case "patient":
                    {
                        foreach (XmlNode personChild in ele.ChildNodes)
                        {
                            // Only element children count; text, comments and whitespace nodes are
                            // skipped.
                            XmlElement iele = personChild as XmlElement;
                            if (iele == null) continue;
                            switch (iele.Name)
                            {
                                case "name":
                                    {
                                        foreach (XmlNode nameChild in iele.ChildNodes)
                                        {
                                            XmlElement ele3 = nameChild as XmlElement;
                                            if (ele3 == null) continue;
                                            switch (ele3.Name)
                                            {
                                                // Every prefix element overwrites Title, so the last
                                                // prefix read wins, and NameAffix is not set here.
                                                // The qualifier changes TitleTypus only for AC or
                                                // NB; any other qualifier keeps the current type.
                                                case "prefix":
                                                    if (XmlUtil.GetAttribute(ele3, "qualifier").Equals("AC"))
                                                        TitleTypus = TitleQualifier.Academic;
                                                    if (XmlUtil.GetAttribute(ele3, "qualifier").Equals("NB"))
                                                        TitleTypus = TitleQualifier.Nobility;
                                                    Title = ele3.InnerText;
                                                    break;
                                                case "given":
                                                    FirstName = ele3.InnerText;
                                                    break;
                                                case "family":
                                                    Name = ele3.InnerText;
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                case "administrativeGenderCode":
                                    // Only codes in the codeSystem shown are read. M maps to Male,
                                    // F and W both map to Female, and U maps to Undifferentiated;
                                    // any other code leaves GenderValue as it was.
                                    if (XmlUtil.GetAttribute(iele, "codeSystem").Equals("2.16.840.1.113883.5.1"))
                                    {
                                        switch (XmlUtil.GetAttribute(iele, "code"))
                                        {
                                            case "M":
                                                GenderValue = administrativeGenderCode.Male;
                                                break;
                                            case "F":
                                            case "W":
                                                GenderValue = administrativeGenderCode.Female;
                                                break;
                                            case "U":
                                                GenderValue = administrativeGenderCode.Undifferentiated;
                                                break;
                                        }
                                    }
                                    break;
                                case "birthTime":
                                    // A DateTime.MinValue result from XmlUtil.ParseDate is treated
                                    // as no usable date, and BirthDate then keeps its earlier
                                    // value.
                                    DateTime tmpdatetime = XmlUtil.ParseDate(XmlUtil.GetAttribute(iele, "value"));
                                    if (tmpdatetime != DateTime.MinValue) BirthDate = tmpdatetime;
                                    break;
                            }
                        }
                    }
                    break;
                case "representedOrganization":
                    {
                        // ele is the representedOrganization element itself, and
                        // CdaOrganisation.ParseXMLElement accepts that element by its name.
                        _additionalOrganisation = new CdaOrganisation();
                        _additionalOrganisation.ParseXMLElement(ele);
                    }
                    break;
            }
        }
    }
}
