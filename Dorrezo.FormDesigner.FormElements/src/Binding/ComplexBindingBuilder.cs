/*
 * Builds a ComplexBinding from an XML fragment. After the null check and the common attributes, it
 * reads each child of an optional ExampleValues element into a (value, selected) pair. It then
 * stores the whole list on the binding.
 */
using System.Collections.Generic;
using System.Xml;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    sealed class ComplexBindingBuilder : AbstractBindingBuilder
    {
        /// <summary>
        /// Creates the objects.
        /// </summary>
        /// <param name="node">The node.</param>
        public override AbstractBinding CreateFromFragment(XmlNode node)
        {
            // Called only to validate node; the base result is always null and is discarded.
            base.CreateFromFragment(node);

            //create binding
            ComplexBinding binding = new ComplexBinding();
            CreateCommon(node, binding);

            //now the example values nodes
            List<KeyValuePair<string, bool>> exampleValues = new List<KeyValuePair<string, bool>>();
            // Without an ExampleValues child, the binding still gets a list, just an empty one.
            XmlNode exampleValuesNode = node.SelectSingleNode("./ExampleValues");
            if (exampleValuesNode != null)
            {
                // Each child node is read as one example value and must carry a value attribute,
                // whose text becomes the pair's key.
                foreach (XmlNode exampleValue in exampleValuesNode)
                {
                    //value & isSelected
                    XmlAttribute valueAttribute = exampleValue.Attributes["value"];
                    string v = valueAttribute.InnerText;
                    bool s = false;

                    //isSelected is optional
                    XmlAttribute isSelectedAttribute = exampleValue.Attributes["selected"];
                    if (isSelectedAttribute != null)
                    {
                        bool isSelected;
                        // The pair is marked selected only when the attribute parses as boolean
                        // true, such as "true" or "True". Text like "yes" or "1" fails TryParse
                        // and leaves it false.
                        bool successParse = bool.TryParse(isSelectedAttribute.InnerText, out isSelected);
                        if (successParse && isSelected == true)
                            s = true;
                    }

                    exampleValues.Add(new KeyValuePair<string, bool>(v, s));
                }
            }

            //put the example values onto the binding
            binding.ExampleValue = exampleValues;

            return binding;
        }
    }
}
