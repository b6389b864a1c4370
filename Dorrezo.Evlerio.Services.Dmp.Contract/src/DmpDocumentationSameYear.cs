using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// One documentation a patient has in the same year as a given date, named by the
    /// identifying name of its programme.
    /// </summary>
    public class DmpDocumentationSameYear
    {
        public DmpDocumentationSameYear()
        {
        }

        public DmpDocumentationSameYear(string identifyingName, DmpDocumentation documentation)
        {
            IdentifyingName = identifyingName;
            Documentation = documentation;
        }

        public string IdentifyingName { get; set; }

        /// <summary>
        /// The documentation itself.
        /// </summary>
        public DmpDocumentation Documentation { get; set; }
    }
}
