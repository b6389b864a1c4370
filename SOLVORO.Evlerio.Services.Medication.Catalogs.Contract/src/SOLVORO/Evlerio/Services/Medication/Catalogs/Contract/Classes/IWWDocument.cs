namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// Document attached to an indication or an agent. SequenceId is nullable and may be unset.
    /// </summary>
    public class IWWDocument
    {
        /// <summary>
        /// Gets or sets the FileName
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the SequenceId
        /// </summary>
        public int? SequenceId { get; set; }

    }
}
