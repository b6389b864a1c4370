using System;
using System.IO;
using System.Xml;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Drawing;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Dorrezo.FormDesigner.Common;


//-----------------------------------------------------------
namespace Dorrezo.FormDesigner.FormElements.Serializer {

    //=======================================================
    ///<summary>
    /// Enables support for the default behaviour of xml serialization. Has some provisions for
    /// special serialization of specific types.
    ///</summary>
	public class XmlV1SerializationService : IXmlSerializationService {

        //===================================================
		///<summary>
		/// Initializes a new instance of <see cref="XmlV1SerializationService"/>
		///</summary>
        ///<param name="elementProvider">
        /// <see cref="IFormElementProvider"/> is necessary to determine supported
        /// FormElements on xml deserialization.</param>
        [InjectionConstructor]
		public XmlV1SerializationService([ServiceDependencyAttribute] 
                    IFormElementProvider elementProvider) {
            Guard.ArgumentNotNull(elementProvider, "elementProvider");
            _ElementProvider = elementProvider;
		}

        //===================================================
        /// <see cref="IXmlSerializationService.DeserializeAbsolute"/>
        public void DeserializeAbsolute(
                                IDesignerLoaderHost loaderHost,
                                XmlNode node) {
            Guard.ArgumentNotNull(loaderHost, "loaderHost");
            Guard.ArgumentNotNull(node, "node");
            List<SerializerException> exceptions = new List<SerializerException>();
			string rootTypeName = DeserializeFormElement(loaderHost, node, null, exceptions);
            bool loadSucceeded = true;
            foreach (SerializerException exception in exceptions) {
                if (exception.IsFatal) {
                    loadSucceeded = false;
                }
            }
            loaderHost.EndLoad(rootTypeName, loadSucceeded, exceptions);
		}

        //===================================================
        /// <see cref="IXmlSerializationService.DeserializeCollectionAbsolute"/>
        public void DeserializeCollectionAbsolute(
                            IDesignerLoaderHost loaderHost,
                            XmlNode node) {
            Guard.ArgumentNotNull(loaderHost, "loaderHost");
            Guard.ArgumentNotNull(node, "node");
            XmlNodeList nodes = node.ChildNodes;
            IFormElement rootElement = loaderHost.RootComponent as IFormElement;
            if (rootElement == null)
                ThrowSerializerException(SerializerErrorCode.InvalidRootElement);
            List<SerializerException> exceptions = new List<SerializerException>();
            foreach (XmlNode currNode in nodes)
                DeserializeFormElement(loaderHost, currNode, rootElement, exceptions);
        }

        //===================================================
        /// <see cref="IXmlSerializationService.DeserializeProperty"/>
        public void DeserializeProperty(string hostName, XmlNode node, IContainer container) {
            Guard.ArgumentNotNullOrEmptyString(hostName, "hostName");
            Guard.ArgumentNotNull(node, "node");
            Guard.ArgumentNotNull(container, "container");
            XmlNode valueNode = node.FirstChild;
            if (valueNode == null)
                ThrowSerializerException(SerializerErrorCode.IncompletePropertyStructure);
            IComponent host = container.Components[hostName];
            if (host == null)
                ThrowSerializerException(SerializerErrorCode.UnableToFindPropertyHost);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(host);
            PropertyDescriptor descriptor = properties[valueNode.Name];
            if (descriptor == null)
                ThrowSerializerException(SerializerErrorCode.UnrecognizedPropertySupplied);
            object value = DeserializeValue(valueNode, descriptor);
            descriptor.SetValue(host, value);
        }

        //===================================================
        /// <see cref="IXmlSerializationService.SerializeAbsolute(IDesignerHost)"/>
        public XmlNode SerializeAbsolute(IDesignerHost host) {
            Guard.ArgumentNotNull(host, "host");
            IFormElement rootElement = host.RootComponent as IFormElement;
            if (rootElement == null)
                ThrowSerializerException(SerializerErrorCode.InvalidRootElement);
            return SerializeElement(rootElement);            
        }

