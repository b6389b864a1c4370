#region using
using System.Collections.Generic;
using System.Xml;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common;
#endregion

namespace Dorrezo.Evlerio.Module.Links.Util
{
    /// <summary>
    /// Very simple XML Deserialiser to easy eeadl our links.xml file.
    /// </summary>
    internal static class SimpleLinksXmlDeserializer
    {
        /// <summary>
        /// Deserialise the xml file
        /// </summary>
        /// <param name="filename">the filename</param>
        /// <returns>alist of link objects</returns>
        internal static List<LinkObject> Deserialise(string filename)
        {
            // Cannot have a uri inside of xml as text file very bad practiese but has to be done!
            List<LinkObject> lst = new List<LinkObject>();

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, no external entities or DTDs are fetched while the file is loaded.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);

            XmlElement mainroot = xmlDoc.DocumentElement;
            // Only the de-DE section is read. If it is missing, node is null and AddLinkObjects
            // throws.
            string langId = "de-DE";

            XmlNode node = mainroot.GetElementsByTagName(langId).Item(0);
            AddLinkObjects(lst, langId, node);

            // Special case for HausarztPlus, if license available !
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.FUNCTION_HausarztPlus))
            {
                // The HausarztPlus links are added after the general ones, under the same language
                // tag.
                node = mainroot.GetElementsByTagName("HausarztPlus").Item(0);
                AddLinkObjects(lst, "de-DE", node);
            }

            return lst;
        }

        /// <summary>
        /// Every child node must carry name and value attributes. Comments or whitespace children
        /// have no attributes and would throw.
        /// </summary>
        private static void AddLinkObjects(List<LinkObject> lst, string lang, XmlNode langItem)
        {
            foreach (XmlNode n in langItem.ChildNodes)
            {
                LinkObject lObj = new LinkObject();
                lObj.Lang = lang;
                lObj.LinkName = n.Attributes.GetNamedItem("name").Value;
                lObj.LinkURI = n.Attributes.GetNamedItem("value").Value;
                lst.Add(lObj);
            }
        }
    }
}
