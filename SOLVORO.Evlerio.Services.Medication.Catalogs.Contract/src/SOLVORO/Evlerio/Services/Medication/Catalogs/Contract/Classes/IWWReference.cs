namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// Reference entry with its group. All IDs are nullable.
    /// </summary>
    public class IWWReference
    {
        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// Gets or sets the GroupId
        /// </summary>
        public int? GroupId { get; set; }

        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the GroupDescription
        /// </summary>
        public string GroupDescription { get; set; }

    }
}
