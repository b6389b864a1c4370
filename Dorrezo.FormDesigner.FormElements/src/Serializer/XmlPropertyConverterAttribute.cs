/*
 * Marks a form element property with the XmlPropertyConverter type that turns its value into XML
 * and back. The constructor checks that the type derives from XmlPropertyConverter. Every
 * Serialize or Deserialize call then creates a fresh converter through its parameterless
 * constructor and delegates to it. Converter exceptions pass through unchanged, while a
 * TargetInvocationException, such as one thrown from inside the converter's constructor, is
 * wrapped with the property name.
 */
using System;
using System.Xml;
using System.Globalization;

using Dorrezo.FormDesigner.Common;
using System.ComponentModel;

namespace Dorrezo.FormDesigner.FormElements.Serializer
{
    /// <summary>
    /// Attribute class for defining a serialization type-converter for a single property on a Form element.
    /// The constructor takes a Type object, which should be a type deriving from 'FormElements.Serializer.XmlPropertyConverter'.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class XmlPropertyConverterAttribute : Attribute, IXmlPropertyConverter
    {
        private Type _ConverterType;

        public XmlPropertyConverterAttribute(Type converterType)
        {
            Guard.ArgumentNotNull(converterType, "converterType");

            // Rejecting an unrelated type here makes a wrong attribute argument fail when the
            // attribute is instantiated through reflection, not at the first conversion.
            if (!typeof(XmlPropertyConverter).IsAssignableFrom(converterType))
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentUICulture, SR.TypeDoesntDeriveFromXmlPropertyConverter, converterType.Name));
            }
            _ConverterType = converterType;
        }

        #region IXmlPropertyConverter Members

        public XmlNode Serialize(object value, PropertyDescriptor context, XmlDocument targetDocument)
        {
            Guard.ArgumentNotNull(value, "value");
            Guard.ArgumentNotNull(context, "context");
            Guard.ArgumentNotNull(targetDocument, "targetDocument");

            try
            {
                XmlPropertyConverter converter = CreateConverter();
                return converter.Serialize(value, context, targetDocument);
            }
            catch (XmlPropertyConverterException)
            {
                // Converter errors are rethrown as they are, keeping their original stack trace.
                throw;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // The wrapper names the property and the converter type, and keeps the invocation
                // exception as its inner exception.
                throw new XmlPropertyConverterException(context.Name, String.Format(CultureInfo.CurrentUICulture, SR.ExceptionOccuredWhileCreatingConverter, _ConverterType.Name), e);
            }
        }

        public object Deserialize(XmlNode propertyNode, PropertyDescriptor context)
        {
            Guard.ArgumentNotNull(propertyNode, "propertyNode");
            Guard.ArgumentNotNull(context, "context");

            try
            {
                XmlPropertyConverter converter = CreateConverter();
                return converter.Deserialize(propertyNode, context);
            }
            catch (XmlPropertyConverterException)
            {
                throw;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw new XmlPropertyConverterException(context.Name,
                    String.Format(CultureInfo.CurrentUICulture, SR.ExceptionOccuredWhileCreatingConverter, _ConverterType.Name), e);
            }
        }

        #endregion

        #region Private helpers

        private XmlPropertyConverter CreateConverter()
        {
            // No instance is cached, so converter state never carries over between calls. A
            // constructor that throws surfaces as TargetInvocationException, which both callers
            // wrap.
            return Activator.CreateInstance(_ConverterType) as XmlPropertyConverter;
        }
        #endregion
    }
}
