using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using System;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Represents a collection of string-based keys with string-based values.
    /// </summary>
    /// <remarks>The key/value pairs are stored in a <c>Dictionary</c>.</remarks>
    [Serializable]
    [XmlInclude(typeof(DataContext))]
    [XmlInclude(typeof(OperationParameters))]
    public class KeyedDataContainer : IEnumerable<KeyValuePair<string, string>>, IXmlSerializable
    {
        /// <summary>
        /// Holds the current value per key; earlier values go to the history below.
        /// </summary>
        private readonly Dictionary<string, string> _Dictionary = new Dictionary<string, string>();
        /// <summary>
        /// Older values per key, oldest first; written to and read from XML together with the
        /// current values.
        /// </summary>
        private readonly Dictionary<string, IList<string>> _UpdatedDataHistory = new Dictionary<string, IList<string>>();

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>An <c>T:IEnumerator</c> that can be used to iterate through the collection.</returns>
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _Dictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region IXmlSerializable Members

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            // Reading adds into the current dictionaries without clearing them first and does not
            // raise OnData notifications.
            var serializer = new KeyedDataContainerSerializer(_Dictionary, _UpdatedDataHistory);
            serializer.ReadData(reader);
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            var serializer = new KeyedDataContainerSerializer(_Dictionary, _UpdatedDataHistory);
            serializer.WriteData(writer);
        }

        #endregion

        /// <summary>
        /// Adds data to the collection, identified by a key.
        /// </summary>
        /// <param name="key">the key associated with the data</param>
        /// <param name="data">the data to add to the collection</param>
        public void SetData(string key, string data)
        {
          
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));
            
            // Null data is allowed and stored like any other value.
            if (!_Dictionary.ContainsKey(key))
            {
                _Dictionary.Add(key, data);
                OnDataAdded(key, data);              
            }
            else
            {
                var old = _Dictionary[key];

                // Ordinal-like invariant compare; an unchanged value neither grows the history nor
                // fires OnDataUpdated, so DataContext stays clean.
                if (string.Compare(old, data, StringComparison.InvariantCulture) != 0)
                {
                    // The old value goes to history before it is overwritten.
                    AddToHistory(key, old);
                    _Dictionary[key] = data;
                    OnDataUpdated(key, data);
                }
            }
        }

        /// <summary>
        /// Removes a key/data association from the collection.
        /// </summary>
        /// <param name="key">the key of the item to remove</param>
        public void RemoveData(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));

            if (_Dictionary.ContainsKey(key))
            {
                // History for the key is kept after removal, and it stays available through
                // GetDataHistory.
                _Dictionary.Remove(key);
                OnDataRemoved(key);
            }
        }

        /// <summary>
        /// Gets the data stored in the collection for a key.
        /// </summary>
        /// <param name="key">the key to look up</param>
        /// <returns>the data for the specified key if found; otherwise <c>null</c></returns>
        public string GetData(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));

            string val = null;
            _Dictionary.TryGetValue(key, out val);
            return val;
        }

        /// <summary>
        /// Gets the amount of records in this data context instance.
        /// </summary>
        [XmlIgnore]
        public int RowCount => _Dictionary.Keys.Count;

        private void AddToHistory(string key, string data)
        {
            // Once a key has history, repeated values are appended, for example "a","b","a" gives
            // history "a","b".
            if (_UpdatedDataHistory.ContainsKey(key))
            {
                _UpdatedDataHistory[key].Add(data);
            }
            else
            {
                IList<string> values = new List<string>();
                // The list is always new here, so this check always passes.
                if (!values.Contains(data))
                {
                    values.Add(data);
                    _UpdatedDataHistory[key] = values;
                }
            }
        }

        internal string[] GetDataHistory(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));

            // A key with no history returns an empty array, not null.
            IList<string> values = new List<string>();
            if (_UpdatedDataHistory.ContainsKey(key))
            {
               values = _UpdatedDataHistory[key];
            }

            return EnumerableExtensions.ToArray<string>(values);
        }

        /// <summary>
        /// Raises no removal notifications, so DataContext's dirty flag does not change.
        /// </summary>
        internal void Clear()
        {
            _UpdatedDataHistory.Clear();
            _Dictionary.Clear();           
        }

        #region handlers

        /// <summary>
        /// Notification of data being added to the collection.
        /// </summary>
        /// <param name="key">the key of the data</param>
        /// <param name="data">the data</param>
        protected virtual void OnDataAdded(string key, string data)
        {
            // do nothing
        }

        /// <summary>
        /// Notification of data being updated in the collection.
        /// </summary>
        /// <param name="key">the key of the data</param>
        /// <param name="data">the data</param>
        protected virtual void OnDataUpdate(string key, string data)
        {
            // do nothing
        }

        /// <summary>
        /// Notification of data being updated in the collection.
        /// </summary>
        /// <param name="key">the key of the data</param>
        /// <param name="data">the data</param>
        protected virtual void OnDataUpdated(string key, string data)
        {
            // do nothing
        }

        /// <summary>
        /// Notification of data being removed from the collection.
        /// </summary>
        /// <param name="key">the key of the data</param>
        protected virtual void OnDataRemoved(string key)
        {
            // do nothing
        }
        #endregion
    }
}
