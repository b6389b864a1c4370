using System;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Common.Util
{
    /// <summary>
    /// Holds a set of <see cref="Predicate{T}"/> which can be queried by its key.
    /// This class can be used to test messages of a <see cref="MessageBus"/> before actually sending the message to subscribers.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PredicateFilter<T>
    {
        /// <summary>
        /// Each key maps to one predicate; a key with no entry fails the filter.
        /// </summary>
        private readonly Dictionary<T, Predicate<T>> _Conditions;

        public PredicateFilter()
        {
            _Conditions = new Dictionary<T, Predicate<T>>();
        }

        /// <summary>
        /// The comparer decides which keys count as the same entry, so two distinct instances can
        /// share one condition.
        /// </summary>
        public PredicateFilter(IEqualityComparer<T> comparer)
        {
            _Conditions = new Dictionary<T, Predicate<T>>(comparer);
        }

        /// <summary>
        /// Registers or overrules an already existing condition predicate for the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="predicate">The predicate.</param>
        public void SetCondition(T key, Predicate<T> predicate)
        {
            // A second call for the same key replaces the earlier predicate, so the last one set
            // wins.
            if (_Conditions.ContainsKey(key))
            {
                _Conditions[key] = predicate;
            }
            else
            {
                _Conditions.Add(key, predicate);
            }
        }

        /// <summary>
        /// Registers or overrules an already existing condition predicate for the specified key.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="keys">The keys.</param>
        public void SetConditions(Predicate<T> predicate, params T[] keys)
        {
            // The same predicate is stored under every given key; an empty keys array changes
            // nothing.
            foreach (T key in keys)
            {
                SetCondition(key, predicate);
            }
        }

        /// <summary>
        /// Filters the message by evaluating conditions.
        /// If no condition has matched the key, then the message gets filtered. 
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public bool FilterMessage(T key)
        {
            // A key with no registered condition returns false; otherwise the predicate gets the
            // key itself as its argument.
            return _Conditions.ContainsKey(key) ? _Conditions[key].Invoke(key) : false;
        }
    }
}
