using System;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// This is the shared base for contacts; derived classes map their own properties onto Name.
    /// </summary>
    [Serializable]
    public class S3CContactBase
    {
        /// <summary>
        /// ID/Number of the S3C Contact
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Name of the S3C Contact
        /// </summary>
        public string Name { get; set; }
    }
}
