/*
 * A binding whose example value is a string. The public constructor rejects null or empty example
 * text, while the internal parameterless one leaves it null until the internal setter assigns one.
 */
using System.Collections.Generic;

using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    internal class SimpleBinding : AbstractBinding
    {
        private string _ExampleValue;

        internal SimpleBinding():base(){}

        public SimpleBinding(string name,
                             string displayName,
                             string description,
                             string exampleValue,
                             IEnumerable<Assignment> assignments):base(name, displayName, description, assignments)
        {
            Guard.ArgumentNotNullOrEmptyString(exampleValue, "exampleValue");
            _ExampleValue = exampleValue;
        }

        public override object ExampleValue
        {
            get
            {
                return _ExampleValue;
            }
            internal set
            {
                // Non-string values, including null, are ignored and the previous text is kept, so
                // the getter returns a string or null.
                string exampleText = value as string;
                if (exampleText != null)
                    _ExampleValue = exampleText;
            }
        }
    }
}
