using System.Collections.Generic;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Interaction
{
    /// <summary>
    /// Implements the enumeration functionality when working downward 
    /// in the framework model.
    /// </summary>
    /// <typeparam name="TType">The type of framework element to iterate.</typeparam>
    public class DownEnumerator<TType> : EnumeratorBase<TType> where TType : class, IComponent<TType>
    {
        public DownEnumerator(TType startPoint) : base (startPoint)
        {
        }

        #region IEnumerable<TType>
        
        /// <summary>
        /// Returns an enumerator that iterates the framework model from the
        /// start element specified and proceeding downward to all children.
        /// </summary>
        /// <returns>Enumerator object for the specified start element and direction.</returns>
        public override IEnumerator<TType> GetEnumerator()
        {
            return MoveDown(StartElement).GetEnumerator();
        }

        /// <summary>
        /// Walks the tree depth-first in pre-order. Each element comes before its children, and the
        /// start element comes first.
        /// </summary>
        private IEnumerable<TType> MoveDown(TType t)
        {
            yield return t;

            // Elements that are not composites yield only themselves and end that branch.
            IComposite<TType> composite = t as IComposite<TType>;

            if (composite != null)
            {
                foreach(TType comp in composite)
                {
                    // Each level of nesting adds an iterator, so deep trees cost more per item,
                    // and recursion depth equals tree depth.
                    foreach(TType compInner in MoveDown(comp))
                        yield return compInner;
                }
            }
        }

        #endregion IEnumerable<TType>
    }
}
