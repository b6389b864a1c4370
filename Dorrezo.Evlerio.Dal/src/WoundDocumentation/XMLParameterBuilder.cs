/*
 * Turns wound documentation objects into XML documents, one per list. Each element carries its
 * data as attributes. The photo builder also saves each image's bytes through a binary persistence
 * service and records the generated storage name in the element. The specific-documentation
 * builder flattens each entry, including its nested sub-objects, into one element with a fixed
 * attribute set through a shared attribute helper. Both builders write dates with the same format
 * string, which produces an eight-digit year-month-day, a space and a 24-hour time.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation;
using System.Xml;
using Dorrezo.Evlerio.Services.BinaryPersistence.Contract;
using Dorrezo.Common.Services;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Dal.WoundDocumentation
{
    /// <summary>
    /// Holds no state beyond the date format string, so one instance can build any number of
    /// documents.
    /// </summary>
    public class XMLParameterBuilder
    {
        /// <summary>
        /// A string containing the formatting code for a
        /// 24-hour, date/time group. Should be universal.
        /// </summary>
        private string _UniversalDateFormat =
            "{0:yyyyMMdd HH:mm:ss}";

        #region Build Photo List XML

        /// <summary>
        /// Given a list of photo documents, 
        /// builds Xml documents and returns them.
        /// 
        /// Binary data gets managed here.
        /// </summary>
        /// <param name="photoList"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        public XmlDocument BuildPhotoListXML(List<PhotoDocument> photoList, WoundDoc doc)
        {
            // Only photoList is guarded. The doc argument is not checked but is read for every
            // photo that has an image.
            Guard.ArgumentNotNull(photoList, "photoList");

            XmlDocument xmlDoc = new XmlDocument();

            XmlDeclaration decl;
            // With empty encoding and standalone values, the declaration is written as just
            // version 1.0.
            decl = xmlDoc.CreateXmlDeclaration("1.0", string.Empty, string.Empty);

            xmlDoc.AppendChild(decl);

            XmlElement root;
            root = xmlDoc.CreateElement("PhotoDocuments");

            xmlDoc.AppendChild(root);
            XmlElement photoDocument;
            XmlAttribute attribute;

            // Each photo produces one PhotoDocument element, in list order. The element is
            // attached to the root before its attributes are set.
            foreach (PhotoDocument doco in photoList)
            {
                photoDocument = xmlDoc.CreateElement("PhotoDocument");
                root.AppendChild(photoDocument);

                attribute = xmlDoc.CreateAttribute("Date");
                attribute.Value = string.Format(_UniversalDateFormat, doco.Date);
                // SetNamedItem replaces any existing attribute of the same name, so each attribute
                // appears once per element.
                photoDocument.Attributes.SetNamedItem(attribute);

                attribute = xmlDoc.CreateAttribute("Description");
                attribute.Value = doco.Description;
                photoDocument.Attributes.SetNamedItem(attribute);

                attribute = xmlDoc.CreateAttribute("Filename");
                // Bytes are saved only when Image is set. A photo without one still gets a
                // Filename attribute, which has no value.
                if (doco.Image != null)
                {
                    // A service instance is requested and disposed for each image, not once for
                    // the whole list.
                    using (IBinaryPersistenceService bpService = ServiceManager.GetService<IBinaryPersistenceService>())
                    {
                        // A new GUID gives each image a distinct storage name, even when two
                        // photos share a date and description.
                        string imageFilename = Guid.NewGuid().ToString();
                        imageFilename = "Client/Module/Forms/WoundDocumentation/Binaries/Images" + imageFilename;
                        attribute.Value = imageFilename;
                        // Images are stored under doc.Patient.PatientID, so doc and its Patient
                        // must be non-null whenever any photo has an image. The bytes come from
                        // ImageAsBytes, not from Image.
                        bpService.Save(doc.Patient.PatientID, imageFilename, doco.ImageAsBytes);
                    }                        
                }
                // The attribute is added whether or not an image was saved, so every PhotoDocument
                // element has Date, Description and Filename.
                photoDocument.Attributes.SetNamedItem(attribute);
                
            }

            return xmlDoc;
        }

        #endregion

        #region Build Specific Documentation List XML

        /// <summary>
        /// Given a list of Specific Documentations, builds the corresponding 
        /// xml document and returns it.
        /// </summary>
        /// <param name="specificList"></param>
        /// <returns></returns>
        public XmlDocument BuildSpecificDocumentationListXML(List<WoundSpecificDocumentation> specificList)
        {
            Guard.ArgumentNotNull(specificList, "specificList");

            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration decl;
            decl = xmlDoc.CreateXmlDeclaration("1.0", string.Empty, string.Empty);

            xmlDoc.AppendChild(decl);

            XmlElement root;
            root = xmlDoc.CreateElement("SpecificDocumentations");

            xmlDoc.AppendChild(root);

            XmlElement specificDocumentation;
            // Each entry becomes one SpecificDocumentation element whose attribute names are
            // fixed, so readers of this XML depend on these exact keys.
            foreach (WoundSpecificDocumentation specifity in specificList)
            {
                specificDocumentation =
                    xmlDoc.CreateElement("SpecificDocumentation");
                root.AppendChild(specificDocumentation);

                AddSpecificDocumentationAttribute("DocumentationDate", String.Format(_UniversalDateFormat, specifity.DocumentationDate), specificDocumentation, xmlDoc);
                // Enum values are cast to int before conversion, so the attribute holds the
                // number, not the member name.
                AddSpecificDocumentationAttribute("WoundDocumentationType", Convert.ToString((int)specifity.DocumentationType), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("Localisation", specifity.Localisation, specificDocumentation, xmlDoc);
                // Convert.ToString on a bool writes "True" or "False".
                AddSpecificDocumentationAttribute("Antibiosis", Convert.ToString(specifity.Antibiosis), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("AntibiosisText", specifity.AntibiosisText, specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("Confinement", Convert.ToString((int)specifity.Confinement), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundLength", Convert.ToString(specifity.WoundLength), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundWidth", Convert.ToString(specifity.WoundWidth), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundSurface", Convert.ToString(specifity.WoundSurface), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("Dressing", Convert.ToString((int)specifity.Dressing), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("DressingMisc", specifity.DressingMisc, specificDocumentation, xmlDoc);
                // WoundBorder, WoundDepth, WoundSurroundings, InfectionDegree and WoundCare are
                // dereferenced directly. Each must be non-null, or the build stops with a
                // NullReferenceException partway through the document.
                AddSpecificDocumentationAttribute("WoundBorderNekrose", Convert.ToString(specifity.WoundBorder.Nekrose), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundBorderTaschenbildung", Convert.ToString(specifity.WoundBorder.TaschenBildung), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundBorderMazeration", Convert.ToString(specifity.WoundBorder.Mazeration), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundBorderGranulationsGewebe", Convert.ToString(specifity.WoundBorder.GranulationsGewebe), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundBorderIschaemisch", Convert.ToString(specifity.WoundBorder.Ischaemisch), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundDepthEpidermis", Convert.ToString(specifity.WoundDepth.Epidermis), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundDepthSubcutis", Convert.ToString(specifity.WoundDepth.Subcutis), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundDepthFaszie", Convert.ToString(specifity.WoundDepth.Faszie), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundDepthMuscle", Convert.ToString(specifity.WoundDepth.Muscle), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundDepthBones", Convert.ToString(specifity.WoundDepth.Bones), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundSurroundingsNekrose", Convert.ToString(specifity.WoundSurroundings.Nekrose), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundSurroundingsMazeration", Convert.ToString(specifity.WoundSurroundings.Mazeration), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundSurroundingsIschaemisch", Convert.ToString(specifity.WoundSurroundings.Ischaemisch), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundSurroundingsHealthyTissue", Convert.ToString(specifity.WoundSurroundings.HealthyTissue), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundSurroundingsHematoma", Convert.ToString(specifity.WoundSurroundings.Hematoma), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("InfectionDegreeClean", Convert.ToString(specifity.InfectionDegree.Clean), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("InfectionDegreeFibrinFilm", Convert.ToString(specifity.InfectionDegree.FibrinFilm), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("InfectionDegreeRedWarmSwollen", Convert.ToString(specifity.InfectionDegree.RedWarmSwollen), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("InfectionDegreeSanies", Convert.ToString(specifity.InfectionDegree.Sanies), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("InfectionDegreeGreenFilm", Convert.ToString(specifity.InfectionDegree.GreenFilm), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundCareSkinProtection", Convert.ToString(specifity.WoundCare.SkinProtection), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundCareNekroseAbtragung", Convert.ToString(specifity.WoundCare.NekroseAbtragung), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundCareTamponade", Convert.ToString(specifity.WoundCare.Tamponade), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundCareSmear", Convert.ToString(specifity.WoundCare.Smear), specificDocumentation, xmlDoc);
                AddSpecificDocumentationAttribute("WoundCareMisc", Convert.ToString(specifity.WoundCare.Misc), specificDocumentation, xmlDoc);
                // MiscText is passed as the raw string, not through Convert, like the other text
                // fields such as Localisation and DressingMisc.
                AddSpecificDocumentationAttribute("WoundCareMiscText", specifity.WoundCare.MiscText, specificDocumentation, xmlDoc);

            }

            // The declaration and root are always present, so an empty list still returns a
            // document with an empty SpecificDocumentations element.
            return xmlDoc;
        }

        /// <summary>
        /// Creates the attribute in xmlDocument's context and adds it to the element. The element
        /// must belong to that same document for SetNamedItem to accept the attribute. A repeated
        /// key replaces the earlier value.
        /// </summary>
        public void AddSpecificDocumentationAttribute(string key, string value, XmlElement specificDocumentation, XmlDocument xmlDocument)
        {
            XmlAttribute attribute = xmlDocument.CreateAttribute(key);
            attribute.Value = value;
            specificDocumentation.Attributes.SetNamedItem(attribute);
        }

        #endregion

    }
}
