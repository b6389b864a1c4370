using System;
using System.Xml;
using Dorrezo.FormDesigner.FormElements.Localization;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    #region Constants

    /// <summary>
    ///     File generation time constants.
    /// </summary>
    sealed class BindingConstants
    {
        #region Generic Paths

        /// <summary>
        ///     Path for file name definition
        /// </summary>
        public const string BindingDefFilename = "/Application/Services/BindingService/BindingDefFilename";

        /// <summary>
        ///     Path for Xml schema path and name (.xsd file)
        /// </summary>
        public const string BindingXsdName = "/Application/Services/BindingService/BindingXsdName";

        #endregion

        #region Nodes

        /// <summary>
        ///     [Node] [Values] Name of the Root node
        /// </summary>
        public const string BindingRootNodeName = "Bindings";

        /// <summary>
        ///     [Node] [Values] Name of the simple binding node (identifies the block)
        /// </summary>
        public const string SimpleBinding = "SimpleBinding";

        /// <summary>
        ///     [Node] [Values] Name of the complex binding node (identifies the block)
        /// </summary>
        public const string ComplexBinding = "ComplexBinding";

        /// <summary>
        ///     [Node] [Values] Name of the BooleanConverter node
        ///     (identifies the block)
        /// </summary>
        public const string BooleanConverter = "BooleanConverter";

        /// <summary>
        ///     [Node] [Values] Name of the DateConverter node (identifies the block)
        /// </summary>
        public const string DateConverter = "DateConverter";

        /// <summary>
        ///     [Node] [Values] Name of the RadioConverter node (identifies the block)
        /// </summary>
        public const string RadioConverter = "RadioConverter";

        /// <summary>
        ///     [Node] [Values] Name of the CollectionConverter node (identifies the block)
        /// </summary>
        public const string CollectionConverter = "CollectionConverter";

        /// <summary>
        ///     [Node] [Values] Name of the DiagnosesConverter node (identifies the block)
        /// </summary>
        public const string DiagnosesConverter = "DiagnosesConverter";

        /// <summary>
        ///     [Node] [Values] [Converter] Radiobox group name
        /// </summary>
        public const string RadioConverterGroup = "Group";

        /// <summary>
        ///     [Node] [Values] [Converter] Radiobox control name
        /// </summary>
        public const string RadioConverterValue = "Value";

        /// <summary>
        ///     [Node] [Values] Converter value
        /// </summary>
        public const string DefaultConverter = "";

        /// <summary>
        ///     [Node] [Values] Marks an empty data element
        /// </summary>
        public const string NoBinding = "None";

        /// <summary>
        ///     [Node] [Values] [Converter] DisplayMember option node name
        /// </summary>
        public const string DisplayMemberOption = "DisplayMember";

        /// <summary>
        ///     [Node] [Values] [Converter] ValueMember option node name
        /// </summary>
        public const string ValueMemberOption = "ValueMember";

        #endregion

        #region Attributes

        /// <summary>
        ///     [Attribute] Name codename
        /// </summary>
        public const string NameAttribute = "name";

        /// <summary>
        ///     [Attribute] Options value name
        /// </summary>
        public const string ValueAttribute = "value";

        /// <summary>
        ///     [Attribute] Selected codename
        /// </summary>
        public const string SelectedAttribute = "selected";

        /// <summary>
        ///     [Attribute] [Node] [Values] Description codename
        /// </summary>
        public const string DescriptionAttribute = "description";

        /// <summary>
        ///     [Attribute] [Node] [Values] DisplayName codename
        /// </summary>
        public const string DisplayNameAttribute = "displayName";

        /// <summary>
        ///     [Attribute] [Node] [Values] ExampleValue codename
        /// </summary>
        public const string ExampleValueNode = "ExampleValue";

        /// <summary>
        ///     [Attribute] [Node] [Values] Converter attribute name
        /// </summary>
        public const string ConverterAttribute = "converter";

        /// <summary>
        ///     [Attribute] [Node] [Values] Category attribute name
        /// </summary>
        public const string CategoryAttribute = "Category";

        #endregion

        #region Compound
        /// <summary>
        ///     [XPath] Provide To reference
        /// </summary>
        public const string ProvideToXPath = "./ProvideTo";

        /// <summary>
        ///     [XPath] Converter options node path
        /// </summary>
        public const string ConverterOptionsXPath = "./ConverterOptions";

        /// <summary>
        ///     [XPath] Example values node path
        /// </summary>
        public const string ExampleValuesXPath = "./ExampleValues";

        #endregion

        /// <summary>
        ///     Private construction is not allowed since this is an immutable type.
        /// </summary>
        BindingConstants()
        {
        }
    }

    #endregion
}
