using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dmp.DocumentTemplates
{
    public class DmpDocumentationTemplate
    {
        public DmpDocumentationTemplate() { }

        /// <summary>
        /// Chooses the template bytes. A non-null HeaderPreQ42014 selects the PreQ42014 variant only
        /// when no current Header is set. The four HKS types get the HKS template, and every other
        /// type, None included, takes the default branch. A null context throws.
        /// </summary>
        public static byte[] DocumentationTemplate (DmpTemplateContext context)
        {
            bool isPreQ42014 = false;
            if (context.Header == null && context.HeaderPreQ42014 != null)
            {
                isPreQ42014 = true;
            }

            switch (context.DocumentationType)
            {
                default:
                    if (!isPreQ42014)
                    {
                        return Properties.Resources.DocumentationTemplate;
                    }
                    else
                    {
                        return Properties.Resources.DocumentationTemplatePreQ42014;
                    }

                case DmpDocumentationTypes.HKSD:
                case DmpDocumentationTypes.HKSDEV:
                case DmpDocumentationTypes.HKSND:
                case DmpDocumentationTypes.HKSNDEV:
                    if (!isPreQ42014)
                    {
                        return Properties.Resources.DocumentationTemplateHKS;
                    }
                    else
                    {
                        return Properties.Resources.DocumentationTemplateHKSPreQ42014;
                    }
            }
        }
    }
}