        //===================================================
        /// <see cref="IXmlSerializationService.SerializeAbsolute(ICollection)"/>
        public XmlNode SerializeAbsolute(ICollection objects) {
            Guard.ArgumentNotNull(objects, "objects");
            XmlNode serializationNode = _XmlPrototype.CreateElement(
                                            SerializerResources.CollectionIdentifier);
            IFormElement element;
            XmlNode elementContent;
            foreach (Object val in objects) {
                element = val as IFormElement;
                if (element == null)
                    ThrowSerializerException(SerializerErrorCode.UnsupportedTypeSupplied);
                elementContent = SerializeElement(element);
                if (elementContent != null && elementContent.InnerText.Length > 0) 
                    serializationNode.AppendChild(elementContent);
            }
            return serializationNode.HasChildNodes ? serializationNode : null;
        }

        //===================================================
        /// <see cref="IXmlSerializationService.SerializeProperty"/>
        public XmlNode SerializeProperty(PropertyDescriptor descriptor, object propertyValue) {
            Guard.ArgumentNotNull(descriptor, "descriptor");
            XmlNode root = _XmlPrototype.CreateElement(SerializerResources.PropertyIdentifier);
            Type propertyType, valueType;
            if (propertyValue != null) {
                propertyType = descriptor.PropertyType;
                valueType = propertyValue.GetType();
                ThrowExIfValueNotAssignable(valueType, propertyType);
            }
            XmlNode propertyNode = null;
            ICollection collection = propertyValue as ICollection;
            propertyNode = collection != null ?
                SerializeCollection(collection, descriptor) :
                SerializeValue(propertyValue, descriptor);
            if (propertyNode != null)
                root.AppendChild(propertyNode);
            return root;
        }

        //===================================================
        /// <summary>
        /// Deserializes an IFormElement from the node and adds it to the children of the parent.
        /// </summary>
        internal string DeserializeFormElement(
                        IDesignerLoaderHost loaderHost,
                        XmlNode node,
                        IFormElement parent, 
                        IList<SerializerException> occuredExceptions) {
            Guard.ArgumentNotNull(loaderHost, "loaderHost");
            Guard.ArgumentNotNull(node, "node");
            Guard.ArgumentNotNull(occuredExceptions, "occuredExceptions");
            SerializerErrorCode? error = null;
            bool isRoot = parent == null;
            string typeName = string.Empty;
            XmlNode nameNode = node.SelectSingleNode(SerializerResources.NameQuery);
            if (nameNode == null || (nameNode != null && string.IsNullOrEmpty(nameNode.InnerText))) 
                error = SerializerErrorCode.MissingFormElementName;
            if (!error.HasValue) {
                Type elementType = _ElementProvider.ReverseLookup(node.Name);
                if (elementType == null) {
                    error = isRoot ? SerializerErrorCode.UnrecognizedRootFormElement : SerializerErrorCode.UnrecognizedFormElement;
                } else {
                    try {
                        // ask the designer host to create an instance of the compontent
                        IComponent component = loaderHost.CreateComponent(elementType, nameNode.InnerText);     
                        // make sure the instance implements the required interface
                        IFormElement element = component as IFormElement;
                        if (element == null)
                            ThrowSerializerException(SerializerErrorCode.UnrecognizedFormElement);
                        // begin init
                        ISupportInitialize ini = element as ISupportInitialize;
                        if (ini != null)
                            ini.BeginInit();
                        // set type name
                        typeName = element.GetType().FullName;
                        // setup hierarchy - set parent
                        if (parent != null)
                            parent.Children.Add(element);
                        // read all child elements
                        foreach (XmlNode childNode in node.ChildNodes)
                            DeserializeElement(loaderHost, childNode, element, occuredExceptions);
                        // end init
                        if (ini != null)
                            ini.EndInit();
                    } catch (Exception) {
                        error = isRoot ? SerializerErrorCode.ExceptionWhileCreatingRootElement : SerializerErrorCode.ExceptionWhileCreatingFormElement;
                    }
                }
            }
            if (error.HasValue)
                occuredExceptions.Add(CreateSerializerException(error.Value, isRoot));
            return typeName;
        }

