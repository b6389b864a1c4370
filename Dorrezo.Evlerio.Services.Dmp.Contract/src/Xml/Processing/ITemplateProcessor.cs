using System;
using System.Xml;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Processing
{
    /// <summary>
    /// Process returns text, while DmpDocumentationTemplate.DocumentationTemplate returns raw
    /// template bytes.
    /// </summary>
    public interface ITemplateProcessor
    {
        void Init();

        /// <summary>
        /// processes DmpFormDataContext 
        /// </summary>
        /// <param name="context">request data</param>
        /// <returns> output string / displayed HTML page</returns>
        String Process(DmpTemplateContext context);

        String TemplatePath { get; set; }
    }
}
