
namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    /// <summary>
    /// Represents an address of a patient.
    /// </summary>
    public class PatientAddress
    {
        /// <summary>
        /// All fields start out null; the header formats print null as empty text, which leaves a
        /// stray ", " or space.
        /// </summary>
        public PatientAddress()
        {
            
        }

        /// <summary>
        /// The city
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// The firstname.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// The lastname.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// The title.
        /// </summary>
        public string Title { get; set; }

        public string NameAffix { get; set; }

        public string Vorsatzwort { get; set; }

        /// <summary>
        /// The street.
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// The number of the street.
        /// </summary>
        public string StreetNumber { get; set; }

        /// <summary>
        /// The zipcode of the address.
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// Title and firstname.
        /// </summary>
        public string TitleFirstnameAffixPrefix { get; set; }
    }
}