        //===================================================
        /// <summary>
        /// Checks a XmlNode and deserializes the node either as IFormElementChild or sets 
        /// it as property on the parent.
        /// </summary>
        internal void DeserializeElement(
                        IDesignerLoaderHost loaderHost, 
                        XmlNode node, 
                        IFormElement parent, 
                        IList<SerializerException> occuredExceptions) {
            Guard.ArgumentNotNull(loaderHost, "loaderHost");
            Guard.ArgumentNotNull(node, "node");
            Guard.ArgumentNotNull(occuredExceptions, "occuredExceptions");
            if (_ElementProvider[node.Name] != null) {
                DeserializeFormElement(loaderHost, node, parent, occuredExceptions);
            } else {
                Guard.ArgumentNotNull(parent, "parent");
                PropertyDescriptor property =
                    TypeDescriptor.GetProperties(parent)[node.Name];
                if (property != null) {
                    if (!property.IsReadOnly ||
                        typeof(IList).IsAssignableFrom(property.PropertyType)) {
                        object value = property.GetValue(parent);
                        if (property.Attributes.Contains(
                            DesignerSerializationVisibilityAttribute.Content)) {
                            IList col = value as IList;
                            if (col != null) {
                                object innerValue;
                                foreach (XmlNode innerNode in node.ChildNodes) {
                                    innerValue = null;
                                    try {
                                        innerValue = DeserializeValue(innerNode, property);
                                        if (innerValue != null) col.Add(innerValue);
                                    } catch (SerializationException) {
                                        occuredExceptions.Add(CreateSerializerException(
                                            SerializerErrorCode.ExceptionWhileCreatingCollectionValue,
                                            parent.GetType().Name, property.Name));
                                    }
                                }
                                if (col.Count > 0)
                                    property.SetValue(parent, col);
                            }
                        } else {
                            try {
                                value = DeserializeValue(node, property);
                                property.SetValue(parent, value);
                            } catch (SerializationException) {
                                occuredExceptions.Add(CreateSerializerException(
                                    SerializerErrorCode.ExceptionWhileCreatingFormElement,
                                    parent.GetType().Name, property.Name));
                            } catch (InvalidNameException) {
                                occuredExceptions.Add(CreateSerializerException(
                                    SerializerErrorCode.ExceptionWhileCreatingFormElement,
                                    parent.GetType().Name, property.Name));
                            }
                        }
                    }
                } else {
                    occuredExceptions.Add(CreateSerializerException(
                                            SerializerErrorCode.UnrecognizedPropertySupplied,
                                            parent.GetType().Name, node.Name));
                }
            }
        }

