/*
 * Runs queries and actions over the components reached from one start element, walking up or down.
 * Each method asks EnumeratorFactory for a fresh walk, which also checks that the direction is
 * defined. The start element is always visited first. Upward, it is followed by its chain of
 * parents. Downward, it is followed by its descendants, depth-first, each parent before its
 * children.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Interaction
{
    /// <summary>
    /// Defines the mechanisms for inspecting the framework components.
    /// </summary>
    /// <typeparam name="TType">The type of framework element affected.</typeparam>
    public class Interaction<TType> where TType : class, IComponent<TType>
    {
        private readonly TType _StartElement;

        /// <summary>
        /// Construction parameters.
        /// </summary>
        public Interaction(TType startElement)
        {
            Guard.ArgumentNotNull(startElement, "startElement");
            
            _StartElement = startElement;
        }

        /// <summary>
        /// Applies action to all elements in the direction specified.
        /// </summary>
        public void ForEach(DirectionKind direction, Action<TType> action)
        {
            Guard.ArgumentNotNull(action, "action");

            // A new walk is built on each call, so it reflects the tree as it stands now.
            IEnumerable<TType> enumerator = EnumeratorFactory.CreateEnumerator(_StartElement, direction);

            foreach (TType t in enumerator)
                action(t);
        }

        public void ForEachMatch(DirectionKind direction, Predicate<TType> predicate, Action<TType> action)
        {
            Guard.ArgumentNotNull(predicate, "predicate");
            Guard.ArgumentNotNull(action, "action");

            IEnumerable<TType> enumerator = EnumeratorFactory.CreateEnumerator(_StartElement, direction);

            foreach (TType t in enumerator)
            {
                if (predicate(t))
                    action(t);
            }
        }

        /// <summary>
        /// Matches come back in walk order. When nothing matches, the result is an empty array, not
        /// null.
        /// </summary>
        public TType[] FindAll(DirectionKind direction, Predicate<TType> predicate)
        {
            Guard.ArgumentNotNull(predicate, "predicate");

            IEnumerable<TType> enumerator = EnumeratorFactory.CreateEnumerator(_StartElement, direction);
            List<TType> matches = new List<TType>();

            foreach (TType t in enumerator)
            {
                if (predicate(t))
                    matches.Add(t);
            }

            return matches.ToArray();
        }

        /// <remarks>It's not mandatory that this be found.</remarks>
        public TType Find (DirectionKind direction, Predicate<TType> predicate)
        {
            // The walk stops at the first match. When nothing matches, null is returned, since
            // TType is a class.
            Guard.ArgumentNotNull(predicate, "predicate");
            
            IEnumerable<TType> enumerator = EnumeratorFactory.CreateEnumerator(_StartElement, direction);

            foreach (TType t in enumerator)
            {
                if (predicate(t))
                    return t;
            }

            return default(TType);
        }
    }
}
