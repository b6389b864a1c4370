namespace Dorrezo.Evlerio.Services.Printing.Common.CentralPrint
{
    /// <summary>
    /// The metadata describing a printable document. ServiceGUID can only be read through this
    /// interface.
    /// </summary>
    public interface IPrintDocumentDescriptor
    {
      
        string ServiceGUID { get;}

        long DocumentID { get; set; }

        string DocumentType { get; set; }

        string DocumentName { get; set; }

        string DocumentTypeCaption { get; set; }

        long PatientID { get; set; }

        long ScheinId { get; set; }

        string OptionalKey { get; set; }

        /// <summary>
        /// Stored with DocumentType, matching the type and version keys of PrintSettingsItem.
        /// </summary>
        string DocumentVersion { get; set; }

        bool SuccessfulPrinted { get; set; }

        /// <summary>
        /// Flag to identify if the BE is for saving in the DBServer and for printing.
        /// </summary>
        bool SaveAndCentralPrint { get; set; }
    }
}
