namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// One typed entry of a mail's metadata list; CommonMailMetadataType may appear more than once
    /// per mail.
    /// </summary>
    public class CommonMailMetadata
    {
        /// <summary>
        /// Type of the metadata element
        /// </summary>
        public CommonMailMetadataType MetadataType { get; set; }

        /// <summary>
        /// Value of the metadata element
        /// </summary>
        public string MetadataValue { get; set; }
    }
}
