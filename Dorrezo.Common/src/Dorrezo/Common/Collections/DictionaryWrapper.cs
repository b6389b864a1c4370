using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrezo.Common.Collections
{
	/// <summary>
	/// Class to serialize the Dictionary<TKey, TValue> class. The problem is
	/// that the Dictionary<TKey, TValue> class can't be serialised with XML serialization.
	/// This class is a more or less dirty but suitable tradeoff.
	/// </summary>
	/// <typeparam name="TKey">type of the keys</typeparam>
	/// <typeparam name="TValue">type of the values</typeparam>
    [Serializable()]
	public class DictionaryWrapper<TKey, TValue>
	{
		private List<XmlSerializableKeyValuePair<TKey, TValue>> _List;

		/// <summary>
		/// The internal list used to store the entries. Introduced awaiting a
		/// better method to serialise the Dictionary<TKey, TValue>.
		/// </summary>
		public List<XmlSerializableKeyValuePair<TKey, TValue>> DictionaryList
		{
			get
			{ return _List; }
			set
			{ _List = value; }
		}

		/// <summary>
		/// Creates a wrapper with an empty list. The list has to be set later.
		/// </summary>
		public DictionaryWrapper()
		{ }

		/// <summary>
		/// Constructs a wrapper around the specified dictionary. If the specified
		/// dictionary is null an empty wrapper is returned.
		/// </summary>
		/// <param name="dictionary">dictionary to wrap</param>
		public DictionaryWrapper(IDictionary<TKey, TValue> dictionary)
		{
			if (dictionary == null || dictionary.Count < 1)
				return;
			_List = new List<XmlSerializableKeyValuePair<TKey, TValue>>();
			foreach (TKey key in dictionary.Keys)
			{
				XmlSerializableKeyValuePair<TKey, TValue> pair = new XmlSerializableKeyValuePair<TKey, TValue>(key, dictionary[key]);
				_List.Add(pair);
			}
		}

		/// <summary>
		/// This method creates the dictionary content form the stored data.
		/// </summary>
		/// <returns>a dictionary representing the stored data</returns>
		private Dictionary<TKey, TValue> List2Dictionary()
		{
			Dictionary<TKey, TValue> dictionary = new Dictionary<TKey, TValue>();
			if (_List == null || _List.Count < 1)
				return dictionary;
			foreach (XmlSerializableKeyValuePair<TKey, TValue> pair in _List)
			{
				dictionary.Add(pair.Key, pair.Value);
			}
			return dictionary;
		}

		/// <summary>
		/// Returns a dictionary containing all wrapped data. The value is 
		/// constructed at runtime upon request.
		/// </summary>
		[XmlIgnore()]
		public Dictionary<TKey, TValue> Dictionary
		{
			get
			{
				return List2Dictionary();
			}
		}

		/// <summary>
		/// Returns an IDictionary containing all wrapped data. The value is
		/// constructed at runtime upon request.
		/// </summary>
		[XmlIgnore()]
		public IDictionary<TKey, TValue> IDictionary
		{
			get
			{
				Dictionary<TKey, TValue> dictionary = List2Dictionary();
				return dictionary;
			}
		}
	}
}
