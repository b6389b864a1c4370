/*
 * Turns an XML binding fragment into an AbstractBinding. Subclasses override CreateFromFragment
 * and call the base version for its null check. They then create their own binding object and pass
 * it, with the node, to CreateCommon, which copies the shared name, displayName and description
 * attributes onto it.
 */
using System.Xml;
using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    abstract class AbstractBindingBuilder
    {
        /// <summary>
        /// Creates the objects.
        /// </summary>
        /// <param name="node">The node.</param>
        public virtual AbstractBinding CreateFromFragment(XmlNode node)
        {
            Guard.ArgumentNotNull(node, "node");

            // The base version returns null, so a usable binding comes only from an override.
            return null;
        }

        /// <summary>
        /// Creates the common elemnts.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="binding">The binding.</param>
        protected static void CreateCommon(XmlNode node, AbstractBinding binding)
        {
            Guard.ArgumentNotNull(node, "node");
            Guard.ArgumentNotNull(binding, "binding");

            XmlAttributeCollection xmlBindingAttributeCollection = node.Attributes;
            // All three attributes are required: a missing one makes the indexer return null, and
            // reading InnerText then throws a NullReferenceException.
            string name = xmlBindingAttributeCollection["name"].InnerText;
            string displayName = xmlBindingAttributeCollection["displayName"].InnerText;
            string description = xmlBindingAttributeCollection["description"].InnerText;

            binding.Name = name;
            binding.DisplayName = displayName;
            binding.Description = description;
        }
    }
}
