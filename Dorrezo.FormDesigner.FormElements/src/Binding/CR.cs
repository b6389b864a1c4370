namespace Dorrezo.FormDesigner.FormElements.Binding
{
    /// <summary>
    /// The file names the file-based binding assembler looks for.
    /// </summary>
    internal static class CR
    {
        /// <summary>
        /// The schema the .binding files are validated against, in the XSD directory.
        /// </summary>
        public const string BindingXsdFilename = "Binding.xsd";

        /// <summary>
        /// The files of the binding directory that hold bindings.
        /// </summary>
        public const string XmlFilter = "*.binding";
    }
}
