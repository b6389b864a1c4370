using System;
using System.Xml;
using System.ComponentModel;

using Dorrezo.FormDesigner.Common;
namespace Dorrezo.FormDesigner.FormElements.Serializer
{
	/// <summary>
	/// <see cref="XmlPropertyConverter"/> implements <see cref="IXmlPropertyConverter"/>
	/// and serves as a base type for all XmlPropertyconverter implementations.
	/// The supplied PropertyDescriptor determines the source type.
	/// </summary>
	/// <remarks>
	/// To extend functionality of FormDesigner native serialization, derive from this type
	/// and supply your <see cref="IXmlPropertyConverter"/> instances to <see cref="FormElementSerializer.ConverterLookup"/>.
	/// </remarks>
	public abstract class XmlPropertyConverter : IXmlPropertyConverter
	{
		/// <summary>
		/// Implements the serialization mechanism
		/// </summary>
		/// <param name="value">the object to serialize</param>
		/// <param name="context">the property attributes context of value</param>
		/// <param name="targetDocument">the xmlnode to serialize into</param>
		/// <returns>the serialized property node</returns>
		protected abstract XmlNode OnSerialize(
			object value,
			PropertyDescriptor context,
			XmlDocument targetDocument);

		/// <summary>
		/// Implements the deserialization mechanism
		/// </summary>
		/// <param name="propertyNode">the property node</param>
		/// <param name="context">the property attributes context of the deserialized outcome object</param>
		/// <returns>the deserialized property</returns>
		protected abstract object OnDeserialize(
			XmlNode propertyNode,
			PropertyDescriptor context);

		#region IXmlPropertyConverter Members
		/// <summary>
		/// see <see cref="IXmlPropertyConverter.Serialize"/>.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="value"/> is <c>null</c>
		/// or
		/// <paramref name="context"/> is <c>null</c>
		/// or
		/// <paramref name="targetDocument"/> is <c>null</c>
		/// </exception>
		/// <exception cref="XmlPropertyConverterException">
		/// if there is an exception during serialization.
		/// </exception>
		/// <seealso cref="OnSerialize"/>
		public XmlNode Serialize(object value, PropertyDescriptor context, XmlDocument targetDocument)
		{
			Guard.ArgumentNotNull(value, "value");
			Guard.ArgumentNotNull(context, "context");
			Guard.ArgumentNotNull(targetDocument, "targetDocument");
			try
			{
				return OnSerialize(value, context, targetDocument);
			}
			catch (XmlPropertyConverterException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new XmlPropertyConverterException(context.Name, e);
			}
		}

		/// <summary>
		/// see <see cref="IXmlPropertyConverter.Deserialize"/>.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="value"/> is <c>null</c>
		/// or
		/// <paramref name="context"/> is <c>null</c>
		/// </exception>
		/// <exception cref="XmlPropertyConverterException">
		/// if there is an exception during deserialization.
		/// </exception>
		/// <seealso cref="OnDeserialize"/>
		public object Deserialize(XmlNode propertyNode, PropertyDescriptor context)
		{
			Guard.ArgumentNotNull(propertyNode, "value");
			Guard.ArgumentNotNull(context, "context");
			try
			{
				return OnDeserialize(propertyNode, context);
			}
			catch (XmlPropertyConverterException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new XmlPropertyConverterException(context.Name, e);
			}
		} 
		#endregion IXmlPropertyConverter Members
	}
}
