/*
 * Turns an XML binding fragment into a binding by looking up a builder keyed on the fragment's
 * element name. Both builders are registered in the constructor, and the lookup never throws on an
 * unknown name.
 */
using System.Collections.Generic;
using System.Xml;

using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    internal class BindingProvider : IBindingProvider
    {
        #region Fields

        private Dictionary<string, AbstractBindingBuilder> _Builders;

        #endregion

        #region Constructors

        public BindingProvider()
        {
            _Builders = new Dictionary<string, AbstractBindingBuilder>(2);
            _Builders.Add("SimpleBinding", new SimpleBindingBuilder());
            _Builders.Add("ComplexBinding", new ComplexBindingBuilder());
        }

        #endregion

        public AbstractBinding CreateByFragment(XmlNode node)
        {
            Guard.ArgumentNotNull(node, "node");

            string bindingType = node.Name;
            AbstractBindingBuilder builder = null;
            // TryGetValue leaves builder null on a miss, so a node named, say, OtherBinding
            // returns null instead of throwing.
            _Builders.TryGetValue(bindingType, out builder);
            if (builder == null)
                return null;

            return builder.CreateFromFragment(node);
        }
    }
}
