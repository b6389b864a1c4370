/*
 * Parses an XML mapping definition, given as text, into the settings and field mappings that an
 * xDT import uses. The constructor first validates the text against the embedded mapping schema
 * and wraps any failure in InvalidMappingDefinitionException. It then reads the sourceInfo
 * element, then every field element, then the unknown element, and keeps the results in fields
 * that the internal properties expose. All field mappings and the single unknown-field mapping
 * share one dictionary keyed by field name. Names in the definition can be literal text or, with
 * isTypeValue, resolved by GetName from a public static string field through reflection.
 */
namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;
    using Enums;
    using Exceptions;

    internal class MappingDefinition
    {
        #region Fields

        /// <summary>
        /// Element and attribute names, and the accepted attribute values, that the readers below
        /// compare against. Comparisons use string.Equals, so they are case-sensitive.
        /// </summary>
        private const string _NameAction = "action";
        private const string _NameActionUnknownFieldIgnore = "ignore";
        private const string _NameActionUnknownFieldCat = "cat";
        private const string _NameAssembly = "assembly";
        private const string _NameBraces = "braces";
        private const string _NameCat = "cat";
        private const string _NameClass = "class";
        private const string _NameClose = "close";
        private const string _NameCustomField = "customField";
        private const string _NameDataLength = "datalength";
        private const string _NameDataLengthErrorActionError = "error";
        private const string _NameDataLengthErrorActionLog = "log";
        private const string _NameDataLengthErrorActionIgnore = "ignore";
        private const string _NameDefault = "default";
        private const string _NameEncodingField = "encodingField";
        private const string _NameField = "field";

        private const string _NameIgnore = "ignore";
        private const string _NameIsTypeValue = "isTypeValue";
        private const string _NameKey = "key";
        private const string _NameModification = "modification";
        private const string _NameNodeName = "nodeName";
        private const string _NameOpen = "open";
        private const string _NameParentNode = "parentNode";
        private const string _NamePredecessor = "predecessor";
        private const string _NameSourceInfo = "sourceInfo";
        private const string _NameStrictXdt = "strictXdt";
        private const string _NameUnknown = "unknown";
        private const string _NameUnknownBrace = "unknownBrace";
        private const string _NameValue = "value";

        /// <summary>
        /// Stays false unless sourceInfo contains a strictXdt element.
        /// </summary>
        private bool _StrictXdt;
        /// <summary>
        /// Replaced by the default attribute of encodingField, and after parsing possibly again
        /// through the DefaultEncoding setter.
        /// </summary>
        private Encoding _DefaultEncoding = Encoding.Default;
        /// <summary>
        /// Without a datalength element this keeps default(DataLengthErrorAction), the enum member
        /// with value zero.
        /// </summary>
        private DataLengthErrorAction _DataLengthAction;
        /// <summary>
        /// Key under which UnknownFieldInfo looks up the unknown-field mapping. ReadUnknown
        /// replaces it when the unknown element has a nodeName child.
        /// </summary>
        private string _UnknownNodeName = _NameUnknown;
        /// <summary>
        /// Stays Cat unless the unknown element's action attribute is "ignore".
        /// </summary>
        private UnknownFieldAction _ActionUnknownFields = UnknownFieldAction.Cat;
        /// <summary>
        /// Both dictionaries are created only after schema validation succeeds, so a failed load
        /// never leaves them half filled.
        /// </summary>
        private IDictionary<string, Encoding> _EncodingMap;
        private IDictionary<string, MappingInfo> _Mappings;
        /// <summary>
        /// Null unless sourceInfo contains an encodingField element.
        /// </summary>
        private string _EncodingField;
        #endregion

        #region Constructors

        internal MappingDefinition(string mappingFile)
        {
            XmlDocument doc = new XmlDocument();

            try
            {
                // No ValidationEventHandler is set, so any schema violation throws during Load and
                // reaches the catch below.
                XmlReaderSettings settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
                settings.Schemas.Add(XmlSchema.Read(new StringReader(XdtMappingSchema.XSDFile), null));

                // mappingFile is the XML text itself, not a path, which is why it is wrapped in a
                // StringReader. A null text throws inside the try and is wrapped like a parse
                // error.
                XmlReader reader = XmlReader.Create(new StringReader(mappingFile), settings);
                doc.Load(reader);
                reader.Close();
            }
            catch (Exception e)
            {
                // Wraps every load failure, including malformed XML, schema violations and a null
                // text, in one exception type.
                throw new InvalidMappingDefinitionException(e);
            }

            _EncodingMap = new Dictionary<string, Encoding>();
            _Mappings = new Dictionary<string, MappingInfo>();

            // ReadSourceInfo and ReadUnknown dereference the node they are given, so both elements
            // must be present. The unknown mapping is added last, after all fields, so a field
            // that already uses its name makes the Add in ReadUnknown throw ArgumentException.
            XmlNode sourceInfo = doc.SelectSingleNode("//sourceInfo");
            ReadSourceInfo(sourceInfo);

            // GetElementsByTagName returns field elements at any depth, in document order.
            XmlNodeList fields = doc.GetElementsByTagName(_NameField);
            ReadFields(fields);

            XmlNode unknown = doc.SelectSingleNode("//unknown");
            ReadUnknown(unknown);
        }

        #endregion

        #region Public Properties

        internal MappingInfo UnknownFieldInfo
        {
            // Throws KeyNotFoundException if no mapping was stored under the current unknown node
            // name.
            get { return _Mappings[_UnknownNodeName]; }
        }

        internal Encoding DefaultEncoding
        {
            get { return _DefaultEncoding; }
            // ObservableXdtImport uses this setter to replace the encoding from the definition
            // with one supplied by the caller.
            set { _DefaultEncoding = value; }
        }

        internal DataLengthErrorAction DataLengthAction
        {
            get { return _DataLengthAction; }
        }

        internal UnknownFieldAction ActionUnknownFields
        {
            get { return _ActionUnknownFields; }
        }

        internal string UnknownNodeName
        {
            get { return _UnknownNodeName; }
        }

        /// <summary>
        /// Returns the live dictionary, so callers that change it change this definition.
        /// </summary>
        internal IDictionary<string, Encoding> EncodingMap
        {
            get { return _EncodingMap; }
        }

        internal string EncodingField
        {
            get { return _EncodingField; }
        }

        internal IDictionary<string, MappingInfo> Mappings
        {
            get { return _Mappings; }
        }

        public bool StrictXdt => _StrictXdt;
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the single mapping used for source fields that have no field mapping. It reads
        /// nodeName, parentNode and predecessor children, treats any other child as a modification
        /// element, and then reads the action attribute.
        /// </summary>
        private void ReadUnknown(XmlNode unknown)
        {
            MappingInfo info = new MappingInfo();
            foreach (XmlNode child in unknown.ChildNodes)
            {
                if (child.Name.Equals(_NameNodeName))
                {
                    // FieldName is set to the node name, so the entry is stored under the node
                    // name. _UnknownNodeName is updated as well, so UnknownFieldInfo finds the
                    // entry.
                    info.NodeName = GetName(child.Attributes![_NameValue], child.Attributes[_NameIsTypeValue]);
                    info.FieldName = info.NodeName;

                    _UnknownNodeName = info.NodeName;
                }
                else if (child.Name.Equals(_NameParentNode))
                {
                    info.ParentNodeName = GetName(child.Attributes![_NameValue], child.Attributes[_NameIsTypeValue]);
                }
                else if (child.Name.Equals(_NamePredecessor))
                {
                    info.AppendAfternodeName = GetName(child.Attributes![_NameValue], child.Attributes[_NameIsTypeValue]);
                }
                else
                {
                    // Any child other than the three names above is read as a modification and
                    // must carry assembly and class attributes. If several are present, the last
                    // one wins.
                    try
                    {
                        // Custom Modifications
                        info.Modification = new DynamicModification(child.Attributes![_NameAssembly]!.InnerText, child.Attributes[_NameClass]!.InnerText);
                    }
                    catch (InvalidModifyAssemblyException ex)
                    {

                        throw new InvalidMappingDefinitionException(ex);
                    }
                }
            }

            // Only the action attribute is read. If it is absent, the Cat default stays in place.
            foreach (XmlAttribute attribute in unknown.Attributes!)
            {
                if (attribute.Name.Equals(_NameAction))
                {
                    if (_NameActionUnknownFieldIgnore.Equals(attribute.Value))
                    {
                        _ActionUnknownFields = UnknownFieldAction.Ignore;
                    }
                    else if (_NameActionUnknownFieldCat.Equals(attribute.Value))
                    {
                        _ActionUnknownFields = UnknownFieldAction.Cat;
                    }
                    else
                    {
                        throw new InvalidMappingDefinitionException(ExceptionMessages.WrongUnknownAction);
                    }
                }
            }

            // Without a nodeName child, FieldName is still null, and Dictionary.Add throws
            // ArgumentNullException.
            _Mappings.Add(info.FieldName, info);
        }

        /// <summary>
        /// Returns the value attribute's text as is when there is no isTypeValue attribute,
        /// whatever its value would be. Otherwise the text is read as a type name plus a field
        /// name, split at the last dot: "A.B.C" gives type "A.B" and static field "C". The field's
        /// value is returned as a string.
        /// </summary>
        private string GetName(XmlAttribute value, XmlAttribute? isTypeName)
        {
            if (isTypeName == null)
            {
                return value.InnerText;
            }

            try
            {
                // Text without a dot makes Substring(0, -1) throw, and the catch then returns the
                // literal text.
                string typeName = value.InnerText.Substring(0, value.InnerText.LastIndexOf('.'));
                string fieldName = value.InnerText.Substring(value.InnerText.LastIndexOf('.') + 1);
                // Type.GetType resolves a name without an assembly qualification only in the
                // calling assembly and the core library. An unresolved type gives null, so the
                // call throws and the literal text is used, as it is for a missing or non-string
                // field.
                return (string)Type.GetType(typeName)!.InvokeMember(fieldName, BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField, null, null, null, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // Any failure of the reflection lookup falls back to the raw attribute text rather
                // than rejecting the definition.
                return value.InnerText;
            }
        }

        /// <summary>
        /// Reads the encodingField, datalength and strictXdt children of sourceInfo. Other children
        /// are skipped. If a child repeats, the later one overwrites the earlier one's settings.
        /// </summary>
        private void ReadSourceInfo(XmlNode sourceInfo)
        {
            foreach (XmlNode child in sourceInfo.ChildNodes)
            {
                if (child.Name.Equals(_NameEncodingField))
                {
                    _EncodingField = child.Attributes![_NameValue]!.InnerText;
                    try
                    {
                        // A missing default attribute throws a NullReferenceException, which the
                        // bare catch turns into the same code-page error as an unknown encoding
                        // name.
                        _DefaultEncoding = Encoding.GetEncoding(child.Attributes[_NameDefault]!.InnerText);
                    }
                    catch
                    {
                        throw new InvalidMappingDefinitionException(ExceptionMessages.WrongCodePage + ": " + child.Attributes[_NameDefault]?.InnerText);
                    }

                    foreach (XmlNode encodingChild in child.ChildNodes)
                    {
                        try
                        {
                            // Each child maps a key to an encoding by name. Dictionary.Add also
                            // throws ArgumentException for a repeated key, so a duplicate key is
                            // reported as a wrong code page.
                            EncodingMap.Add(encodingChild.Attributes![_NameKey]!.InnerText, Encoding.GetEncoding(encodingChild.Attributes[_NameValue]!.InnerText));
                        }
                        catch (ArgumentException)
                        {
                            throw new InvalidMappingDefinitionException(ExceptionMessages.WrongCodePage + ": " + encodingChild.Attributes[_NameValue]!.InnerText);
                        }
                    }
                }
                else if (child.Name.Equals(_NameDataLength))
                {
                    // Only the exact lowercase values "error", "log" and "ignore" are accepted.
                    // Any other text fails the definition.
                    string actionText = child.Attributes![_NameAction]!.InnerText;
                    if (_NameDataLengthErrorActionError.Equals(actionText))
                    {
                        _DataLengthAction = DataLengthErrorAction.Error;
                    }
                    else if (_NameDataLengthErrorActionLog.Equals(actionText))
                    {
                        _DataLengthAction = DataLengthErrorAction.Log;
                    }
                    else if (_NameDataLengthErrorActionIgnore.Equals(actionText))
                    {
                        _DataLengthAction = DataLengthErrorAction.Ignore;
                    }
                    else
                    {
                        throw new InvalidMappingDefinitionException(ExceptionMessages.WrongDataLengthAction + ": " + actionText);
                    }
                }
                else if (child.Name.Equals(_NameStrictXdt))
                {
                    // Convert.ToBoolean accepts only "true" or "false", ignoring case and
                    // surrounding whitespace. Other text, such as "1", throws FormatException,
                    // which is not wrapped here.
                    _StrictXdt = Convert.ToBoolean(child.Attributes![_NameValue]!.InnerText, CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Turns each field element into a MappingInfo from its child elements and attributes,
        /// stores it in _Mappings under its value attribute, and then gives it a node name if it
        /// has none.
        /// </summary>
        private void ReadFields(XmlNodeList fields)
        {
            foreach (XmlNode node in fields)
            {
                MappingInfo info = new MappingInfo();
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name.Equals(_NameNodeName))
                    {
                        info.NodeName = GetName(child.Attributes![_NameValue], child.Attributes[_NameIsTypeValue]);
                    }
                    else if (child.Name.Equals(_NameParentNode))
                    {
                        info.ParentNodeName = GetName(child.Attributes![_NameValue], child.Attributes[_NameIsTypeValue]);
                    }
                    else if (child.Name.Equals(_NamePredecessor))
                    {
                        info.AppendAfternodeName = GetName(child.Attributes![_NameValue], child.Attributes[_NameIsTypeValue]);
                    }
                    else if (child.Name.Equals(_NameCustomField))
                    {
                        info.IsCustom = true;
                        info.CustomField = GetName(child.Attributes![_NameValue], child.Attributes[_NameIsTypeValue]);
                    }
                    else if (child.Name.Equals(_NameBraces))
                    {
                        info.IsBrace = true;
                        // One BraceInfo is built per child of braces, in document order. An empty
                        // braces element gives an empty array, but IsBrace is still true.
                        BraceInfo[] pkgBraces = new BraceInfo[child.ChildNodes.Count];
                        info.PackageBraces = pkgBraces;
                        for (int i = 0; i < pkgBraces.Length; i++)
                        {
                            // Each brace child must carry open, close and nodeName attributes.
                            // nodeName goes through GetName, so it can be resolved from a static
                            // field.
                            pkgBraces[i] = new BraceInfo(child.ChildNodes[i].Attributes![_NameOpen]!.InnerText, child.ChildNodes[i].Attributes![_NameClose]!.InnerText, GetName(child.ChildNodes[i].Attributes![_NameNodeName]!, child.ChildNodes[i].Attributes![_NameIsTypeValue]));
                        }
                    }
                    else if (child.Name.Equals(_NameUnknownBrace))
                    {
                        info.UnknownBraceName = GetName(child.Attributes![_NameValue], child.Attributes[_NameIsTypeValue]);
                    }
                    else if (child.Name.Equals(_NameModification)) // Custom Modifications
                    {
                        try
                        {
                            info.Modification = new DynamicModification(child.Attributes![_NameAssembly]!.InnerText, child.Attributes[_NameClass]!.InnerText);
                        }
                        catch (InvalidModifyAssemblyException ex)
                        {

                            throw new InvalidMappingDefinitionException(ex);
                        }
                    }
                    else
                    {
                        // Any child not handled above describes a sub-package. It is stored in
                        // AsSubPackageInfo under the resolved name from its value attribute, and a
                        // repeated name makes Dictionary.Add throw ArgumentException.
                        MappingInfo subPkgInfo = new MappingInfo();
                        info.AsSubPackageInfo.Add(GetName(child.Attributes![_NameValue], child.Attributes[_NameIsTypeValue]), subPkgInfo);
                        // Only nodeName, parentNode and predecessor grandchildren are read. Others
                        // are skipped.
                        foreach (XmlNode subPkgChild in child.ChildNodes)
                        {
                            if (subPkgChild.Name.Equals(_NameNodeName))
                            {
                                subPkgInfo.NodeName = GetName(subPkgChild.Attributes![_NameValue], subPkgChild.Attributes[_NameIsTypeValue]);
                            }
                            else if (subPkgChild.Name.Equals(_NameParentNode))
                            {
                                subPkgInfo.ParentNodeName = GetName(subPkgChild.Attributes![_NameValue], subPkgChild.Attributes[_NameIsTypeValue]);
                            }
                            else if (subPkgChild.Name.Equals(_NamePredecessor))
                            {
                                subPkgInfo.AppendAfternodeName = GetName(subPkgChild.Attributes![_NameValue], subPkgChild.Attributes[_NameIsTypeValue]);
                            }
                        }
                    }
                }

                // The value attribute sets the key and cat sets Cat. Any other attribute name is
                // parsed as the Ignore flag.
                foreach (XmlAttribute attrib in node.Attributes!)
                {
                    if (attrib.Name.Equals(_NameValue))
                    {
                        info.FieldName = attrib.InnerText;
                    }
                    else if (attrib.Name.Equals(_NameCat))
                    {
                        info.Cat = Convert.ToBoolean(attrib.InnerText, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        info.Ignore = Convert.ToBoolean(attrib.InnerText, CultureInfo.InvariantCulture);
                    }
                }
                try
                {
                    // Fails with ArgumentNullException when the field has no value attribute, or
                    // with ArgumentException when another field already used the same value.
                    _Mappings.Add(info.FieldName, info);
                }
                catch (Exception e)
                {
                    // Writes the offending field element as XML into the exception message after a
                    // "Node:" line, so the failing entry can be found in the definition.
                    StringBuilder path = new StringBuilder(@"Node: ").Append(Environment.NewLine);
                    XmlTextWriter writer = new XmlTextWriter(new StringWriter(path, CultureInfo.InvariantCulture));
                    node.WriteTo(writer);
                    writer.Flush();

                    throw new InvalidMappingDefinitionException(path.ToString(), e);
                }

                // Runs after the Add, but the dictionary holds the same object, so the stored
                // entry gets this default. A field with value "name" and no nodeName child ends up
                // with NodeName "name".
                if (string.IsNullOrEmpty(info.NodeName))
                {
                    info.NodeName = info.FieldName;
                }
            }
        }

        #endregion
    }
}
