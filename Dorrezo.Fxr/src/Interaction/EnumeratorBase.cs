/*
 * Base for the directional walks over the component model: it holds the element a walk begins at.
 * It leaves GetEnumerator to each subclass, which decides the order in which elements are
 * produced.
 */
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Interaction
{
    public abstract class EnumeratorBase<TType> : IEnumerable<TType> where TType : class, IComponent<TType>
    {
        #region fields

        private TType _StartElement;

        #endregion fields

        #region construction
        
        /// <summary>
        /// ctor that should be used to initialize the base class.
        /// </summary>
        protected EnumeratorBase(TType startElement)
        {
            // Because of this guard, StartElement is never null for subclasses.
            Guard.ArgumentNotNull(startElement, "startElement");

            _StartElement = startElement;
        }

        #endregion construction

        #region IEnumerable<TType>

        public abstract IEnumerator<TType> GetEnumerator();

        #endregion IEnumerable<TType>

        /// <summary>
        /// The non-generic enumerator forwards to the subclass's typed walk, so both yield the same
        /// sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region properties

        protected TType StartElement
        {
            get { return _StartElement; }
        }

        #endregion properties
    }
}
