namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
    /// <summary>
    /// Specifies the possible modes of the DmpDocumentationGuiTabPresenter.
    /// </summary>
    public enum DmpDocumentationViewMode
    {
        /// <summary>
        /// The DmpDocumentationGuiTabPresenter has no content.
        /// </summary>
        None = 0,

        /// <summary>
        /// User Mode 'Create'.
        /// A new DmpDocumentation was inserted.
        /// </summary>
        Create,
    
        /// <summary>
        /// User Mode 'Update'.
        /// User want to create a new DmpDocumentationContent.
        /// </summary>
        Update,
    
        /// <summary>
        /// User Mode 'ReadOnly'.
        /// Show only the latest DmpDocumentationContent.
        /// </summary>
        ReadOnly,
    }
}
