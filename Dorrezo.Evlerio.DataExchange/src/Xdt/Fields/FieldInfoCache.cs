using System;
using System.Collections.Generic;
using System.Reflection;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Fields
{
	/// <summary>
	/// Reads the FieldAttribute of a FieldKey member once and keeps it; a key without the
	/// attribute is kept as null too. Shared by all threads, so access is locked.
	/// </summary>
	internal sealed class FieldInfoCache
	{
		private readonly Dictionary<FieldKey, FieldAttribute> _Attributes;
		private readonly object _Lock = new object();

		internal FieldInfoCache(int capacity)
		{
			_Attributes = new Dictionary<FieldKey, FieldAttribute>(capacity);
		}

		internal FieldAttribute GetAttribute(FieldKey key)
		{
			lock (_Lock)
			{
				FieldAttribute attribute;
				if (!_Attributes.TryGetValue(key, out attribute))
				{
					attribute = ReadAttribute(key);
					_Attributes.Add(key, attribute);
				}
				return attribute;
			}
		}

		private static FieldAttribute ReadAttribute(FieldKey key)
		{
			string name = Enum.GetName(typeof(FieldKey), key);
			if (name == null)
			{
				return null;
			}
			FieldInfo field = typeof(FieldKey).GetField(name, BindingFlags.Public | BindingFlags.Static);
			return field == null ? null : (FieldAttribute)Attribute.GetCustomAttribute(field, typeof(FieldAttribute));
		}
	}
}
