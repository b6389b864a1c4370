namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// Display category of a prescribing-guide agent or link. The colour is kept as RGB text.
    /// </summary>
    public class IWWCategory
    {
        /// <summary>
        /// Gets or sets the CategoryColorRGB
        /// </summary>
        public string CategoryColorRGB { get; set; }

        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// Gets or sets the FileId
        /// </summary>
        public int? FileId { get; set; }

        /// <summary>
        /// Gets or sets the CategoryName
        /// </summary>
        public string CategoryName { get; set; }

    }
}