        //===================================================
        /// <summary>
        /// Deserializes the XmlNode to an instance of the information stored in the node for
        /// the specified property.
        /// </summary>
        /// <param name="node"><see cref="XmlNode"/> to deserialize.</param>
        /// <param name="descriptor"><see cref="PropertyDescriptor"/> which delivers
        /// the type information for the deserialization.</param>
        /// <returns>a value of the type of the <see cref="PropertyDescriptor"/> which
        /// corresponds with the information stored in the <see cref="XmlNode"/>.</returns>
        internal object DeserializeValue(XmlNode node, PropertyDescriptor descriptor) {
            Guard.ArgumentNotNull(descriptor, "descriptor");
            object retVal = null;
            // First of all try to find custom converters
            XmlPropertyConverterAttribute converterAttribute = 
                descriptor.Attributes[typeof(XmlPropertyConverterAttribute)] as XmlPropertyConverterAttribute;
            if (converterAttribute != null) {
                return converterAttribute.Deserialize(node, descriptor);
            }
            if (node.FirstChild != null && node.FirstChild.NodeType != XmlNodeType.Text)
                ThrowSerializerException(SerializerErrorCode.UnexpectedComplexNode);
            TypeConverter converter = descriptor.Converter;
            XmlAttribute serializationAttribute = node.Attributes[
                                                    SerializerResources.SerializationAttribute];
            // convert from string if CanConvertTo and CanConvertFrom is true
            if (serializationAttribute == null) {
                if (ConversionSupported(converter, typeof(String))) {
                    retVal = converter.ConvertFromInvariantString(node.InnerText);
                } else {
                    // cheat and parse the string through the StringConverter. For string types,
                    // this works but ConvertFromInvariantString will always return if serialization
                    // cannot be performed automatically.
                    converter = new StringConverter();
                    retVal = converter.ConvertFromInvariantString(node.InnerText);
                }
            } else {
                // find more complex serialization schemes
                if (String.Compare(serializationAttribute.InnerText, SerializerResources.SerializationTypeBinary,
                                StringComparison.InvariantCulture) == 0) {
                    try {
                        byte[] data = Convert.FromBase64String(node.InnerText);
                        if (ConversionSupported(converter, typeof(byte[]))) {
                            retVal = converter.ConvertFrom(null, CultureInfo.InvariantCulture, data);
                        } else {
                            BinaryFormatter formatter = new BinaryFormatter();
                            using (MemoryStream stream = new MemoryStream(data)) {
                                retVal = formatter.Deserialize(stream);
                            }
                        }
                    } catch (ArgumentException) {
                        ThrowSerializerException(SerializerErrorCode.ErrorDeserializingBinaryContent);
                    } catch (FormatException) {
                        ThrowSerializerException(SerializerErrorCode.ErrorDeserializingBinaryContent);
                    } catch (SerializationException) {
                        ThrowSerializerException(SerializerErrorCode.ErrorDeserializingBinaryContent);
                    }
                }
            }
            return retVal;
        }

