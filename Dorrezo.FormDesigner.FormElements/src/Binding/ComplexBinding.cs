using System;
using System.Collections.Generic;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    /// <summary>
    /// Special class, as the example values are not regular (String). They are KeyValuePairs with a String
    /// and a Boolean value.
    /// </summary>
    class ComplexBinding : AbstractBinding
    {
        /// <summary>
        /// Example values pair each entry's text with whether it counts as selected.
        /// </summary>
        private IList<KeyValuePair<string, bool>> _ExampleValues;

        internal ComplexBinding() { }

        public ComplexBinding(string name, string displayName, string description, IList<KeyValuePair<string, bool>> exampleValues, IEnumerable<Assignment> assignments)
            : base(name, displayName, description, assignments)
        {
            Common.Guard.ArgumentNotNull(exampleValues, "exampleValues");

            _ExampleValues = exampleValues;
        }

        public override object ExampleValue
        {
            get
            {
                return _ExampleValues;
            }
            // A value of any other type, or null, is ignored and the current examples are kept.
            internal set
            {
                IList<KeyValuePair<string, bool>> lst = value as IList<KeyValuePair<string, bool>>;
                if( lst != null )
                    _ExampleValues = lst;
            }
        }
    }
}
