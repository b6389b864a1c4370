using System.Collections.Generic;
using System.Xml;
using System.ComponentModel.Design.Serialization;

using Microsoft.Practices.ObjectBuilder;

using Dorrezo.FormDesigner.FormElements.Printing;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Collections;

namespace Dorrezo.FormDesigner.FormElements.Serializer
{
    /// <summary>
    /// Provides methods for serialization and deserialization of form elements and properties.
    /// </summary>
    public interface IXmlSerializationService
    {
        /// <summary>
        /// Creates the elements described by the XML inside the loader host.
        /// </summary>
        void DeserializeAbsolute(IDesignerLoaderHost loaderHost, XmlNode node);

        void DeserializeCollectionAbsolute(IDesignerLoaderHost loaderHost, XmlNode node);

        /// <summary>
        /// Serializes the form element elements contained in the supplied DesignerHost.
        /// </summary>
        /// <param name="host">IDesignerHost object might contain multiple root elements which will all be serialized.</param>
        XmlNode SerializeAbsolute(IDesignerHost host);

        XmlNode SerializeAbsolute(ICollection objects);

        /// <summary>
        /// Writes one property value as a standalone XML fragment.
        /// </summary>
        XmlNode SerializeProperty(PropertyDescriptor descriptor, object propertyValue);

        void DeserializeProperty(string hostName, XmlNode node, System.ComponentModel.IContainer container);

        /// <summary>
        /// Merges the supplied property into the element specified in the property xml
        /// </summary>
        /// <param name="elementNode"></param>
        /// <param name="propertyNode"></param>
        void MergeProperty(XmlNode elementNode, XmlNode propertyNode);
    }



    /// <summary>
    /// Specifies the error codes for custom exceptions.
    /// </summary>
    public enum SerializerErrorCode : int
    {
        ExceptionWhileCreatingFormElement,
        ExceptionWhileCreatingRootElement,
        ExceptionWhileCreatingCollectionValue,
        UnrecognizedFormElement,
        UnrecognizedRootFormElement,
        MissingFormElementName,
        UnableToFindPropertyHost,
        UnrecognizedPropertySupplied,
        IncompletePropertyStructure,
        UnexpectedComplexNode,
        ErrorDeserializingBinaryContent,
        UndefinedError,
        ValueDescriptorMismatch,
        UnsupportedTypeSupplied,
        InvalidRootElement,
        /// <summary>
        /// Raised for an IFormElement implementation the serializer cannot handle.
        /// </summary>
        NotSupportedImplOfIFormElement

    }

    public enum SortOrder
    {
        Ascending,
        Descending
    }

}