        //===================================================
        /// <summary>
        /// Serializes an IFormElementChild which depicts a form element itself.
        /// Inserting core settings like Name, Type, and Root Information is
        /// sufficently done here.
        /// 
        /// IMPORTANT: One should not exclude to serialize a property explicitly.
        /// All properties are serialized by default as long as no Serialization
        /// Attribute or Converter specifies otherwise.
        /// </summary>
        internal XmlNode SerializeElement(IFormElement element) {
            Guard.ArgumentNotNull(element, "element");
            Type elementType = _ElementProvider.ReverseLookup(element);
            if (elementType == null)
                ThrowSerializerException(SerializerErrorCode.NotSupportedImplOfIFormElement);
            // gather the interface definitions and append them to the current type.
            Type[] interfaces = elementType.GetInterfaces();
            int interCount = interfaces.Length;
            Type[] collection = new Type[interCount + 1];
            Array.Copy(interfaces, 0, collection, 0, interCount);
            collection[interCount] = elementType;
            // create form element node
            XmlNode root = _XmlPrototype.CreateElement(elementType.Name);
            // serialize form element's properties and loop all implemented child interfaces and serialize
            // the properties as well
            PropertyDescriptorCollection masterDescriptors = TypeDescriptor.GetProperties(element);
            List<XmlNode> conentNodes = new List<XmlNode>(element.Children.Count);
            List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
            // gather all descriptors
            PropertyDescriptorCollection currDescriptors;
            foreach (Type tp in collection) {
                currDescriptors = TypeDescriptor.GetProperties(tp);
                foreach (PropertyDescriptor descriptor in currDescriptors) 
                    descriptors.Add(descriptor);
                
            }
            descriptors.Sort(new PropertySerializationOrderComparer());
            PropertyDescriptor slaveDescriptor;
            object propertyValue;
            DesignerSerializationVisibilityAttribute visibility;
            XmlNode node;
            ICollection childCollection;
            FormElementCollection elementCollection;
            foreach (PropertyDescriptor descriptor in descriptors) {
                // continue if the property is hidden, do not seralize.
                if (descriptor.Attributes.Contains(DesignerSerializationVisibilityAttribute.Hidden)) continue;
                // we need to examinate some further characteristics.
                slaveDescriptor = masterDescriptors[descriptor.Name];
                if (slaveDescriptor.Attributes.Contains(DesignerSerializationVisibilityAttribute.Hidden)) continue;
                if (!slaveDescriptor.ShouldSerializeValue(element)) continue;
                // get the value of the property to determine how to proceed
                propertyValue = descriptor.GetValue(element);
                if (propertyValue == null) continue;
                // determine visibility and others settings of the property.
                visibility = slaveDescriptor.Attributes[
                    typeof(DesignerSerializationVisibilityAttribute)]
                    as DesignerSerializationVisibilityAttribute;
                node = null;
                if (visibility != null) {
                    switch (visibility.Visibility) {
                        case DesignerSerializationVisibility.Visible :
                            if (!descriptor.IsReadOnly) 
                                node = SerializeValue(propertyValue, slaveDescriptor);
                            break;
                        case DesignerSerializationVisibility.Content :
                            childCollection = propertyValue as ICollection;
                            if (childCollection != null) {
                                // basic problem is that the type attribute will leave out
                                // the properties of elements which are formelement
                                // however, we need the type attribute here.
                                // first step: cast the common interface handlers for iformelement enumerations
                                // to the formelementcollection class and iterate and construct nodes
                                elementCollection = 
                                    childCollection as FormElementCollection;
                                if (elementCollection != null) {
                                    foreach (IFormElement fe in elementCollection) {
                                        XmlNode p1 = SerializeElement(fe);
                                        if (p1 != null && !String.IsNullOrEmpty(p1.InnerText))  
                                            conentNodes.Add(p1);
                                    }
                                } 
                                node = SerializeCollection(childCollection, slaveDescriptor);
                            } else {
                                node = SerializeValue(propertyValue, slaveDescriptor);
                            }
                            break;
                    }
                }
                if (node != null) {
                    if (!String.IsNullOrEmpty(node.InnerText)) {
                        root.AppendChild(node);
                    } else {
                        if (!String.IsNullOrEmpty(node.OuterXml) &&
                            (node.Attributes.Count > 0 || node.HasChildNodes)) {
                            root.AppendChild(node);
                        }
                    }
                }
            }
            // now add all stored content nodes (hint: avoid an implicit XmlDocument walker
            // bug by appending nodes later. If appended earlier many fields (i.e. the
            // header of a panelcontrol would get nullified.
            foreach (XmlNode p in conentNodes)
                root.AppendChild(p);
            conentNodes.Clear();
            descriptors.Clear();
            return root;
        }

        //===================================================
        /// <summary>
        /// Serializes an ICollection with child nodes among a certain property tag attached to a formelement root
        /// </summary>
        internal XmlNode SerializeCollection(ICollection col, PropertyDescriptor descriptor) {
            Guard.ArgumentNotNull(col, "col");
            Guard.ArgumentNotNull(descriptor, "descriptor");
            ThrowExIfValueNotAssignable(col.GetType(), descriptor.PropertyType);
            // if the collection provides no items, return a null value.
            if (col.Count == 0) return null;
            // create root node for the list.
            XmlNode root = _XmlPrototype.CreateElement(descriptor.Name);
            XmlNode valueNode;
            // append value nodes for all items contained in the collection
            foreach (object value in col) {
                valueNode = SerializeValue(value, descriptor);
                if (valueNode != null)
                    root.AppendChild(valueNode);
            }
            return root;
        }

