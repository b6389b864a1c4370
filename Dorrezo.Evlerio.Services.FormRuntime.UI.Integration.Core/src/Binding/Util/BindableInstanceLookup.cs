/*
 * Keeps, for each form instance id, the list of bindable elements bound for that form, so commands
 * can find either the elements of a form or the form of an element. Add creates the entries, and
 * Remove drops an entry as a whole. The lookups scan or filter these lists, and the cast helpers
 * return only the elements of the requested type.
 */
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Util
{
    internal class BindableInstanceLookup
    {
        /// <summary>
        /// Keyed by form instance id; a list exists only once an element has been added, so an
        /// absent key means the form has no elements.
        /// </summary>
        private readonly IDictionary<string, IList<IBindable>> _InternalCache = new Dictionary<string, IList<IBindable>>();

        /// <summary>
        /// Appends without a duplicate check, so the same instance added twice appears twice in the
        /// list.
        /// </summary>
        internal void Add(string formInstanceId, IBindable instance)
        {
            Guard.ArgumentNotNullOrEmptyString(formInstanceId, "formInstanceId");
            Guard.ArgumentNotNull(instance, "instance");

            IList<IBindable> bindableList;
            _InternalCache.TryGetValue(formInstanceId, out bindableList);
            if (bindableList == null)
            {
                bindableList = new List<IBindable>();
                bindableList.Add(instance);
                _InternalCache.Add(formInstanceId, bindableList);
                return;
            }

            bindableList.Add(instance);
        }

        /// <summary>
        /// Drops the form's whole list with every element in it; an unknown id is ignored.
        /// </summary>
        internal void Remove(string instanceId)
        {
            Guard.ArgumentNotNullOrEmptyString(instanceId, "instanceId");

            if (_InternalCache.ContainsKey(instanceId))
            {
                _InternalCache.Remove(instanceId);
            }
        }

        /// <summary>
        /// Linear scan over all forms using Equals; returns the first form id found holding the
        /// instance, or null when none does.
        /// </summary>
        internal string GetFormInstanceId(IBindable instance)
        {
            Guard.ArgumentNotNull(instance, "instance");

            foreach (var key in _InternalCache.Keys)
            {
                foreach (var value in _InternalCache[key])
                {
                    if (value.Equals(instance))
                    {
                        return key;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null for an unknown id, so callers need a null check.
        /// </summary>
        internal IList<IBindable> Get(string formInstanceId)
        {
            Guard.ArgumentNotNullOrEmptyString(formInstanceId, "formInstanceId");

            IList<IBindable> bindableList;
            _InternalCache.TryGetValue(formInstanceId, out bindableList);

            return bindableList;
        }

        /// <summary>
        /// Never returns null: an empty or unknown id, or a list with no elements of type T, gives
        /// an empty list. Elements of other types are skipped instead of failing the cast.
        /// </summary>
        internal IList<T> GetAndCast<T>(string instanceId)
        {
            IList<T> casted = new List<T>();
            if (!String.IsNullOrEmpty(instanceId))
            {
                IList<IBindable> retList = this.Get(instanceId);
                if (retList != null)
                {
                    foreach (var item in retList)
                    {
                        if (item is T)
                            casted.Add((T)item);
                    }
                }
            }
            return casted;
        }

        internal IList<T> GetAllAndCast<T>()
        {
            IList<T> casted = new List<T>();
            foreach(var list in _InternalCache.Values)
            {
                foreach (var item in list)
                {
                    if (item is T)
                    {
                        casted.Add((T)item);
                    }
                }
            }
            return casted;
        }

        internal bool Contains(string formInstanceId)
        {
            Guard.ArgumentNotNullOrEmptyString(formInstanceId, "formInstanceId");

            return _InternalCache.ContainsKey(formInstanceId);
        }

        /// <summary>
        /// Counts the form ids that have entries, not the elements within them.
        /// </summary>
        internal int CountInstances
        {
            get
            {
                return _InternalCache.Count;
            }
        }
    }
}
