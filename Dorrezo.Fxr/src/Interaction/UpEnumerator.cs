using System.Collections.Generic;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Interaction
{
    /// <summary>
    /// Implements the enumeration functionality when working upward 
    /// in the framework model.
    /// </summary>
    /// <typeparam name="TType">The type of framework element to iterate.</typeparam>
    public class UpEnumerator<TType> : EnumeratorBase<TType> where TType : class, IComponent<TType>
    {
        public UpEnumerator(TType startElement) : base (startElement)
        {
        }

        #region IEnumerable<TType>
        /// <summary>
        /// Returns an enumerator that iterates the framework model from the
        /// start element specified and proceeding upward to all parents.
        /// </summary>
        /// <returns>Enumerator object for the specified start element and direction.</returns>
        public override IEnumerator<TType> GetEnumerator()
        {
            // Starts at the element itself, so it is always yielded first.
            IComponent<TType> parent = StartElement;

            while (parent != null)
            {
                yield return (TType)parent;

                // The walk ends at the root, or at a parent that is not a TType. Ancestors above
                // such a parent are never reached.
                parent = parent.Parent as TType;
            }
        }

        #endregion IEnumerable<TType>
    }
}