        //===================================================
        /// <summary>
        /// Serializes an object to an XmlNode
        /// </summary>
        /// <param name="value"> to serialize </param>
        /// <param name="descriptor"> to fetch type and "effect" further serialization behaviour. </param>
        internal XmlNode SerializeValue(object value, PropertyDescriptor descriptor) {
            Guard.ArgumentNotNull(descriptor, "descriptor");
            Type descriptorType = descriptor.PropertyType;
            string nodeName = null;
            TypeConverter converter = null;
            object val = null;
            // check for external serialization behaviour
            XmlPropertyConverterAttribute converterAttribute =
                descriptor.Attributes[typeof(XmlPropertyConverterAttribute)]
                as XmlPropertyConverterAttribute;
            if (converterAttribute != null) {
                try {
                    if (value != null)
                        return converterAttribute.Serialize(value, descriptor, _XmlPrototype);
                } catch (XmlPropertyConverterException) {}
            }
            // determine if the supplied property is a list
            if (typeof(IList).IsAssignableFrom(descriptorType) ||
                typeof(ICollection).IsAssignableFrom(descriptorType)
               ) {
                nodeName = SerializerResources.CollectionItemName;
                converter = value != null ? TypeDescriptor.GetConverter(value) : null;
           } else {
                if (value != null) {
                    Type currType = value.GetType();
                    // make sure the supplied property can be assigned with the value
                    ThrowExIfValueNotAssignable(currType, descriptorType);
                }
                nodeName = descriptor.Name;
                converter = descriptor.Converter;
            }
            if (converter == null) return null;
            // all converters support serialization to string, so we convert to string if possible.
            if (ConversionSupported(converter, typeof(String))) {
                val = converter.ConvertTo(null, CultureInfo.InvariantCulture, value, typeof(String));
            } else if (ConversionSupported(converter, typeof(byte[]))) {
                val = converter.ConvertTo(value, typeof(byte[]));
            } else if (descriptorType == typeof(String)) {
                val = value;
            } else if (descriptorType.IsSerializable) {
                BinaryFormatter formatter = new BinaryFormatter();
                using (MemoryStream stream = new MemoryStream()) {
                    formatter.Serialize(stream, value);
                    val = stream.ToArray();
                }
            } 
            if (val != null) {
                byte[] data = val as byte[];
                if (data != null) {
                    string content = Convert.ToBase64String(data);
                    KeyValuePair<string, string>[] attributes = new KeyValuePair<string, string>[1]
                            { new KeyValuePair<string, string>(SerializerResources.SerializationAttribute, 
                                            SerializerResources.SerializationTypeBinary) };
                    return CreateNode(nodeName, content, attributes);
                } else
                    return CreateNode(nodeName, val.ToString(), null);
            }
            return null;
        }

        //===================================================
        /// <summary>
        /// Creates an element node with the given text content and attributes.
        /// </summary>
        private XmlNode CreateNode(string name, string content, 
                                    IEnumerable<KeyValuePair<string, string>> attributes) {
            Guard.ArgumentNotNullOrEmptyString(name, "name");
            XmlNode node = _XmlPrototype.CreateElement(name);
            node.InnerText = content;
            if (attributes != null) {
                XmlAttribute attr;
                foreach(KeyValuePair<string, string> keyVal in attributes) {
                    if (!String.IsNullOrEmpty(keyVal.Key) &&
                        !String.IsNullOrEmpty(keyVal.Value)) {
                        attr = _XmlPrototype.CreateAttribute(keyVal.Key);
                        attr.Value = keyVal.Value;
                        node.Attributes.Append(attr);
                    }
                }
            }
            return node;
        }

        //===================================================
        public void MergeProperty(XmlNode elementNode, XmlNode propertyNode) {
            Guard.ArgumentNotNull(elementNode, "elementNode");
            Guard.ArgumentNotNull(propertyNode, "propertyNode");
            XmlNode node = propertyNode.FirstChild;
            if (node != null) {
                XmlNode existing = elementNode.SelectSingleNode(
                                                String.Format("./{0}", node.Name));
                if (existing != null) 
                    elementNode.ReplaceChild(node, existing);
                else
                    elementNode.AppendChild(node);
            }
        }

        //===================================================
        /// <summary>
        /// Indicates if both, conversion to and from a certain type is possible.
        /// </summary>
        /// <param name="converter"> which is to parse. </param>
        /// <param name="conversionType"> which is to check for. </param>
        public static bool ConversionSupported(TypeConverter converter, Type conversionType) {
            Guard.ArgumentNotNull(converter, "converter");
            Guard.ArgumentNotNull(conversionType, "conversionType");
            return  (converter.CanConvertTo(conversionType) && 
                     converter.CanConvertFrom(conversionType));
        }

