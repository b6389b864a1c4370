#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    /// <summary>
    /// The author of a document: name, title and an identifier with its type (e.g. LANR).
    /// </summary>
    public class easyTIauthorPerson
    {
        public string firstName
        {
            get; set;
        }

        public string lastName
        {
            get; set;
        }

        public string prefix
        {
            get; set;
        }

        public string identifier
        {
            get; set;
        }

        public string identifierType
        {
            get; set;
        }
    }
}
