namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    /// <summary>
    /// Specifies the type of the DataExportView to display.
    /// </summary>
    public enum DataExportViewType
    { 
        /// <summary>
        /// Dmp-Dokumentationen die Exportiert werden können.
        /// </summary>
        Export = 0,
            
        /// <summary>
        /// Has no explicit value; as it follows Export = 0 it takes 1, so moving it would change
        /// the stored number.
        /// </summary>
        ExportHistory,

        /// <summary>
        /// DMP-Zusammenfassungen der Dokumentationsstände, die übermittelt wurden.
        /// </summary>
        PatientSummary = 2,

        /// <summary>
        /// Patienten, der Chronikertätigkeit oder relevante Informationen nachhtalig nicht bekannt sind.
        /// </summary>
        Expectant = 3
    }

    /// <summary>
    /// Raised when the search criteria for documentation views change.
    /// </summary>
    public delegate void SearchCriteriaEventHandler(object sender, DmpSearchCriteriaEventArgs e);
}
