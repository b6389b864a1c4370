using System;
using System.Xml.Serialization;

namespace Dorrezo.Common.Collections
{
	/// <summary>
	/// Class is used to create XmlSerializable objects from the Dataset class.
	/// MS XML Serialization doesn't provide KeyValuePairs
	/// as structs and does not serialize classes.
	/// </summary>
	/// <typeparam name="TKey">type of the keys to serialize</typeparam>
	/// <typeparam name="TValue">type of the values to serialize</typeparam>
    [Serializable()]
	public class XmlSerializableKeyValuePair<TKey, TValue>
	{

		private TKey _Key;
		private TValue _Value;

		/// <summary>
		///  public constructor for this class
		///  Needed for Xml-Serialization
		/// </summary>
		public XmlSerializableKeyValuePair()
		{
		}

		/// <summary>
		/// public constructor for this class
		/// </summary>
		public XmlSerializableKeyValuePair(TKey key, TValue value)
		{
			_Key = key;
			_Value = value;
		}

		/// <summary>
		/// Returns the key part of the <code>KeyValuePair</code>.
		/// </summary>
		public TKey Key
		{
			get
			{
				return _Key;
			}
			set
			{
				_Key = value;
			}
		}

		/// <summary>
		/// Returns the value part of the <code>KeyValuePair</code>.
		/// </summary>
		public TValue Value
		{
			get
			{
				return _Value;
			}
			set
			{
				_Value = value;
			}
		}
	}
}
