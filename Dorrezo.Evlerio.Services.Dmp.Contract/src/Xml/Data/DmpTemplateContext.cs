using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data
{
    /// <summary>
    /// What a documentation template is filled from: the header (HeaderPreQ42014 for
    /// documentations before Q4/2014) and the body of paragraphs.
    /// </summary>
    public class DmpTemplateContext
    {
        public DmpDocumentationTypes DocumentationType { get; set; }

        public HeaderElement Header { get; set; }

        public HeaderElementPreQ42014 HeaderPreQ42014 { get; set; }

        public BodyElement Body { get; set; }
    }
}
