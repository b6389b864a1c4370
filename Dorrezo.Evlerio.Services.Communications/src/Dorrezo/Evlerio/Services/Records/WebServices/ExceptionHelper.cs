/*
 * Carries exceptions across a SOAP boundary. ToSoapException binary-serializes an exception,
 * Base64-encodes it and puts it as a CDATA section inside a SoapException detail element.
 * FromSoapException reverses this on the receiving side. Reading back goes through a nested binder
 * that admits only primitives, strings, exception types, arrays of these, and two named internal
 * dictionary types. When the detail cannot be read back, the caller gets the SOAP exception's
 * inner exception or the SOAP exception itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;

namespace Dorrezo.Evlerio.Services.Records.WebServices
{
	internal static class ExceptionHelper
	{
		#region Shared methods

		public static System.Web.Services.Protocols.SoapException ToSoapException(Exception exception)
		{
			// The CrossMachine context tells serializable types that the stream is meant for
			// another machine.
			BinaryFormatter formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.CrossMachine));

			using ( MemoryStream outStream = new MemoryStream() )
			{
				formatter.Serialize(outStream, exception);
				outStream.Position = 0;
				// Base64 turns the raw serializer bytes into text that can sit inside XML.
				string binaryException = Convert.ToBase64String(outStream.ToArray());

				// create a cdata element containing the binary serialized exception
				XmlDocument doc = new XmlDocument();

				// need to create a SoapException detail element containing the CData with the base64 exception
				XmlElement detail = (XmlElement)doc.CreateNode(XmlNodeType.Element, System.Web.Services.Protocols.SoapException.DetailElementName.Name, System.Web.Services.Protocols.SoapException.DetailElementName.Namespace);
				XmlCDataSection cdata = doc.CreateCDataSection(binaryException);
				detail.AppendChild(cdata);

				// create a soap exception whose detail section corresponds to the general exception
				return new System.Web.Services.Protocols.SoapException(exception.Message, null, null, detail);
			}
		}

		public static Exception FromSoapException(System.Web.Services.Protocols.SoapException soapException)
		{
			XmlElement element = soapException.Detail as XmlElement;

			if ( element != null )
			{
				// Only the first child is checked, so any node placed before the CDATA section
				// makes this fall back to the SOAP exception.
				XmlCDataSection cdataElement = element.FirstChild as XmlCDataSection;

				if ( cdataElement != null )
				{
					using ( MemoryStream inStream = new MemoryStream(Convert.FromBase64String(cdataElement.Data)) )
					{
						BinaryFormatter formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.CrossMachine));
						// The binder rejects every type outside its allowed set by throwing
						// SerializationException, which the catch below turns into a null result.
						formatter.Binder = new ExceptionBinder();

						Exception recEx = null;
						try
						{
							// If the stream holds something that is not an Exception, "as" yields
							// null and the fallback below is used.
							recEx = formatter.Deserialize(inStream) as Exception;
						}
						catch ( SerializationException )
						{
						}

						if ( recEx != null )
						{
							return recEx;
						}
					}
				}
			}

			// Falls back when the detail is missing, is not an element, has no leading CDATA, or
			// cannot be deserialized.
			return soapException.InnerException ?? soapException;
		}

		#endregion

		private sealed class ExceptionBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// With throwOnError false, an unresolvable name gives null rather than an
				// exception, so it is rejected by the same throw below.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if ( type != null && IsAllowed(type) )
				{
					return type;
				}
				throw new SerializationException("Type not permitted: " + typeName);
			}

			private static bool IsAllowed(Type type)
			{
				// Arrays are unwrapped down to their element type, so an int[][] is judged as int.
				while ( type.IsArray )
				{
					type = type.GetElementType();
				}
				return type.IsPrimitive
					|| type == typeof(string)
					|| typeof(Exception).IsAssignableFrom(type)
					|| type.FullName == "System.Collections.ListDictionaryInternal"
					|| type.FullName == "System.Collections.ListDictionaryInternal+DictionaryNode";
			}
		}
	}
}
