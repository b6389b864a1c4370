using System;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// A plain address record with all fields as free text; nothing is validated.
    /// </summary>
    [Serializable]
    public class S3CContractAddress
    {
        /// <summary>
        /// Address data: street of contact address
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// Address data: house number of contact address
        /// </summary>
        public string HouseNumber { get; set; }

        /// <summary>
        /// Address data: zip code of contact address
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// Address data: city of contact address
        /// </summary>
        public string City { get; set; }
    }
}