        //===================================================
        /// <summary>
        /// Throws <see cref="SerializerException"/> if the both types named as parameters
        /// are unassignable to each other.
        /// </summary>
        /// <param name="typeOfValue"> value to serialize. </param>
        /// <param name="typeOfProperty"> type of the property which represents the value. </param>
        private static void ThrowExIfValueNotAssignable(Type typeOfValue, Type typeOfProperty) {
            Guard.ArgumentNotNull(typeOfValue, "typeOfValue");
            Guard.ArgumentNotNull(typeOfProperty, "typeOfProperty");
            if (!typeOfProperty.IsAssignableFrom(typeOfValue))
                ThrowSerializerException(SerializerErrorCode.ValueDescriptorMismatch);
        }

        //===================================================
        /// <summary>
        /// Throws the appropriate <see cref="SerializerException"/> with the corresponding message.
        /// </summary>
        private static void ThrowSerializerException(SerializerErrorCode code) {
            Guard.EnumValueIsDefined(typeof(SerializerErrorCode), code);
            throw CreateSerializerException(code);
        }

        //===================================================
        /// <summary>
        /// Creates the correct SerializerException by determining the right message and 
        /// structure the according SerializerErrorCode defines.
        /// </summary>
        /// <param name="code"> shows the correct way to handle exceptions while serialization.</param>
        /// <param name="isFatal"><see cref="SerializerException.IsFatal"/>.
        /// Indicates that any of the subsequent <see cref="SerializerException"/>s created
        /// via this <see cref="XmlV1SerializationService"/> <b>can</b> have unpredictable behaviour.</param>
        private static SerializerException CreateSerializerException(SerializerErrorCode code, bool isFatal) {
            Guard.EnumValueIsDefined(typeof(SerializerErrorCode), code);
            string message = GetExceptionMessage(code);
            return new SerializerException(code, message, isFatal);
        }

        //===================================================
        /// <summary>
        /// Creates the correct SerializerException by determining the right message and 
        /// structure the according SerializerErrorCode defines.
        /// </summary>
        /// <param name="code"> shows the correct way to handle exceptions while serialization.</param>
        private static SerializerException CreateSerializerException(SerializerErrorCode code) {
            return CreateSerializerException(code, false);
        }

        //===================================================
        private static SerializerException CreateSerializerException(SerializerErrorCode code,
                                                                     string elementTypeName,
                                                                     string propertyName) {
            Guard.EnumValueIsDefined(typeof(SerializerErrorCode), code);
            Guard.ArgumentNotNullOrEmptyString(elementTypeName, "elementTypeName");
            Guard.ArgumentNotNullOrEmptyString(propertyName, "propertyName");
            string message = GetExceptionMessage(code);
            return new SerializerException(code, message, false);
        }

