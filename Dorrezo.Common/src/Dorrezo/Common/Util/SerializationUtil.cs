using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Dorrezo.Common.Util
{
	/// <summary>
	/// Provides serialization-based cloning methods for any type.
	/// </summary>
	public sealed class SerializationUtil
	{
		/// <summary>
		/// Deep copy a class by serializing and deserializing an object using the .NET binary formatter.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="source"></param>
		/// <returns></returns>
		public static T Clone<T>(T source)
		{
			// Returns default(T) for null, and also for value types that equal their default, such
			// as 0.
			if (Object.Equals(source, default(T)))
			{
				return default(T);
			}

			// Checked only in debug builds; a type that is not serializable throws in Serialize.
			Debug.Assert(source.GetType().IsSerializable);

			BinaryFormatter formatter = new BinaryFormatter();

			using (Stream stream = new MemoryStream())
			{
				formatter.Serialize(stream, source);
				// The stream must be rewound before deserializing, or the read starts at the end.
				stream.Seek(0, SeekOrigin.Begin);

				return (T) formatter.Deserialize(stream);
			}
		}
	}
}
