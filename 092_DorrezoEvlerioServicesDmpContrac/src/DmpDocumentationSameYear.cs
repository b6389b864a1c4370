using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// One documentation a patient has in the same year as a given date, named by the
    /// identifying name of its programme.
    /// </summary>
    public class DmpDocumentationSameYear
    {
        public string IdentifyingName { get; set; }
    }
}
