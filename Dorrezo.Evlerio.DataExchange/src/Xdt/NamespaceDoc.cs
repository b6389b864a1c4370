namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    /// <summary>
    /// This namespace provides classes for the import of XDT data packages.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This package contains classes to import xDT data into Evlerio. To customize
    /// the mappings from the xDT elements to the Evlerio fields, an XML mapping
    /// definition must be defined. It defines how a group of xDT elements are mapped
    /// into an Evlerio field.
    /// </para>
    /// </remarks>
    public class NamespaceDoc
    {
        // This is just a namespace documentation class.
        private NamespaceDoc() { }
    }
}
