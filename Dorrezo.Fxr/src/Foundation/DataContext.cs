using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;
using System.Xml.Serialization;
using Dorrezo.Common;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Represents a data context for a form or other FXR object. Data is stored in key/value pairs.
    /// </summary>
    /// <remarks>Consider this class a singleton. Do not serialize instances outside the process domain.</remarks>
    [Serializable]
    public class DataContext : KeyedDataContainer
    {
        /// <summary>
        /// Keyed by element id; a second SetInfo for the same id replaces the entry only when the
        /// new info is not equal to the current one.
        /// </summary>
        private readonly IDictionary<string, FormElementInfo> _ElementInfos = new Dictionary<string, FormElementInfo>();
        /// <summary>
        /// SetInfo, GetInfo and InfoCollection take this lock; the keyed data methods read
        /// and write without it.
        /// </summary>
        private readonly object _Lock = new object();
        /// <summary>
        /// Set by any add, update or remove of keyed data and cleared only by MarkClean; element
        /// info changes leave it untouched.
        /// </summary>
        private bool _IsDirty;

        /// <summary>
        /// Adds or updates the mapping of a key and an element info.
        /// </summary>
        /// <param name="id">the key for the element info</param>
        /// <param name="info">the element info to map to the key</param>
        public void SetInfo(string id, FormElementInfo info)
        {
            // The lock covers the lookup and the add or replace, so two callers cannot both take
            // the add branch for the same id.
            lock (_Lock)
            {
                Guard.ArgumentNotNull(info, nameof(info));

                // The id is not checked for null or empty here, unlike GetInfo; a null id makes
                // the dictionary throw.
                if (_ElementInfos.ContainsKey(id))
                {
                    var current = _ElementInfos[id];

                    // Equal infos cause no write and no OnInfoUpdated, so subscribers only see
                    // real changes.
                    if (!current.Equals(info))
                    {
                        _ElementInfos[id] = info;
                        OnInfoUpdated(id, info);
                    }
                }
                else
                {
                    _ElementInfos.Add(id, info);
                    OnInfoAdded(id, info);
                }
            }
        }

        /// <summary>
        /// Retrieves an element info from the data context. If no mapping exists for the key, the method will return <c>null</c>.
        /// </summary>
        /// <param name="id">the key for the element info</param>
        /// <returns>the element info</returns>
        public FormElementInfo GetInfo(string id)
        {
            // An empty or null id throws instead of returning null.
            Guard.ArgumentNotNullOrEmptyString(id, nameof(id));

            lock (_Lock)
            {
                _ElementInfos.TryGetValue(id, out var result);
                return result;
            }
        }

        /// <summary>
        /// Gets the collection of element infos in the data context.
        /// </summary>
        public ICollection<FormElementInfo> InfoCollection
        {
            get
            {
                lock (_Lock)
                {
                    return new List<FormElementInfo>(_ElementInfos.Values);
                }
            }
        }

        /// <summary>
        /// Indicates whether the data context has unpersisted changes to it.
        /// </summary>
        [XmlIgnore]
        public bool IsDirty => _IsDirty;

        /// <summary>
        /// Notification of data being added to the context. 
        /// </summary>
        /// <param name="key">added key</param>
        /// <param name="data">added data</param>
        /// <remarks>Inheriting classes should override ItemAdded to add custom behavior</remarks>
        protected override void OnDataAdded(string key, string data)
        {
            // form data context has been edited. update Dirty Flag to true. form should save data again
            _IsDirty = true;
        }

        /// <summary>
        /// Notification of key removal from the context. 
        /// </summary>
        /// <param name="key">removed key</param>
        /// <remarks>Inheriting classes should override ItemRemoved to add custom behavior</remarks>
        protected override void OnDataRemoved(string key)
        {
            // form data context has been edited. update Dirty Flag to true. form should save data again
            _IsDirty = true;
        }

        /// <summary>
        /// Notification of key and data update. 
        /// </summary>
        /// <param name="key">updated key</param>
        /// <param name="data">new data</param>
        /// <remarks>Inheriting classes should override ItemUpdated to add custom behavior</remarks>
        protected override void OnDataUpdated(string key, string data)
        {
            // form data context has been edited. update Dirty Flag to true. form should save data again
            _IsDirty = true;
        }

        /// <summary>
        /// Resets the dirty flag for the collection back to <c>false</c>.
        /// </summary>
        public void MarkClean()
        {
            // The caller resets this after persisting; nothing in this class sets it back to false
            // on its own.
            _IsDirty = false;
        }

        /// <summary>
        /// Notification of element info being added to the context.
        /// </summary>
        /// <param name="key">the key for the info</param>
        /// <param name="info">the info</param>
        protected virtual void OnInfoAdded(string key, FormElementInfo info) { }

        /// <summary>
        /// Notification of element info being updated in the context.
        /// </summary>
        /// <param name="key">the key for the info</param>
        /// <param name="info">the info</param>
        protected virtual void OnInfoUpdated(string key, FormElementInfo info) { }
    }
}