        //===================================================
        /// <summary>
        /// Returns a string with a templated exception message somewhat localized so users
        /// know what's going on.
        /// </summary>
        private static string GetExceptionMessage(SerializerErrorCode code) {
            Guard.EnumValueIsDefined(typeof(SerializerErrorCode), code);
            string errorMessage = null;
            switch (code) {
                case SerializerErrorCode.ErrorDeserializingBinaryContent :
                    errorMessage = SR.SerializerErrorCode_ErrorDeserializingBinaryContent;
                    break;

                case SerializerErrorCode.ExceptionWhileCreatingCollectionValue :
                    errorMessage = SR.SerializerErrorCode_ExceptionWhileCreatingCollectionValue;
                    break;

                case SerializerErrorCode.ExceptionWhileCreatingFormElement :
                    errorMessage = SR.SerializerErrorCode_ExceptionWhileCreatingFormElement;
                    break;

                case SerializerErrorCode.ExceptionWhileCreatingRootElement :
                    errorMessage = SR.SerializerErrorCode_ExceptionWhileCreatingRootElement;
                    break;

                case SerializerErrorCode.IncompletePropertyStructure :
                    errorMessage = SR.SerializerErrorCode_IncompletePropertyStructure;
                    break;

                case SerializerErrorCode.InvalidRootElement :
                    errorMessage = SR.SerializerErrorCode_InvalidRootElement;
                    break;

                case SerializerErrorCode.MissingFormElementName :
                    errorMessage = SR.SerializerErrorCode_MissingFormElementName;
                    break;

                case SerializerErrorCode.NotSupportedImplOfIFormElement :
                    errorMessage = SR.SerializerErrorCode_NotSupportedImplOfIFormElement;
                    break;

                case SerializerErrorCode.UnableToFindPropertyHost :
                    errorMessage = SR.SerializerErrorCode_UnableToFindPropertyHost;
                    break;

                case SerializerErrorCode.UndefinedError :
                    errorMessage = SR.SerializerErrorCode_UndefinedError;
                    break;

                case SerializerErrorCode.UnexpectedComplexNode :
                    errorMessage = SR.SerializerErrorCode_UnexpectedComplexNode;
                    break;

                case SerializerErrorCode.UnrecognizedFormElement :
                    errorMessage = SR.SerializerErrorCode_UnrecognizedFormElement;
                    break;

                case SerializerErrorCode.UnrecognizedPropertySupplied :
                    errorMessage = SR.SerializerErrorCode_UnrecognizedPropertySupplied;
                    break;

                case SerializerErrorCode.UnrecognizedRootFormElement :
                    errorMessage = SR.SerializerErrorCode_UnrecognizedRootFormElement;
                    break;

                case SerializerErrorCode.UnsupportedTypeSupplied :
                    errorMessage = SR.SerializerErrorCode_UnsupportedTypeSupplied;
                    break;

                case SerializerErrorCode.ValueDescriptorMismatch :
                    errorMessage = SR.SerializedErrorCode_ValueDescriptorMismatch;
                    break;

                default :
                    errorMessage = SR.SerializerErrorCode_Default;
                    break;

                }

            return errorMessage;
        }

        #region Fields
        // which know the form element structure
        private          IFormElementProvider  _ElementProvider = null;
        
        // which manages the writing of xml information.
        private XmlDocument _XmlPrototype                     = new XmlDocument();

        private IComparer   _PropertyComparer                 = new PropertySerializationOrderComparer();
        #endregion
    }

    //=======================================================
    ///<summary>
    /// Constants and xpath queries used by the xml serialization.
    ///</summary>
    public static class SerializerResources
    {
        public static string NameQuery { get { return String.Concat(XPathAccessor, NameIdentifier); } }

        public static string OriginQuery { get { return String.Concat(XPathAccessor, OriginIdentifier); } }

        public static string EmbeddedPropertyQuery { get { return String.Concat(XPathAccessor, EmbeddedProperty); } }

        public static string CreatePropertyQueryString(string propertyName) {
            Guard.ArgumentNotNullOrEmptyString(propertyName, "propertyName");
            return String.Format("{0}/{1}", XPathAccessor, propertyName);
        }

        #region Assembly Constants
        /// <summary>
        /// Pt in XmlNotation
        /// </summary>
        public const string   FontPt                     = "pt";
        public const string   FontStyle                  = "Style";
        public const string   FontSize                   = "Size";
        public const string   FontName                   = "Name";
        public const string   ColorA                     = "A";
        public const string   ColorR                     = "R";
        public const string   ColorG                     = "G";
        public const string   ColorB                     = "B";
        public const string   ImageConverterWidth        = "Width";
        public const string   ImageConverterHeight       = "Height";
        public const string   SerializationAttribute     = "Serialization";
        public const string   SerializationTypeBinary    = "Binary";
        public const string   CollectionItemName         = "Item";
        public const string   PropertyIdentifier         = "Property";
        public const string   EmbeddedProperty           = "EmbeddedProperty";
        public const string   OriginIdentifier           = "Origin";
        public const string   CollectionIdentifier       = "ElementCollection";
        public const string   NameIdentifier             = "Name";
        private const string  XPathAccessor              = "./";
        #endregion
    }
}
