/*
 * Maps a user's name and shortcut to and from a "benutzer" element appended under the document
 * root, and validates either field by name. Empty values are not written, and missing elements
 * leave the properties unchanged on parse.
 */
namespace SOLVORO.External.Common.DataObjects
{
    using System.Xml;
    public class BasicUser
    {
        public string Name { get; set; }
        public string Shortcut { get; set; }
        /// <summary>
        /// doc must have a root element; the benutzer element is always appended, even with no
        /// children.
        /// </summary>
        public void AppendXmlFragment(XmlDocument doc)
        {
            var docElement = doc.DocumentElement;
            var customDataBasicUser = doc.CreateNode(XmlNodeType.Element, "benutzer", null);
            if (!string.IsNullOrEmpty(Name))
            {
                XmlElement nameElement = doc.CreateElement("name");
                nameElement.InnerText = Name;
                customDataBasicUser.AppendChild(nameElement);
            }
            if (!string.IsNullOrEmpty(Shortcut))
            {
                XmlElement shortcutElement = doc.CreateElement("shortcut");
                shortcutElement.InnerText = Shortcut;
                customDataBasicUser.AppendChild(shortcutElement);
            }
            docElement.AppendChild(customDataBasicUser);
        }
        public void ParseFromXmlFragment(XmlNode UserNode)
        {
            if (UserNode != null)
            {
                var nameNode = UserNode.SelectSingleNode("name");
                if (nameNode != null)
                {
                    this.Name = nameNode.InnerText;
                }
                var shortcutNode = UserNode.SelectSingleNode("shortcut");
                if (shortcutNode != null)
                {
                    this.Shortcut = shortcutNode.InnerText;
                }
            }
        }
        /// <summary>
        /// Only Name and Shortcut are checked, for being non-empty; any other name passes.
        /// </summary>
        public bool Validate(string propertyName)
        {
            switch (propertyName)
            {
                case "Name":
                    return !string.IsNullOrEmpty(this.Name);
                case "Shortcut":
                    return !string.IsNullOrEmpty(this.Shortcut);
                default:
                    return true;
            }
        }
    }
}
