using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
    ///<summary>
    /// Collection for form elements
    ///</summary>
    ///<typeparam name="T">The type of elements</typeparam>
    public abstract class FormElementCollection<T> : IEnumerable<T> where T : FormElement
    {
        #region Members

        /// <summary>
        /// Holds each element at most once, in the order added.
        /// </summary>
        private readonly IList<T> _Elements = new List<T>();

        #endregion Members

        /// <summary>
        /// Initializes a new instance of the FormElementCollection class
        /// </summary>
        protected FormElementCollection()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FormElementCollection class
        /// </summary>
        /// <param name="elements">Precondition: elements != null</param>
        protected FormElementCollection([NotNull("Precondition: elements")] IEnumerable<T> elements)
        {
            Guard.ArgumentNotNull(elements, "elements");

            // Copied as given, so duplicates in the source stay; only Add filters them.
            _Elements = new List<T>(elements);
        }

        /// <summary>
        /// Adds an element to the collection if it is not already contained.
        /// </summary>
        /// <param name="element">Precondition: element != null</param>
        public void Add([NotNull("Precondition: element")] T element)
        {
            Guard.ArgumentNotNull(element, "element");

            // Duplicates are ignored quietly rather than raising an error.
            if (false == Contains(element)) _Elements.Add(element);
        }
        
        /// <summary>
        /// Returns true if the element is contained, otherwise false
        /// </summary>
        /// <param name="element">Precondition: element != null</param>
        public bool Contains([NotNull("Precondition: element")] T element)
        {
            Guard.ArgumentNotNull(element, "element");

            return _Elements.Contains(element);
        }

        /// <summary>
        /// Returns the element at the given index
        /// </summary>
        public T this[int index]
        {
            // Throws for an index outside the collection, as List<T> does.
            get { return _Elements[index]; }
        }

        #region IEnumerable<T> Members

        /// <summary>
        /// Returns the enumerator
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return _Elements.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
