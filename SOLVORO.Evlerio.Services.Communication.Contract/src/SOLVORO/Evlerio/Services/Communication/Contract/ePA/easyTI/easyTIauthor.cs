#pragma warning disable // Disable all warnings

using System.Linq;

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    /// <summary>
    /// The author of a document in the document metadata: person, roles, institutions and
    /// specialties.
    /// </summary>
    public class easyTIauthor
    {
        public easyTIauthorPerson authorPerson
        {
            get; set;
        }
        public easyTIinstitution[] authorInstitution
        {
            get; set;
        }
        public easyTIsystemCode[] authorRole
        {
            get; set;
        }
        public easyTIsystemCode[] authorSpecialty
        {
            get; set;
        }

        /// <summary>The author as shown in a document list: title, first and last name.</summary>
        public override string ToString()
        {
            if (authorPerson == null)
            {
                return string.Empty;
            }
            return string.Join(" ", new[] { authorPerson.prefix, authorPerson.firstName, authorPerson.lastName }
                .Where(part => !string.IsNullOrEmpty(part)));
        }
    }
}
