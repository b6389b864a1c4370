using System.Xml;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    /// <summary>
    /// Builds SimpleBinding instances from validated XML fragments; the base call rejects a null
    /// node before anything is read.
    /// </summary>
    class SimpleBindingBuilder : AbstractBindingBuilder
    {
        #region CreateFromFragment

        /// <summary>
        ///     Creates an instance of IBinding using the information provided
        ///     by the input XmlNode fragment. It is assumed that the fragment
        ///     is correctly validated.
        ///     
        ///     <remarks>
        ///         The node is not modified during the process
        ///     </remarks>
        ///
        /// </summary>
        /// <param name="node">
        ///     XmlNode (fragment) to read from
        /// </param>
        /// <returns>
        ///     A valid (see IBinding.Validate()) binding definition containing values
        ///     expressed by the given xml fragment.
        /// </returns>
        public override AbstractBinding CreateFromFragment(XmlNode node)
        {
            // Bindings requirements are strict. A null node cannot be handled as 
            // there is no sensible and safe default behavior.
            base.CreateFromFragment(node);

            SimpleBinding binding = new SimpleBinding();

            CreateCommon(node, binding);

            // The fragment is assumed validated, so the ExampleValue child is expected to exist;
            // if it were absent, InnerText would throw on the null node.
            XmlNode exampleValueNode = node.SelectSingleNode(BindingConstants.ExampleValueNode);
            string temp = exampleValueNode.InnerText;
            // An empty example value leaves the binding's default ExampleValue untouched rather
            // than storing an empty string.
            if (!string.IsNullOrEmpty(temp))
            binding.ExampleValue = temp;

            return binding;
        }

        #endregion
    }
}
